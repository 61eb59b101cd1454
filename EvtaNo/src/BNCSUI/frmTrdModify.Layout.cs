namespace EvtaNo.BNCSUI
{
    partial class frmTrdModify
    {
        /// <summary>
        /// Creates the controls that no other piece creates, puts them in plain rows (label and
        /// field side by side, grids across, buttons below) and wires the handlers of the pieces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblExch = new System.Windows.Forms.Label() { Name = "lblExch", Text = "Exch", Bounds = new System.Drawing.Rectangle(8, 13, 110, 20), TabIndex = 2 };
            this.lblMktType = new System.Windows.Forms.Label() { Name = "lblMktType", Text = "Mkt Type", Bounds = new System.Drawing.Rectangle(8, 39, 110, 20), TabIndex = 6 };
            this.lblBuySell = new System.Windows.Forms.Label() { Name = "lblBuySell", Text = "Buy Sell", Bounds = new System.Drawing.Rectangle(8, 65, 110, 20), TabIndex = 10 };
            this.lblOpenClose = new System.Windows.Forms.Label() { Name = "lblOpenClose", Text = "Open Close", Bounds = new System.Drawing.Rectangle(8, 91, 110, 20), TabIndex = 13 };
            this.lblCoverUncover = new System.Windows.Forms.Label() { Name = "lblCoverUncover", Text = "Cover Uncover", Bounds = new System.Drawing.Rectangle(8, 117, 110, 20), TabIndex = 17 };
            this.lblInstr = new System.Windows.Forms.Label() { Name = "lblInstr", Text = "Instr", Bounds = new System.Drawing.Rectangle(8, 143, 110, 20), TabIndex = 21 };
            this.lblSymbol = new System.Windows.Forms.Label() { Name = "lblSymbol", Text = "Symbol", Bounds = new System.Drawing.Rectangle(8, 169, 110, 20), TabIndex = 25 };
            this.lblExpdate = new System.Windows.Forms.Label() { Name = "lblExpdate", Text = "Expdate", Bounds = new System.Drawing.Rectangle(8, 195, 110, 20), TabIndex = 28 };
            this.lblStrikePrice = new System.Windows.Forms.Label() { Name = "lblStrikePrice", Text = "Strike Price", Bounds = new System.Drawing.Rectangle(8, 221, 110, 20), TabIndex = 32 };
            this.lblOptType = new System.Windows.Forms.Label() { Name = "lblOptType", Text = "Opt Type", Bounds = new System.Drawing.Rectangle(8, 247, 110, 20), TabIndex = 35 };
            this.cboOpenClose = new System.Windows.Forms.ComboBox() { Name = "cboOpenClose", Bounds = new System.Drawing.Rectangle(122, 88, 156, 21), TabIndex = 12 };
            this.cboCoverUncover = new System.Windows.Forms.ComboBox() { Name = "cboCoverUncover", Bounds = new System.Drawing.Rectangle(122, 114, 156, 21), TabIndex = 15 };
            this.cboOptType = new System.Windows.Forms.ComboBox() { Name = "cboOptType", Bounds = new System.Drawing.Rectangle(122, 244, 156, 21), TabIndex = 34 };
            this.cboInstr = new System.Windows.Forms.ComboBox() { Name = "cboInstr", Bounds = new System.Drawing.Rectangle(122, 140, 156, 21), TabIndex = 19 };
            this.lblClientId = new System.Windows.Forms.Label() { Name = "lblClientId", Text = "Client Id", Bounds = new System.Drawing.Rectangle(288, 13, 110, 20), TabIndex = 3 };
            this.lblSettler = new System.Windows.Forms.Label() { Name = "lblSettler", Text = "Settler", Bounds = new System.Drawing.Rectangle(288, 39, 110, 20), TabIndex = 7 };
            this.lblTrdNo = new System.Windows.Forms.Label() { Name = "lblTrdNo", Text = "Trd No", Bounds = new System.Drawing.Rectangle(288, 65, 110, 20), TabIndex = 11 };
            this.lblOrdNo = new System.Windows.Forms.Label() { Name = "lblOrdNo", Text = "Ord No", Bounds = new System.Drawing.Rectangle(288, 91, 270, 20), TabIndex = 14 };
            this.lblTrdQty = new System.Windows.Forms.Label() { Name = "lblTrdQty", Text = "Trd Qty", Bounds = new System.Drawing.Rectangle(288, 117, 110, 20), TabIndex = 18 };
            this.lblTrdPrice = new System.Windows.Forms.Label() { Name = "lblTrdPrice", Text = "Trd Price", Bounds = new System.Drawing.Rectangle(288, 143, 110, 20), TabIndex = 22 };
            this.txtClientId = new System.Windows.Forms.TextBox() { Name = "txtClientId", Bounds = new System.Drawing.Rectangle(402, 10, 156, 21), TabIndex = 1 };
            this.txtsettler = new System.Windows.Forms.TextBox() { Name = "txtsettler", Bounds = new System.Drawing.Rectangle(402, 36, 156, 21), TabIndex = 5 };
            this.txtTradeNo = new System.Windows.Forms.TextBox() { Name = "txtTradeNo", Bounds = new System.Drawing.Rectangle(402, 62, 156, 21), TabIndex = 9 };
            this.txtTrdQty = new System.Windows.Forms.TextBox() { Name = "txtTrdQty", Bounds = new System.Drawing.Rectangle(402, 114, 156, 21), TabIndex = 16 };
            this.txtTradePrice = new System.Windows.Forms.TextBox() { Name = "txtTradePrice", Bounds = new System.Drawing.Rectangle(402, 140, 156, 21), TabIndex = 20 };
            this.txtNewClientId = new System.Windows.Forms.TextBox() { Name = "txtNewClientId", Bounds = new System.Drawing.Rectangle(402, 192, 156, 21), TabIndex = 27 };
            this.cboSubClient = new System.Windows.Forms.ComboBox() { Name = "cboSubClient", Bounds = new System.Drawing.Rectangle(402, 166, 156, 21), TabIndex = 24 };
            this.lblNewClientId = new System.Windows.Forms.Label() { Name = "lblNewClientId", Text = "Client Type", Bounds = new System.Drawing.Rectangle(288, 195, 110, 20), TabIndex = 29 };
            this.lblNewSettler = new System.Windows.Forms.Label() { Name = "lblNewSettler", Text = "New Cli Type", Bounds = new System.Drawing.Rectangle(288, 221, 110, 20), TabIndex = 33 };
            this.btnOk = new System.Windows.Forms.Button() { Name = "btnOk", Text = "OK", Bounds = new System.Drawing.Rectangle(8, 276, 90, 25), TabIndex = 37 };
            this.btnClose = new System.Windows.Forms.Button() { Name = "btnClose", Text = "Close", Bounds = new System.Drawing.Rectangle(104, 276, 90, 25), TabIndex = 38 };
            this.txtBuySell = new System.Windows.Forms.TextBox() { Name = "txtBuySell", Bounds = new System.Drawing.Rectangle(122, 62, 156, 21), TabIndex = 8 };
            this.txtMktType = new System.Windows.Forms.TextBox() { Name = "txtMktType", Bounds = new System.Drawing.Rectangle(122, 36, 156, 21), TabIndex = 4 };
            this.txtExch = new System.Windows.Forms.TextBox() { Name = "txtExch", Bounds = new System.Drawing.Rectangle(122, 10, 156, 21), TabIndex = 0 };
            this.txtSymbol = new System.Windows.Forms.TextBox() { Name = "txtSymbol", Bounds = new System.Drawing.Rectangle(122, 166, 156, 21), TabIndex = 23 };
            this.txtExpDate = new System.Windows.Forms.TextBox() { Name = "txtExpDate", Bounds = new System.Drawing.Rectangle(122, 192, 156, 21), TabIndex = 26 };
            this.txtStrikePrice = new System.Windows.Forms.TextBox() { Name = "txtStrikePrice", Bounds = new System.Drawing.Rectangle(122, 218, 156, 21), TabIndex = 30 };
            this.lblErrorMsg = new System.Windows.Forms.Label() { Name = "lblErrorMsg", Text = "", Bounds = new System.Drawing.Rectangle(288, 247, 270, 20), TabIndex = 36 };
            this.txtNewSettler = new System.Windows.Forms.TextBox() { Name = "txtNewSettler", Bounds = new System.Drawing.Rectangle(402, 218, 156, 21), TabIndex = 31 };
            this.tmr_ReqClientCode = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblExch, this.lblMktType, this.lblBuySell, this.lblOpenClose, this.lblCoverUncover, this.lblInstr, this.lblSymbol,
                this.lblExpdate, this.lblStrikePrice, this.lblOptType, this.cboOpenClose, this.cboCoverUncover, this.cboOptType, this.cboInstr,
                this.lblClientId, this.lblSettler, this.lblTrdNo, this.lblOrdNo, this.lblTrdQty, this.lblTrdPrice, this.txtClientId, this.txtsettler,
                this.txtTradeNo, this.txtTrdQty, this.txtTradePrice, this.txtNewClientId, this.cboSubClient, this.lblNewClientId, this.lblNewSettler,
                this.btnOk, this.btnClose, this.txtBuySell, this.txtMktType, this.txtExch, this.txtSymbol, this.txtExpDate, this.txtStrikePrice,
                this.lblErrorMsg, this.txtNewSettler });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Sub Client", Bounds = new System.Drawing.Rectangle(288, 169, 110, 20) });
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.Activated += new System.EventHandler(this.frmTrdModify_Activated);
            this.txtNewSettler.DoubleClick += new System.EventHandler(this.txtNewSettler_DoubleClick);
            this.txtNewClientId.TextChanged += new System.EventHandler(this.txtNewClientid_TextChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTrdModify_KeyDown);
            this.txtNewClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNewClientId_KeyDown);
            this.tmr_ReqClientCode.Tick += new System.EventHandler(this.tmr_ReqClientCode_Tick);
            this.Load += new System.EventHandler(this.frmTrdModify_Load);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTrdModify_Closing);
            this.txtNewClientId.DoubleClick += new System.EventHandler(this.txtNewClientId_DoublClick);
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(576, 311);
            this.Name = "frmTrdModify";
            this.ResumeLayout(false);
        }
    }
}
