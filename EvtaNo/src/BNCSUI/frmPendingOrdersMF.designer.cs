namespace EvtaNo.BNCSUI
{
    partial class frmPendingOrdersMF
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer enhancedFocusIndicatorRenderer1 = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle13 = new FarPoint.Win.Spread.NamedStyle("ColumnHeaderGrayscale");
            FarPoint.Win.Spread.NamedStyle namedStyle14 = new FarPoint.Win.Spread.NamedStyle("RowHeaderGrayscale");
            FarPoint.Win.Spread.NamedStyle namedStyle15 = new FarPoint.Win.Spread.NamedStyle("CornerGrayscale");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer2 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle16 = new FarPoint.Win.Spread.NamedStyle("DataAreaGrayscale");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle17 = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle18 = new FarPoint.Win.Spread.NamedStyle("ColumnHeaderMetallic");
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer enhancedColumnHeaderRenderer5 = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle19 = new FarPoint.Win.Spread.NamedStyle("CornerMetallic");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer3 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle20 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle21 = new FarPoint.Win.Spread.NamedStyle("RowHeaderMetallic");
            FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer enhancedRowHeaderRenderer5 = new FarPoint.Win.Spread.CellType.EnhancedRowHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle22 = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer19 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle23 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer20 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle24 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer1 = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.SpreadSkin spreadSkin1 = new FarPoint.Win.Spread.SpreadSkin();
            FarPoint.Win.Spread.NamedStyle namedStyle25 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.CellType.ColumnHeaderRenderer columnHeaderRenderer21 = new FarPoint.Win.Spread.CellType.ColumnHeaderRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle26 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer2 = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer enhancedFocusIndicatorRenderer2 = new FarPoint.Win.Spread.EnhancedFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle27 = new FarPoint.Win.Spread.NamedStyle("ColumnHeaderGrayscale");
            FarPoint.Win.Spread.NamedStyle namedStyle28 = new FarPoint.Win.Spread.NamedStyle("RowHeaderGrayscale");
            FarPoint.Win.Spread.NamedStyle namedStyle29 = new FarPoint.Win.Spread.NamedStyle("CornerGrayscale");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer4 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle30 = new FarPoint.Win.Spread.NamedStyle("DataAreaGrayscale");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle31 = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle32 = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle33 = new FarPoint.Win.Spread.NamedStyle("Style2");
            FarPoint.Win.Spread.NamedStyle namedStyle34 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.NamedStyle namedStyle35 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer3 = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.SpreadSkin spreadSkin2 = new FarPoint.Win.Spread.SpreadSkin();
            FarPoint.Win.Spread.NamedStyle namedStyle36 = new FarPoint.Win.Spread.NamedStyle("Style2");
            FarPoint.Win.Spread.NamedStyle namedStyle37 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer4 = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle38 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer4 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSprPendingPur = new FarPoint.Win.Spread.FpSpread();
            this.fpSprPurchase = new FarPoint.Win.Spread.SheetView();
            this.fpSprPendingRedeem = new FarPoint.Win.Spread.FpSpread();
            this.fpSprRedeem = new FarPoint.Win.Spread.SheetView();
            this.lblPurAmt = new System.Windows.Forms.Label();
            this.lblRedeemQty = new System.Windows.Forms.Label();
            this.txtPurAmt = new System.Windows.Forms.TextBox();
            this.txtRedeemQty = new System.Windows.Forms.TextBox();
            this.btnOrdMod = new System.Windows.Forms.Button();
            this.btnOrdCancel = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnActivityBook = new System.Windows.Forms.Button();
            this.btnResendSMS = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprPendingPur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprPurchase)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprPendingRedeem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprRedeem)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpSprPendingPur
            // 
            this.fpSprPendingPur.AccessibleDescription = "fpSprPendingPur, Sheet1, Row 0, Column 0, ";
            this.fpSprPendingPur.BackColor = System.Drawing.Color.White;
            this.fpSprPendingPur.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
            this.fpSprPendingPur.ClipboardOptions = FarPoint.Win.Spread.ClipboardOptions.NoHeaders;
            this.fpSprPendingPur.FocusRenderer = enhancedFocusIndicatorRenderer1;
            this.fpSprPendingPur.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSprPendingPur.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSprPendingPur.HorizontalScrollBar.Name = "";
            this.fpSprPendingPur.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.fpSprPendingPur.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSprPendingPur.Location = new System.Drawing.Point(6, 16);
            this.fpSprPendingPur.Name = "fpSprPendingPur";
            namedStyle13.BackColor = System.Drawing.Color.DimGray;
            namedStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle13.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle13.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle14.BackColor = System.Drawing.Color.DimGray;
            namedStyle14.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle14.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle14.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle15.BackColor = System.Drawing.Color.DimGray;
            namedStyle15.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle15.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedCornerRenderer2.ActiveBackgroundColor = System.Drawing.Color.LightGray;
            enhancedCornerRenderer2.GridLineColor = System.Drawing.Color.Empty;
            enhancedCornerRenderer2.NormalBackgroundColor = System.Drawing.Color.DarkGray;
            namedStyle15.Renderer = enhancedCornerRenderer2;
            namedStyle15.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle16.BackColor = System.Drawing.Color.Gainsboro;
            namedStyle16.CellType = generalCellType1;
            namedStyle16.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle16.Renderer = generalCellType1;
            namedStyle17.BackColor = System.Drawing.SystemColors.Control;
            namedStyle17.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle17.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle17.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle18.BackColor = System.Drawing.Color.Silver;
            namedStyle18.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle18.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedColumnHeaderRenderer5.ActiveBackgroundColor = System.Drawing.Color.DarkGray;
            enhancedColumnHeaderRenderer5.BackColor2 = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer5.DarkColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer5.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedColumnHeaderRenderer5.LightColor = System.Drawing.Color.Empty;
            enhancedColumnHeaderRenderer5.Name = null;
            enhancedColumnHeaderRenderer5.NormalGridLineColor = System.Drawing.Color.DarkGray;
            enhancedColumnHeaderRenderer5.SelectedActiveBackgroundColor = System.Drawing.Color.DarkGray;
            enhancedColumnHeaderRenderer5.SelectedBackgroundColor = System.Drawing.Color.Gray;
            enhancedColumnHeaderRenderer5.SelectedGridLineColor = System.Drawing.Color.DimGray;
            enhancedColumnHeaderRenderer5.TextRotationAngle = 0D;
            enhancedColumnHeaderRenderer5.VerticalAlignment = FarPoint.Win.VerticalAlignment.Center;
            namedStyle18.Renderer = enhancedColumnHeaderRenderer5;
            namedStyle18.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle19.BackColor = System.Drawing.Color.DimGray;
            namedStyle19.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle19.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedCornerRenderer3.ActiveBackgroundColor = System.Drawing.Color.Gray;
            enhancedCornerRenderer3.GridLineColor = System.Drawing.Color.Empty;
            enhancedCornerRenderer3.NormalBackgroundColor = System.Drawing.Color.DarkGray;
            namedStyle19.Renderer = enhancedCornerRenderer3;
            namedStyle19.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle20.BackColor = System.Drawing.SystemColors.Window;
            namedStyle20.CellType = generalCellType2;
            namedStyle20.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle20.Renderer = generalCellType2;
            namedStyle21.BackColor = System.Drawing.Color.Silver;
            namedStyle21.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle21.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedRowHeaderRenderer5.ActiveBackgroundColor = System.Drawing.Color.DarkGray;
            enhancedRowHeaderRenderer5.BackColor2 = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer5.DarkColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer5.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            enhancedRowHeaderRenderer5.LightColor = System.Drawing.Color.Empty;
            enhancedRowHeaderRenderer5.Name = null;
            enhancedRowHeaderRenderer5.NormalGridLineColor = System.Drawing.Color.DarkGray;
            enhancedRowHeaderRenderer5.SelectedActiveBackgroundColor = System.Drawing.Color.DarkGray;
            enhancedRowHeaderRenderer5.SelectedBackgroundColor = System.Drawing.Color.Gray;
            enhancedRowHeaderRenderer5.SelectedGridLineColor = System.Drawing.Color.DimGray;
            enhancedRowHeaderRenderer5.TextRotationAngle = 0D;
            enhancedRowHeaderRenderer5.VerticalAlignment = FarPoint.Win.VerticalAlignment.Center;
            namedStyle21.Renderer = enhancedRowHeaderRenderer5;
            namedStyle21.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle22.BackColor = System.Drawing.SystemColors.Control;
            namedStyle22.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle22.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            columnHeaderRenderer19.BackColor2 = System.Drawing.Color.Empty;
            columnHeaderRenderer19.DarkColor = System.Drawing.Color.Empty;
            columnHeaderRenderer19.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            columnHeaderRenderer19.LightColor = System.Drawing.Color.Empty;
            columnHeaderRenderer19.Name = null;
            columnHeaderRenderer19.TextRotationAngle = 0D;
            columnHeaderRenderer19.VerticalAlignment = FarPoint.Win.VerticalAlignment.Center;
            namedStyle22.Renderer = columnHeaderRenderer19;
            namedStyle22.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle23.BackColor = System.Drawing.SystemColors.Desktop;
            namedStyle23.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle23.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle23.Locked = false;
            columnHeaderRenderer20.BackColor2 = System.Drawing.Color.Empty;
            columnHeaderRenderer20.DarkColor = System.Drawing.Color.Empty;
            columnHeaderRenderer20.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            columnHeaderRenderer20.LightColor = System.Drawing.Color.Empty;
            columnHeaderRenderer20.Name = null;
            columnHeaderRenderer20.TextRotationAngle = 0D;
            columnHeaderRenderer20.VerticalAlignment = FarPoint.Win.VerticalAlignment.Center;
            namedStyle23.Renderer = columnHeaderRenderer20;
            namedStyle23.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle24.BackColor = System.Drawing.SystemColors.Control;
            namedStyle24.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle24.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle24.Renderer = cornerRenderer1;
            namedStyle24.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSprPendingPur.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSprPendingPur.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.fpSprPendingPur.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {this.fpSprPurchase});
            this.fpSprPendingPur.Size = new System.Drawing.Size(907, 100);
            namedStyle25.BackColor = System.Drawing.SystemColors.Desktop;
            namedStyle25.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle25.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle25.Locked = false;
            columnHeaderRenderer21.BackColor2 = System.Drawing.Color.Empty;
            columnHeaderRenderer21.DarkColor = System.Drawing.Color.Empty;
            columnHeaderRenderer21.HorizontalAlignment = FarPoint.Win.HorizontalAlignment.Left;
            columnHeaderRenderer21.LightColor = System.Drawing.Color.Empty;
            columnHeaderRenderer21.Name = null;
            columnHeaderRenderer21.TextRotationAngle = 0D;
            columnHeaderRenderer21.VerticalAlignment = FarPoint.Win.VerticalAlignment.Center;
            namedStyle25.Renderer = columnHeaderRenderer21;
            namedStyle25.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.ColumnHeaderDefaultStyle = namedStyle25;
            namedStyle26.BackColor = System.Drawing.SystemColors.Control;
            namedStyle26.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle26.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle26.Renderer = cornerRenderer2;
            namedStyle26.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin1.CornerDefaultStyle = namedStyle26;
            spreadSkin1.FocusRenderer = enhancedFocusIndicatorRenderer1;
            spreadSkin1.Name = "CustomSkin1";
            spreadSkin1.ScrollBarRenderer = defaultScrollBarRenderer2;
            spreadSkin1.SelectionRenderer = new FarPoint.Win.Spread.DefaultSelectionRenderer();
            this.fpSprPendingPur.Skin = spreadSkin1;
            this.fpSprPendingPur.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle13,
            namedStyle14,
            namedStyle15,
            namedStyle16,
            namedStyle17,
            namedStyle18,
            namedStyle19,
            namedStyle20,
            namedStyle21,
            namedStyle22,
            namedStyle23,
            namedStyle24});
            this.fpSprPendingPur.TabIndex = 1;
            this.fpSprPendingPur.TabStop = false;
            this.fpSprPendingPur.TabStrip.DefaultSheetTab.BackColor = System.Drawing.Color.White;
            this.fpSprPendingPur.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprPendingPur.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSprPendingPur_CellClick);
            this.fpSprPendingPur.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSprPendingPur_CellDoubleClick);
            this.fpSprPendingPur.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSprPendingPur_KeyDown);
            this.fpSprPendingPur.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fpSprPendingPur_KeyPress);
            this.fpSprPendingPur.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fpSprPendingPur_KeyUp);
            this.fpSprPendingPur.MouseClick += new System.Windows.Forms.MouseEventHandler(this.fpSprPendingPur_MouseClick);
            this.fpSprPendingPur.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.fpSprPendingPur_MouseDoubleClick);
            // 
            // fpSprPurchase
            // 
            this.fpSprPurchase.Reset();
            this.fpSprPurchase.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSprPurchase.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprPurchase.ColumnCount = 32;
            this.fpSprPurchase.RowCount = 5;
            this.fpSprPurchase.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("MutualFundscustom", System.Drawing.Color.White, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123))))), System.Drawing.Color.Empty, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123))))), System.Drawing.Color.Transparent, System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))), System.Drawing.Color.Empty, false, false, false, true, false, true, false, false, "HeaderDefault", "", "HeaderDefault", "DataAreaDefault", "HeaderDefault");
            this.fpSprPurchase.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Control;
            this.fpSprPurchase.Cells.Get(0, 0).CellType = textCellType3;
            this.fpSprPurchase.Cells.Get(0, 0).Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSprPurchase.Cells.Get(0, 0).ForeColor = System.Drawing.SystemColors.ControlText;
            this.fpSprPurchase.Cells.Get(0, 0).Locked = true;
            this.fpSprPurchase.Cells.Get(0, 0).Value = "";
            this.fpSprPurchase.Cells.Get(0, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Cells.Get(0, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Cells.Get(0, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Cells.Get(0, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprPurchase.Cells.Get(0, 22).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprPurchase.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprPurchase.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprPurchase.ColumnFooter.DefaultStyle.Locked = false;
            this.fpSprPurchase.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprPurchase.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprPurchase.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprPurchase.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprPurchase.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpSprPurchase.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprPurchase.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprPurchase.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprPurchase.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprPurchase.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprPurchase.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprPurchase.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprPurchase.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSprPurchase.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprPurchase.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprPurchase.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprPurchase.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprPurchase.Columns.Get(11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprPurchase.Columns.Get(13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(17).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprPurchase.Columns.Get(18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprPurchase.Columns.Get(19).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(21).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(22).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(23).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprPurchase.Columns.Get(24).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(25).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(26).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(27).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(28).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(29).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprPurchase.Columns.Get(30).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprPurchase.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSprPurchase.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprPurchase.DefaultStyle.Locked = false;
            this.fpSprPurchase.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSprPurchase.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprPurchase.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprPurchase.FilterBar.DefaultStyle.Locked = false;
            this.fpSprPurchase.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSprPurchase.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprPurchase.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprPurchase.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprPurchase.FilterBarHeaderStyle.Locked = false;
            this.fpSprPurchase.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSprPurchase.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprPurchase.GrayAreaBackColor = System.Drawing.Color.White;
            this.fpSprPurchase.Protect = true;
            this.fpSprPurchase.RowHeader.Columns.Default.Resizable = false;
            this.fpSprPurchase.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprPurchase.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprPurchase.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprPurchase.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprPurchase.RowHeader.DefaultStyle.Locked = false;
            this.fpSprPurchase.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprPurchase.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprPurchase.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprPurchase.RowHeader.Visible = false;
            this.fpSprPurchase.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprPurchase.SelectionForeColor = System.Drawing.Color.Transparent;
            this.fpSprPurchase.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
            this.fpSprPurchase.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprPurchase.SheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprPurchase.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprPurchase.SheetCornerStyle.Locked = false;
            this.fpSprPurchase.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprPurchase.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSprPurchase.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprPurchase.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpSprPendingRedeem
            // 
            this.fpSprPendingRedeem.AccessibleDescription = "fpSprPendingRedeem, Sheet1, Row 0, Column 0, ";
            this.fpSprPendingRedeem.BackColor = System.Drawing.Color.White;
            this.fpSprPendingRedeem.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
            this.fpSprPendingRedeem.ClipboardOptions = FarPoint.Win.Spread.ClipboardOptions.NoHeaders;
            this.fpSprPendingRedeem.FocusRenderer = enhancedFocusIndicatorRenderer2;
            this.fpSprPendingRedeem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSprPendingRedeem.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSprPendingRedeem.HorizontalScrollBar.Name = "";
            this.fpSprPendingRedeem.HorizontalScrollBar.Renderer = defaultScrollBarRenderer3;
            this.fpSprPendingRedeem.Location = new System.Drawing.Point(7, 19);
            this.fpSprPendingRedeem.Name = "fpSprPendingRedeem";
            namedStyle27.BackColor = System.Drawing.Color.DimGray;
            namedStyle27.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle27.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle27.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle28.BackColor = System.Drawing.Color.DimGray;
            namedStyle28.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle28.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle28.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle29.BackColor = System.Drawing.Color.DimGray;
            namedStyle29.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle29.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            enhancedCornerRenderer4.ActiveBackgroundColor = System.Drawing.Color.LightGray;
            enhancedCornerRenderer4.GridLineColor = System.Drawing.Color.Empty;
            enhancedCornerRenderer4.NormalBackgroundColor = System.Drawing.Color.DarkGray;
            namedStyle29.Renderer = enhancedCornerRenderer4;
            namedStyle29.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle30.BackColor = System.Drawing.Color.Gainsboro;
            namedStyle30.CellType = generalCellType3;
            namedStyle30.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle30.Renderer = generalCellType3;
            namedStyle31.BackColor = System.Drawing.SystemColors.Control;
            namedStyle31.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle31.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle31.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle32.BackColor = System.Drawing.SystemColors.Control;
            namedStyle32.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle32.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle32.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle33.BackColor = System.Drawing.SystemColors.HotTrack;
            namedStyle33.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle33.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle33.Locked = false;
            namedStyle33.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle34.BackColor = System.Drawing.SystemColors.Control;
            namedStyle34.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle34.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle34.Locked = false;
            namedStyle34.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle35.BackColor = System.Drawing.SystemColors.Control;
            namedStyle35.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle35.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle35.Renderer = cornerRenderer3;
            namedStyle35.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSprPendingRedeem.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSprPendingRedeem.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            this.fpSprPendingRedeem.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprRedeem});
            this.fpSprPendingRedeem.Size = new System.Drawing.Size(906, 98);
            namedStyle36.BackColor = System.Drawing.SystemColors.HotTrack;
            namedStyle36.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle36.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle36.Locked = false;
            namedStyle36.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin2.ColumnHeaderDefaultStyle = namedStyle36;
            namedStyle37.BackColor = System.Drawing.SystemColors.Control;
            namedStyle37.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle37.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle37.Renderer = cornerRenderer4;
            namedStyle37.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin2.CornerDefaultStyle = namedStyle37;
            spreadSkin2.FocusRenderer = enhancedFocusIndicatorRenderer2;
            spreadSkin2.Name = "CustomSkin1";
            namedStyle38.BackColor = System.Drawing.SystemColors.Control;
            namedStyle38.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle38.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle38.Locked = false;
            namedStyle38.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            spreadSkin2.RowHeaderDefaultStyle = namedStyle38;
            spreadSkin2.ScrollBarRenderer = defaultScrollBarRenderer4;
            spreadSkin2.SelectionRenderer = new FarPoint.Win.Spread.DefaultSelectionRenderer();
            this.fpSprPendingRedeem.Skin = spreadSkin2;
            this.fpSprPendingRedeem.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle27,
            namedStyle28,
            namedStyle29,
            namedStyle30,
            namedStyle31,
            namedStyle32,
            namedStyle33,
            namedStyle34,
            namedStyle35});
            this.fpSprPendingRedeem.TabIndex = 2;
            this.fpSprPendingRedeem.TabStop = false;
            this.fpSprPendingRedeem.TabStrip.DefaultSheetTab.BackColor = System.Drawing.Color.White;
            this.fpSprPendingRedeem.TabStripRatio = 0.56957928802589D;
            this.fpSprPendingRedeem.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprPendingRedeem.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSprPendingRedeem_CellClick);
            this.fpSprPendingRedeem.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSprPendingRedeem_CellDoubleClick);
            this.fpSprPendingRedeem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpSprPendingRedeem_KeyDown);
            this.fpSprPendingRedeem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fpSprPendingRedeem_KeyPress);
            this.fpSprPendingRedeem.KeyUp += new System.Windows.Forms.KeyEventHandler(this.fpSprPendingRedeem_KeyUp);
            this.fpSprPendingRedeem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.fpSprPendingRedeem_MouseClick);
            this.fpSprPendingRedeem.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.fpSprPendingRedeem_MouseDoubleClick);
            // 
            // fpSprRedeem
            // 
            this.fpSprRedeem.Reset();
            this.fpSprRedeem.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSprRedeem.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprRedeem.ColumnCount = 32;
            this.fpSprRedeem.RowCount = 5;
            this.fpSprRedeem.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("MutualFundscustom", System.Drawing.Color.White, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123))))), System.Drawing.Color.Empty, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.Transparent, System.Drawing.Color.Transparent, System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))), System.Drawing.Color.Empty, false, false, false, true, false, true, false, false, "HeaderDefault", "", "HeaderDefault", "DataAreaDefault", "HeaderDefault");
            this.fpSprRedeem.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Control;
            this.fpSprRedeem.Cells.Get(0, 0).CellType = textCellType6;
            this.fpSprRedeem.Cells.Get(0, 0).Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSprRedeem.Cells.Get(0, 0).ForeColor = System.Drawing.SystemColors.ControlText;
            this.fpSprRedeem.Cells.Get(0, 0).Locked = true;
            this.fpSprRedeem.Cells.Get(0, 0).Value = "";
            this.fpSprRedeem.Cells.Get(0, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Cells.Get(0, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Cells.Get(0, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Cells.Get(0, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprRedeem.Cells.Get(0, 22).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprRedeem.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprRedeem.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprRedeem.ColumnFooter.DefaultStyle.Locked = false;
            this.fpSprRedeem.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprRedeem.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprRedeem.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprRedeem.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprRedeem.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpSprRedeem.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprRedeem.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprRedeem.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprRedeem.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprRedeem.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprRedeem.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprRedeem.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprRedeem.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSprRedeem.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprRedeem.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprRedeem.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprRedeem.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(3).Width = 62F;
            this.fpSprRedeem.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprRedeem.Columns.Get(11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprRedeem.Columns.Get(13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(17).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprRedeem.Columns.Get(18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprRedeem.Columns.Get(19).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(21).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(22).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(23).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprRedeem.Columns.Get(24).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(25).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(26).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(27).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(28).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(29).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprRedeem.Columns.Get(30).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprRedeem.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSprRedeem.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprRedeem.DefaultStyle.Locked = false;
            this.fpSprRedeem.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSprRedeem.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprRedeem.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprRedeem.FilterBar.DefaultStyle.Locked = false;
            this.fpSprRedeem.FilterBar.DefaultStyle.Parent = "FilterBarDefaultEnhanced";
            this.fpSprRedeem.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprRedeem.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSprRedeem.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprRedeem.FilterBarHeaderStyle.Locked = false;
            this.fpSprRedeem.FilterBarHeaderStyle.Parent = "RowHeaderDefaultEnhanced";
            this.fpSprRedeem.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprRedeem.GrayAreaBackColor = System.Drawing.Color.White;
            this.fpSprRedeem.Protect = true;
            this.fpSprRedeem.RowHeader.Columns.Default.Resizable = false;
            this.fpSprRedeem.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprRedeem.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprRedeem.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprRedeem.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprRedeem.RowHeader.DefaultStyle.Locked = false;
            this.fpSprRedeem.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprRedeem.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprRedeem.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprRedeem.RowHeader.Visible = false;
            this.fpSprRedeem.Rows.Get(2).Height = 18F;
            this.fpSprRedeem.SelectionBackColor = System.Drawing.Color.Transparent;
            this.fpSprRedeem.SelectionForeColor = System.Drawing.Color.Transparent;
            this.fpSprRedeem.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
            this.fpSprRedeem.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprRedeem.SheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprRedeem.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprRedeem.SheetCornerStyle.Locked = false;
            this.fpSprRedeem.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprRedeem.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSprRedeem.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.fpSprRedeem.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblPurAmt
            // 
            this.lblPurAmt.AutoSize = true;
            this.lblPurAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurAmt.Location = new System.Drawing.Point(651, 126);
            this.lblPurAmt.Name = "lblPurAmt";
            this.lblPurAmt.Size = new System.Drawing.Size(139, 13);
            this.lblPurAmt.TabIndex = 3;
            this.lblPurAmt.Text = "Total Purchase Amount";
            this.lblPurAmt.Click += new System.EventHandler(this.lblPurAmt_Click);
            // 
            // lblRedeemQty
            // 
            this.lblRedeemQty.AutoSize = true;
            this.lblRedeemQty.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRedeemQty.Location = new System.Drawing.Point(671, 123);
            this.lblRedeemQty.Name = "lblRedeemQty";
            this.lblRedeemQty.Size = new System.Drawing.Size(119, 13);
            this.lblRedeemQty.TabIndex = 4;
            this.lblRedeemQty.Text = "Total Redeem Units";
            this.lblRedeemQty.Click += new System.EventHandler(this.label2_Click);
            // 
            // txtPurAmt
            // 
            this.txtPurAmt.Location = new System.Drawing.Point(796, 122);
            this.txtPurAmt.Name = "txtPurAmt";
            this.txtPurAmt.ReadOnly = true;
            this.txtPurAmt.Size = new System.Drawing.Size(116, 21);
            this.txtPurAmt.TabIndex = 5;
            this.txtPurAmt.TabStop = false;
            this.txtPurAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtRedeemQty
            // 
            this.txtRedeemQty.Location = new System.Drawing.Point(796, 118);
            this.txtRedeemQty.Name = "txtRedeemQty";
            this.txtRedeemQty.ReadOnly = true;
            this.txtRedeemQty.Size = new System.Drawing.Size(116, 21);
            this.txtRedeemQty.TabIndex = 6;
            this.txtRedeemQty.TabStop = false;
            this.txtRedeemQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRedeemQty.TextChanged += new System.EventHandler(this.txtRedeemQty_TextChanged);
            // 
            // btnOrdMod
            // 
            this.btnOrdMod.Location = new System.Drawing.Point(638, 295);
            this.btnOrdMod.Name = "btnOrdMod";
            this.btnOrdMod.Size = new System.Drawing.Size(92, 23);
            this.btnOrdMod.TabIndex = 4;
            this.btnOrdMod.Text = "Order &Modify";
            this.btnOrdMod.UseVisualStyleBackColor = true;
            this.btnOrdMod.Click += new System.EventHandler(this.btnOrdMod_Click);
            // 
            // btnOrdCancel
            // 
            this.btnOrdCancel.Location = new System.Drawing.Point(734, 295);
            this.btnOrdCancel.Name = "btnOrdCancel";
            this.btnOrdCancel.Size = new System.Drawing.Size(92, 23);
            this.btnOrdCancel.TabIndex = 5;
            this.btnOrdCancel.Text = "&Order Cancel";
            this.btnOrdCancel.UseVisualStyleBackColor = true;
            this.btnOrdCancel.Click += new System.EventHandler(this.btnOrdCancel_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(446, 295);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(92, 23);
            this.btnQuery.TabIndex = 2;
            this.btnQuery.Text = "&Query";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(542, 295);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(92, 23);
            this.btnRefresh.TabIndex = 3;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(830, 295);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(92, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(4, 300);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(77, 13);
            this.lblErrMsg.TabIndex = 12;
            this.lblErrMsg.Text = "ERROR MSG";
            this.lblErrMsg.Visible = false;
            this.lblErrMsg.Click += new System.EventHandler(this.label1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPurAmt);
            this.groupBox1.Controls.Add(this.txtPurAmt);
            this.groupBox1.Controls.Add(this.fpSprPendingPur);
            this.groupBox1.Location = new System.Drawing.Point(4, -2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(918, 148);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Purchase";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.fpSprPendingRedeem);
            this.groupBox2.Controls.Add(this.lblRedeemQty);
            this.groupBox2.Controls.Add(this.txtRedeemQty);
            this.groupBox2.Location = new System.Drawing.Point(4, 147);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(918, 145);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Redeem";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // btnActivityBook
            // 
            this.btnActivityBook.Location = new System.Drawing.Point(350, 295);
            this.btnActivityBook.Name = "btnActivityBook";
            this.btnActivityBook.Size = new System.Drawing.Size(92, 23);
            this.btnActivityBook.TabIndex = 1;
            this.btnActivityBook.Text = "&Activity Book";
            this.btnActivityBook.UseVisualStyleBackColor = true;
            this.btnActivityBook.Click += new System.EventHandler(this.btnActivityBook_Click);
            // 
            // btnResendSMS
            // 
            this.btnResendSMS.Location = new System.Drawing.Point(252, 295);
            this.btnResendSMS.Name = "btnResendSMS";
            this.btnResendSMS.Size = new System.Drawing.Size(92, 23);
            this.btnResendSMS.TabIndex = 15;
            this.btnResendSMS.Text = "Resend &SMS";
            this.btnResendSMS.UseVisualStyleBackColor = true;
            this.btnResendSMS.Click += new System.EventHandler(this.btnResendSMS_Click);
            // 
            // frmPendingOrdersMF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(925, 322);
            this.ControlBox = false;
            this.Controls.Add(this.btnResendSMS);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnActivityBook);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.btnOrdCancel);
            this.Controls.Add(this.btnOrdMod);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPendingOrdersMF";
            this.ShowInTaskbar = false;
            this.Text = "Orders Book";
            this.Activated += new System.EventHandler(this.frmPendingOrders_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPendingOrders_FormClosed);
            this.Load += new System.EventHandler(this.frmPendingOrders_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmPendingOrdersMF_KeyDown);
            this.MouseHover += new System.EventHandler(this.frmPendingOrdersMF_MouseHover);
            ((System.ComponentModel.ISupportInitialize)(this.fpSprPendingPur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprPendingRedeem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprRedeem)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
