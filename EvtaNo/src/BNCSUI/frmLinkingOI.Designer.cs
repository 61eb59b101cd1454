using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
	partial class frmLinkingOI
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblIntRefId;
		private ComboBoxEx cboOMSId;
		private System.Windows.Forms.Label lblMsg;
		public System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnClose;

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
			this.lblIntRefId = new System.Windows.Forms.Label();
			this.cboOMSId = new ComboBoxEx();
			this.lblMsg = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblIntRefId
			// 
			this.lblIntRefId.AutoSize = true;
			this.lblIntRefId.Location = new System.Drawing.Point(12, 15);
			this.lblIntRefId.Name = "lblIntRefId";
			this.lblIntRefId.Size = new System.Drawing.Size(81, 13);
			this.lblIntRefId.TabIndex = 0;
			this.lblIntRefId.Text = "Reference Id";
			// 
			// cboOMSId
			// 
			this.cboOMSId.BackColorDisabled = System.Drawing.Color.Gainsboro;
			this.cboOMSId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboOMSId.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
			this.cboOMSId.FormattingEnabled = true;
			this.cboOMSId.Location = new System.Drawing.Point(99, 12);
			this.cboOMSId.Name = "cboOMSId";
			this.cboOMSId.Size = new System.Drawing.Size(258, 21);
			this.cboOMSId.TabIndex = 1;
			this.cboOMSId.SelectedIndexChanged += new System.EventHandler(this.cboOMSId_SelectedIndexChanged);
			// 
			// lblMsg
			// 
			this.lblMsg.AutoSize = true;
			this.lblMsg.Location = new System.Drawing.Point(12, 45);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(164, 13);
			this.lblMsg.TabIndex = 2;
			this.lblMsg.Text = "Error / Validation Messages";
			// 
			// btnOK
			// 
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOK.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnOK.Location = new System.Drawing.Point(205, 59);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(73, 24);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "&Ok";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnClose.Location = new System.Drawing.Point(284, 59);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(73, 24);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "&Cancel";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// frmLinkingOI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(371, 92);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.cboOMSId);
			this.Controls.Add(this.lblIntRefId);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmLinkingOI";
			this.ShowInTaskbar = false;
			this.Text = "Linking OI";
			this.Load += new System.EventHandler(this.frmLinkingOI_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmLinkingOI_FormClosed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLinkingOI_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
