/*
 * Runs the SIP/SWP mutual fund order entry form. It fills the holder and nominee lists, start
 * dates, periods and scheme limits from master tables, and it sends new or modified orders. The
 * queries are keyed on the client id, scheme id, first letter of the frequency and current SIP/SWP
 * text. A frequency change runs PopulateStartDate and then PopulatePeriod, and both read
 * cboSIPSWP.Text, so the SIP/SWP choice must already be set. Submitting locks the form and starts
 * tmrOrderUnload, which later releases it. Load and FormClosed register and unregister the form in
 * shared MDI state, and each handler catches and logs its own exceptions.
 */
using System;
using System.Windows.Forms;
using System.Data;
using RaldeVia.MiraVex;
using MiraVex = RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmSIPSWPOrderEntry : Form
    {
        #region Form Events

        /// <summary>
        /// To populate the First,Second and third Nominee ComboBoxes
        /// </summary>
        public void SetNomineeDetails()
        {
            // Each nominee name found goes into all three nominee combo boxes, so any nominee can
            // be picked for any slot. The lists are not cleared first, so calling this again
            // appends the same names a second time.
            try
            {
                // Any single quote in the client id is doubled so the value stays inside the
                // quoted SQL literal. DISTINCT covers all three selected columns, so one name with
                // two relations comes back as two rows and is added twice.
                string sSQL = "SELECT DISTINCT HOLDERS_NAME,HOLDER_NOMINEE_TYPE,NOMINEE_RELATION from REGISTERED_HOLDERS_DETAILS where CLIENT_ID='" + txtClientId.Text.Trim().Replace("'", "''") + "' and HOLDER_NOMINEE_TYPE = 'NOMINEE'";
                // A null table or an empty table both leave the combo boxes unchanged.
                DataTable dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sSQL);
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        cboFirstNomineeName.Items.Add(row["HOLDERS_NAME"].ToString());
                        cboSecondNomineeNme.Items.Add(row["HOLDERS_NAME"].ToString());
                        cboThirdNomineeName.Items.Add(row["HOLDERS_NAME"].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry", "SetRegisteredHolders", ex, string.Empty);
            }
        }

        /// <summary>
        /// To populate the combo box with three different types of holders
        /// </summary>
        private void PopulateHolderType()
        {
            // The "--" entry sits at index 0 as the no-choice option, ahead of the two real
            // holding modes.
            cboHolderType.Items.Add("--");
            cboHolderType.Items.Add("Joint");
            cboHolderType.Items.Add("Anyone or Survivor");
            // The default of "Anyone or Survivor" is applied only when the submit button does not
            // read "Modify". In modify mode nothing is selected here.
            if (btnSIPSWP.Text != "Modify")
                cboHolderType.SelectedItem = "Anyone or Survivor";
        }


        /// <summary>
        /// To Popuate the First,Second and third Holder ComboBoxes
        /// </summary>
        public void SetRegisteredHolders()
        {
            // Holder names are added only to the second and third holder boxes; no first-holder
            // combo is filled here. As with nominees, existing items are kept, so a repeat call
            // duplicates entries.
            try
            {
                // The query is the same as the nominee query except that it filters
                // HOLDER_NOMINEE_TYPE to 'HOLDER'. Quotes in the client id are doubled in the same
                // way.
                string sSQL = "SELECT DISTINCT HOLDERS_NAME,HOLDER_NOMINEE_TYPE,NOMINEE_RELATION from REGISTERED_HOLDERS_DETAILS where CLIENT_ID='" + txtClientId.Text.Trim().Replace("'", "''") + "' and HOLDER_NOMINEE_TYPE  = 'HOLDER'";
                DataTable dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(sSQL);
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        cboHolder2.Items.Add(row["HOLDERS_NAME"].ToString());
                        cboHolder3.Items.Add(row["HOLDERS_NAME"].ToString());
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry", "SetRegisteredHolders", ex, string.Empty);

            }
        }

        private void txtSchID_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Validates the order entry and sends the new or modified SIP/SWP order request
        /// </summary>
        /// <param name="sender">The object that sent the event</param>
        /// <param name="e">The EventArgs that contains the event's data</param>
        private void btnSIPSWP_Click(object sender, EventArgs e)
        {
            // Both flags start true and are combined with isvalid in the check below.
            bool bValidFolio = true;
            bool bIsValidAmtLockIn = true;
            try
            {
                // InitialValidations decides whether anything is sent. On false the handler
                // returns before any request is built or any control is locked.
                bool isvalid = InitialValidations();
                if (!isvalid)
                    return;

                if (isvalid & bIsValidAmtLockIn & bValidFolio)
                {
                    // gnOrderType selects the request: 1 builds a fresh SIP/SWP order and 2 builds
                    // a modify request from lnQtyAmt and lnOrderNo. With any other value nothing
                    // is sent, but the lines below still put the form into its waiting state.
                    if (clsVariables.gnOrderType == 1) //New
                        OnSendData(SendSIPSWPOrderRequest());
                    else if (clsVariables.gnOrderType == 2) //Modify
                        OnSendData(SendModifyMFDOrderRequest(lnQtyAmt, lnOrderNo));

                    // The submit and cancel buttons are disabled and both this form and the MDI's
                    // registered instance show a wait cursor. Enabling tmrOrderUnload starts the
                    // tick handler, which is what later gives the user a way out of this state.
                    lblErrMsg.Text = "WAITING FOR RESPONSE";
                    btnSIPSWP.Enabled = false;
                    btnCancel.Enabled = false;
                    clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Cursor = Cursors.WaitCursor;
                    this.Cursor = Cursors.WaitCursor;
                    tmrOrderUnload.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry", "btnSIPSWP_Click", ex, string.Empty);
            }

        }

        /// <summary>
        /// The form and nominee panel take the shared buy colour for SIP and the sell colour for
        /// SWP. Any other text leaves the current colours unchanged.
        /// </summary>
        private void cboSIPSWP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSIPSWP.Text == "SIP")
            {
                this.BackColor = MiraVex.clsVariables.buyColor;
                pnlNominee.BackColor = MiraVex.clsVariables.buyColor;


            }
            else if (cboSIPSWP.Text == "SWP")
            {
                this.BackColor = MiraVex.clsVariables.sellColor;
                pnlNominee.BackColor = MiraVex.clsVariables.sellColor;

            }
        }

        private void cmbFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The start-date list is rebuilt before the period list. Both use the trimmed scheme
            // id and frequency, plus the SIP/SWP text read inside each method.
            lblErrMsg.Text = string.Empty;
            try
            {
                //---------------Period----------------------------------
                PopulateStartDate(txtSchID.Text.Trim(), cmbFrequency.Text.Trim());
                PopulatePeriod(txtSchID.Text.Trim(), cmbFrequency.Text.Trim());

                // The SWP date picker is hidden after every frequency change, so the start date is
                // then taken from cboSIPStartDate.
                dtSWPPicker.Visible = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry", "cmbFrequency_SelectedIndexChanged", ex, string.Empty);
            }
        }

        /// <summary>
        /// To validate dates.
        /// </summary>
        /// <param name="date">date</param>
        /// <param name="strdate">strdate</param>
        /// <returns></returns>
        private bool ValidateDate(String date, ref DateTime strdate)
        {
            // The input must be "day month year" separated by single spaces, for example "10 4
            // 2024", which gives the 10th of April. Fewer than three parts, a non-numeric part or
            // a day the month lacks, such as "31 4 2024", throws. The error is then logged and
            // false is returned with strdate left as it was.
            try
            {
                String[] arr = date.Split(' ');
                DateTime Date2 = new DateTime(Convert.ToInt32(arr[2]), Convert.ToInt32(arr[1]), Convert.ToInt32(arr[0]));
                strdate = Date2;

                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry", "ValidateDate", ex, string.Empty, MiraVex.clsConstantsEnums.EnumCriticality.High, MiraVex.clsConstantsEnums.EnumRespOutputColor.Black, "To be decided");
                return false;
            }
        }

        private void PopulateStartDate(string schemeId, string freqType)
        {
            try
            {
                // Only the first letter of the frequency is matched against MSM_FREQUENCY_TYPE, so
                // "MONTHLY" is sent as "M". An empty frequency makes Substring throw, and the
                // catch below logs it before the list is cleared.
                string strSql = "select distinct MSM_START_DAY from MFD_SIP_MASTER where MSM_SCHEME_ID = '" + schemeId.Replace("'", "''") + "'" +
                                 "and MSM_FREQUENCY_TYPE = '" + freqType.Substring(0, 1).Replace("'", "''") + "' and MSM_SIP_SWP_TYPE='" + cboSIPSWP.Text.Trim().Replace("'", "''") + "' ";

                cboSIPStartDate.Items.Clear();

                // The day of the current trade date is the cut-off that decides, for each
                // configured start day, whether the date falls this month or next month.
                int currentDay = Convert.ToInt32(clsBALCommon.gobjclsLogin.CurrentTradeDate.Day);

                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry:PopulateStartDate", "clsGlobal.gsCurrentCmTradeDate : " + clsBALCommon.gobjclsLogin.CurrentTradeDate.ToString());

                string strDate = string.Empty;
                // dts is shared across rows and reassigned by ValidateDate only on success, so
                // each added item comes from its own row's date.
                DateTime dts = default(DateTime);
                DataTable dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSql);
                foreach (DataRow drow in dt.Rows)
                {
                    DateTime current = clsBALCommon.gobjclsLogin.CurrentTradeDate;
                    int startDate = Convert.ToInt32(drow["MSM_START_DAY"]);

                    clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry:PopulateStartDate", "startDate:  " + startDate.ToString());

                    int month = current.Month;
                    int year = current.Year;

                    // A start day already past in this month moves to next month. With trade date
                    // 15 March and start day 10, the date becomes "10 4 year", shown as 10 Apr.
                    // AddMonths carries December into January of the next year.
                    if (startDate < currentDay)
                    {
                        var nextMonth = current.AddMonths(1);
                        month = nextMonth.Month;
                        year = nextMonth.Year;

                        strDate = startDate.ToString() + " " + month.ToString() + " " + year.ToString();

                        clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry:PopulateStartDate", "date :" + strDate);

                        // A start day that the target month does not have, such as 31 in a 30-day
                        // month, fails in ValidateDate. That row then adds nothing.
                        if (ValidateDate(strDate, ref dts))
                        {
                            cboSIPStartDate.Items.Add(dts.ToString("dd MMM yyyy"));
                        }
                    }
                    else
                    {
                        // A start day on or after today stays in the current month. With trade
                        // date 15 March, start day 15 gives 15 Mar and start day 28 gives 28 Mar.
                        strDate = startDate.ToString() + " " + month.ToString() + " " + year.ToString();
                        clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry:PopulateStartDate", "StartDate :" + strDate);

                        if (ValidateDate(strDate, ref dts))
                        {
                            cboSIPStartDate.Items.Add(dts.ToString("dd MMM yyyy"));
                        }
                    }
                    // This runs on every row, so the first item is selected as soon as one exists.
                    // If no row gives a valid date, the list stays empty and nothing is selected.
                    if (cboSIPStartDate.Items.Count > 0)
                        cboSIPStartDate.SelectedIndex = 0;

                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry", "PopulateStartDate", ex, string.Empty);
            }
        }

        /// <summary>
        /// The master table appears to hold the minimum period in months. For coarser frequencies
        /// it is rounded up to whole quarters, half years or years, and the list shows multiples of
        /// that step in months up to the maximum.
        /// </summary>
        private void PopulatePeriod(string schemeId, string freqType)
        {

            try
            {
                int minPeriod = 0;
                int maxPeriod = 0;
                int result = 0;

                // The list is cleared once, before the row loop, so when several rows match their
                // periods accumulate in one list.
                cmbPeriod.Items.Clear();

                string strSql = "select distinct MSM_MIN_PERIOD,MSM_MAX_PERIOD from MFD_SIP_MASTER where MSM_SCHEME_ID = '" + schemeId.Replace("'", "''") + "'" +
                                "and MSM_FREQUENCY_TYPE = '" + freqType.Substring(0, 1).Replace("'", "''") + "' and MSM_SIP_SWP_TYPE='" + cboSIPSWP.Text.Trim().Replace("'", "''") + "'";

                DataTable dt = new DataTable();
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSql);

                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {

                        minPeriod = Convert.ToInt32(dr["MSM_MIN_PERIOD"]);
                        maxPeriod = Convert.ToInt32(dr["MSM_MAX_PERIOD"]);

                        // The three branches below share one pattern. A minimum between 1 and one
                        // step becomes 1 step; a larger minimum is rounded up to whole steps. For
                        // QUARTERLY with minimum 7, 7 % 3 is 1, diff is 2, and (7 + 2) / 3 gives 3
                        // quarters. A minimum of 0 or 1 is left as is.
                        if (freqType.Trim() == "QUARTERLY")
                        {
                            if (minPeriod > 1 && minPeriod < 3)
                                minPeriod = 1;

                            if (minPeriod >= 3)
                            {
                                result = minPeriod % 3;
                                if (result == 0)
                                {
                                    minPeriod = minPeriod / 3;
                                }
                                else
                                {
                                    int diff = 3 - result;
                                    minPeriod = (minPeriod + diff) / 3;
                                }
                            }
                        }
                        else if (freqType.Trim() == "HALF YEARLY")
                        {
                            // The rounding is the same as for quarters with a step of 6. For
                            // example, minimum 8 gives 8 % 6 = 2, diff 4 and (8 + 4) / 6 = 1 half
                            // year.
                            if (minPeriod > 1 && minPeriod < 6)
                                minPeriod = 1;

                            if (minPeriod >= 6)
                            {
                                result = minPeriod % 6;
                                if (result == 0)
                                {
                                    minPeriod = minPeriod / 6;
                                }
                                else
                                {
                                    int diff = 6 - result;
                                    minPeriod = (minPeriod + diff) / 6;
                                }
                            }

                        }
                        else if (freqType.Trim() == "YEARLY")
                        {
                            // The step here is 12. For example, minimum 18 gives 18 % 12 = 6, diff
                            // 6 and (18 + 6) / 12 = 2 years, which is 24 months.
                            if (minPeriod > 1 && minPeriod < 12)
                                minPeriod = 1;

                            if (minPeriod >= 12)
                            {
                                result = minPeriod % 12;
                                if (result == 0)
                                {
                                    minPeriod = minPeriod / 12;
                                }
                                else
                                {
                                    int diff = 12 - result;
                                    minPeriod = (minPeriod + diff) / 12;
                                }
                            }
                        }

                        // From here minPeriod counts steps for QUARTERLY, HALF YEARLY and YEARLY,
                        // but is unchanged for MONTHLY, FORTNIGHTLY, WEEKLY and DAILY.
                        result = minPeriod;

                        // The counter starts at the minimum step count and runs up to maxPeriod.
                        for (int daycounter = result; daycounter <= maxPeriod; daycounter++)
                        {
                            if (freqType.Trim() == "QUARTERLY")
                            {
                                // The bound is checked on the month value, so QUARTERLY with min 7
                                // and max 24 lists 9, 12, 15, 18, 21 and 24 before breaking at 27.
                                if ((daycounter) * 3 > maxPeriod)
                                    break;

                                cmbPeriod.Items.Add(daycounter * 3);
                            }
                            else if (freqType.Trim() == "MONTHLY")
                            {
                                // Frequencies without a step list every whole number from the
                                // minimum to maxPeriod, one by one.
                                cmbPeriod.Items.Add(daycounter);
                            }
                            else if (freqType.Trim() == "HALF YEARLY")
                            {
                                if ((daycounter) * 6 > maxPeriod)
                                    break;

                                cmbPeriod.Items.Add(daycounter * 6);
                            }
                            else if (freqType.Trim() == "YEARLY")
                            {
                                if ((daycounter) * 12 > maxPeriod)
                                    break;

                                cmbPeriod.Items.Add(daycounter * 12);
                            }

                            else if (freqType.Trim() == "FORTNIGHTLY")
                            {
                                cmbPeriod.Items.Add(daycounter);
                            }

                            else if (freqType.Trim() == "WEEKLY")
                            {
                                cmbPeriod.Items.Add(daycounter);
                            }

                            else if (freqType.Trim() == "DAILY")
                            {
                                cmbPeriod.Items.Add(daycounter);
                            }
                        }

                        // The first period is preselected after each row. If no item was added,
                        // for example with an unrecognised frequency, setting index 0 throws and
                        // the catch block logs it.
                        cmbPeriod.SelectedIndex = 0;

                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry", "PopulatePeriod", ex, string.Empty);
            }
        }



        /// <summary>
        /// This event is for showing confirmation message for unloading for-order-entry-form-MF .
        /// </summary>
        /// <param name="sender">The object that sent the event</param>
        /// <param name="e">The EventArgs that contains the event's data</param>
        private void tmrOrderUnload_Tick(object sender, EventArgs e)
        {
            try
            {
                // A disabled cancel button marks the waiting state set by btnSIPSWP_Click. The
                // user is asked on every tick until the prompt returns 1, and only then are the
                // MDI form, the cancel button and the cursor restored and the timer stopped.
                if (btnCancel.Enabled == false)
                {
                    if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Order Entry Screen? ", MessageBoxIcon.Information) == 1)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Enabled = true;
                        btnCancel.Enabled = true;
                        tmrOrderUnload.Enabled = false;
                        this.Cursor = Cursors.Default;
                    }
                }
                else
                {
                    // If cancel is already enabled, the timer stops without a prompt and the form
                    // is released silently.
                    clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF.Enabled = true;
                    tmrOrderUnload.Enabled = false;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry", "tmrOrderUnload_Tick", ex, string.Empty);
            }
        }

        /// <summary>
        /// The NRO and NRE settlement types map to NRISettID "2" and "4". Any other selection keeps
        /// whatever value NRISettID already held.
        /// </summary>
        private void cboSettType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboSettType.Text == "NRO NON-PIS")
            {
                NRISettID = Convert.ToString(2);
            }
            else if (cboSettType.Text == "NRE NON-PIS")
            {
                NRISettID = Convert.ToString(4);
            }
        }

        /// <summary>
        /// Fills the minimum amount or units fields from MFD_SIP_MASTER for the current scheme and
        /// frequency. SipSwpind picks SIP or SWP handling, and for SWP chkAmountUnits picks the
        /// amount path when true and the units path when false.
        /// </summary>
        private void PopulateSchemeDetails(string SipSwpind, Boolean chkAmountUnits)
        {
            try
            {
                // Returning on an empty frequency avoids the Substring call below throwing on an
                // empty string.
                if (cmbFrequency.Text == string.Empty)
                    return;

                string strSql = "select MSM_MIN_AMT,MSM_MIN_UNITS,MSM_ADD_MULTIPLE,MSM_UNIT_MULTIPLE" +
                                " from MFD_SIP_MASTER where MSM_SCHEME_ID='" + txtSchID.Text.Trim().Replace("'", "''") + "'" +
                                " and MSM_FREQUENCY_TYPE='" + cmbFrequency.Text.Substring(0, 1).Replace("'", "''") + "' and MSM_SIP_SWP_TYPE ='" + SipSwpind.Trim().Replace("'", "''") + "'";

                DataTable dt = new DataTable();
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strSql);

                // When several rows match, each one overwrites the same text boxes, so the last
                // row's values are what remain.
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow drow in dt.Rows)
                    {
                        if (SipSwpind == "SIP")
                        {
                            txtMinPurAmt.Text = Convert.ToDouble(drow["MSM_MIN_AMT"].ToString()).ToString("0.00");
                            txtPurchaseMultiple.Text = Convert.ToDouble(drow["MSM_ADD_MULTIPLE"].ToString()).ToString("0.00");
                            // Only a new order (gnOrderType 1) prefills the amount with the
                            // minimum, so a modify order keeps the amount it already shows.
                            if (clsVariables.gnOrderType == 1)
                                txtAmount.Text = txtMinPurAmt.Text;
                        }
                        else
                        {
                            if (chkAmountUnits)
                            {

                                txtMinRdmAmt.Text = Convert.ToDouble(drow["MSM_MIN_AMT"].ToString()).ToString("0.00");
                                // A new SWP order by amount starts at the minimum redemption
                                // amount; a modify order shows the stored PropAmount instead.
                                if (clsVariables.gnOrderType == 1)
                                    txtRdmAmt.Text = txtMinRdmAmt.Text;
                                else
                                    txtRdmAmt.Text = PropAmount;

                            }
                            else
                            {
                                // Units are shown with four decimals, and the unit multiple goes
                                // into ldRedempQtyMul rather than into a text box. A modify order
                                // shows PropUnits.
                                txtMinUnits.Text = Convert.ToDouble(drow["MSM_MIN_UNITS"].ToString()).ToString("0.0000");
                                ldRedempQtyMul = Convert.ToDouble(drow["MSM_UNIT_MULTIPLE"].ToString());
                                if (clsVariables.gnOrderType == 1)
                                    txtUnits.Text = txtMinUnits.Text;
                                else
                                    txtUnits.Text = PropUnits;
                            }
                        }
                    }
                }


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry", "PopulateSchemeDetails", ex, string.Empty);
            }
        }

        private void cmbPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }

        private void dtSWPPicker_ValueChanged(object sender, EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }

        /// <summary>
        /// This delegate function handles the KeyDown event. 
        /// This function is called when key-down event occurs on txtClientId control.
        /// </summary>
        /// <param name="sender">The object that sent the event</param>
        /// <param name="e">The EventArgs that contains the event's data</param>
        private void txtClientId_KeyDown(object sender, KeyEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            try
            {
                // A fresh selection list, owned by the MDI form and kept off the taskbar, is
                // created and emptied on every key press in the client id box, even for keys that
                // do not open it.
                clsMain.gobjFrmMdi.gobjfrmSelectList = new frmSelectList();
                clsMain.gobjFrmMdi.gobjfrmSelectList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSelectList.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmSelectList.itmClear();


                // Down arrow and Shift+F7 both open the list through the double-click handler, so
                // both keys follow the same lookup path.
                if (e.KeyCode == Keys.Down)
                {
                    txtClientId_DoubleClick(sender, e);

                }
                else if (e.Shift && e.KeyCode == Keys.F7)
                {
                    txtClientId_DoubleClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry", "txtClientId_KeyDown", ex, string.Empty);
            }
        }

        private void chkRetain_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRetain.Checked)
            {
                // The client id is copied at the moment the box is checked. A later edit to the
                // text is not stored unless the box is toggled again, and unchecking clears the
                // stored value.
                clsVariables.gsSIPRetainedClient = txtClientId.Text.Trim();
            }
            else
            {
                clsVariables.gsSIPRetainedClient = string.Empty;
            }
        }



        private void frmSIPSWPOrderEntry_Load(object sender, EventArgs e)
        {
            try
            {
                // The form is registered by Name in the shared MF form dictionary and pushed onto
                // the MF form stack only once. The ContainsKey check keeps Add from throwing on a
                // duplicate key.
                if (!MiraVex.clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    MiraVex.clsVariables.dictMFForms.Add(this.Name, this);
                    MiraVex.clsVariables.mfFormStack.Push(this);
                }

                // The nominee fields are set up only when the form is not in "Modify" mode, the
                // same test PopulateHolderType uses.
                if (btnSIPSWP.Text != "Modify")
                    EnabledisableNomineefields();
                // The three nominee percentage boxes and the remark box all receive the shared
                // numeric key press filter.
                TxtN1Per.KeyPress += MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric;
                TxtN2Per.KeyPress += MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric;
                TxtN3Per.KeyPress += MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric;
                txtRemark.KeyPress += MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric;
                this.SubscribeEvents();
                this.InitialSettings();
                // The form is centred in the MDI area before its border is removed.
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.MDICenter);
                this.FormBorderStyle = FormBorderStyle.None;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry", "frmSIPSWPOrderEntry_Load", ex, string.Empty);
            }
        }

        private void frmSIPSWPOrderEntry_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Clearing the loaded flag and the MDI's reference to this form marks it as closed
                // for the rest of the application. Events are unsubscribed in between to match
                // SubscribeEvents in Load.
                clsVariables.isSIPSWPOrderEntryLoaded = false;
                this.UnSubscribeEvents();
                clsMain.gobjFrmMdi.gobjfrmSIPSWPOrderEntryMF = null;

                Form currentForm = null;
                // SetFocusInMFForms returns the form to focus next after this one is gone. A null
                // result means no form receives focus here.
                currentForm = MiraVex.clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);

                if (currentForm != null)
                {
                    currentForm.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(MiraVex.clsConstantsEnums.EnumLogFOR.CMBT, "frmSIPSWPOrderEntry", "frmSIPSWPOrderEntry_FormClosed", ex, string.Empty);
            }
        }

        #endregion Form Events


    }
}
