namespace EvtaNo.BNCSUI
{
    partial class frmGetBankBalance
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
            this.components = new System.ComponentModel.Container();
            this.txtClientIDBank = new System.Windows.Forms.TextBox();
            this.cboSetType = new System.Windows.Forms.ComboBox();
            this.cboBankDetails = new System.Windows.Forms.ComboBox();
            this.cboBankName = new System.Windows.Forms.ComboBox();
            this.lblSetttype = new System.Windows.Forms.Label();
            this.lblBankDetails = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.lblClientID = new System.Windows.Forms.Label();
            this.cmdClose = new System.Windows.Forms.Button();
            this.btnGetBalance = new System.Windows.Forms.Button();
            this.txtAccBalance = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ErrorMsg = new System.Windows.Forms.Label();
            this.tmrAdhocHold = new System.Windows.Forms.Timer(this.components);
            this.lblPwd = new System.Windows.Forms.Label();
            this.txtPwd = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtClientIDBank
            // 
            this.txtClientIDBank.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientIDBank.Location = new System.Drawing.Point(6, 17);
            this.txtClientIDBank.Name = "txtClientIDBank";
            this.txtClientIDBank.Size = new System.Drawing.Size(100, 21);
            this.txtClientIDBank.TabIndex = 117;
            this.txtClientIDBank.TextChanged += new System.EventHandler(this.txtClientIDBank_TextChanged);
            this.txtClientIDBank.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientIDBank_KeyDown);
            this.txtClientIDBank.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientIDBank_MouseDoubleClick);
            this.txtClientIDBank.Leave += new System.EventHandler(this.txtClientIDBank_Leave);
            // 
            // cboSetType
            // 
            this.cboSetType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSetType.FormattingEnabled = true;
            this.cboSetType.Location = new System.Drawing.Point(394, 17);
            this.cboSetType.Name = "cboSetType";
            this.cboSetType.Size = new System.Drawing.Size(98, 21);
            this.cboSetType.TabIndex = 120;
            // 
            // cboBankDetails
            // 
            this.cboBankDetails.FormattingEnabled = true;
            this.cboBankDetails.Location = new System.Drawing.Point(252, 17);
            this.cboBankDetails.Name = "cboBankDetails";
            this.cboBankDetails.Size = new System.Drawing.Size(136, 21);
            this.cboBankDetails.TabIndex = 119;
            this.cboBankDetails.SelectedIndexChanged += new System.EventHandler(this.cboBankDetails_SelectedIndexChanged);
            // 
            // cboBankName
            // 
            this.cboBankName.FormattingEnabled = true;
            this.cboBankName.Location = new System.Drawing.Point(110, 17);
            this.cboBankName.Name = "cboBankName";
            this.cboBankName.Size = new System.Drawing.Size(136, 21);
            this.cboBankName.TabIndex = 118;
            this.cboBankName.SelectedIndexChanged += new System.EventHandler(this.cboBankName_SelectedIndexChanged);
            // 
            // lblSetttype
            // 
            this.lblSetttype.AutoSize = true;
            this.lblSetttype.Location = new System.Drawing.Point(391, 3);
            this.lblSetttype.Name = "lblSetttype";
            this.lblSetttype.Size = new System.Drawing.Size(101, 13);
            this.lblSetttype.TabIndex = 124;
            this.lblSetttype.Text = "Settlement Type";
            // 
            // lblBankDetails
            // 
            this.lblBankDetails.AutoSize = true;
            this.lblBankDetails.Location = new System.Drawing.Point(249, 3);
            this.lblBankDetails.Name = "lblBankDetails";
            this.lblBankDetails.Size = new System.Drawing.Size(79, 13);
            this.lblBankDetails.TabIndex = 123;
            this.lblBankDetails.Text = "Bank Details";
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.Location = new System.Drawing.Point(110, 3);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(73, 13);
            this.lblBankName.TabIndex = 122;
            this.lblBankName.Text = "Bank Name";
            // 
            // lblClientID
            // 
            this.lblClientID.AutoSize = true;
            this.lblClientID.Location = new System.Drawing.Point(6, 3);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(58, 13);
            this.lblClientID.TabIndex = 121;
            this.lblClientID.Text = "Client ID";
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(426, 42);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(65, 23);
            this.cmdClose.TabIndex = 209;
            this.cmdClose.Text = "Clos&e";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // btnGetBalance
            // 
            this.btnGetBalance.Location = new System.Drawing.Point(334, 42);
            this.btnGetBalance.Name = "btnGetBalance";
            this.btnGetBalance.Size = new System.Drawing.Size(84, 23);
            this.btnGetBalance.TabIndex = 208;
            this.btnGetBalance.Text = "&Get Balance";
            this.btnGetBalance.UseVisualStyleBackColor = true;
            this.btnGetBalance.Click += new System.EventHandler(this.btnGetBalance_Click);
            // 
            // txtAccBalance
            // 
            this.txtAccBalance.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAccBalance.Location = new System.Drawing.Point(65, 43);
            this.txtAccBalance.Name = "txtAccBalance";
            this.txtAccBalance.Size = new System.Drawing.Size(136, 21);
            this.txtAccBalance.TabIndex = 210;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 47);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 211;
            this.label1.Text = "Acc Bal";
            // 
            // ErrorMsg
            // 
            this.ErrorMsg.AutoSize = true;
            this.ErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.ErrorMsg.Location = new System.Drawing.Point(8, 72);
            this.ErrorMsg.Name = "ErrorMsg";
            this.ErrorMsg.Size = new System.Drawing.Size(0, 13);
            this.ErrorMsg.TabIndex = 212;
            // 
            // tmrAdhocHold
            // 
            this.tmrAdhocHold.Interval = 20000;
            // 
            // lblPwd
            // 
            this.lblPwd.AutoSize = true;
            this.lblPwd.Location = new System.Drawing.Point(209, 47);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(30, 13);
            this.lblPwd.TabIndex = 213;
            this.lblPwd.Text = "Pwd";
            this.lblPwd.Visible = false;
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(247, 43);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(79, 21);
            this.txtPwd.TabIndex = 207;
            this.txtPwd.Visible = false;
            // 
            // frmGetBankBalance
            // 
            this.AcceptButton = this.btnGetBalance;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(497, 92);
            this.ControlBox = false;
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.lblPwd);
            this.Controls.Add(this.ErrorMsg);
            this.Controls.Add(this.txtAccBalance);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.btnGetBalance);
            this.Controls.Add(this.txtClientIDBank);
            this.Controls.Add(this.cboSetType);
            this.Controls.Add(this.cboBankDetails);
            this.Controls.Add(this.cboBankName);
            this.Controls.Add(this.lblSetttype);
            this.Controls.Add(this.lblBankDetails);
            this.Controls.Add(this.lblBankName);
            this.Controls.Add(this.lblClientID);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGetBankBalance";
            this.ShowIcon = false;
            this.Text = "Bank Balance";
            this.Load += new System.EventHandler(this.frmGetBankBalance_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.TextBox txtClientIDBank;
        private System.Windows.Forms.ComboBox cboSetType;
        private System.Windows.Forms.ComboBox cboBankDetails;
        private System.Windows.Forms.ComboBox cboBankName;
        private System.Windows.Forms.Label lblSetttype;
        private System.Windows.Forms.Label lblBankDetails;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.Label lblClientID;
        private System.Windows.Forms.Button cmdClose;
        private System.Windows.Forms.Button btnGetBalance;
        public System.Windows.Forms.TextBox txtAccBalance;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label ErrorMsg;
        private System.Windows.Forms.Timer tmrAdhocHold;
        private System.Windows.Forms.Label lblPwd;
        private System.Windows.Forms.TextBox txtPwd;
    }
}
