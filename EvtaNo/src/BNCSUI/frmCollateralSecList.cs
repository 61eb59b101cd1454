/*
 * Loads the distinct equity securities flagged as collateral, each with its haircut, into a grid
 * and lets the user pick one. Load keeps the table's DefaultView in _view. Typing in the Security
 * ID box then re-filters and re-sorts that view. Ok or a double-click copies the active row's
 * security ID into Symbol and raises SetSecurityDataSent, so the subscriber can read Symbol.
 * Closing the form clears the MDI parent's reference to it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using FarPoint.Win.Spread;
using System.Security.Permissions;
using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;

namespace EvtaNo.BNCSUI
{
    public class frmCollateralSecList : Form
    {
        #region "Private Variables"

        /// <summary>
        /// Only stored and returned through enumForm; the selection event always passes its own
        /// fixed form value.
        /// </summary>
        private clsConstantsEnums.EnumForms _enumForm = clsConstantsEnums.EnumForms.NONE;

        /// <summary>
        /// Column positions in the grid, which follow the query's column order: SecurityID first,
        /// PledgePercentage second.
        /// </summary>
        const int constSecurityId = 0;
        const int constHaircut = 1;

        /// <summary>
        /// Stays null until Load gets at least one row; PopulateSearchCollateralSecurityData
        /// filters and sorts this view.
        /// </summary>
        private DataView _view = null;

        private IContainer components = null;
        private Label lblSecurity;
        private TextBox txtSecurityId;
        private Button btnOk;
        private Button btnExit;
        private Panel pnlCollateral;
        private FpSpread fpsCollateral;
        private SheetView fpsCollateralSheet;

        #endregion

        #region "Properties"

        public RaldeVia.MiraVex.clsConstantsEnums.EnumForms enumForm
        {
            get
            {
                return _enumForm;
            }

            set
            {
                _enumForm = value;
            }
        }

        private string symbol;

        /// <summary>
        /// Set by btnOk_Click just before the event is raised, so handlers can read the chosen
        /// security from here.
        /// </summary>
        public string Symbol
        {
            get { return symbol; }
            set { symbol = value; }
        }

        protected override CreateParams CreateParams
        {
            [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_COMPOSITED double-buffers painting of the form and its child windows,
                // which cuts flicker when the grid is rebound on each keystroke.
                cp.ExStyle = cp.ExStyle | 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        #endregion

        #region "Constructor"
        public frmCollateralSecList()
        {
            InitializeComponent();
        }

        #endregion

        #region "Events"

        public event SetSecurityData SetSecurityDataSent;
        /// <summary>
        /// Handlers receive the form value the selection is meant for.
        /// </summary>
        public delegate void SetSecurityData(RaldeVia.MiraVex.clsConstantsEnums.EnumForms penumForm);
        private void frmCollateralSecList_Load(object sender, EventArgs e)
        {
            string lstrSqlQuery = string.Empty;

            DataTable dt = new DataTable();
            try
            {
                SettingsManager.SetFormPosition(this, 0);

                Form temp_frm=this;
                clsUICommon.GetFormSettings(ref temp_frm, clsConstantsEnums.EnumFormWindowType.WindowForSearch);

                // DISTINCT shows a security and haircut pair once however often it occurs. The
                // aliases SecurityID and PledgePercentage are the names the later RowFilter and
                // Sort use.
                lstrSqlQuery = "SELECT DISTINCT SEM_SMST_SECURITY_ID as SecurityID, HAIRCUT as PledgePercentage FROM SECURITY_EXCH_MAP " +
                               "WHERE COLLATERAL_FLAG = 'Y' AND INSTRUMENT_NAME = 'EQUITY'";
                dt = clsBALCommon.gobjclsFunction.ExecuteReader(lstrSqlQuery);
                // A null or empty result leaves the grid unbound and _view null.
                if (dt != null && dt.Rows.Count > 0)
                {
                    fpsCollateral.DataSource = null;
                    // _view wraps the same table that is bound, so later filters act on these
                    // rows.
                    _view = dt.DefaultView;
                    fpsCollateral.DataSource = dt;
                    fpsCollateralSheet.Columns[0].Width = 140f;
                    fpsCollateralSheet.Columns[1].Width = 127f;

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLogs,nameof(frmCollateralSecList), "frmCollateralSecList_Load", ex, string.Empty, 
                   clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Request);

            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the SecurityID cell of the highlighted row and trims it, so "ABC " becomes
                // "ABC". Any failure here is logged rather than shown.
                Symbol = fpsCollateralSheet.Cells[fpsCollateralSheet.ActiveRowIndex, constSecurityId].Text.ToString().Trim();
                // Always sends Nse_Amend_Pledge, whatever enumForm holds.
                SetSecurityDataSent((RaldeVia.MiraVex.clsConstantsEnums.EnumForms.Nse_Amend_Pledge));
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLogs,nameof(frmCollateralSecList), "btnOk_Click", ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Request);
            }
        }

        private void fpsCollateral_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            try
            {
                // Double-clicking a cell runs the same code path as pressing Ok.
                btnOk.PerformClick();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLogs,nameof(frmCollateralSecList), "fpsCollateral_DoubleClick", ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.Request);
            }

        }

        private void frmCollateralSecList_FormClosed(object sender, FormClosedEventArgs e)
        {
            { clsMain.gobjFrmMdi.gobjfrmCollateralSecList = null; }
        }

        /// <summary>
        /// Closing raises FormClosed, which then clears this same reference.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            { clsMain.gobjFrmMdi.gobjfrmCollateralSecList.Close(); }
        }
        #endregion

        private void fpsCollateral_CellClick(object sender, CellClickEventArgs e)
        {

        }

        private void txtSecurityId_TextChanged(object sender, EventArgs e)
        {
            string lstrWhereClauses = string.Empty;
            // Empty text leaves the filter empty, and an empty RowFilter shows all rows.
            if (txtSecurityId.Text != string.Empty)
            {
                lstrWhereClauses = "SecurityID";
                // The box upper-cases its input, so typing o'k gives SecurityID like 'O''K%'.
                // Doubling the quote keeps the filter expression valid.
                lstrWhereClauses = lstrWhereClauses + (" like '" + txtSecurityId.Text.Trim().Replace("'", "''") + "%'");
            }
            PopulateSearchCollateralSecurityData(lstrWhereClauses);
        }
        private void PopulateSearchCollateralSecurityData(string pstrWhereClause)
        {
            try
            {
                // If Load found no rows, _view is null; the exception is caught and logged at low
                // criticality.
                _view.RowFilter = pstrWhereClause;
                // Sorts by security ID, then by haircut, both ascending.
                _view.Sort = "SecurityID Asc,PledgePercentage ASC";
                fpsCollateral.DataSource = _view;
                fpsCollateral.ResumeLayout();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLogs,nameof(frmCollateralSecList), "PopulateSearchCollateralSecurityData(string pstrWhereClause)", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Request);
            }
        }

        #region "Designer"

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The sheet starts with ten columns until data binding replaces them. Of the two
        /// ReferenceStyle settings, the later one, A1, takes effect.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSecurity = new Label();
            this.txtSecurityId = new TextBox();
            this.btnOk = new Button();
            this.btnExit = new Button();
            this.pnlCollateral = new Panel();
            this.fpsCollateral = new FpSpread();
            this.fpsCollateralSheet = new SheetView();
            this.pnlCollateral.SuspendLayout();
            ((ISupportInitialize)(this.fpsCollateral)).BeginInit();
            ((ISupportInitialize)(this.fpsCollateralSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSecurity
            // 
            this.lblSecurity.AutoSize = true;
            this.lblSecurity.Location = new Point(3, 9);
            this.lblSecurity.Name = "lblSecurity";
            this.lblSecurity.Size = new Size(72, 13);
            this.lblSecurity.TabIndex = 0;
            this.lblSecurity.Text = "Security ID";
            // 
            // txtSecurityId
            // 
            this.txtSecurityId.CharacterCasing = CharacterCasing.Upper;
            this.txtSecurityId.Location = new Point(79, 6);
            this.txtSecurityId.Name = "txtSecurityId";
            this.txtSecurityId.Size = new Size(106, 21);
            this.txtSecurityId.TabIndex = 1;
            this.txtSecurityId.TextChanged += new EventHandler(this.txtSecurityId_TextChanged);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(191, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(43, 22);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new Point(240, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(40, 22);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // pnlCollateral
            // 
            this.pnlCollateral.Controls.Add(this.fpsCollateral);
            this.pnlCollateral.Location = new Point(0, 35);
            this.pnlCollateral.Name = "pnlCollateral";
            this.pnlCollateral.Size = new Size(290, 139);
            this.pnlCollateral.TabIndex = 116;
            // 
            // fpsCollateral
            // 
            this.fpsCollateral.AccessibleDescription = "fpsCollateral, Sheet1, Row 0, Column 0, ";
            this.fpsCollateral.BorderStyle = BorderStyle.None;
            this.fpsCollateral.Location = new Point(0, 0);
            this.fpsCollateral.Name = "fpsCollateral";
            this.fpsCollateral.Sheets.AddRange(new SheetView[] {
            this.fpsCollateralSheet});
            this.fpsCollateral.Size = new Size(290, 140);
            this.fpsCollateral.TabIndex = 117;
            this.fpsCollateral.CellClick += new CellClickEventHandler(this.fpsCollateral_CellClick);
            this.fpsCollateral.CellDoubleClick += new CellClickEventHandler(this.fpsCollateral_CellDoubleClick);
            // 
            // fpsCollateralSheet
            // 
            this.fpsCollateralSheet.Reset();
            this.fpsCollateralSheet.SheetName = "Sheet1";
            this.fpsCollateralSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsCollateralSheet.ColumnCount = 10;
            this.fpsCollateralSheet.RowHeader.AutoText = HeaderAutoText.Blank;
            this.fpsCollateralSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsCollateralSheet.RowHeader.Visible = false;
            this.fpsCollateralSheet.Rows.Default.Height = 18F;
            this.fpsCollateralSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmCollateralSecList
            // 
            this.AutoScaleDimensions = new SizeF(7F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.AliceBlue;
            this.ClientSize = new Size(290, 174);
            this.ControlBox = false;
            this.Controls.Add(this.pnlCollateral);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtSecurityId);
            this.Controls.Add(this.lblSecurity);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCollateralSecList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Pledge Security List";
            this.Load += new EventHandler(this.frmCollateralSecList_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmCollateralSecList_FormClosed);
            this.pnlCollateral.ResumeLayout(false);
            ((ISupportInitialize)(this.fpsCollateral)).EndInit();
            ((ISupportInitialize)(this.fpsCollateralSheet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
