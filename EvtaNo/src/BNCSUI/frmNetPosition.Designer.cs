namespace EvtaNo.BNCSUI
{
    partial class frmNetPosition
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNetPosition));
            this.lblBuyQty = new System.Windows.Forms.Label();
            this.lblBuyValue = new System.Windows.Forms.Label();
            this.lblSellValue = new System.Windows.Forms.Label();
            this.lblSellQty = new System.Windows.Forms.Label();
            this.txtBuyValue = new System.Windows.Forms.TextBox();
            this.txtBuyQty = new System.Windows.Forms.TextBox();
            this.txtSellValue = new System.Windows.Forms.TextBox();
            this.txtSellQty = new System.Windows.Forms.TextBox();
            this.lblNetQty = new System.Windows.Forms.Label();
            this.lblNetValue = new System.Windows.Forms.Label();
            this.lblNetAvgRate = new System.Windows.Forms.Label();
            this.lblGrossQty = new System.Windows.Forms.Label();
            this.lblGrossValue = new System.Windows.Forms.Label();
            this.txtNetQty = new System.Windows.Forms.TextBox();
            this.txtNetValue = new System.Windows.Forms.TextBox();
            this.txtNetAvgRate = new System.Windows.Forms.TextBox();
            this.txtGrossQty = new System.Windows.Forms.TextBox();
            this.txtGrossValue = new System.Windows.Forms.TextBox();
            this.btnMlbDetails = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSquareOff = new System.Windows.Forms.Button();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.fpNetPosition = new FarPoint.Win.Spread.FpSpread();
            this.fpNetPosition_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.bwNetPosition = new System.ComponentModel.BackgroundWorker();
            this.pnlNetPosition = new System.Windows.Forms.Panel();
            this.btnBulkSquareOff = new System.Windows.Forms.Button();
            this.fpSellSpread = new FarPoint.Win.Spread.FpSpread();
            this.fpSellSpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpBuySpread = new FarPoint.Win.Spread.FpSpread();
            this.fpBuySpread_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnOrderCancel = new System.Windows.Forms.Button();
            this.tmNepositionRefresh = new System.Windows.Forms.Timer(this.components);
            this.tmrNetPositionFirstRe = new System.Windows.Forms.Timer(this.components);
            this.bwNetPositionLtp = new System.ComponentModel.BackgroundWorker();
            this.tmrAutoRefresh = new System.Windows.Forms.Timer(this.components);
            this.btnOrdModify = new System.Windows.Forms.Button();
            this.lblNetValForSqrOff = new System.Windows.Forms.Label();
            this.txtNetValueforSqrOff = new System.Windows.Forms.TextBox();
            this.lblGrossM2M = new System.Windows.Forms.Label();
            this.txtGrossM2M = new System.Windows.Forms.TextBox();
            this.btnViewDetails = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpNetPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpNetPosition_Sheet1)).BeginInit();
            this.pnlNetPosition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSellSpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSellSpread_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBuySpread)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBuySpread_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBuyQty
            // 
            resources.ApplyResources(this.lblBuyQty, "lblBuyQty");
            this.lblBuyQty.Name = "lblBuyQty";
            // 
            // lblBuyValue
            // 
            resources.ApplyResources(this.lblBuyValue, "lblBuyValue");
            this.lblBuyValue.Name = "lblBuyValue";
            // 
            // lblSellValue
            // 
            resources.ApplyResources(this.lblSellValue, "lblSellValue");
            this.lblSellValue.Name = "lblSellValue";
            // 
            // lblSellQty
            // 
            resources.ApplyResources(this.lblSellQty, "lblSellQty");
            this.lblSellQty.Name = "lblSellQty";
            // 
            // txtBuyValue
            // 
            resources.ApplyResources(this.txtBuyValue, "txtBuyValue");
            this.txtBuyValue.Enabled = false;
            this.txtBuyValue.Name = "txtBuyValue";
            this.txtBuyValue.TabStop = false;
            // 
            // txtBuyQty
            // 
            resources.ApplyResources(this.txtBuyQty, "txtBuyQty");
            this.txtBuyQty.Enabled = false;
            this.txtBuyQty.Name = "txtBuyQty";
            this.txtBuyQty.TabStop = false;
            // 
            // txtSellValue
            // 
            resources.ApplyResources(this.txtSellValue, "txtSellValue");
            this.txtSellValue.Enabled = false;
            this.txtSellValue.Name = "txtSellValue";
            this.txtSellValue.TabStop = false;
            // 
            // txtSellQty
            // 
            resources.ApplyResources(this.txtSellQty, "txtSellQty");
            this.txtSellQty.Enabled = false;
            this.txtSellQty.Name = "txtSellQty";
            this.txtSellQty.TabStop = false;
            // 
            // lblNetQty
            // 
            resources.ApplyResources(this.lblNetQty, "lblNetQty");
            this.lblNetQty.Name = "lblNetQty";
            // 
            // lblNetValue
            // 
            resources.ApplyResources(this.lblNetValue, "lblNetValue");
            this.lblNetValue.Name = "lblNetValue";
            // 
            // lblNetAvgRate
            // 
            resources.ApplyResources(this.lblNetAvgRate, "lblNetAvgRate");
            this.lblNetAvgRate.Name = "lblNetAvgRate";
            // 
            // lblGrossQty
            // 
            resources.ApplyResources(this.lblGrossQty, "lblGrossQty");
            this.lblGrossQty.Name = "lblGrossQty";
            // 
            // lblGrossValue
            // 
            resources.ApplyResources(this.lblGrossValue, "lblGrossValue");
            this.lblGrossValue.Name = "lblGrossValue";
            // 
            // txtNetQty
            // 
            resources.ApplyResources(this.txtNetQty, "txtNetQty");
            this.txtNetQty.Enabled = false;
            this.txtNetQty.Name = "txtNetQty";
            this.txtNetQty.TabStop = false;
            // 
            // txtNetValue
            // 
            resources.ApplyResources(this.txtNetValue, "txtNetValue");
            this.txtNetValue.Enabled = false;
            this.txtNetValue.Name = "txtNetValue";
            this.txtNetValue.TabStop = false;
            // 
            // txtNetAvgRate
            // 
            resources.ApplyResources(this.txtNetAvgRate, "txtNetAvgRate");
            this.txtNetAvgRate.Enabled = false;
            this.txtNetAvgRate.Name = "txtNetAvgRate";
            this.txtNetAvgRate.TabStop = false;
            // 
            // txtGrossQty
            // 
            resources.ApplyResources(this.txtGrossQty, "txtGrossQty");
            this.txtGrossQty.Enabled = false;
            this.txtGrossQty.Name = "txtGrossQty";
            this.txtGrossQty.TabStop = false;
            // 
            // txtGrossValue
            // 
            resources.ApplyResources(this.txtGrossValue, "txtGrossValue");
            this.txtGrossValue.Enabled = false;
            this.txtGrossValue.Name = "txtGrossValue";
            this.txtGrossValue.TabStop = false;
            // 
            // btnMlbDetails
            // 
            this.btnMlbDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnMlbDetails, "btnMlbDetails");
            this.btnMlbDetails.Name = "btnMlbDetails";
            this.btnMlbDetails.UseVisualStyleBackColor = false;
            this.btnMlbDetails.Click += new System.EventHandler(this.btnMlbDetails_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnQuery, "btnQuery");
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.UseVisualStyleBackColor = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            this.btnQuery.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnQuery_MouseDown);
            this.btnQuery.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnQuery_MouseUp);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSquareOff
            // 
            this.btnSquareOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnSquareOff, "btnSquareOff");
            this.btnSquareOff.Name = "btnSquareOff";
            this.btnSquareOff.UseVisualStyleBackColor = false;
            this.btnSquareOff.Click += new System.EventHandler(this.btnSquareOff_Click);
            // 
            // lblErrorMsg
            // 
            resources.ApplyResources(this.lblErrorMsg, "lblErrorMsg");
            this.lblErrorMsg.Name = "lblErrorMsg";
            // 
            // fpNetPosition
            // 
            resources.ApplyResources(this.fpNetPosition, "fpNetPosition");
            this.fpNetPosition.ForeColor = System.Drawing.Color.Black;
            this.fpNetPosition.Name = "fpNetPosition";
            this.fpNetPosition.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpNetPosition_Sheet1});
            this.fpNetPosition.TitleInfo.BackColor = System.Drawing.Color.Silver;
            this.fpNetPosition.TitleInfo.ForeColor = System.Drawing.Color.Black;
            this.fpNetPosition.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpNetPosition_CellClick);
            // 
            // fpNetPosition_Sheet1
            // 
            this.fpNetPosition_Sheet1.Reset();
            this.fpNetPosition_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpNetPosition_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpNetPosition_Sheet1.ColumnCount = 28;
            this.fpNetPosition_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Silver;
            this.fpNetPosition_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fpNetPosition_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpNetPosition_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpNetPosition_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpNetPosition_Sheet1.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fpNetPosition_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpNetPosition_Sheet1.GrayAreaBackColor = System.Drawing.Color.Gainsboro;
            this.fpNetPosition_Sheet1.RowCount = 0;
            this.fpNetPosition_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Silver;
            this.fpNetPosition_Sheet1.SheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.fpNetPosition_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Black;
            this.fpNetPosition_Sheet1.TabIndex = 9;
            this.fpNetPosition_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpNetPosition_Sheet1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            // 
            // bwNetPosition
            // 
            this.bwNetPosition.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwNetPosition_DoWork);
            this.bwNetPosition.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwNetPosition_RunWorkerCompleted);
            // 
            // pnlNetPosition
            // 
            this.pnlNetPosition.Controls.Add(this.btnBulkSquareOff);
            this.pnlNetPosition.Controls.Add(this.fpSellSpread);
            this.pnlNetPosition.Controls.Add(this.fpBuySpread);
            this.pnlNetPosition.Controls.Add(this.btnOrderCancel);
            resources.ApplyResources(this.pnlNetPosition, "pnlNetPosition");
            this.pnlNetPosition.Name = "pnlNetPosition";
            // 
            // btnBulkSquareOff
            // 
            this.btnBulkSquareOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnBulkSquareOff, "btnBulkSquareOff");
            this.btnBulkSquareOff.Name = "btnBulkSquareOff";
            this.btnBulkSquareOff.UseVisualStyleBackColor = false;
            this.btnBulkSquareOff.Click += new System.EventHandler(this.btnBulkSquareOff_Click);
            // 
            // fpSellSpread
            // 
            resources.ApplyResources(this.fpSellSpread, "fpSellSpread");
            this.fpSellSpread.ForeColor = System.Drawing.Color.Black;
            this.fpSellSpread.Name = "fpSellSpread";
            this.fpSellSpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSellSpread_Sheet1});
            this.fpSellSpread.TitleInfo.BackColor = System.Drawing.Color.Silver;
            this.fpSellSpread.TitleInfo.ForeColor = System.Drawing.Color.Black;
            this.fpSellSpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSellSpread_CellClick);
            this.fpSellSpread.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpSellSpread_SelectionChanged);
            // 
            // fpSellSpread_Sheet1
            // 
            this.fpSellSpread_Sheet1.Reset();
            this.fpSellSpread_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSellSpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSellSpread_Sheet1.ColumnCount = 10;
            this.fpSellSpread_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Silver;
            this.fpSellSpread_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSellSpread_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpSellSpread_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSellSpread_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSellSpread_Sheet1.DefaultStyle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fpSellSpread_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpSellSpread_Sheet1.GrayAreaBackColor = System.Drawing.Color.Gainsboro;
            this.fpSellSpread_Sheet1.RowCount = 0;
            this.fpSellSpread_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Silver;
            this.fpSellSpread_Sheet1.SheetCornerStyle.Font = new System.Drawing.Font("Tahoma", 9F);
            this.fpSellSpread_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Black;
            this.fpSellSpread_Sheet1.TabIndex = 9;
            this.fpSellSpread_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSellSpread_Sheet1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            // 
            // fpBuySpread
            // 
            resources.ApplyResources(this.fpBuySpread, "fpBuySpread");
            this.fpBuySpread.ForeColor = System.Drawing.Color.Black;
            this.fpBuySpread.Name = "fpBuySpread";
            this.fpBuySpread.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpBuySpread_Sheet1});
            this.fpBuySpread.TitleInfo.BackColor = System.Drawing.Color.Silver;
            this.fpBuySpread.TitleInfo.ForeColor = System.Drawing.Color.Black;
            this.fpBuySpread.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpBuySpread_CellClick);
            this.fpBuySpread.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpBuySpread_SelectionChanged);
            // 
            // fpBuySpread_Sheet1
            // 
            this.fpBuySpread_Sheet1.Reset();
            this.fpBuySpread_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpBuySpread_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpBuySpread_Sheet1.ColumnCount = 10;
            this.fpBuySpread_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Silver;
            this.fpBuySpread_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpBuySpread_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpBuySpread_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpBuySpread_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpBuySpread_Sheet1.DefaultStyle.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fpBuySpread_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpBuySpread_Sheet1.GrayAreaBackColor = System.Drawing.Color.Gainsboro;
            this.fpBuySpread_Sheet1.RowCount = 0;
            this.fpBuySpread_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Silver;
            this.fpBuySpread_Sheet1.SheetCornerStyle.Font = new System.Drawing.Font("Tahoma", 9F);
            this.fpBuySpread_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Black;
            this.fpBuySpread_Sheet1.TabIndex = 9;
            this.fpBuySpread_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpBuySpread_Sheet1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            // 
            // btnOrderCancel
            // 
            this.btnOrderCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnOrderCancel, "btnOrderCancel");
            this.btnOrderCancel.Name = "btnOrderCancel";
            this.btnOrderCancel.UseVisualStyleBackColor = false;
            this.btnOrderCancel.Click += new System.EventHandler(this.btnOrderCancel_Click);
            // 
            // tmNepositionRefresh
            // 
            this.tmNepositionRefresh.Interval = 400;
            this.tmNepositionRefresh.Tick += new System.EventHandler(this.tmNepositionRefresh_Tick);
            // 
            // tmrNetPositionFirstRe
            // 
            this.tmrNetPositionFirstRe.Interval = 1000;
            this.tmrNetPositionFirstRe.Tick += new System.EventHandler(this.tmrNetPositionFirstRe_Tick);
            // 
            // bwNetPositionLtp
            // 
            this.bwNetPositionLtp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwNetPositionLtp_DoWork);
            // 
            // tmrAutoRefresh
            // 
            this.tmrAutoRefresh.Interval = 120000;
            this.tmrAutoRefresh.Tick += new System.EventHandler(this.tmrAutoRefresh_Tick);
            // 
            // btnOrdModify
            // 
            this.btnOrdModify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnOrdModify, "btnOrdModify");
            this.btnOrdModify.Name = "btnOrdModify";
            this.btnOrdModify.UseVisualStyleBackColor = false;
            this.btnOrdModify.Click += new System.EventHandler(this.btnOrdModify_Click);
            // 
            // lblNetValForSqrOff
            // 
            resources.ApplyResources(this.lblNetValForSqrOff, "lblNetValForSqrOff");
            this.lblNetValForSqrOff.Name = "lblNetValForSqrOff";
            // 
            // txtNetValueforSqrOff
            // 
            resources.ApplyResources(this.txtNetValueforSqrOff, "txtNetValueforSqrOff");
            this.txtNetValueforSqrOff.Enabled = false;
            this.txtNetValueforSqrOff.Name = "txtNetValueforSqrOff";
            this.txtNetValueforSqrOff.TabStop = false;
            // 
            // lblGrossM2M
            // 
            resources.ApplyResources(this.lblGrossM2M, "lblGrossM2M");
            this.lblGrossM2M.Name = "lblGrossM2M";
            // 
            // txtGrossM2M
            // 
            resources.ApplyResources(this.txtGrossM2M, "txtGrossM2M");
            this.txtGrossM2M.Name = "txtGrossM2M";
            this.txtGrossM2M.TabStop = false;
            // 
            // btnViewDetails
            // 
            this.btnViewDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            resources.ApplyResources(this.btnViewDetails, "btnViewDetails");
            this.btnViewDetails.Name = "btnViewDetails";
            this.btnViewDetails.UseVisualStyleBackColor = false;
            this.btnViewDetails.Click += new System.EventHandler(this.btnViewDetails_Click);
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // frmNetPosition
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CausesValidation = false;
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.txtGrossM2M);
            this.Controls.Add(this.txtNetValueforSqrOff);
            this.Controls.Add(this.txtNetAvgRate);
            this.Controls.Add(this.lblGrossM2M);
            this.Controls.Add(this.txtBuyValue);
            this.Controls.Add(this.lblSellValue);
            this.Controls.Add(this.txtGrossValue);
            this.Controls.Add(this.fpNetPosition);
            this.Controls.Add(this.lblNetValForSqrOff);
            this.Controls.Add(this.txtSellValue);
            this.Controls.Add(this.txtGrossQty);
            this.Controls.Add(this.lblNetQty);
            this.Controls.Add(this.lblGrossQty);
            this.Controls.Add(this.txtSellQty);
            this.Controls.Add(this.pnlNetPosition);
            this.Controls.Add(this.txtBuyQty);
            this.Controls.Add(this.lblNetValue);
            this.Controls.Add(this.lblSellQty);
            this.Controls.Add(this.lblNetAvgRate);
            this.Controls.Add(this.txtNetValue);
            this.Controls.Add(this.lblBuyValue);
            this.Controls.Add(this.lblBuyQty);
            this.Controls.Add(this.btnViewDetails);
            this.Controls.Add(this.lblGrossValue);
            this.Controls.Add(this.txtNetQty);
            this.Controls.Add(this.btnOrdModify);
            this.Controls.Add(this.btnMlbDetails);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.btnSquareOff);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnClose);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.MaximizeBox = false;
            this.Name = "frmNetPosition";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNetPosition_Closing);
            this.Load += new System.EventHandler(this.frmNetPosition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpNetPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpNetPosition_Sheet1)).EndInit();
            this.pnlNetPosition.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSellSpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSellSpread_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBuySpread)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBuySpread_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBuyQty;
        private System.Windows.Forms.Label lblBuyValue;
        private System.Windows.Forms.Label lblSellValue;
        private System.Windows.Forms.Label lblSellQty;
        private System.Windows.Forms.TextBox txtBuyValue;
        private System.Windows.Forms.TextBox txtBuyQty;
        private System.Windows.Forms.TextBox txtSellValue;
        private System.Windows.Forms.TextBox txtSellQty;
        private System.Windows.Forms.Label lblNetQty;
        private System.Windows.Forms.Label lblNetValue;
        private System.Windows.Forms.Label lblNetAvgRate;
        private System.Windows.Forms.Label lblGrossQty;
        private System.Windows.Forms.Label lblGrossValue;
        private System.Windows.Forms.TextBox txtNetQty;
        private System.Windows.Forms.TextBox txtNetValue;
        private System.Windows.Forms.TextBox txtNetAvgRate;
        private System.Windows.Forms.TextBox txtGrossQty;
        private System.Windows.Forms.TextBox txtGrossValue;
        private System.Windows.Forms.Button btnMlbDetails;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSquareOff;
        private System.Windows.Forms.Label lblErrorMsg;
        private FarPoint.Win.Spread.FpSpread fpNetPosition;
        private FarPoint.Win.Spread.SheetView fpNetPosition_Sheet1;
        private System.ComponentModel.BackgroundWorker bwNetPosition;
        private System.Windows.Forms.Panel pnlNetPosition;
        private System.Windows.Forms.Button btnBulkSquareOff;
        private FarPoint.Win.Spread.FpSpread fpSellSpread;
        private FarPoint.Win.Spread.SheetView fpSellSpread_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpBuySpread;
        private FarPoint.Win.Spread.SheetView fpBuySpread_Sheet1;
        internal System.Windows.Forms.Button btnOrderCancel;
        private System.Windows.Forms.Timer tmNepositionRefresh;
        private System.Windows.Forms.Timer tmrNetPositionFirstRe;
        private System.ComponentModel.BackgroundWorker bwNetPositionLtp;
        private System.Windows.Forms.Timer tmrAutoRefresh;
        internal System.Windows.Forms.Button btnOrdModify;
        private System.Windows.Forms.Label lblNetValForSqrOff;
        private System.Windows.Forms.TextBox txtNetValueforSqrOff;
        private System.Windows.Forms.Label lblGrossM2M;
        private System.Windows.Forms.TextBox txtGrossM2M;
        private System.Windows.Forms.Button btnViewDetails;
        private System.Windows.Forms.Button btnExport;
    }
}
