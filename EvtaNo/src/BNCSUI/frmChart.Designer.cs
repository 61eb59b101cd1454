namespace EvtaNo.BNCSUI
{
    partial class frmChart
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private RaldeVia.BRAVERELComponentLayer.CustomControl.HeaderControl hdrCntrl;
        private System.Windows.Forms.Timer tmrChart;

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.hdrCntrl = new RaldeVia.BRAVERELComponentLayer.CustomControl.HeaderControl();
            this.tmrChart = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.hdrCntrl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(292, 170);
            this.panel1.TabIndex = 1;
            //
            // hdrCntrl
            //
            this.hdrCntrl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.hdrCntrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hdrCntrl.Dock = System.Windows.Forms.DockStyle.Top;
            this.hdrCntrl.LabelText = "Chart";
            this.hdrCntrl.Location = new System.Drawing.Point(0, 0);
            this.hdrCntrl.Name = "hdrCntrl";
            this.hdrCntrl.Size = new System.Drawing.Size(290, 25);
            this.hdrCntrl.TabIndex = 1;
            //
            // frmChart
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 170);
            this.Controls.Add(this.panel1);
            this.Name = "frmChart";
            this.Text = "frmChart";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
