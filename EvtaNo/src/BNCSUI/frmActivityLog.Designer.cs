namespace EvtaNo.BNCSUI
{
    partial class frmActivityLog
    {
        private System.ComponentModel.IContainer components;
        private FarPoint.Win.Spread.FpSpread fpBuyActivity;
        private FarPoint.Win.Spread.SheetView fpBuyActivity_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSellActivity;
        private FarPoint.Win.Spread.SheetView fpSellActivity_Sheet1;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.GroupBox grpSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.ComboBox cboSearch;
        private System.ComponentModel.BackgroundWorker bwActivityLog;
        private System.Windows.Forms.Timer tmrAutoRefresh;
        internal System.Windows.Forms.Button btnExport;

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
            this.components = new System.ComponentModel.Container();
            this.fpBuyActivity = new FarPoint.Win.Spread.FpSpread();
            this.fpBuyActivity_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpSellActivity = new FarPoint.Win.Spread.FpSpread();
            this.fpSellActivity_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.grpSearch = new System.Windows.Forms.GroupBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.cboSearch = new System.Windows.Forms.ComboBox();
            this.bwActivityLog = new System.ComponentModel.BackgroundWorker();
            this.tmrAutoRefresh = new System.Windows.Forms.Timer(this.components);
            this.btnExport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpBuyActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBuyActivity_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSellActivity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSellActivity_Sheet1)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.grpSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpBuyActivity
            // 
            this.fpBuyActivity.AccessibleDescription = "";
            this.fpBuyActivity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpBuyActivity.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpBuyActivity.Location = new System.Drawing.Point(0, 38);
            this.fpBuyActivity.Name = "fpBuyActivity";
            this.fpBuyActivity.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpBuyActivity_Sheet1});
            this.fpBuyActivity.Size = new System.Drawing.Size(793, 127);
            this.fpBuyActivity.TabIndex = 3;
            this.fpBuyActivity.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpBuyActivity_SelectionChanged);
            this.fpBuyActivity.Enter += new System.EventHandler(this.fpBuyActivity_Enter);
            // 
            // fpBuyActivity_Sheet1
            // 
            this.fpBuyActivity_Sheet1.Reset();
            this.fpBuyActivity_Sheet1.SheetName = "Sheet1";
            this.fpBuyActivity_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpBuyActivity_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin2", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, false, false, true, false, true, "ColumnHeaderEnhanced", "", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpBuyActivity_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBuyActivity_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBuyActivity_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBuyActivity_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpBuyActivity_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBuyActivity_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBuyActivity_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBuyActivity_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBuyActivity_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpBuyActivity_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerEnhanced";
            this.fpBuyActivity_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBuyActivity_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBuyActivity_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBuyActivity_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBuyActivity_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpBuyActivity_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpBuyActivity_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBuyActivity_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBuyActivity_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBuyActivity_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Blue;
            this.fpBuyActivity_Sheet1.DefaultStyle.Locked = false;
            this.fpBuyActivity_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpBuyActivity_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBuyActivity_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBuyActivity_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpBuyActivity_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpBuyActivity_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBuyActivity_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBuyActivity_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBuyActivity_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpBuyActivity_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpBuyActivity_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBuyActivity_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpBuyActivity_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBuyActivity_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBuyActivity_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBuyActivity_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpBuyActivity_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpBuyActivity_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBuyActivity_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBuyActivity_Sheet1.Rows.Default.Height = 18F;
            this.fpBuyActivity_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBuyActivity_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBuyActivity_Sheet1.SheetCornerStyle.Locked = false;
            this.fpBuyActivity_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpBuyActivity_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpBuyActivity_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBuyActivity_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpSellActivity
            // 
            this.fpSellActivity.AccessibleDescription = "";
            this.fpSellActivity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpSellActivity.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSellActivity.Location = new System.Drawing.Point(0, 167);
            this.fpSellActivity.Name = "fpSellActivity";
            this.fpSellActivity.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSellActivity_Sheet1});
            this.fpSellActivity.Size = new System.Drawing.Size(793, 127);
            this.fpSellActivity.TabIndex = 4;
            this.fpSellActivity.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpSellActivity_SelectionChanged);
            this.fpSellActivity.Enter += new System.EventHandler(this.fpSellActivity_Enter);
            // 
            // fpSellActivity_Sheet1
            // 
            this.fpSellActivity_Sheet1.Reset();
            this.fpSellActivity_Sheet1.SheetName = "Sheet1";
            this.fpSellActivity_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSellActivity_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Red, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, false, false, true, false, true, "ColumnHeaderEnhanced", "", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpSellActivity_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSellActivity_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSellActivity_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSellActivity_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpSellActivity_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSellActivity_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSellActivity_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSellActivity_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSellActivity_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpSellActivity_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerEnhanced";
            this.fpSellActivity_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSellActivity_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSellActivity_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSellActivity_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSellActivity_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpSellActivity_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpSellActivity_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSellActivity_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSellActivity_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSellActivity_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Red;
            this.fpSellActivity_Sheet1.DefaultStyle.Locked = false;
            this.fpSellActivity_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSellActivity_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSellActivity_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSellActivity_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpSellActivity_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpSellActivity_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSellActivity_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSellActivity_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSellActivity_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpSellActivity_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpSellActivity_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSellActivity_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSellActivity_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSellActivity_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSellActivity_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSellActivity_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpSellActivity_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpSellActivity_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSellActivity_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSellActivity_Sheet1.Rows.Default.Height = 18F;
            this.fpSellActivity_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpSellActivity_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpSellActivity_Sheet1.SheetCornerStyle.Locked = false;
            this.fpSellActivity_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpSellActivity_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSellActivity_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSellActivity_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnQuery
            // 
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQuery.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnQuery.Location = new System.Drawing.Point(534, 2);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(83, 23);
            this.btnQuery.TabIndex = 5;
            this.btnQuery.Text = "&Query";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(619, 2);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(83, 23);
            this.btnRefresh.TabIndex = 6;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(704, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(83, 23);
            this.btnClose.TabIndex = 59;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(3, 2);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(450, 23);
            this.lblErrMsg.TabIndex = 60;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButtons.Controls.Add(this.btnExport);
            this.pnlButtons.Controls.Add(this.btnQuery);
            this.pnlButtons.Controls.Add(this.lblErrMsg);
            this.pnlButtons.Controls.Add(this.btnRefresh);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Location = new System.Drawing.Point(1, 297);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(792, 29);
            this.pnlButtons.TabIndex = 61;
            // 
            // grpSearch
            // 
            this.grpSearch.Controls.Add(this.btnSearch);
            this.grpSearch.Controls.Add(this.txtSearch);
            this.grpSearch.Controls.Add(this.cboSearch);
            this.grpSearch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpSearch.Location = new System.Drawing.Point(5, -3);
            this.grpSearch.Name = "grpSearch";
            this.grpSearch.Size = new System.Drawing.Size(326, 38);
            this.grpSearch.TabIndex = 62;
            this.grpSearch.TabStop = false;
            // 
            // btnSearch
            // 
            this.btnSearch.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(236, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(83, 23);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSearch.Location = new System.Drawing.Point(89, 11);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(142, 21);
            this.txtSearch.TabIndex = 1;
            // 
            // cboSearch
            // 
            this.cboSearch.FormattingEnabled = true;
            this.cboSearch.Location = new System.Drawing.Point(6, 11);
            this.cboSearch.Name = "cboSearch";
            this.cboSearch.Size = new System.Drawing.Size(79, 21);
            this.cboSearch.TabIndex = 0;
            this.cboSearch.SelectedIndexChanged += new System.EventHandler(this.cboSearch_SelectedIndexChanged);
            // 
            // bwActivityLog
            // 
            this.bwActivityLog.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwActivityLog_DoWork);
            this.bwActivityLog.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwActivityLog_RunWorkerCompleted);
            // 
            // tmrAutoRefresh
            // 
            this.tmrAutoRefresh.Interval = 2000;
            this.tmrAutoRefresh.Tick += new System.EventHandler(this.tmrAutoRefresh_Tick);
            // 
            // btnExport
            // 
            this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExport.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(465, 2);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(63, 23);
            this.btnExport.TabIndex = 219;
            this.btnExport.Text = "&Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // frmActivityLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(794, 328);
            this.ControlBox = false;
            this.Controls.Add(this.grpSearch);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.fpSellActivity);
            this.Controls.Add(this.fpBuyActivity);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmActivityLog";
            this.ShowInTaskbar = false;
            this.Text = "Activity Log";
            this.Activated += new System.EventHandler(this.frmActivityLog_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmActivityLog_formClosing);
            this.Load += new System.EventHandler(this.frmActivityLog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmActivityLog_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fpBuyActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBuyActivity_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSellActivity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSellActivity_Sheet1)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.grpSearch.ResumeLayout(false);
            this.grpSearch.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
