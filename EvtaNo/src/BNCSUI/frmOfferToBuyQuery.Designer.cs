namespace EvtaNo.BNCSUI
{
    partial class frmOfferToBuyQuery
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.lblOffer = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnoK = new System.Windows.Forms.Button();
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.cboCompName = new System.Windows.Forms.ComboBox();
            this.cboIssueType = new System.Windows.Forms.ComboBox();
            this.lblType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cboStatus
            // 
            this.cboStatus.AllowDrop = true;
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Location = new System.Drawing.Point(459, 20);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(93, 21);
            this.cboStatus.TabIndex = 3;
            this.cboStatus.SelectedIndexChanged += new System.EventHandler(this.cboStatus_SelectedIndexChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(458, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(80, 13);
            this.lblStatus.TabIndex = 143;
            this.lblStatus.Text = "Order Status";
            // 
            // txtClient
            // 
            this.txtClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClient.Location = new System.Drawing.Point(343, 20);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(115, 21);
            this.txtClient.TabIndex = 2;
            this.txtClient.TextChanged += new System.EventHandler(this.txtClient_TextChanged);
            this.txtClient.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClient_KeyDown);
            this.txtClient.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClient_MouseDoubleClick);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.Location = new System.Drawing.Point(342, 4);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(56, 13);
            this.lblClientId.TabIndex = 140;
            this.lblClientId.Text = "Client Id";
            // 
            // lblOffer
            // 
            this.lblOffer.AutoSize = true;
            this.lblOffer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOffer.Location = new System.Drawing.Point(89, 4);
            this.lblOffer.Name = "lblOffer";
            this.lblOffer.Size = new System.Drawing.Size(99, 13);
            this.lblOffer.TabIndex = 137;
            this.lblOffer.Text = "Company Name";
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(486, 46);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(58, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnoK
            // 
            this.btnoK.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnoK.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnoK.Location = new System.Drawing.Point(421, 46);
            this.btnoK.Name = "btnoK";
            this.btnoK.Size = new System.Drawing.Size(58, 23);
            this.btnoK.TabIndex = 4;
            this.btnoK.Text = "&Ok";
            this.btnoK.UseVisualStyleBackColor = true;
            this.btnoK.Click += new System.EventHandler(this.btnoK_Click);
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMessage.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMessage.Location = new System.Drawing.Point(5, 45);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(410, 26);
            this.lblErrorMessage.TabIndex = 132;
            // 
            // cboCompName
            // 
            this.cboCompName.AllowDrop = true;
            this.cboCompName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCompName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCompName.FormattingEnabled = true;
            this.cboCompName.Location = new System.Drawing.Point(91, 20);
            this.cboCompName.Name = "cboCompName";
            this.cboCompName.Size = new System.Drawing.Size(251, 21);
            this.cboCompName.TabIndex = 1;
            this.cboCompName.SelectedIndexChanged += new System.EventHandler(this.cboCompName_SelectedIndexChanged);
            // 
            // cboIssueType
            // 
            this.cboIssueType.BackColor = System.Drawing.Color.White;
            this.cboIssueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIssueType.FormattingEnabled = true;
            this.cboIssueType.Location = new System.Drawing.Point(8, 20);
            this.cboIssueType.Name = "cboIssueType";
            this.cboIssueType.Size = new System.Drawing.Size(82, 21);
            this.cboIssueType.TabIndex = 0;
            this.cboIssueType.SelectedIndexChanged += new System.EventHandler(this.cboIssueType_SelectedIndexChanged);
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblType.Location = new System.Drawing.Point(7, 4);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(35, 13);
            this.lblType.TabIndex = 145;
            this.lblType.Text = "Type";
            // 
            // frmOfferToBuyQuery
            // 
            this.AcceptButton = this.btnoK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(555, 75);
            this.ControlBox = false;
            this.Controls.Add(this.cboIssueType);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.cboCompName);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.txtClient);
            this.Controls.Add(this.lblClientId);
            this.Controls.Add(this.lblOffer);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnoK);
            this.Controls.Add(this.lblErrorMessage);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOfferToBuyQuery";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Offer Query Book";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmOfferToBuyQuery_FormClosed);
            this.Load += new System.EventHandler(this.frmOfferToBuyQuery_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion

        public System.Windows.Forms.ComboBox cboStatus;
        private System.Windows.Forms.Label lblStatus;
        public System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.Label lblOffer;
        public System.Windows.Forms.Button btnCancel;
        public System.Windows.Forms.Button btnoK;
        public System.Windows.Forms.Label lblErrorMessage;
        public System.Windows.Forms.ComboBox cboCompName;
        public System.Windows.Forms.ComboBox cboIssueType;
        private System.Windows.Forms.Label lblType;

    }
}
