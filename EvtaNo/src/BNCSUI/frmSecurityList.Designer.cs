using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using RaldeVia.MiraVex;
using FarPoint.Win;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace EvtaNo.BNCSUI
{
    public partial class frmSecurityList
    {

        #region "Object Declaration"
        private IContainer components;
        #endregion

        #region System Generated Fucntion
        protected override CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, UnmanagedCode = true)]
            get
            {
                // Add the WS_EX_COMPOSITED window style
                CreateParams p = base.CreateParams;
                p.ExStyle |= 0x02000000;
                return p;
            }
        }

        #endregion

        #region Windows Form Designer generated code
        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if ((components != null))
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }
        //Required by the Windows Form Designer

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Button btnSearch;
        internal Label lblStrike;
        internal Label lblExpiryDate;
        internal TextBox txtStrike;
        internal Label lblExchange;
        internal ComboBox cboExchange;
        internal Label lblOptType;
        internal ComboBox cboOptType;
        public Label lblInstType;
        internal ComboBox cboInstType;
        public Label lblSymbol;
        public TextBox txtSymbol;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnOk;
        internal System.Windows.Forms.ComboBox cboExpiry;
        private FpSpread fpSecurityList;
        private SheetView fpSecurityList_Sheet1;
        private Panel pnlEquitySearch;
        private RadioButton rdoBSEBloomberg;
        private RadioButton rdoBSEScrip;
        private RadioButton rdoNSEBloomberg;
        private RadioButton rdoNSEScrip;
        private Label lblSecurityName;
        private Label lblSecurityId;
        private TextBox txtExchSecName;
        private TextBox txtInternalSecId;
        private TextBox txtExchSecID;
        private Label lblBloombergcode;
        private TextBox txtBloombergID;
        private Label lblScripCode;
        private FpSpread fpExpiryDate;
        private SheetView fpExpiryDate_Sheet1;
        private Button btnBSE;
        private Button btnNSE;
        private Label lblErrMsg;


        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.fpExpiryDate = new FarPoint.Win.Spread.FpSpread();
            this.fpExpiryDate_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.cboInstType = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblInstType = new System.Windows.Forms.Label();
            this.pnlEquitySearch = new System.Windows.Forms.Panel();
            this.txtBloombergID = new System.Windows.Forms.TextBox();
            this.txtExchSecID = new System.Windows.Forms.TextBox();
            this.txtExchSecName = new System.Windows.Forms.TextBox();
            this.txtInternalSecId = new System.Windows.Forms.TextBox();
            this.rdoNSEBloomberg = new System.Windows.Forms.RadioButton();
            this.rdoNSEScrip = new System.Windows.Forms.RadioButton();
            this.rdoBSEBloomberg = new System.Windows.Forms.RadioButton();
            this.rdoBSEScrip = new System.Windows.Forms.RadioButton();
            this.lblBloombergcode = new System.Windows.Forms.Label();
            this.lblScripCode = new System.Windows.Forms.Label();
            this.lblSecurityName = new System.Windows.Forms.Label();
            this.lblSecurityId = new System.Windows.Forms.Label();
            this.cboExpiry = new System.Windows.Forms.ComboBox();
            this.lblStrike = new System.Windows.Forms.Label();
            this.txtStrike = new System.Windows.Forms.TextBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.fpSecurityList = new FarPoint.Win.Spread.FpSpread();
            this.fpSecurityList_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnBSE = new System.Windows.Forms.Button();
            this.btnNSE = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.pnlSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpExpiryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpExpiryDate_Sheet1)).BeginInit();
            this.pnlEquitySearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSecurityList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSecurityList_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSearch
            // 
            this.pnlSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSearch.Controls.Add(this.fpExpiryDate);
            this.pnlSearch.Controls.Add(this.btnSearch);
            this.pnlSearch.Controls.Add(this.txtSymbol);
            this.pnlSearch.Controls.Add(this.cboExchange);
            this.pnlSearch.Controls.Add(this.cboInstType);
            this.pnlSearch.Controls.Add(this.lblSymbol);
            this.pnlSearch.Controls.Add(this.lblExpiryDate);
            this.pnlSearch.Controls.Add(this.lblExchange);
            this.pnlSearch.Controls.Add(this.lblInstType);
            this.pnlSearch.Location = new System.Drawing.Point(2, 2);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(560, 91);
            this.pnlSearch.TabIndex = 1;
            // 
            // fpExpiryDate
            // 
            this.fpExpiryDate.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpExpiryDate.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpExpiryDate.Location = new System.Drawing.Point(288, 38);
            this.fpExpiryDate.Name = "fpExpiryDate";
            this.fpExpiryDate.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpExpiryDate_Sheet1});
            this.fpExpiryDate.Size = new System.Drawing.Size(89, 21);
            this.fpExpiryDate.TabIndex = 3;
            this.fpExpiryDate.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // fpExpiryDate_Sheet1
            // 
            this.fpExpiryDate_Sheet1.Reset();
            this.fpExpiryDate_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpExpiryDate_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpExpiryDate_Sheet1.ColumnCount = 1;
            this.fpExpiryDate_Sheet1.RowCount = 1;
            this.fpExpiryDate_Sheet1.AutoGenerateColumns = false;
            this.fpExpiryDate_Sheet1.AutoUpdateNotes = false;
            this.fpExpiryDate_Sheet1.ColumnHeader.Columns.Default.Resizable = false;
            this.fpExpiryDate_Sheet1.ColumnHeader.Columns.Default.SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
            this.fpExpiryDate_Sheet1.ColumnHeader.Visible = false;
            this.fpExpiryDate_Sheet1.Columns.Default.Resizable = false;
            this.fpExpiryDate_Sheet1.Columns.Default.SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
            this.fpExpiryDate_Sheet1.Columns.Default.Width = 90F;
            this.fpExpiryDate_Sheet1.DataAutoCellTypes = false;
            this.fpExpiryDate_Sheet1.DataAutoHeadings = false;
            this.fpExpiryDate_Sheet1.DataAutoSizeColumns = false;
            this.fpExpiryDate_Sheet1.RowHeader.Visible = false;
            this.fpExpiryDate_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Location = new System.Drawing.Point(470, 38);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(76, 23);
            this.btnSearch.TabIndex = 4;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSymbol
            // 
            this.txtSymbol.AcceptsReturn = true;
            this.txtSymbol.BackColor = System.Drawing.SystemColors.Window;
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtSymbol.Location = new System.Drawing.Point(15, 38);
            this.txtSymbol.MaxLength = 0;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSymbol.Size = new System.Drawing.Size(101, 21);
            this.txtSymbol.TabIndex = 0;
            this.txtSymbol.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyUp);
            // 
            // cboExchange
            // 
            this.cboExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.ItemHeight = 13;
            this.cboExchange.Location = new System.Drawing.Point(122, 38);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(65, 21);
            this.cboExchange.TabIndex = 1;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // cboInstType
            // 
            this.cboInstType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInstType.FormattingEnabled = true;
            this.cboInstType.Location = new System.Drawing.Point(193, 38);
            this.cboInstType.Name = "cboInstType";
            this.cboInstType.Size = new System.Drawing.Size(89, 21);
            this.cboInstType.TabIndex = 2;
            this.cboInstType.SelectedIndexChanged += new System.EventHandler(this.cboInstType_SelectedIndexChanged);
            // 
            // lblSymbol
            // 
            this.lblSymbol.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSymbol.Location = new System.Drawing.Point(15, 19);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblSymbol.Size = new System.Drawing.Size(69, 14);
            this.lblSymbol.TabIndex = 12;
            this.lblSymbol.Text = "Security Symbol:-";
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExpiryDate
            // 
            this.lblExpiryDate.AutoSize = true;
            this.lblExpiryDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpiryDate.Location = new System.Drawing.Point(288, 20);
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.Size = new System.Drawing.Size(74, 13);
            this.lblExpiryDate.TabIndex = 29;
            this.lblExpiryDate.Text = "Expiry Date";
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(122, 20);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(62, 13);
            this.lblExchange.TabIndex = 27;
            this.lblExchange.Text = "Exchange";
            // 
            // lblInstType
            // 
            this.lblInstType.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInstType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInstType.Location = new System.Drawing.Point(193, 19);
            this.lblInstType.Name = "lblInstType";
            this.lblInstType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblInstType.Size = new System.Drawing.Size(78, 14);
            this.lblInstType.TabIndex = 26;
            this.lblInstType.Text = "Inst Type";
            this.lblInstType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlEquitySearch
            // 
            this.pnlEquitySearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlEquitySearch.Controls.Add(this.txtBloombergID);
            this.pnlEquitySearch.Controls.Add(this.txtExchSecID);
            this.pnlEquitySearch.Controls.Add(this.txtExchSecName);
            this.pnlEquitySearch.Controls.Add(this.txtInternalSecId);
            this.pnlEquitySearch.Controls.Add(this.rdoNSEBloomberg);
            this.pnlEquitySearch.Controls.Add(this.rdoNSEScrip);
            this.pnlEquitySearch.Controls.Add(this.rdoBSEBloomberg);
            this.pnlEquitySearch.Controls.Add(this.rdoBSEScrip);
            this.pnlEquitySearch.Controls.Add(this.lblBloombergcode);
            this.pnlEquitySearch.Controls.Add(this.lblScripCode);
            this.pnlEquitySearch.Controls.Add(this.lblSecurityName);
            this.pnlEquitySearch.Controls.Add(this.lblSecurityId);
            this.pnlEquitySearch.Location = new System.Drawing.Point(2, 2);
            this.pnlEquitySearch.Name = "pnlEquitySearch";
            this.pnlEquitySearch.Size = new System.Drawing.Size(560, 91);
            this.pnlEquitySearch.TabIndex = 1;
            // 
            // txtBloombergID
            // 
            this.txtBloombergID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBloombergID.Location = new System.Drawing.Point(403, 62);
            this.txtBloombergID.Name = "txtBloombergID";
            this.txtBloombergID.Size = new System.Drawing.Size(116, 21);
            this.txtBloombergID.TabIndex = 12;
            this.txtBloombergID.TabStop = false;
            this.txtBloombergID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBloombergId_KeyUp);
            // 
            // txtExchSecID
            // 
            this.txtExchSecID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtExchSecID.Location = new System.Drawing.Point(258, 62);
            this.txtExchSecID.Name = "txtExchSecID";
            this.txtExchSecID.Size = new System.Drawing.Size(116, 21);
            this.txtExchSecID.TabIndex = 9;
            this.txtExchSecID.TabStop = false;
            this.txtExchSecID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtExchSecId_KeyUp);
            // 
            // txtExchSecName
            // 
            this.txtExchSecName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtExchSecName.Location = new System.Drawing.Point(122, 22);
            this.txtExchSecName.Name = "txtExchSecName";
            this.txtExchSecName.Size = new System.Drawing.Size(104, 21);
            this.txtExchSecName.TabIndex = 6;
            this.txtExchSecName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtExchSecName_KeyUp);
            // 
            // txtInternalSecId
            // 
            this.txtInternalSecId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInternalSecId.Location = new System.Drawing.Point(12, 22);
            this.txtInternalSecId.Name = "txtInternalSecId";
            this.txtInternalSecId.Size = new System.Drawing.Size(104, 21);
            this.txtInternalSecId.TabIndex = 5;
            this.txtInternalSecId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtInternalSecId_KeyUp);
            // 
            // rdoNSEBloomberg
            // 
            this.rdoNSEBloomberg.AutoSize = true;
            this.rdoNSEBloomberg.Location = new System.Drawing.Point(403, 24);
            this.rdoNSEBloomberg.Name = "rdoNSEBloomberg";
            this.rdoNSEBloomberg.Size = new System.Drawing.Size(154, 17);
            this.rdoNSEBloomberg.TabIndex = 11;
            this.rdoNSEBloomberg.Text = "NSE Bloomberg Series";
            this.rdoNSEBloomberg.UseVisualStyleBackColor = true;
            this.rdoNSEBloomberg.CheckedChanged += new System.EventHandler(this.rdoNSEBloomberg_CheckedChanged);
            // 
            // rdoNSEScrip
            // 
            this.rdoNSEScrip.AutoSize = true;
            this.rdoNSEScrip.Location = new System.Drawing.Point(258, 24);
            this.rdoNSEScrip.Name = "rdoNSEScrip";
            this.rdoNSEScrip.Size = new System.Drawing.Size(136, 17);
            this.rdoNSEScrip.TabIndex = 8;
            this.rdoNSEScrip.Text = "NSE Symbol-Series";
            this.rdoNSEScrip.UseVisualStyleBackColor = true;
            this.rdoNSEScrip.CheckedChanged += new System.EventHandler(this.rdoNSEScrip_CheckedChanged);
            // 
            // rdoBSEBloomberg
            // 
            this.rdoBSEBloomberg.AutoSize = true;
            this.rdoBSEBloomberg.Location = new System.Drawing.Point(403, 4);
            this.rdoBSEBloomberg.Name = "rdoBSEBloomberg";
            this.rdoBSEBloomberg.Size = new System.Drawing.Size(154, 17);
            this.rdoBSEBloomberg.TabIndex = 10;
            this.rdoBSEBloomberg.Text = "BSE Bloomberg Series";
            this.rdoBSEBloomberg.UseVisualStyleBackColor = true;
            this.rdoBSEBloomberg.CheckedChanged += new System.EventHandler(this.rdoBSEBloomberg_CheckedChanged);
            // 
            // rdoBSEScrip
            // 
            this.rdoBSEScrip.AutoSize = true;
            this.rdoBSEScrip.Location = new System.Drawing.Point(258, 3);
            this.rdoBSEScrip.Name = "rdoBSEScrip";
            this.rdoBSEScrip.Size = new System.Drawing.Size(138, 17);
            this.rdoBSEScrip.TabIndex = 7;
            this.rdoBSEScrip.Text = "BSE Id-Scrip-Group";
            this.rdoBSEScrip.UseVisualStyleBackColor = true;
            this.rdoBSEScrip.CheckedChanged += new System.EventHandler(this.rdoBSEScrip_CheckedChanged);
            // 
            // lblBloombergcode
            // 
            this.lblBloombergcode.AutoSize = true;
            this.lblBloombergcode.Location = new System.Drawing.Point(400, 46);
            this.lblBloombergcode.Name = "lblBloombergcode";
            this.lblBloombergcode.Size = new System.Drawing.Size(103, 13);
            this.lblBloombergcode.TabIndex = 11;
            this.lblBloombergcode.Text = "Bloomberg Code";
            // 
            // lblScripCode
            // 
            this.lblScripCode.AutoSize = true;
            this.lblScripCode.Location = new System.Drawing.Point(256, 46);
            this.lblScripCode.Name = "lblScripCode";
            this.lblScripCode.Size = new System.Drawing.Size(93, 13);
            this.lblScripCode.TabIndex = 9;
            this.lblScripCode.Text = "Id-Scrip-Group";
            // 
            // lblSecurityName
            // 
            this.lblSecurityName.AutoSize = true;
            this.lblSecurityName.Location = new System.Drawing.Point(122, 4);
            this.lblSecurityName.Name = "lblSecurityName";
            this.lblSecurityName.Size = new System.Drawing.Size(91, 13);
            this.lblSecurityName.TabIndex = 7;
            this.lblSecurityName.Text = "Security &Name";
            // 
            // lblSecurityId
            // 
            this.lblSecurityId.AutoSize = true;
            this.lblSecurityId.Location = new System.Drawing.Point(12, 6);
            this.lblSecurityId.Name = "lblSecurityId";
            this.lblSecurityId.Size = new System.Drawing.Size(72, 13);
            this.lblSecurityId.TabIndex = 6;
            this.lblSecurityId.Text = "Security &ID";
            // 
            // cboExpiry
            // 
            this.cboExpiry.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExpiry.FormattingEnabled = true;
            this.cboExpiry.Location = new System.Drawing.Point(3, 284);
            this.cboExpiry.Name = "cboExpiry";
            this.cboExpiry.Size = new System.Drawing.Size(54, 21);
            this.cboExpiry.TabIndex = 32;
            this.cboExpiry.Visible = false;
            this.cboExpiry.SelectedIndexChanged += new System.EventHandler(this.cboExpiry_SelectedIndexChanged);
            // 
            // lblStrike
            // 
            this.lblStrike.AutoSize = true;
            this.lblStrike.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStrike.Location = new System.Drawing.Point(169, 288);
            this.lblStrike.Name = "lblStrike";
            this.lblStrike.Size = new System.Drawing.Size(41, 13);
            this.lblStrike.TabIndex = 30;
            this.lblStrike.Text = "Strike";
            this.lblStrike.Visible = false;
            // 
            // txtStrike
            // 
            this.txtStrike.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStrike.Location = new System.Drawing.Point(216, 284);
            this.txtStrike.Name = "txtStrike";
            this.txtStrike.Size = new System.Drawing.Size(53, 21);
            this.txtStrike.TabIndex = 24;
            this.txtStrike.Visible = false;
            this.txtStrike.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtStrike_KeyUp);
            // 
            // lblOptType
            // 
            this.lblOptType.AutoSize = true;
            this.lblOptType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptType.Location = new System.Drawing.Point(60, 288);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(59, 13);
            this.lblOptType.TabIndex = 28;
            this.lblOptType.Text = "Opt Type";
            this.lblOptType.Visible = false;
            // 
            // cboOptType
            // 
            this.cboOptType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new System.Drawing.Point(121, 284);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(45, 21);
            this.cboOptType.TabIndex = 25;
            this.cboOptType.Visible = false;
            this.cboOptType.SelectedIndexChanged += new System.EventHandler(this.cboOptType_SelectedIndexChanged);
            // 
            // fpSecurityList
            // 
            this.fpSecurityList.AccessibleDescription = "fpsDepthChain, Sheet1, Row 0, Column 0, ";
            this.fpSecurityList.BackColor = System.Drawing.SystemColors.Control;
            this.fpSecurityList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpSecurityList.Location = new System.Drawing.Point(2, 97);
            this.fpSecurityList.Name = "fpSecurityList";
            this.fpSecurityList.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSecurityList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSecurityList_Sheet1});
            this.fpSecurityList.Size = new System.Drawing.Size(560, 181);
            this.fpSecurityList.TabIndex = 15;
            this.fpSecurityList.Advance += new FarPoint.Win.Spread.AdvanceEventHandler(this.fpSecurityList_Advance);
            this.fpSecurityList.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSecurityList_CellClick);
            this.fpSecurityList.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.frmSecurityList_CellDoubleClick);
            // 
            // fpSecurityList_Sheet1
            // 
            this.fpSecurityList_Sheet1.Reset();
            this.fpSecurityList_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSecurityList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSecurityList_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSecurityList_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSecurityList_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSecurityList_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSecurityList_Sheet1.Rows.Default.Height = 18F;
            this.fpSecurityList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(486, 282);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(76, 23);
            this.btnClose.TabIndex = 38;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(404, 282);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(76, 23);
            this.btnOk.TabIndex = 37;
            this.btnOk.Text = "Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnBSE
            // 
            this.btnBSE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBSE.Location = new System.Drawing.Point(346, 282);
            this.btnBSE.Name = "btnBSE";
            this.btnBSE.Size = new System.Drawing.Size(55, 23);
            this.btnBSE.TabIndex = 36;
            this.btnBSE.Text = "BSE";
            this.btnBSE.UseVisualStyleBackColor = true;
            this.btnBSE.Click += new System.EventHandler(this.btnBSE_Click);
            // 
            // btnNSE
            // 
            this.btnNSE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNSE.Location = new System.Drawing.Point(285, 282);
            this.btnNSE.Name = "btnNSE";
            this.btnNSE.Size = new System.Drawing.Size(56, 23);
            this.btnNSE.TabIndex = 35;
            this.btnNSE.Text = "NSE";
            this.btnNSE.UseVisualStyleBackColor = true;
            this.btnNSE.Click += new System.EventHandler(this.btnNSE_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.Location = new System.Drawing.Point(9, 286);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(0, 13);
            this.lblErrMsg.TabIndex = 37;
            // 
            // frmSecurityList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(564, 307);
            this.ControlBox = false;
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnNSE);
            this.Controls.Add(this.btnBSE);
            this.Controls.Add(this.fpSecurityList);
            this.Controls.Add(this.cboExpiry);
            this.Controls.Add(this.txtStrike);
            this.Controls.Add(this.cboOptType);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lblStrike);
            this.Controls.Add(this.lblOptType);
            this.Controls.Add(this.pnlEquitySearch);
            this.Controls.Add(this.pnlSearch);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSecurityList";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Security List";
            this.Load += new System.EventHandler(this.frmSecurityList_Load);
            this.Activated += new System.EventHandler(this.frmSecurityList_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSecurityList_KeyDown);
            this.pnlSearch.ResumeLayout(false);
            this.pnlSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpExpiryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpExpiryDate_Sheet1)).EndInit();
            this.pnlEquitySearch.ResumeLayout(false);
            this.pnlEquitySearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSecurityList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSecurityList_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
