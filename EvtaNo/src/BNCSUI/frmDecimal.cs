/*
 * A modal dialog that lets the user choose how executions for one order instruction are reported
 * and, when an ISIN trades in two series, which series security the blotter uses by default.
 * FrmDecimalSetting is the entry point: it fills the labels, reads master tables to preselect the
 * controls, and then calls ShowDialog, which raises Load. Results go back through shared static
 * state rather than a dialog result. On Ok, the chosen mode is encoded into
 * clsVariables.giFixExecutionInterval: 0 real time, -1 end of day, -2 manual, -3 reported, plain
 * minutes for a user interval, and minutes plus 1000 for an aggregation interval. The chosen
 * series goes into BlotterDefaultSecurity, and in modify mode the form also sends a trade
 * aggregation request.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmDecimal : Form
    {
        /// <summary>
        /// Security id from the first row of the ISIN lookup, which is ordered by series
        /// descending; btnOk_Click uses it when the IL series radio is checked. It is only set when
        /// the lookup returns at least two rows.
        /// </summary>
        string lsBDD_SECURITY_ID_1;
        /// <summary>
        /// Security id from the second row of the same lookup, used by btnOk_Click for the EQ
        /// series. Like the first id, it stays null unless the lookup found two or more rows.
        /// </summary>
        string lsBDD_SECURITY_ID_2;
        /// <summary>
        /// Has the same signature as FrmDecimalSetting, so that method can re-invoke itself on the
        /// UI thread through Control.Invoke.
        /// </summary>
        private delegate void delShowDecimal(string lsSecId, bool lbFraExecutionDetailsEnable, bool lbFraSelectSeriesEnable, string lsSeries, string lsBuySellInd, string lsSubClientType, double ldOINum, string lsSecurityID, string lsClientID,string instrument);

        /// <summary>
        /// Adds an extended window style bit to the parameters the base Form supplies, before the
        /// window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// Holds the caption passed to the second constructor. FrmDecimalSetting and btnOk_Click
        /// compare it with "Modify Trade Aggregation Type" to switch into modify mode, so the
        /// parameterless constructor, which leaves it empty, never takes that path.
        /// </summary>
        string lsCaption = string.Empty;

        /// <summary>
        /// Any failure while building the controls or loading resource text is logged instead of
        /// thrown, so the caller still gets an instance.
        /// </summary>
        public frmDecimal()
        {
            try
            {
                InitializeComponent();
                InitializeResources();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI_LOG, "frmDecimal", "frmDecimal()", ex);
            }
        }

        /// <summary>
        /// The caption is assigned after InitializeResources, so it replaces the resource title,
        /// and it is also kept in lsCaption for the mode check.
        /// </summary>
        public frmDecimal(string caption)
        {
            try
            {
                InitializeComponent();
                InitializeResources();
                lsCaption = caption;
                this.Text = caption;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI_LOG, "frmDecimal", "frmDecimal(string caption)", ex);
            }
        }

        /// <summary>
        /// Applies the shared MDI-child form settings, then replaces designer text with resource
        /// strings. The Manual and Interval radios, the aggregation checkbox and the aggregation
        /// group keep their designer text.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                Form lobjForm = this;
                clsUICommon.GetFormSettings(ref lobjForm, clsConstantsEnums.EnumFormWindowType.MdiChild);
                this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDecimal_text");
                btnOk.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDecimal_btnOk");
                btnCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDecimal_btnCancel");
                lblOINumber.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDecimal_lblOINumber");
                lblSecurityId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDecimal_lblSecurityId");
                lblClientId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDecimal_lblClientId");
                gbOIDetails.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDecimal_gbOIDetails");
                gbExDetails.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDecimal_gbExDetails");
                gbSelectSeries.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDecimal_gbSelectSeries");
                rdoEOD.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDecimal_rdoEOD");
                rdoEQ.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDecimal_rdoEQ");
                rdoIL.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDecimal_rdoIL");
                rdoRealTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDecimal_rdoRealTime");
                rdoUserInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDecimal_rdoUserInterval");
                lblMin.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmDecimal_lblMin");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI_LOG, "frmDecimal", "frmDecimal(string caption)", ex);
            }
        }

        /// <summary>
        /// Runs inside ShowDialog, so after FrmDecimalSetting has already set up the controls. It
        /// resets the two shared outputs so that values left from an earlier use of the dialog do
        /// not carry over; btnOk_Click then rebuilds them from the controls.
        /// </summary>
        private void frmDecimal_Load(object sender, EventArgs e)
        {
            try
            {
                // In modify mode this overwrites the stored interval that FrmDecimalSetting just
                // loaded. Only the controls, which were set from that value, still hold it.
                clsVariables.giFixExecutionInterval = 0;
                clsBALCommon.gobjclsVariable.BlotterDefaultSecurity = "";

                // Enables the minutes combo only for the two modes that take a number of minutes.
                if (rdoUserInterval.Checked == true || rdoInterval.Checked == true)
                {
                    cboMin.Enabled = true;
                }

                else
                {
                    cboMin.Enabled = false;
                }
                // Does nothing when FrmDecimalSetting has already filled the list.
                IniInterval();

                SettingsManager.SetFormPosition(this, 0);
                // Disabling the group also disables the Real Time, End of Day and User Interval
                // radios inside it, so the user cannot change whichever one was preselected.
                gbRealTime.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI_LOG, "frmDecimal", "frmDecimal_Load", ex);
            }
        }

        /// <summary>
        /// Fills the minutes combo with "1", then 5 through 60 in steps of 5, then "Reported", and
        /// selects "1". The loop adds 5, 10, ..., 60, which is 12 entries, for 14 items in all. The
        /// early return keeps the list from being filled twice, since both Load and
        /// FrmDecimalSetting call this.
        /// </summary>
        private void IniInterval()
        {
            if (cboMin.Items.Count > 0)
                return;
            int MIN_INTERVAL = 5;
            int MAX_INTERVAL = 60;
            int INTERVAL = 5; //Incremental interval

            int i = MIN_INTERVAL;
            try
            {
                // Mixes string and int items. The code only reads cboMin.Text, so the item types
                // do not matter to it.
                cboMin.Items.Add("1");
                while (i <= MAX_INTERVAL)
                {
                    cboMin.Items.Add(i);                    
                    i = i + INTERVAL;
                }
                cboMin.Items.Add("Reported");
                cboMin.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI_LOG, "IniInterval..frmDecimal", "", ex);
            }
        }

        /// <summary>
        /// Writes the user's choices into the shared variables, sends the modify request when in
        /// modify mode, and closes the form. Each block runs only if its group box is enabled, so a
        /// disabled group leaves the values Load reset: an empty default security and an interval
        /// of 0.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (gbSelectSeries.Enabled == true)
                {
                    if (rdoIL.Checked == true)
                    {
                        // Row 0 of the series lookup pairs with IL and row 1 with EQ.
                        clsBALCommon.gobjclsVariable.BlotterDefaultSecurity = lsBDD_SECURITY_ID_1;
                        
                    }
                    else
                    {
                        clsBALCommon.gobjclsVariable.BlotterDefaultSecurity = lsBDD_SECURITY_ID_2;
                    }
                }
                if (gbExDetails.Enabled == true)
                {
                    // With aggregation checked but neither Manual nor Interval selected, the
                    // interval keeps its previous value.
                    if (chkTrdAggregation.Checked == true)
                    {
                        if (rdoManual.Checked == true)
                        {
                            clsVariables.giFixExecutionInterval = -2;
                        }
                        else if (rdoInterval.Checked == true)
                        {
                            if (cboMin.Text != "Reported")
                            {
                                // The 1000 offset tells an aggregation interval apart from a plain
                                // user interval. For example, 15 minutes is stored as 1015, and
                                // FrmDecimalSetting decodes any value above 1000 by subtracting
                                // 1000.
                                clsVariables.giFixExecutionInterval = clsBALCommon.gobjclsFunction.ConvertToInt(cboMin.Text) + 1000;
                            }
                            else
                            {
                                // "Reported" is matched by literal text, so it must equal the item
                                // added in IniInterval.
                                clsVariables.giFixExecutionInterval = -3;
                            }

                        }
                    }
                    else
                    {
                        if (rdoRealTime.Checked == true)
                        {
                            clsVariables.giFixExecutionInterval = 0;
                        }
                        else if (rdoEOD.Checked == true)
                        {
                            clsVariables.giFixExecutionInterval = -1;
                        }
                        else if (rdoUserInterval.Checked == true)
                        {
                            if (cboMin.Text != "Reported")
                            {
                                // A user interval is stored as raw minutes, so 30 stays 30. Values
                                // of 1000 or less are read back later as a user interval.
                                clsVariables.giFixExecutionInterval = clsBALCommon.gobjclsFunction.ConvertToInt(cboMin.Text);
                            }
                            else
                            {
                                clsVariables.giFixExecutionInterval = -3;
                            }
                            
                        }
                    }

                    // The request is only sent in modify mode and only when the execution group is
                    // enabled, and it carries the interval just computed.
                    if (lsCaption == "Modify Trade Aggregation Type")
                    {
                        ModTradeAggregation();
                    }
                }

                UnloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI_LOG, "frmDecimal", "frmDecimal_btnOk_Click", ex);
            }
        }

        /// <summary>
        /// Signals cancellation through a shared flag. The Cancel button's DialogResult is set in
        /// the designer, but the caller is expected to read the flag.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            clsVariables.gbFrmDecimalCancel = true;
            UnloadForm();
        }

        /// <summary>
        /// Swaps which radio group is visible and which radios are enabled. Checking the box always
        /// ends by selecting Manual. That raises rdoManual_CheckedChanged, which disables the
        /// minutes combo again, so any earlier Interval choice is replaced. Callers that want
        /// Interval must set the checkbox first and the radio after it.
        /// </summary>
        private void chkTrdAggregation_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkTrdAggregation.Checked == true)
                {
                    gbRealTime.Visible = false;
                    gbAggrDetail.Visible = true;
                    cboMin.Enabled = false;
                    rdoManual.Enabled = true;
                    rdoInterval.Enabled = true;
                    
                    rdoRealTime.Enabled = false;
                    rdoEOD.Enabled = false;
                    rdoUserInterval.Enabled = false;
                    if (rdoInterval.Checked == true)
                    {
                        cboMin.Enabled = true;
                    }                    

                    rdoManual.Checked = true;
                }
                else
                {
                    // Unchecking shows the real-time group. The minutes combo is enabled only if
                    // User Interval is already selected.
                    gbRealTime.Visible = true;
                    gbAggrDetail.Visible = false;
                    rdoManual.Enabled = false;
                    rdoInterval.Enabled = false;
                    
                    rdoRealTime.Enabled = true;
                    rdoEOD.Enabled = true;
                    rdoUserInterval.Enabled = true;
                    rdoInterval.Enabled = false;
                    if (rdoUserInterval.Checked == true)
                    {
                        cboMin.Enabled = true;
                    }
                    else
                    {
                        cboMin.Enabled = false;
                    }                    
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI_LOG, "frmDecimal=chkTrdAggregation_CheckedChanged", "", ex);
            }
        }

        /// <summary>
        /// These radio handlers only act when their button becomes checked. The radio that loses
        /// the check does nothing, because the newly checked sibling sets the combo and label
        /// state.
        /// </summary>
        private void rdoRealTime_CheckedChanged_2(object sender, EventArgs e)
        {
            if (rdoRealTime.Checked == true)
            {
                cboMin.Enabled = false;
                lblMin.Enabled = false;
            }
        }

        private void rdoEOD_CheckedChanged_1(object sender, EventArgs e)
        {
            if (rdoEOD.Checked == true)
            {
                cboMin.Enabled = false;
                lblMin.Enabled = false;
            }
        }

        private void rdoUserInterval_CheckedChanged_1(object sender, EventArgs e)
        {
            if (rdoUserInterval.Checked == true)
            {
                cboMin.Enabled = true;
                lblMin.Enabled = true;
            }
        }

        /// <summary>
        /// In the aggregation group, Manual takes no minutes and Interval does, which mirrors the
        /// real-time group handlers above.
        /// </summary>
        private void rdoManual_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoManual.Checked == true)
            {
                cboMin.Enabled = false;
                lblMin.Enabled = false;
            }
        }

        private void rdoInterval_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoInterval.Checked == true)
            {
                cboMin.Enabled = true;
                lblMin.Enabled = true;
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. A null input
        /// gives null.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        
        /// <summary>
        /// Looks up the exchange symbol for a security id on the NSE mapping. It returns the id
        /// unchanged if no row matches or if the query throws. Only the symbol column of the
        /// selected fields is used.
        /// </summary>
        private string GetSymbol(string secId)
        {
            string lsQuery = string.Empty;
            DataTable ldtbl;
            string lsRetVal = secId;
            try
            {
                lsQuery = " select instrument_name,symbol,expiry_date,strike_price,option_type" +
                                " from security_exch_map " +
                                " where sem_smst_security_id = '" + EscapeSqlValue(secId) + "' and sem_exm_exch_id = 'NSE'";

                ldtbl = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsQuery);
                if (ldtbl.Rows.Count == 0)
                {
                    lsRetVal = secId;
                }
                else
                {
                    lsRetVal = ldtbl.Rows[0]["symbol"].ToString();                                                
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI_LOG, "GetSymbol", "", ex);
            }
            return lsRetVal;
        }

        /// <summary>
        /// Builds a trade aggregation request for the order selected in the blotter, serialises it
        /// to bytes and hands it to the MDI form to send. Any failure, such as a non-numeric login
        /// id in Convert.ToInt32, is logged and nothing is sent.
        /// </summary>
        private void ModTradeAggregation()
        {
            Double lInternalRefId = 0;
            string lsOrderType = string.Empty;
            InteractiveStructure.TRADE_AGGREGATION_REQ trAggReq = new InteractiveStructure.TRADE_AGGREGATION_REQ();
            byte[] buffer = null;

            try
            {
                // Fills both values through ref parameters. If the blotter does not change them,
                // they stay 0 and empty, and the non-equity branch below is taken.
                clsMain.gobjFrmMdi.gobjfrmBlotter.DecimalFormValues(ref lInternalRefId, ref lsOrderType);

                trAggReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                // The length is the marshalled size of the whole structure and is set before the
                // other fields. It does not depend on their contents.
                trAggReq.IntReqHeader.MsgLength = (short)Marshal.SizeOf(trAggReq);

                // Only the exact text "EQUITY" selects the equity segment and transaction code;
                // any other order type goes to the derivatives pair.
                if (lsOrderType == "EQUITY")
                {
                    trAggReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray(); 
                    trAggReq.IntReqHeader.InternalTransCode = -8936;
                }
                else
                {
                    trAggReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray(); 
                    trAggReq.IntReqHeader.InternalTransCode = -8940;
                }

                trAggReq.IntReqHeader.SeqNo = 0;
                trAggReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                trAggReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                trAggReq.InternalRefID = lInternalRefId;
                // Carries the encoded mode that btnOk_Click computed just before calling this
                // method.
                trAggReq.SchTime = clsVariables.giFixExecutionInterval;

                // Called on the structure just before RawSerialize, so the byte buffer is built
                // from the structure after that call.
                trAggReq.Twiddle();
                buffer = clsBALCommon.RawSerialize(trAggReq);

                // Accessing mdi function which deals by sending data to backend.
                clsMain.gobjFrmMdi.SendDataToOrs(buffer);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI_LOG, "frmDecimal=ModTradeAggregation", "", ex);
            }
        }

        /// <summary>
        /// Entry point used by other forms to set up and show the dialog. It may be called from a
        /// worker thread, in which case it re-invokes itself on the UI thread and returns. It fills
        /// the labels, decides whether the series group can be offered, preselects series and
        /// execution mode, syncs control states, and then either closes the form or shows it
        /// modally.
        /// </summary>
        public void FrmDecimalSetting(string lsSecId, bool lbFraExecutionDetailsEnable, bool lbFraSelectSeriesEnable, string lsSeries, string lsBuySellInd, string lsSubClientType, double ldOINum, string lsSecurityID, string lsClientID, string instrument)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new delShowDecimal(FrmDecimalSetting), new object[] { lsSecId, lbFraExecutionDetailsEnable, lbFraSelectSeriesEnable, lsSeries, lsBuySellInd, lsSubClientType, ldOINum, lsSecurityID, lsClientID, instrument });
                return;
            }

            string lsSQL = string.Empty;

            try
            {
                lbltxtOINumber.Text = ldOINum.ToString();
                lbltxtClientId.Text = lsClientID;
                if (instrument != "EQUITY")
                {
                    // Non-equity instruments show the symbol from the security map; equity shows
                    // the id as given.
                    lbltxtSecurity.Text = GetSymbol(lsSecurityID);
                }
                else
                {
                    lbltxtSecurity.Text = lsSecurityID;
                }

                
                // The flag is cleared first and set again only when the ISIN has at least two
                // securities. An id with a single series therefore disables the series group. The
                // rows are ordered by series descending, and rows 0 and 1 become the IL and EQ
                // choices.
                if (lbFraSelectSeriesEnable == true)
                {
                    // ISIN used to find the alternative between the IL and EQ series
                    lbFraSelectSeriesEnable = false;
                    lsSQL = "SELECT BDD_ISIN_CODE FROM ILSementSecurity where bdd_security_id= '" + EscapeSqlValue(lsSecId) + "'";
                    DataTable ldtSegSetting;
                    ldtSegSetting = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsSQL);

                    if (ldtSegSetting != null && ldtSegSetting.Rows.Count > 0)
                    {
                        lsSQL = "SELECT BDD_SECURITY_ID, BDD_ISIN_CODE, BDD_SERIES from ILSementSecurity ";
                        lsSQL = lsSQL + " where BDD_ISIN_CODE = '" + EscapeSqlValue(ldtSegSetting.Rows[0]["bdd_isin_code"].ToString()) + "' order by BDD_SERIES desc";

                        ldtSegSetting = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(lsSQL);

                        if (ldtSegSetting != null && ldtSegSetting.Rows.Count > 1)
                        {
                            lsBDD_SECURITY_ID_1 = ldtSegSetting.Rows[0]["BDD_SECURITY_ID"].ToString();
                            lsBDD_SECURITY_ID_2 = ldtSegSetting.Rows[1]["BDD_SECURITY_ID"].ToString();
                            lbFraSelectSeriesEnable = true;

                        }
                    }
                    else
                    {
                        // When the security has no ISIN row, the default security is cleared. When
                        // the ISIN is found but has only one row, the default is left as it was.
                        clsBALCommon.gobjclsVariable.BlotterDefaultSecurity = "";
                    }
                    
                }

                if (lbFraExecutionDetailsEnable == false)
                {
                    gbExDetails.Enabled = false;
                }

                if (lbFraSelectSeriesEnable == false)
                {
                    gbSelectSeries.Enabled = false;
                }

                // A series of "IL" selects IL, and any other non-empty value, including null,
                // selects EQ. An empty series falls back to looking for "-IL" inside the security
                // id.
                if (lsSeries != string.Empty)
                {
                    if (lsSeries == "IL")
                    {
                        rdoIL.Checked = true;
                    }
                    else
                    {
                        rdoEQ.Checked = true;
                    }
                }
                else
                {
                    if (lsSecId.Contains("-IL"))
                    {
                        rdoIL.Checked = true;
                    }
                    else
                    {
                        rdoEQ.Checked = true;
                    }
                }

                #region Logic while TWS related to Decimal
                // In modify mode, the controls are set from the execution time stored on the order
                // instruction, using the same encoding btnOk_Click writes. The checkbox is always
                // set before the radio because checking it forces Manual.
                if (lsCaption == "Modify Trade Aggregation Type")
                {
                    IniInterval();
                    lsSQL = string.Empty;
                    lsSQL = "select OIB_EXECUTION_TIME from ORDER_INSTRUCTION WHERE OIB_INT_ORDINSTRUCT_ID = " + ldOINum.ToString();
                    DataTable ldtbl = clsBALCommon.gobjclsFunction.ExecuteReader(lsSQL);
                    
                    // The first row is read without a row count check, so an unknown instruction
                    // id throws here and the exception handler below catches it.
                    clsVariables.giFixExecutionInterval = Convert.ToInt32(ldtbl.Rows[0]["OIB_EXECUTION_TIME"]);
                    if (clsVariables.giFixExecutionInterval == 0)
                    {
                        // Real Time
                        chkTrdAggregation.Checked = false;
                        rdoRealTime.Checked = true;
                    }
                    else if (clsVariables.giFixExecutionInterval == -2)
                    {
                        // Manual
                        chkTrdAggregation.Checked = true;
                        rdoManual.Checked = true;
                    }
                    else if (clsVariables.giFixExecutionInterval == -1)
                    {
                        // End of Day
                        chkTrdAggregation.Checked = false;
                        rdoEOD.Checked = true;
                    }
                    else if (clsVariables.giFixExecutionInterval == -3)
                    {
                        chkTrdAggregation.Checked = true;
                        rdoInterval.Checked = true;
                        // The combo uses the default drop-down style, so any text can be assigned,
                        // even a value that is not in the list.
                        cboMin.Text = "Reported".ToString();
                    }
                    else if (clsVariables.giFixExecutionInterval > 1000)
                    {
                        // It represents that trade aggregation is interval
                        chkTrdAggregation.Checked = true;
                        rdoInterval.Checked = true;
                        cboMin.Enabled = true;
                        cboMin.Text = Convert.ToString(clsVariables.giFixExecutionInterval - 1000);
                    }
                    else
                    {
                        // User Interval
                        chkTrdAggregation.Checked = false;
                        rdoUserInterval.Checked = true;
                        cboMin.Text = Convert.ToString(clsVariables.giFixExecutionInterval);
                    }
                }
                else
                {
                    // For a new instruction, the client's configured execution type, 1 to 6,
                    // chooses the mode and the interval text comes from the client master. Other
                    // types leave the designer defaults.
                    IniInterval();
                    lsSQL = string.Empty;
                    lsSQL = "select EM_EXEC_TYPE,EM_EXEC_REPORT_INTERVAL from CLIENT_MASTER where CM_ENTITY_ID = '" + EscapeSqlValue(lsClientID) + "'";
                    DataTable ldtbl = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(lsSQL);

                    if (ldtbl != null && ldtbl.Rows.Count > 0)
                    {
                        if (ldtbl.Rows[0]["EM_EXEC_TYPE"].ToString() == "1")
                        {
                            // Real Time
                            chkTrdAggregation.Checked = false;
                            rdoRealTime.Checked = true;
                        }
                        else if (ldtbl.Rows[0]["EM_EXEC_TYPE"].ToString() == "2")
                        {
                            // Manual
                            chkTrdAggregation.Checked = true;
                            rdoManual.Checked = true;
                        }
                        else if (ldtbl.Rows[0]["EM_EXEC_TYPE"].ToString() == "3")
                        {
                            // Interval
                            chkTrdAggregation.Checked = true;
                            rdoInterval.Checked = true;
                            cboMin.Text =  ldtbl.Rows[0]["EM_EXEC_REPORT_INTERVAL"].ToString().Trim();                            
                        }
                        else if (ldtbl.Rows[0]["EM_EXEC_TYPE"].ToString() == "4")
                        {
                            // Reported
                            chkTrdAggregation.Checked = true;
                            rdoInterval.Checked = true;
                            cboMin.Text = "Reported".ToString();
                        }
                        else if (ldtbl.Rows[0]["EM_EXEC_TYPE"].ToString() == "5")
                        {
                            // EOD
                            chkTrdAggregation.Checked = false;
                            rdoEOD.Checked = true;
                        }
                        else if (ldtbl.Rows[0]["EM_EXEC_TYPE"].ToString() == "6")
                        {
                            // User Interval
                            chkTrdAggregation.Checked = false;
                            rdoUserInterval.Checked = true;
                            cboMin.Text = ldtbl.Rows[0]["EM_EXEC_REPORT_INTERVAL"].ToString().Trim();
                        }
                    }
                }
                #endregion

                // Repeats the checkbox handler's enable and visibility logic without its forced
                // Manual selection. This is needed because the handler only runs when Checked
                // actually changes, and here it would also replace the preselected radio.
                if (chkTrdAggregation.Checked == true)
                {
                    gbRealTime.Visible = false;
                    gbAggrDetail.Visible = true;
                    cboMin.Enabled = false;
                    rdoManual.Enabled = true;
                    rdoInterval.Enabled = true;
                    
                    rdoRealTime.Enabled = false;
                    rdoEOD.Enabled = false;
                    rdoUserInterval.Enabled = false;
                    if (rdoInterval.Checked == true)
                    {
                        cboMin.Enabled = true;
                    }
                }
                else
                {
                    gbRealTime.Visible = true;
                    gbAggrDetail.Visible = false;
                    rdoManual.Enabled = false;
                    rdoInterval.Enabled = false;
                    
                    rdoRealTime.Enabled = true;
                    rdoEOD.Enabled = true;
                    rdoUserInterval.Enabled = true;
                    rdoInterval.Enabled = false;
                    if (rdoUserInterval.Checked == true)
                    {
                        cboMin.Enabled = true;
                    }
                }

                // If neither group would be usable, the form closes without being shown and the
                // shared values are left as this method set them.
                if (lbFraSelectSeriesEnable == false && lbFraExecutionDetailsEnable == false)
                {
                    this.Close();
                }
                else
                {
                    this.Owner = clsMain.gobjFrmMdi;
                    this.ShowInTaskbar = false;
                    this.StartPosition = FormStartPosition.CenterScreen;
                    // Blocks until the form closes through Ok, Cancel or UnloadForm. Load runs
                    // during this call.
                    this.ShowDialog();
                    this.Focus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI_LOG, "frmDecimal=FrmDecimalSetting", "", ex);
            }
        }

        /// <summary>
        /// Closes the form that the MDI parent holds in gobjfrmDecimal and sets that field to null.
        /// If the field is already null, the exception is caught and logged.
        /// </summary>
        public void UnloadForm()
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmDecimal.Close();
                clsMain.gobjFrmMdi.gobjfrmDecimal = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI_LOG, "frmDecimal=FrmDecimalSetting", "frmDecimal_UnloadForm()", ex);
            }
        }
    }
}
