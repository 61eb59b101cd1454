/*
 * Fills and validates the systematic plan order-entry form: start-date and period drop-downs,
 * scheme limits and the bank list, plus handlers for the order timer, the client-id box and the
 * retain check box. Almost every method branches on the text of the plan-type combo ("SIP", "SWP"
 * or "XIP") and on the frequency text. The master-table lookups use the scheme id, the first
 * letter of the frequency, the plan type and the exchange text, so those controls must be filled
 * before the populate methods are called. Start dates are built from the login's current trade
 * date. Values go into the form's combos and text boxes, and the timer handler and the bank list
 * read organisation settings from clsVariables.
 */
#region NameSpaces
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using MainBL = RaldeVia.MiraVex.clsBALCommon;
#endregion Namespaces
namespace EvtaNo.BNCSUI
{
    public partial class frmMFSIPSWPOrderEntry : Form
    {
        #region Variables
        /// <summary>
        /// Set to "2" or "4" by the settlement-type handler for the two non-PIS settlement texts.
        /// Any other selection leaves the previous value in place, and it starts empty.
        /// </summary>
        private string NRISettID = string.Empty;
        /// <summary>
        /// Redemption quantity multiple for the selected exchange, loaded only when
        /// PopulateSchemeDetails runs in units mode for a withdrawal plan. Otherwise it keeps its
        /// last value, starting at 0.
        /// </summary>
        public double ldRedempQtyMul = 0;
        /// <summary>
        /// When true, the next timer tick shows the no-response prompt instead of the unload
        /// prompt. The tick then clears it, so the prompt appears once per set.
        /// </summary>
        private bool mbHoldClicked = false;
        #endregion Variable
        #region Properties
        #endregion Properties
        #region Controls
        /// <summary>
        /// Its text ("SIP", "SWP" or "XIP") picks the branch in the start-date, period,
        /// scheme-detail and timer code. The settlement handler reads its SelectedValue instead.
        /// </summary>
        public System.Windows.Forms.ComboBox cboSIPSWP;
        public System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Button btnSIPSWP;
        private System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Timer tmrOrderUnload;
        private System.Windows.Forms.TextBox txtMinPurAmt;
        private System.Windows.Forms.TextBox txtPurchaseMultiple;
        public System.Windows.Forms.TextBox txtAmount;
        public System.Windows.Forms.TextBox txtSchID;
        private System.Windows.Forms.TextBox txtRdmAmt;
        private System.Windows.Forms.TextBox txtMinRdmAmt;
        public System.Windows.Forms.TextBox txtUnits;
        private System.Windows.Forms.TextBox txtMinUnits;
        public System.Windows.Forms.ComboBox cmbFrequency;
        /// <summary>
        /// Holds dates as "dd MMM yyyy" strings in chronological order, filled by PopulateStartDate
        /// or PopulateStartDateForSWP.
        /// </summary>
        public System.Windows.Forms.ComboBox cboSIPStartDate;
        /// <summary>
        /// Holds integers from PopulatePeriod. These are month counts for quarterly, half-yearly
        /// and yearly frequencies and raw counts for the others.
        /// </summary>
        public System.Windows.Forms.ComboBox cmbPeriod;
        public System.Windows.Forms.ComboBox cboSettType;
        private System.Windows.Forms.CheckBox chkRetain;
        public System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.TextBox txtMaxPurAmt;
        private System.Windows.Forms.ComboBox cboDPName;
        private System.Windows.Forms.ComboBox cboBankDetails;
        private System.Windows.Forms.ComboBox cboBankName;
        #endregion Controls
        #region Methods
        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, for
        /// example a'b becomes a''b. A null comes back as null.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }
        /// <summary>
        /// Parses a "day month year" string of numbers, split on single spaces, into strdate and
        /// returns true. On any failure it logs and returns false, leaving strdate unchanged. The
        /// date callers rely on it to drop days that do not exist in the target month.
        /// </summary>
        private bool ValidateDate(string date, ref DateTime strdate)
        {
            try
            {
                string[] result = date.Split(' ');
                // The DateTime constructor rejects impossible dates, so "31 4 2025" throws here
                // and lands in the catch. Fewer than three parts or non-numeric parts also throw.
                DateTime SDate = new DateTime(Convert.ToInt32(result[2]), Convert.ToInt32(result[1]), Convert.ToInt32(result[0]));
                strdate = SDate;
                return true;
            }
            catch (Exception ex)
            {
                MainBL.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_INFORMATION, "frmMFSIPSWPOrderEntry", "ValidateDate", ex,
                string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.Green, "To be decided",
                clsConstantsEnums.EnumRequestType.InformativeMessage);
                // False tells the caller to skip this candidate day rather than add it.
                return false;
            }
        }
        /// <summary>
        ///     Will retrieve the SIP  Start values  from table and date in dropdown
        /// </summary>
        /// <param name="schemeId"></param>
        /// <param name="freqType"></param>
        private void PopulateStartDate(string schemeId, string freqType)
        {
            // Turns each allowed start day of the month into the next calendar date on or after
            // the current trade date. Days already past this month roll to next month. For an XIP
            // plan the only choice is the trade date itself. Any exception, including an empty
            // freqType reaching Substring, is caught and logged, and the combo is left empty.
            try
            {
                string strQuery;
                // XIP orders skip the master table entirely and offer the current trade date as
                // the single, preselected start date.
                if (cboSIPSWP.Text.Trim() == "XIP")
                {
                    DateTime xipDateTime = MainBL.gobjclsLogin.CurrentTradeDate;
                    cboSIPStartDate.Items.Clear();
                    cboSIPStartDate.Items.Add(xipDateTime.ToString("dd MMM yyyy"));
                    cboSIPStartDate.SelectedIndex = 0;
                    cboSIPStartDate.Enabled = true;
                }
                else
                {
                    // Only the first letter of the frequency is matched against
                    // MSM_FREQUENCY_TYPE, so the frequency text must not be empty. The plan type
                    // and exchange come from the current combo texts.
                    strQuery = @"select distinct MSM_START_DAY from MFE_SIP_MASTER where MSM_SCHEME_ID = '" + SqlQuote(schemeId) + "'and MSM_FREQUENCY_TYPE = '" + SqlQuote(freqType.Substring(0, 1)) + "' and MSM_SIP_SWP_TYPE='" + SqlQuote(cboSIPSWP.Text.Trim()) + "' and MSM_EXCHANGE_ID='" + SqlQuote(cboExch.Text.Trim()) + "' and MSM_MF_SIP_ALLOWED='Y' Order by MSM_START_DAY";
                    cboSIPStartDate.Items.Clear();
                    // Day of month of the trade date, used as the cut-off: smaller start days roll
                    // over to the next month.
                    int currentDay = Convert.ToInt32(MainBL.gobjclsLogin.CurrentTradeDate.Day);
                    MainBL.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_INFORMATION, "frmSIPSWPOrderEntry:PopulateStartDate", "CurrentCmTradeDate : " + MainBL.gobjclsLogin.CurrentTradeDate.ToString(),
                        null, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                        clsConstantsEnums.EnumRequestType.InformativeMessage);
                    DateTime date = new DateTime();
                    DataTable dtStartDate = MainBL.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                    List<DateTime> lstDateTime = new List<DateTime>();
                    // If the query returns null, Rows throws and the catch logs it, so no dates
                    // are shown.
                    foreach (DataRow dr in dtStartDate.Rows)
                    {
                        DateTime monthYearDate = MainBL.gobjclsLogin.CurrentTradeDate;
                        int sipDateValue = Convert.ToInt32(dr["MSM_START_DAY"]);
                        int cmbMonth = monthYearDate.Month;
                        int cmbyYAR = monthYearDate.Year;
                        // Example with trade date 20 Mar: start day 5 becomes 05 Apr and start day
                        // 25 stays 25 Mar. AddMonths also carries the year, so in December a past
                        // day moves to January of the next year.
                        if (sipDateValue < currentDay)
                        {
                            DateTime nextMonthDate = monthYearDate.AddMonths(1);
                            cmbMonth = nextMonthDate.Month;
                            cmbyYAR = nextMonthDate.Year;
                            string strDate = sipDateValue.ToString() + " " + cmbMonth.ToString() + " " + cmbyYAR.ToString();
                            // A day that does not exist in the target month, such as 31 in April,
                            // fails validation and is dropped rather than clamped.
                            if (ValidateDate(strDate, ref date))
                            {
                                // The master query is distinct, but the check still keeps each
                                // date once in the list.
                                if (!lstDateTime.Contains(date))
                                    lstDateTime.Add(date);
                            }
                        }
                        else
                        {
                            string strDate = sipDateValue.ToString() + " " + cmbMonth.ToString() + " " + cmbyYAR.ToString();
                            if (ValidateDate(strDate, ref date))
                            {
                                if (!lstDateTime.Contains(date))
                                    lstDateTime.Add(date);
                            }
                        }
                    }
                    // The master order is by day number, which is not chronological once some days
                    // roll over. Sorting puts 25 Mar before 05 Apr.
                    lstDateTime.Sort();
                    cboSIPStartDate.Items.Clear();
                    for (int i = 0; i < lstDateTime.Count; i++)
                    {
                        cboSIPStartDate.Items.Add(lstDateTime[i].ToString("dd MMM yyyy"));
                    }
                    // With no valid dates this throws. The catch logs it and the combo stays empty
                    // with nothing selected.
                    cboSIPStartDate.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged at low criticality and not shown to the user, so a failure
                // here only shows as an empty start-date list.
                MainBL.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_INFORMATION, "gobfrmMFESIPSWPOrderEntry", "PopulateStartDate", ex,
                string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                clsConstantsEnums.EnumRequestType.InformativeMessage);
            }
        }

        /// <summary>
        /// Builds withdrawal-plan start dates without the database by trying every day from 1 to 31
        /// with the same roll-over rule as PopulateStartDate. Example with trade date 30 Jan in a
        /// non-leap year: days 30 and 31 stay in January, days 1 to 28 move to February and day 29
        /// is dropped. The list reads 30 Jan, 31 Jan, 01 Feb and on to 28 Feb. Unlike the XIP
        /// branch, it does not change the combo's Enabled state.
        /// </summary>
        private void PopulateStartDateForSWP()
        {
            try
            {
                cboSIPStartDate.Items.Clear();
                int currentDay = Convert.ToInt32(MainBL.gobjclsLogin.CurrentTradeDate.Day);
                int sipDateValue = 1;
                MainBL.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_INFORMATION, "frmSIPSWPOrderEntry:PopulateStartDate", "CurrentCmTradeDate : " + MainBL.gobjclsLogin.CurrentTradeDate.ToString(),
                    null, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                    clsConstantsEnums.EnumRequestType.InformativeMessage);
                DateTime date = new DateTime();
                List<DateTime> lstDateTime = new List<DateTime>();
                for (sipDateValue = 1; sipDateValue <= 31; sipDateValue++)
                {
                    //Entry for Date
                    DateTime monthYearDate = MainBL.gobjclsLogin.CurrentTradeDate;
                    int value = sipDateValue;
                    int cmbMonth = monthYearDate.Month;
                    int cmbyYAR = monthYearDate.Year;
                    // The trade day itself always takes this branch and is always valid, so the
                    // list is never empty and the later SelectedIndex = 0 has an item to select.
                    if (value < currentDay)
                    {
                        DateTime nextMonthDate = monthYearDate.AddMonths(1);
                        cmbMonth = nextMonthDate.Month;
                        cmbyYAR = nextMonthDate.Year;
                        string strDate = value.ToString() + " " + cmbMonth.ToString() + " " + cmbyYAR.ToString();
                        // Days beyond the end of the target month fail validation and are skipped.
                        // With trade date 15 Apr, for example, day 31 is dropped.
                        if (ValidateDate(strDate, ref date))
                        {
                            if (!lstDateTime.Contains(date))
                                lstDateTime.Add(date);
                        }
                    }
                    else
                    {
                        string strDate = value.ToString() + " " + cmbMonth.ToString() + " " + cmbyYAR.ToString();
                        if (ValidateDate(strDate, ref date))
                        {
                            if (!lstDateTime.Contains(date))
                                lstDateTime.Add(date);
                        }
                    }
                }
                // The loop adds current-month dates only after next-month ones, so sorting is
                // needed for chronological order.
                lstDateTime.Sort();
                cboSIPStartDate.Items.Clear();
                for (int i = 0; i < lstDateTime.Count; i++)
                {
                    cboSIPStartDate.Items.Add(lstDateTime[i].ToString("dd MMM yyyy"));
                }
                cboSIPStartDate.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MainBL.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_INFORMATION, "gobfrmMFESIPSWPOrderEntry", "PopulateStartDate", ex,
                string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                clsConstantsEnums.EnumRequestType.InformativeMessage);
            }
        }
        /// <summary>
        /// Fills the period combo from a minimum and maximum period, in months for SIP and XIP. The
        /// minimum is first converted into a count of frequency intervals, rounding up, and each
        /// interval count is then listed as months up to the maximum. If the plan type matches none
        /// of the branches or no master row comes back, both stay 0, the loop runs once with i = 0,
        /// and a recognised frequency lists a single 0. An unrecognised frequency adds nothing, so
        /// the final selection throws and is logged.
        /// </summary>
        private void PopulatePeriod(string schemeId, string freqType)
        {
            int minPeriod = 0;
            int maxPeriod = 0;
            int multiplePeriod = 0;
            try
            {
                cmbPeriod.Items.Clear();
                // Uses exact text comparison, not Trim as in PopulateStartDate, so padded combo
                // text falls through every branch.
                if (cboSIPSWP.Text == "SIP")
                {
                    // When several distinct min/max pairs come back, each row overwrites the
                    // previous one, so the last row's values are used.
                    string strQuery = @"select distinct MSM_MIN_PERIOD,MSM_MAX_PERIOD from MFE_SIP_MASTER where MSM_SCHEME_ID = '" + SqlQuote(schemeId) + "'and MSM_FREQUENCY_TYPE = '" + SqlQuote(freqType.Substring(0, 1)) + "' and MSM_SIP_SWP_TYPE='" + SqlQuote(cboSIPSWP.Text.Trim()) + "' and MSM_EXCHANGE_ID='" + SqlQuote(cboExch.Text.Trim()) + "' and MSM_MF_SIP_ALLOWED='Y' ";
                    DataTable dtSIPPeriod = new DataTable();
                    dtSIPPeriod = MainBL.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                    if (dtSIPPeriod != null && dtSIPPeriod.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtSIPPeriod.Rows)
                        {
                            minPeriod = Convert.ToInt32(dr["MSM_MIN_PERIOD"]);
                            maxPeriod = Convert.ToInt32(dr["MSM_MAX_PERIOD"]); ;

                            // Converts the minimum from months to quarters, rounding up. Example:
                            // 7 months gives 7 % 3 = 1, so x = 2 and (7 + 2) / 3 = 3 quarters. A
                            // value of 2 becomes 1, and 0 or 1 is left as it is.
                            if (freqType.Trim() == "QUARTERLY")
                            {
                                // Minimums of 2 months become one quarter. Exactly 1 month is
                                // untouched because the test is strict, and it also stays 1.
                                if (1 < minPeriod && minPeriod < 3)
                                {
                                    minPeriod = 1;
                                }
                                if (minPeriod >= 3)
                                {
                                    multiplePeriod = minPeriod % 3;
                                    if (multiplePeriod == 0)
                                    {
                                        minPeriod = minPeriod / 3;
                                    }
                                    else
                                    {
                                        int x = 3 - multiplePeriod;
                                        minPeriod = (minPeriod + x) / 3;
                                    }
                                }
                            }
                            else if (freqType.Trim() == "HALF YEARLY")
                            {
                                // Same rounding-up rule with 6 months per interval. For example, 8
                                // months gives 8 % 6 = 2, so (8 + 4) / 6 = 2 half-years.
                                if (1 < minPeriod && minPeriod < 6)
                                {
                                    minPeriod = 1;
                                }
                                if (minPeriod >= 6)
                                {
                                    multiplePeriod = minPeriod % 6;
                                    if (multiplePeriod == 0)
                                    {
                                        minPeriod = minPeriod / 6;
                                    }
                                    else
                                    {
                                        int x = 6 - multiplePeriod;
                                        minPeriod = (minPeriod + x) / 6;
                                    }
                                }
                            }
                            else if (freqType.Trim() == "YEARLY")
                            {
                                // Same rounding-up rule with 12 months per interval. For example,
                                // 30 months gives 30 % 12 = 6, so (30 + 6) / 12 = 3 years.
                                if (1 < minPeriod && minPeriod < 12)
                                {
                                    minPeriod = 1;
                                }
                                if (minPeriod >= 12)
                                {
                                    multiplePeriod = minPeriod % 12;
                                    if (multiplePeriod == 0)
                                    {
                                        minPeriod = minPeriod / 12;
                                    }
                                    else
                                    {
                                        int x = 12 - multiplePeriod;
                                        minPeriod = (minPeriod + x) / 12;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (cboSIPSWP.Text == "SWP")
                {
                    // Withdrawal plans use fixed limits of 6 to 120 months instead of a table
                    // lookup. Six months is 2 quarters or 1 half-year, and yearly rounds 6 / 12 =
                    // 0 up to 1 so at least one year is offered.
                    minPeriod = 6;
                    maxPeriod = 120;
                    if (freqType.Trim() == "QUARTERLY")
                    {
                        minPeriod = minPeriod / 3;
                    }
                    else if (freqType.Trim() == "HALF YEARLY")
                    {
                        minPeriod = minPeriod / 6;
                    }
                    else if (freqType.Trim() == "YEARLY")
                    {
                        minPeriod = minPeriod / 12;
                        if (minPeriod == 0)
                        {
                            minPeriod = 1;
                        }
                    }
                }
                else if (cboSIPSWP.Text == "XIP")
                {
                    // XIP plans read the SIP rows of the master, with the plan type fixed as the
                    // literal "SIP" instead of the combo text. The conversion that follows matches
                    // the SIP branch exactly.
                    string strQuery = @"select distinct MSM_MIN_PERIOD,MSM_MAX_PERIOD from MFE_SIP_MASTER where MSM_SCHEME_ID = '" + SqlQuote(schemeId) + "'and MSM_FREQUENCY_TYPE = '" + SqlQuote(freqType.Substring(0, 1)) + "' and MSM_SIP_SWP_TYPE='" + "SIP".ToString().Trim() + "' and MSM_EXCHANGE_ID='" + SqlQuote(cboExch.Text.Trim()) + "' and MSM_MF_SIP_ALLOWED='Y' ";
                    DataTable dtSIPPeriod = new DataTable();
                    dtSIPPeriod = MainBL.gobjclsFunction.CommonDatabaseQueryMasters(strQuery);
                    if (dtSIPPeriod != null && dtSIPPeriod.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtSIPPeriod.Rows)
                        {
                            minPeriod = Convert.ToInt32(dr["MSM_MIN_PERIOD"]);
                            maxPeriod = Convert.ToInt32(dr["MSM_MAX_PERIOD"]); ;

                            if (freqType.Trim() == "QUARTERLY")
                            {
                                if (1 < minPeriod && minPeriod < 3)
                                {
                                    minPeriod = 1;
                                }
                                if (minPeriod >= 3)
                                {
                                    multiplePeriod = minPeriod % 3;
                                    if (multiplePeriod == 0)
                                    {
                                        minPeriod = minPeriod / 3;
                                    }
                                    else
                                    {
                                        int x = 3 - multiplePeriod;
                                        minPeriod = (minPeriod + x) / 3;
                                    }
                                }
                            }
                            else if (freqType.Trim() == "HALF YEARLY")
                            {
                                if (1 < minPeriod && minPeriod < 6)
                                {
                                    minPeriod = 1;
                                }
                                if (minPeriod >= 6)
                                {
                                    multiplePeriod = minPeriod % 6;
                                    if (multiplePeriod == 0)
                                    {
                                        minPeriod = minPeriod / 6;
                                    }
                                    else
                                    {
                                        int x = 6 - multiplePeriod;
                                        minPeriod = (minPeriod + x) / 6;
                                    }
                                }
                            }
                            else if (freqType.Trim() == "YEARLY")
                            {
                                if (1 < minPeriod && minPeriod < 12)
                                {
                                    minPeriod = 1;
                                }
                                if (minPeriod >= 12)
                                {
                                    multiplePeriod = minPeriod % 12;
                                    if (multiplePeriod == 0)
                                    {
                                        minPeriod = minPeriod / 12;
                                    }
                                    else
                                    {
                                        int x = 12 - multiplePeriod;
                                        minPeriod = (minPeriod + x) / 12;
                                    }
                                }
                            }
                        }
                    }
                }
                // From here minPeriod is a count of intervals and maxPeriod is still in months, so
                // quarterly, half-yearly and yearly entries are i times the interval length.
                multiplePeriod = minPeriod;
                for (int i = multiplePeriod; i <= maxPeriod; i++)
                {
                    if (freqType.Trim() == "QUARTERLY")
                    {
                        minPeriod = minPeriod / 3;
                        // Stops before the listed month count passes the maximum. For a withdrawal
                        // plan, quarterly starts at i = 2 and lists 6, 9 and so on up to 120.
                        if (i * 3 > maxPeriod)
                        {
                            break;
                        }
                        cmbPeriod.Items.Add(i * 3);
                    }
                    else if (freqType.Trim() == "MONTHLY")
                    {
                        // Monthly, fortnightly, weekly and daily add i itself, running from the
                        // minimum to the maximum read from the table, with no interval multiplier.
                        cmbPeriod.Items.Add(i);
                    }
                    else if (freqType.Trim() == "HALF YEARLY")
                    {
                        if (i * 6 > maxPeriod)
                        {
                            break;
                        }
                        cmbPeriod.Items.Add(i * 6);
                    }
                    else if (freqType.Trim() == "YEARLY")
                    {
                        if (i * 12 > maxPeriod)
                        {
                            break;
                        }
                        cmbPeriod.Items.Add(i * 12);
                    }
                    else if (freqType.Trim() == "FORTNIGHTLY")
                    {
                        cmbPeriod.Items.Add(i);
                    }
                    else if (freqType.Trim() == "WEEKLY")
                    {
                        cmbPeriod.Items.Add(i);
                    }
                    else if (freqType.Trim() == "DAILY")
                    {
                        cmbPeriod.Items.Add(i);
                    }
                }
                // Preselects the smallest period. If nothing was added this throws and is logged,
                // leaving the combo empty.
                cmbPeriod.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MainBL.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_INFORMATION, "gobfrmMFESIPSWPOrderEntry", "PopulatePeriod", ex,
                string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                clsConstantsEnums.EnumRequestType.InformativeMessage);
            }
        }
        /// <summary>
        /// Serves two prompts. When the hold flag is set, it asks whether to send the order despite
        /// no response from the bank or depository participant, then rearms the timer. Otherwise it
        /// offers to unload the screen, or simply re-enables the order form and stops when Cancel
        /// is already enabled.
        /// </summary>
        private void tmrOrderUnload_Tick(object sender, EventArgs e)
        {
            try
            {
                string bankType = string.Empty;
                // Only SIP and SWP pick a name. For other plan types the message shows an empty
                // name.
                if (mbHoldClicked)
                {
                    if (cboSIPSWP.Text == "SIP")
                    {
                        bankType = cboBankName.Text;
                    }
                    else if (cboSIPSWP.Text == "SWP")
                    {
                        bankType = cboDPName.Text;
                    }

                    // The timer is stopped while the modal prompt is open so that further ticks do
                    // not fire during it. It is restarted after the interval is set.
                    this.tmrOrderUnload.Enabled = false;
                    // Yes re-enables the submit button. No re-enables Cancel and calls
                    // Enable_Disable(true) instead.
                    if (System.Windows.Forms.MessageBox.Show("There is no response from " + bankType + ".Do you still want to send the order", "OBDAVIO BaNCS Securities Trading", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        btnSIPSWP.Enabled = true;
                    }
                    else
                    {
                        btnCancel.Enabled = true;
                        Enable_Disable(true);
                    }
                    // The interval is 30 s for one organisation value and 75 s for the other. Any
                    // other organisation keeps the interval already configured.
                    if (clsVariables.gstrOrganisation == "LANNELIA")
                    {
                        this.tmrOrderUnload.Interval = 30000;
                    }
                    else if (clsVariables.gstrOrganisation == "AXIS")
                    {
                        this.tmrOrderUnload.Interval = 75000;
                    }
                    this.tmrOrderUnload.Enabled = true;
                    // Clearing the flag sends the next tick down the unload path.
                    mbHoldClicked = false;
                    return;
                }
                // A disabled Cancel button sends this tick to the unload prompt. An enabled one
                // skips the prompt and just restores the form.
                if (!btnCancel.Enabled)
                {
                    // A return value of 1 is treated as confirmation. Any other answer leaves the
                    // timer running, so the question comes back on the next tick.
                    if (MainBL.gobjclsFunction.MessageBoxShowReturn("Do you want to Unload Order Entry Screen? ", System.Windows.Forms.MessageBoxIcon.Information) == 1)
                    {
                        // The order-entry form reference on the MDI parent is checked for null
                        // only on this path.
                        if (clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry != null)
                        {
                            clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Enabled = true;
                            btnCancel.Enabled = true;
                            tmrOrderUnload.Enabled = false;
                            this.Cursor = System.Windows.Forms.Cursors.Default;
                        }
                    }
                }
                else
                {
                    // No null check here. A null reference throws, the catch logs it, and the
                    // timer keeps running.
                    clsMain.gobjFrmMdi.gobfrmMFESIPSWPOrderEntry.Enabled = true;
                    tmrOrderUnload.Enabled = false;
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                MainBL.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_INFORMATION, "gobfrmMFESIPSWPOrderEntry", "tmrOrderUnload_Tick", ex,
                string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                clsConstantsEnums.EnumRequestType.InformativeMessage);
            }
        }
        /// <summary>
        /// Rebuilds the bank list whenever the settlement type changes, but only for NRI clients
        /// when the settlement combo is enabled and the plan-type value is "I". In every other case
        /// the bank, depository participant and bank-details combos are simply left empty.
        /// </summary>
        private void cboSettType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Concatenating with "" turns the numbers into the strings "2" and "4".
            if (cboSettType.Text == "NRO NON-PIS")
                NRISettID = 2 + "";
            else if (cboSettType.Text == "NRE NON-PIS")
                NRISettID = 4 + "";

            lblErrMsg.Text = string.Empty;
            string strQry = string.Empty;
            string strBankCode = string.Empty;
            DataTable dtClientType = new DataTable();
            // The bank and depository participant combos are cleared before the try block, so they
            // stay empty even if the lookup later fails.
            cboBankName.Items.Clear();
            cboDPName.Items.Clear();
            try
            {
                cboBankDetails.Items.Clear();
                // The client type is looked up in CLIENT_MASTER first and then in
                // REMOTE_CLIENT_MASTER when the first lookup gives null or no rows.
                dtClientType = MainBL.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM CLIENT_MASTER WHERE CM_ENTITY_ID = '" + SqlQuote(this.txtClientId.Text) + "'");
                if ((dtClientType == null || dtClientType.Rows.Count == 0))
                {
                    dtClientType = MainBL.gobjclsFunction.ExecuteReader("SELECT CM_CA_CLIENT_TYPE FROM REMOTE_CLIENT_MASTER WHERE CM_ENTITY_ID = '" + SqlQuote(this.txtClientId.Text) + "'");
                }
                // Compares the first column of the first row case-insensitively with "NRI". The &&
                // chain stops before SelectedValue is read unless the earlier conditions hold. A
                // null SelectedValue then throws and is logged.
                if ((dtClientType != null && dtClientType.Rows.Count > 0) && ("NRI".Equals(dtClientType.Rows[0][0].ToString().ToUpper()) && (cboSettType.Enabled && (this.cboSIPSWP.SelectedValue.ToString() == "I"))))
                {
                    // Bank codes are selected by the residence status returned by
                    // GetSettlementType for the trimmed settlement text.
                    strQry = "select distinct EBD_BM_BANK_CODE from entity_bank_details where EBD_RES_STATUS = '" + SqlQuote(MainBL.gobjclsFunction.GetSettlementType(cboSettType.Text.Trim()).ToString()) + "'";
                    dtClientType = MainBL.gobjclsFunction.ExecuteReader(strQry);
                    if (dtClientType != null && dtClientType.Rows.Count > 0)
                    {
                        foreach (DataRow rsstbankQL in dtClientType.Rows)
                        {
                            strBankCode = string.Empty;
                            strBankCode = rsstbankQL["EBD_BM_BANK_CODE"].ToString().Trim();
                            // For one organisation value, only banks whose hold-release
                            // authorisation entry is "N" are listed. Every other organisation
                            // lists all returned banks.
                            if ((clsVariables.gstrOrganisation == "AXIS"))
                            {
                                if (clsVariables.Bank_Hold_Release_Auth_Req[strBankCode] == "N")
                                {
                                    cboBankName.Items.Add(clsVariables.Bank_Name_Colcn[rsstbankQL["EBD_BM_BANK_CODE"].ToString().Trim()].Trim());
                                }
                            }
                            else
                            {
                                cboBankName.Items.Add(clsVariables.Bank_Name_Colcn[rsstbankQL["EBD_BM_BANK_CODE"].ToString().Trim()].Trim());
                            }
                        }
                    }
                    // The combo is enabled only when there is a real choice. A single bank is
                    // selected but locked, and no banks leaves it empty and disabled.
                    if (cboBankName.Items.Count > 1)
                    {
                        cboBankName.Enabled = true;
                    }
                    else
                    {
                        cboBankName.Enabled = false;
                    }
                    if (cboBankName.Items.Count > 0)
                    {
                        cboBankName.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                MainBL.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_INFORMATION, "frmOrderEntryMF", "cboSettType_SelectedValueChanged", ex,
                string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                clsConstantsEnums.EnumRequestType.InformativeMessage);
            }
        }
        /// <summary>
        /// Loads limits for the current scheme and frequency into the text boxes. For SIP it loads
        /// minimum, maximum and multiple purchase amounts, and for SWP it loads per-exchange
        /// redemption minimums in amount or units mode. The frequency must already be chosen. A
        /// purchase amount above the current maximum first switches the scheme id to the 'L1'
        /// settlement scheme with the same ISIN. Parse or query errors are caught and logged, so
        /// fields set before the error keep their new values.
        /// </summary>
        private void PopulateSchemeDetails(string SipSwpind, bool chkAmountUnits)
        {
            try
            {
                string detailsQuery = "";
                // Without a frequency the master lookup cannot be built, so nothing is loaded or
                // changed.
                if (cmbFrequency.Text == string.Empty)
                    return;
                string strSchemeId = this.txtSchID.Text.Trim();
                string rsIsinNo = string.Empty;
                // The maximum compared here is the one loaded by an earlier call. Non-numeric
                // amounts throw FormatException and end the method in the catch.
                if (!(string.IsNullOrEmpty(txtAmount.Text.Trim())) && !(string.IsNullOrEmpty(txtMaxPurAmt.Text.Trim())) && Convert.ToDouble(txtAmount.Text.Trim()) > Convert.ToDouble(txtMaxPurAmt.Text.Trim()))
                {
                    // If several rows are returned the last ISIN wins. The same last-row rule
                    // applies to the scheme id lookup below.
                    detailsQuery = "SELECT MSM_ISIN FROM MF_SCHEME_MASTER WHERE MSM_SCHEME_ID = '" + SqlQuote(strSchemeId) + "' ";
                    DataTable dtSIPMax = new DataTable();
                    dtSIPMax = MainBL.gobjclsFunction.CommonDatabaseQueryMasters(detailsQuery);
                    if (dtSIPMax != null && dtSIPMax.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtSIPMax.Rows)
                        {
                            rsIsinNo = dr["MSM_ISIN"].ToString();
                        }
                    }

                    // If no 'L1' scheme shares the ISIN, strSchemeId keeps the original id.
                    detailsQuery = "SELECT MSM_SCHEME_ID FROM MF_SCHEME_MASTER WHERE MSM_ISIN = '" + SqlQuote(rsIsinNo) + "' AND MSM_SETTLEMENT_TYPE = 'L1'";
                    DataTable dtSIPMax1 = new DataTable();
                    dtSIPMax1 = MainBL.gobjclsFunction.CommonDatabaseQueryMasters(detailsQuery);
                    if (dtSIPMax1 != null && dtSIPMax1.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtSIPMax1.Rows)
                        {
                            strSchemeId = dr["MSM_SCHEME_ID"].ToString();
                        }
                    }
                }
                // The scheme id box is rewritten even when unchanged, so a switch to the 'L1'
                // scheme shows on screen.
                txtSchID.Text = strSchemeId;
                // The query is chosen by the combo text, but the fields written below are chosen
                // by the SipSwpind argument. A call with "XIP" therefore runs the SIP query but
                // writes none of the purchase boxes.
                if (cboSIPSWP.Text == "SIP" || cboSIPSWP.Text == "XIP")
                {
                    detailsQuery = "select MSM_MIN_AMT,MSM_MIN_UNITS,MSM_ADD_MULTIPLE,MSM_UNIT_MULTIPLE,MSM_MAX_AMT from MFE_SIP_MASTER where MSM_SCHEME_ID='" + SqlQuote(strSchemeId) + "' and MSM_FREQUENCY_TYPE='" + SqlQuote(cmbFrequency.Text.Substring(0, 1)) + "' and MSM_SIP_SWP_TYPE ='" + SqlQuote(SipSwpind.Trim()) + "' and MSM_EXCHANGE_ID='" + SqlQuote(cboExch.Text.Trim()) + "' and MSM_MF_SIP_ALLOWED='Y'";
                }
                else if (cboSIPSWP.Text == "SWP")
                {
                    // The closing quote is appended separately on the next line. Both exchanges'
                    // redemption columns are fetched, and the exchange text picks which set is
                    // used.
                    detailsQuery = "select MSM_REDEM_ALLOWED, MSM_SWP_YN, MSM_MIN_REDEM_AMT, MSM_MAX_REDEM_AMT, MSM_MIN_REDEM_QTY_BSE, MSM_MIN_REDEM_QTY_NSE, MSM_MIN_REDEM_AMT_BSE, MSM_MIN_REDEM_AMT_NSE, MSM_MAX_REDEM_QTY_BSE, MSM_MAX_REDEM_QTY_NSE, MSM_MAX_REDEM_AMT_BSE, MSM_MAX_REDEM_AMT_NSE, MSM_REDEM_QTY_MUL_NSE, MSM_REDEM_QTY_MUL_BSE, MSM_NSE_REDEM_CUT_OFF, MSM_BSE_REDEM_CUT_OFF FROM MF_SCHEME_MASTER where MSM_SCHEME_ID='" + SqlQuote(strSchemeId);
                    detailsQuery += "'";
                }
                DataTable dtSIPSWPMaxAmt = new DataTable();
                dtSIPSWPMaxAmt = MainBL.gobjclsFunction.CommonDatabaseQueryMasters(detailsQuery);
                if (dtSIPSWPMaxAmt != null && dtSIPSWPMaxAmt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtSIPSWPMaxAmt.Rows)
                    {
                        // Every row is processed, so with several matching rows the last row's
                        // values remain in the boxes.
                        if (SipSwpind == "SIP")
                        {
                            txtMinPurAmt.Text = Convert.ToDouble(dr["MSM_MIN_AMT"].ToString()).ToString("0.00");
                            txtMaxPurAmt.Text = Convert.ToDouble(dr["MSM_MAX_AMT"].ToString()).ToString("0.00");
                            txtPurchaseMultiple.Text = Convert.ToDouble(dr["MSM_ADD_MULTIPLE"].ToString()).ToString("0.00");
                        }
                        else if (SipSwpind == "SWP")
                        {
                            // Exchange texts other than the two handled here leave the redemption
                            // fields as they were.
                            if (cboExch.Text.Trim() == "BSE")
                            {
                                // True selects amount mode, which fills the minimum redemption
                                // amount. False selects units mode, which fills the minimum units
                                // and the quantity multiple.
                                if (chkAmountUnits == true)
                                {
                                    txtMinRdmAmt.Text = Convert.ToDouble(dr["MSM_MIN_REDEM_AMT_BSE"].ToString()).ToString("0.00");
                                    // When the global order type is 1 the redemption amount
                                    // defaults to the minimum. Otherwise it is taken from
                                    // PropAmount.
                                    if (clsVariables.gnOrderType == 1)
                                        txtRdmAmt.Text = txtMinRdmAmt.Text;
                                    else
                                        txtRdmAmt.Text = PropAmount;
                                }
                                else
                                {
                                    // Units use four decimals, as in 12.5 becoming "12.5000",
                                    // while amounts use two.
                                    txtMinUnits.Text = Convert.ToDouble(dr["MSM_MIN_REDEM_QTY_BSE"].ToString()).ToString("0.0000");
                                    // Stored in the public ldRedempQtyMul field rather than a text
                                    // box, so it is read directly from the form.
                                    ldRedempQtyMul = Convert.ToDouble(dr["MSM_REDEM_QTY_MUL_BSE"].ToString());
                                    if (clsVariables.gnOrderType == 1)
                                        txtUnits.Text = txtMinUnits.Text;
                                    else
                                        txtUnits.Text = PropUnits;
                                }
                            }
                            else if (cboExch.Text.Trim() == "NSE")
                            {
                                if (chkAmountUnits == true)
                                {
                                    txtMinRdmAmt.Text = Convert.ToDouble(dr["MSM_MIN_REDEM_AMT_NSE"].ToString()).ToString("0.00");
                                    if (clsVariables.gnOrderType == 1)
                                        txtRdmAmt.Text = txtMinRdmAmt.Text;
                                    else
                                        txtRdmAmt.Text = PropAmount;
                                }
                                else
                                {
                                    txtMinUnits.Text = Convert.ToDouble(dr["MSM_MIN_REDEM_QTY_NSE"].ToString()).ToString("0.0000");
                                    ldRedempQtyMul = Convert.ToDouble(dr["MSM_REDEM_QTY_MUL_NSE"].ToString());
                                    if (clsVariables.gnOrderType == 1)
                                        txtUnits.Text = txtMinUnits.Text;
                                    else
                                        txtUnits.Text = PropUnits;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MainBL.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_INFORMATION, "gobfrmMFESIPSWPOrderEntry", "PopulateSchemeDetails", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                    clsConstantsEnums.EnumRequestType.InformativeMessage);
            }
        }
        /// <summary>
        /// Both handlers only clear the error message once the user changes a period or a picker
        /// date.
        /// </summary>
        private void cmbPeriod_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }
        private void dtSWPPicker_ValueChanged(object sender, System.EventArgs e)
        {
            lblErrMsg.Text = string.Empty;
        }
        /// <summary>
        /// Every key press builds a fresh selection-list form owned by the MDI parent, hidden from
        /// the taskbar and cleared, before the key is checked.
        /// </summary>
        private void txtClientId_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            lblErrMsg.Text = string.Empty;
            try
            {
                clsMain.gobjFrmMdi.gobjfrmSelectList = new frmSelectList();
                clsMain.gobjFrmMdi.gobjfrmSelectList.Owner = clsMain.gobjFrmMdi;
                clsMain.gobjFrmMdi.gobjfrmSelectList.ShowInTaskbar = false;
                clsMain.gobjFrmMdi.gobjfrmSelectList.itmClear();

                // The Down arrow and Shift+F7 both delegate to the double-click handler, so the
                // three gestures act the same way.
                if (e.KeyCode == System.Windows.Forms.Keys.Down)
                {
                    txtClientId_DoubleClick(sender, e);
                }
                else if (e.Shift && e.KeyCode == System.Windows.Forms.Keys.F7)
                {
                    txtClientId_DoubleClick(sender, e);
                }
            }
            catch (Exception ex)
            {
                MainBL.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOG_FOR_INFORMATION, "gobfrmMFESIPSWPOrderEntry", "txtClientId_KeyDown", ex,
                string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.Green, string.Empty,
                clsConstantsEnums.EnumRequestType.InformativeMessage);
            }
        }
        /// <summary>
        /// Ticking stores the trimmed client id in the global retained-client value, and unticking
        /// clears it. The value is captured when the box is ticked, and this handler does not track
        /// later edits to the client id.
        /// </summary>
        private void chkRetain_CheckedChanged(object sender, EventArgs e)
        {
            if (chkRetain.Checked == true)
            {
                clsVariables.gsSIPRetainedClient = this.txtClientId.Text.Trim();
            }
            else
                clsVariables.gsSIPRetainedClient = string.Empty;
        }
        #endregion Methods
    }
}
