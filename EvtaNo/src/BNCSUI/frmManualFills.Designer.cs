namespace EvtaNo.BNCSUI
{
    partial class frmManualFills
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
            this.components = new System.ComponentModel.Container();
            this.lblOInumber = new System.Windows.Forms.Label();
            this.lblNseQty = new System.Windows.Forms.Label();
            this.lblClientID = new System.Windows.Forms.Label();
            this.lblNsePrice = new System.Windows.Forms.Label();
            this.lblBseQty = new System.Windows.Forms.Label();
            this.lblBsePrice = new System.Windows.Forms.Label();
            this.btnFills = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.tmrFill = new System.Windows.Forms.Timer(this.components);
            this.txtBSEPrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.txtClientID = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.txtNSEPrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.txtBSEQuantity = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.txtNSEQuantity = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.txtOINumber = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.SuspendLayout();

            this.lblOInumber.AutoSize = true;
            this.lblOInumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOInumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOInumber.Location = new System.Drawing.Point(1, 4);
            this.lblOInumber.Name = "lblOInumber";
            this.lblOInumber.Size = new System.Drawing.Size(77, 13);
            this.lblOInumber.TabIndex = 5;
            this.lblOInumber.Text = "OI Number";

            this.lblNseQty.AutoSize = true;
            this.lblNseQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNseQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNseQty.Location = new System.Drawing.Point(251, 4);
            this.lblNseQty.Name = "lblNseQty";
            this.lblNseQty.Size = new System.Drawing.Size(57, 13);
            this.lblNseQty.TabIndex = 6;
            this.lblNseQty.Text = "Nse Qty";

            this.lblClientID.AutoSize = true;
            this.lblClientID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblClientID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClientID.Location = new System.Drawing.Point(142, 4);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(62, 13);
            this.lblClientID.TabIndex = 4;
            this.lblClientID.Text = "Client Id";

            this.lblNsePrice.AutoSize = true;
            this.lblNsePrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNsePrice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNsePrice.Location = new System.Drawing.Point(361, 4);
            this.lblNsePrice.Name = "lblNsePrice";
            this.lblNsePrice.Size = new System.Drawing.Size(68, 13);
            this.lblNsePrice.TabIndex = 15;
            this.lblNsePrice.Text = "Nse Price";

            this.lblBseQty.AutoSize = true;
            this.lblBseQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBseQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBseQty.Location = new System.Drawing.Point(472, 4);
            this.lblBseQty.Name = "lblBseQty";
            this.lblBseQty.Size = new System.Drawing.Size(56, 13);
            this.lblBseQty.TabIndex = 16;
            this.lblBseQty.Text = "Bse Qty";

            this.lblBsePrice.AutoSize = true;
            this.lblBsePrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBsePrice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBsePrice.Location = new System.Drawing.Point(581, 4);
            this.lblBsePrice.Name = "lblBsePrice";
            this.lblBsePrice.Size = new System.Drawing.Size(67, 13);
            this.lblBsePrice.TabIndex = 17;
            this.lblBsePrice.Text = "Bse Price";

            this.btnFills.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFills.Location = new System.Drawing.Point(530, 48);
            this.btnFills.Name = "btnFills";
            this.btnFills.Size = new System.Drawing.Size(75, 23);
            this.btnFills.TabIndex = 7;
            this.btnFills.Text = "&Fills";
            this.btnFills.UseVisualStyleBackColor = true;
            this.btnFills.Click += new System.EventHandler(this.btnFills_Click);

            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(611, 48);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);

            this.lblErrMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblErrMsg.Location = new System.Drawing.Point(7, 46);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(509, 28);
            this.lblErrMsg.TabIndex = 20;

            this.tmrFill.Interval = 15000;
            this.tmrFill.Tick += new System.EventHandler(this.tmrFill_Tick);

            this.txtBSEPrice.BackColorDisabled = System.Drawing.Color.White;
            this.txtBSEPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtBSEPrice.Location = new System.Drawing.Point(582, 20);
            this.txtBSEPrice.Name = "txtBSEPrice";
            this.txtBSEPrice.ShortcutsEnabled = false;
            this.txtBSEPrice.Size = new System.Drawing.Size(107, 21);
            this.txtBSEPrice.TabIndex = 6;

            this.txtClientID.BackColorDisabled = System.Drawing.Color.White;
            this.txtClientID.Enabled = false;
            this.txtClientID.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtClientID.Location = new System.Drawing.Point(142, 20);
            this.txtClientID.Name = "txtClientID";
            this.txtClientID.ShortcutsEnabled = false;
            this.txtClientID.Size = new System.Drawing.Size(107, 21);
            this.txtClientID.TabIndex = 2;

            this.txtNSEPrice.BackColorDisabled = System.Drawing.Color.White;
            this.txtNSEPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtNSEPrice.Location = new System.Drawing.Point(362, 20);
            this.txtNSEPrice.Name = "txtNSEPrice";
            this.txtNSEPrice.ShortcutsEnabled = false;
            this.txtNSEPrice.Size = new System.Drawing.Size(107, 21);
            this.txtNSEPrice.TabIndex = 4;

            this.txtBSEQuantity.BackColorDisabled = System.Drawing.Color.White;
            this.txtBSEQuantity.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtBSEQuantity.Location = new System.Drawing.Point(472, 20);
            this.txtBSEQuantity.Name = "txtBSEQuantity";
            this.txtBSEQuantity.ShortcutsEnabled = false;
            this.txtBSEQuantity.Size = new System.Drawing.Size(107, 21);
            this.txtBSEQuantity.TabIndex = 5;
            this.txtBSEQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBSEQuantity_KeyDown);
            this.txtBSEQuantity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBSEQuantity_KeyUp);

            this.txtNSEQuantity.BackColorDisabled = System.Drawing.Color.White;
            this.txtNSEQuantity.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtNSEQuantity.Location = new System.Drawing.Point(252, 20);
            this.txtNSEQuantity.Name = "txtNSEQuantity";
            this.txtNSEQuantity.ShortcutsEnabled = false;
            this.txtNSEQuantity.Size = new System.Drawing.Size(107, 21);
            this.txtNSEQuantity.TabIndex = 3;
            this.txtNSEQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNSEQuantity_KeyDown);
            this.txtNSEQuantity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtNSEQuantity_KeyUp);

            this.txtOINumber.BackColorDisabled = System.Drawing.Color.White;
            this.txtOINumber.Enabled = false;
            this.txtOINumber.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtOINumber.Location = new System.Drawing.Point(4, 20);
            this.txtOINumber.Name = "txtOINumber";
            this.txtOINumber.ShortcutsEnabled = false;
            this.txtOINumber.Size = new System.Drawing.Size(135, 21);
            this.txtOINumber.TabIndex = 1;
            this.txtOINumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.AcceptButton = this.btnFills;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Thistle;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(694, 79);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnFills);
            this.Controls.Add(this.txtBSEPrice);
            this.Controls.Add(this.txtClientID);
            this.Controls.Add(this.txtNSEPrice);
            this.Controls.Add(this.txtBSEQuantity);
            this.Controls.Add(this.txtNSEQuantity);
            this.Controls.Add(this.txtOINumber);
            this.Controls.Add(this.lblBsePrice);
            this.Controls.Add(this.lblBseQty);
            this.Controls.Add(this.lblNsePrice);
            this.Controls.Add(this.lblOInumber);
            this.Controls.Add(this.lblNseQty);
            this.Controls.Add(this.lblClientID);
            this.Controls.Add(this.lblErrMsg);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmManualFills";
            this.ShowInTaskbar = false;
            this.Text = "frmManualFills";
            this.Load += new System.EventHandler(this.frmManualFills_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmManualFills_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmManualFills_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmManualFills_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblOInumber;
        private System.Windows.Forms.Label lblNseQty;
        private System.Windows.Forms.Label lblClientID;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx txtOINumber;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx txtNSEQuantity;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx txtBSEQuantity;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx txtNSEPrice;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx txtClientID;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx txtBSEPrice;
        private System.Windows.Forms.Label lblNsePrice;
        private System.Windows.Forms.Label lblBseQty;
        private System.Windows.Forms.Label lblBsePrice;
        private System.Windows.Forms.Button btnFills;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Timer tmrFill;
    }
}
