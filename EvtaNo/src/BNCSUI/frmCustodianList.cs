/*
 * Shows a pick list of custodians in a grid and hands the chosen participant id back to the
 * calling form through an event. Load picks one of two modes: if the open-interest-limits form in
 * the MDI parent has flagged an underlying-securities request, the grid is relabelled and filled
 * from that form's query. Otherwise the Ok button is set up, a filter is built from exchange and
 * participant id, and rows are gathered from shared global custodian tables by instrument segment.
 * Callers set enumForm, Exchange, InstrumentType and PartcipantId before showing the form, since
 * Load reads them, and subscribe to SetCustodianDataSent before Ok is used. Closing clears the MDI
 * parent's reference to this form.
 */
#region STARTUPNAMESPACE
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Net.Sockets;
using System.Drawing;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Security.Permissions;
#endregion
namespace EvtaNo.BNCSUI
{
    public partial class frmCustodianList : Form
    {
        #region Private Declarations
        /// <summary>
        /// Exchange and participant default to empty so PopulateData can call Trim and concatenate
        /// without null checks; a null Exchange makes Trim throw inside Load, which is logged and
        /// leaves the grid unfilled.
        /// </summary>
        string mstrExchange = string.Empty;
        string mstrInstrumentType = string.Empty;
        string mstrCustodian = string.Empty;
        string mstrParticipant = string.Empty;
        /// <summary>
        /// Filled only by the out parameters of SetFormPosition in Load and then copied to Left and
        /// Top.
        /// </summary>
        int _top;
        int _left;
        /// <summary>
        /// NONE means there is no caller to notify, and btnOk_Click then does nothing.
        /// </summary>
        private clsConstantsEnums.EnumForms _penumForm = clsConstantsEnums.EnumForms.NONE;
        #endregion
        #region Properties
        /// <summary>
        /// Raised when a custodian has been selected for the calling form
        /// </summary>
        public delegate void SetCustodianData(clsConstantsEnums.EnumForms penumForm);
        /// <summary>
        /// The event is raised without a null check, so with no subscriber the call throws and is
        /// only logged by btnOk_Click.
        /// </summary>
        public event SetCustodianData SetCustodianDataSent;
        public clsConstantsEnums.EnumForms enumForm
        {

            get { return _penumForm; }
            set { _penumForm = value; }
        }
        /// <summary>
        /// Exchange used to filter the custodian list
        /// </summary>
        public string Exchange
        {
            get { return mstrExchange; }
            set { mstrExchange = value; }
        }
        public string InstrumentType
        {
            get { return mstrInstrumentType; }
            set { mstrInstrumentType = value; }
        }
        /// <summary>
        /// After Ok this holds the participant id of the active grid row, so handlers of
        /// SetCustodianDataSent read it from here.
        /// </summary>
        public string Custodian
        {
            get { return mstrCustodian; }
            set { mstrCustodian = value; }
        }
        /// <summary>
        /// Used as a prefix in the LIKE filter, so "AB" matches every participant id starting with
        /// AB.
        /// </summary>
        public string PartcipantId
        {
            get { return mstrParticipant; }
            set { mstrParticipant = value; }
        }
        /// <summary>
        /// For preventing from dimming
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged code permission each time the window parameters are read; if
                // it is not granted a SecurityException is thrown before the handle is created.
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams createParams = base.CreateParams;
                // Adds one extended window style bit to those from the base class without clearing
                // the others.
                createParams.ExStyle |= 0x02000000;
                return createParams;
            }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Sets up the constructor with iniitial functionality
        /// </summary>
        public frmCustodianList()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it needs fpCustodianList_Sheet1 to exist
            // before loading column settings into it.
            InitializeResources();
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Initializes form resources window size, title, column settings etc, called from constructor
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                Form pfrmForm = this;
                // The local copy is needed because a ref argument cannot be this.
                clsUICommon.GetFormSettings(ref pfrmForm, clsConstantsEnums.EnumFormWindowType.FORMWITHOUTMAXIMIZE);
                // Column widths and settings saved under the key "CustodianList" override the
                // designer values; a failure is logged and the form still opens with designer
                // layout.
                SettingsManager.LoadFarPointColumnSettting(this.fpCustodianList_Sheet1, "CustodianList");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EVENT, "frmCustodianList", "InitializeResources", ex, string.Empty, clsConstantsEnums.EnumCriticality.New, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        /// <summary>
        /// Escapes a value for use inside a quoted row filter literal
        /// </summary>
        private static string EscapeFilterValue(string pstrValue)
        {
            // Doubling quotes keeps the literal closed inside a DataTable.Select filter, so
            // "O'Neil" becomes "O''Neil"; null becomes an empty string.
            return pstrValue == null ? string.Empty : pstrValue.Replace("'", "''");
        }
        /// <summary>
        /// PopulatesData
        /// </summary>
        private void PopulateData()
        {
            // An empty exchange leaves the filter empty, so the participant prefix is ignored and
            // every row of the chosen tables is shown.
            string strWhere = string.Empty;
            if (mstrExchange.Trim().Length != 0)
            {
                if (strWhere.Trim().Length != 0)
                {
                    strWhere += " AND PM_EXM_EXCH_ID = '" + EscapeFilterValue(mstrExchange) + "'";
                    strWhere += " AND PM_PARTICIPANT_ID like('" + EscapeFilterValue(mstrParticipant) + "%')";
                }
                else
                {
                    // With Exchange "X1" and participant "AB" the filter becomes " PM_EXM_EXCH_ID
                    // = 'X1' AND PM_PARTICIPANT_ID like('AB%')"; an empty participant id leaves
                    // only the wildcard.
                    strWhere = " PM_EXM_EXCH_ID = '" + EscapeFilterValue(mstrExchange) + "'";
                    strWhere += " AND PM_PARTICIPANT_ID like('" + EscapeFilterValue(mstrParticipant) + "%')";
                }
            }
            PopulateCustodian(strWhere);
        }
        /// <summary>
        /// PopulateCustodian
        /// </summary>
        private void PopulateCustodian(string pstrWhere)
        {
            try
            {
                string strSegment = string.Empty;
                DataTable dtTemp = new DataTable();
                DataRow[] drEQCustodian = null;
                DataRow[] drDerivativeCustodian = null;
                DataRow[] drCurrencyCustodian = null;
                DataRow[] drCommodityCustodian = null;

                // Only these two columns are copied; btnOk_Click finds the id column by the name
                // PM_PARTICIPANT_ID, so the name must stay as it is.
                dtTemp.Columns.Add("PM_PARTICIPANT_ID");
                dtTemp.Columns.Add("PM_PARTICIPANT_NAME");
                // The exact, case-sensitive value "ALL" merges all four global tables; any other
                // value is mapped to one segment letter and only that table is read.
                if (mstrInstrumentType == "ALL")
                {
                    if (pstrWhere.Length == 0)
                    {
                        // An empty filter string makes DataTable.Select return every row of the
                        // table.
                        drEQCustodian = clsVariables.gdtEQCustodian.Select("");
                        drDerivativeCustodian = clsVariables.gdtDrvCustodian.Select("");
                        drCurrencyCustodian = clsVariables.gdtCdxCustodian.Select("");
                        drCommodityCustodian = clsVariables.gdtCmdCustodian.Select("");
                    }
                    else
                    {
                        drEQCustodian = clsVariables.gdtEQCustodian.Select(pstrWhere);
                        drDerivativeCustodian = clsVariables.gdtDrvCustodian.Select(pstrWhere);
                        drCurrencyCustodian = clsVariables.gdtCdxCustodian.Select(pstrWhere);
                        drCommodityCustodian = clsVariables.gdtCmdCustodian.Select(pstrWhere);
                    }
                }
                else
                {
                    // If the lookup throws for an unknown instrument type, the catch logs it and
                    // no data source is bound; a letter other than E, D, F or G leaves every array
                    // null and binds an empty table.
                    strSegment = clsBALCommon.gobjclsVariable.GetSegment[mstrInstrumentType];
                    if (strSegment == "E")
                    {
                        if (pstrWhere.Length == 0)
                        {
                            drEQCustodian = clsVariables.gdtEQCustodian.Select("");
                        }
                        else
                        {
                            drEQCustodian = clsVariables.gdtEQCustodian.Select(pstrWhere);
                        }
                    }
                    else if (strSegment == "D")
                    {
                        if (pstrWhere.Length == 0)
                        {
                            drDerivativeCustodian = clsVariables.gdtDrvCustodian.Select("");
                        }
                        else
                        {
                            drDerivativeCustodian = clsVariables.gdtDrvCustodian.Select(pstrWhere);
                        }
                    }
                    else if (strSegment == "F")
                    {
                        if (pstrWhere.Length == 0)
                        {
                            drCurrencyCustodian = clsVariables.gdtCdxCustodian.Select("");
                        }
                        else
                        {
                            drCurrencyCustodian = clsVariables.gdtCdxCustodian.Select(pstrWhere);
                        }
                    }
                    else if (strSegment == "G")
                    {
                        if (pstrWhere.Length == 0)
                        {
                            drCommodityCustodian = clsVariables.gdtCmdCustodian.Select("");
                        }
                        else
                        {
                            drCommodityCustodian = clsVariables.gdtCmdCustodian.Select(pstrWhere);
                        }
                    }
                }
                // Arrays are appended in the order equity, derivative, currency, commodity, and no
                // duplicates are removed, so under ALL a participant present in two segments shows
                // twice.
                if (drEQCustodian != null && drEQCustodian.Length != 0)
                {
                    foreach (DataRow dr in drEQCustodian)
                    {
                        DataRow Dr = dtTemp.NewRow();
                        Dr["PM_PARTICIPANT_ID"] = dr["PM_PARTICIPANT_ID"];
                        Dr["PM_PARTICIPANT_NAME"] = dr["PM_PARTICIPANT_NAME"];
                        dtTemp.Rows.Add(Dr);
                    }
                }
                if (drDerivativeCustodian != null && drDerivativeCustodian.Length != 0)
                {
                    foreach (DataRow dr in drDerivativeCustodian)
                    {
                        DataRow Dr = dtTemp.NewRow();
                        Dr["PM_PARTICIPANT_ID"] = dr["PM_PARTICIPANT_ID"];
                        Dr["PM_PARTICIPANT_NAME"] = dr["PM_PARTICIPANT_NAME"];
                        dtTemp.Rows.Add(Dr);
                    }
                }
                if (drCurrencyCustodian != null && drCurrencyCustodian.Length != 0)
                {
                    foreach (DataRow dr in drCurrencyCustodian)
                    {
                        DataRow Dr = dtTemp.NewRow();
                        Dr["PM_PARTICIPANT_ID"] = dr["PM_PARTICIPANT_ID"];
                        Dr["PM_PARTICIPANT_NAME"] = dr["PM_PARTICIPANT_NAME"];
                        dtTemp.Rows.Add(Dr);
                    }
                }
                if (drCommodityCustodian != null && drCommodityCustodian.Length != 0)
                {
                    foreach (DataRow dr in drCommodityCustodian)
                    {
                        DataRow Dr = dtTemp.NewRow();
                        Dr["PM_PARTICIPANT_ID"] = dr["PM_PARTICIPANT_ID"];
                        Dr["PM_PARTICIPANT_NAME"] = dr["PM_PARTICIPANT_NAME"];
                        dtTemp.Rows.Add(Dr);
                    }
                }
                // Binding replaces whatever the grid held and lets the grid take its columns from
                // dtTemp.
                fpCustodianList_Sheet1.DataSource = dtTemp;
            }
            catch (Exception ex)
            {
                //Log in File
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EVENT, "frmCustodianList", "PopulateCustodian", ex, string.Empty, clsConstantsEnums.EnumCriticality.New, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }

        /// <summary>
        /// The grid is bound straight to the returned data; the column labels for this mode are set
        /// in Load.
        /// </summary>
        private void PopulateUnderlying(string pstrQuery)
        {
            try
            {
                fpCustodianList_Sheet1.DataSource = clsBALCommon.gobjclsFunction.GetUnderlyingSecurities(pstrQuery);
            }
            catch (Exception ex)
            {
                //Log in File
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EVENT, "frmCustodianList", "PopulateUnderlying", ex, string.Empty, clsConstantsEnums.EnumCriticality.New, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        #endregion
        #region Form Control Events
        #region LOAD AND CLOSING
        /// <summary>
        /// Form Load Event
        /// </summary>
        private void frmCustodianList_Load(object sender, EventArgs e)
        {
            try
            {
                // The underlying mode is chosen only when the open-interest form exists and has
                // set its flag; that path skips ChkSegmentSelection and positioning, so Ok stays
                // visible and the form keeps its designer start position.
                if (clsMain.gobjFrmMdi.gobjfrmOpenInterestLimits != null && clsMain.gobjFrmMdi.gobjfrmOpenInterestLimits._UnderlyingSecuritiesCalled)
                {
                    this.Text = "Underlying List";
                    fpCustodianList_Sheet1.Columns[0].Label = "Underlying Security";
                    fpCustodianList_Sheet1.Columns[1].Label = "Exchange";
                    PopulateUnderlying(clsMain.gobjFrmMdi.gobjfrmOpenInterestLimits.sqlUnderlyingSecurityString);
                }
                else
                {
                    // Must run before PopulateData and reads enumForm, which the caller has to set
                    // before showing the form.
                    ChkSegmentSelection();
                    PopulateData();
                    // Computes top and left from this form's size and the MDI parent's size for a
                    // top-centre placement.
                    clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.TOP_CENTER, out _top, out _left);
                    this.Left = _left;
                    this.Top = _top;
                }
            }
            catch (Exception ex)
            {
                //Log in File
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EVENT, "frmCustodianList", "frmCustodianList_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.New, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        #endregion CLOSING AND LOAD
        #region OTHERS
        /// <summary>
        /// Closes the custodian list
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the instance held by the MDI parent; FormClosing then sets that reference to
            // null.
            clsMain.gobjFrmMdi.gobjfrmCustodianList.Close();
        }
        /// <summary>
        /// Passes the selected custodian to the calling form
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is sent when no calling form is set or no data has been bound.
                if (_penumForm != clsConstantsEnums.EnumForms.NONE)
                {
                    if (fpCustodianList_Sheet1.DataSource != null)
                    {
                        // The cell is taken from the active row and the column named
                        // PM_PARTICIPANT_ID; on an empty grid Value is null and ToString throws,
                        // which is only logged. The form is not closed here.
                        mstrCustodian = fpCustodianList_Sheet1.Cells[fpCustodianList_Sheet1.ActiveRowIndex, fpCustodianList_Sheet1.Columns["PM_PARTICIPANT_ID"].Index].Value.ToString();
                        SetCustodianDataSent(_penumForm);
                    }
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EVENT, "frmCustodianList", "btnOk_Click", ex, string.Empty, clsConstantsEnums.EnumCriticality.New, clsConstantsEnums.EnumRespOutputColor.BLUE, string.Empty, clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        /// <summary>
        /// Passes the selected custodian to the calling form on Double Click
        /// </summary>
        private void fpCustodianList_CellDoubleclick(object sender, CellClickEventArgs e)
        {
            // Reuses the Ok path; btnOk_Click ignores both arguments, so the cell event arguments
            // are harmless.
            btnOk_Click(sender, e);
        }
        /// <summary>
        /// Hides the Ok button for forms that only view the list
        /// </summary>
        private void ChkSegmentSelection()
        {
            // For this caller the list is view only: Ok is hidden and Cancel moved to x 100, near
            // the middle of the 273-pixel panel for a 65-pixel button.
            if (_penumForm == clsConstantsEnums.EnumForms.JALRATRA)
            {
                btnOk.Visible = false;
                btnCancel.Location = new Point(100, 218);
            }
        }
        /// <summary>
        /// Form Close Event
        /// </summary>
        private void frmCustodianList_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The reference is cleared first so the MDI parent does not reuse a closing form;
                // errors here are logged with high criticality and the close still goes ahead.
                clsMain.gobjFrmMdi.gobjfrmCustodianList = null;
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
            }
            catch (Exception ex)
            {
                // To avoid application close on exception error
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.EVENT, "CLosing " + this.Name, "", ex, "",
                    clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.BLUE, "", clsConstantsEnums.EnumRequestType.NONE);
            }
        }
        #endregion
        #endregion
    }
}
