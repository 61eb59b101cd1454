/*
 * Handles the switch order screen's exchange confirmation, the layout of exchange versus
 * distribution controls, the folio, DP and bank detail lists, and the frequency, start date and
 * period choices for a scheme. Replies from the order server arrive as raw byte arrays on a non-UI
 * thread and are marshalled onto the form's thread with Invoke before any control is touched.
 * Lookups for frequency, start day, period, DP accounts and UCC build SQL text from escaped values
 * and run it through CommonDatabaseQueryMasters. When the frequency combo's selection changes, the
 * start date and period lists are rebuilt. Each method logs its exception instead of letting it
 * escape to the caller.
 */
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmSwitchOrder : Form
    {
/// <summary>
/// Invoke re-enters this same method on the UI thread, so the body below always runs where controls
/// may be changed. A reply whose sequence number differs from OrderSequenceNo is logged and then
/// ignored, which keeps confirmations meant for other requests from changing this form.
/// </summary>
public void OnMFEOrderExchConfReceived(byte[] data)
        { string strOrdNo = string.Empty;
            try
            {

                if (InvokeRequired){Invoke(new ORSResp1(OnMFEOrderExchConfReceived), new Object[] { data });return;}

                // The new instance is used only for its runtime type, which RawDeserialize needs
                // to lay the bytes out from offset 0. Twiddle is called on the result before any
                // field is read, and the logged text is built from that processed structure.
                var objOE_MF_SWITCH_resp = new InteractiveStructure.OE_SWITCH_RESP();
                string ordType = string.Empty;
                objOE_MF_SWITCH_resp = (InteractiveStructure.OE_SWITCH_RESP)clsVariables.RawDeserialize(data, 0, objOE_MF_SWITCH_resp.GetType());
                objOE_MF_SWITCH_resp.Twiddle();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSwitchOrder:OnMFEOrderExchConfReceived", clsBALCommon.gobjclsFunction.StructureToString(objOE_MF_SWITCH_resp));
                if (objOE_MF_SWITCH_resp.IntRespHeader.SeqNo == OrderSequenceNo)
                {
                    // The timer is stopped once a matching reply arrives, whether or not ErrorId
                    // reports success.
                    tmrOrderUnload.Enabled = false;

                    if (objOE_MF_SWITCH_resp.IntRespHeader.ErrorId == 0)
                    {

                        // SessionType 'O' gives the offline text and 'N' the online one. Any other
                        // value leaves ordType empty, so an empty system message goes out.
                        if ('O'.Equals(objOE_MF_SWITCH_resp.SessionType))
                        {
                            ordType = "Offline Switch Order Exch confirmation with order no: " + objOE_MF_SWITCH_resp.OrderNum.ToString() + " Units: " + objOE_MF_SWITCH_resp.Qty.ToString();
                        }
                        else if ('N'.Equals(objOE_MF_SWITCH_resp.SessionType))
                        {
                            ordType = "Online Switch Order Exch confirmation with order no: " + objOE_MF_SWITCH_resp.OrderNum.ToString() + " Units: " + objOE_MF_SWITCH_resp.Qty.ToString();
                        }
                        // Only a successful reply clears the MDI form's reference to this screen
                        // and resets the shared isSwitchOrderLoaded flag.
                        clsMain.gobjFrmMdi.gobjfrmSwitchOrderMF = null;
                        clsVariables.isSwitchOrderLoaded = false;
                    }
                    string strLogStatus = objOE_MF_SWITCH_resp.IntRespHeader.MsgCode.ToString().Trim() + ";" + ordType;
                    // This runs for failed replies too, and ordType is still empty in that case.
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(ordType);
                    // The buttons and cursor are restored for both success and failure, so the
                    // user can resubmit after a rejected order.
                    btnConfirm.Enabled = true;
                    btnCancel.Enabled = true;
                    this.Cursor = Cursors.Default;
                }

            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSwitchOrder", "OnMFEOrderConfReceived", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.COLOR_RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
            }
        }
        /// <summary>
        /// A single _isExchange flag drives everything here. It shows and enables the exchange,
        /// KYC, exchange client id, remarks and facilitator code fields, and it hides the "all"
        /// check box. In distribution mode the reverse holds. The hold and hold-cancel buttons are
        /// hidden in both modes.
        /// </summary>
        public void EnableDisableExchControls()
        {
            // The text collected here appears only in the exception log. It records how far the
            // method got before something failed.
            StringBuilder sTextSit = new StringBuilder();
            try
            {
                sTextSit.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:SS:ff"));

                lblExchange.Visible = _isExchange;
                lblExchange.Enabled = _isExchange;
                cboExchange.Visible = _isExchange;
                lblKYC.Visible = _isExchange;
                lblKYC.Enabled = _isExchange;
                txtKYC.Visible = _isExchange;
                txtKYC.Enabled = _isExchange;
                lblExchClientId.Visible = _isExchange;
                lblExchClientId.Enabled = _isExchange;
                txtExchClientId.Visible = _isExchange;
                txtExchClientId.Enabled = _isExchange;
                lblRemarks.Visible = _isExchange;
                lblRemarks.Enabled = _isExchange;
                txtRemarks.Visible = _isExchange;
                txtRemarks.Enabled = _isExchange;
                lblFacilitatorCode.Visible = _isExchange;
                lblFacilitatorCode.Enabled = _isExchange;
                txtFacilitatorCode.Visible = _isExchange;
                txtFacilitatorCode.Enabled = _isExchange;
                chkAll.Visible = !_isExchange;
                chkAll.Enabled = !_isExchange;
                btnHold.Visible = false;
                btnHold.Enabled = false;
                btnHoldCncl.Visible = false;
                btnHoldCncl.Enabled = false;
                sTextSit.Append("All the values are set according to " + (_isExchange ? "EXCHANGE":"DISTRIBUTION"));
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSwitchOrder:EnableDisableExchControls", sTextSit.ToString(), ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.COLOR_RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
            }
        }

        /// <summary>
        /// The settlement type list is bound to the shared folio table and shows its fourth column
        /// (index 3). If the table has fewer than four columns, the indexer throws and the error is
        /// only logged.
        /// </summary>
        public void SetDPDataSource()
        {
            try
            {
                // WinForms does not allow Items to change while a DataSource is set, so the
                // binding is removed before Clear.
                cboSettType.DataSource = null;
                cboSettType.Items.Clear();

                cboSettType.DataSource = clsVariables.tblFolioDetails;

                cboSettType.DisplayMember = clsVariables.tblFolioDetails.Columns[3].ColumnName;
                // Disabling the box keeps the value tied to the folio row and stops the user from
                // editing it.
                cboSettType.Enabled = false;
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSwitchOrder", "SetDPDataSource", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.COLOR_RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
            }
        }

        /// <summary>
        /// All three boxes are bound to the same DataTable object. Through the form's
        /// BindingContext they share one position, so DP id (column 1), DP account (column 2) and
        /// settlement type (column 3) always show fields from one folio row.
        /// </summary>
        public void SetDPDataSourceTo()
        {
            try
            {
                // Each binding is removed before its Items.Clear call, because bound item lists
                // cannot be modified.
                cboDPIdTo.DataSource = null;
                cboDPAcNoTo.DataSource = null;
                cboSettType.DataSource = null;
                cboDPIdTo.Items.Clear();
                cboDPAcNoTo.Items.Clear();
                cboSettType.Items.Clear();

                cboDPIdTo.DataSource = clsVariables.tblFolioDetails;
                cboDPIdTo.DisplayMember = clsVariables.tblFolioDetails.Columns[1].ColumnName;

                cboDPAcNoTo.DataSource = clsVariables.tblFolioDetails;
                cboDPAcNoTo.DisplayMember = clsVariables.tblFolioDetails.Columns[2].ColumnName;

                cboSettType.DataSource = clsVariables.tblFolioDetails;
                cboSettType.DisplayMember = clsVariables.tblFolioDetails.Columns[3].ColumnName;

                cboDPAcNoTo.Enabled = false;
                cboDPIdTo.Enabled = false;
                cboSettType.Enabled = false;
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSwitchOrder", "SetDPDataSourceTo", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.COLOR_RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
            }
        }
        /// <summary>
        /// PurchaseType is bound through a BindingSource, and its entries show up as Key/Value
        /// pairs. The user sees "FRESH" or "ADDITIONAL", while SelectedValue returns "F" or "A".
        /// </summary>
        private void InitializeTxnTypeCombo()
        {
            try
            {
                cboTxnType.Items.Clear();
                // New entries are added on each call, and the items list is cleared only in
                // cboTxnType itself. This makes the method meant to run once while the form is set
                // up.
                PurchaseType.Add("FRESH", "F");
                PurchaseType.Add("ADDITIONAL", "A");


                cboTxnType.DataSource = new BindingSource(PurchaseType, null);
                cboTxnType.DisplayMember = "Key";
                cboTxnType.ValueMember = "Value";
                cboTxnType.Enabled = true;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSwitchOrder", "InitializeTxnTypeCombo", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.COLOR_RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
            }
        }
        /// <summary>
        /// Each backslash is doubled and each single quote becomes two quotes before the value is
        /// placed inside a quoted SQL literal. For example, O'Brien becomes O''Brien. A null input
        /// returns null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }
        /// <summary>
        /// Expects "day month year" as space-separated integers, in that order. This is the format
        /// PopulateStartDate builds. The three parts go to the DateTime constructor as year, month
        /// and day. Any failure (fewer than three parts, non-numeric text, or a day that does not
        /// exist in that month, such as 31 with month 4) is caught and logged, and false is
        /// returned with strdate left unchanged.
        /// </summary>
        private bool ValidateDate(string date, ref DateTime strdate)
        {
            try
            {
                string[] strSplitDate = date.Split(' ');
                DateTime dtTest1New = new DateTime(Convert.ToInt32(strSplitDate[2]), Convert.ToInt32(strSplitDate[1]), Convert.ToInt32(strSplitDate[0]));
                strdate = dtTest1New;
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSIPSWPOrderEntry", "ValidateDate", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.COLOR_RED, "To be decided", clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
                return false;
            }
        }
        /// <summary>
        /// Builds the start date list for SWP rows of the scheme, one entry per distinct start day.
        /// The day is placed in the current trade month if it has not passed yet; otherwise it goes
        /// in the following month. With trade day 20, a start day of 25 stays in this month and a
        /// start day of 5 moves to next month.
        /// </summary>
        private void PopulateStartDate(string schemeId, string freqType)
        {
            try
            {
                string strqry;

                // Only the first letter of the frequency label is sent to the query. It has to
                // match the single-letter MSM_FREQUENCY_TYPE codes, as in "M" for "MONTHLY". An
                // empty freqType makes Substring throw, and that is caught below.
                strqry = @"select distinct MSM_START_DAY from MFD_SIP_MASTER where MSM_SCHEME_ID = '" + EscapeSqlValue(schemeId) + "'" +
                                                            "and MSM_FREQUENCY_TYPE = '" + EscapeSqlValue(freqType.Substring(0, 1)) + "'" +
                                                            " and MSM_SIP_SWP_TYPE='SWP' ";
                cboSTPStartDate.Items.Clear();

                // The day of the trade date, not the system clock, decides whether a start day has
                // already passed this month.
                int currDay = Convert.ToInt32(clsBALCommon.gobjclsLogin.CurrentTradeDate.Day);

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSIPSWPOrderEntry:PopulateStartDate", "clsGlobal.gsCurrentCmTradeDate : " + clsBALCommon.gobjclsLogin.CurrentTradeDate.ToString(), null, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.COLOR_RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);

                string strDate = string.Empty;
                DateTime dtdate = new DateTime() ;

                    foreach(DataRow row in clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strqry).Rows)
                    {
                                DateTime CurrentSystemDatetada = clsBALCommon.gobjclsLogin.CurrentTradeDate;
                        int startDate = Convert.ToInt32(row["MSM_START_DAY"]);
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSIPSWPOrderEntry:PopulateStartDate", "startDate:  " + startDate.ToString(), null, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.COLOR_RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
                        int nextMonth = CurrentSystemDatetada.Month;
                        int nextYear = CurrentSystemDatetada.Year;

                        // AddMonths moves December into January of the next year. The month and
                        // the year are therefore both taken from the shifted date, not just month
                        // plus one.
                        if (startDate < currDay)
                        {
                            DateTime nemMonth = CurrentSystemDatetada.AddMonths(1);
                            nextMonth = nemMonth.Month;
                            nextYear = nemMonth.Year;
                            string dt = startDate + " " + nextMonth + " " + nextYear;
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSIPSWPOrderEntry:PopulateStartDate", "date :" + dt, null, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.COLOR_RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
                            // A start day that does not exist in the target month, such as 30 in
                            // February, fails ValidateDate and is left out of the list.
                            if (ValidateDate(dt, ref dtdate))
                            {
                                

                                cboSTPStartDate.Items.Add(dtdate.ToString("dd MMM yyyy"));

                            }

                        }
                        else
                        {
                            string dt = startDate + " " + nextMonth + " " + nextYear;
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSIPSWPOrderEntry:PopulateStartDate", "StartDate :" + dt, null, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.COLOR_RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
                            if (ValidateDate(dt, ref dtdate))
                            {
                               

                                cboSTPStartDate.Items.Add(dtdate.ToString("dd MMM yyyy"));

                            }
                        }

                        // This runs once per row, so after the loop the first added date stays
                        // selected. The list order follows the row order returned by the query.
                        cboSTPStartDate.SelectedIndex = 0;
                    }
            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSIPSWPOrderEntry", "PopulateStartDate", ex, string.Empty, clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.COLOR_RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
            }
        }
        /// <summary>
        /// Turns each distinct SWP/SIP frequency code of the scheme into its label. D, M, Q, H, Y,
        /// W and F map to DAILY, MONTHLY, QUARTERLY, HALF YEARLY, YEARLY, WEEKLY and FORTNIGHTLY.
        /// Each label starts with its code letter, and PopulateStartDate and PopulatePeriod rely on
        /// that letter. Codes are compared in upper case, and any other code adds nothing.
        /// </summary>
        private void PopulateFrequencyType(string lsSchemeId, string SipSwpindicator)
        {
            try
            {
                var strQry = @"select Distinct MSM_FREQUENCY_TYPE from MFD_SIP_MASTER" +
                              " where MSM_SCHEME_ID = '" + EscapeSqlValue(lsSchemeId) + "'"
                              + " and  MSM_SIP_SWP_TYPE = '" + EscapeSqlValue(SipSwpindicator) + "' ";

                DataTable dtt = new DataTable();

                    dtt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQry);

                    if (dtt != null && dtt.Rows.Count > 0)
                    {
                        foreach (DataRow dr in dtt.Rows)
                        {
                            if (dr["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "D")
                            {
                                cmbFrequency.Items.Add("DAILY");
                            }
                            else if (dr["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "M")
                            {
                                cmbFrequency.Items.Add("MONTHLY");
                            }
                            else if (dr["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "Q")
                            {
                                cmbFrequency.Items.Add("QUARTERLY");
                            }
                            else if (dr["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "H")
                            {
                                cmbFrequency.Items.Add("HALF YEARLY");
                            }
                            else if (dr["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "Y")
                            {
                                cmbFrequency.Items.Add("YEARLY");
                            }
                            else if (dr["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "W")
                            {
                                cmbFrequency.Items.Add("WEEKLY");
                            }
                            else if (dr["MSM_FREQUENCY_TYPE"].ToString().ToUpper() == "F")
                            {
                                cmbFrequency.Items.Add("FORTNIGHTLY");
                            }

                        }
                        // MONTHLY is preferred when the scheme offers it; otherwise the first
                        // label is chosen. A selection change raises
                        // cmbFrequency_SelectedIndexChanged, which rebuilds the start date and
                        // period lists.
                        if (cmbFrequency.Items.Contains("MONTHLY"))
                        {
                            cmbFrequency.Text = "MONTHLY";
                        }
                        else
                        {
                            cmbFrequency.SelectedIndex = 0;
                        }
                    }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSIPSWPOrderEntry",
                                                        "PopulateFrequencyType", ex, string.Empty,
                                                        clsConstantsEnums.EnumCriticality.CRITICALITY_LOW,
                                                        clsConstantsEnums.EnumRespOutputColor.COLOR_RED,
                                                        string.Empty,
                                                        clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
            }
        }
        /// <summary>
        /// Fills the period list from each SWP row's minimum and maximum period. For quarterly,
        /// half yearly and yearly, the minimum is first turned into a count of periods, rounded up.
        /// The list then shows multiples of the period length that do not exceed the maximum. Other
        /// frequencies list every whole number from the minimum to the maximum.
        /// </summary>
        private void PopulatePeriod(string schemeId, string freqType)
        {
            try
            {
                int min = 0;
                int Max = 0;
                int k = 0;
                // The list is cleared once, before the loop. If the query returns several rows,
                // each row appends its own range after the previous one.
                cmbSTPPeriod.Items.Clear();
                var strQry = @"select distinct MSM_MIN_PERIOD,MSM_MAX_PERIOD from MFD_SIP_MASTER" +
                        " where MSM_SCHEME_ID = '" + EscapeSqlValue(schemeId) + "'" +
                        "and MSM_FREQUENCY_TYPE = '" + EscapeSqlValue(freqType.Substring(0, 1)) + "'" +
                        " and MSM_SIP_SWP_TYPE='SWP'";


                DataTable dtt = new DataTable();


                dtt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQry);
                if (dtt != null && dtt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dtt.Rows)
                    {
                        min = Convert.ToInt32(dr["MSM_MIN_PERIOD"]);
                        Max = Convert.ToInt32(dr["MSM_MAX_PERIOD"]);

                        if (freqType.Trim() == "QUARTERLY")
                        {
                            // A minimum of 2 becomes one quarter. A minimum of 0 or 1 is left as
                            // it is.
                            if (1 < min && min < 3)
                            {
                                min = 1;
                            }

                            if (min >= 3)
                            {
                                // Rounding up to whole quarters: with a minimum of 7, x is 1 and y
                                // is 2, so min becomes (7 + 2) / 3 = 3 quarters. With a maximum of
                                // 24, the list then reads 9, 12, 15, 18, 21, 24.
                                var x = min % 3;
                                if (x == 0)
                                {
                                    min = min / 3;
                                }
                                else
                                {
                                    var y = 3 - x;
                                    min = (min + y) / 3;
                                }
                            }
                        }
                        else if (freqType.Trim() == "HALF YEARLY")
                        {
                            if (1 < min && min < 6)
                            {
                                min = 1;
                            }

                            if (min >= 6)
                            {
                                // The same rounding with a six-month step: a minimum of 8 gives x
                                // = 2 and y = 4, so min becomes (8 + 4) / 6 = 2 and the first
                                // entry is 12.
                                var x = min % 6;
                                if (x == 0)
                                {
                                    min = min / 6;
                                }
                                else
                                {
                                    var y = 6 - x;
                                    min = (min + y) / 6;
                                }
                            }
                        }
                        else if (freqType.Trim() == "YEARLY")
                        {
                            if (1 < min && min < 12)
                            {
                                min = 1;
                            }

                            if (min >= 12)
                            {
                                // The same rounding with a twelve-month step: a minimum of 18
                                // gives x = 6 and y = 6, so min becomes 2 and the first entry is
                                // 24.
                                var x = min % 12;
                                if (x == 0)
                                {
                                    min = min / 12;
                                }
                                else
                                {
                                    var y = 12 - x;
                                    min = (min + y) / 12;
                                }
                            }
                        }
                        k = min;
                        // k counts periods. For the multi-month frequencies, the break stops as
                        // soon as k times the step passes Max. For the other frequencies, the loop
                        // bound alone stops it, and k is added unchanged.
                        for (; k <= Max; k++)
                        {
                            if (freqType.Trim() == "QUARTERLY")
                            {
                                if (k * 3 > Max)
                                    break;
                                cmbSTPPeriod.Items.Add(k * 3);
                            }
                            else if (freqType.Trim() == "MONTHLY")
                            {
                                cmbSTPPeriod.Items.Add(k);
                            }
                            else if (freqType.Trim() == "HALF YEARLY")
                            {
                                if (k * 6 > Max)
                                    break;
                                cmbSTPPeriod.Items.Add(k * 6);
                            }
                            else if (freqType.Trim() == "YEARLY")
                            {
                                if (k * 12 > Max)
                                    break;
                                cmbSTPPeriod.Items.Add(k * 12);
                            }
                            else if (freqType.Trim() == "FORTNIGHTLY")
                            {
                                cmbSTPPeriod.Items.Add(k);

                            }
                            else if (freqType.Trim() == "WEEKLY")
                            {
                                cmbSTPPeriod.Items.Add(k);
                            }
                            else if (freqType.Trim() == "DAILY")
                            {
                                cmbSTPPeriod.Items.Add(k);
                            }
                        }


                        // Setting the index for every row leaves the first entry of the list
                        // selected.
                        cmbSTPPeriod.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSIPSWPOrderEntry",
                                                        "PopulatePeriod", ex, string.Empty,
                                                        clsConstantsEnums.EnumCriticality.CRITICALITY_LOW,
                                                        clsConstantsEnums.EnumRespOutputColor.COLOR_RED,
                                                        string.Empty,
                                                        clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
            }
        }

        /// <summary>
        /// Clears the error text and rebuilds both dependent lists from the shared SchemeId and the
        /// trimmed label. Start dates come first, then periods.
        /// </summary>
        private void cmbFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
          lblError.Text = string.Empty;
            try
            {
                PopulateStartDate(SchemeId, cmbFrequency.Text.Trim());
                PopulatePeriod(SchemeId, cmbFrequency.Text.Trim());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSIPSWPOrderEntry",
                                                        "cmbFrequency_SelectedIndexChanged", ex, string.Empty,
                                                        clsConstantsEnums.EnumCriticality.CRITICALITY_LOW,
                                                        clsConstantsEnums.EnumRespOutputColor.COLOR_RED,
                                                        string.Empty,
                                                        clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
            }
        }

        /// <summary>
        /// Sends an order server request for the client's bank and DP details. The request goes out
        /// only when the client id box is not blank; a blank id sets an error and moves focus back
        /// to the box instead.
        /// </summary>
        public void Populate_BankDp_Details_tcp()
        {
            if (InvokeRequired)
            {
                Invoke(new PopulateBankDpDetails(Populate_BankDp_Details_tcp), new Object[] { });
                return;
            }


            string strClientId = txtClientId.Text.Trim();
            try
            {
                if (strClientId.Length == 0)
                {
                    lblError.Text = " Client can not be blank";
                    txtClientId.Focus();
                    return;
                }
                string lsScripCode = string.Empty;
                string market = string.Empty;

                var objClientBankDpReq = new InteractiveStructure.INT_OWS_CLIENT_BANK_DP_REQ();
                DataTable dt = new DataTable();


                // The shared OWS DP flag is reset before the request is sent.
                clsVariables.gblnOWSCliDPDone = false;

                lsScripCode = string.Empty;
                market = string.Empty;

                // MsgLength is the marshalled size of the whole request structure, header
                // included.
                objClientBankDpReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(objClientBankDpReq);
                objClientBankDpReq.IntReqHeader.InternalTransCode = -2303;
                objClientBankDpReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                objClientBankDpReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                market = Convert.ToString('M');
                 lsScripCode = "BSE";
                objClientBankDpReq.IntReqHeader.SeqNo = 50066;
                // PadRight fills each text to its fixed width before it becomes a char array: 6
                // for the exchange id, 1 for the segment and 12 for the client id.
                objClientBankDpReq.IntReqHeader.ExcgId = lsScripCode.PadRight(6).ToCharArray();
                objClientBankDpReq.IntReqHeader.Segment = market.PadRight(1).ToCharArray();
                objClientBankDpReq.ClientId = strClientId.Trim().PadRight(12).ToCharArray();
                // Twiddle is called after all fields are set and before RawSerialize turns the
                // structure into the bytes sent to the order server.
                objClientBankDpReq.Twiddle();
                Byte[] data = clsBALCommon.RawSerialize(objClientBankDpReq);
                clsMain.gobjFrmMdi.SendDataToOrs(data);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSwitchOrder", "Populate_BankDp_Details_tcp", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICALITY_MEDIUM, clsConstantsEnums.EnumRespOutputColor.COLOR_WHITE, string.Empty, clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
            }
        }

        /// <summary>
        /// Runs the shared Populate_BankDp_Details helper on the UI thread for the trimmed client
        /// id. A new ComboBox that is not on the form is passed as the DP id argument, and the
        /// form's cboDPName is passed as the name argument.
        /// </summary>
        public void PopulateClientBankDPDetails()
        {
            if (InvokeRequired)
            {
                Invoke(new PopulateBankDpDetails(PopulateClientBankDPDetails), new Object[] { });
                return;
            }
            
            ComboBox cboDPId = new ComboBox();
            clsBALCommon.gobjclsFunction.Populate_BankDp_Details(ref cboDPId, ref cboDPName, txtClientId.Text.Trim());

        }



        /// <summary>
        /// Lists the client's DP accounts as "name-account". The name comes from DP_Name_Colcn,
        /// keyed by EDD_DP_CODE. For example, a mapped name ABC with account 1234 becomes
        /// "ABC-1234". A code of "0" gets an empty account part, so it shows as "ABC-".
        /// </summary>
        public void PopulateDP_Details(string lsClientId) 

        {

            var strCDSL_Ac_No = string.Empty;
            var strDP_Type = string.Empty;
            var queryResult = string.Empty;

            try
            {
                var query = @"SELECT DISTINCT EDD_DP_CODE, EDD_AC_NO FROM ENTITY_DP_DETAILS WHERE EDD_EM_ENTITY_ID = '" + EscapeSqlValue(lsClientId) + "'";

                DataTable dt = new DataTable();
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(query);
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int x = 0; x < dt.Rows.Count; x++)
                    {
                        strDP_Type = dt.Rows[x]["EDD_DP_CODE"].ToString();
                        if (strDP_Type == "0")
                        {
                            strCDSL_Ac_No = "";
                        }
                        else if (strCDSL_Ac_No != "0")
                        {
                            strCDSL_Ac_No = dt.Rows[x]["EDD_AC_NO"].ToString();
                        }

                        // Rows whose DP code is not a key in DP_Name_Colcn are skipped. Contains
                        // keeps a repeated name-account pair from being added twice, because the
                        // list is not cleared before filling.
                        if (clsVariables.DP_Name_Colcn.ContainsKey(strDP_Type))
                        {
                            queryResult = clsVariables.DP_Name_Colcn[strDP_Type] + "-" + strCDSL_Ac_No;
                            if (!cboDP_Details.Items.Contains(queryResult))
                            {
                                cboDP_Details.Items.Add(queryResult);
                            }

                            cboDP_Details.SelectedIndex = 0;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmSwitchOrder", "PopulateDP_Details", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.COLOR_RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
            }
        }

            /// <summary>
            /// Adds each UCC registered for the client to cboUCC and selects the first one. The
            /// list is not cleared first, so calling this again for a client adds that client's
            /// UCCs again.
            /// </summary>
            private void PopulateUCC(string lsClientId)
        {
            try
            {
                var strQry = @"select UCC from REGISTERED_HOLDERS_DETAILS" +
                         " where CLIENT_ID = '" + EscapeSqlValue(lsClientId) + "'";


                DataTable dt = new DataTable();
                dt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strQry);
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        cboUCC.Items.Add(dr["UCC"]);
                        cboUCC.SelectedIndex = 0;
                    }
                }
            }

            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.WEBSOCKWTLOG, "frmOrderEntryMF", "PopulateUCC", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICALITY_LOW, clsConstantsEnums.EnumRespOutputColor.COLOR_RED, string.Empty, clsConstantsEnums.EnumRequestType.REQUESTFROM_ORDER_SCREEN);
            }
        }


    }


}
