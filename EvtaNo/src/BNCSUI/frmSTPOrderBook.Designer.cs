namespace EvtaNo.BNCSUI
{
    partial class frmSTPOrderBook
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer enhancedFocusIndicatorRenderer1 = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("ColumnHeaderGrayscale");
            FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("RowHeaderGrayscale");
            FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("CornerGrayscale");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("DataAreaGrayscale");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle5 = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle6 = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle7 = new FarPoint.Win.Spread.NamedStyle("Style2");
            FarPoint.Win.Spread.NamedStyle namedStyle8 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.NamedStyle namedStyle9 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer1 = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.SpreadSkin spreadSkin1 = new FarPoint.Win.Spread.SpreadSkin();
            FarPoint.Win.Spread.NamedStyle namedStyle10 = new FarPoint.Win.Spread.NamedStyle("Style2");
            FarPoint.Win.Spread.NamedStyle namedStyle11 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle12 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSprSTPOrderBook = new FarPoint.Win.Spread.FpSpread();
            this.fpSprSTPOrderBook_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnPreviousTrail = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnOrdCancel = new System.Windows.Forms.Button();
            this.btnOrderTrail = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprSTPOrderBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprSTPOrderBook_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpSprSTPOrderBook
            // 
            this.fpSprSTPOrderBook.AccessibleDescription = "fpSprSTPOrderBook";
            this.fpSprSTPOrderBook.BackColor = System.Drawing.Color.White;
            this.fpSprSTPOrderBook.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
            this.fpSprSTPOrderBook.ClipboardOptions = FarPoint.Win.Spread.ClipboardOptions.ColumnHeaders;
            this.fpSprSTPOrderBook.FocusRenderer = enhancedFocusIndicatorRenderer1;
            this.fpSprSTPOrderBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSprSTPOrderBook.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSprSTPOrderBook.HorizontalScrollBar.Name = "";
            this.fpSprSTPOrderBook.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.fpSprSTPOrderBook.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSprSTPOrderBook.Location = new System.Drawing.Point(6, 5);
            this.fpSprSTPOrderBook.Name = "fpSprSTPOrderBook";
            namedStyle1.BackColor = System.Drawing.Color.DimGray;
            namedStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle1.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle2.BackColor = System.Drawing.Color.DimGray;
            namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle3.BackColor = System.Drawing.Color.DimGray;
            namedStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedCornerRenderer1.ActiveBackgroundColor = System.Drawing.Color.LightGray;
            enhancedCornerRenderer1.GridLineColor = System.Drawing.Color.Empty;
            enhancedCornerRenderer1.NormalBackgroundColor = System.Drawing.Color.DarkGray;
            namedStyle3.Renderer = enhancedCornerRenderer1;
            namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle4.BackColor = System.Drawing.Color.Gainsboro;
            namedStyle4.CellType = generalCellType1;
            namedStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle4.Renderer = generalCellType1;
            namedStyle5.BackColor = System.Drawing.SystemColors.Control;
            namedStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle5.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle5.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle6.BackColor = System.Drawing.SystemColors.Control;
            namedStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle6.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle6.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle7.BackColor = System.Drawing.SystemColors.HotTrack;
            namedStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle7.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle7.Locked = false;
            namedStyle7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle8.BackColor = System.Drawing.SystemColors.Control;
            namedStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle8.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle8.Locked = false;
            namedStyle8.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle9.BackColor = System.Drawing.SystemColors.Control;
            namedStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle9.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle9.Renderer = cornerRenderer1;
            namedStyle9.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSprSTPOrderBook.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSprSTPOrderBook.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.fpSprSTPOrderBook.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprSTPOrderBook_Sheet1});
            this.fpSprSTPOrderBook.Size = new System.Drawing.Size(904, 142);
            namedStyle10.BackColor = System.Drawing.SystemColors.HotTrack;
            namedStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle10.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle10.Locked = false;
            namedStyle10.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.ColumnHeaderDefaultStyle = namedStyle10;
            namedStyle11.BackColor = System.Drawing.SystemColors.Control;
            namedStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle11.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle11.Renderer = cornerRenderer1;
            namedStyle11.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.CornerDefaultStyle = namedStyle11;
            spreadSkin1.FocusRenderer = enhancedFocusIndicatorRenderer1;
            spreadSkin1.Name = "CustomSkin1";
            namedStyle12.BackColor = System.Drawing.SystemColors.Control;
            namedStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle12.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle12.Locked = false;
            namedStyle12.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.RowHeaderDefaultStyle = namedStyle12;
            spreadSkin1.ScrollBarRenderer = defaultScrollBarRenderer2;
            spreadSkin1.SelectionRenderer = new FarPoint.Win.Spread.DefaultSelectionRenderer();
            this.fpSprSTPOrderBook.Skin = spreadSkin1;
            this.fpSprSTPOrderBook.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4,
            namedStyle5,
            namedStyle6,
            namedStyle7,
            namedStyle8,
            namedStyle9});
            this.fpSprSTPOrderBook.TabIndex = 7;
            this.fpSprSTPOrderBook.TabStop = false;
            this.fpSprSTPOrderBook.TabStrip.DefaultSheetTab.BackColor = System.Drawing.Color.White;
            this.fpSprSTPOrderBook.TabStripRatio = 0.56957928802589D;
            this.fpSprSTPOrderBook.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSprSTPOrderBook.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // fpSprSTPOrderBook_Sheet1
            // 
            this.fpSprSTPOrderBook_Sheet1.Reset();
            this.fpSprSTPOrderBook_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSprSTPOrderBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprSTPOrderBook_Sheet1.ColumnCount = 32;
            this.fpSprSTPOrderBook_Sheet1.RowCount = 5;
            this.fpSprSTPOrderBook_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("MutualFundscustom", System.Drawing.Color.White, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123))))), System.Drawing.Color.Empty, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))), System.Drawing.Color.Empty, false, false, false, true, false, true, false, false, "HeaderDefault", "", "HeaderDefault", "DataAreaDefault", "HeaderDefault");
            this.fpSprSTPOrderBook_Sheet1.Cells.Get(0, 0).CellType = textCellType1;
            this.fpSprSTPOrderBook_Sheet1.Cells.Get(0, 0).Locked = true;
            this.fpSprSTPOrderBook_Sheet1.Cells.Get(0, 0).Value = "";
            this.fpSprSTPOrderBook_Sheet1.Cells.Get(0, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Cells.Get(0, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Cells.Get(0, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Cells.Get(0, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprSTPOrderBook_Sheet1.Cells.Get(0, 22).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSTPOrderBook_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSTPOrderBook_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSTPOrderBook_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpSprSTPOrderBook_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSTPOrderBook_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSTPOrderBook_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSTPOrderBook_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSTPOrderBook_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpSprSTPOrderBook_Sheet1.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprSTPOrderBook_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSTPOrderBook_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprSTPOrderBook_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSTPOrderBook_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprSTPOrderBook_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprSTPOrderBook_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprSTPOrderBook_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSprSTPOrderBook_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprSTPOrderBook_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSTPOrderBook_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(3).Width = 62F;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(17).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(19).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(21).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(22).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(23).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(24).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(25).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(26).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(27).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(28).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(29).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprSTPOrderBook_Sheet1.Columns.Get(30).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprSTPOrderBook_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSprSTPOrderBook_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSTPOrderBook_Sheet1.DefaultStyle.Locked = false;
            this.fpSprSTPOrderBook_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSprSTPOrderBook_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSTPOrderBook_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSTPOrderBook_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpSprSTPOrderBook_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSprSTPOrderBook_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSTPOrderBook_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprSTPOrderBook_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprSTPOrderBook_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpSprSTPOrderBook_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSprSTPOrderBook_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSprSTPOrderBook_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
            this.fpSprSTPOrderBook_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSprSTPOrderBook_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSTPOrderBook_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprSTPOrderBook_Sheet1.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprSTPOrderBook_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprSTPOrderBook_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpSprSTPOrderBook_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprSTPOrderBook_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSTPOrderBook_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSTPOrderBook_Sheet1.RowHeader.Visible = false;
            this.fpSprSTPOrderBook_Sheet1.Rows.Get(2).Height = 18F;
            this.fpSprSTPOrderBook_Sheet1.SelectionBackColor = System.Drawing.Color.Transparent;
            this.fpSprSTPOrderBook_Sheet1.SelectionForeColor = System.Drawing.Color.Transparent;
            this.fpSprSTPOrderBook_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.None;
            this.fpSprSTPOrderBook_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprSTPOrderBook_Sheet1.SheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprSTPOrderBook_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprSTPOrderBook_Sheet1.SheetCornerStyle.Locked = false;
            this.fpSprSTPOrderBook_Sheet1.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprSTPOrderBook_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSprSTPOrderBook_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprSTPOrderBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnPreviousTrail
            // 
            this.btnPreviousTrail.Location = new System.Drawing.Point(364, 150);
            this.btnPreviousTrail.Name = "btnPreviousTrail";
            this.btnPreviousTrail.Size = new System.Drawing.Size(105, 23);
            this.btnPreviousTrail.TabIndex = 21;
            this.btnPreviousTrail.Text = "&Previous Trail";
            this.btnPreviousTrail.UseVisualStyleBackColor = true;
            this.btnPreviousTrail.Click += new System.EventHandler(this.btnPreviousTrail_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnQuery.Location = new System.Drawing.Point(552, 150);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(71, 23);
            this.btnQuery.TabIndex = 20;
            this.btnQuery.Text = "&Query";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(4, 155);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(354, 15);
            this.lblErrMsg.TabIndex = 19;
            this.lblErrMsg.Text = "Error";
            this.lblErrMsg.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnClose.Location = new System.Drawing.Point(839, 150);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(71, 23);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnRefresh.Location = new System.Drawing.Point(475, 150);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(71, 23);
            this.btnRefresh.TabIndex = 16;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnOrdCancel
            // 
            this.btnOrdCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnOrdCancel.Location = new System.Drawing.Point(727, 150);
            this.btnOrdCancel.Name = "btnOrdCancel";
            this.btnOrdCancel.Size = new System.Drawing.Size(106, 23);
            this.btnOrdCancel.TabIndex = 17;
            this.btnOrdCancel.Text = "&Order Cancel";
            this.btnOrdCancel.UseVisualStyleBackColor = true;
            this.btnOrdCancel.Click += new System.EventHandler(this.btnOrdCancel_Click);
            // 
            // btnOrderTrail
            // 
            this.btnOrderTrail.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnOrderTrail.Location = new System.Drawing.Point(629, 150);
            this.btnOrderTrail.Name = "btnOrderTrail";
            this.btnOrderTrail.Size = new System.Drawing.Size(92, 23);
            this.btnOrderTrail.TabIndex = 22;
            this.btnOrderTrail.Text = "&Order Trail";
            this.btnOrderTrail.UseVisualStyleBackColor = true;
            this.btnOrderTrail.Click += new System.EventHandler(this.btnOrderTrail_Click);
            // 
            // frmSTPOrderBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 174);
            this.Controls.Add(this.btnOrderTrail);
            this.Controls.Add(this.btnPreviousTrail);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnOrdCancel);
            this.Controls.Add(this.fpSprSTPOrderBook);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSTPOrderBook";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "STP Order Book";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSTPOrderBook_FormClosed);
            this.Load += new System.EventHandler(this.frmSTPOrderBook_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpSprSTPOrderBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprSTPOrderBook_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public FarPoint.Win.Spread.FpSpread fpSprSTPOrderBook;
        public FarPoint.Win.Spread.SheetView fpSprSTPOrderBook_Sheet1;
        public System.Windows.Forms.Button btnPreviousTrail;
        public System.Windows.Forms.Button btnQuery;
        public System.Windows.Forms.Label lblErrMsg;
        public System.Windows.Forms.Button btnClose;
        public System.Windows.Forms.Button btnRefresh;
        public System.Windows.Forms.Button btnOrdCancel;
        public System.Windows.Forms.Button btnOrderTrail;
    }
}
