/*
 * Shows the offline order upload log in a spread grid, one segment at a time. On load, the segment
 * combo is filled from the global exchange flags, and FetchRecords builds a select on that
 * segment's log table, optionally filtered by client. The result goes through the
 * dtOfflineOrdersLog field to DisplayRecords, which binds and colours it. Segment changes, Show
 * All and Search each re-run FetchRecords; Escape or closing the window releases the form from the
 * MDI parent and clears its global reference.
 */
using System;
using System.Windows.Forms;
using System.Data;
using RaldeVia.MiraVex;
using System.Drawing;

namespace EvtaNo.BNCSUI
{
    public partial class frmOfflineOrderLog : Form
    {
        /// <summary>
        /// Result of the latest FetchRecords query, shared with DisplayRecords; DisplayRecords is
        /// only reached when this is non-null and has at least one row.
        /// </summary>
        private DataTable dtOfflineOrdersLog;

        public frmOfflineOrderLog()
        {
            // InitializeComponent must run first because InitializeResources writes text into the
            // controls it creates.
            InitializeComponent();
            InitializeResources();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams paramValue = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which paints the window
                // and its children bottom-to-top with double buffering, so the grid and group
                // boxes redraw with less flicker.
                paramValue.ExStyle |= 0x02000000;
                return paramValue;
            }
        }

        private void frmOfflineOrderLog_Load(System.Object sender, System.EventArgs e)
        {
            SetFormPosition();

            // Position is applied before data is loaded so the form appears in place before the
            // grid fills.
            PopulateData();
        }

        private void SetFormPosition()
        {
            SettingsManager.SetFormPosition(this, 0); 
        }

        private void InitializeResources()
        {
            try
            {
                Form frmtemp = this;
                // GetFormSettings takes the form by ref, and `this` cannot be passed by ref in C#,
                // so a local copy of the reference is passed instead.
                clsUICommon.GetFormSettings(ref frmtemp, clsConstantsEnums.EnumFormWindowType.PopUpFormWithBorderControls);

                // Resource strings replace the designer captions; if a lookup throws, the catch
                // logs it and the remaining controls keep their designer text.
                this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOfflineOrderLog");
                rdoEquity.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOfflineOrderLog_rdoEquity");
                rdoDerivative.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOfflineOrderLog_rdoDerivative");
                rdoPRO.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOfflineOrderLog_rdoPRO");
                rdoCLI.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOfflineOrderLog_rdoCLI");
                btnSearch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOfflineOrderLog_btnSearch");
                btnShow.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOfflineOrderLog_btnShow");
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GlobalSetting, this.Name, "InitializeResources", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.FormLoad);
                return;
            }
        }

        public void InitializeSpread()
        {
            try
            {
                // Column settings saved under the "OfflineOrderLog" key are loaded before any data
                // is bound; column moves are then turned off so the fixed column positions used by
                // DisplayRecords (4 and 10) stay valid.
                SettingsManager.LoadFarPointColumnSettting(this.fpsOfflineOrderLog_Sheet, "OfflineOrderLog");
                fpsOfflineOrderLog.AllowColumnMove = false;
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GlobalSetting, this.Name, "InitializeSpread", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.FormLoad);
                return;
            }
        }

        private void PopulateData()
        {
            try
            {
                InitializeSpread();

                // Populate cboSegment
                if (clsVariables.gblnBSE == true || clsVariables.gblnNSE == true)
                    cboSegment.Items.Add("EQUITY");
                // Items are added in the fixed order EQUITY, DERIVATIVE, CURRENCY, each only if
                // the BSE or NSE flag for that segment is set, so the list can hold zero to three
                // entries.
                if (clsVariables.gblnBSEDrv == true || clsVariables.gblnNSEDrv == true)
                    cboSegment.Items.Add("DERIVATIVE");
                if (clsVariables.gblnBSECdx == true || clsVariables.gblnNSECdx == true)
                    cboSegment.Items.Add("CURRENCY");

                // Setting SelectedIndex raises cboSegment_SelectedIndexChanged, which already
                // fetches with showAll true; the call below fetches again and is the only fetch
                // when no segment was added.
                if (cboSegment.Items.Count > 0)
                    cboSegment.SelectedIndex = 0;

                FetchRecords(true);
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GlobalSetting, this.Name, "PopulateData", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.FormLoad);
            }
        }

        private void FetchRecords(bool showAll)
        {
            try
            {
                string strQry = string.Empty;
                string strWhere = string.Empty;
                string strClient = string.Empty;

                lblErrorMsg.Text = "";
                // Clearing and then setting the count to 10 leaves ten blank rows, so the grid
                // keeps an empty frame whenever the query returns nothing.
                fpsOfflineOrderLog_Sheet.Rows.Clear();
                fpsOfflineOrderLog_Sheet.Rows.Count = 10;

                // Show All wins over the PRO and CLI buttons and also empties the search box, so
                // the later "Log is Empty" message never names a client.
                if(showAll == true)
                {
                    txtSearch.Text = String.Empty;
                    strWhere += "";
                }
                else if(rdoPRO.Checked == true)
                {
                    strClient = "DEALER";
                    // PRO ignores the search box and matches the client id case-insensitively
                    // against the fixed value DEALER.
                    strWhere += "where UPPER(FO_CLIENT_ID) = '" + strClient + "'";
                }
                else if(rdoCLI.Checked == true)
                {
                    strClient = txtSearch.Text.Trim();
                    // CLI compares the trimmed search text exactly, with single quotes doubled for
                    // the SQL literal; for example O'NEIL becomes 'O''NEIL'. With neither button
                    // checked, no filter is applied.
                    strWhere += "where FO_CLIENT_ID = '" + strClient.Replace("'", "''") + "'";
                }
                else
                {
                    strWhere += "";
                }

                if (cboSegment.Text == "EQUITY")
                {
                    // Every branch selects 35 columns in the same order as the grid's 35 headers;
                    // equity fills expiry, strike, option type, open/close, cover/uncover and MIT
                    // with '--' and puts the literal EQUITY in the instrument column.
                    strQry = "select FO_REFERENCE_NO, 'EQUITY', FO_SYMBOL, '--' as EXPIRY_DATE, " +
                        "'--' as STRIKE_PRICE, '--' as OPTION_TYPE, FO_EXCH_ID, '--' as FO_OPEN_CLOSE, " +
                        "'--' as FO_COVER_UNCOVER, FO_MKT_TYPE, FO_BUY_SELL_IND, FO_QTY_ORIGINAL, FO_QTY_DISC, FO_ORDER_PRICE, FO_CLIENT_ID, FO_BOOK_TYPE, FO_DISC_QTY_FLG, " +
                        "FO_GTC_FLG, FO_DAY_FLG, FO_IOC_FLG, FO_MIN_FILL_FLG, FO_MKT_FLG, FO_STOP_LOSS_FLG, '--' as MIT_FLAG, FO_AON_FLG, FO_GOOD_TILL_DATE, FO_GOOD_TILL_DAYS, " +
                        "FO_MIN_FILL_QTY, FO_TRIGGER_PRICE, FO_COUNTER_BROKER_CODE, FO_CUSTODIAN_ID, FO_REMARKS, FO_PRO_CLIENT, FO_BUY_BACK_FLG, FO_ERROR_DESC from EQUITY_FLOPPY_ORDERS " + strWhere;
                }
                else if (cboSegment.Text == "DERIVATIVE")
                {
                    // Derivative and currency use the same column list and differ only in the
                    // table; both fill the buy-back column with '--'.
                    strQry = "select FO_REFERENCE_NO, FO_INSTRUMENT_NAME, FO_SYMBOL, " +
                        "FO_EXPIRY_DATE, FO_STRIKE_PRICE, FO_OPTION_TYPE, FO_EXCH_ID, FO_OPEN_CLOSE, " +
                        "FO_COVER_UNCOVER, FO_MKT_TYPE, FO_BUY_SELL_IND, FO_QTY_ORIGINAL, FO_QTY_DISC, FO_ORDER_PRICE, FO_CLIENT_ID, FO_BOOK_TYPE, FO_DISC_QTY_FLG, " +
                        "FO_GTC_FLG, FO_DAY_FLG, FO_IOC_FLG, FO_MIN_FILL_FLG, FO_MKT_FLG, FO_STOP_LOSS_FLG, FO_MIT_FLG, FO_AON_FLG, FO_GOOD_TILL_DATE, FO_GOOD_TILL_DAYS, " +
                        "FO_MIN_FILL_QTY, FO_TRIGGER_PRICE, FO_COUNTER_BROKER_CODE, FO_CUSTODIAN_ID, FO_REMARKS, FO_PRO_CLIENT, '--' as BUY_BACK_FLG, FO_ERROR_DESC from FLOPPY_ORDERS_LOG " + strWhere;
                }
                else if (cboSegment.Text == "CURRENCY")
                {
                    strQry = "select FO_REFERENCE_NO, FO_INSTRUMENT_NAME, FO_SYMBOL, " +
                        "FO_EXPIRY_DATE, FO_STRIKE_PRICE, FO_OPTION_TYPE, FO_EXCH_ID, FO_OPEN_CLOSE, " +
                        "FO_COVER_UNCOVER, FO_MKT_TYPE, FO_BUY_SELL_IND, FO_QTY_ORIGINAL, FO_QTY_DISC, FO_ORDER_PRICE, FO_CLIENT_ID, FO_BOOK_TYPE, FO_DISC_QTY_FLG, " +
                        "FO_GTC_FLG, FO_DAY_FLG, FO_IOC_FLG, FO_MIN_FILL_FLG, FO_MKT_FLG, FO_STOP_LOSS_FLG, FO_MIT_FLG, FO_AON_FLG, FO_GOOD_TILL_DATE, FO_GOOD_TILL_DAYS, " +
                        "FO_MIN_FILL_QTY, FO_TRIGGER_PRICE, FO_COUNTER_BROKER_CODE, FO_CUSTODIAN_ID, FO_REMARKS, FO_PRO_CLIENT, '--' as BUY_BACK_FLG, FO_ERROR_DESC from CDX_FLOPPY_ORDERS_LOG " + strWhere;
                }

                dtOfflineOrdersLog = clsBALCommon.gobjclsFunction.ExecuteReader(strQry);

                // A null result and an empty table produce the same message, and in both cases the
                // ten blank rows set above remain.
                if (dtOfflineOrdersLog == null)
                {
                    if(showAll == true || txtSearch.Text == string.Empty)
                    {
                        lblErrorMsg.Text = "Log is Empty";
                    }
                    else
                    {
                        // strClient holds DEALER for PRO or the trimmed search text for CLI, so a
                        // PRO search with leftover text in the box reports "Log is Empty for
                        // DEALER".
                        lblErrorMsg.Text = "Log is Empty for " + strClient;
                    }
                }
                else if (dtOfflineOrdersLog.Rows.Count == 0)
                {
                    if (showAll == true || txtSearch.Text == string.Empty)
                    {
                        lblErrorMsg.Text = "Log is Empty";
                    }
                    else
                    {
                        lblErrorMsg.Text = "Log is Empty for " + strClient;
                    }
                }
                else
                {
                    DisplayRecords();
                }
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GlobalSetting, this.Name, "FetchRecords", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.FormLoad);
            }
        }

        private void DisplayRecords()
        {
            try
            {
                fpsOfflineOrderLog_Sheet.Rows.Clear();
                // Binding the DataTable replaces the blank rows; the formatter call then reapplies
                // the saved "OfflineOrderLog" column settings to the bound sheet.
                fpsOfflineOrderLog_Sheet.DataSource = dtOfflineOrdersLog ;
                SettingsManager.FormatFarPointColumnSettting(this.fpsOfflineOrderLog_Sheet, "OfflineOrderLog", 10);

                // The loop indexes grid rows by DataTable row position, which relies on the bound
                // sheet showing rows in table order.
                for (int iCounter = 0; iCounter < dtOfflineOrdersLog.Rows.Count; iCounter++)
                {
                    // Column 10 is B/S: rows marked B are drawn blue, rows marked S red, and any
                    // other value keeps the default colour.
                    if (fpsOfflineOrderLog_Sheet.Cells[iCounter, 10].Text.Trim() == "B")
                    {
                        fpsOfflineOrderLog_Sheet.Rows.Get(iCounter).ForeColor = Color.Blue;
                    }
                    else if (fpsOfflineOrderLog_Sheet.Cells[iCounter, 10].Text.Trim() == "S")
                    {
                        fpsOfflineOrderLog_Sheet.Rows.Get(iCounter).ForeColor = Color.Red;
                    }

                    // strike price : keep 4 digits after decimal point for currency derivatives
                    if (cboSegment.Text == "CURRENCY") 
                    {
                        // Currency strike prices are rewritten with four decimals, for example
                        // 82.5 becomes "82.5000"; the value is read from the DataTable column, not
                        // from the grid cell.
                        fpsOfflineOrderLog_Sheet.Cells[iCounter, 4].Value = clsBALCommon.gobjclsFunction.ConvertToDouble(dtOfflineOrdersLog.Rows[iCounter]["FO_STRIKE_PRICE"].ToString()).ToString("f4");
                    }
                }

            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GlobalSetting, this.Name, "DisplayRecords", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.FormLoad);
            }
        }

        /// <summary>
        /// These segment buttons sit in gbSegment, which the designer hides; segment selection is
        /// otherwise driven by cboSegment.
        /// </summary>
        private void rdoEquity_CheckedChanged(object sender, EventArgs e)
        {
            FetchRecords(true);
        }

        private void rdoDerivative_CheckedChanged(object sender, EventArgs e)
        {
            FetchRecords(true);
        }

        private void rdoPRO_CheckedChanged(object sender, EventArgs e)
        {
            // PRO filters on a fixed client id, so the search box is disabled; CLI below
            // re-enables it because it filters on the typed text.
            txtSearch.Enabled = false;
        }

        private void rdoCLI_CheckedChanged(object sender, EventArgs e)
        {
            txtSearch.Enabled = true;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Searching passes showAll false, so the PRO or CLI choice decides the filter.
            FetchRecords(false);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // btnShow is the form's AcceptButton, so Enter also reaches this handler.
            FetchRecords(true);
        }

        private void frmOfflineOrderLog_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape reaches this handler even when a child control has
            // focus.
            if (e.KeyCode == Keys.Escape)
            {
                UnloadForm();
            }
        }

        public void UnloadForm()
        {
            try
            {
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);

                // Close raises FormClosed, whose handler repeats the foreground, release and
                // null-out steps, so on Escape those steps run twice.
                Close();

                clsMain.gobjFrmMdi.gobjfrmOfflineOrderLog = null;
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GlobalSetting, this.Name, "UnloadForm", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.FormLoad);
                return;
            }
        }

        private void frmOfflineOrderLog_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmOfflineOrderLog_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // This handler covers every way the window closes, including the title-bar button,
                // not only UnloadForm.
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);

                clsMain.gobjFrmMdi.gobjfrmOfflineOrderLog = null;
            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GlobalSetting, this.Name, "frmOfflineOrderLog_FormClosed", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.FormLoad);
                return;
            }
        }

        private void cboSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            FetchRecords(true);
        }
    }
}
