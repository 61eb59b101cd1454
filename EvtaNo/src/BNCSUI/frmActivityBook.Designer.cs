namespace EvtaNo.BNCSUI
{
    partial class frmActivityBook
    {
        public FarPoint.Win.Spread.FpSpread fpSprActivityBook;
        public FarPoint.Win.Spread.SheetView fpSprActivityBookSheet;
        private System.Windows.Forms.Button btnCancel;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle1 = new FarPoint.Win.Spread.NamedStyle("ColumnHeaderGrayscale");
            FarPoint.Win.Spread.NamedStyle namedStyle2 = new FarPoint.Win.Spread.NamedStyle("RowHeaderGrayscale");
            FarPoint.Win.Spread.NamedStyle namedStyle3 = new FarPoint.Win.Spread.NamedStyle("CornerGrayscale");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle4 = new FarPoint.Win.Spread.NamedStyle("DataAreaGrayscale");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle5 = new FarPoint.Win.Spread.NamedStyle("RowHeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle6 = new FarPoint.Win.Spread.NamedStyle("ColumnHeaderMetallic");
            FarPoint.Win.Spread.NamedStyle namedStyle7 = new FarPoint.Win.Spread.NamedStyle("CornerMetallic");
            FarPoint.Win.Spread.CellType.EnhancedCornerRenderer enhancedCornerRenderer2 = new FarPoint.Win.Spread.CellType.EnhancedCornerRenderer();
            FarPoint.Win.Spread.NamedStyle namedStyle8 = new FarPoint.Win.Spread.NamedStyle("DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle9 = new FarPoint.Win.Spread.NamedStyle("RowHeaderMetallic");
            FarPoint.Win.Spread.NamedStyle namedStyle10 = new FarPoint.Win.Spread.NamedStyle("HeaderDefault");
            FarPoint.Win.Spread.NamedStyle namedStyle11 = new FarPoint.Win.Spread.NamedStyle("Style1");
            FarPoint.Win.Spread.NamedStyle namedStyle12 = new FarPoint.Win.Spread.NamedStyle("CornerDefault");
            FarPoint.Win.Spread.CellType.CornerRenderer cornerRenderer1 = new FarPoint.Win.Spread.CellType.CornerRenderer();
            FarPoint.Win.Spread.SpreadSkin spreadSkin1 = new FarPoint.Win.Spread.SpreadSkin();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer3 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.fpSprActivityBook = new FarPoint.Win.Spread.FpSpread();
            this.fpSprActivityBookSheet = new FarPoint.Win.Spread.SheetView();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprActivityBook)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprActivityBookSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // fpSprActivityBook
            // 
            this.fpSprActivityBook.AccessibleDescription = "fpSprActivityBook, Sheet1, Row 0, Column 0, ";
            this.fpSprActivityBook.BackColor = System.Drawing.Color.White;
            this.fpSprActivityBook.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Separate;
            this.fpSprActivityBook.ClipboardOptions = FarPoint.Win.Spread.ClipboardOptions.ColumnHeaders;
            this.fpSprActivityBook.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.fpSprActivityBook.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSprActivityBook.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSprActivityBook.HorizontalScrollBar.Name = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpSprActivityBook.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.fpSprActivityBook.HorizontalScrollBar.TabIndex = 48;
            this.fpSprActivityBook.Location = new System.Drawing.Point(3, 2);
            this.fpSprActivityBook.Name = "fpSprActivityBook";
            namedStyle1.BackColor = System.Drawing.Color.DimGray;
            namedStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle1.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle1.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle2.BackColor = System.Drawing.Color.DimGray;
            namedStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle2.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle3.BackColor = System.Drawing.Color.DimGray;
            namedStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle3.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle3.NoteIndicatorColor = System.Drawing.Color.Red;
            enhancedCornerRenderer1.ActiveBackgroundColor = System.Drawing.Color.LightGray;
            enhancedCornerRenderer1.GridLineColor = System.Drawing.Color.Empty;
            enhancedCornerRenderer1.NormalBackgroundColor = System.Drawing.Color.DarkGray;
            namedStyle3.Renderer = enhancedCornerRenderer1;
            namedStyle3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle4.BackColor = System.Drawing.Color.Gainsboro;
            namedStyle4.CellType = generalCellType1;
            namedStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle4.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle4.Renderer = generalCellType1;
            namedStyle5.BackColor = System.Drawing.SystemColors.Control;
            namedStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle5.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle5.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle5.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle6.BackColor = System.Drawing.Color.Silver;
            namedStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle6.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle6.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle6.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle7.BackColor = System.Drawing.Color.DimGray;
            namedStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle7.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle7.NoteIndicatorColor = System.Drawing.Color.Red;
            enhancedCornerRenderer2.ActiveBackgroundColor = System.Drawing.Color.Gray;
            enhancedCornerRenderer2.GridLineColor = System.Drawing.Color.Empty;
            enhancedCornerRenderer2.NormalBackgroundColor = System.Drawing.Color.DarkGray;
            namedStyle7.Renderer = enhancedCornerRenderer2;
            namedStyle7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle8.BackColor = System.Drawing.SystemColors.Window;
            namedStyle8.CellType = generalCellType2;
            namedStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            namedStyle8.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle8.Renderer = generalCellType2;
            namedStyle9.BackColor = System.Drawing.Color.Silver;
            namedStyle9.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle9.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle9.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle9.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle10.BackColor = System.Drawing.SystemColors.Control;
            namedStyle10.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle10.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle10.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle10.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle11.BackColor = System.Drawing.SystemColors.Desktop;
            namedStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle11.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle11.Locked = false;
            namedStyle11.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle11.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle12.BackColor = System.Drawing.SystemColors.Control;
            namedStyle12.ForeColor = System.Drawing.SystemColors.ControlText;
            namedStyle12.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle12.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle12.Renderer = cornerRenderer1;
            namedStyle12.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSprActivityBook.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle1,
            namedStyle2,
            namedStyle3,
            namedStyle4,
            namedStyle5,
            namedStyle6,
            namedStyle7,
            namedStyle8,
            namedStyle9,
            namedStyle10,
            namedStyle11,
            namedStyle12});
            this.fpSprActivityBook.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSprActivityBook.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpSprActivityBook.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Rows;
            this.fpSprActivityBook.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprActivityBookSheet});
            this.fpSprActivityBook.Size = new System.Drawing.Size(859, 115);
            spreadSkin1.ColumnHeaderDefaultStyle = namedStyle11;
            spreadSkin1.CornerDefaultStyle = namedStyle12;
            spreadSkin1.FocusRenderer = defaultFocusIndicatorRenderer1;
            spreadSkin1.Name = "CustomSkin1";
            spreadSkin1.ScrollBarRenderer = defaultScrollBarRenderer2;
            spreadSkin1.SelectionRenderer = new FarPoint.Win.Spread.DefaultSelectionRenderer();
            this.fpSprActivityBook.Skin = spreadSkin1;
            this.fpSprActivityBook.TabIndex = 2;
            this.fpSprActivityBook.TabStrip.DefaultSheetTab.BackColor = System.Drawing.Color.White;
            this.fpSprActivityBook.TabStripRatio = 0.545307443365696D;
            this.fpSprActivityBook.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSprActivityBook.VerticalScrollBar.Name = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpSprActivityBook.VerticalScrollBar.Renderer = defaultScrollBarRenderer3;
            this.fpSprActivityBook.VerticalScrollBar.TabIndex = 49;
            this.fpSprActivityBook.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // fpSprActivityBookSheet
            // 
            this.fpSprActivityBookSheet.Reset();
            this.fpSprActivityBookSheet.SheetName = "Sheet1";
            this.fpSprActivityBookSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprActivityBookSheet.ColumnCount = 32;
            this.fpSprActivityBookSheet.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("MutualFundscustom", System.Drawing.Color.White, System.Drawing.Color.White, System.Drawing.Color.Empty, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123))))), System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123))))), System.Drawing.Color.Transparent, System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224))))), System.Drawing.Color.Empty, false, false, true, true, false, "HeaderDefault", "HeaderDefault", "DataAreaDefault", "HeaderDefault");
            this.fpSprActivityBookSheet.Cells.Get(0, 0).CellType = textCellType1;
            this.fpSprActivityBookSheet.Cells.Get(0, 0).Locked = true;
            this.fpSprActivityBookSheet.Cells.Get(0, 0).Value = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpSprActivityBookSheet.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprActivityBookSheet.Cells.Get(0, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSprActivityBookSheet.Cells.Get(0, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSprActivityBookSheet.Cells.Get(0, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprActivityBookSheet.Cells.Get(0, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprActivityBookSheet.Cells.Get(0, 22).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprActivityBookSheet.Cells.Get(0, 23).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprActivityBookSheet.Cells.Get(0, 24).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprActivityBookSheet.Cells.Get(8, 0).BackColor = System.Drawing.Color.DarkGray;
            this.fpSprActivityBookSheet.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprActivityBookSheet.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprActivityBookSheet.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprActivityBookSheet.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprActivityBookSheet.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprActivityBookSheet.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprActivityBookSheet.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprActivityBookSheet.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprActivityBookSheet.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprActivityBookSheet.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprActivityBookSheet.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSprActivityBookSheet.Columns.Get(9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSprActivityBookSheet.Columns.Get(11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprActivityBookSheet.Columns.Get(12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprActivityBookSheet.Columns.Get(22).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprActivityBookSheet.Columns.Get(23).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprActivityBookSheet.Columns.Get(24).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSprActivityBookSheet.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSprActivityBookSheet.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprActivityBookSheet.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSprActivityBookSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpSprActivityBookSheet.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprActivityBookSheet.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprActivityBookSheet.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprActivityBookSheet.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprActivityBookSheet.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprActivityBookSheet.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprActivityBookSheet.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprActivityBookSheet.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprActivityBookSheet.RowHeader.Visible = false;
            this.fpSprActivityBookSheet.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.None;
            this.fpSprActivityBookSheet.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(32)))), ((int)(((byte)(123)))));
            this.fpSprActivityBookSheet.SheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprActivityBookSheet.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprActivityBookSheet.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpSprActivityBookSheet.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprActivityBookSheet.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprActivityBookSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(775, 122);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmActivityBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(864, 148);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.fpSprActivityBook);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmActivityBook";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmActivityBook";
            this.Load += new System.EventHandler(this.frmActivityBook_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmActivityBook_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.fpSprActivityBook)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprActivityBookSheet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
