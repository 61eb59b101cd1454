namespace EvtaNo.BNCSUI
{
    partial class frmPendingOrders
    {
        /// <summary>
        /// Creates the controls that no other piece creates and wires the handlers of the pieces. The
        /// buy grid lies across the top with its totals row under it, the sell grid across under
        /// that with its own row, the buttons below: the dealer edition's SetSpreadSheetPosition for
        /// one security halves the grids, sets the sell grid beside the buy grid and the sell totals
        /// on the buy totals row, lifts the panel under that row and shortens the form. The fixed
        /// border leaves the halved grids the width the method gives the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmdOrderModify = new System.Windows.Forms.Button() { Name = "cmdOrderModify", Text = "&Modify to MKT", Bounds = new System.Drawing.Rectangle(8, 6, 112, 25), TabIndex = 0 };
            this.cmdOrderCancel = new System.Windows.Forms.Button() { Name = "cmdOrderCancel", Text = "Bulk Ca&ncel", Bounds = new System.Drawing.Rectangle(126, 6, 112, 25), TabIndex = 1 };
            this.cmdRefresh = new System.Windows.Forms.Button() { Name = "cmdRefresh", Text = "Refresh", Bounds = new System.Drawing.Rectangle(244, 6, 90, 25), TabIndex = 2 };
            this.lblErrMsg = new System.Windows.Forms.Label() { Name = "lblErrMsg", Text = "", Bounds = new System.Drawing.Rectangle(10, 534, 600, 20), TabIndex = 0 };
            this.lblSellVal = new System.Windows.Forms.Label() { Name = "lblSellVal", Text = "Sell Val", Bounds = new System.Drawing.Rectangle(804, 435, 80, 20), TabIndex = 3 };
            this.txtTotalBuyQty = new System.Windows.Forms.Label() { Name = "txtTotalBuyQty", Text = "Total Buy Qty", Bounds = new System.Drawing.Rectangle(112, 205, 70, 20), TabIndex = 5 };
            this.lblTotSellQty = new System.Windows.Forms.Label() { Name = "lblTotSellQty", Text = "Tot Sell Qty", Bounds = new System.Drawing.Rectangle(112, 435, 70, 20), TabIndex = 7 };
            this.lblBuyVal = new System.Windows.Forms.Label() { Name = "lblBuyVal", Text = "Buy Val", Bounds = new System.Drawing.Rectangle(804, 205, 80, 20), TabIndex = 9 };
            this.lblTotBuyValue = new System.Windows.Forms.Label() { Name = "lblTotBuyValue", Text = "Tot Buy Value", Bounds = new System.Drawing.Rectangle(700, 205, 100, 20), TabIndex = 11 };
            this.lblSellValue = new System.Windows.Forms.Label() { Name = "lblSellValue", Text = "Sell Value", Bounds = new System.Drawing.Rectangle(700, 435, 100, 20), TabIndex = 13 };
            this.fpBuy = new FarPoint.Win.Spread.FpSpread() { Name = "fpBuy", Bounds = new System.Drawing.Rectangle(0, 0, 1016, 200), TabIndex = 18 };
            this.fpBuy_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSell = new FarPoint.Win.Spread.FpSpread() { Name = "fpSell", Bounds = new System.Drawing.Rectangle(0, 230, 1016, 200), TabIndex = 19 };
            this.fpSell_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnLinkOI = new System.Windows.Forms.Button() { Name = "btnLinkOI", Text = "Link OI", Bounds = new System.Drawing.Rectangle(340, 6, 90, 25), TabIndex = 3 };
            this.pnlButtons = new System.Windows.Forms.Panel() { Name = "pnlButtons", Bounds = new System.Drawing.Rectangle(8, 460, 1000, 72), TabIndex = 17 };
            this.txtAvgBuyPrice = new System.Windows.Forms.Label() { Name = "txtAvgBuyPrice", Text = "Avg Buy Price", Bounds = new System.Drawing.Rectangle(292, 205, 80, 20), TabIndex = 15 };
            this.txtAvgSellPrice = new System.Windows.Forms.Label() { Name = "txtAvgSellPrice", Text = "Avg Sell Price", Bounds = new System.Drawing.Rectangle(292, 435, 80, 20), TabIndex = 1 };
            this.btnActivityLog = new System.Windows.Forms.Button() { Name = "btnActivityLog", Text = "Activity Log", Bounds = new System.Drawing.Rectangle(436, 6, 112, 25), TabIndex = 4 };
            this.btnViewDetails = new System.Windows.Forms.Button() { Name = "btnViewDetails", Text = "View Details", Bounds = new System.Drawing.Rectangle(554, 6, 112, 25), TabIndex = 5 };
            this.txtPwd = new System.Windows.Forms.TextBox() { Name = "txtPwd", Bounds = new System.Drawing.Rectangle(420, 202, 80, 21), PasswordChar = '*', TabIndex = 2 };
            this.lblPwd = new System.Windows.Forms.Label() { Name = "lblPwd", Text = "Pwd", Bounds = new System.Drawing.Rectangle(380, 205, 36, 20), TabIndex = 4 };
            this.cmdClose = new System.Windows.Forms.Button() { Name = "cmdClose", Text = "Close", Bounds = new System.Drawing.Rectangle(672, 6, 90, 25), TabIndex = 6 };
            this.lblBuyCnt = new System.Windows.Forms.Label() { Name = "lblBuyCnt", Text = "Buy Cnt", Bounds = new System.Drawing.Rectangle(620, 534, 80, 20), TabIndex = 6 };
            this.lblSellCnt = new System.Windows.Forms.Label() { Name = "lblSellCnt", Text = "Sell Cnt", Bounds = new System.Drawing.Rectangle(704, 534, 80, 20), TabIndex = 8 };
            this.cmdQuery = new System.Windows.Forms.Button() { Name = "cmdQuery", Text = "Query", Bounds = new System.Drawing.Rectangle(768, 6, 90, 25), TabIndex = 7 };
            this.lblTotalBuyQty = new System.Windows.Forms.Label() { Name = "lblTotalBuyQty", Text = "Total Buy Qty", Bounds = new System.Drawing.Rectangle(8, 205, 100, 20), TabIndex = 10 };
            this.lblSellQty = new System.Windows.Forms.Label() { Name = "lblSellQty", Text = "Sell Qty", Bounds = new System.Drawing.Rectangle(8, 435, 100, 20), TabIndex = 12 };
            this.lblAvgBuyprice = new System.Windows.Forms.Label() { Name = "lblAvgBuyprice", Text = "Avg Buyprice", Bounds = new System.Drawing.Rectangle(188, 205, 100, 20), TabIndex = 14 };
            this.lblAvgSellprice = new System.Windows.Forms.Label() { Name = "lblAvgSellprice", Text = "Avg Sellprice", Bounds = new System.Drawing.Rectangle(188, 435, 100, 20), TabIndex = 16 };
            this.bwPendingOrders = new System.ComponentModel.BackgroundWorker();
            this.tmrAutoRefresh = new System.Windows.Forms.Timer(this.components);
            this.btnViewTrail = new System.Windows.Forms.Button() { Name = "btnViewTrail", Text = "View Trail", Bounds = new System.Drawing.Rectangle(864, 6, 96, 25), TabIndex = 8 };
            this.btnExport = new System.Windows.Forms.Button() { Name = "btnExport", Text = "Export", Bounds = new System.Drawing.Rectangle(8, 37, 90, 25), TabIndex = 9 };
            this.SuspendLayout();
            this.fpBuy.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpBuy_Sheet1 });
            this.fpSell.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpSell_Sheet1 });
            this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.cmdOrderModify, this.cmdOrderCancel, this.cmdRefresh, this.btnLinkOI, this.btnActivityLog, this.btnViewDetails, this.cmdClose,
                this.cmdQuery, this.btnViewTrail, this.btnExport });
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.lblErrMsg, this.lblSellVal, this.txtTotalBuyQty, this.lblTotSellQty, this.lblBuyVal, this.lblTotBuyValue, this.lblSellValue,
                this.fpBuy, this.fpSell, this.pnlButtons, this.txtAvgBuyPrice, this.txtAvgSellPrice, this.txtPwd, this.lblPwd, this.lblBuyCnt,
                this.lblSellCnt, this.lblTotalBuyQty, this.lblSellQty, this.lblAvgBuyprice, this.lblAvgSellprice });
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmPendingOrders_MouseMove);
            this.Activated += new System.EventHandler(this.frmPendingOrders_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPendingOrders_FormClosed);
            this.bwPendingOrders.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwPendingOrders_DoWork);
            this.bwPendingOrders.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwPendingOrders_RunWorkerCompleted);
            this.btnActivityLog.Click += new System.EventHandler(this.btnActivityLog_Click);
            this.fpSell.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.fpSell_LeaveCell);
            this.fpBuy.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.fpBuy_LeaveCell);
            this.btnViewDetails.Click += new System.EventHandler(this.btnViewDetails_Click);
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            this.cmdQuery.Click += new System.EventHandler(this.cmdQuery_Click);
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            this.fpSell.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSell_CellClick);
            this.fpBuy.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpBuy_CellClick);
            this.btnLinkOI.Click += new System.EventHandler(this.btnLinkOI_Click);
            this.fpBuy.Enter += new System.EventHandler(this.fpBuy_Enter);
            this.fpSell.Enter += new System.EventHandler(this.fpSell_Enter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPendingOrders_FormClosing);
            this.Load += new System.EventHandler(this.frmPendingOrders_Load);
            this.btnViewTrail.Click += new System.EventHandler(this.btnViewTrail_Click);
            this.fpBuy.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpBuy_SelectionChanged);
            this.fpSell.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpSell_SelectionChanged);
            this.tmrAutoRefresh.Tick += new System.EventHandler(this.tmrAutoRefresh_Tick);
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.cmdOrderModify.Click += new System.EventHandler(this.cmdOrderModify_Click);
            this.cmdOrderCancel.Click += new System.EventHandler(this.cmdOrderCancel_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPendingOrders_keDown);
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(1016, 594);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmPendingOrders";
            this.ResumeLayout(false);
        }
    }
}
