namespace EvtaNo.BNCSUI
{
    partial class frmQuery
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.btnoK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cboSource = new System.Windows.Forms.ComboBox();
            this.lblSource = new System.Windows.Forms.Label();
            this.cmbExcgId = new System.Windows.Forms.ComboBox();
            this.lblExcgId = new System.Windows.Forms.Label();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtScheme = new System.Windows.Forms.TextBox();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.lblScheme = new System.Windows.Forms.Label();
            this.cboStatMode = new System.Windows.Forms.ComboBox();
            this.lblStatMode = new System.Windows.Forms.Label();
            this.cboTxnMode = new System.Windows.Forms.ComboBox();
            this.lblTxntype = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.AutoSize = true;
            this.lblErrorMessage.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMessage.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMessage.Location = new System.Drawing.Point(5, 45);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(89, 13);
            this.lblErrorMessage.TabIndex = 3;
            this.lblErrorMessage.Text = "Error Message";
            this.lblErrorMessage.Visible = false;
            // 
            // btnoK
            // 
            this.btnoK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnoK.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnoK.Location = new System.Drawing.Point(498, 47);
            this.btnoK.Name = "btnoK";
            this.btnoK.Size = new System.Drawing.Size(58, 23);
            this.btnoK.TabIndex = 19;
            this.btnoK.Text = "&Ok";
            this.btnoK.UseVisualStyleBackColor = true;
            this.btnoK.Click += new System.EventHandler(this.btnoK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(561, 47);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(58, 23);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboSource
            // 
            this.cboSource.AllowDrop = true;
            this.cboSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSource.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSource.FormattingEnabled = true;
            this.cboSource.Location = new System.Drawing.Point(3, 20);
            this.cboSource.Name = "cboSource";
            this.cboSource.Size = new System.Drawing.Size(70, 21);
            this.cboSource.TabIndex = 8;
            this.cboSource.SelectedIndexChanged += new System.EventHandler(this.cboSource_SelectedIndexChanged);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSource.Location = new System.Drawing.Point(3, 4);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(47, 13);
            this.lblSource.TabIndex = 7;
            this.lblSource.Text = "Source";
            // 
            // cmbExcgId
            // 
            this.cmbExcgId.AllowDrop = true;
            this.cmbExcgId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExcgId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExcgId.FormattingEnabled = true;
            this.cmbExcgId.Location = new System.Drawing.Point(75, 20);
            this.cmbExcgId.Name = "cmbExcgId";
            this.cmbExcgId.Size = new System.Drawing.Size(48, 21);
            this.cmbExcgId.TabIndex = 12;
            // 
            // lblExcgId
            // 
            this.lblExcgId.AutoSize = true;
            this.lblExcgId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExcgId.Location = new System.Drawing.Point(73, 4);
            this.lblExcgId.Name = "lblExcgId";
            this.lblExcgId.Size = new System.Drawing.Size(34, 13);
            this.lblExcgId.TabIndex = 11;
            this.lblExcgId.Text = "Exch";
            // 
            // cboStatus
            // 
            this.cboStatus.AllowDrop = true;
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Location = new System.Drawing.Point(390, 20);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(145, 21);
            this.cboStatus.TabIndex = 17;
            this.cboStatus.SelectedIndexChanged += new System.EventHandler(this.cboStatus_SelectedIndexChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(386, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(80, 13);
            this.lblStatus.TabIndex = 18;
            this.lblStatus.Text = "Order Status";
            // 
            // txtScheme
            // 
            this.txtScheme.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtScheme.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtScheme.Location = new System.Drawing.Point(125, 20);
            this.txtScheme.Name = "txtScheme";
            this.txtScheme.Size = new System.Drawing.Size(139, 21);
            this.txtScheme.TabIndex = 14;
            this.txtScheme.DoubleClick += new System.EventHandler(this.txtScheme_DoubleClick);
            this.txtScheme.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtScheme_KeyDown);
            this.txtScheme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScheme_KeyPress);
            // 
            // txtClient
            // 
            this.txtClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClient.Location = new System.Drawing.Point(266, 20);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(122, 21);
            this.txtClient.TabIndex = 15;
            this.txtClient.TextChanged += new System.EventHandler(this.txtClient_TextChanged);
            this.txtClient.DoubleClick += new System.EventHandler(this.txtClient_DoubleClick);
            this.txtClient.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClient_KeyDown);
            this.txtClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClient_KeyPress);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.Location = new System.Drawing.Point(264, 4);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(56, 13);
            this.lblClientId.TabIndex = 16;
            this.lblClientId.Text = "Client Id";
            // 
            // lblScheme
            // 
            this.lblScheme.AutoSize = true;
            this.lblScheme.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblScheme.Location = new System.Drawing.Point(123, 4);
            this.lblScheme.Name = "lblScheme";
            this.lblScheme.Size = new System.Drawing.Size(65, 13);
            this.lblScheme.TabIndex = 13;
            this.lblScheme.Text = "SchemeId";
            // 
            // cboStatMode
            // 
            this.cboStatMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatMode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStatMode.FormattingEnabled = true;
            this.cboStatMode.Location = new System.Drawing.Point(411, 48);
            this.cboStatMode.Name = "cboStatMode";
            this.cboStatMode.Size = new System.Drawing.Size(82, 21);
            this.cboStatMode.TabIndex = 18;
            this.cboStatMode.SelectedIndexChanged += new System.EventHandler(this.cboStatMode_SelectedIndexChanged);
            // 
            // lblStatMode
            // 
            this.lblStatMode.AutoSize = true;
            this.lblStatMode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatMode.ForeColor = System.Drawing.Color.Black;
            this.lblStatMode.Location = new System.Drawing.Point(368, 52);
            this.lblStatMode.Name = "lblStatMode";
            this.lblStatMode.Size = new System.Drawing.Size(37, 13);
            this.lblStatMode.TabIndex = 131;
            this.lblStatMode.Text = "Mode";
            // 
            // cboTxnMode
            // 
            this.cboTxnMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTxnMode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboTxnMode.FormattingEnabled = true;
            this.cboTxnMode.Location = new System.Drawing.Point(537, 20);
            this.cboTxnMode.Name = "cboTxnMode";
            this.cboTxnMode.Size = new System.Drawing.Size(82, 21);
            this.cboTxnMode.TabIndex = 132;
            this.cboTxnMode.SelectedIndexChanged += new System.EventHandler(this.cboTxnMode_SelectedIndexChanged);
            // 
            // lblTxntype
            // 
            this.lblTxntype.AutoSize = true;
            this.lblTxntype.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTxntype.ForeColor = System.Drawing.Color.Black;
            this.lblTxntype.Location = new System.Drawing.Point(536, 4);
            this.lblTxntype.Name = "lblTxntype";
            this.lblTxntype.Size = new System.Drawing.Size(57, 13);
            this.lblTxntype.TabIndex = 134;
            this.lblTxntype.Text = "Txn type";
            // 
            // frmQuery
            // 
            this.AcceptButton = this.btnoK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(623, 75);
            this.ControlBox = false;
            this.Controls.Add(this.cboTxnMode);
            this.Controls.Add(this.lblTxntype);
            this.Controls.Add(this.lblStatMode);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtScheme);
            this.Controls.Add(this.txtClient);
            this.Controls.Add(this.lblClientId);
            this.Controls.Add(this.lblScheme);
            this.Controls.Add(this.cmbExcgId);
            this.Controls.Add(this.lblExcgId);
            this.Controls.Add(this.cboSource);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnoK);
            this.Controls.Add(this.lblErrorMessage);
            this.Controls.Add(this.cboStatMode);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQuery";
            this.ShowInTaskbar = false;
            this.Text = "Order Query";
            this.Activated += new System.EventHandler(this.frmQuery_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmQuery_FormClosed);
            this.Load += new System.EventHandler(this.frmQuery_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmQuery_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lblErrorMessage;
        public System.Windows.Forms.Button btnoK;
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.ComboBox cboSource;
        private System.Windows.Forms.Label lblSource;
        public System.Windows.Forms.ComboBox cmbExcgId;
        private System.Windows.Forms.Label lblExcgId;
        public System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.Label lblStatus;
        public System.Windows.Forms.TextBox txtScheme;
        public System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.Label lblScheme;
        private System.Windows.Forms.ComboBox cboStatMode;
        private System.Windows.Forms.Label lblStatMode;
        private System.Windows.Forms.ComboBox cboTxnMode;
        private System.Windows.Forms.Label lblTxntype;
    }
}
