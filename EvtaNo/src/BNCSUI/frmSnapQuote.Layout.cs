namespace EvtaNo.BNCSUI
{
    partial class frmSnapQuote
    {
        /// <summary>
        /// Creates the controls that no other piece creates, puts them in plain rows (label and
        /// field side by side, grids across, buttons below) and wires the handlers of the pieces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cboExch = new System.Windows.Forms.ComboBox() { Name = "cboExch", Bounds = new System.Drawing.Rectangle(122, 10, 156, 21), TabIndex = 0 };
            this.lblExch = new System.Windows.Forms.Label() { Name = "lblExch", Text = "Exch", Bounds = new System.Drawing.Rectangle(8, 13, 110, 20), TabIndex = 1 };
            this.cboInstrument = new System.Windows.Forms.ComboBox() { Name = "cboInstrument", Bounds = new System.Drawing.Rectangle(122, 36, 156, 21), TabIndex = 2 };
            this.lblInstrument = new System.Windows.Forms.Label() { Name = "lblInstrument", Text = "Instrument", Bounds = new System.Drawing.Rectangle(8, 39, 110, 20), TabIndex = 3 };
            this.cbomkt = new System.Windows.Forms.ComboBox() { Name = "cbomkt", Bounds = new System.Drawing.Rectangle(122, 62, 156, 21), TabIndex = 4 };
            this.lblmkt = new System.Windows.Forms.Label() { Name = "lblmkt", Text = "mkt", Bounds = new System.Drawing.Rectangle(8, 65, 110, 20), TabIndex = 5 };
            this.txtStrPrice = new System.Windows.Forms.TextBox() { Name = "txtStrPrice", Bounds = new System.Drawing.Rectangle(122, 88, 156, 21), TabIndex = 6 };
            this.txtSymbol = new System.Windows.Forms.TextBox() { Name = "txtSymbol", Bounds = new System.Drawing.Rectangle(122, 140, 156, 21), TabIndex = 10 };
            this.lblStrPrice = new System.Windows.Forms.Label() { Name = "lblStrPrice", Text = "Str Price", Bounds = new System.Drawing.Rectangle(8, 91, 110, 20), TabIndex = 7 };
            this.lblExpDate = new System.Windows.Forms.Label() { Name = "lblExpDate", Text = "Exp Date", Bounds = new System.Drawing.Rectangle(8, 117, 110, 20), TabIndex = 9 };
            this.lblSymbol = new System.Windows.Forms.Label() { Name = "lblSymbol", Text = "Symbol", Bounds = new System.Drawing.Rectangle(8, 143, 110, 20), TabIndex = 11 };
            this.cboOpt = new System.Windows.Forms.ComboBox() { Name = "cboOpt", Bounds = new System.Drawing.Rectangle(122, 166, 156, 21), TabIndex = 12 };
            this.lblOpt = new System.Windows.Forms.Label() { Name = "lblOpt", Text = "Opt", Bounds = new System.Drawing.Rectangle(8, 169, 110, 20), TabIndex = 13 };
            this.fpSnapQuote = new FarPoint.Win.Spread.FpSpread() { Name = "fpSnapQuote", Bounds = new System.Drawing.Rectangle(8, 224, 624, 240), Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, TabIndex = 15 };
            this.fpSnapQuote_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.dtpExpiryDate = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx() { Name = "dtpExpiryDate", Bounds = new System.Drawing.Rectangle(122, 114, 156, 21), TabIndex = 8 };
            this.lblErrormsg = new System.Windows.Forms.Label() { Name = "lblErrormsg", Text = "", Bounds = new System.Drawing.Rectangle(8, 195, 270, 20), TabIndex = 14 };
            this.btnCancel = new System.Windows.Forms.Button() { Name = "btnCancel", Text = "Cancel", Bounds = new System.Drawing.Rectangle(8, 470, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 16 };
            this.btnOK = new System.Windows.Forms.Button() { Name = "btnOK", Text = "OK", Bounds = new System.Drawing.Rectangle(104, 470, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 17 };
            this.SuspendLayout();
            this.fpSnapQuote.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSnapQuote_Sheet1 });
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.cboExch, this.lblExch, this.cboInstrument, this.lblInstrument, this.cbomkt, this.lblmkt, this.txtStrPrice, this.txtSymbol,
                this.lblStrPrice, this.lblExpDate, this.lblSymbol, this.cboOpt, this.lblOpt, this.fpSnapQuote, this.dtpExpiryDate, this.lblErrormsg,
                this.btnCancel, this.btnOK });
            this.cboExch.SelectedIndexChanged += new System.EventHandler(this.cboExch_SelectedIndexChanged);
            this.cboExch.SelectedValueChanged += new System.EventHandler(this.cboExch_SelectedValueChanged);
            this.cboInstrument.SelectedIndexChanged += new System.EventHandler(this.cboInstrument_SelectedIndexChanged);
            this.cbomkt.SelectedIndexChanged += new System.EventHandler(this.cbomkt_SelectedIndexChanged);
            this.cboOpt.SelectedIndexChanged += new System.EventHandler(this.cboOpt_SelectedIndexChanged);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.fpSnapQuote.Enter += new System.EventHandler(this.fpSnapQuote_Enter);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmSnapQuote_KeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSnapQuote_KeyDown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSnapQuote_FormClosed);
            this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
            this.txtSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSymbol_KeyPress);
            this.txtSymbol.DoubleClick += new System.EventHandler(this.txtSymbol_DoubleClick);
            this.Load += new System.EventHandler(this.frmSnapQuote_Load);
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(640, 505);
            this.Name = "frmSnapQuote";
            this.Text = "Snap Quote";
            this.ResumeLayout(false);
        }
    }
}
