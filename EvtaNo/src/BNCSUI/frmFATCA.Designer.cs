namespace EvtaNo.BNCSUI
{
    partial class frmFATCA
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
            this.grpDeclaration = new System.Windows.Forms.GroupBox();
            this.cboNationality = new System.Windows.Forms.ComboBox();
            this.lblNationality = new System.Windows.Forms.Label();
            this.cboCitizenship = new System.Windows.Forms.ComboBox();
            this.lblCitizenship = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.txtIdentification = new System.Windows.Forms.TextBox();
            this.lblSecurityId = new System.Windows.Forms.Label();
            this.cboTaxResidency = new System.Windows.Forms.ComboBox();
            this.lblTaxResidency = new System.Windows.Forms.Label();
            this.cboBirthCountry = new System.Windows.Forms.ComboBox();
            this.lblCountryBirth = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.wbDisplay = new System.Windows.Forms.WebBrowser();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.rbNo = new System.Windows.Forms.RadioButton();
            this.rbYES = new System.Windows.Forms.RadioButton();
            this.lblPart1 = new System.Windows.Forms.Label();
            this.tmrFATCA = new System.Windows.Forms.Timer(this.components);
            this.grpDeclaration.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpDeclaration
            // 
            this.grpDeclaration.Controls.Add(this.cboNationality);
            this.grpDeclaration.Controls.Add(this.lblNationality);
            this.grpDeclaration.Controls.Add(this.cboCitizenship);
            this.grpDeclaration.Controls.Add(this.lblCitizenship);
            this.grpDeclaration.Controls.Add(this.lblPassword);
            this.grpDeclaration.Controls.Add(this.txtPassword);
            this.grpDeclaration.Controls.Add(this.lblClientId);
            this.grpDeclaration.Controls.Add(this.txtClientId);
            this.grpDeclaration.Controls.Add(this.txtIdentification);
            this.grpDeclaration.Controls.Add(this.lblSecurityId);
            this.grpDeclaration.Controls.Add(this.cboTaxResidency);
            this.grpDeclaration.Controls.Add(this.lblTaxResidency);
            this.grpDeclaration.Controls.Add(this.cboBirthCountry);
            this.grpDeclaration.Controls.Add(this.lblCountryBirth);
            this.grpDeclaration.Controls.Add(this.lblError);
            this.grpDeclaration.Controls.Add(this.btnCancel);
            this.grpDeclaration.Controls.Add(this.wbDisplay);
            this.grpDeclaration.Controls.Add(this.btnSubmit);
            this.grpDeclaration.Controls.Add(this.rbNo);
            this.grpDeclaration.Controls.Add(this.rbYES);
            this.grpDeclaration.Controls.Add(this.lblPart1);
            this.grpDeclaration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpDeclaration.Location = new System.Drawing.Point(3, 5);
            this.grpDeclaration.Name = "grpDeclaration";
            this.grpDeclaration.Size = new System.Drawing.Size(446, 515);
            this.grpDeclaration.TabIndex = 0;
            this.grpDeclaration.TabStop = false;
            this.grpDeclaration.Text = "Client Self Declaration of FATCA";
            // 
            // cboNationality
            // 
            this.cboNationality.Enabled = false;
            this.cboNationality.Location = new System.Drawing.Point(291, 408);
            this.cboNationality.Name = "cboNationality";
            this.cboNationality.Size = new System.Drawing.Size(145, 21);
            this.cboNationality.TabIndex = 7;
            this.cboNationality.Visible = false;
            // 
            // lblNationality
            // 
            this.lblNationality.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNationality.Location = new System.Drawing.Point(11, 411);
            this.lblNationality.Name = "lblNationality";
            this.lblNationality.Size = new System.Drawing.Size(206, 13);
            this.lblNationality.TabIndex = 211;
            this.lblNationality.Text = "Choose your Nationality  :";
            this.lblNationality.Visible = false;
            // 
            // cboCitizenship
            // 
            this.cboCitizenship.Enabled = false;
            this.cboCitizenship.Location = new System.Drawing.Point(291, 384);
            this.cboCitizenship.Name = "cboCitizenship";
            this.cboCitizenship.Size = new System.Drawing.Size(145, 21);
            this.cboCitizenship.TabIndex = 6;
            this.cboCitizenship.Visible = false;
            // 
            // lblCitizenship
            // 
            this.lblCitizenship.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCitizenship.Location = new System.Drawing.Point(11, 387);
            this.lblCitizenship.Name = "lblCitizenship";
            this.lblCitizenship.Size = new System.Drawing.Size(245, 13);
            this.lblCitizenship.TabIndex = 213;
            this.lblCitizenship.Text = "Choose your country of Citizenship :";
            this.lblCitizenship.Visible = false;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(11, 461);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(65, 13);
            this.lblPassword.TabIndex = 209;
            this.lblPassword.Text = "Password:";
            this.lblPassword.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(291, 458);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(145, 20);
            this.txtPassword.TabIndex = 9;
            this.txtPassword.Visible = false;
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblClientId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClientId.Location = new System.Drawing.Point(11, 435);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(66, 13);
            this.lblClientId.TabIndex = 0;
            this.lblClientId.Text = "ClientId :";
            // 
            // txtClientId
            // 
            this.txtClientId.Location = new System.Drawing.Point(291, 432);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(145, 20);
            this.txtClientId.TabIndex = 8;
            this.txtClientId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyUp);
            this.txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
            // 
            // txtIdentification
            // 
            this.txtIdentification.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtIdentification.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtIdentification.Location = new System.Drawing.Point(291, 360);
            this.txtIdentification.Name = "txtIdentification";
            this.txtIdentification.Size = new System.Drawing.Size(145, 21);
            this.txtIdentification.TabIndex = 5;
            // 
            // lblSecurityId
            // 
            this.lblSecurityId.AutoSize = true;
            this.lblSecurityId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSecurityId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSecurityId.Location = new System.Drawing.Point(11, 363);
            this.lblSecurityId.Name = "lblSecurityId";
            this.lblSecurityId.Size = new System.Drawing.Size(173, 13);
            this.lblSecurityId.TabIndex = 3;
            this.lblSecurityId.Text = "Tax payer Identification :";
            // 
            // cboTaxResidency
            // 
            this.cboTaxResidency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTaxResidency.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboTaxResidency.FormattingEnabled = true;
            this.cboTaxResidency.Location = new System.Drawing.Point(291, 336);
            this.cboTaxResidency.Name = "cboTaxResidency";
            this.cboTaxResidency.Size = new System.Drawing.Size(145, 21);
            this.cboTaxResidency.TabIndex = 4;
            // 
            // lblTaxResidency
            // 
            this.lblTaxResidency.AutoSize = true;
            this.lblTaxResidency.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTaxResidency.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTaxResidency.Location = new System.Drawing.Point(11, 339);
            this.lblTaxResidency.Name = "lblTaxResidency";
            this.lblTaxResidency.Size = new System.Drawing.Size(269, 13);
            this.lblTaxResidency.TabIndex = 5;
            this.lblTaxResidency.Text = "Choose your country of Tax Residency : ";
            // 
            // cboBirthCountry
            // 
            this.cboBirthCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBirthCountry.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboBirthCountry.FormattingEnabled = true;
            this.cboBirthCountry.Location = new System.Drawing.Point(291, 312);
            this.cboBirthCountry.Name = "cboBirthCountry";
            this.cboBirthCountry.Size = new System.Drawing.Size(145, 21);
            this.cboBirthCountry.TabIndex = 3;
            // 
            // lblCountryBirth
            // 
            this.lblCountryBirth.AutoSize = true;
            this.lblCountryBirth.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCountryBirth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCountryBirth.Location = new System.Drawing.Point(11, 315);
            this.lblCountryBirth.Name = "lblCountryBirth";
            this.lblCountryBirth.Size = new System.Drawing.Size(206, 13);
            this.lblCountryBirth.TabIndex = 7;
            this.lblCountryBirth.Text = "Choose your country of Birth : ";
            // 
            // lblError
            // 
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(11, 478);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(269, 31);
            this.lblError.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Location = new System.Drawing.Point(382, 485);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(54, 21);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // wbDisplay
            // 
            this.wbDisplay.Location = new System.Drawing.Point(6, 20);
            this.wbDisplay.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbDisplay.Name = "wbDisplay";
            this.wbDisplay.Size = new System.Drawing.Size(434, 247);
            this.wbDisplay.TabIndex = 100;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnSubmit.Location = new System.Drawing.Point(319, 485);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(57, 21);
            this.btnSubmit.TabIndex = 10;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // rbNo
            // 
            this.rbNo.AutoSize = true;
            this.rbNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbNo.Location = new System.Drawing.Point(219, 291);
            this.rbNo.Name = "rbNo";
            this.rbNo.Size = new System.Drawing.Size(41, 17);
            this.rbNo.TabIndex = 2;
            this.rbNo.TabStop = true;
            this.rbNo.Text = "No";
            this.rbNo.UseVisualStyleBackColor = true;
            this.rbNo.CheckedChanged += new System.EventHandler(this.rbNo_CheckedChanged);
            // 
            // rbYES
            // 
            this.rbYES.AutoSize = true;
            this.rbYES.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.rbYES.Location = new System.Drawing.Point(167, 291);
            this.rbYES.Name = "rbYES";
            this.rbYES.Size = new System.Drawing.Size(46, 17);
            this.rbYES.TabIndex = 1;
            this.rbYES.TabStop = true;
            this.rbYES.Text = "Yes";
            this.rbYES.UseVisualStyleBackColor = true;
            this.rbYES.CheckedChanged += new System.EventHandler(this.rbYES_CheckedChanged);
            // 
            // lblPart1
            // 
            this.lblPart1.AutoSize = true;
            this.lblPart1.Location = new System.Drawing.Point(61, 273);
            this.lblPart1.Name = "lblPart1";
            this.lblPart1.Size = new System.Drawing.Size(297, 13);
            this.lblPart1.TabIndex = 2;
            this.lblPart1.Text = "Are one of the above conditions applicable to you?";
            // 
            // tmrFATCA
            // 
            this.tmrFATCA.Interval = 60000;
            // 
            // frmFATCA
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(451, 522);
            this.Controls.Add(this.grpDeclaration);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmFATCA";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "FATCA";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmFATCA_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFATCA_FormClosed);
            this.Load += new System.EventHandler(this.frmFATCA_Load);
            this.grpDeclaration.ResumeLayout(false);
            this.grpDeclaration.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpDeclaration;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblPart1;
        private System.Windows.Forms.RadioButton rbNo;
        private System.Windows.Forms.RadioButton rbYES;
        private System.Windows.Forms.WebBrowser wbDisplay;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Timer tmrFATCA;
        private System.Windows.Forms.ComboBox cboTaxResidency;
        private System.Windows.Forms.Label lblTaxResidency;
        private System.Windows.Forms.ComboBox cboBirthCountry;
        private System.Windows.Forms.Label lblCountryBirth;
        public System.Windows.Forms.TextBox txtIdentification;
        private System.Windows.Forms.Label lblSecurityId;
        private System.Windows.Forms.Label lblClientId;
        public System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.ComboBox cboNationality;
        private System.Windows.Forms.Label lblNationality;
        private System.Windows.Forms.ComboBox cboCitizenship;
        private System.Windows.Forms.Label lblCitizenship;
    }
}
