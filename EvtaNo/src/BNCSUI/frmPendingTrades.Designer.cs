namespace EvtaNo.BNCSUI
{
    partial class frmPendingTrades
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPendingTrades));
            this.cmdOrderCancel = new System.Windows.Forms.Button();
            this.cmdOrderModify = new System.Windows.Forms.Button();
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.fpBuyActivity = new FarPoint.Win.Spread.FpSpread();
            this.btnClientTypeCorrection = new System.Windows.Forms.Button();
            this.btnClientCodeCorrection = new System.Windows.Forms.Button();
            this.fpBuy_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSell = new FarPoint.Win.Spread.FpSpread();
            this.fpSell_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.txtTotalBuyQty = new System.Windows.Forms.Label();
            this.lblTotalBuyQty = new System.Windows.Forms.Label();
            this.lblTotSellQty = new System.Windows.Forms.Label();
            this.lblSellQty = new System.Windows.Forms.Label();
            this.lblBuyQty = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSellQty = new System.Windows.Forms.TextBox();
            this.txtBuyQty = new System.Windows.Forms.TextBox();
            this.txtSellVal = new System.Windows.Forms.TextBox();
            this.txtAvgSellPr = new System.Windows.Forms.TextBox();
            this.txtBuyVal = new System.Windows.Forms.TextBox();
            this.txtAvgBuyPr = new System.Windows.Forms.TextBox();
            this.lblBuyValue = new System.Windows.Forms.Label();
            this.lblAvgBuyPr = new System.Windows.Forms.Label();
            this.lblSellValue = new System.Windows.Forms.Label();
            this.lblAvgSellPr = new System.Windows.Forms.Label();
            this.fpSpreadBuy = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadBuy_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSpreadSell = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadSell_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.bwPendingTrades = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.fpBuyActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBuy_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSell_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadBuy_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSell_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdOrderCancel
            // 
            this.cmdOrderCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOrderCancel.Location = new System.Drawing.Point(1397, 438);
            this.cmdOrderCancel.Margin = new System.Windows.Forms.Padding(2);
            this.cmdOrderCancel.Name = "cmdOrderCancel";
            this.cmdOrderCancel.Size = new System.Drawing.Size(95, 23);
            this.cmdOrderCancel.TabIndex = 0;
            this.cmdOrderCancel.Text = "&Order Cancel";
            this.cmdOrderCancel.UseVisualStyleBackColor = true;
            this.cmdOrderCancel.Click += new System.EventHandler(this.cmdOrderCancel_Click);
            // 
            // cmdOrderModify
            // 
            this.cmdOrderModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdOrderModify.Location = new System.Drawing.Point(1287, 438);
            this.cmdOrderModify.Margin = new System.Windows.Forms.Padding(2);
            this.cmdOrderModify.Name = "cmdOrderModify";
            this.cmdOrderModify.Size = new System.Drawing.Size(93, 23);
            this.cmdOrderModify.TabIndex = 1;
            this.cmdOrderModify.Text = "&Order Modify";
            this.cmdOrderModify.UseVisualStyleBackColor = true;
            this.cmdOrderModify.Click += new System.EventHandler(this.cmdOrderModify_Click);
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmdRefresh.BackColor = System.Drawing.SystemColors.Control;
            this.cmdRefresh.Location = new System.Drawing.Point(637, 438);
            this.cmdRefresh.Margin = new System.Windows.Forms.Padding(2);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(80, 23);
            this.cmdRefresh.TabIndex = 2;
            this.cmdRefresh.Text = "&Refresh";
            this.cmdRefresh.UseVisualStyleBackColor = false;
            this.cmdRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // fpBuyActivity
            // 
            this.fpBuyActivity.About = "3.0.2004.2005";
            this.fpBuyActivity.AllowColumnMove = true;
            this.fpBuyActivity.AllowSelectBlock = false;
            this.fpBuyActivity.BackColor = System.Drawing.SystemColors.Control;
            this.fpBuyActivity.ButtonDrawModes = FarPoint.Win.Spread.TabStripButtonDrawModes.CurrentTabSheetDrawOnly;
            this.fpBuyActivity.Location = new System.Drawing.Point(8, 209);
            this.fpBuyActivity.Margin = new System.Windows.Forms.Padding(2);
            this.fpBuyActivity.Name = "fpBuyActivity";
            this.fpBuyActivity.RowHeaderAutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpBuyActivity.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpBuy_Sheet1});
            this.fpBuyActivity.Size = new System.Drawing.Size(1483, 102);
            this.fpBuyActivity.TabIndex = 22;
            this.fpBuyActivity.Text = "fpBuyActivity";
            this.fpBuyActivity.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.OnlyAsNeeded;
            this.fpBuyActivity.TextTipStyle = ((FarPoint.Win.Spread.TextTipStyle)((FarPoint.Win.BalloonPosition.Right | FarPoint.Win.BalloonPosition.Center)));
            // 
            // btnClientTypeCorrection
            // 
            this.btnClientTypeCorrection.Location = new System.Drawing.Point(1126, 419);
            this.btnClientTypeCorrection.Name = "btnClientTypeCorrection";
            this.btnClientTypeCorrection.Size = new System.Drawing.Size(131, 23);
            this.btnClientTypeCorrection.TabIndex = 67;
            this.btnClientTypeCorrection.Text = "Client Type Correction";
            this.btnClientTypeCorrection.UseVisualStyleBackColor = true;
            this.btnClientTypeCorrection.Click += new System.EventHandler(this.btnClientTypeCorrection_Click);
            // 
            // btnClientCodeCorrection
            // 
            this.btnClientCodeCorrection.Enabled = false;
            this.btnClientCodeCorrection.Location = new System.Drawing.Point(994, 419);
            this.btnClientCodeCorrection.Name = "btnClientCodeCorrection";
            this.btnClientCodeCorrection.Size = new System.Drawing.Size(126, 23);
            this.btnClientCodeCorrection.TabIndex = 67;
            this.btnClientCodeCorrection.Text = "Client Code Correction";
            this.btnClientCodeCorrection.UseVisualStyleBackColor = true;
            this.btnClientCodeCorrection.Click += new System.EventHandler(this.btnClientCodeCorrection_Click);
            // 
            // fpBuy_Sheet1
            // 
            this.fpBuy_Sheet1.Reset();
            this.fpBuy_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpBuy_Sheet1.Protect = false;
            // 
            // fpSell
            // 
            this.fpSell.About = "3.0.2004.2005";
            this.fpSell.AllowColumnMove = true;
            this.fpSell.AllowSelectBlock = false;
            this.fpSell.BackColor = System.Drawing.SystemColors.Control;
            this.fpSell.ButtonDrawModes = FarPoint.Win.Spread.TabStripButtonDrawModes.CurrentTabSheetDrawOnly;
            this.fpSell.Location = new System.Drawing.Point(8, 316);
            this.fpSell.Margin = new System.Windows.Forms.Padding(2);
            this.fpSell.Name = "fpSell";
            this.fpSell.RowHeaderAutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSell.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSell_Sheet1});
            this.fpSell.Size = new System.Drawing.Size(1483, 109);
            this.fpSell.TabIndex = 31;
            this.fpSell.Text = "fpSell";
            this.fpSell.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.OnlyAsNeeded;
            this.fpSell.TextTipStyle = ((FarPoint.Win.Spread.TextTipStyle)((FarPoint.Win.BalloonPosition.Right | FarPoint.Win.BalloonPosition.Center)));
            // 
            // fpSell_Sheet1
            // 
            this.fpSell_Sheet1.Reset();
            this.fpSell_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSell_Sheet1.Protect = false;
            // 
            // txtTotalBuyQty
            // 
            this.txtTotalBuyQty.AutoSize = true;
            this.txtTotalBuyQty.Location = new System.Drawing.Point(93, 192);
            this.txtTotalBuyQty.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.txtTotalBuyQty.Name = "txtTotalBuyQty";
            this.txtTotalBuyQty.Size = new System.Drawing.Size(13, 13);
            this.txtTotalBuyQty.TabIndex = 37;
            this.txtTotalBuyQty.Text = "0";
            // 
            // lblTotalBuyQty
            // 
            this.lblTotalBuyQty.AutoSize = true;
            this.lblTotalBuyQty.Location = new System.Drawing.Point(8, 192);
            this.lblTotalBuyQty.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTotalBuyQty.Name = "lblTotalBuyQty";
            this.lblTotalBuyQty.Size = new System.Drawing.Size(81, 13);
            this.lblTotalBuyQty.TabIndex = 32;
            this.lblTotalBuyQty.Text = "Total Buy Qty:";
            // 
            // lblTotSellQty
            // 
            this.lblTotSellQty.AutoSize = true;
            this.lblTotSellQty.Location = new System.Drawing.Point(346, 192);
            this.lblTotSellQty.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTotSellQty.Name = "lblTotSellQty";
            this.lblTotSellQty.Size = new System.Drawing.Size(13, 13);
            this.lblTotSellQty.TabIndex = 38;
            this.lblTotSellQty.Text = "0";
            // 
            // lblSellQty
            // 
            this.lblSellQty.AutoSize = true;
            this.lblSellQty.Location = new System.Drawing.Point(249, 192);
            this.lblSellQty.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSellQty.Name = "lblSellQty";
            this.lblSellQty.Size = new System.Drawing.Size(69, 13);
            this.lblSellQty.TabIndex = 33;
            this.lblSellQty.Text = "Total Sell Qty:";
            // 
            // lblBuyQty
            // 
            this.lblBuyQty.AutoSize = true;
            this.lblBuyQty.Location = new System.Drawing.Point(749, 192);
            this.lblBuyQty.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBuyQty.Name = "lblBuyQty";
            this.lblBuyQty.Size = new System.Drawing.Size(25, 13);
            this.lblBuyQty.TabIndex = 53;
            this.lblBuyQty.Text = "Qty:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(1048, 192);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 56;
            this.label1.Text = "Qty:";
            // 
            // txtSellQty
            // 
            this.txtSellQty.Location = new System.Drawing.Point(1078, 189);
            this.txtSellQty.Margin = new System.Windows.Forms.Padding(2);
            this.txtSellQty.Name = "txtSellQty";
            this.txtSellQty.ReadOnly = true;
            this.txtSellQty.Size = new System.Drawing.Size(84, 20);
            this.txtSellQty.TabIndex = 57;
            this.txtSellQty.TabStop = false;
            // 
            // txtBuyQty
            // 
            this.txtBuyQty.Location = new System.Drawing.Point(778, 189);
            this.txtBuyQty.Margin = new System.Windows.Forms.Padding(2);
            this.txtBuyQty.Name = "txtBuyQty";
            this.txtBuyQty.ReadOnly = true;
            this.txtBuyQty.Size = new System.Drawing.Size(147, 20);
            this.txtBuyQty.TabIndex = 58;
            this.txtBuyQty.TabStop = false;
            // 
            // txtSellVal
            // 
            this.txtSellVal.Location = new System.Drawing.Point(1324, 189);
            this.txtSellVal.Margin = new System.Windows.Forms.Padding(2);
            this.txtSellVal.Name = "txtSellVal";
            this.txtSellVal.ReadOnly = true;
            this.txtSellVal.Size = new System.Drawing.Size(168, 20);
            this.txtSellVal.TabIndex = 59;
            this.txtSellVal.TabStop = false;
            // 
            // txtAvgSellPr
            // 
            this.txtAvgSellPr.Location = new System.Drawing.Point(1220, 189);
            this.txtAvgSellPr.Margin = new System.Windows.Forms.Padding(2);
            this.txtAvgSellPr.Name = "txtAvgSellPr";
            this.txtAvgSellPr.ReadOnly = true;
            this.txtAvgSellPr.Size = new System.Drawing.Size(94, 20);
            this.txtAvgSellPr.TabIndex = 60;
            this.txtAvgSellPr.TabStop = false;
            // 
            // txtBuyVal
            // 
            this.txtBuyVal.Location = new System.Drawing.Point(1001, 189);
            this.txtBuyVal.Margin = new System.Windows.Forms.Padding(2);
            this.txtBuyVal.Name = "txtBuyVal";
            this.txtBuyVal.ReadOnly = true;
            this.txtBuyVal.Size = new System.Drawing.Size(143, 20);
            this.txtBuyVal.TabIndex = 61;
            this.txtBuyVal.TabStop = false;
            this.txtBuyVal.Tag = "1";
            // 
            // txtAvgBuyPr
            // 
            this.txtAvgBuyPr.Location = new System.Drawing.Point(899, 189);
            this.txtAvgBuyPr.Margin = new System.Windows.Forms.Padding(2);
            this.txtAvgBuyPr.Name = "txtAvgBuyPr";
            this.txtAvgBuyPr.ReadOnly = true;
            this.txtAvgBuyPr.Size = new System.Drawing.Size(96, 20);
            this.txtAvgBuyPr.TabIndex = 62;
            this.txtAvgBuyPr.TabStop = false;
            // 
            // lblBuyValue
            // 
            this.lblBuyValue.AutoSize = true;
            this.lblBuyValue.Location = new System.Drawing.Point(942, 192);
            this.lblBuyValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblBuyValue.Name = "lblBuyValue";
            this.lblBuyValue.Size = new System.Drawing.Size(32, 13);
            this.lblBuyValue.TabIndex = 64;
            this.lblBuyValue.Text = "Value";
            // 
            // lblAvgBuyPr
            // 
            this.lblAvgBuyPr.AutoSize = true;
            this.lblAvgBuyPr.Location = new System.Drawing.Point(834, 192);
            this.lblAvgBuyPr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAvgBuyPr.Name = "lblAvgBuyPr";
            this.lblAvgBuyPr.Size = new System.Drawing.Size(62, 13);
            this.lblAvgBuyPr.TabIndex = 65;
            this.lblAvgBuyPr.Text = "Avg Buy Pr.";
            // 
            // lblSellValue
            // 
            this.lblSellValue.AutoSize = true;
            this.lblSellValue.Location = new System.Drawing.Point(1258, 192);
            this.lblSellValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblSellValue.Name = "lblSellValue";
            this.lblSellValue.Size = new System.Drawing.Size(32, 13);
            this.lblSellValue.TabIndex = 66;
            this.lblSellValue.Text = "Value";
            // 
            // lblAvgSellPr
            // 
            this.lblAvgSellPr.AutoSize = true;
            this.lblAvgSellPr.Location = new System.Drawing.Point(1131, 192);
            this.lblAvgSellPr.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblAvgSellPr.Name = "lblAvgSellPr";
            this.lblAvgSellPr.Size = new System.Drawing.Size(61, 13);
            this.lblAvgSellPr.TabIndex = 67;
            this.lblAvgSellPr.Text = "Avg Sell Pr.";
            // 
            // fpSpreadBuy
            // 
            this.fpSpreadBuy.About = "3.0.2004.2005";
            this.fpSpreadBuy.AllowColumnMove = true;
            this.fpSpreadBuy.AllowSelectBlock = false;
            this.fpSpreadBuy.BackColor = System.Drawing.SystemColors.Control;
            this.fpSpreadBuy.ButtonDrawModes = FarPoint.Win.Spread.TabStripButtonDrawModes.CurrentTabSheetDrawOnly;
            this.fpSpreadBuy.Location = new System.Drawing.Point(8, 6);
            this.fpSpreadBuy.Margin = new System.Windows.Forms.Padding(2);
            this.fpSpreadBuy.Name = "fpSpreadBuy";
            this.fpSpreadBuy.RowHeaderAutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSpreadBuy.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadBuy_Sheet1});
            this.fpSpreadBuy.Size = new System.Drawing.Size(1483, 188);
            this.fpSpreadBuy.TabIndex = 72;
            this.fpSpreadBuy.Text = "fpSpreadBuy";
            this.fpSpreadBuy.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.OnlyAsNeeded;
            this.fpSpreadBuy.TextTipStyle = ((FarPoint.Win.Spread.TextTipStyle)((FarPoint.Win.BalloonPosition.Right | FarPoint.Win.BalloonPosition.Center)));
            // 
            // fpSpreadSell
            // 
            this.fpSpreadSell.About = "3.0.2004.2005";
            this.fpSpreadSell.AllowColumnMove = true;
            this.fpSpreadSell.AllowSelectBlock = false;
            this.fpSpreadSell.BackColor = System.Drawing.SystemColors.Control;
            this.fpSpreadSell.ButtonDrawModes = FarPoint.Win.Spread.TabStripButtonDrawModes.CurrentTabSheetDrawOnly;
            this.fpSpreadSell.Location = new System.Drawing.Point(8, 458);
            this.fpSpreadSell.Margin = new System.Windows.Forms.Padding(2);
            this.fpSpreadSell.Name = "fpSpreadSell";
            this.fpSpreadSell.RowHeaderAutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSpreadSell.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadSell_Sheet1});
            this.fpSpreadSell.Size = new System.Drawing.Size(1483, 188);
            this.fpSpreadSell.TabIndex = 73;
            this.fpSpreadSell.Text = "fpSpreadSell";
            this.fpSpreadSell.TextTipPolicy = FarPoint.Win.Spread.TextTipPolicy.OnlyAsNeeded;
            this.fpSpreadSell.TextTipStyle = ((FarPoint.Win.Spread.TextTipStyle)((FarPoint.Win.BalloonPosition.Right | FarPoint.Win.BalloonPosition.Center)));
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Location = new System.Drawing.Point(399, 438);
            this.btnClose.Margin = new System.Windows.Forms.Padding(2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(102, 23);
            this.btnClose.TabIndex = 74;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnQuery.Location = new System.Drawing.Point(8, 438);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(2);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(102, 23);
            this.btnQuery.TabIndex = 75;
            this.btnQuery.Text = "Query";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.Location = new System.Drawing.Point(19, 442);
            this.lblErrMsg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(0, 13);
            this.lblErrMsg.TabIndex = 78;
            // 
            // bwPendingTrades
            // 
            this.bwPendingTrades.WorkerReportsProgress = true;
            this.bwPendingTrades.WorkerSupportsCancellation = true;
            this.bwPendingTrades.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwPendingTrades_DoWork);
            this.bwPendingTrades.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwPendingTrades_ProgressChanged);
            this.bwPendingTrades.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwPendingTrades_RunWorkerCompleted);
            // 
            // frmPendingTrades
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1499, 481);
            this.Controls.Add(this.btnClientCodeCorrection);
            this.Controls.Add(this.btnClientTypeCorrection);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.fpSpreadSell);
            this.Controls.Add(this.fpSpreadBuy);
            this.Controls.Add(this.txtAvgSellPr);
            this.Controls.Add(this.lblAvgSellPr);
            this.Controls.Add(this.lblSellValue);
            this.Controls.Add(this.lblAvgBuyPr);
            this.Controls.Add(this.lblBuyValue);
            this.Controls.Add(this.txtAvgBuyPr);
            this.Controls.Add(this.txtBuyVal);
            this.Controls.Add(this.txtSellVal);
            this.Controls.Add(this.txtBuyQty);
            this.Controls.Add(this.txtSellQty);
            this.Controls.Add(this.lblBuyQty);
            this.Controls.Add(this.lblSellQty);
            this.Controls.Add(this.lblTotSellQty);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdOrderModify);
            this.Controls.Add(this.cmdOrderCancel);
            this.Controls.Add(this.lblTotalBuyQty);
            this.Controls.Add(this.cmdRefresh);
            this.Controls.Add(this.fpSell);
            this.Controls.Add(this.fpBuyActivity);
            this.Controls.Add(this.txtTotalBuyQty);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "frmPendingTrades";
            this.Load += new System.EventHandler(this.frmPendingTrades_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpBuyActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBuy_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSell_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadBuy_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadSell_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Button cmdOrderCancel;
        internal System.Windows.Forms.Button cmdOrderModify;
        private System.Windows.Forms.Button cmdRefresh;
        private System.Windows.Forms.Button btnClientCodeCorrection;
        private System.Windows.Forms.Button btnClientTypeCorrection;
        private FarPoint.Win.Spread.FpSpread fpBuyActivity;
        private FarPoint.Win.Spread.FpSpread fpBuy;
        private FarPoint.Win.Spread.SheetView fpBuy_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSell;
        private FarPoint.Win.Spread.SheetView fpSell_Sheet1;
        internal System.Windows.Forms.Label txtTotalBuyQty;
        internal System.Windows.Forms.Label lblTotalBuyQty;
        internal System.Windows.Forms.Label lblTotSellQty;
        internal System.Windows.Forms.Label lblSellQty;
        private System.Windows.Forms.Label lblBuyQty;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSellQty;
        private System.Windows.Forms.TextBox txtBuyQty;
        private System.Windows.Forms.TextBox txtSellVal;
        private System.Windows.Forms.TextBox txtAvgSellPr;
        private System.Windows.Forms.TextBox txtBuyVal;
        private System.Windows.Forms.TextBox txtAvgBuyPr;
        private System.Windows.Forms.Label lblBuyValue;
        private System.Windows.Forms.Label lblAvgBuyPr;
        private System.Windows.Forms.Label lblSellValue;
        private System.Windows.Forms.Label lblAvgSellPr;
        private FarPoint.Win.Spread.FpSpread fpSpreadBuy;
        private FarPoint.Win.Spread.SheetView fpSpreadBuy_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSpreadSell;
        private FarPoint.Win.Spread.SheetView fpSpreadSell_Sheet1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnQuery;
        internal System.Windows.Forms.Label lblErrMsg;
        private System.ComponentModel.BackgroundWorker bwPendingTrades;
    }
}
