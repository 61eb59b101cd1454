namespace EvtaNo.BNCSUI
{
    partial class frmTrailingOrderDetails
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
            this.fpTrailDtls = new FarPoint.Win.Spread.FpSpread();
            this.fpTrailDtls_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdRefresh = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpTrailDtls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpTrailDtls_Sheet1)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpTrailDtls
            // 
            this.fpTrailDtls.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.String4;
            this.fpTrailDtls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpTrailDtls.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpTrailDtls.Location = new System.Drawing.Point(1, 0);
            this.fpTrailDtls.Name = "fpTrailDtls";
            this.fpTrailDtls.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpTrailDtls_Sheet1});
            this.fpTrailDtls.Size = new System.Drawing.Size(797, 127);
            this.fpTrailDtls.TabIndex = 3;
            this.fpTrailDtls.TabStop = false;
            this.fpTrailDtls.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // fpTrailDtls_Sheet1
            // 
            this.fpTrailDtls_Sheet1.Reset();
            this.fpTrailDtls_Sheet1.SheetName = "Sheet1";
            this.fpTrailDtls_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpTrailDtls_Sheet1.RowCount = 20;
            this.fpTrailDtls_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, true, true, "ColumnHeaderEnhanced", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpTrailDtls_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpTrailDtls_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpTrailDtls_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpTrailDtls_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpTrailDtls_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Blue;
            this.fpTrailDtls_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpTrailDtls_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpTrailDtls_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpTrailDtls_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpTrailDtls_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpTrailDtls_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpTrailDtls_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpTrailDtls_Sheet1.Rows.Default.Height = 18F;
            this.fpTrailDtls_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpTrailDtls_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpTrailDtls_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlButtons.Controls.Add(this.lblErrMsg);
            this.pnlButtons.Controls.Add(this.cmdClose);
            this.pnlButtons.Controls.Add(this.cmdRefresh);
            this.pnlButtons.Location = new System.Drawing.Point(1, 124);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(797, 30);
            this.pnlButtons.TabIndex = 58;
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(1, 31);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(836, 16);
            this.lblErrMsg.TabIndex = 4;
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClose.Location = new System.Drawing.Point(694, 2);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(93, 26);
            this.cmdClose.TabIndex = 2;
            this.cmdClose.Text = "&Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdRefresh.Location = new System.Drawing.Point(595, 2);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(93, 26);
            this.cmdRefresh.TabIndex = 1;
            this.cmdRefresh.Text = "&Refresh";
            this.cmdRefresh.UseVisualStyleBackColor = true;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // frmTrailingOrderDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(796, 174);
            this.ControlBox = false;
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.fpTrailDtls);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTrailingOrderDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Order Trail Details";
            this.Load += new System.EventHandler(this.TrailingOrderDetails_Load);
            this.Activated += new System.EventHandler(this.TrailingOrderDetails_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TrailingOrderDetails_FormClosed);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TrailingOrderDetails_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TrailingOrderDetails_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fpTrailDtls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpTrailDtls_Sheet1)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpTrailDtls;
        private FarPoint.Win.Spread.SheetView fpTrailDtls_Sheet1;
        private System.Windows.Forms.Panel pnlButtons;
        internal System.Windows.Forms.Button cmdClose;
        internal System.Windows.Forms.Button cmdRefresh;
        internal System.Windows.Forms.Label lblErrMsg;
    }
}
