namespace EvtaNo.BNCSUI
{
    partial class frmFundTransfer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;    // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.txtTransferableAmt = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAmtToTransfer = new System.Windows.Forms.TextBox();
            this.lblAmtToTransfer = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.tmrAdhocHold = new System.Windows.Forms.Timer(this.components);
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.cboSetType = new System.Windows.Forms.ComboBox();
            this.lblSetttype = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Location = new System.Drawing.Point(113, 3);
            this.txtClientId.MaxLength = 30;
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(90, 21);
            this.txtClientId.TabIndex = 19;
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
            this.txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
            this.txtClientId.Leave += new System.EventHandler(this.txtClientId_Leave);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Location = new System.Drawing.Point(4, 5);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(52, 13);
            this.lblClientId.TabIndex = 20;
            this.lblClientId.Text = "ClientId";
            // 
            // txtTransferableAmt
            // 
            this.txtTransferableAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTransferableAmt.Enabled = false;
            this.txtTransferableAmt.Location = new System.Drawing.Point(362, 3);
            this.txtTransferableAmt.MaxLength = 30;
            this.txtTransferableAmt.Name = "txtTransferableAmt";
            this.txtTransferableAmt.Size = new System.Drawing.Size(121, 21);
            this.txtTransferableAmt.TabIndex = 21;
            this.txtTransferableAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(214, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(137, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Max.Transferable Amt.";
            // 
            // txtAmtToTransfer
            // 
            this.txtAmtToTransfer.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAmtToTransfer.Location = new System.Drawing.Point(113, 30);
            this.txtAmtToTransfer.MaxLength = 30;
            this.txtAmtToTransfer.Name = "txtAmtToTransfer";
            this.txtAmtToTransfer.Size = new System.Drawing.Size(90, 21);
            this.txtAmtToTransfer.TabIndex = 23;
            this.txtAmtToTransfer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAmtToTransfer
            // 
            this.lblAmtToTransfer.AutoSize = true;
            this.lblAmtToTransfer.Location = new System.Drawing.Point(4, 33);
            this.lblAmtToTransfer.Name = "lblAmtToTransfer";
            this.lblAmtToTransfer.Size = new System.Drawing.Size(104, 13);
            this.lblAmtToTransfer.TabIndex = 24;
            this.lblAmtToTransfer.Text = "Amt. To Transfer";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(419, 58);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(64, 23);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSubmit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.Location = new System.Drawing.Point(347, 58);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(64, 23);
            this.btnSubmit.TabIndex = 25;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // tmrAdhocHold
            // 
            this.tmrAdhocHold.Interval = 20000;
            this.tmrAdhocHold.Tick += new System.EventHandler(this.tmrAdhocHold_Tick);
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMessage.Location = new System.Drawing.Point(5, 53);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(329, 27);
            this.lblErrorMessage.TabIndex = 27;
            // 
            // cboSetType
            // 
            this.cboSetType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSetType.FormattingEnabled = true;
            this.cboSetType.Location = new System.Drawing.Point(361, 29);
            this.cboSetType.Name = "cboSetType";
            this.cboSetType.Size = new System.Drawing.Size(123, 21);
            this.cboSetType.TabIndex = 24;
            this.cboSetType.SelectedIndexChanged += new System.EventHandler(this.cboSetType_SelectedIndexChanged);
            // 
            // lblSetttype
            // 
            this.lblSetttype.AutoSize = true;
            this.lblSetttype.Location = new System.Drawing.Point(214, 32);
            this.lblSetttype.Name = "lblSetttype";
            this.lblSetttype.Size = new System.Drawing.Size(101, 13);
            this.lblSetttype.TabIndex = 118;
            this.lblSetttype.Text = "Settlement Type";
            // 
            // frmFundTransfer
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(488, 83);
            this.ControlBox = false;
            this.Controls.Add(this.cboSetType);
            this.Controls.Add(this.lblSetttype);
            this.Controls.Add(this.lblErrorMessage);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.txtAmtToTransfer);
            this.Controls.Add(this.lblAmtToTransfer);
            this.Controls.Add(this.txtTransferableAmt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.lblClientId);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFundTransfer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Fund Transfer";
            this.Load += new System.EventHandler(this.frmFundTransfer_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmFundTransfer_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.TextBox txtTransferableAmt;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAmtToTransfer;
        private System.Windows.Forms.Label lblAmtToTransfer;
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Timer tmrAdhocHold;
        private System.Windows.Forms.Label lblErrorMessage;
        private System.Windows.Forms.ComboBox cboSetType;
        private System.Windows.Forms.Label lblSetttype;
    }
}
