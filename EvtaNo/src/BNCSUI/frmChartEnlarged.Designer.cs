namespace EvtaNo.BNCSUI
{
    partial class frmChartEnlarged
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.SuspendLayout();
            //
            // frmChartEnlarged
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 273);
            this.KeyPreview = true;
            this.MinimizeBox = false;
            this.Name = "frmChartEnlarged";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "OI Chart";
            this.ResumeLayout(false);
        }
    }
}
