namespace EvtaNo.BNCSUI
{
    partial class frmSIPSWPViewDetails
    {
        private System.ComponentModel.IContainer components = null;
        public FarPoint.Win.Spread.FpSpread fpSprSIPSWPViewDetails;
        public FarPoint.Win.Spread.SheetView fpSprSIPSWPViewDetailsSheet;
        private System.Windows.Forms.Button btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer enhancedFocusIndicatorRenderer1 = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer();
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
            FarPoint.Win.Spread.SpreadSkin spreadSkin1 = new FarPoint.Win.Spread.SpreadSkin();
            FarPoint.Win.Spread.NamedStyle namedStyle6 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.NamedStyle namedStyle7 = new FarPoint.Win.Spread.NamedStyle("CornerEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer2 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle8 = new FarPoint.Win.Spread.NamedStyle("Style2");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle9 = new FarPoint.Win.Spread.NamedStyle("RowHeaderEnhanced");
            FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer enhancedRowHeaderRenderer2 = new FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer2 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer3 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.NoPrinterPrintInfo noPrinterPrintInfo1 = new FarPoint.Win.Spread.NoPrinterPrintInfo();
            this.fpSprSIPSWPViewDetails = new FarPoint.Win.Spread.FpSpread();
            this.fpSprSIPSWPViewDetailsSheet = new FarPoint.Win.Spread.SheetView();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprSIPSWPViewDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprSIPSWPViewDetailsSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // fpSprSIPSWPViewDetails
            // 
            this.fpSprSIPSWPViewDetails.AccessibleDescription = "fpSprSIPSWPViewDetails, Sheet1, Row 0, Column 0, ";
            this.fpSprSIPSWPViewDetails.BackColor = System.Drawing.Color.AliceBlue;
            this.fpSprSIPSWPViewDetails.FocusRenderer = enhancedFocusIndicatorRenderer1;
            this.fpSprSIPSWPViewDetails.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSprSIPSWPViewDetails.HorizontalScrollBar.Name = "";
            this.fpSprSIPSWPViewDetails.HorizontalScrollBar.Renderer = enhancedScrollBarRenderer1;
            this.fpSprSIPSWPViewDetails.Location = new System.Drawing.Point(3, 3);
            this.fpSprSIPSWPViewDetails.Name = "fpSprSIPSWPViewDetails";
            namedStyle1.BackColor = System.Drawing.SystemColors.Window;
            namedStyle1.CellType = generalCellType1;
            namedStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle1.Renderer = generalCellType1;
            namedStyle2.BackColor = System.Drawing.Color.Empty;
            namedStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle2.Locked = false;
            namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            namedStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedRowHeaderRenderer1.BackColor2 = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer1.DarkColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer1.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedRowHeaderRenderer1.LightColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer1.Name = null;
            enhancedRowHeaderRenderer1.TextRotationAngle = 0D;
            enhancedRowHeaderRenderer1.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle3.Renderer = enhancedRowHeaderRenderer1;
            namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(196)))), ((int)(((byte)(233)))));
            namedStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle4.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle4.Renderer = enhancedCornerRenderer1;
            namedStyle4.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle5.BackColor = System.Drawing.Color.White;
            namedStyle5.CellType = generalCellType2;
            namedStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle5.Locked = false;
            namedStyle5.Renderer = generalCellType2;
            this.fpSprSIPSWPViewDetails.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSprSIPSWPViewDetails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprSIPSWPViewDetailsSheet});
            this.fpSprSIPSWPViewDetails.Size = new System.Drawing.Size(631, 134);
            namedStyle6.BackColor = System.Drawing.Color.Empty;
            namedStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            namedStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle6.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle6.Locked = false;
            namedStyle6.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.ColumnHeaderDefaultStyle = namedStyle6;
            namedStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(196)))), ((int)(((byte)(233)))));
            namedStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle7.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle7.Renderer = enhancedCornerRenderer2;
            namedStyle7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.CornerDefaultStyle = namedStyle7;
            namedStyle8.BackColor = System.Drawing.Color.White;
            namedStyle8.CellType = generalCellType3;
            namedStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle8.Locked = false;
            namedStyle8.Renderer = generalCellType3;
            spreadSkin1.DefaultStyle = namedStyle8;
            spreadSkin1.FocusRenderer = enhancedFocusIndicatorRenderer1;
            spreadSkin1.Name = "CustomSkin2";
            namedStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(236)))), ((int)(((byte)(247)))));
            namedStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle9.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedRowHeaderRenderer2.BackColor2 = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer2.DarkColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer2.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedRowHeaderRenderer2.LightColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer2.Name = null;
            enhancedRowHeaderRenderer2.TextRotationAngle = 0D;
            enhancedRowHeaderRenderer2.VerticalAlignment = FarPoint.Win.VerticalAlignment.Top;
            namedStyle9.Renderer = enhancedRowHeaderRenderer2;
            namedStyle9.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.RowHeaderDefaultStyle = namedStyle9;
            spreadSkin1.ScrollBarRenderer = enhancedScrollBarRenderer2;
            spreadSkin1.SelectionRenderer = new FarPoint.Win.Spread.DefaultSelectionRenderer();
            this.fpSprSIPSWPViewDetails.Skin = spreadSkin1;
            this.fpSprSIPSWPViewDetails.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4,
            namedStyle5});
            this.fpSprSIPSWPViewDetails.TabIndex = 5;
            this.fpSprSIPSWPViewDetails.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSprSIPSWPViewDetails.VerticalScrollBar.Name = "";
            this.fpSprSIPSWPViewDetails.VerticalScrollBar.Renderer = enhancedScrollBarRenderer3;
            this.fpSprSIPSWPViewDetails.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSprSIPSWPViewDetails_CellClick);
            // 
            // fpSprSIPSWPViewDetailsSheet
            // 
            this.fpSprSIPSWPViewDetailsSheet.Reset();
            this.fpSprSIPSWPViewDetailsSheet.SheetName = "Sheet1";
            this.fpSprSIPSWPViewDetailsSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprSIPSWPViewDetailsSheet.ColumnCount = 5;
            this.fpSprSIPSWPViewDetailsSheet.RowCount = 10;
            this.fpSprSIPSWPViewDetailsSheet.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin2", System.Drawing.Color.White, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123))))), System.Drawing.Color.Empty, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123))))), System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))), System.Drawing.Color.Empty, false, false, false, false, false, true, false, false, "HeaderDefault", "", "HeaderDefault", "DataAreaDefault", "HeaderDefault");
            this.fpSprSIPSWPViewDetailsSheet.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Control;
            this.fpSprSIPSWPViewDetailsSheet.Cells.Get(0, 0).Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSprSIPSWPViewDetailsSheet.Cells.Get(0, 0).ForeColor = System.Drawing.SystemColors.ControlText;
            this.fpSprSIPSWPViewDetailsSheet.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSIPSWPViewDetailsSheet.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSIPSWPViewDetailsSheet.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSIPSWPViewDetailsSheet.ColumnFooter.DefaultStyle.Locked = false;
            this.fpSprSIPSWPViewDetailsSheet.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSIPSWPViewDetailsSheet.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSIPSWPViewDetailsSheet.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSIPSWPViewDetailsSheet.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSIPSWPViewDetailsSheet.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpSprSIPSWPViewDetailsSheet.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprSIPSWPViewDetailsSheet.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSIPSWPViewDetailsSheet.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprSIPSWPViewDetailsSheet.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSIPSWPViewDetailsSheet.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprSIPSWPViewDetailsSheet.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprSIPSWPViewDetailsSheet.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSprSIPSWPViewDetailsSheet.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprSIPSWPViewDetailsSheet.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSIPSWPViewDetailsSheet.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSIPSWPViewDetailsSheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSIPSWPViewDetailsSheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSIPSWPViewDetailsSheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSIPSWPViewDetailsSheet.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprSIPSWPViewDetailsSheet.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSIPSWPViewDetailsSheet.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSprSIPSWPViewDetailsSheet.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSIPSWPViewDetailsSheet.DefaultStyle.Locked = false;
            this.fpSprSIPSWPViewDetailsSheet.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSprSIPSWPViewDetailsSheet.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSIPSWPViewDetailsSheet.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSIPSWPViewDetailsSheet.FilterBar.DefaultStyle.Locked = false;
            this.fpSprSIPSWPViewDetailsSheet.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpSprSIPSWPViewDetailsSheet.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSIPSWPViewDetailsSheet.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSIPSWPViewDetailsSheet.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSIPSWPViewDetailsSheet.FilterBarHeaderStyle.Locked = false;
            this.fpSprSIPSWPViewDetailsSheet.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpSprSIPSWPViewDetailsSheet.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSIPSWPViewDetailsSheet.GrayAreaBackColor = System.Drawing.Color.White;
            noPrinterPrintInfo1.Bounds = new System.Drawing.Rectangle(0, 0, 1, 1);
            noPrinterPrintInfo1.HardMarginX = 0F;
            noPrinterPrintInfo1.HardMarginY = 0F;
            noPrinterPrintInfo1.SupportColor = true;
            this.fpSprSIPSWPViewDetailsSheet.PrintInfo.NoPrinterSetting = noPrinterPrintInfo1;
            this.fpSprSIPSWPViewDetailsSheet.PrintInfo.PdfQualityMode = System.Drawing.Drawing2D.QualityMode.Default;
            this.fpSprSIPSWPViewDetailsSheet.PrintInfo.PdfSecurity = null;
            this.fpSprSIPSWPViewDetailsSheet.PrintInfo.ShowColumnHeader = FarPoint.Win.Spread.PrintHeader.Show;
            this.fpSprSIPSWPViewDetailsSheet.PrintInfo.ShowRowHeader = FarPoint.Win.Spread.PrintHeader.Show;
            this.fpSprSIPSWPViewDetailsSheet.Protect = true;
            this.fpSprSIPSWPViewDetailsSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpSprSIPSWPViewDetailsSheet.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSIPSWPViewDetailsSheet.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprSIPSWPViewDetailsSheet.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprSIPSWPViewDetailsSheet.RowHeader.DefaultStyle.Locked = false;
            this.fpSprSIPSWPViewDetailsSheet.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprSIPSWPViewDetailsSheet.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSIPSWPViewDetailsSheet.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSIPSWPViewDetailsSheet.RowHeader.Visible = false;
            this.fpSprSIPSWPViewDetailsSheet.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprSIPSWPViewDetailsSheet.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprSIPSWPViewDetailsSheet.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprSIPSWPViewDetailsSheet.SheetCornerStyle.Locked = false;
            this.fpSprSIPSWPViewDetailsSheet.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprSIPSWPViewDetailsSheet.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSprSIPSWPViewDetailsSheet.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSIPSWPViewDetailsSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(548, 141);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(71, 22);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSIPSWPViewDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(633, 160);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.fpSprSIPSWPViewDetails);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSIPSWPViewDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "View Details";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSIPSWPViewDetails_FormClosed);
            this.Load += new System.EventHandler(this.frmSIPSWPViewDetails_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSIPSWPViewDetails_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmSIPSWPViewDetails_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmSIPSWPViewDetails_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.fpSprSIPSWPViewDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprSIPSWPViewDetailsSheet)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
