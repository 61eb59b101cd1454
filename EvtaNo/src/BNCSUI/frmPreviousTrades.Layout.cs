namespace EvtaNo.BNCSUI
{
    partial class frmPreviousTrades
    {
        /// <summary>
        /// Creates the controls that no other piece creates and wires the handlers of the pieces. The
        /// buy grid lies across the top with its totals row under it, the sell grid across under
        /// that with its own row, the buttons below, under them the To Product panel (hidden until
        /// Convert shows it and makes the form 32 px taller, IncDecHeight): the dealer edition's
        /// SetSpreadPosition for one security halves the grids, sets the sell grid beside the buy
        /// grid, each sell label and box 5 px under its buy one and the buttons under them, and
        /// shortens the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fpSpreadBuy_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSpreadSell_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnQuery = new System.Windows.Forms.Button() { Name = "btnQuery", Text = "Query", Bounds = new System.Drawing.Rectangle(8, 6, 90, 25), TabIndex = 0 };
            this.fpSpreadBuy = new FarPoint.Win.Spread.FpSpread() { Name = "fpSpreadBuy", Bounds = new System.Drawing.Rectangle(0, 0, 1016, 200), TabIndex = 19 };
            this.fpSpreadSell = new FarPoint.Win.Spread.FpSpread() { Name = "fpSpreadSell", Bounds = new System.Drawing.Rectangle(0, 231, 1016, 200), TabIndex = 20 };
            this.txtBuyQty = new System.Windows.Forms.TextBox() { Name = "txtBuyQty", Bounds = new System.Drawing.Rectangle(80, 205, 90, 21), TabIndex = 0 };
            this.txtSellQty = new System.Windows.Forms.TextBox() { Name = "txtSellQty", Bounds = new System.Drawing.Rectangle(80, 436, 90, 21), TabIndex = 2 };
            this.lblBuyQty = new System.Windows.Forms.Label() { Name = "lblBuyQty", Text = "Buy Qty", Bounds = new System.Drawing.Rectangle(8, 208, 70, 20), TabIndex = 1 };
            this.lblSellQty = new System.Windows.Forms.Label() { Name = "lblSellQty", Text = "Sell Qty", Bounds = new System.Drawing.Rectangle(8, 439, 70, 20), TabIndex = 3 };
            this.btnClose = new System.Windows.Forms.Button() { Name = "btnClose", Text = "Close", Bounds = new System.Drawing.Rectangle(104, 6, 90, 25), TabIndex = 1 };
            this.btnRefresh = new System.Windows.Forms.Button() { Name = "btnRefresh", Text = "Refresh", Bounds = new System.Drawing.Rectangle(200, 6, 90, 25), TabIndex = 2 };
            this.lblErrMsg = new System.Windows.Forms.Label() { Name = "lblErrMsg", Text = "", Bounds = new System.Drawing.Rectangle(104, 40, 880, 20), TabIndex = 4 };
            this.btnClientCodeCorrection = new System.Windows.Forms.Button() { Name = "btnClientCodeCorrection", Text = "Client Code Correction", Bounds = new System.Drawing.Rectangle(296, 6, 192, 25), TabIndex = 3 };
            this.btnClientTypeCorrection = new System.Windows.Forms.Button() { Name = "btnClientTypeCorrection", Text = "Client Type Correction", Bounds = new System.Drawing.Rectangle(494, 6, 192, 25), TabIndex = 4 };
            this.lblAvgSellPr = new System.Windows.Forms.Label() { Name = "lblAvgSellPr", Text = "Avg Sell Pr", Bounds = new System.Drawing.Rectangle(178, 439, 80, 20), TabIndex = 6 };
            this.lblSellValue = new System.Windows.Forms.Label() { Name = "lblSellValue", Text = "Sell Value", Bounds = new System.Drawing.Rectangle(358, 439, 70, 20), TabIndex = 8 };
            this.lblAvgBuyPr = new System.Windows.Forms.Label() { Name = "lblAvgBuyPr", Text = "Avg Buy Pr", Bounds = new System.Drawing.Rectangle(178, 208, 80, 20), TabIndex = 10 };
            this.lblBuyValue = new System.Windows.Forms.Label() { Name = "lblBuyValue", Text = "Buy Value", Bounds = new System.Drawing.Rectangle(358, 208, 70, 20), TabIndex = 12 };
            this.txtAvgBuyPr = new System.Windows.Forms.TextBox() { Name = "txtAvgBuyPr", Bounds = new System.Drawing.Rectangle(260, 205, 90, 21), TabIndex = 9 };
            this.txtBuyVal = new System.Windows.Forms.TextBox() { Name = "txtBuyVal", Bounds = new System.Drawing.Rectangle(430, 205, 100, 21), TabIndex = 11 };
            this.txtAvgSellPr = new System.Windows.Forms.TextBox() { Name = "txtAvgSellPr", Bounds = new System.Drawing.Rectangle(260, 436, 90, 21), TabIndex = 5 };
            this.txtSellVal = new System.Windows.Forms.TextBox() { Name = "txtSellVal", Bounds = new System.Drawing.Rectangle(430, 436, 100, 21), TabIndex = 7 };
            this.btnConvert = new System.Windows.Forms.Button() { Name = "btnConvert", Text = "Convert", Bounds = new System.Drawing.Rectangle(692, 6, 90, 25), TabIndex = 5 };
            this.pnlButtons = new System.Windows.Forms.Panel() { Name = "pnlButtons", Bounds = new System.Drawing.Rectangle(8, 462, 1000, 72), TabIndex = 17 };
            this.lblBuyNoOfLots = new System.Windows.Forms.Label() { Name = "lblBuyNoOfLots", Text = "Buy No Of Lots", Bounds = new System.Drawing.Rectangle(538, 208, 104, 20), TabIndex = 14 };
            this.lblSellNoOfLots = new System.Windows.Forms.Label() { Name = "lblSellNoOfLots", Text = "Sell No Of Lots", Bounds = new System.Drawing.Rectangle(538, 439, 104, 20), TabIndex = 16 };
            this.txtBuyNoOfLots = new System.Windows.Forms.TextBox() { Name = "txtBuyNoOfLots", Bounds = new System.Drawing.Rectangle(644, 205, 80, 21), TabIndex = 13 };
            this.txtSellNoOfLots = new System.Windows.Forms.TextBox() { Name = "txtSellNoOfLots", Bounds = new System.Drawing.Rectangle(644, 436, 80, 21), TabIndex = 15 };
            this.bwprevioustrades = new System.ComponentModel.BackgroundWorker();
            this.btnActivityLog = new System.Windows.Forms.Button() { Name = "btnActivityLog", Text = "Activity Log", Bounds = new System.Drawing.Rectangle(788, 6, 112, 25), TabIndex = 6 };
            this.tmrAutoRefresh = new System.Windows.Forms.Timer(this.components);
            this.pnlProdConversion = new System.Windows.Forms.Panel() { Name = "pnlProdConversion", Bounds = new System.Drawing.Rectangle(8, 540, 300, 73), TabIndex = 18, Visible = false };
            this.lblToProduct = new System.Windows.Forms.Label() { Name = "lblToProduct", Text = "To Product", Bounds = new System.Drawing.Rectangle(8, 9, 110, 20), TabIndex = 1 };
            this.cboToProduct = new System.Windows.Forms.ComboBox() { Name = "cboToProduct", Bounds = new System.Drawing.Rectangle(122, 6, 156, 21), TabIndex = 0 };
            this.btnCancel = new System.Windows.Forms.Button() { Name = "btnCancel", Text = "Cancel", Bounds = new System.Drawing.Rectangle(8, 38, 90, 25), TabIndex = 2 };
            this.btnOK = new System.Windows.Forms.Button() { Name = "btnOK", Text = "OK", Bounds = new System.Drawing.Rectangle(104, 38, 90, 25), TabIndex = 3 };
            this.btnExport = new System.Windows.Forms.Button() { Name = "btnExport", Text = "Export", Bounds = new System.Drawing.Rectangle(8, 37, 90, 25), TabIndex = 7 };
            this.SuspendLayout();
            this.fpSpreadBuy.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpreadBuy_Sheet1 });
            this.fpSpreadSell.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSpreadSell_Sheet1 });
            this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.btnQuery, this.btnClose, this.btnRefresh, this.btnClientCodeCorrection, this.btnClientTypeCorrection, this.btnConvert,
                this.btnActivityLog, this.btnExport, this.lblErrMsg });
            this.pnlProdConversion.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblToProduct, this.cboToProduct, this.btnCancel, this.btnOK });
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.fpSpreadBuy, this.fpSpreadSell, this.txtBuyQty, this.txtSellQty, this.lblBuyQty, this.lblSellQty,
                this.lblAvgSellPr, this.lblSellValue, this.lblAvgBuyPr, this.lblBuyValue, this.txtAvgBuyPr, this.txtBuyVal, this.txtAvgSellPr,
                this.txtSellVal, this.pnlButtons, this.lblBuyNoOfLots, this.lblSellNoOfLots, this.txtBuyNoOfLots, this.txtSellNoOfLots,
                this.pnlProdConversion });
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnClientTypeCorrection.Click += new System.EventHandler(this.btnClientTypeCorrection_Click);
            this.btnClientCodeCorrection.Click += new System.EventHandler(this.btnClientCodeCorrection_Click);
            this.fpSpreadBuy.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpSpreadBuy_SelectionChanged);
            this.fpSpreadSell.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpSpreadSell_SelectionChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPreviousTrades_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPreviousTrades_keyDown);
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
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(1016, 587);
            this.Name = "frmPreviousTrades";
            this.ResumeLayout(false);
        }
    }
}
