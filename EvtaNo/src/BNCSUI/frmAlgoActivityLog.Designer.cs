namespace EvtaNo.BNCSUI
{
    partial class frmAlgoActivityLog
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
            this.fpAlgoActivityLog = new FarPoint.Win.Spread.FpSpread();
            this.fpAlgoActivityLog_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpAlgoActivityLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpAlgoActivityLog_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpAlgoActivityLog
            // 
            this.fpAlgoActivityLog.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.String2;
            this.fpAlgoActivityLog.BackColor = System.Drawing.SystemColors.Control;
            this.fpAlgoActivityLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpAlgoActivityLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpAlgoActivityLog.Location = new System.Drawing.Point(0, 0);
            this.fpAlgoActivityLog.Name = "fpAlgoActivityLog";
            this.fpAlgoActivityLog.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpAlgoActivityLog_Sheet1});
            this.fpAlgoActivityLog.Size = new System.Drawing.Size(727, 136);
            this.fpAlgoActivityLog.TabIndex = 1;
            // 
            // fpAlgoActivityLog_Sheet1
            // 
            this.fpAlgoActivityLog_Sheet1.Reset();
            this.fpAlgoActivityLog_Sheet1.SheetName = "Sheet1";
            this.fpAlgoActivityLog_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpAlgoActivityLog_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, true, true, "ColumnHeaderEnhanced", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpAlgoActivityLog_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpAlgoActivityLog_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpAlgoActivityLog_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpAlgoActivityLog_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpAlgoActivityLog_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Blue;
            this.fpAlgoActivityLog_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpAlgoActivityLog_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpAlgoActivityLog_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpAlgoActivityLog_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpAlgoActivityLog_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpAlgoActivityLog_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpAlgoActivityLog_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpAlgoActivityLog_Sheet1.Rows.Default.Height = 18F;
            this.fpAlgoActivityLog_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpAlgoActivityLog_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpAlgoActivityLog_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(372, 108);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(88, 28);
            this.btnClose.TabIndex = 60;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmAlgoActivityLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(727, 136);
            this.Controls.Add(this.fpAlgoActivityLog);
            this.Controls.Add(this.btnClose);
            this.Name = "frmAlgoActivityLog";
            this.ShowIcon = false;
            this.Text = "Algo Activity Log";
            this.Load += new System.EventHandler(this.frmAlgoActivityLog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAlgoActivityLog_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAlgoActivityLog_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fpAlgoActivityLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpAlgoActivityLog_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpAlgoActivityLog;
        private FarPoint.Win.Spread.SheetView fpAlgoActivityLog_Sheet1;
        private System.Windows.Forms.Button btnClose;
    }
}
