namespace EvtaNo.BNCSUI
{
    partial class frmReportProgress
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
            this.pbShowProgress = new System.Windows.Forms.ProgressBar();
            this.lblWait = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // pbShowProgress
            // 
            this.pbShowProgress.Location = new System.Drawing.Point(6, 78);
            this.pbShowProgress.Name = "pbShowProgress";
            this.pbShowProgress.Size = new System.Drawing.Size(498, 23);
            this.pbShowProgress.TabIndex = 0;
            // 
            // lblWait
            // 
            this.lblWait.AutoSize = true;
            this.lblWait.Font = new System.Drawing.Font("Microsoft Sans Serif", 26.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWait.Location = new System.Drawing.Point(139, 7);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(232, 39);
            this.lblWait.TabIndex = 1;
            this.lblWait.Text = "Please Wait...";
            // 
            // frmReportProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(510, 108);
            this.ControlBox = false;
            this.Controls.Add(this.lblWait);
            this.Controls.Add(this.pbShowProgress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmReportProgress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Progress";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmReportProgress_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar pbShowProgress;
        private System.Windows.Forms.Label lblWait;
    }
}
