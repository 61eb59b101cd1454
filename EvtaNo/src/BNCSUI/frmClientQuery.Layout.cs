namespace EvtaNo.BNCSUI
{
    partial class frmClientQuery
    {
        /// <summary>
        /// Creates the controls that no other piece creates, puts them in plain rows (label and
        /// field side by side, grids across, buttons below) and wires the handlers of the pieces.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblExch = new System.Windows.Forms.Label() { Name = "lblExch", Text = "Exch", Bounds = new System.Drawing.Rectangle(8, 13, 110, 20), TabIndex = 2 };
            this.lblSegment = new System.Windows.Forms.Label() { Name = "lblSegment", Text = "Segment", Bounds = new System.Drawing.Rectangle(8, 39, 110, 20), TabIndex = 6 };
            this.lblInstrument = new System.Windows.Forms.Label() { Name = "lblInstrument", Text = "Instrument", Bounds = new System.Drawing.Rectangle(8, 65, 110, 20), TabIndex = 10 };
            this.lblBook = new System.Windows.Forms.Label() { Name = "lblBook", Text = "Book", Bounds = new System.Drawing.Rectangle(8, 91, 110, 20), TabIndex = 14 };
            this.cboExch = new System.Windows.Forms.ComboBox() { Name = "cboExch", Bounds = new System.Drawing.Rectangle(122, 10, 156, 21), TabIndex = 0 };
            this.cboBook = new System.Windows.Forms.ComboBox() { Name = "cboBook", Bounds = new System.Drawing.Rectangle(122, 88, 156, 21), TabIndex = 12 };
            this.cboSegment = new System.Windows.Forms.ComboBox() { Name = "cboSegment", Bounds = new System.Drawing.Rectangle(122, 36, 156, 21), TabIndex = 4 };
            this.cboInstrument = new System.Windows.Forms.ComboBox() { Name = "cboInstrument", Bounds = new System.Drawing.Rectangle(122, 62, 156, 21), TabIndex = 8 };
            this.lblSymbol = new System.Windows.Forms.Label() { Name = "lblSymbol", Text = "Symbol", Bounds = new System.Drawing.Rectangle(8, 117, 110, 20), TabIndex = 18 };
            this.lblExpDate = new System.Windows.Forms.Label() { Name = "lblExpDate", Text = "Exp Date", Bounds = new System.Drawing.Rectangle(8, 143, 110, 20), TabIndex = 22 };
            this.lblStrPrice = new System.Windows.Forms.Label() { Name = "lblStrPrice", Text = "Str Price", Bounds = new System.Drawing.Rectangle(8, 169, 110, 20), TabIndex = 25 };
            this.txtSymbol = new System.Windows.Forms.TextBox() { Name = "txtSymbol", Bounds = new System.Drawing.Rectangle(122, 114, 156, 21), TabIndex = 16 };
            this.txtStrPrice = new System.Windows.Forms.TextBox() { Name = "txtStrPrice", Bounds = new System.Drawing.Rectangle(122, 166, 156, 21), TabIndex = 24 };
            this.lblOpt = new System.Windows.Forms.Label() { Name = "lblOpt", Text = "Opt", Bounds = new System.Drawing.Rectangle(8, 195, 110, 20), TabIndex = 29 };
            this.lblClientType = new System.Windows.Forms.Label() { Name = "lblClientType", Text = "Client Type", Bounds = new System.Drawing.Rectangle(8, 221, 110, 20), TabIndex = 33 };
            this.lblStatus = new System.Windows.Forms.Label() { Name = "lblStatus", Text = "Status", Bounds = new System.Drawing.Rectangle(8, 247, 110, 20), TabIndex = 37 };
            this.cboStatus = new System.Windows.Forms.ComboBox() { Name = "cboStatus", Bounds = new System.Drawing.Rectangle(122, 244, 156, 21), TabIndex = 35 };
            this.cboOpt = new System.Windows.Forms.ComboBox() { Name = "cboOpt", Bounds = new System.Drawing.Rectangle(122, 192, 156, 21), TabIndex = 27 };
            this.cboClientType = new System.Windows.Forms.ComboBox() { Name = "cboClientType", Bounds = new System.Drawing.Rectangle(122, 218, 156, 21), TabIndex = 31 };
            this.lblProCli = new System.Windows.Forms.Label() { Name = "lblProCli", Text = "Pro Cli", Bounds = new System.Drawing.Rectangle(8, 273, 110, 20), TabIndex = 41 };
            this.cboProCli = new System.Windows.Forms.ComboBox() { Name = "cboProCli", Bounds = new System.Drawing.Rectangle(122, 270, 156, 21), TabIndex = 39 };
            this.lblClientId = new System.Windows.Forms.Label() { Name = "lblClientId", Text = "Client Id", Bounds = new System.Drawing.Rectangle(288, 13, 110, 20), TabIndex = 3 };
            this.lblBookId = new System.Windows.Forms.Label() { Name = "lblBookId", Text = "Book Id", Bounds = new System.Drawing.Rectangle(288, 39, 110, 20), TabIndex = 7 };
            this.txtClientId = new System.Windows.Forms.TextBox() { Name = "txtClientId", Bounds = new System.Drawing.Rectangle(402, 10, 156, 21), TabIndex = 1 };
            this.txtBookId = new System.Windows.Forms.TextBox() { Name = "txtBookId", Bounds = new System.Drawing.Rectangle(402, 36, 156, 21), TabIndex = 5 };
            this.lblProductId = new System.Windows.Forms.Label() { Name = "lblProductId", Text = "Product Id", Bounds = new System.Drawing.Rectangle(288, 65, 110, 20), TabIndex = 11 };
            this.lblOrderStatus = new System.Windows.Forms.Label() { Name = "lblOrderStatus", Text = "Order Type", Bounds = new System.Drawing.Rectangle(288, 91, 110, 20), TabIndex = 15 };
            this.cboProductId = new System.Windows.Forms.ComboBox() { Name = "cboProductId", Bounds = new System.Drawing.Rectangle(402, 62, 156, 21), TabIndex = 9 };
            this.cboOrderStatus = new System.Windows.Forms.ComboBox() { Name = "cboOrderStatus", Bounds = new System.Drawing.Rectangle(402, 88, 156, 21), TabIndex = 13 };
            this.lblOMS = new System.Windows.Forms.Label() { Name = "lblOMS", Text = "OMS", Bounds = new System.Drawing.Rectangle(288, 117, 110, 20), TabIndex = 19 };
            this.lblIntRefId = new System.Windows.Forms.Label() { Name = "lblIntRefId", Text = "Int Ref Id", Bounds = new System.Drawing.Rectangle(288, 143, 110, 20), TabIndex = 23 };
            this.cboOms = new System.Windows.Forms.ComboBox() { Name = "cboOms", Bounds = new System.Drawing.Rectangle(402, 114, 156, 21), TabIndex = 17 };
            this.btnOk = new System.Windows.Forms.Button() { Name = "btnOk", Text = "OK", Bounds = new System.Drawing.Rectangle(8, 519, 90, 25), TabIndex = 44 };
            this.btnClose = new System.Windows.Forms.Button() { Name = "btnClose", Text = "Close", Bounds = new System.Drawing.Rectangle(104, 519, 90, 25), TabIndex = 45 };
            this.gbSortBy = new System.Windows.Forms.GroupBox() { Name = "gbSortBy", Text = "Sort By", Bounds = new System.Drawing.Rectangle(568, 10, 300, 211), TabIndex = 43 };
            this.lstbxSort = new System.Windows.Forms.ListBox() { Name = "lstbxSort", Bounds = new System.Drawing.Rectangle(8, 20, 250, 150), TabIndex = 0 };
            this.btnUp = new System.Windows.Forms.Button() { Name = "btnUp", Text = "Up", Bounds = new System.Drawing.Rectangle(8, 176, 90, 25), TabIndex = 1 };
            this.btnDown = new System.Windows.Forms.Button() { Name = "btnDown", Text = "Down", Bounds = new System.Drawing.Rectangle(104, 176, 90, 25), TabIndex = 2 };
            this.lblError = new System.Windows.Forms.Label() { Name = "lblError", Text = "", Bounds = new System.Drawing.Rectangle(288, 169, 270, 20), TabIndex = 26 };
            this.txtIntRefId = new System.Windows.Forms.TextBox() { Name = "txtIntRefId", Bounds = new System.Drawing.Rectangle(402, 140, 156, 21), TabIndex = 21 };
            this.lblFrom = new System.Windows.Forms.Label() { Name = "lblFrom", Text = "From", Bounds = new System.Drawing.Rectangle(288, 195, 110, 20), TabIndex = 30 };
            this.lblToTime = new System.Windows.Forms.Label() { Name = "lblToTime", Text = "To Time", Bounds = new System.Drawing.Rectangle(288, 221, 110, 20), TabIndex = 34 };
            this.txtExpDt = new System.Windows.Forms.MaskedTextBox() { Name = "txtExpDt", Bounds = new System.Drawing.Rectangle(122, 140, 156, 21), TabIndex = 20 };
            this.cboAlgo = new System.Windows.Forms.ComboBox() { Name = "cboAlgo", Bounds = new System.Drawing.Rectangle(402, 244, 156, 21), TabIndex = 36 };
            this.lblAlgo = new System.Windows.Forms.Label() { Name = "lblAlgo", Text = "Algo", Bounds = new System.Drawing.Rectangle(288, 247, 110, 20), TabIndex = 38 };
            this.dtpFrom = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx() { Name = "dtpFrom", Bounds = new System.Drawing.Rectangle(402, 192, 156, 21), TabIndex = 28, Format = System.Windows.Forms.DateTimePickerFormat.Custom, CustomFormat = "HH:mm:ss", ShowUpDown = true };
            this.dtpToTime = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx() { Name = "dtpToTime", Bounds = new System.Drawing.Rectangle(402, 218, 156, 21), TabIndex = 32, Format = System.Windows.Forms.DateTimePickerFormat.Custom, CustomFormat = "HH:mm:ss", ShowUpDown = true };
            this.cboOrderType = new System.Windows.Forms.ComboBox() { Name = "cboOrderType", Bounds = new System.Drawing.Rectangle(402, 270, 156, 21), TabIndex = 40 };
            this.lblOrderType = new System.Windows.Forms.Label() { Name = "lblOrderType", Text = "Order Type", Bounds = new System.Drawing.Rectangle(288, 273, 110, 20), TabIndex = 42 };
            this.SuspendLayout();
            this.gbSortBy.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lstbxSort, this.btnUp, this.btnDown });
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblExch, this.lblSegment, this.lblInstrument, this.lblBook, this.cboExch, this.cboBook, this.cboSegment, this.cboInstrument,
                this.lblSymbol, this.lblExpDate, this.lblStrPrice, this.txtSymbol, this.txtStrPrice, this.lblOpt, this.lblClientType, this.lblStatus,
                this.cboStatus, this.cboOpt, this.cboClientType, this.lblProCli, this.cboProCli, this.lblClientId, this.lblBookId, this.txtClientId,
                this.txtBookId, this.lblProductId, this.lblOrderStatus, this.cboProductId, this.cboOrderStatus, this.lblOMS, this.lblIntRefId,
                this.cboOms, this.btnOk, this.btnClose, this.gbSortBy, this.lblError, this.txtIntRefId, this.lblFrom, this.lblToTime, this.txtExpDt,
                this.cboAlgo, this.lblAlgo, this.dtpFrom, this.dtpToTime, this.cboOrderType, this.lblOrderType });
            this.cboOrderStatus.SelectedIndexChanged += new System.EventHandler(this.cboOrderStatus_SelectedIndexChanged);
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.txtSymbol.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSymbol_MouseDoubleClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmClientQuery_KeyDown);
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            this.txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientid_Keydown);
            this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmClientQuery_FormClosing);
            this.Activated += new System.EventHandler(this.frmClientQuery_Activated);
            this.cboProCli.SelectedIndexChanged += new System.EventHandler(this.cboProCli_SelectedIndexChanged);
            this.dtpFrom.Enter += new System.EventHandler(this.dtpFrom_Enter);
            this.dtpToTime.Enter += new System.EventHandler(this.dtpToTime_Enter);
            this.cboClientType.SelectedIndexChanged += new System.EventHandler(this.cboClientType_SelectedIndexChanged);
            this.MouseHover += new System.EventHandler(this.frmClientQuery_MouseHover);
            this.cboOrderType.SelectedIndexChanged += new System.EventHandler(this.cboOrderType_SelectedIndexChanged);
            this.Load += new System.EventHandler(this.frmClientQuery_Load);
            this.cboExch.SelectedIndexChanged += new System.EventHandler(this.cboExch_SelectedIndexChanged);
            this.cboSegment.SelectedIndexChanged += new System.EventHandler(this.cboSegment_SelectedIndexChanged);
            this.cboInstrument.SelectedIndexChanged += new System.EventHandler(this.cboInstrument_SelectedIndexChanged);
            this.cboStatus.SelectedIndexChanged += new System.EventHandler(this.cboStatus_SelectedIndexChanged);
            this.cboOms.SelectedIndexChanged += new System.EventHandler(this.cboOmsNonOms_SelectedIndexChanged);
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(876, 554);
            this.Name = "frmClientQuery";
            this.ResumeLayout(false);
        }
    }
}
