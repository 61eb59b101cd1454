namespace EvtaNo.BNCSUI
{
    partial class frmNFOFMP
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

        private void InitializeComponent()
        {
            FarPoint.Win.Spread.FlatScrollBarRenderer flatScrollBarRenderer1 = new FarPoint.Win.Spread.FlatScrollBarRenderer();
            FarPoint.Win.Spread.FlatScrollBarRenderer flatScrollBarRenderer2 = new FarPoint.Win.Spread.FlatScrollBarRenderer();
            this.btnPurchase = new System.Windows.Forms.Button();
            this.btnCancelNew = new System.Windows.Forms.Button();
            this.lblError = new System.Windows.Forms.Label();
            this.grpNFOList = new System.Windows.Forms.GroupBox();
            this.txtAmcName = new System.Windows.Forms.TextBox();
            this.lblAmcName = new System.Windows.Forms.Label();
            this.txtSchemeName = new System.Windows.Forms.TextBox();
            this.lblSchemeName = new System.Windows.Forms.Label();
            this.fpSprNFOFMP = new FarPoint.Win.Spread.FpSpread();
            this.fpSprNFOFMPSheet = new FarPoint.Win.Spread.SheetView();
            this.btnViewSchemeDetails = new System.Windows.Forms.Button();
            this.grpNFOList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprNFOFMP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprNFOFMPSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // btnPurchase
            // 
            this.btnPurchase.Location = new System.Drawing.Point(748, 248);
            this.btnPurchase.Name = "btnPurchase";
            this.btnPurchase.Size = new System.Drawing.Size(87, 23);
            this.btnPurchase.TabIndex = 4;
            this.btnPurchase.Text = "Purchase";
            this.btnPurchase.UseVisualStyleBackColor = true;
            this.btnPurchase.Click += new System.EventHandler(this.btnPurchase_Click);
            // 
            // btnCancelNew
            // 
            this.btnCancelNew.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelNew.Location = new System.Drawing.Point(842, 248);
            this.btnCancelNew.Name = "btnCancelNew";
            this.btnCancelNew.Size = new System.Drawing.Size(87, 23);
            this.btnCancelNew.TabIndex = 5;
            this.btnCancelNew.Text = "Cancel";
            this.btnCancelNew.UseVisualStyleBackColor = true;
            this.btnCancelNew.Click += new System.EventHandler(this.btnCancelNew_Click);
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(7, 253);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(36, 13);
            this.lblError.TabIndex = 3;
            this.lblError.Text = "Error";
            this.lblError.Visible = false;
            // 
            // grpNFOList
            // 
            this.grpNFOList.Controls.Add(this.txtAmcName);
            this.grpNFOList.Controls.Add(this.lblAmcName);
            this.grpNFOList.Controls.Add(this.txtSchemeName);
            this.grpNFOList.Controls.Add(this.lblSchemeName);
            this.grpNFOList.Controls.Add(this.fpSprNFOFMP);
            this.grpNFOList.Location = new System.Drawing.Point(6, -2);
            this.grpNFOList.Name = "grpNFOList";
            this.grpNFOList.Size = new System.Drawing.Size(926, 244);
            this.grpNFOList.TabIndex = 4;
            this.grpNFOList.TabStop = false;
            // 
            // txtAmcName
            // 
            this.txtAmcName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAmcName.Location = new System.Drawing.Point(91, 13);
            this.txtAmcName.Name = "txtAmcName";
            this.txtAmcName.Size = new System.Drawing.Size(275, 21);
            this.txtAmcName.TabIndex = 0;
            this.txtAmcName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtAmcName_KeyUp);
            // 
            // lblAmcName
            // 
            this.lblAmcName.AutoSize = true;
            this.lblAmcName.Location = new System.Drawing.Point(10, 17);
            this.lblAmcName.Name = "lblAmcName";
            this.lblAmcName.Size = new System.Drawing.Size(79, 13);
            this.lblAmcName.TabIndex = 25;
            this.lblAmcName.Text = "AMC Name: ";
            // 
            // txtSchemeName
            // 
            this.txtSchemeName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSchemeName.Location = new System.Drawing.Point(469, 13);
            this.txtSchemeName.Name = "txtSchemeName";
            this.txtSchemeName.Size = new System.Drawing.Size(448, 21);
            this.txtSchemeName.TabIndex = 1;
            this.txtSchemeName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSchemeName_KeyUp);
            // 
            // lblSchemeName
            // 
            this.lblSchemeName.AutoSize = true;
            this.lblSchemeName.Location = new System.Drawing.Point(368, 17);
            this.lblSchemeName.Name = "lblSchemeName";
            this.lblSchemeName.Size = new System.Drawing.Size(99, 13);
            this.lblSchemeName.TabIndex = 23;
            this.lblSchemeName.Text = "Scheme Name: ";
            // 
            // fpSprNFOFMP
            // 
            this.fpSprNFOFMP.AccessibleDescription = "fpSprNFOFMP, Sheet1, Row 0, Column 0, ";
            this.fpSprNFOFMP.BackColor = System.Drawing.SystemColors.Control;
            this.fpSprNFOFMP.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSprNFOFMP.HorizontalScrollBar.Name = "";
            flatScrollBarRenderer1.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(121)))), ((int)(((byte)(121)))));
            flatScrollBarRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            flatScrollBarRenderer1.BorderActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            flatScrollBarRenderer1.TrackBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
            this.fpSprNFOFMP.HorizontalScrollBar.Renderer = flatScrollBarRenderer1;
            this.fpSprNFOFMP.Location = new System.Drawing.Point(6, 38);
            this.fpSprNFOFMP.Name = "fpSprNFOFMP";
            this.fpSprNFOFMP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpSprNFOFMP.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSprNFOFMPSheet});
            this.fpSprNFOFMP.Size = new System.Drawing.Size(914, 200);
            this.fpSprNFOFMP.TabIndex = 2;
            this.fpSprNFOFMP.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpSprNFOFMP.VerticalScrollBar.Name = "";
            flatScrollBarRenderer2.ArrowColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(121)))), ((int)(((byte)(121)))));
            flatScrollBarRenderer2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            flatScrollBarRenderer2.BorderActiveColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(171)))), ((int)(((byte)(171)))));
            flatScrollBarRenderer2.TrackBarBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(219)))), ((int)(((byte)(219)))), ((int)(((byte)(219)))));
            this.fpSprNFOFMP.VerticalScrollBar.Renderer = flatScrollBarRenderer2;
            // 
            // fpSprNFOFMPSheet
            // 
            this.fpSprNFOFMPSheet.Reset();
            this.fpSprNFOFMPSheet.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSprNFOFMPSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSprNFOFMPSheet.ColumnCount = 11;
            this.fpSprNFOFMPSheet.RowCount = 8;
            this.fpSprNFOFMPSheet.RowHeader.ColumnCount = 0;
            this.fpSprNFOFMPSheet.ActiveSkin = FarPoint.Win.Spread.DefaultSkins.Professional1;
            this.fpSprNFOFMPSheet.Cells.Get(0, 0).BackColor = System.Drawing.SystemColors.Control;
            this.fpSprNFOFMPSheet.Cells.Get(0, 0).Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSprNFOFMPSheet.Cells.Get(0, 0).ForeColor = System.Drawing.SystemColors.ControlText;
            this.fpSprNFOFMPSheet.Cells.Get(0, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprNFOFMPSheet.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprNFOFMPSheet.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprNFOFMPSheet.ColumnFooter.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprNFOFMPSheet.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprNFOFMPSheet.ColumnFooter.DefaultStyle.Locked = false;
            this.fpSprNFOFMPSheet.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprNFOFMPSheet.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprNFOFMPSheet.ColumnFooter.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprNFOFMPSheet.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprNFOFMPSheet.ColumnFooter.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprNFOFMPSheet.ColumnFooterSheetCornerHorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprNFOFMPSheet.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprNFOFMPSheet.ColumnFooterSheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprNFOFMPSheet.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprNFOFMPSheet.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpSprNFOFMPSheet.ColumnFooterSheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprNFOFMPSheet.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprNFOFMPSheet.ColumnFooterSheetCornerVerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprNFOFMPSheet.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprNFOFMPSheet.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprNFOFMPSheet.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprNFOFMPSheet.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprNFOFMPSheet.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprNFOFMPSheet.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSprNFOFMPSheet.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprNFOFMPSheet.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprNFOFMPSheet.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprNFOFMPSheet.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprNFOFMPSheet.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprNFOFMPSheet.Columns.Get(10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSprNFOFMPSheet.DefaultStyle.BackColor = System.Drawing.Color.White;
            this.fpSprNFOFMPSheet.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpSprNFOFMPSheet.DefaultStyle.Locked = false;
            this.fpSprNFOFMPSheet.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSprNFOFMPSheet.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprNFOFMPSheet.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprNFOFMPSheet.FilterBar.DefaultStyle.Locked = false;
            this.fpSprNFOFMPSheet.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpSprNFOFMPSheet.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprNFOFMPSheet.FilterBar.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprNFOFMPSheet.FilterBar.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprNFOFMPSheet.FilterBarHeaderHorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprNFOFMPSheet.FilterBarHeaderStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprNFOFMPSheet.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSprNFOFMPSheet.FilterBarHeaderStyle.Locked = false;
            this.fpSprNFOFMPSheet.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpSprNFOFMPSheet.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprNFOFMPSheet.FilterBarHeaderVerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprNFOFMPSheet.GrayAreaBackColor = System.Drawing.SystemColors.AppWorkspace;
            this.fpSprNFOFMPSheet.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            this.fpSprNFOFMPSheet.Protect = true;
            this.fpSprNFOFMPSheet.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpSprNFOFMPSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpSprNFOFMPSheet.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprNFOFMPSheet.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprNFOFMPSheet.RowHeader.DefaultStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprNFOFMPSheet.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprNFOFMPSheet.RowHeader.DefaultStyle.Locked = false;
            this.fpSprNFOFMPSheet.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            this.fpSprNFOFMPSheet.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprNFOFMPSheet.RowHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprNFOFMPSheet.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprNFOFMPSheet.RowHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprNFOFMPSheet.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(138)))), ((int)(((byte)(140)))));
            this.fpSprNFOFMPSheet.SelectionForeColor = System.Drawing.Color.White;
            this.fpSprNFOFMPSheet.SheetCornerHorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprNFOFMPSheet.SheetCornerStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(132)))));
            this.fpSprNFOFMPSheet.SheetCornerStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSprNFOFMPSheet.SheetCornerStyle.ForeColor = System.Drawing.Color.White;
            this.fpSprNFOFMPSheet.SheetCornerStyle.Locked = false;
            this.fpSprNFOFMPSheet.SheetCornerStyle.Parent = "HeaderDefault";
            this.fpSprNFOFMPSheet.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSprNFOFMPSheet.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSprNFOFMPSheet.SheetCornerVerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprNFOFMPSheet.StartingColumnNumber = 0;
            this.fpSprNFOFMPSheet.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153))))));
            this.fpSprNFOFMPSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnViewSchemeDetails
            // 
            this.btnViewSchemeDetails.Location = new System.Drawing.Point(604, 248);
            this.btnViewSchemeDetails.Name = "btnViewSchemeDetails";
            this.btnViewSchemeDetails.Size = new System.Drawing.Size(136, 23);
            this.btnViewSchemeDetails.TabIndex = 3;
            this.btnViewSchemeDetails.Text = "View Scheme Details";
            this.btnViewSchemeDetails.UseVisualStyleBackColor = true;
            this.btnViewSchemeDetails.Click += new System.EventHandler(this.btnViewSchemeDetails_Click);
            // 
            // frmNFOFMP
            // 
            this.AcceptButton = this.btnPurchase;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancelNew;
            this.ClientSize = new System.Drawing.Size(935, 278);
            this.ControlBox = false;
            this.Controls.Add(this.btnViewSchemeDetails);
            this.Controls.Add(this.grpNFOList);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.btnCancelNew);
            this.Controls.Add(this.btnPurchase);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNFOFMP";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "NFO/FMP List";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmNFOFMP_FormClosed);
            this.Load += new System.EventHandler(this.frmNFOFMP_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmNFOFMP_KeyDown);
            this.grpNFOList.ResumeLayout(false);
            this.grpNFOList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprNFOFMP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSprNFOFMPSheet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancelNew;
        public System.Windows.Forms.Button btnPurchase;
        private System.Windows.Forms.Label lblError;
        public System.Windows.Forms.GroupBox grpNFOList;
        public FarPoint.Win.Spread.FpSpread fpSprNFOFMP;
        private FarPoint.Win.Spread.SheetView fpSprNFOFMPSheet;
        public System.Windows.Forms.Button btnViewSchemeDetails;
        private System.Windows.Forms.TextBox txtSchemeName;
        private System.Windows.Forms.Label lblSchemeName;
        private System.Windows.Forms.TextBox txtAmcName;
        private System.Windows.Forms.Label lblAmcName;
    }
}
