namespace EvtaNo.BNCSUI
{
    partial class frmOIActivityLog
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
            this.fpWatchData = new FarPoint.Win.Spread.FpSpread();
            this.fpWatchData_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.txtOrderNo = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.fpWatchData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpWatchData_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpWatchData
            // 
            this.fpWatchData.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpWatchData.BackColor = System.Drawing.SystemColors.Desktop;
            this.fpWatchData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpWatchData.Location = new System.Drawing.Point(4, 33);
            this.fpWatchData.Name = "fpWatchData";
            this.fpWatchData.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpWatchData_Sheet1});
            this.fpWatchData.Size = new System.Drawing.Size(952, 145);
            this.fpWatchData.TabIndex = 0;
            // 
            // fpWatchData_Sheet1
            // 
            this.fpWatchData_Sheet1.Reset();
            this.fpWatchData_Sheet1.SheetName = "Sheet1";
            this.fpWatchData_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpWatchData_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpWatchData_Sheet1.Rows.Default.Height = 18F;
            this.fpWatchData_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(4, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "OI No";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(179, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Client ID";
            // 
            // txtClientId
            // 
            this.txtClientId.Enabled = false;
            this.txtClientId.Location = new System.Drawing.Point(250, 6);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(116, 21);
            this.txtClientId.TabIndex = 3;
            // 
            // txtOrderNo
            // 
            this.txtOrderNo.Enabled = false;
            this.txtOrderNo.Location = new System.Drawing.Point(55, 6);
            this.txtOrderNo.Name = "txtOrderNo";
            this.txtOrderNo.Size = new System.Drawing.Size(116, 21);
            this.txtOrderNo.TabIndex = 4;
            // 
            // frmOIActivityLog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(958, 180);
            this.Controls.Add(this.txtOrderNo);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fpWatchData);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOIActivityLog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "OI Audit Trail";
            this.Load += new System.EventHandler(this.frmOIActivityLog_Load);
            this.Activated += new System.EventHandler(this.frmOIActivityLog_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOIActivityLog_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fpWatchData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpWatchData_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpWatchData;
        private FarPoint.Win.Spread.SheetView fpWatchData_Sheet1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.TextBox txtOrderNo;
    }
}
