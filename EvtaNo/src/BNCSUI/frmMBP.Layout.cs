namespace EvtaNo.BNCSUI
{
    partial class frmMBP
    {
        /// <summary>
        /// Creates the controls that no other piece creates, puts them in plain rows (label and
        /// field side by side, grids across, buttons below) and wires the handlers of the pieces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtLTP = new System.Windows.Forms.TextBox() { Name = "txtLTP", Bounds = new System.Drawing.Rectangle(122, 270, 156, 21), TabIndex = 43 };
            this.txtHigh = new System.Windows.Forms.TextBox() { Name = "txtHigh", Bounds = new System.Drawing.Rectangle(122, 192, 156, 21), TabIndex = 29 };
            this.txtLow = new System.Windows.Forms.TextBox() { Name = "txtLow", Bounds = new System.Drawing.Rectangle(122, 218, 156, 21), TabIndex = 34 };
            this.txtATP = new System.Windows.Forms.TextBox() { Name = "txtATP", Bounds = new System.Drawing.Rectangle(122, 244, 156, 21), TabIndex = 38 };
            this.lblExch = new System.Windows.Forms.Label() { Name = "lblExch", Text = "Exch", Bounds = new System.Drawing.Rectangle(8, 13, 110, 20), TabIndex = 2 };
            this.lblMkt = new System.Windows.Forms.Label() { Name = "lblMkt", Text = "Mkt", Bounds = new System.Drawing.Rectangle(8, 39, 270, 20), TabIndex = 6 };
            this.lblInstrument = new System.Windows.Forms.Label() { Name = "lblInstrument", Text = "Instrument", Bounds = new System.Drawing.Rectangle(8, 65, 110, 20), TabIndex = 10 };
            this.lblSymbol = new System.Windows.Forms.Label() { Name = "lblSymbol", Text = "Symbol", Bounds = new System.Drawing.Rectangle(8, 91, 110, 20), TabIndex = 16 };
            this.lblExpDt = new System.Windows.Forms.Label() { Name = "lblExpDt", Text = "Exp Dt", Bounds = new System.Drawing.Rectangle(8, 117, 270, 20), TabIndex = 18 };
            this.lblOpt = new System.Windows.Forms.Label() { Name = "lblOpt", Text = "Opt", Bounds = new System.Drawing.Rectangle(8, 143, 270, 20), TabIndex = 22 };
            this.lblStrikePrice = new System.Windows.Forms.Label() { Name = "lblStrikePrice", Text = "Strike Price", Bounds = new System.Drawing.Rectangle(8, 169, 110, 20), TabIndex = 27 };
            this.lblHigh = new System.Windows.Forms.Label() { Name = "lblHigh", Text = "High", Bounds = new System.Drawing.Rectangle(8, 195, 110, 20), TabIndex = 32 };
            this.lblLow = new System.Windows.Forms.Label() { Name = "lblLow", Text = "Low", Bounds = new System.Drawing.Rectangle(8, 221, 110, 20), TabIndex = 36 };
            this.lblATP = new System.Windows.Forms.Label() { Name = "lblATP", Text = "ATP", Bounds = new System.Drawing.Rectangle(8, 247, 110, 20), TabIndex = 41 };
            this.lblLTP = new System.Windows.Forms.Label() { Name = "lblLTP", Text = "LTP", Bounds = new System.Drawing.Rectangle(8, 273, 110, 20), TabIndex = 44 };
            this.fpBuy = new FarPoint.Win.Spread.FpSpread() { Name = "fpBuy", Bounds = new System.Drawing.Rectangle(8, 406, 417, 240), Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 59 };
            this.fpBuy_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSell = new FarPoint.Win.Spread.FpSpread() { Name = "fpSell", Bounds = new System.Drawing.Rectangle(431, 406, 417, 240), Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, TabIndex = 60 };
            this.fpSell_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.txtTotalBuyQty = new System.Windows.Forms.TextBox() { Name = "txtTotalBuyQty", Bounds = new System.Drawing.Rectangle(122, 322, 156, 21), TabIndex = 50 };
            this.txtTotalTrededVol = new System.Windows.Forms.TextBox() { Name = "txtTotalTrededVol", Bounds = new System.Drawing.Rectangle(122, 296, 156, 21), TabIndex = 47 };
            this.txtTotalSellQty = new System.Windows.Forms.TextBox() { Name = "txtTotalSellQty", Bounds = new System.Drawing.Rectangle(122, 374, 156, 21), TabIndex = 56 };
            this.lblTotalBuy = new System.Windows.Forms.Label() { Name = "lblTotalBuy", Text = "Total Buy", Bounds = new System.Drawing.Rectangle(8, 325, 110, 20), TabIndex = 52 };
            this.lblVolume = new System.Windows.Forms.Label() { Name = "lblVolume", Text = "Volume", Bounds = new System.Drawing.Rectangle(8, 351, 270, 20), TabIndex = 55 };
            this.lblTotalSell = new System.Windows.Forms.Label() { Name = "lblTotalSell", Text = "Total Sell", Bounds = new System.Drawing.Rectangle(8, 377, 110, 20), TabIndex = 57 };
            this.btnQuery = new System.Windows.Forms.Button() { Name = "btnQuery", Text = "Query", Bounds = new System.Drawing.Rectangle(8, 652, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 61 };
            this.btnClose = new System.Windows.Forms.Button() { Name = "btnClose", Text = "Close", Bounds = new System.Drawing.Rectangle(104, 652, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 62 };
            this.lblLTQ = new System.Windows.Forms.Label() { Name = "lblLTQ", Text = "LTQ", Bounds = new System.Drawing.Rectangle(288, 13, 110, 20), TabIndex = 3 };
            this.lblPercentChange = new System.Windows.Forms.Label() { Name = "lblPercentChange", Text = "Percent Change", Bounds = new System.Drawing.Rectangle(288, 39, 110, 20), TabIndex = 7 };
            this.txtPercentChange = new System.Windows.Forms.TextBox() { Name = "txtPercentChange", Bounds = new System.Drawing.Rectangle(402, 36, 156, 21), TabIndex = 5 };
            this.txtLTQ = new System.Windows.Forms.TextBox() { Name = "txtLTQ", Bounds = new System.Drawing.Rectangle(402, 10, 156, 21), TabIndex = 1 };
            this.lblCircuitLmt = new System.Windows.Forms.Label() { Name = "lblCircuitLmt", Text = "Circuit Lmt", Bounds = new System.Drawing.Rectangle(288, 65, 270, 20), TabIndex = 11 };
            this.txtCirLmtHigh = new System.Windows.Forms.TextBox() { Name = "txtCirLmtHigh", Bounds = new System.Drawing.Rectangle(402, 88, 156, 21), TabIndex = 14 };
            this.txtClientId = new System.Windows.Forms.TextBox() { Name = "txtClientId", Bounds = new System.Drawing.Rectangle(402, 114, 156, 21), TabIndex = 17 };
            this.txt52WeekHigh = new System.Windows.Forms.TextBox() { Name = "txt52WeekHigh", Bounds = new System.Drawing.Rectangle(402, 166, 156, 21), TabIndex = 25 };
            this.lblPrvClose = new System.Windows.Forms.Label() { Name = "lblPrvClose", Text = "Prv Close", Bounds = new System.Drawing.Rectangle(288, 143, 110, 20), TabIndex = 23 };
            this.lbl52WeekHigh = new System.Windows.Forms.Label() { Name = "lbl52WeekHigh", Text = "52 Week High", Bounds = new System.Drawing.Rectangle(288, 169, 110, 20), TabIndex = 28 };
            this.lbl52WeekLow = new System.Windows.Forms.Label() { Name = "lbl52WeekLow", Text = "52 Week Low", Bounds = new System.Drawing.Rectangle(288, 195, 110, 20), TabIndex = 33 };
            this.lblClient = new System.Windows.Forms.Label() { Name = "lblClient", Text = "Client", Bounds = new System.Drawing.Rectangle(288, 221, 270, 20), TabIndex = 37 };
            this.btnRefresh = new System.Windows.Forms.Button() { Name = "btnRefresh", Text = "Refresh", Bounds = new System.Drawing.Rectangle(200, 652, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 63 };
            this.lblOpen = new System.Windows.Forms.Label() { Name = "lblOpen", Text = "Open", Bounds = new System.Drawing.Rectangle(288, 247, 110, 20), TabIndex = 42 };
            this.txtOpen = new System.Windows.Forms.TextBox() { Name = "txtOpen", Bounds = new System.Drawing.Rectangle(402, 244, 156, 21), TabIndex = 39 };
            this.txtPrevClose = new System.Windows.Forms.TextBox() { Name = "txtPrevClose", Bounds = new System.Drawing.Rectangle(402, 140, 156, 21), TabIndex = 20 };
            this.txt52WeekLow = new System.Windows.Forms.TextBox() { Name = "txt52WeekLow", Bounds = new System.Drawing.Rectangle(402, 192, 156, 21), TabIndex = 30 };
            this.lblErrMsg = new System.Windows.Forms.Label() { Name = "lblErrMsg", Text = "", Bounds = new System.Drawing.Rectangle(288, 273, 270, 20), TabIndex = 45 };
            this.lblInternalRefId = new System.Windows.Forms.Label() { Name = "lblInternalRefId", Text = "Internal Ref Id", Bounds = new System.Drawing.Rectangle(288, 299, 270, 20), TabIndex = 49 };
            this.txtIntRefId = new System.Windows.Forms.TextBox() { Name = "txtIntRefId", Bounds = new System.Drawing.Rectangle(402, 322, 156, 21), TabIndex = 51 };
            this.txtCirLmtLow = new System.Windows.Forms.TextBox() { Name = "txtCirLmtLow", Bounds = new System.Drawing.Rectangle(402, 348, 156, 21), TabIndex = 54 };
            this.lblBuyCarryCost = new System.Windows.Forms.Label() { Name = "lblBuyCarryCost", Text = "Buy Carry Cost", Bounds = new System.Drawing.Rectangle(288, 377, 270, 20), TabIndex = 58 };
            this.lblBob = new System.Windows.Forms.Label() { Name = "lblBob", Text = "Buy CoC%", Bounds = new System.Drawing.Rectangle(568, 13, 270, 20), TabIndex = 4 };
            this.lblSellCarryCost = new System.Windows.Forms.Label() { Name = "lblSellCarryCost", Text = "Sell Carry Cost", Bounds = new System.Drawing.Rectangle(568, 39, 270, 20), TabIndex = 8 };
            this.lblCOC = new System.Windows.Forms.Label() { Name = "lblCOC", Text = "Sell CoC%", Bounds = new System.Drawing.Rectangle(568, 65, 270, 20), TabIndex = 12 };
            this.txtLastTrdTime = new System.Windows.Forms.TextBox() { Name = "txtLastTrdTime", Bounds = new System.Drawing.Rectangle(682, 88, 156, 21), TabIndex = 15 };
            this.lblLTTime = new System.Windows.Forms.Label() { Name = "lblLTTime", Text = "LT Time", Bounds = new System.Drawing.Rectangle(568, 117, 270, 20), TabIndex = 19 };
            this.cboExchId = new System.Windows.Forms.ComboBox() { Name = "cboExchId", Bounds = new System.Drawing.Rectangle(122, 10, 156, 21), TabIndex = 0 };
            this.cboMktTyp = new System.Windows.Forms.ComboBox() { Name = "cboMktTyp", Bounds = new System.Drawing.Rectangle(682, 140, 156, 21), TabIndex = 21 };
            this.txtSymbol = new System.Windows.Forms.TextBox() { Name = "txtSymbol", Bounds = new System.Drawing.Rectangle(122, 88, 156, 21), TabIndex = 13 };
            this.cboCombExpDt = new System.Windows.Forms.ComboBox() { Name = "cboCombExpDt", Bounds = new System.Drawing.Rectangle(682, 166, 156, 21), TabIndex = 26 };
            this.cboInst = new System.Windows.Forms.ComboBox() { Name = "cboInst", Bounds = new System.Drawing.Rectangle(122, 62, 156, 21), TabIndex = 9 };
            this.cboOptType = new System.Windows.Forms.ComboBox() { Name = "cboOptType", Bounds = new System.Drawing.Rectangle(682, 192, 156, 21), TabIndex = 31 };
            this.cboStrikePrice = new System.Windows.Forms.ComboBox() { Name = "cboStrikePrice", Bounds = new System.Drawing.Rectangle(122, 166, 156, 21), TabIndex = 24 };
            this.btnOk = new System.Windows.Forms.Button() { Name = "btnOk", Text = "OK", Bounds = new System.Drawing.Rectangle(296, 652, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 64 };
            this.tmrSearchBufferReset = new System.Windows.Forms.Timer(this.components);
            this.txtTERLow = new System.Windows.Forms.TextBox() { Name = "txtTERLow", Bounds = new System.Drawing.Rectangle(682, 218, 156, 21), TabIndex = 35 };
            this.txtTERHigh = new System.Windows.Forms.TextBox() { Name = "txtTERHigh", Bounds = new System.Drawing.Rectangle(682, 244, 156, 21), TabIndex = 40 };
            this.lblTER = new System.Windows.Forms.Label() { Name = "lblTER", Text = "TER", Bounds = new System.Drawing.Rectangle(568, 273, 270, 20), TabIndex = 46 };
            this.txtTotalTrdValue = new System.Windows.Forms.TextBox() { Name = "txtTotalTrdValue", Bounds = new System.Drawing.Rectangle(682, 296, 156, 21), TabIndex = 48 };
            this.lblTTValue = new System.Windows.Forms.Label() { Name = "lblTTValue", Text = "TT Value", Bounds = new System.Drawing.Rectangle(568, 325, 270, 20), TabIndex = 53 };
            this.SuspendLayout();
            this.fpBuy.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpBuy_Sheet1 });
            this.fpSell.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSell_Sheet1 });
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.txtLTP, this.txtHigh, this.txtLow, this.txtATP, this.lblExch, this.lblMkt, this.lblInstrument, this.lblSymbol, this.lblExpDt,
                this.lblOpt, this.lblStrikePrice, this.lblHigh, this.lblLow, this.lblATP, this.lblLTP, this.fpBuy, this.fpSell, this.txtTotalBuyQty,
                this.txtTotalTrededVol, this.txtTotalSellQty, this.lblTotalBuy, this.lblVolume, this.lblTotalSell, this.btnQuery, this.btnClose,
                this.lblLTQ, this.lblPercentChange, this.txtPercentChange, this.txtLTQ, this.lblCircuitLmt, this.txtCirLmtHigh, this.txtClientId,
                this.txt52WeekHigh, this.lblPrvClose, this.lbl52WeekHigh, this.lbl52WeekLow, this.lblClient, this.btnRefresh, this.lblOpen,
                this.txtOpen, this.txtPrevClose, this.txt52WeekLow, this.lblErrMsg, this.lblInternalRefId, this.txtIntRefId, this.txtCirLmtLow,
                this.lblBuyCarryCost, this.lblBob, this.lblSellCarryCost, this.lblCOC, this.txtLastTrdTime, this.lblLTTime, this.cboExchId,
                this.cboMktTyp, this.txtSymbol, this.cboCombExpDt, this.cboInst, this.cboOptType, this.cboStrikePrice, this.btnOk, this.txtTERLow,
                this.txtTERHigh, this.lblTER, this.txtTotalTrdValue, this.lblTTValue });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Total Treded Vol", Bounds = new System.Drawing.Rectangle(8, 299, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Cir Lmt High", Bounds = new System.Drawing.Rectangle(288, 91, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Client Id", Bounds = new System.Drawing.Rectangle(288, 117, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Int Ref Id", Bounds = new System.Drawing.Rectangle(288, 325, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Cir Lmt Low", Bounds = new System.Drawing.Rectangle(288, 351, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Last Trd Time", Bounds = new System.Drawing.Rectangle(568, 91, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Mkt Typ", Bounds = new System.Drawing.Rectangle(568, 143, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Comb Exp Dt", Bounds = new System.Drawing.Rectangle(568, 169, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Opt Type", Bounds = new System.Drawing.Rectangle(568, 195, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "TER Low", Bounds = new System.Drawing.Rectangle(568, 221, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "TER High", Bounds = new System.Drawing.Rectangle(568, 247, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Total Trd Value", Bounds = new System.Drawing.Rectangle(568, 299, 110, 20) });
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMBP_FormClosed);
            this.Activated += new System.EventHandler(this.frmMBP_Activated);
            this.tmrSearchBufferReset.Tick += new System.EventHandler(this.tmrSearchBufferReset_Tick);
            this.txtSymbol.Leave += new System.EventHandler(this.txtSymbol_Leave);
            this.txtSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSymbol_KeyPress);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.fpBuy.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpBuy_CellDoubleClick);
            this.fpSell.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSell_CellDoubleClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMBP_KeyDown);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMBP_FormClosing);
            this.lblErrMsg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblErrMsg_MouseMove);
            this.cboExchId.SelectedIndexChanged += new System.EventHandler(this.cboExchId_SelectedIndexChanged);
            this.cboMktTyp.SelectedIndexChanged += new System.EventHandler(this.cboMktTyp_SelectedIndexChanged);
            this.cboInst.SelectedIndexChanged += new System.EventHandler(this.cboInst_SelectedIndexChanged);
            this.txtSymbol.DoubleClick += new System.EventHandler(this.txtSymbol_DoubleClick);
            this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
            this.cboStrikePrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboStrikePrice_KeyDown);
            this.txtSymbol.TextChanged += new System.EventHandler(this.txtSymbol_TextChanged);
            this.txtSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnOk.Click += new System.EventHandler(this.btnOK_Click);
            this.Load += new System.EventHandler(this.frmMBP_Load);
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(856, 687);
            this.Name = "frmMBP";
            this.ResumeLayout(false);
        }
    }
}
