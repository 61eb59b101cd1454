namespace EvtaNo.BNCSUI
{
    partial class frmMandateRegistration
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
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblAccountNum = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.lblIFSC = new System.Windows.Forms.Label();
            this.lblMandateType = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.txtAccNum = new System.Windows.Forms.TextBox();
            this.txtBankName = new System.Windows.Forms.TextBox();
            this.txtIFSC = new System.Windows.Forms.TextBox();
            this.cboMandateType = new System.Windows.Forms.ComboBox();
            this.cboDatePick = new System.Windows.Forms.DateTimePicker();
            this.txtClientId = new System.Windows.Forms.Label();
            this.txtClientIDMandate = new System.Windows.Forms.TextBox();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.cboBankName = new System.Windows.Forms.ComboBox();
            this.cboAccountDetails = new System.Windows.Forms.ComboBox();
            this.chkUntilCanceled = new System.Windows.Forms.CheckBox();
            this.cboSetType = new System.Windows.Forms.ComboBox();
            this.lblSetttype = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(379, 333);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(68, 23);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSubmit.Location = new System.Drawing.Point(133, 333);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(68, 23);
            this.btnSubmit.TabIndex = 24;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(133, 58);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(314, 21);
            this.txtAmount.TabIndex = 25;
            this.txtAmount.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(22, 61);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(51, 13);
            this.lblAmount.TabIndex = 26;
            this.lblAmount.Text = "Amount";
            // 
            // lblAccountNum
            // 
            this.lblAccountNum.AutoSize = true;
            this.lblAccountNum.Location = new System.Drawing.Point(22, 103);
            this.lblAccountNum.Name = "lblAccountNum";
            this.lblAccountNum.Size = new System.Drawing.Size(75, 13);
            this.lblAccountNum.TabIndex = 27;
            this.lblAccountNum.Text = "Account No.";
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.Location = new System.Drawing.Point(22, 143);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(72, 13);
            this.lblBankName.TabIndex = 28;
            this.lblBankName.Text = "Bank name";
            // 
            // lblIFSC
            // 
            this.lblIFSC.AutoSize = true;
            this.lblIFSC.Location = new System.Drawing.Point(22, 182);
            this.lblIFSC.Name = "lblIFSC";
            this.lblIFSC.Size = new System.Drawing.Size(69, 13);
            this.lblIFSC.TabIndex = 29;
            this.lblIFSC.Text = "IFSC Code";
            // 
            // lblMandateType
            // 
            this.lblMandateType.AutoSize = true;
            this.lblMandateType.Location = new System.Drawing.Point(22, 226);
            this.lblMandateType.Name = "lblMandateType";
            this.lblMandateType.Size = new System.Drawing.Size(86, 13);
            this.lblMandateType.TabIndex = 30;
            this.lblMandateType.Text = "Mandate Type";
            this.lblMandateType.Click += new System.EventHandler(this.label4_Click);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(22, 274);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 13);
            this.lblDate.TabIndex = 31;
            this.lblDate.Text = "Date";
            // 
            // txtAccNum
            // 
            this.txtAccNum.Location = new System.Drawing.Point(133, 100);
            this.txtAccNum.Name = "txtAccNum";
            this.txtAccNum.Size = new System.Drawing.Size(314, 21);
            this.txtAccNum.TabIndex = 32;
            // 
            // txtBankName
            // 
            this.txtBankName.Location = new System.Drawing.Point(133, 140);
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.Size = new System.Drawing.Size(314, 21);
            this.txtBankName.TabIndex = 33;
            // 
            // txtIFSC
            // 
            this.txtIFSC.Location = new System.Drawing.Point(133, 179);
            this.txtIFSC.Name = "txtIFSC";
            this.txtIFSC.Size = new System.Drawing.Size(314, 21);
            this.txtIFSC.TabIndex = 34;
            // 
            // cboMandateType
            // 
            this.cboMandateType.FormattingEnabled = true;
            this.cboMandateType.Location = new System.Drawing.Point(133, 223);
            this.cboMandateType.Name = "cboMandateType";
            this.cboMandateType.Size = new System.Drawing.Size(314, 21);
            this.cboMandateType.TabIndex = 35;
            // 
            // cboDatePick
            // 
            this.cboDatePick.CustomFormat = "dd MMM yyyy";
            this.cboDatePick.Location = new System.Drawing.Point(133, 268);
            this.cboDatePick.Name = "cboDatePick";
            this.cboDatePick.Size = new System.Drawing.Size(314, 21);
            this.cboDatePick.TabIndex = 36;
            // 
            // txtClientId
            // 
            this.txtClientId.AutoSize = true;
            this.txtClientId.Location = new System.Drawing.Point(22, 22);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(56, 13);
            this.txtClientId.TabIndex = 37;
            this.txtClientId.Text = "Client Id";
            // 
            // txtClientIDMandate
            // 
            this.txtClientIDMandate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientIDMandate.Location = new System.Drawing.Point(133, 19);
            this.txtClientIDMandate.Name = "txtClientIDMandate";
            this.txtClientIDMandate.Size = new System.Drawing.Size(109, 21);
            this.txtClientIDMandate.TabIndex = 38;
            this.txtClientIDMandate.TextChanged += new System.EventHandler(this.txtClientIDMandate_TextChanged);
            this.txtClientIDMandate.DoubleClick += new System.EventHandler(this.txtClientIDMandate_DoubleClick);
            this.txtClientIDMandate.Leave += new System.EventHandler(this.txtClientIDMandate_Leave);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblErrMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(25, 359);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(422, 25);
            this.lblErrMsg.TabIndex = 46;
            this.lblErrMsg.Text = "Error";
            // 
            // cboBankName
            // 
            this.cboBankName.FormattingEnabled = true;
            this.cboBankName.Location = new System.Drawing.Point(133, 140);
            this.cboBankName.Name = "cboBankName";
            this.cboBankName.Size = new System.Drawing.Size(314, 21);
            this.cboBankName.TabIndex = 47;
            this.cboBankName.SelectedIndexChanged += new System.EventHandler(this.cboBankName_SelectedIndexChanged);
            // 
            // cboAccountDetails
            // 
            this.cboAccountDetails.FormattingEnabled = true;
            this.cboAccountDetails.Location = new System.Drawing.Point(133, 100);
            this.cboAccountDetails.Name = "cboAccountDetails";
            this.cboAccountDetails.Size = new System.Drawing.Size(314, 21);
            this.cboAccountDetails.TabIndex = 48;
            this.cboAccountDetails.SelectedIndexChanged += new System.EventHandler(this.cboAccountDetails_SelectedIndexChanged);
            // 
            // chkUntilCanceled
            // 
            this.chkUntilCanceled.AutoSize = true;
            this.chkUntilCanceled.Location = new System.Drawing.Point(133, 295);
            this.chkUntilCanceled.Name = "chkUntilCanceled";
            this.chkUntilCanceled.Size = new System.Drawing.Size(114, 17);
            this.chkUntilCanceled.TabIndex = 50;
            this.chkUntilCanceled.Text = "Untill Cancelled";
            this.chkUntilCanceled.UseVisualStyleBackColor = true;
            this.chkUntilCanceled.CheckedChanged += new System.EventHandler(this.chkUntilCanceled_CheckChanged);
            // 
            // cboSetType
            // 
            this.cboSetType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSetType.FormattingEnabled = true;
            this.cboSetType.Location = new System.Drawing.Point(349, 19);
            this.cboSetType.Name = "cboSetType";
            this.cboSetType.Size = new System.Drawing.Size(98, 21);
            this.cboSetType.TabIndex = 51;
            // 
            // lblSetttype
            // 
            this.lblSetttype.AutoSize = true;
            this.lblSetttype.Location = new System.Drawing.Point(248, 22);
            this.lblSetttype.Name = "lblSetttype";
            this.lblSetttype.Size = new System.Drawing.Size(100, 13);
            this.lblSetttype.TabIndex = 117;
            this.lblSetttype.Text = "Settlement Type";
            // 
            // frmMandateRegistration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(494, 402);
            this.ControlBox = false;
            this.Controls.Add(this.lblSetttype);
            this.Controls.Add(this.cboSetType);
            this.Controls.Add(this.chkUntilCanceled);
            this.Controls.Add(this.cboAccountDetails);
            this.Controls.Add(this.cboBankName);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.txtClientIDMandate);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.cboDatePick);
            this.Controls.Add(this.cboMandateType);
            this.Controls.Add(this.txtIFSC);
            this.Controls.Add(this.txtBankName);
            this.Controls.Add(this.txtAccNum);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblMandateType);
            this.Controls.Add(this.lblIFSC);
            this.Controls.Add(this.lblBankName);
            this.Controls.Add(this.lblAccountNum);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnCancel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMandateRegistration";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MandateRegistration";
            this.Activated += new System.EventHandler(this.frmMandateRegistration_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMandateRegistration_FormClosed);
            this.Load += new System.EventHandler(this.frmMandateRegistration_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label lblAccountNum;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.Label lblIFSC;
        private System.Windows.Forms.Label lblMandateType;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.TextBox txtAccNum;
        private System.Windows.Forms.TextBox txtBankName;
        private System.Windows.Forms.TextBox txtIFSC;
        private System.Windows.Forms.ComboBox cboMandateType;
        private System.Windows.Forms.DateTimePicker cboDatePick;
        private System.Windows.Forms.Label txtClientId;
        public System.Windows.Forms.TextBox txtClientIDMandate;
        public System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.ComboBox cboBankName;
        private System.Windows.Forms.ComboBox cboAccountDetails;
        private System.Windows.Forms.CheckBox chkUntilCanceled;
        private System.Windows.Forms.ComboBox cboSetType;
        private System.Windows.Forms.Label lblSetttype;
    }
}
