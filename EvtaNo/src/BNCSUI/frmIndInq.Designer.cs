namespace EvtaNo.BNCSUI
{
    partial class frmIndInq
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

        private void InitializeComponent()
        {
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.fpsIndInq = new FarPoint.Win.Spread.FpSpread();
            this.fpsIndInq_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.fpsIndInq)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsIndInq_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(813, 187);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(87, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(906, 187);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // fpsIndInq
            // 
            this.fpsIndInq.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpsIndInq.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsIndInq.Location = new System.Drawing.Point(0, 0);
            this.fpsIndInq.Name = "fpsIndInq";
            this.fpsIndInq.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsIndInq_Sheet1});
            this.fpsIndInq.Size = new System.Drawing.Size(993, 181);
            this.fpsIndInq.TabIndex = 3;
            // 
            // fpsIndInq_Sheet1
            // 
            this.fpsIndInq_Sheet1.Reset();
            this.fpsIndInq_Sheet1.SheetName = "Sheet1";
            this.fpsIndInq_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsIndInq_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsIndInq_Sheet1.Rows.Default.Height = 18F;
            this.fpsIndInq_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmIndInq
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(994, 212);
            this.ControlBox = false;
            this.Controls.Add(this.fpsIndInq);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRefresh);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmIndInq";
            this.ShowInTaskbar = false;
            this.Text = "Index Information";
            this.Load += new System.EventHandler(this.frmIndInq_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmIndInq_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmIndInq_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmIndInq_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fpsIndInq)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsIndInq_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnClose;
        private FarPoint.Win.Spread.FpSpread fpsIndInq;
        private FarPoint.Win.Spread.SheetView fpsIndInq_Sheet1;
    }
}
