/*
 * Popup that lists SIP-eligible, non-derivative securities from SECURITY_EXCH_MAP and lets the
 * user pick one. The constructor stores the exchange first and then runs the query, because the
 * exchange picks which query runs. The resulting table's default view is bound to the grid, and
 * typing a security ID narrows that view by prefix. The Add button, a double-click or Enter stores
 * the chosen Symbol and raises SetSecurityDataSent for the owner to read. Closing releases the
 * form from the MDI parent and clears its global reference.
 */
#region Required NameSpaces
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Linq;
#endregion
namespace EvtaNo.BNCSUI
{
    public partial class frmSIPList : Form
    {
        #region Constant Declaration
        private const string colSymbol = "Symbol";
        private const string colExchange = "Exchange";
        private const string colCompanyName = "Company Name";
        /// <summary>
        /// Set only by PopulateSIPSecurities; the security ID handlers change its RowFilter, and
        /// the grid follows because it is bound to this view.
        /// </summary>
        private DataView dtView;
        #endregion
        #region Delegates
        public delegate void SetSecurityData(clsConstantsEnums.EnumForms penumForm);
        public delegate void SecurityError(clsConstantsEnums.EnumForms penumForm, string msg);
        /// <summary>
        /// Raised just after Symbol is taken from the active row, so a handler can read Symbol in
        /// the call.
        /// </summary>
        public event SetSecurityData SetSecurityDataSent;
        public event SecurityError SetSecurityError;
        #endregion
        #region Form Variables
        /// <summary>
        /// Defaults to SIPListForm; a caller that sets SIPFormList before Load gets the Add button
        /// and the exchange preset in the combo.
        /// </summary>
        clsConstantsEnums.EnumForms _enumForm = clsConstantsEnums.EnumForms.SIPListForm;
        private string _symbol = string.Empty;
        private string _exchange = string.Empty;
        private string _instType = string.Empty;
        /// <summary>
        /// Starts empty and is replaced only when one of the exchange branches in
        /// PopulateSIPSecurities matches.
        /// </summary>
        private DataTable dtSIPSecList = new DataTable();
        #endregion
        #region Properties

        protected override CreateParams CreateParams
        {
            get
            {
                // Demands unmanaged-code permission before the creation parameters are handed
                // back.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // ORs one extended-style bit into the base value, keeping every bit already set.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;            
            }
        }
         
        #endregion
        #region Properties
        public clsConstantsEnums.EnumForms enumForm
        {
            get { return _enumForm; }
            set { _enumForm = value; }
        }

        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }

        public string Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }

        public string InstType
        {
            get { return _instType; }
            set { _instType = value; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// A non-empty securityId is assigned after the grid is bound, so the TextChanged handler
        /// filters the list at once.
        /// </summary>
        public frmSIPList(string exch, string securityId)
        {
            InitializeComponent();
            Exchange = exch;
            PopulateSIPSecurities();
            if (securityId != string.Empty)
            {
                txtSecurityId.Text = securityId;
            }
        }
        #endregion
        #region Form Events
 
        private void frmSIPList_Load(object sender, EventArgs e)
        {
            try
            {
                SettingsManager.LoadFarPointColumnSettting(fpsSIPSecSheet, "SIPList");
                Form gobjForm = this;
                // The helper takes the form by ref, hence the local copy.
                clsUICommon.GetFormSettings(ref gobjForm, clsConstantsEnums.EnumFormWindowType.PopUpWindows);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.MainForm);
                // When the request form is open, the popup is placed 150 pixels below and 120
                // pixels right of it, overriding the position just set.
                if (clsMain.gobjFrmMdi.gobjfrmSipRequest != null)
                {
                    this.Top = clsMain.gobjFrmMdi.gobjfrmSipRequest.Top + 150;
                    this.Left = clsMain.gobjFrmMdi.gobjfrmSipRequest.Left + 120;
                }
                cboExch.Items.Add("NSE");
                cboExch.Items.Add("BSE");
                cboExch.Items.Add("ALL");
                cboExch.Text = "ALL";
                // The combo is disabled, so it only shows the exchange and cannot change the
                // query.
                cboExch.Enabled = false;
                if (enumForm == clsConstantsEnums.EnumForms.SIPFormList )
                {
                    btnAdd.Visible = true;
                    cboExch.Text = Exchange;
                }
                else
                {
                    btnAdd.Visible = false;
                }
                // The shared key-press handler is attached on each Load.
                txtSecurityId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressSecurityId);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS_EVENTS, "frmSIPList", "frmSIPList_Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.NORMAL, clsConstantsEnums.EnumRespOutputColor.ERRORS);
            }
        }

        #endregion
        private void btnClose_Click(object sender, EventArgs e)
        {
            UnloadForm();
        }
        private void UnloadForm() 
        {
            try
            {
                // The window is brought forward and released from the MDI parent before Close;
                // Close then raises FormClosed, which does the same release again.
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
                clsMain.gobjFrmMdi.gobjfrmSiplist = null;
                // Focus goes back to the request form only in SIPFormList mode.
                if (enumForm == clsConstantsEnums.EnumForms.SIPFormList )
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSipRequest != null)
                    {
                        clsMain.gobjFrmMdi.gobjfrmSipRequest.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS_EVENTS, "frmSIPList", "UnloadForm", ex, "");
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            try 
            {
                // A negative index means no active row, so nothing is sent.
                if (fpsSIPSecSheet.ActiveRowIndex >= 0)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSipRequest != null)
                    {
                        // The column is found by the Symbol name, which the query's alias
                        // supplies.
                        Symbol = fpsSIPSecSheet.Cells[fpsSIPSecSheet.ActiveRowIndex, fpsSIPSecSheet.Columns[colSymbol].Index].Text.ToString();
                        SetSecurityDataSent(_enumForm);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS_EVENTS, "frmSIPList", "btnAdd_Click", ex, "");
            }
        }

        private void fpsSIPList_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            try
            {
                if (clsMain.gobjFrmMdi.gobjfrmSipRequest != null)
                {
                    // Uses the sheet's active row rather than the clicked cell from the event
                    // arguments.
                    Symbol = fpsSIPSecSheet.Cells[fpsSIPSecSheet.ActiveRowIndex, fpsSIPSecSheet.Columns[colSymbol].Index].Text.ToString();
                    SetSecurityDataSent(_enumForm);
                }
            }
            catch (Exception ex) 
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS_EVENTS, "frmSIPList", "fpsSIPList_CellDoubleClick", ex, "");
            }
        }

        public void PopulateSIPSecurities() 
        {
            string strSQL = string.Empty;
            try
            {
                // ALL runs only when both exchanges are enabled. For example, Exchange "ALL" with
                // only NSE enabled matches no branch, so the grid shows the table it already had.
                if (RaldeVia.MiraVex.clsVariables.gblnNSE == true && RaldeVia.MiraVex.clsVariables.gblnBSE == true && Exchange == "ALL")  
                {
                    // Rows are ordered by security and then exchange, so a symbol listed on both
                    // exchanges appears as two adjacent rows.
                    strSQL = "Select SEM_SMST_SECURITY_ID as Symbol , SEM_EXM_EXCH_ID as Exchange, SMST_SECURITY_NAME as CompanyName from SECURITY_EXCH_MAP where SEM_DERIVATIVE_FLG = 'N' and SEM_SIP_FLAG = 'Y' order by SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID";
                    dtSIPSecList = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                }
                else if (RaldeVia.MiraVex.clsVariables.gblnNSE == true && Exchange == "NSE")
                {
                    strSQL = "Select SEM_SMST_SECURITY_ID as Symbol, SEM_EXM_EXCH_ID as Exchange, SMST_SECURITY_NAME as CompanyName from SECURITY_EXCH_MAP where SEM_EXM_EXCH_ID = 'NSE' and SEM_DERIVATIVE_FLG = 'N' and SEM_SIP_FLAG = 'Y' order by SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID";
                    dtSIPSecList = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);                    
                }
                else if (RaldeVia.MiraVex.clsVariables.gblnBSE == true && Exchange == "BSE")
                {
                    strSQL = "Select SEM_SMST_SECURITY_ID as Symbol, SEM_EXM_EXCH_ID as Exchange, SMST_SECURITY_NAME as CompanyName from SECURITY_EXCH_MAP where SEM_EXM_EXCH_ID = 'BSE' and SEM_DERIVATIVE_FLG = 'N' and SEM_SIP_FLAG = 'Y' order by SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID";
                    dtSIPSecList = clsBALCommon.gobjclsFunction.ExecuteReader(strSQL);
                }

                // Binding the default view lets later RowFilter changes show in the grid without
                // binding again.
                dtView = dtSIPSecList.DefaultView;
                fpsSIPSecSheet.DataSource = dtView;

                fpsSIPList.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS_EVENTS, "frmSIPList", "PopulateSIPSecurities", ex, "");
            }
        }

        public void SetFocus() 
        { 
            fpsSIPList.Focus();    
        }

        /// <summary>
        /// Brackets make *, % and [ ] match literally in the LIKE pattern, and a doubled quote
        /// keeps a quote inside the literal; for example, A'B* becomes A''B[*].
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        private void txtSecurityId_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (txtSecurityId.Text != string.Empty) 
                {
                    // Typing INF gives the filter Symbol like 'INF%', keeping only symbols that
                    // start with INF. Empty text is left to TextChanged, which clears the filter.
                    dtView.RowFilter = "Symbol like '" + EscapeFilterValue(txtSecurityId.Text) + "%'";
                    // Column settings are loaded again after each filter change.
                    SettingsManager.LoadFarPointColumnSettting(fpsSIPSecSheet, "SIPList");
                }                
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS_EVENTS, "frmSIPList", "txtSecurityId_TextChanged", ex, "");
            }
        }

        private void txtSecurityId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSecurityId.Text != string.Empty)
                {
                    dtView.RowFilter = "Symbol like '" + EscapeFilterValue(txtSecurityId.Text) + "%'";
                    SettingsManager.LoadFarPointColumnSettting(fpsSIPSecSheet, "SIPList");
                }
                else
                {
                    // An empty box removes the filter, so every loaded row shows again.
                    dtView.RowFilter = "";
                    SettingsManager.LoadFarPointColumnSettting(fpsSIPSecSheet, "SIPList");
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS_EVENTS, "frmSIPList", "txtSecurityId_TextChanged", ex, "");
            }
        }

        private void fpsSIPList_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter acts only when the active row is the first one; on any other row it does
                // nothing.
                if (fpsSIPSecSheet.ActiveRowIndex == 0)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmSipRequest != null)
                    {
                        Symbol = fpsSIPSecSheet.Cells[fpsSIPSecSheet.ActiveRowIndex, fpsSIPSecSheet.Columns[colSymbol].Index].Text.ToString();
                        SetSecurityDataSent(_enumForm);
                    }
                }
            }
        }

        private void frmSIPList_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Runs on every close, including the Close called from UnloadForm.
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmSiplist = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ORS_EVENTS, "frmSIPList", "frmSIPList_FormClosed", ex, "");
            }
        }

    }
}
