namespace EvtaNo.BNCSUI
{
    partial class frmDepthChain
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
            this.lblLtpLtq = new System.Windows.Forms.Label();
            this.lblExch = new System.Windows.Forms.Label();
            this.lblSec = new System.Windows.Forms.Label();
            this.lblLtp = new System.Windows.Forms.Label();
            this.lblLtq = new System.Windows.Forms.Label();
            this.lblPchange = new System.Windows.Forms.Label();
            this.lblOpen = new System.Windows.Forms.Label();
            this.lblHigh = new System.Windows.Forms.Label();
            this.lblLow = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblCkt = new System.Windows.Forms.Label();
            this.pbIndicator = new System.Windows.Forms.PictureBox();
            this.fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            this.fpsDepthChain = new FarPoint.Win.Spread.FpSpread();
            this.fpsDepthChain_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.lblSeparator = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pbIndicator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDepthChain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDepthChain_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLtpLtq
            // 
            this.lblLtpLtq.AutoSize = true;
            this.lblLtpLtq.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLtpLtq.Location = new System.Drawing.Point(72, 2);
            this.lblLtpLtq.Name = "lblLtpLtq";
            this.lblLtpLtq.Size = new System.Drawing.Size(54, 13);
            this.lblLtpLtq.TabIndex = 4;
            this.lblLtpLtq.Text = "LTP/LTQ";
            this.lblLtpLtq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblExch
            // 
            this.lblExch.AutoSize = true;
            this.lblExch.BackColor = System.Drawing.Color.Transparent;
            this.lblExch.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExch.ForeColor = System.Drawing.Color.MediumBlue;
            this.lblExch.Location = new System.Drawing.Point(-2, 0);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(40, 18);
            this.lblExch.TabIndex = 8;
            this.lblExch.Text = "NSE";
            this.lblExch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSec
            // 
            this.lblSec.AutoSize = true;
            this.lblSec.BackColor = System.Drawing.Color.Transparent;
            this.lblSec.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSec.ForeColor = System.Drawing.Color.Red;
            this.lblSec.Location = new System.Drawing.Point(0, 33);
            this.lblSec.Name = "lblSec";
            this.lblSec.Size = new System.Drawing.Size(57, 14);
            this.lblSec.TabIndex = 9;
            this.lblSec.Text = "Security";
            this.lblSec.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblLtp
            // 
            this.lblLtp.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.lblLtp.Location = new System.Drawing.Point(21, 18);
            this.lblLtp.Name = "lblLtp";
            this.lblLtp.Size = new System.Drawing.Size(72, 13);
            this.lblLtp.TabIndex = 10;
            this.lblLtp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblLtq
            // 
            this.lblLtq.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.lblLtq.Location = new System.Drawing.Point(102, 18);
            this.lblLtq.Name = "lblLtq";
            this.lblLtq.Size = new System.Drawing.Size(51, 13);
            this.lblLtq.TabIndex = 11;
            this.lblLtq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPchange
            // 
            this.lblPchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPchange.Location = new System.Drawing.Point(154, 35);
            this.lblPchange.Name = "lblPchange";
            this.lblPchange.Size = new System.Drawing.Size(42, 13);
            this.lblPchange.TabIndex = 12;
            this.lblPchange.Text = "%";
            this.lblPchange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblOpen
            // 
            this.lblOpen.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.lblOpen.Location = new System.Drawing.Point(202, 1);
            this.lblOpen.Name = "lblOpen";
            this.lblOpen.Size = new System.Drawing.Size(87, 12);
            this.lblOpen.TabIndex = 14;
            this.lblOpen.Text = "O:";
            // 
            // lblHigh
            // 
            this.lblHigh.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.lblHigh.Location = new System.Drawing.Point(202, 18);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(85, 12);
            this.lblHigh.TabIndex = 15;
            this.lblHigh.Text = "H:";
            // 
            // lblLow
            // 
            this.lblLow.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.lblLow.Location = new System.Drawing.Point(289, 18);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(85, 12);
            this.lblLow.TabIndex = 16;
            this.lblLow.Text = "L:";
            // 
            // lblClose
            // 
            this.lblClose.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.lblClose.Location = new System.Drawing.Point(289, 1);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(88, 12);
            this.lblClose.TabIndex = 17;
            this.lblClose.Text = "C:";
            // 
            // lblCkt
            // 
            this.lblCkt.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.lblCkt.Location = new System.Drawing.Point(202, 35);
            this.lblCkt.Name = "lblCkt";
            this.lblCkt.Size = new System.Drawing.Size(148, 13);
            this.lblCkt.TabIndex = 18;
            this.lblCkt.Text = "CKT:";
            // 
            // pbIndicator
            // 
            this.pbIndicator.Location = new System.Drawing.Point(159, 14);
            this.pbIndicator.Name = "pbIndicator";
            this.pbIndicator.Size = new System.Drawing.Size(32, 20);
            this.pbIndicator.TabIndex = 1;
            this.pbIndicator.TabStop = false;
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpSpread1.Location = new System.Drawing.Point(0, 0);
            this.fpSpread1.Name = "fpSpread1";
            this.fpSpread1.Size = new System.Drawing.Size(200, 100);
            this.fpSpread1.TabIndex = 0;
            // 
            // fpsDepthChain
            // 
            this.fpsDepthChain.AccessibleDescription = "fpsDepthChain, Sheet1, Row 0, Column 0, ";
            this.fpsDepthChain.BackColor = System.Drawing.SystemColors.Control;
            this.fpsDepthChain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsDepthChain.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsDepthChain.Location = new System.Drawing.Point(0, 54);
            this.fpsDepthChain.Name = "fpsDepthChain";
            this.fpsDepthChain.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsDepthChain.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsDepthChain_Sheet1});
            this.fpsDepthChain.Size = new System.Drawing.Size(379, 223);
            this.fpsDepthChain.TabIndex = 19;
            this.fpsDepthChain.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsDepthChain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpsDepthChain_KeyDown);
            // 
            // fpsDepthChain_Sheet1
            // 
            this.fpsDepthChain_Sheet1.Reset();
            this.fpsDepthChain_Sheet1.SheetName = "Sheet1";
            this.fpsDepthChain_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsDepthChain_Sheet1.RowCount = 10;
            this.fpsDepthChain_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsDepthChain_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsDepthChain_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsDepthChain_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsDepthChain_Sheet1.Rows.Default.Height = 18F;
            this.fpsDepthChain_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblSeparator
            // 
            this.lblSeparator.BackColor = System.Drawing.Color.Transparent;
            this.lblSeparator.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeparator.Location = new System.Drawing.Point(91, 18);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(13, 13);
            this.lblSeparator.TabIndex = 20;
            this.lblSeparator.Text = "/";
            this.lblSeparator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmDepthChain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 278);
            this.Controls.Add(this.lblSeparator);
            this.Controls.Add(this.fpsDepthChain);
            this.Controls.Add(this.pbIndicator);
            this.Controls.Add(this.lblCkt);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblLow);
            this.Controls.Add(this.lblHigh);
            this.Controls.Add(this.lblOpen);
            this.Controls.Add(this.lblPchange);
            this.Controls.Add(this.lblLtp);
            this.Controls.Add(this.lblSec);
            this.Controls.Add(this.lblExch);
            this.Controls.Add(this.lblLtpLtq);
            this.Controls.Add(this.lblLtq);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDepthChain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Depth Chain";
            this.Load += new System.EventHandler(this.frmDepthChain_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDepthChain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDepthChain_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmDepthChain_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbIndicator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDepthChain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDepthChain_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblLtpLtq;
        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.Label lblSec;
        private System.Windows.Forms.Label lblLtp;
        private System.Windows.Forms.Label lblLtq;
        private System.Windows.Forms.Label lblPchange;
        private System.Windows.Forms.Label lblOpen;
        private System.Windows.Forms.Label lblHigh;
        private System.Windows.Forms.Label lblLow;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblCkt;
        private System.Windows.Forms.PictureBox pbIndicator;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.FpSpread fpsDepthChain;
        private FarPoint.Win.Spread.SheetView fpsDepthChain_Sheet1;
        private System.Windows.Forms.Label lblSeparator;
    }
}
