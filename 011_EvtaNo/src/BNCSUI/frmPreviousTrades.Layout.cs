namespace EvtaNo.BNCSUI
{
    partial class frmPreviousTrades
    {
        /// <summary>
        /// Creates the controls that no other piece creates, puts them in plain rows (label and
        /// field side by side, grids across, buttons below) and wires the handlers of the pieces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fpSpreadBuy_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSpreadSell_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnQuery = new System.Windows.Forms.Button() { Name = "btnQuery", Text = "Query", Bounds = new System.Drawing.Rectangle(8, 794, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 0 };
            this.fpSpreadBuy = new FarPoint.Win.Spread.FpSpread() { Name = "fpSpreadBuy", Bounds = new System.Drawing.Rectangle(8, 382, 300, 200), Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, TabIndex = 1 };
            this.fpSpreadSell = new FarPoint.Win.Spread.FpSpread() { Name = "fpSpreadSell", Bounds = new System.Drawing.Rectangle(8, 588, 300, 200), Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right, TabIndex = 2 };
            this.txtBuyQty = new System.Windows.Forms.TextBox() { Name = "txtBuyQty", Bounds = new System.Drawing.Rectangle(122, 10, 156, 21), TabIndex = 3 };
            this.txtSellQty = new System.Windows.Forms.TextBox() { Name = "txtSellQty", Bounds = new System.Drawing.Rectangle(122, 36, 156, 21), TabIndex = 4 };
            this.lblBuyQty = new System.Windows.Forms.Label() { Name = "lblBuyQty", Text = "Buy Qty", Bounds = new System.Drawing.Rectangle(8, 13, 110, 20), TabIndex = 5 };
            this.lblSellQty = new System.Windows.Forms.Label() { Name = "lblSellQty", Text = "Sell Qty", Bounds = new System.Drawing.Rectangle(8, 39, 110, 20), TabIndex = 6 };
            this.btnClose = new System.Windows.Forms.Button() { Name = "btnClose", Text = "Close", Bounds = new System.Drawing.Rectangle(104, 794, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 7 };
            this.btnRefresh = new System.Windows.Forms.Button() { Name = "btnRefresh", Text = "Refresh", Bounds = new System.Drawing.Rectangle(200, 794, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 8 };
            this.lblErrMsg = new System.Windows.Forms.Label() { Name = "lblErrMsg", Text = "", Bounds = new System.Drawing.Rectangle(8, 65, 270, 20), TabIndex = 9 };
            this.btnClientCodeCorrection = new System.Windows.Forms.Button() { Name = "btnClientCodeCorrection", Text = "Client Code Correction", Bounds = new System.Drawing.Rectangle(8, 825, 192, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 10 };
            this.btnClientTypeCorrection = new System.Windows.Forms.Button() { Name = "btnClientTypeCorrection", Text = "Client Type Correction", Bounds = new System.Drawing.Rectangle(8, 856, 192, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 11 };
            this.lblAvgSellPr = new System.Windows.Forms.Label() { Name = "lblAvgSellPr", Text = "Avg Sell Pr", Bounds = new System.Drawing.Rectangle(8, 91, 110, 20), TabIndex = 12 };
            this.lblSellValue = new System.Windows.Forms.Label() { Name = "lblSellValue", Text = "Sell Value", Bounds = new System.Drawing.Rectangle(8, 117, 110, 20), TabIndex = 13 };
            this.lblAvgBuyPr = new System.Windows.Forms.Label() { Name = "lblAvgBuyPr", Text = "Avg Buy Pr", Bounds = new System.Drawing.Rectangle(8, 143, 110, 20), TabIndex = 14 };
            this.lblBuyValue = new System.Windows.Forms.Label() { Name = "lblBuyValue", Text = "Buy Value", Bounds = new System.Drawing.Rectangle(8, 169, 110, 20), TabIndex = 15 };
            this.txtAvgBuyPr = new System.Windows.Forms.TextBox() { Name = "txtAvgBuyPr", Bounds = new System.Drawing.Rectangle(122, 140, 156, 21), TabIndex = 16 };
            this.txtBuyVal = new System.Windows.Forms.TextBox() { Name = "txtBuyVal", Bounds = new System.Drawing.Rectangle(122, 166, 156, 21), TabIndex = 17 };
            this.txtAvgSellPr = new System.Windows.Forms.TextBox() { Name = "txtAvgSellPr", Bounds = new System.Drawing.Rectangle(122, 88, 156, 21), TabIndex = 18 };
            this.txtSellVal = new System.Windows.Forms.TextBox() { Name = "txtSellVal", Bounds = new System.Drawing.Rectangle(122, 114, 156, 21), TabIndex = 19 };
            this.btnConvert = new System.Windows.Forms.Button() { Name = "btnConvert", Text = "Convert", Bounds = new System.Drawing.Rectangle(206, 856, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 20 };
            this.pnlButtons = new System.Windows.Forms.Panel() { Name = "pnlButtons", Bounds = new System.Drawing.Rectangle(8, 198, 300, 99), TabIndex = 21 };
            this.lblBuyNoOfLots = new System.Windows.Forms.Label() { Name = "lblBuyNoOfLots", Text = "Buy No Of Lots", Bounds = new System.Drawing.Rectangle(8, 9, 110, 20), TabIndex = 0 };
            this.lblSellNoOfLots = new System.Windows.Forms.Label() { Name = "lblSellNoOfLots", Text = "Sell No Of Lots", Bounds = new System.Drawing.Rectangle(8, 35, 110, 20), TabIndex = 1 };
            this.txtBuyNoOfLots = new System.Windows.Forms.TextBox() { Name = "txtBuyNoOfLots", Bounds = new System.Drawing.Rectangle(122, 6, 156, 21), TabIndex = 2 };
            this.txtSellNoOfLots = new System.Windows.Forms.TextBox() { Name = "txtSellNoOfLots", Bounds = new System.Drawing.Rectangle(122, 32, 156, 21), TabIndex = 3 };
            this.bwprevioustrades = new System.ComponentModel.BackgroundWorker();
            this.btnActivityLog = new System.Windows.Forms.Button() { Name = "btnActivityLog", Text = "Activity Log", Bounds = new System.Drawing.Rectangle(8, 64, 112, 25), TabIndex = 4 };
            this.tmrAutoRefresh = new System.Windows.Forms.Timer(this.components);
            this.pnlProdConversion = new System.Windows.Forms.Panel() { Name = "pnlProdConversion", Bounds = new System.Drawing.Rectangle(8, 303, 300, 73), TabIndex = 22 };
            this.lblToProduct = new System.Windows.Forms.Label() { Name = "lblToProduct", Text = "To Product", Bounds = new System.Drawing.Rectangle(8, 9, 110, 20), TabIndex = 0 };
            this.cboToProduct = new System.Windows.Forms.ComboBox() { Name = "cboToProduct", Bounds = new System.Drawing.Rectangle(122, 6, 156, 21), TabIndex = 1 };
            this.btnCancel = new System.Windows.Forms.Button() { Name = "btnCancel", Text = "Cancel", Bounds = new System.Drawing.Rectangle(8, 887, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 23 };
            this.btnOK = new System.Windows.Forms.Button() { Name = "btnOK", Text = "OK", Bounds = new System.Drawing.Rectangle(104, 887, 90, 25), Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left, TabIndex = 24 };
            this.btnExport = new System.Windows.Forms.Button() { Name = "btnExport", Text = "Export", Bounds = new System.Drawing.Rectangle(8, 38, 90, 25), TabIndex = 2 };
            this.SuspendLayout();
            this.fpSpreadBuy.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpreadBuy_Sheet1 });
            this.fpSpreadSell.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpreadSell_Sheet1 });
            this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblBuyNoOfLots, this.lblSellNoOfLots, this.txtBuyNoOfLots, this.txtSellNoOfLots, this.btnActivityLog });
            this.pnlProdConversion.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblToProduct, this.cboToProduct, this.btnExport });
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnQuery, this.fpSpreadBuy, this.fpSpreadSell, this.txtBuyQty, this.txtSellQty, this.lblBuyQty, this.lblSellQty, this.btnClose, this.btnRefresh, this.lblErrMsg, this.btnClientCodeCorrection, this.btnClientTypeCorrection, this.lblAvgSellPr, this.lblSellValue, this.lblAvgBuyPr, this.lblBuyValue, this.txtAvgBuyPr, this.txtBuyVal, this.txtAvgSellPr, this.txtSellVal, this.btnConvert, this.pnlButtons, this.pnlProdConversion, this.btnCancel, this.btnOK });
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnClientTypeCorrection.Click += new System.EventHandler(this.btnClientTypeCorrection_Click);
            this.btnClientCodeCorrection.Click += new System.EventHandler(this.btnClientCodeCorrection_Click);
            this.fpSpreadBuy.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpSpreadBuy_SelectionChanged);
            this.fpSpreadSell.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpSpreadSell_SelectionChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPreviousTrades_FormClosing);
            this.Activated += new System.EventHandler(this.frmPreviousTrades_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPreviousTrades_FormClosed);
            this.bwprevioustrades.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwprevioustrades_DoWork);
            this.bwprevioustrades.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwprevioustrades_RunWorkerCompleted);
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            this.btnActivityLog.Click += new System.EventHandler(this.btnActivityLog_Click);
            this.Load += new System.EventHandler(this.frmPreviousTrades_Load);
            this.tmrAutoRefresh.Tick += new System.EventHandler(this.tmrAutoRefresh_Tick);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.cboToProduct.SelectedIndexChanged += new System.EventHandler(this.cboToProduct_SelectedIndexChanged);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.Name = "frmPreviousTrades";
            this.ResumeLayout(false);
        }
    }
}
