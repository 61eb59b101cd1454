namespace EvtaNo.BNCSUI
{
    partial class frmOIPopup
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
            this.fpsOIPopup = new FarPoint.Win.Spread.FpSpread();
            this.fpsOIPopup_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpsOIPopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsOIPopup_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpsOIPopup
            // 
            this.fpsOIPopup.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.String3;
            this.fpsOIPopup.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsOIPopup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpsOIPopup.Location = new System.Drawing.Point(0, 0);
            this.fpsOIPopup.Name = "fpsOIPopup";
            this.fpsOIPopup.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsOIPopup_Sheet1});
            this.fpsOIPopup.Size = new System.Drawing.Size(637, 127);
            this.fpsOIPopup.TabIndex = 0;
            this.fpsOIPopup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpsOIPopup_KeyDown_1);
            // 
            // fpsOIPopup_Sheet1
            // 
            this.fpsOIPopup_Sheet1.Reset();
            this.fpsOIPopup_Sheet1.SheetName = "Sheet1";
            this.fpsOIPopup_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsOIPopup_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsOIPopup_Sheet1.Rows.Default.Height = 18F;
            this.fpsOIPopup_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.AliceBlue;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(14, 78);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Visible = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmOIPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 127);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.fpsOIPopup);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOIPopup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "OI Modification/Cancellation/Reassignment Notifications";
            this.Load += new System.EventHandler(this.frmOIPopup_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmOIPopup_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fpsOIPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsOIPopup_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpsOIPopup;
        private FarPoint.Win.Spread.SheetView fpsOIPopup_Sheet1;
        private System.Windows.Forms.Button btnClose;
    }
}
