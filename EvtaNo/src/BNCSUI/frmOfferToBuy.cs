/*
 * Shows the offers whose start-to-end window contains the current trading date held by the login
 * object, lets the user narrow them by company name and passes the chosen row to the MDI parent
 * for order entry. On load, PopulateOfferDetails queries OFB_SECURITY_MASTER once, decodes the
 * coded columns, appends numeric copies of the four date columns and keeps the result in _view.
 * Each key released in the name box re-filters that same view through PopulateSearchOfferData
 * instead of querying again. Header sorts on date columns are redirected to the numeric copies so
 * dates order by time. GetSnapShot exposes the active row's company, offer type and status to
 * callers, and every handler logs and swallows its own exceptions.
 */
namespace EvtaNo.BNCSUI
{
    using RaldeVia.MiraVex;
    using RaldeVia.BRAVERELComponentLayer;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.CellType;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmOfferToBuy : Form
    {
        /// <summary>
        /// Set only by the second constructor; stays null when the parameterless constructor is
        /// used.
        /// </summary>
        private clsSocketLayer mobjSocketLayer;

        /// <summary>
        /// After a load that finds rows this is the query table's DefaultView; searches change its
        /// RowFilter and Sort and bind a ToTable copy, so the grid never holds the view's own
        /// table.
        /// </summary>
        private DataView _view;
        private IContainer components;
        public GroupBox grpOTBList;
        private TextBox txtOfferName;
        private Label lbOfferName;
        public FpSpread fpSprOfferToBuy;
        private SheetView fpSprOfferToBuy_Sheet1;
        private Label lblError;
        private Button btnCancel;
        public Button btnPlaceOrder;

        /// <summary>
        /// Demands unmanaged-code permission before reading the base parameters, then ORs one extra
        /// extended window style bit into them so the window is created with it.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x2000000;
                return createParams;
            }
        }

        public frmOfferToBuy()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Any failure in designer setup is logged and swallowed, leaving the socket layer
        /// unassigned.
        /// </summary>
        public frmOfferToBuy(clsSocketLayer mobjSocketLayer)
        {
            try
            {
                this.InitializeComponent();
                this.mobjSocketLayer = mobjSocketLayer;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuy", "frmOfferToBuy(clsSocketLayer mobjSocketLayer)", ex, "", clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// ReleaseMyForm runs before Close because Close raises FormClosed, which clears the
        /// parent's reference to this form.
        /// </summary>
        private void btnCancelNew_Click(object sender, EventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuy", "btnCancelNew_Click", ex, "", clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// _view is created before InitializeSpreadSetting so it is not null even when the query
        /// finds no rows and PopulateOfferDetails returns early.
        /// </summary>
        private void frmOfferToBuy_Load(object sender, EventArgs e)
        {
            try
            {
                Form targetForm = this;
                EvtaNo.BNCSUI.clsUICommon.GetFormSettings(ref targetForm, clsConstantsEnums.EnumFormWindowType.Fixed);
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.LeftTop);
                this._view = new DataView();
                this.InitializeSpreadSetting();
                // Attaches the shared key filter, which by its name limits typing to letters,
                // digits and spaces; CharacterCasing.Upper set in the designer also upper-cases
                // the text.
                this.txtOfferName.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAlphaNumberSpace);
                this.txtOfferName.Text = "";
                this.txtOfferName.Focus();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuy", "frmOfferToBuy_Load", ex, "", clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Clears the shared loaded flag and the parent's field for this form so that state no
        /// longer points at a closed window.
        /// </summary>
        private void frmOfferToBuy_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                clsVariables.isOTBLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmOfferToBuy = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuy", "frmOfferToBuy_FormClosed", ex, "", clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Loads data first, because the row-count check and the per-row heights below depend on
        /// what PopulateOfferDetails bound.
        /// </summary>
        private void InitializeSpreadSetting()
        {
            try
            {
                this.PopulateOfferDetails();
                this.fpSprOfferToBuy_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                this.fpSprOfferToBuy_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                this.fpSprOfferToBuy_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
                // Restores column settings saved under the key "OfferList";
                // PopulateSearchOfferData uses the same key after each rebind.
                SettingsManager.LoadFarPointColumnSettting(this.fpSprOfferToBuy_Sheet1, "OfferList");
                // With no rows bound the cell types and heights are skipped; with rows, company
                // and acquirer columns (0 and 1) wrap up to 200 characters and each non-empty row
                // is made 30 high to fit two lines.
                if (this.fpSprOfferToBuy_Sheet1.Rows.Count > 0)
                {
                    TextCellType celltype = new TextCellType
                    {
                        Multiline = true,
                        WordWrap = true,
                        MaxLength = 200
                    };
                    this.fpSprOfferToBuy_Sheet1.Columns[0].CellType = celltype;
                    this.fpSprOfferToBuy_Sheet1.Columns[1].CellType = celltype;
                    for (int i = 0; i < this.fpSprOfferToBuy_Sheet1.NonEmptyRowCount; i++)
                    {
                        this.fpSprOfferToBuy_Sheet1.SetRowHeight(i, 30);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuy", "InitializeSpreadSetting", ex, "", clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Queries current offers, decodes them, adds sortable date columns and binds the result;
        /// Place Order is enabled only when at least one row comes back.
        /// </summary>
        private void PopulateOfferDetails()
        {
            string selectStatement = string.Empty;
            DataTable dataTable = new DataTable();
            try
            {
                // The login date is written as dd-MM-yyyy and the SQL reorders it with substr into
                // yyyy-MM-dd inside date(), so both sides compare as ISO dates.
                string queryDate = clsBALCommon.gobjclsLogin.CurrentCmDate.ToString("dd-MM-yyyy");
                string todate = "date(substr('" + queryDate + "', 7, 4) || '-' || substr('" + queryDate + "', 4, 2) || '-' || substr('" + queryDate + "', 1, 2))";
                // Stored OSM_START_DATE and OSM_END_DATE are rearranged with the same substr
                // positions (year at 7, month at 4, day at 1); an offer is kept when start <=
                // current date <= end.
                selectStatement = "select OSM_COMPANY_NAME,OSM_ACQUIRER_NAME,OSM_EXCH_ID,OSM_OFB_TYPE,OSM_ISSUE_TYPE,OSM_RECORD_DATE,OSM_START_DATE,OSM_END_DATE,OSM_FLOOR_PRICE,OSM_STATUS,OSM_SETTLEMENT_DATE from OFB_SECURITY_MASTER where date(substr(OSM_END_DATE, 7, 4) || '-' || substr(OSM_END_DATE, 4, 2) || '-' || substr(OSM_END_DATE, 1, 2)) >=" + todate + " and date(substr(OSM_START_DATE, 7, 4) || '-' || substr(OSM_START_DATE, 4, 2) || '-' || substr(OSM_START_DATE, 1, 2))  <=" + todate;
                dataTable = clsBALCommon.gobjclsFunction.ExecuteReader(selectStatement);
                if (dataTable != null)
                {
                    // Unbinds the grid before the table is changed or a new one is bound.
                    this.fpSprOfferToBuy.DataSource = null;
                    if (dataTable.Rows.Count > 0)
                    {
                        // The four Unix columns land after the eleven selected ones, at indexes 11
                        // to 14, which the auto-sort handler depends on.
                        dataTable.Columns.Add("OSM_RECORD_DATE_Unix", typeof(long));
                        dataTable.Columns.Add("OSM_START_DATE_Unix", typeof(long));
                        dataTable.Columns.Add("OSM_END_DATE_Unix", typeof(long));
                        dataTable.Columns.Add("OSM_SETTLEMENT_DATE_Unix", typeof(long));
                        // Replaces the stored codes for offer type, issue type and status with
                        // their decoded text, so the grid, the sort and GetSnapShot all see
                        // decoded values.
                        for (int i = 0; i <= dataTable.Rows.Count - 1; i++)
                        {
                            dataTable.Rows[i]["OSM_OFB_TYPE"] = clsBALCommon.gobjclsFunction.decodeOfferType(dataTable.Rows[i]["OSM_OFB_TYPE"].ToString().Trim());
                            dataTable.Rows[i]["OSM_ISSUE_TYPE"] = clsBALCommon.gobjclsFunction.getIssueType(dataTable.Rows[i]["OSM_ISSUE_TYPE"].ToString().Trim());
                            dataTable.Rows[i]["OSM_STATUS"] = clsBALCommon.gobjclsFunction.getOfferStatus(dataTable.Rows[i]["OSM_STATUS"].ToString().Trim());
                            DateTime result = new DateTime();
                            // A date that does not parse leaves its Unix cell DBNull; each
                            // TryParse uses a fresh result so one row's date never carries into
                            // another column.
                            if (DateTime.TryParse(dataTable.Rows[i]["OSM_RECORD_DATE"].ToString(), out result))
                            {
                                dataTable.Rows[i]["OSM_RECORD_DATE_Unix"] = clsBALCommon.gobjclsFunction.GetUnixDate(result);
                            }
                            result = new DateTime();
                            if (DateTime.TryParse(dataTable.Rows[i]["OSM_START_DATE"].ToString(), out result))
                            {
                                dataTable.Rows[i]["OSM_START_DATE_Unix"] = clsBALCommon.gobjclsFunction.GetUnixDate(result);
                            }
                            result = new DateTime();
                            if (DateTime.TryParse(dataTable.Rows[i]["OSM_END_DATE"].ToString(), out result))
                            {
                                dataTable.Rows[i]["OSM_END_DATE_Unix"] = clsBALCommon.gobjclsFunction.GetUnixDate(result);
                            }
                            result = new DateTime();
                            if (DateTime.TryParse(dataTable.Rows[i]["OSM_SETTLEMENT_DATE"].ToString(), out result))
                            {
                                dataTable.Rows[i]["OSM_SETTLEMENT_DATE_Unix"] = clsBALCommon.gobjclsFunction.GetUnixDate(result);
                            }
                        }
                        this.btnPlaceOrder.Enabled = true;
                    }
                    else
                    {
                        // Returns before _view is replaced, so it stays the table-less DataView
                        // made in Load.
                        this.btnPlaceOrder.Enabled = false;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Sorting by decoded offer type then end-date number groups offers by type and
                    // lists the earliest-ending first within each group.
                    this._view = new DataView();
                    this._view = dataTable.DefaultView;
                    this._view.Sort = "OSM_OFB_TYPE,OSM_END_DATE_Unix";
                    this.fpSprOfferToBuy.DataSource = this._view.ToTable();
                    this.fpSprOfferToBuy_Sheet1.DataAutoSizeColumns = false;
                    this.fpSprOfferToBuy_Sheet1.DataAutoCellTypes = false;
                    this.fpSprOfferToBuy.AllowColumnMove = false;
                    this.fpSprOfferToBuy.AllowCellOverflow = false;
                    // Enables header-click sorting on every column; the date columns are then
                    // re-sorted in fpSprOfferToBuy_AutoSortedColumn.
                    this.fpSprOfferToBuy_Sheet1.Columns[0, this.fpSprOfferToBuy_Sheet1.ColumnCount - 1].AllowAutoSort = true;
                    // Overrides the dark blue header colour set in InitializeComponent.
                    this.fpSprOfferToBuy_Sheet1.ColumnHeader.DefaultStyle.BackColor = Color.Red;
                    this.Focus();
                    this.fpSprOfferToBuy.Focus();
                    
                }
                else
                {
                    this.btnPlaceOrder.Enabled = false;
                    clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.GetResourceString("NODATAFOUND_ERRMSG"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuy", "PopulateOfferDetails", ex, "", clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Proceeds only when the active row has data; otherwise shows the error label, which stays
        /// visible afterwards because later key presses only clear its text.
        /// </summary>
        private void btnPlaceOrder_Click(object sender, EventArgs e)
        {
            try {
                if (!clsBALCommon.gobjclsFunction.IsRowBlank(this.fpSprOfferToBuy, this.fpSprOfferToBuy_Sheet1.ActiveRowIndex)) {
                    // Order entry itself happens in the MDI parent; this form only confirms that a
                    // row is selected.
                    clsMain.gobjFrmMdi.CallOfferOrderEntry(sender, e);
                    return;
                }
                this.lblError.Visible = true;
                this.lblError.Text = "Please select a row";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuy", "btnPlaceOrder_Click", ex, "", clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Rebuilds the company-name filter on each key release and re-filters the loaded view,
        /// with no new query.
        /// </summary>
        private void txtOfferName_KeyUp(object sender, KeyEventArgs e)
        {
            this.lblError.Text = string.Empty;
            string whereClause = string.Empty;
            string columnName = "OSM_COMPANY_NAME";
            try
            {
                // Single quotes are doubled so the typed text stays inside the LIKE literal; for
                // example AB'C becomes OSM_COMPANY_NAME like '%AB''C%'.
                if (this.txtOfferName.Text != string.Empty)
                {
                    whereClause = columnName + " like '%" + this.txtOfferName.Text.Trim().Replace("'", "''") + "%'";
                }
                else if (this.txtOfferName.Text == string.Empty)
                {
                    // An empty box gives like '%', which matches every row whose company name is
                    // not null.
                    whereClause = columnName + " like '%'";
                }
                // Auto-sort is off while the sheet is rebound and on again afterwards, so the
                // rebind is not sorted by header state.
                this.fpSprOfferToBuy_Sheet1.Columns[0, this.fpSprOfferToBuy_Sheet1.ColumnCount - 1].AllowAutoSort = false;
                this.PopulateSearchOfferData(whereClause);
                this.fpSprOfferToBuy_Sheet1.Columns[0, this.fpSprOfferToBuy_Sheet1.ColumnCount - 1].AllowAutoSort = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuy", "txtOfferName_KeyUp", ex, "", clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Applies the filter and the default sort to _view, then rebinds the sheet to a copy and
        /// reapplies the settings that a fresh bind resets.
        /// </summary>
        private void PopulateSearchOfferData(string pstrWhereClause)
        {
            DataTable table = new DataTable();
            try
            {
                this._view.RowFilter = pstrWhereClause;
                this._view.Sort = "OSM_OFB_TYPE,OSM_END_DATE_Unix";
                // ToTable gives a copy holding only the filtered rows in sorted order, including
                // the hidden Unix columns needed for date sorting.
                table = this._view.ToTable();
                if (table != null)
                {
                    if (table.Rows.Count != 0)
                    {
                        // Selection and rows are cleared first so no selection refers to a row of
                        // the previous data.
                        this.fpSprOfferToBuy_Sheet1.ClearSelection();
                        this.fpSprOfferToBuy_Sheet1.Rows.Clear();
                        this.fpSprOfferToBuy_Sheet1.DataSource = table;
                        this.fpSprOfferToBuy_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                        this.fpSprOfferToBuy_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                        this.fpSprOfferToBuy_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.ExtendedSelect;
                        SettingsManager.LoadFarPointColumnSettting(this.fpSprOfferToBuy_Sheet1, "OfferList");
                        TextCellType celltype = new TextCellType
                        {
                            Multiline = true,
                            WordWrap = true,
                            MaxLength = 200
                        };
                        this.fpSprOfferToBuy_Sheet1.Columns[0].CellType = celltype;
                        this.fpSprOfferToBuy_Sheet1.Columns[1].CellType = celltype;
                        for (int i = 0; i < this.fpSprOfferToBuy_Sheet1.NonEmptyRowCount; i++)
                        {
                            this.fpSprOfferToBuy_Sheet1.SetRowHeight(i, 30);
                        }
                        // The new rows follow the default sort, not any header sort the user
                        // chose, so an existing sort arrow is removed to avoid showing a false
                        // order.
                        if (this.fpSprOfferToBuy_Sheet1.ColumnAutoSorted >= 0)
                        {
                            this.fpSprOfferToBuy_Sheet1.Columns[this.fpSprOfferToBuy_Sheet1.ColumnAutoSorted].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
                        }
                        this.btnPlaceOrder.Enabled = true;
                    }
                    else
                    {
                        // With no matching rows the sheet is emptied and Place Order disabled
                        // until a later search finds rows.
                        this.btnPlaceOrder.Enabled = false;
                        this.fpSprOfferToBuy_Sheet1.Rows.Clear();
                    }
                    
                }
                else
                {
                    this.btnPlaceOrder.Enabled = false;
                    this.fpSprOfferToBuy_Sheet1.Rows.Clear();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuy", "PopulateSearchOfferData(string pstrWhereClause)", ex, "", clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// F2 acts as Place Order, including its check for a selected row; F3 asks the MDI parent
        /// to open the offer query.
        /// </summary>
        private void fpSprOfferToBuy_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F2)
                {
                    this.btnPlaceOrder_Click(sender, e);
                }
                else if (e.KeyCode == Keys.F3)
                {
                    clsMain.gobjFrmMdi.CallOfferQuery(sender, e);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuy", "fpSprOfferToBuy_KeyDown", ex, "", clsConstantsEnums.EnumCriticality.Debug, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.None);
            }
        }
        /// <summary>
        /// Reads three columns of the active row; on an exception it logs at Info level and returns
        /// whatever fields were already set.
        /// </summary>
        public OfferOrderSnapShot GetSnapShot()
        {
            OfferOrderSnapShot shot = default(OfferOrderSnapShot);
            try {
                // Columns 0, 3 and 9 are company name, decoded offer type and decoded status, by
                // their position in the SELECT.
                shot.CompanyName = this.fpSprOfferToBuy_Sheet1.Cells[this.fpSprOfferToBuy_Sheet1.ActiveRowIndex, this.fpSprOfferToBuy_Sheet1.Columns[0].Index].Text;
                shot.OfferType = this.fpSprOfferToBuy_Sheet1.Cells[this.fpSprOfferToBuy_Sheet1.ActiveRowIndex, this.fpSprOfferToBuy_Sheet1.Columns[3].Index].Text;
                shot.OfferStatus = this.fpSprOfferToBuy_Sheet1.Cells[this.fpSprOfferToBuy_Sheet1.ActiveRowIndex, this.fpSprOfferToBuy_Sheet1.Columns[9].Index].Text;
                return shot;
            }
            catch (Exception ex) {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuy", "GetSnapShot", ex, "", clsConstantsEnums.EnumCriticality.Info, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.None);
            }
            return shot;
        }

        /// <summary>
        /// After the grid sorts a column, the four date-text columns are sorted again by their
        /// numeric copies so they order by time rather than as text.
        /// </summary>
        private void fpSprOfferToBuy_AutoSortedColumn(object sender, AutoSortedColumnEventArgs e)
        {
            bool ascending = false;
            try {
                if (e.Ascending) {
                    ascending = true;
                }
                // Mapping follows the SELECT order: record date 5 to 11, start 6 to 12, end 7 to
                // 13, settlement 10 to 14; other columns keep the grid's own sort.
                if (e.Column == 5) {
                    this.fpSprOfferToBuy_Sheet1.SortRows(this.fpSprOfferToBuy_Sheet1.Columns[11].Index, ascending, false);
                    return;
                }
                if (e.Column == 6) {
                    this.fpSprOfferToBuy_Sheet1.SortRows(this.fpSprOfferToBuy_Sheet1.Columns[12].Index, ascending, false);
                    return;
                }
                if (e.Column == 7) {
                    this.fpSprOfferToBuy_Sheet1.SortRows(this.fpSprOfferToBuy_Sheet1.Columns[13].Index, ascending, false);
                    return;
                }
                if (e.Column == 10) {
                    this.fpSprOfferToBuy_Sheet1.SortRows(this.fpSprOfferToBuy_Sheet1.Columns[14].Index, ascending, false);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Application, "frmOfferToBuy", "fpSprOfferToBuy_AutoSortedColumn", ex, "", clsConstantsEnums.EnumCriticality.Info, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        private void fpSprOfferToBuy_AutoSortingColumn(object sender, AutoSortingColumnEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; the sheet starts with 10 columns and 8 rows until data is bound,
        /// keeps its first column frozen, and Enter and Escape trigger Place Order and Cancel
        /// because they are set as AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpOTBList = new System.Windows.Forms.GroupBox();
            this.txtOfferName = new System.Windows.Forms.TextBox();
            this.lbOfferName = new System.Windows.Forms.Label();
            this.fpSprOfferToBuy = new FarPoint.Win.Spread.FpSpread();
            this.fpSprOfferToBuy_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.lblError = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPlaceOrder = new System.Windows.Forms.Button();
            this.grpOTBList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprOfferToBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprOfferToBuy_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // grpOTBList
            // 
            this.grpOTBList.Controls.Add(this.txtOfferName);
            this.grpOTBList.Controls.Add(this.lbOfferName);
            this.grpOTBList.Controls.Add(this.fpSprOfferToBuy);
            this.grpOTBList.Location = new System.Drawing.Point(4, 3);
            this.grpOTBList.Name = "grpOTBList";
            this.grpOTBList.Size = new System.Drawing.Size(918, 240);
            this.grpOTBList.TabIndex = 8;
            this.grpOTBList.TabStop = false;
            // 
            // txtOfferName
            // 
            this.txtOfferName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOfferName.Location = new System.Drawing.Point(116, 13);
            this.txtOfferName.Name = "txtOfferName";
            this.txtOfferName.Size = new System.Drawing.Size(313, 21);
            this.txtOfferName.TabIndex = 1;
            this.txtOfferName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtOfferName_KeyUp);
            // 
            // lbOfferName
            // 
            this.lbOfferName.AutoSize = true;
            this.lbOfferName.Location = new System.Drawing.Point(6, 17);
            this.lbOfferName.Name = "lbOfferName";
            this.lbOfferName.Size = new System.Drawing.Size(108, 13);
            this.lbOfferName.TabIndex = 23;
            this.lbOfferName.Text = "Company Name: ";
            // 
            // fpSprOfferToBuy
            // 
            this.fpSprOfferToBuy.AccessibleDescription = "fpSprOfferToBuy, Sheet1, Row 0, Column 0, ";
            this.fpSprOfferToBuy.BackColor = System.Drawing.SystemColors.Control;
            this.fpSprOfferToBuy.Location = new System.Drawing.Point(2, 38);
            this.fpSprOfferToBuy.Name = "fpSprOfferToBuy";
            this.fpSprOfferToBuy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSprOfferToBuy.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprOfferToBuy_Sheet1});
            this.fpSprOfferToBuy.Size = new System.Drawing.Size(913, 199);
            this.fpSprOfferToBuy.TabIndex = 2;
            this.fpSprOfferToBuy.AutoSortingColumn += new FarPoint.Win.Spread.AutoSortingColumnEventHandler(this.fpSprOfferToBuy_AutoSortingColumn);
            this.fpSprOfferToBuy.AutoSortedColumn += new FarPoint.Win.Spread.AutoSortedColumnEventHandler(this.fpSprOfferToBuy_AutoSortedColumn);
            this.fpSprOfferToBuy.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSprOfferToBuy_KeyDown);
            this.fpSprOfferToBuy.SetViewportLeftColumn(0, 0, 1);
            this.fpSprOfferToBuy.SetActiveViewport(0, 0, -1);
            // 
            // fpSprOfferToBuy_Sheet1
            // 
            this.fpSprOfferToBuy_Sheet1.Reset();
            this.fpSprOfferToBuy_Sheet1.SheetName = "Sheet1";
            this.fpSprOfferToBuy_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprOfferToBuy_Sheet1.ColumnCount = 10;
            this.fpSprOfferToBuy_Sheet1.RowCount = 8;
            this.fpSprOfferToBuy_Sheet1.RowHeader.ColumnCount = 0;
            this.fpSprOfferToBuy_Sheet1.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Professional1;
            this.fpSprOfferToBuy_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprOfferToBuy_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprOfferToBuy_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprOfferToBuy_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprOfferToBuy_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprOfferToBuy_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprOfferToBuy_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprOfferToBuy_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprOfferToBuy_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprOfferToBuy_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSprOfferToBuy_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpSprOfferToBuy_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprOfferToBuy_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSprOfferToBuy_Sheet1.FrozenColumnCount = 1;
            this.fpSprOfferToBuy_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprOfferToBuy_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSprOfferToBuy_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprOfferToBuy_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprOfferToBuy_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprOfferToBuy_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprOfferToBuy_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprOfferToBuy_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprOfferToBuy_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprOfferToBuy_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprOfferToBuy_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprOfferToBuy_Sheet1.SheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprOfferToBuy_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprOfferToBuy_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprOfferToBuy_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprOfferToBuy_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprOfferToBuy_Sheet1.StartingColumnNumber = 0;
            this.fpSprOfferToBuy_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(9, 252);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(36, 13);
            this.lblError.TabIndex = 6;
            this.lblError.Text = "Error";
            this.lblError.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(830, 247);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancelNew_Click);
            // 
            // btnPlaceOrder
            // 
            this.btnPlaceOrder.Location = new System.Drawing.Point(736, 247);
            this.btnPlaceOrder.Name = "btnPlaceOrder";
            this.btnPlaceOrder.Size = new System.Drawing.Size(87, 23);
            this.btnPlaceOrder.TabIndex = 3;
            this.btnPlaceOrder.Text = "Place Order";
            this.btnPlaceOrder.UseVisualStyleBackColor = true;
            this.btnPlaceOrder.Click += new System.EventHandler(this.btnPlaceOrder_Click);
            // 
            // frmOfferToBuy
            // 
            this.AcceptButton = this.btnPlaceOrder;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(924, 275);
            this.ControlBox = false;
            this.Controls.Add(this.grpOTBList);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPlaceOrder);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOfferToBuy";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Offer List";
 
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOfferToBuy_FormClosed);
            this.Load += new System.EventHandler(this.frmOfferToBuy_Load);
            this.grpOTBList.ResumeLayout(false);
            this.grpOTBList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprOfferToBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprOfferToBuy_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
