/*
 * Searches the mutual fund scheme master by prefixes of AMC code, ISIN, scheme ID and scheme name,
 * and hands the picked scheme ID back to the window that opened it. The caller sets FORM_TYPE,
 * Source and optionally txtSchemeID before showing the form. Load registers the form in the shared
 * dictionary and stack, collapses it to the search panel, and searches at once if an ID was
 * prefilled. PopulateMFSecurityMaster builds the SQL, binds the result and resizes the form. Add
 * or a grid double-click copies the chosen ID into the caller's fields and closes the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// This form handles the functionalities of SchemeList.
    /// </summary>
    public class frmSchemeList : Form
    {
        /// <summary>
        /// Compared with "DISTRIBUTION" in PopulateMFSecurityMaster to choose the distribution-flag
        /// query; any other value, including the empty default, takes the exchange-flag path.
        /// </summary>
        private string source = string.Empty;

        public string Source
        {
            get { return source; }
            set { source = value; }
        }
        string exchange = string.Empty;

        public string Exchange
        {
            get { return exchange; }
            set { exchange = value; }
        }
        string schemeId = string.Empty;

        public string SchemeId
        {
            get { return schemeId; }
            set { schemeId = value; }
        }


        // Field to set the OpenType from the calling form
        int _FORM_TYPE;

        private const int INCREASED_HEIGHT = 298;
        private const int DECREASED_HEIGHT = 126;

        private System.ComponentModel.IContainer components;
        public DataGridView dtGrvSchemeList;
        private Button btnOK;
        private Label lblExchange;
        public ComboBox cboExchange;
        private Label lblAMCCode;
        private TextBox txtAMCCode;
        private Label lblSchemeName;
        private TextBox txtSchemeName;
        private Label lblSchemeID;
        public TextBox txtSchemeID;
        private Label lblISIN;
        private TextBox txtISIN;
        private Button btnSearch;
        private Button btnCancel;
        private Panel pnlControls;
        private Panel pnlSchemes;
        private Label lblErrMsg;
        public Button btnSelectAll;

        // Property to access the OpenType field
        public int FORM_TYPE
        {
            // Callers set this before the form loads; Load, btnOK_Click and the grid double-click
            // handler branch on it to decide where the chosen scheme goes.
            set { _FORM_TYPE = value; }
            get { return _FORM_TYPE; }
        }

        // It performs an important function in preventing the background form from being painted when a window is redrawn
        protected override CreateParams CreateParams
        {
            get
            {
                // The permission demand runs every time the creation parameters are read; a failed
                // demand throws a SecurityException out of handle creation.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        public frmSchemeList()
        {
            InitializeComponent();
        }

        private void frmSchemeList_Load(object sender, EventArgs e)
        {
            try
            {
                // Prevent the useless objects being created if the form is already opened.
                if (!clsVariables.dictMFForms.ContainsKey(this.Name))
                {
                    // It stores the opened form in a Hashtable.
                    // If the form is closed in any abnormal way, this hashtable is used to identify the list of opened forms and those objects are disposed and set to null.
                    clsVariables.dictMFForms.Add(this.Name, this);
                    // Added together with the dictionary entry keyed by Name ("frmSchemeList"), so
                    // a second load of a same-named form adds neither entry again.
                    clsVariables.mfFormStack.Push(this);
                }

                Form formToSet = this;
                // Applies the stored settings for the MarketWatch window type; formToSet is passed
                // by ref, so any replacement the helper makes is simply discarded here.
                clsUICommon.GetFormSettings(ref formToSet, clsConstantsEnums.EnumFormWindowType.MarketWatch);

                // Runs after InitializeComponent, so its options override the designer's.
                // AutoGenerateColumns makes each DataSource binding create one column per SELECT
                // alias, which the column-0 and SchemeName lookups depend on.
                LoadGridSettings(ref dtGrvSchemeList);

                // Upper casing turns typed letters into capitals, so the prefix filters are sent
                // to the query in capitals.
                txtAMCCode.CharacterCasing = CharacterCasing.Upper;
                txtISIN.CharacterCasing = CharacterCasing.Upper;
                txtSchemeID.CharacterCasing = CharacterCasing.Upper;
                txtSchemeName.CharacterCasing = CharacterCasing.Upper;

                // cboExchange is hidden by the designer; if a caller filled its items, the first
                // item becomes the exchange text handed back with the scheme.
                if (cboExchange.Items.Count != 0)
                {
                    cboExchange.Text = cboExchange.Items[0].ToString();
                }
                // Starts collapsed to the search panel: with the designer's 89-pixel panel the
                // form is 89 + 40 = 129 pixels tall until a search finds rows.
                pnlSchemes.Visible = false;
                this.Height = pnlControls.Height + 40;
                btnSelectAll.Visible = false;

                //To attach the MfSchemeList window to Query window when called from Query window
                if (FORM_TYPE == (int)clsConstantsEnums.enmfrmType.Query)
                {
                    // Places the form relative to the Query window: 9 pixels left of its left edge
                    // and 150 above its top edge, passed through PointToScreen.
                    Location = PointToScreen(new Point(clsMain.gobjFrmMdi.gobjfrmQueryMF.Left - 9, clsMain.gobjFrmMdi.gobjfrmQueryMF.Top - 150));
                }

                // A scheme ID the caller put in txtSchemeID triggers an immediate search and keeps
                // focus on that box; otherwise focus goes to the Search button.
                if (!(txtSchemeID.Text == string.Empty))
                {
                    PopulateMFSecurityMaster();
                    this.ActiveControl = txtSchemeID;
                    txtSchemeID.Focus();
                }
                else
                {
                    this.ActiveControl = btnSearch;
                    btnSearch.Focus();
                }
                SettingsManager.SetFormPosition(this,clsConstantsEnums.EnumFormPosition.MiddleCenter);

            }
            catch (Exception clsErr)
            {
                // Exceptions in Load are logged with High criticality and not rethrown, so the
                // form still shows with whatever setup completed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONT_END, "frmSchemeList", "frmSchemeList_Load", clsErr, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.DEFAULT, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }

        }


        private void lblSchemeName_Click(object sender, EventArgs e)
        {

        }


        private void txtSchemeName_TextChanged(object sender, EventArgs e)
        {

        }


        private void lblSchemeID_Click(object sender, EventArgs e)
        {

        }

        private void txtSchemeID_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Reruns the query with the current box contents; Load uses the same method for the
            // prefilled-ID path.
            PopulateMFSecurityMaster();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Column 0 is SchemeID because every query selects it first and the grid
                // auto-generates columns in SELECT order; CurrentRow is the row the user last
                // moved to.
                string strSchemeId = dtGrvSchemeList[0, dtGrvSchemeList.CurrentRow.Index].Value.ToString();
                string strExchange = cboExchange.Text.Trim();
                // Only the AdhocHold, Query and OrderEntry cases write to the caller and close.
                // PreTrade counts the selected rows and leaves the form open, and any other
                // FORM_TYPE does nothing.
                switch (FORM_TYPE)
                {
                    case (int)clsConstantsEnums.g_nSecSchemapID.AdhocHold:
                        clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.txtSecurityId.Text = strSchemeId;
                        Close();
                        break;
                    case (int)clsConstantsEnums.enmfrmType.Query:
                        // The Query window receives both the scheme ID and the exchange text,
                        // which is empty when cboExchange has no items.
                        clsMain.gobjFrmMdi.gobjfrmQueryMF.txtScheme.Text = strSchemeId;
                        clsMain.gobjFrmMdi.gobjfrmQueryMF.cmbExcgId.Text = strExchange;
                        Close();
                        break;
                    case (int)clsConstantsEnums.enmfrmType.OrderEntry:
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtSchID.Text = strSchemeId;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboExch.Text = strExchange;
                        Close();
                        break;
                    case (int)clsConstantsEnums.enmfrmType.PreTrade:
                        int SelectedRowCount = dtGrvSchemeList.Rows.GetRowCount(DataGridViewElementStates.Selected);
                        break;
                }
            }
            catch (Exception clsErr)
            {
                // The exception is logged, not rethrown, so the form stays open.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONT_END, "frmSchemeList", "btnOK_Click", clsErr, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.DEFAULT, string.Empty, clsConstantsEnums.EnumRequestType.None);

            }
        }

        private void lblISIN_Click(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // ReleaseMyForm runs before Close; Close then raises FormClosed, which does the flag
            // and reference cleanup.
            clsMain.gobjFrmMdi.ReleaseMyForm(this);
            this.Close();
        }

        /// <summary>
        /// Method to retrieve the Mutual fund details from DataBase and to display.
        /// </summary>
        public void PopulateMFSecurityMaster()
        {
            try
            {
                string strExchange = string.Empty;
                // Each filter is trimmed and its single quotes doubled so the value stays inside
                // its SQL literal, e.g. AB'C becomes AB''C. Each is then matched as a prefix with
                // LIKE 'value%', so an empty box gives LIKE '%' and limits that column only to
                // non-null values.
                string strAMCCode = txtAMCCode.Text.Trim().Replace("'", "''");
                string strSchemeName = txtSchemeName.Text.Trim().Replace("'", "''");
                string strSchemeId = txtSchemeID.Text.Trim().Replace("'", "''");
                string strIsin = txtISIN.Text.Trim().Replace("'", "''");
                string strSql = string.Empty;

                // The distribution query filters on the online-distribution flag and aliases the
                // AMC column AMCName, while the other queries alias it AMCCode; SchemeID,
                // SchemeName and ISIN carry the same aliases in every query.
                if (source == "DISTRIBUTION")
                {
                    strSql = "SELECT MSM_SCHEME_ID AS SchemeID,MSM_SCHEME_DESC AS SchemeName,MSM_ISIN AS ISIN,MSM_AMC_ID AS AMCName FROM MF_SCHEME_MASTER WHERE MSM_SCHEME_ID LIKE '" + strSchemeId + "%' AND MSM_SCHEME_DESC LIKE '" + strSchemeName + "%' AND MSM_ISIN LIKE '" + strIsin + "%' AND MSM_AMC_ID LIKE'" + strAMCCode + "%'AND MSM_DISP_ONL_DTB_ALLOW LIKE 'Y' ";
                }
                else
                {
                    // When the Query window is loaded, its exchange combo picks the flag filter:
                    // NSE, BSE, or either flag for ALL, each also requiring MSM_DEMAT_YN='Y'. Any
                    // other text leaves strSql empty.
                    if (clsVariables.isQueryLoaded)
                    {
                        strExchange = clsMain.gobjFrmMdi.gobjfrmQueryMF.cmbExcgId.Text;

                        if (strExchange == "NSE")
                        {
                            // Frame the query to fetch Scheme List.
                            strSql = "SELECT MSM_SCHEME_ID AS SchemeID,MSM_SCHEME_DESC AS SchemeName,MSM_ISIN AS ISIN,MSM_AMC_ID AS AMCCode FROM MF_SCHEME_MASTER WHERE MSM_SCHEME_ID LIKE '" + strSchemeId + "%' AND MSM_SCHEME_DESC LIKE '" + strSchemeName + "%' AND MSM_ISIN LIKE '" + strIsin + "%' AND MSM_AMC_ID LIKE'" + strAMCCode + "%'AND MSM_NSE_ALLOWED LIKE 'Y' and MSM_DEMAT_YN='Y'";

                        }
                        else if (strExchange == "BSE")
                        {
                            strSql = "SELECT MSM_SCHEME_ID AS SchemeID,MSM_SCHEME_DESC AS SchemeName,MSM_ISIN AS ISIN,MSM_AMC_ID AS AMCCode FROM MF_SCHEME_MASTER WHERE MSM_SCHEME_ID LIKE '" + strSchemeId + "%' AND MSM_SCHEME_DESC LIKE '" + strSchemeName + "%' AND MSM_ISIN LIKE '" + strIsin + "%' AND MSM_AMC_ID LIKE'" + strAMCCode + "%'AND MSM_BSE_ALLOWED LIKE 'Y' and MSM_DEMAT_YN='Y'";

                        }
                        else if (strExchange == "ALL")
                        {
                            strSql = "SELECT MSM_SCHEME_ID AS SchemeID,MSM_SCHEME_DESC AS SchemeName,MSM_ISIN AS ISIN,MSM_AMC_ID AS AMCCode FROM MF_SCHEME_MASTER WHERE MSM_SCHEME_ID LIKE '" + strSchemeId + "%' AND MSM_SCHEME_DESC LIKE '" + strSchemeName + "%' AND MSM_ISIN LIKE '" + strIsin + "%' AND MSM_AMC_ID LIKE'" + strAMCCode + "%'AND (MSM_BSE_ALLOWED LIKE 'Y' OR MSM_NSE_ALLOWED LIKE 'Y') and MSM_DEMAT_YN='Y'";
                        }
                    }
                    else
                    {
                        // Frame the query to fetch Scheme List.
                        strSql = "SELECT MSM_SCHEME_ID AS SchemeID,MSM_SCHEME_DESC AS SchemeName,MSM_ISIN AS ISIN,MSM_AMC_ID AS AMCCode FROM MF_SCHEME_MASTER WHERE MSM_SCHEME_ID LIKE '" + strSchemeId + "%' AND MSM_SCHEME_DESC LIKE '" + strSchemeName + "%' AND MSM_ISIN LIKE '" + strIsin + "%' AND MSM_AMC_ID LIKE'" + strAMCCode + "%'AND (MSM_BSE_ALLOWED LIKE 'Y' OR MSM_NSE_ALLOWED LIKE 'Y') and MSM_DEMAT_YN='Y'";
                    }
                }
                // Execute Sql
                DataTable SchemeDatatableRetrieved = clsBALCommon.gobjclsFunction.ExecuteReader(strSql);

                // A null table leaves the screen unchanged. A table with rows is bound and the
                // form is expanded to show the grid and Add, e.g. 89 + 170 + 40 = 299 pixels with
                // the designer's panel sizes.
                if (SchemeDatatableRetrieved != null)
                {
                    if (SchemeDatatableRetrieved.Rows.Count > 0)
                    {
                        //If the query successfully retrieves data then populate to UI Datagrid
                        dtGrvSchemeList.DataSource = SchemeDatatableRetrieved;
                        pnlSchemes.Visible = true;
                        this.Height = pnlControls.Height + pnlSchemes.Height + 40;
                        lblErrMsg.Visible = false;
                    }
                    else
                    {
                        // Clearing the columns before binding removes the previous search's
                        // columns from the grid; the form then shrinks back to the search panel
                        // and shows the No Records Found label.
                        SchemeDatatableRetrieved.Columns.Clear();
                        dtGrvSchemeList.DataSource = SchemeDatatableRetrieved;
                        pnlSchemes.Visible = false;                       
                        this.Height = pnlControls.Height + 40;                        
                        lblErrMsg.Visible = true;                      
                    }
                }

                if (SchemeDatatableRetrieved.Rows.Count > 0)
                {
                    dtGrvSchemeList.Columns["SchemeName"].Width = 200;
                }
            }
            catch (Exception clsErr)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONT_END, "frmSchemeList", "PopulateMFSecurityMaster", clsErr, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.DEFAULT, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }

        private void txtSchemeCode_TextChanged(object sender, EventArgs e)
        {

        }

        private void dtGrvSchemeList_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Double-clicking cell content repeats the Add logic, including reading the scheme
                // ID from column 0; here the PreTrade case does nothing at all.
                string strSchemeId = dtGrvSchemeList[0, dtGrvSchemeList.CurrentRow.Index].Value.ToString();
                string strExchange = cboExchange.Text.Trim();
                switch (FORM_TYPE)
                {
                    case (int)clsConstantsEnums.g_nSecSchemapID.AdhocHold:
                        clsMain.gobjFrmMdi.gobjfrmAdhocHoldRelease.txtSecurityId.Text = strSchemeId;
                        Close();
                        break;
                    case (int)clsConstantsEnums.enmfrmType.Query:
                        clsMain.gobjFrmMdi.gobjfrmQueryMF.txtScheme.Text = strSchemeId;
                        clsMain.gobjFrmMdi.gobjfrmQueryMF.cmbExcgId.Text = strExchange;
                        Close();
                        break;
                    case (int)clsConstantsEnums.enmfrmType.OrderEntry:
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.txtSchID.Text = strSchemeId;
                        clsMain.gobjFrmMdi.gobjfrmOrderEntryMF.cboExch.Text = strExchange;
                        Close();
                        break;
                    case (int)clsConstantsEnums.enmfrmType.PreTrade:
                        break;
                }
            }
            catch (Exception clsErr)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONT_END, "frmSchemeList", "dtGrvSchemeList_CellContentDoubleClick", clsErr, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.DEFAULT, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// To release the dictionary entries made in frmSchemeList_Load event.
        /// </summary>
        private void frmSchemeList_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Resets both loaded flags and the main window's reference so none of them still
                // points at this closed form.
                clsVariables.isSchemeListLoaded = false;
                clsMain.gobjFrmMdi.gbIsMFSchemeListLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmSchemeListMF = null;

                Form formToBeFocused = null;
                // SetFocusInMFForms chooses another form to focus, given the closing one; a null
                // result leaves focus where Windows places it.
                formToBeFocused = clsBALCommon.gobjclsFunction.SetFocusInMFForms(this);
                if (formToBeFocused != null)
                    formToBeFocused.Focus();
            }
            catch (Exception clsErr)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONT_END, "frmSchemeList", "frmSchemeList_FormClosed", clsErr, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.DEFAULT, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Marks every bound row as selected, one row at a time.
                for (int i = 0; i < dtGrvSchemeList.Rows.Count; i++)
                {
                    dtGrvSchemeList.Rows[i].Selected = true;
                }
            }
            catch (Exception clsErr)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FRONT_END, "frmSchemeList", "btnSelectAll_Click", clsErr, string.Empty, clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.DEFAULT, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }

        private void txtSchemeID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The character class admits hyphen, letters, digits, space, ampersand, period and
            // slash; any other character, such as an apostrophe, is marked handled and never
            // reaches the box.
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[-a-zA-Z0-9  &  -  . /]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            // Backspace, (char)8, is not in the class, so it is re-allowed after the check; other
            // control characters stay blocked.
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;   //backspace
            }
        }

        private void txtAMCCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Applies the same character filter as txtSchemeID_KeyPress to the AMC code box.
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[-a-zA-Z0-9  &  -  . /]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;   //backspace
            }
        }

        private void txtISIN_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Applies the same character filter to the ISIN box.
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[-a-zA-Z0-9  &  -  . /]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;   //backspace
            }
        }


        private void txtSchemeName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Applies the same character filter to the scheme name box.
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[-a-zA-Z0-9  &  -  . /]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;   //backspace
            }
        }

        private void txtSchemeCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Applies the same character filter as the other search boxes.
            if (System.Text.RegularExpressions.Regex.IsMatch(e.KeyChar.ToString(), "[-a-zA-Z0-9  &  -  . /]"))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
            if (e.KeyChar == (char)8)
            {
                e.Handled = false;   //backspace
            }
        }

        public static void LoadGridSettings(ref DataGridView grid)
        {
            // A null grid is ignored. Otherwise the designer's add, delete and column-ordering
            // settings are replaced with true, true and false.
            if (grid == null)
                return;

            grid.AllowUserToAddRows = true;
            grid.AllowUserToDeleteRows = true;
            grid.AllowUserToOrderColumns = false;
            grid.AllowUserToResizeRows = false;
            grid.AutoGenerateColumns = true;
        }

        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose; the base form then
            // releases its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two stacked panels. pnlControls at the top holds the filter boxes, Search, Close
        /// and the no-records label; pnlSchemes below holds the grid, Add and SelectAll. Add is the
        /// AcceptButton and Close the CancelButton, so Enter and Esc trigger them.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.dtGrvSchemeList = new DataGridView();
            this.btnOK = new Button();
            this.lblExchange = new Label();
            this.cboExchange = new ComboBox();
            this.lblAMCCode = new Label();
            this.txtAMCCode = new TextBox();
            this.lblSchemeName = new Label();
            this.txtSchemeName = new TextBox();
            this.lblSchemeID = new Label();
            this.txtSchemeID = new TextBox();
            this.lblISIN = new Label();
            this.txtISIN = new TextBox();
            this.btnSearch = new Button();
            this.btnCancel = new Button();
            this.pnlControls = new Panel();
            this.lblErrMsg = new Label();
            this.pnlSchemes = new Panel();
            this.btnSelectAll = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtGrvSchemeList)).BeginInit();
            this.pnlControls.SuspendLayout();
            this.pnlSchemes.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtGrvSchemeList
            // 
            this.dtGrvSchemeList.AllowUserToAddRows = false;
            this.dtGrvSchemeList.AllowUserToDeleteRows = false;
            this.dtGrvSchemeList.AllowUserToOrderColumns = true;
            this.dtGrvSchemeList.AllowUserToResizeRows = false;
            this.dtGrvSchemeList.BackgroundColor = SystemColors.ControlLightLight;
            this.dtGrvSchemeList.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.Window;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dtGrvSchemeList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtGrvSchemeList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtGrvSchemeList.Cursor = Cursors.Default;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dtGrvSchemeList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtGrvSchemeList.Location = new Point(3, 4);
            this.dtGrvSchemeList.MultiSelect = false;
            this.dtGrvSchemeList.Name = "dtGrvSchemeList";
            this.dtGrvSchemeList.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dtGrvSchemeList.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dtGrvSchemeList.RowHeadersVisible = false;
            this.dtGrvSchemeList.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.Black;
            this.dtGrvSchemeList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtGrvSchemeList.Size = new Size(520, 135);
            this.dtGrvSchemeList.TabIndex = 8;
            this.dtGrvSchemeList.TabStop = false;
            this.dtGrvSchemeList.CellContentDoubleClick += new DataGridViewCellEventHandler(this.dtGrvSchemeList_CellContentDoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnOK.Location = new Point(424, 144);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(87, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "&Add";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new Point(8, 4);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new Size(62, 13);
            this.lblExchange.TabIndex = 4;
            this.lblExchange.Text = "Exchange";
            this.lblExchange.Visible = false;
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboExchange.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new Point(8, 19);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new Size(116, 21);
            this.cboExchange.TabIndex = 0;
            this.cboExchange.Visible = false;
            // 
            // lblAMCCode
            // 
            this.lblAMCCode.AutoSize = true;
            this.lblAMCCode.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblAMCCode.Location = new Point(8, 3);
            this.lblAMCCode.Name = "lblAMCCode";
            this.lblAMCCode.Size = new Size(67, 13);
            this.lblAMCCode.TabIndex = 6;
            this.lblAMCCode.Text = "AMC Code";
            // 
            // txtAMCCode
            // 
            this.txtAMCCode.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAMCCode.Location = new Point(8, 19);
            this.txtAMCCode.Name = "txtAMCCode";
            this.txtAMCCode.Size = new Size(116, 21);
            this.txtAMCCode.TabIndex = 1;
            this.txtAMCCode.KeyPress += new KeyPressEventHandler(this.txtAMCCode_KeyPress);
            // 
            // lblSchemeName
            // 
            this.lblSchemeName.AutoSize = true;
            this.lblSchemeName.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSchemeName.Location = new Point(139, 44);
            this.lblSchemeName.Name = "lblSchemeName";
            this.lblSchemeName.Size = new Size(90, 13);
            this.lblSchemeName.TabIndex = 10;
            this.lblSchemeName.Text = "Scheme Name";
            this.lblSchemeName.Click += new EventHandler(this.lblSchemeName_Click);
            // 
            // txtSchemeName
            // 
            this.txtSchemeName.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSchemeName.Location = new Point(142, 61);
            this.txtSchemeName.Name = "txtSchemeName";
            this.txtSchemeName.Size = new Size(172, 21);
            this.txtSchemeName.TabIndex = 4;
            this.txtSchemeName.TextChanged += new EventHandler(this.txtSchemeName_TextChanged);
            this.txtSchemeName.KeyPress += new KeyPressEventHandler(this.txtSchemeName_KeyPress);
            // 
            // lblSchemeID
            // 
            this.lblSchemeID.AutoSize = true;
            this.lblSchemeID.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSchemeID.Location = new Point(5, 44);
            this.lblSchemeID.Name = "lblSchemeID";
            this.lblSchemeID.Size = new Size(71, 13);
            this.lblSchemeID.TabIndex = 12;
            this.lblSchemeID.Text = "Scheme ID";
            this.lblSchemeID.Click += new EventHandler(this.lblSchemeID_Click);
            // 
            // txtSchemeID
            // 
            this.txtSchemeID.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSchemeID.Location = new Point(8, 61);
            this.txtSchemeID.Name = "txtSchemeID";
            this.txtSchemeID.Size = new Size(116, 21);
            this.txtSchemeID.TabIndex = 3;
            this.txtSchemeID.TextChanged += new EventHandler(this.txtSchemeID_TextChanged);
            this.txtSchemeID.KeyPress += new KeyPressEventHandler(this.txtSchemeID_KeyPress);
            // 
            // lblISIN
            // 
            this.lblISIN.AutoSize = true;
            this.lblISIN.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblISIN.Location = new Point(139, 4);
            this.lblISIN.Name = "lblISIN";
            this.lblISIN.Size = new Size(33, 13);
            this.lblISIN.TabIndex = 14;
            this.lblISIN.Text = "ISIN";
            this.lblISIN.Click += new EventHandler(this.lblISIN_Click);
            // 
            // txtISIN
            // 
            this.txtISIN.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtISIN.Location = new Point(142, 19);
            this.txtISIN.Name = "txtISIN";
            this.txtISIN.Size = new Size(172, 21);
            this.txtISIN.TabIndex = 2;
            this.txtISIN.KeyPress += new KeyPressEventHandler(this.txtISIN_KeyPress);
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new Point(338, 17);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(87, 23);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new Point(431, 17);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(79, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pnlControls
            // 
            this.pnlControls.Controls.Add(this.btnCancel);
            this.pnlControls.Controls.Add(this.btnSearch);
            this.pnlControls.Controls.Add(this.txtISIN);
            this.pnlControls.Controls.Add(this.cboExchange);
            this.pnlControls.Controls.Add(this.txtSchemeID);
            this.pnlControls.Controls.Add(this.txtAMCCode);
            this.pnlControls.Controls.Add(this.txtSchemeName);
            this.pnlControls.Controls.Add(this.lblISIN);
            this.pnlControls.Controls.Add(this.lblExchange);
            this.pnlControls.Controls.Add(this.lblAMCCode);
            this.pnlControls.Controls.Add(this.lblErrMsg);
            this.pnlControls.Controls.Add(this.lblSchemeID);
            this.pnlControls.Controls.Add(this.lblSchemeName);
            this.pnlControls.Location = new Point(2, 1);
            this.pnlControls.Name = "pnlControls";
            this.pnlControls.Size = new Size(526, 89);
            this.pnlControls.TabIndex = 20;
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblErrMsg.ForeColor = Color.Red;
            this.lblErrMsg.Location = new Point(338, 65);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new Size(110, 13);
            this.lblErrMsg.TabIndex = 22;
            this.lblErrMsg.Text = "No Records Found";
            this.lblErrMsg.Visible = false;
            // 
            // pnlSchemes
            // 
            this.pnlSchemes.Controls.Add(this.btnSelectAll);
            this.pnlSchemes.Controls.Add(this.dtGrvSchemeList);
            this.pnlSchemes.Controls.Add(this.btnOK);
            this.pnlSchemes.Location = new Point(2, 91);
            this.pnlSchemes.Name = "pnlSchemes";
            this.pnlSchemes.Size = new Size(518, 170);
            this.pnlSchemes.TabIndex = 21;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectAll.Location = new Point(331, 144);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new Size(87, 23);
            this.btnSelectAll.TabIndex = 9;
            this.btnSelectAll.Text = "SelectAll";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new EventHandler(this.btnSelectAll_Click);
            // 
            // frmSchemeList
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(518, 261);
            this.ControlBox = false;
            this.Controls.Add(this.pnlSchemes);
            this.Controls.Add(this.pnlControls);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSchemeList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Scheme List";
            this.Load += new EventHandler(this.frmSchemeList_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmSchemeList_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dtGrvSchemeList)).EndInit();
            this.pnlControls.ResumeLayout(false);
            this.pnlControls.PerformLayout();
            this.pnlSchemes.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
