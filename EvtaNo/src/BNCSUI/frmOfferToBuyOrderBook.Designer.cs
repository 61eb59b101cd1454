namespace EvtaNo.BNCSUI
{
    partial class frmOfferToBuyOrderBook
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public FarPoint.Win.Spread.FpSpread fpSprOTBBook;
        public FarPoint.Win.Spread.SheetView fpSprOTBBook_Sheet1;
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button btnModify;
        public System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.Button btnRefresh;
        public System.Windows.Forms.Label lblErrorMsg;
        public System.Windows.Forms.Button btnOTBQuery;
        public System.Windows.Forms.Button btnActivityLog;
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
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer1 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("RowHeaderEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer enhancedRowHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("CornerEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle5 = new FarPoint.Win.Spread.NamedStyle("Style2");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.SpreadSkin spreadSkin2 = new FarPoint.Win.Spread.SpreadSkin();
            FarPoint.Win.Spread.NamedStyle namedStyle6 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.NamedStyle namedStyle7 = new FarPoint.Win.Spread.NamedStyle("CornerEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer2 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle8 = new FarPoint.Win.Spread.NamedStyle("Style2");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle9 = new FarPoint.Win.Spread.NamedStyle("RowHeaderEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer enhancedRowHeaderRenderer2 = new FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer2 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.NoPrinterPrintInfo noPrinterPrintInfo1 = new FarPoint.Win.Spread.NoPrinterPrintInfo();
            this.fpSprOTBBook = new FarPoint.Win.Spread.FpSpread();
            this.fpSprOTBBook_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.btnOTBQuery = new System.Windows.Forms.Button();
            this.btnActivityLog = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprOTBBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprOTBBook_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpSprOTBBook
            // 
            this.fpSprOTBBook.AccessibleDescription = "fpSprOTBBook, Sheet1, Row 0, Column 0, ";
            this.fpSprOTBBook.BackColor = System.Drawing.Color.White;
            this.fpSprOTBBook.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSprOTBBook.HorizontalScrollBar.Name = "";
            this.fpSprOTBBook.HorizontalScrollBar.Renderer = enhancedScrollBarRenderer1;
            this.fpSprOTBBook.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSprOTBBook.Location = new System.Drawing.Point(3, 6);
            this.fpSprOTBBook.Name = "fpSprOTBBook";
            namedStyle1.BackColor = System.Drawing.SystemColors.Window;
            namedStyle1.CellType = generalCellType1;
            namedStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle1.Renderer = generalCellType1;
            namedStyle2.BackColor = System.Drawing.Color.Empty;
            namedStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            namedStyle2.Locked = false;
            namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            namedStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            namedStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            enhancedRowHeaderRenderer1.BackColor2 = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer1.DarkColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer1.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedRowHeaderRenderer1.LightColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer1.Name = null;
            enhancedRowHeaderRenderer1.TextRotationAngle = 0D;
            enhancedRowHeaderRenderer1.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle3.Renderer = enhancedRowHeaderRenderer1;
            namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            namedStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(196)))), ((int)(((byte)(233)))));
            namedStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle4.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            namedStyle4.Renderer = enhancedCornerRenderer1;
            namedStyle4.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            namedStyle5.BackColor = System.Drawing.Color.White;
            namedStyle5.CellType = generalCellType2;
            namedStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle5.Locked = false;
            namedStyle5.Renderer = generalCellType2;
            this.fpSprOTBBook.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSprOTBBook.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprOTBBook_Sheet1});
            this.fpSprOTBBook.Size = new System.Drawing.Size(835, 153);
            namedStyle6.BackColor = System.Drawing.Color.Empty;
            namedStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            namedStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle6.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            namedStyle6.Locked = false;
            namedStyle6.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            spreadSkin2.ColumnHeaderDefaultStyle = namedStyle6;
            namedStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(196)))), ((int)(((byte)(233)))));
            namedStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle7.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            namedStyle7.Renderer = enhancedCornerRenderer2;
            namedStyle7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            spreadSkin2.CornerDefaultStyle = namedStyle7;
            namedStyle8.BackColor = System.Drawing.Color.White;
            namedStyle8.CellType = generalCellType3;
            namedStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle8.Locked = false;
            namedStyle8.Renderer = generalCellType3;
            spreadSkin2.DefaultStyle = namedStyle8;
            spreadSkin2.Name = "CustomSkin2";
            namedStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            namedStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle9.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            enhancedRowHeaderRenderer2.BackColor2 = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer2.DarkColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer2.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedRowHeaderRenderer2.LightColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer2.Name = null;
            enhancedRowHeaderRenderer2.TextRotationAngle = 0D;
            enhancedRowHeaderRenderer2.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle9.Renderer = enhancedRowHeaderRenderer2;
            namedStyle9.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            spreadSkin2.RowHeaderDefaultStyle = namedStyle9;
            spreadSkin2.ScrollBarRenderer = enhancedScrollBarRenderer2;
            spreadSkin2.SelectionRenderer = new FarPoint.Win.Spread.DefaultSelectionRenderer();
            this.fpSprOTBBook.Skin = spreadSkin2;
            this.fpSprOTBBook.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4,
            namedStyle5});
            this.fpSprOTBBook.TabIndex = 1;
            this.fpSprOTBBook.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSprOTBBook.SetViewportLeftColumn(0, 0, 2);
            this.fpSprOTBBook.SetActiveViewport(0, 0, -1);
            // 
            // fpSprOTBBook_Sheet1
            // 
            this.fpSprOTBBook_Sheet1.Reset();
            this.fpSprOTBBook_Sheet1.SheetName = "Sheet1";
            this.fpSprOTBBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprOTBBook_Sheet1.ColumnCount = 15;
            this.fpSprOTBBook_Sheet1.RowCount = 10;
            this.fpSprOTBBook_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin2", System.Drawing.Color.White, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123))))), System.Drawing.Color.Empty, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123))))), System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))), System.Drawing.Color.Empty, false, false, false, false, false, true, false, false, "HeaderDefault", "", "HeaderDefault", "DataAreaDefault", "HeaderDefault");
            this.fpSprOTBBook_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Control;
            this.fpSprOTBBook_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Verdana", 8.25F);
            this.fpSprOTBBook_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.SystemColors.ControlText;
            this.fpSprOTBBook_Sheet1.Cells.Get(0, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSprOTBBook_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprOTBBook_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprOTBBook_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprOTBBook_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpSprOTBBook_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprOTBBook_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprOTBBook_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprOTBBook_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprOTBBook_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpSprOTBBook_Sheet1.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprOTBBook_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprOTBBook_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprOTBBook_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprOTBBook_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprOTBBook_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprOTBBook_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSprOTBBook_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprOTBBook_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprOTBBook_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprOTBBook_Sheet1.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprOTBBook_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprOTBBook_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSprOTBBook_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSprOTBBook_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSprOTBBook_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSprOTBBook_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSprOTBBook_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSprOTBBook_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprOTBBook_Sheet1.Columns.Get(9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprOTBBook_Sheet1.Columns.Get(10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSprOTBBook_Sheet1.Columns.Get(11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprOTBBook_Sheet1.Columns.Get(12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprOTBBook_Sheet1.Columns.Get(12).Width = 100F;
            this.fpSprOTBBook_Sheet1.Columns.Get(13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprOTBBook_Sheet1.Columns.Get(14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprOTBBook_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSprOTBBook_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprOTBBook_Sheet1.DefaultStyle.Locked = false;
            this.fpSprOTBBook_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSprOTBBook_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprOTBBook_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprOTBBook_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpSprOTBBook_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSprOTBBook_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprOTBBook_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprOTBBook_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprOTBBook_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpSprOTBBook_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSprOTBBook_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprOTBBook_Sheet1.FrozenColumnCount = 2;
            this.fpSprOTBBook_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
            noPrinterPrintInfo1.Bounds = new System.Drawing.Rectangle(0, 0, 1, 1);
            noPrinterPrintInfo1.HardMarginX = 0F;
            noPrinterPrintInfo1.HardMarginY = 0F;
            noPrinterPrintInfo1.SupportColor = true;
            this.fpSprOTBBook_Sheet1.PrintInfo.NoPrinterSetting = noPrinterPrintInfo1;
            this.fpSprOTBBook_Sheet1.PrintInfo.PdfQualityMode = System.Drawing.Drawing2D.QualityMode.Default;
            this.fpSprOTBBook_Sheet1.PrintInfo.PdfSecurity = null;
            this.fpSprOTBBook_Sheet1.PrintInfo.ShowColumnHeader = FarPoint.Win.Spread.PrintHeader.Show;
            this.fpSprOTBBook_Sheet1.PrintInfo.ShowRowHeader = FarPoint.Win.Spread.PrintHeader.Show;
            this.fpSprOTBBook_Sheet1.Protect = true;
            this.fpSprOTBBook_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSprOTBBook_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprOTBBook_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprOTBBook_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprOTBBook_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpSprOTBBook_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprOTBBook_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprOTBBook_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprOTBBook_Sheet1.RowHeader.Visible = false;
            this.fpSprOTBBook_Sheet1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprOTBBook_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprOTBBook_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprOTBBook_Sheet1.SheetCornerStyle.Locked = false;
            this.fpSprOTBBook_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprOTBBook_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpSprOTBBook_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprOTBBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(706, 165);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(60, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(639, 165);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(60, 23);
            this.btnModify.TabIndex = 5;
            this.btnModify.Text = "&Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(773, 165);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Clos&e";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(505, 165);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(60, 23);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(6, 163);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(404, 27);
            this.lblErrorMsg.TabIndex = 8;
            this.lblErrorMsg.Text = "label1";
            this.lblErrorMsg.Visible = false;
            // 
            // btnOTBQuery
            // 
            this.btnOTBQuery.Location = new System.Drawing.Point(572, 165);
            this.btnOTBQuery.Name = "btnOTBQuery";
            this.btnOTBQuery.Size = new System.Drawing.Size(60, 23);
            this.btnOTBQuery.TabIndex = 4;
            this.btnOTBQuery.Text = "&Query";
            this.btnOTBQuery.UseVisualStyleBackColor = true;
            this.btnOTBQuery.Click += new System.EventHandler(this.btnOTBQuery_Click);
            // 
            // btnActivityLog
            // 
            this.btnActivityLog.Location = new System.Drawing.Point(417, 165);
            this.btnActivityLog.Name = "btnActivityLog";
            this.btnActivityLog.Size = new System.Drawing.Size(81, 23);
            this.btnActivityLog.TabIndex = 2;
            this.btnActivityLog.Text = "&Activity Log";
            this.btnActivityLog.UseVisualStyleBackColor = true;
            this.btnActivityLog.Click += new System.EventHandler(this.btnActivityLog_Click);
            // 
            // frmOfferToBuyOrderBook
            // 
            this.AcceptButton = this.btnModify;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(838, 195);
            this.ControlBox = false;
            this.Controls.Add(this.btnActivityLog);
            this.Controls.Add(this.fpSprOTBBook);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.btnOTBQuery);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOfferToBuyOrderBook";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Offer Order Book";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOfferToBuyOrderBook_FormClosed);
            this.Load += new System.EventHandler(this.frmOfferToBuyOrderBook_Load);
            this.MouseHover += new System.EventHandler(this.frmOfferToBuyOrderBook_MouseHover);
            ((System.ComponentModel.ISupportInitialize)(this.fpSprOTBBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprOTBBook_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
