namespace EvtaNo.BNCSUI
{
    partial class frmSwitchOrderQuery
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.cmbExcgId = new System.Windows.Forms.ComboBox();
            this.lblExcgId = new System.Windows.Forms.Label();
            this.cboSource = new System.Windows.Forms.ComboBox();
            this.lblSource = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.cboStatMode = new System.Windows.Forms.ComboBox();
            this.lblStatMode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cboStatus
            // 
            this.cboStatus.AllowDrop = true;
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Location = new System.Drawing.Point(269, 22);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(145, 21);
            this.cboStatus.TabIndex = 27;
            this.cboStatus.SelectedIndexChanged += new System.EventHandler(this.cboStatus_SelectedIndexChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(269, 6);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(80, 13);
            this.lblStatus.TabIndex = 28;
            this.lblStatus.Text = "Order Status";
            // 
            // txtClient
            // 
            this.txtClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClient.Location = new System.Drawing.Point(139, 22);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(122, 21);
            this.txtClient.TabIndex = 25;
            this.txtClient.DoubleClick += new System.EventHandler(this.txtClient_DoubleClick);
            this.txtClient.TextChanged += new System.EventHandler(this.txtClient_TextChanged);
            this.txtClient.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClient_KeyDown);
            this.txtClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClient_KeyPress);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.Location = new System.Drawing.Point(139, 6);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(56, 13);
            this.lblClientId.TabIndex = 26;
            this.lblClientId.Text = "Client Id";
            // 
            // cmbExcgId
            // 
            this.cmbExcgId.AllowDrop = true;
            this.cmbExcgId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExcgId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExcgId.FormattingEnabled = true;
            this.cmbExcgId.Location = new System.Drawing.Point(83, 22);
            this.cmbExcgId.Name = "cmbExcgId";
            this.cmbExcgId.Size = new System.Drawing.Size(48, 21);
            this.cmbExcgId.TabIndex = 24;
            this.cmbExcgId.SelectedIndexChanged += new System.EventHandler(this.cmbExcgId_SelectedIndexChanged);
            // 
            // lblExcgId
            // 
            this.lblExcgId.AutoSize = true;
            this.lblExcgId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExcgId.Location = new System.Drawing.Point(83, 6);
            this.lblExcgId.Name = "lblExcgId";
            this.lblExcgId.Size = new System.Drawing.Size(34, 13);
            this.lblExcgId.TabIndex = 23;
            this.lblExcgId.Text = "Exch";
            // 
            // cboSource
            // 
            this.cboSource.AllowDrop = true;
            this.cboSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSource.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSource.FormattingEnabled = true;
            this.cboSource.Location = new System.Drawing.Point(5, 22);
            this.cboSource.Name = "cboSource";
            this.cboSource.Size = new System.Drawing.Size(70, 21);
            this.cboSource.TabIndex = 22;
            this.cboSource.SelectedIndexChanged += new System.EventHandler(this.cboSource_SelectedIndexChanged);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSource.Location = new System.Drawing.Point(5, 6);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(47, 13);
            this.lblSource.TabIndex = 21;
            this.lblSource.Text = "Source";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(356, 49);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(58, 23);
            this.btnCancel.TabIndex = 31;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnOk.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(292, 49);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(58, 23);
            this.btnOk.TabIndex = 30;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMessage.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMessage.Location = new System.Drawing.Point(5, 49);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(156, 22);
            this.lblErrorMessage.TabIndex = 31;
            this.lblErrorMessage.Visible = false;
            // 
            // cboStatMode
            // 
            this.cboStatMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatMode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStatMode.FormattingEnabled = true;
            this.cboStatMode.Location = new System.Drawing.Point(204, 50);
            this.cboStatMode.Name = "cboStatMode";
            this.cboStatMode.Size = new System.Drawing.Size(82, 21);
            this.cboStatMode.TabIndex = 29;
            this.cboStatMode.SelectedIndexChanged += new System.EventHandler(this.cboStatMode_SelectedIndexChanged);
            // 
            // lblStatMode
            // 
            this.lblStatMode.AutoSize = true;
            this.lblStatMode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatMode.ForeColor = System.Drawing.Color.Black;
            this.lblStatMode.Location = new System.Drawing.Point(167, 54);
            this.lblStatMode.Name = "lblStatMode";
            this.lblStatMode.Size = new System.Drawing.Size(37, 13);
            this.lblStatMode.TabIndex = 133;
            this.lblStatMode.Text = "Mode";
            // 
            // frmSwitchOrderQuery
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(418, 75);
            this.Controls.Add(this.cboStatMode);
            this.Controls.Add(this.lblStatMode);
            this.Controls.Add(this.lblErrorMessage);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtClient);
            this.Controls.Add(this.lblClientId);
            this.Controls.Add(this.cmbExcgId);
            this.Controls.Add(this.lblExcgId);
            this.Controls.Add(this.cboSource);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSwitchOrderQuery";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Switch Order Query";
            this.Load += new System.EventHandler(this.frmSwitchOrderQuery_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSwitchOrderQuery_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.Label lblStatus;
        public System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Label lblClientId;
        public System.Windows.Forms.ComboBox cmbExcgId;
        private System.Windows.Forms.Label lblExcgId;
        public System.Windows.Forms.ComboBox cboSource;
        private System.Windows.Forms.Label lblSource;
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.Label lblErrorMessage;
        private System.Windows.Forms.ComboBox cboStatMode;
        private System.Windows.Forms.Label lblStatMode;
    }
}
