namespace EvtaNo.BNCSUI
{
    partial class frmClientAuthentication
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

        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        private void InitializeComponent()
        {
            this.grpAgreement = new System.Windows.Forms.GroupBox();
            this.btnDisagree = new System.Windows.Forms.Button();
            this.btnAgree = new System.Windows.Forms.Button();
            this.lblDate = new System.Windows.Forms.Label();
            this.lblDetails = new System.Windows.Forms.Label();
            this.lblLabel1 = new System.Windows.Forms.Label();
            this.wbBannner = new System.Windows.Forms.WebBrowser();
            this.grpCliAuthQuestions = new System.Windows.Forms.GroupBox();
            this.txtPAN = new System.Windows.Forms.TextBox();
            this.txtDPNo = new System.Windows.Forms.TextBox();
            this.txtBankAccNo = new System.Windows.Forms.TextBox();
            this.txtPincode = new System.Windows.Forms.TextBox();
            this.txtTelNo = new System.Windows.Forms.TextBox();
            this.txtEmailId = new System.Windows.Forms.TextBox();
            this.txtTokenNo = new System.Windows.Forms.TextBox();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblQuestions = new System.Windows.Forms.Label();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.lblClientId = new System.Windows.Forms.Label();
            this.lblTokenNo = new System.Windows.Forms.Label();
            this.lblDOB = new System.Windows.Forms.Label();
            this.lblEmailId = new System.Windows.Forms.Label();
            this.lblTelePhoneNum = new System.Windows.Forms.Label();
            this.lblAddrPincode = new System.Windows.Forms.Label();
            this.lblBankAccNum = new System.Windows.Forms.Label();
            this.lblDPAccNum = new System.Windows.Forms.Label();
            this.lblPANId = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpAgreement.SuspendLayout();
            this.grpCliAuthQuestions.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAgreement
            // 
            this.grpAgreement.BackColor = System.Drawing.Color.Transparent;
            this.grpAgreement.Controls.Add(this.btnDisagree);
            this.grpAgreement.Controls.Add(this.btnAgree);
            this.grpAgreement.Controls.Add(this.lblDate);
            this.grpAgreement.Controls.Add(this.lblDetails);
            this.grpAgreement.Controls.Add(this.lblLabel1);
            this.grpAgreement.Controls.Add(this.wbBannner);
            this.grpAgreement.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpAgreement.ForeColor = System.Drawing.Color.Black;
            this.grpAgreement.Location = new System.Drawing.Point(0, 0);
            this.grpAgreement.Name = "grpAgreement";
            this.grpAgreement.Size = new System.Drawing.Size(476, 355);
            this.grpAgreement.TabIndex = 24;
            this.grpAgreement.TabStop = false;
            this.grpAgreement.Text = "RISK DISCLOSURE AGREEMENT";
            // 
            // btnDisagree
            // 
            this.btnDisagree.BackColor = System.Drawing.Color.Transparent;
            this.btnDisagree.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDisagree.ForeColor = System.Drawing.Color.Black;
            this.btnDisagree.Location = new System.Drawing.Point(316, 300);
            this.btnDisagree.Name = "btnDisagree";
            this.btnDisagree.Size = new System.Drawing.Size(74, 23);
            this.btnDisagree.TabIndex = 31;
            this.btnDisagree.Text = "&Disagree";
            this.btnDisagree.UseVisualStyleBackColor = false;
            this.btnDisagree.Click += new System.EventHandler(this.btnDisagree_Click);
            // 
            // btnAgree
            // 
            this.btnAgree.BackColor = System.Drawing.Color.White;
            this.btnAgree.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAgree.ForeColor = System.Drawing.Color.Black;
            this.btnAgree.Location = new System.Drawing.Point(235, 300);
            this.btnAgree.Name = "btnAgree";
            this.btnAgree.Size = new System.Drawing.Size(68, 22);
            this.btnAgree.TabIndex = 30;
            this.btnAgree.Text = "&Agree";
            this.btnAgree.UseVisualStyleBackColor = false;
            this.btnAgree.Click += new System.EventHandler(this.btnAgree_Click);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.ForeColor = System.Drawing.Color.Black;
            this.lblDate.Location = new System.Drawing.Point(317, 39);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(0, 13);
            this.lblDate.TabIndex = 34;
            // 
            // lblDetails
            // 
            this.lblDetails.AutoSize = true;
            this.lblDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetails.ForeColor = System.Drawing.Color.Black;
            this.lblDetails.Location = new System.Drawing.Point(271, 39);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(38, 13);
            this.lblDetails.TabIndex = 33;
            this.lblDetails.Text = "As Of";
            // 
            // lblLabel1
            // 
            this.lblLabel1.AutoSize = true;
            this.lblLabel1.BackColor = System.Drawing.Color.Transparent;
            this.lblLabel1.ForeColor = System.Drawing.Color.Black;
            this.lblLabel1.Location = new System.Drawing.Point(241, 17);
            this.lblLabel1.Name = "lblLabel1";
            this.lblLabel1.Size = new System.Drawing.Size(161, 13);
            this.lblLabel1.TabIndex = 32;
            this.lblLabel1.Text = "Risk Disclosure Agreement";
            // 
            // wbBannner
            // 
            this.wbBannner.Location = new System.Drawing.Point(179, 63);
            this.wbBannner.Margin = new System.Windows.Forms.Padding(0);
            this.wbBannner.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbBannner.Name = "wbBannner";
            this.wbBannner.Size = new System.Drawing.Size(285, 225);
            this.wbBannner.TabIndex = 29;
            this.wbBannner.Url = new System.Uri(TraderWorkstation.Resources.rsPelvaTec.String2, System.UriKind.Relative);
            // 
            // grpCliAuthQuestions
            // 
            this.grpCliAuthQuestions.BackColor = System.Drawing.Color.Transparent;
            this.grpCliAuthQuestions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.grpCliAuthQuestions.Controls.Add(this.txtPAN);
            this.grpCliAuthQuestions.Controls.Add(this.txtDPNo);
            this.grpCliAuthQuestions.Controls.Add(this.txtBankAccNo);
            this.grpCliAuthQuestions.Controls.Add(this.txtPincode);
            this.grpCliAuthQuestions.Controls.Add(this.txtTelNo);
            this.grpCliAuthQuestions.Controls.Add(this.txtEmailId);
            this.grpCliAuthQuestions.Controls.Add(this.txtTokenNo);
            this.grpCliAuthQuestions.Controls.Add(this.txtClientId);
            this.grpCliAuthQuestions.Controls.Add(this.lblQuestions);
            this.grpCliAuthQuestions.Controls.Add(this.lblErrMsg);
            this.grpCliAuthQuestions.Controls.Add(this.lblClientId);
            this.grpCliAuthQuestions.Controls.Add(this.lblTokenNo);
            this.grpCliAuthQuestions.Controls.Add(this.lblDOB);
            this.grpCliAuthQuestions.Controls.Add(this.lblEmailId);
            this.grpCliAuthQuestions.Controls.Add(this.lblTelePhoneNum);
            this.grpCliAuthQuestions.Controls.Add(this.lblAddrPincode);
            this.grpCliAuthQuestions.Controls.Add(this.lblBankAccNum);
            this.grpCliAuthQuestions.Controls.Add(this.lblDPAccNum);
            this.grpCliAuthQuestions.Controls.Add(this.lblPANId);
            this.grpCliAuthQuestions.Controls.Add(this.dateTimePicker1);
            this.grpCliAuthQuestions.Controls.Add(this.btnSubmit);
            this.grpCliAuthQuestions.Controls.Add(this.btnClear);
            this.grpCliAuthQuestions.Controls.Add(this.btnClose);
            this.grpCliAuthQuestions.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCliAuthQuestions.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grpCliAuthQuestions.Location = new System.Drawing.Point(0, 0);
            this.grpCliAuthQuestions.Name = "grpCliAuthQuestions";
            this.grpCliAuthQuestions.Size = new System.Drawing.Size(476, 355);
            this.grpCliAuthQuestions.TabIndex = 27;
            this.grpCliAuthQuestions.TabStop = false;
            this.grpCliAuthQuestions.Text = "CLIENT LOGIN";
            // 
            // txtPAN
            // 
            this.txtPAN.BackColor = System.Drawing.Color.White;
            this.txtPAN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPAN.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtPAN.Location = new System.Drawing.Point(366, 254);
            this.txtPAN.Name = "txtPAN";
            this.txtPAN.Size = new System.Drawing.Size(100, 21);
            this.txtPAN.TabIndex = 54;
            this.txtPAN.TextChanged += new System.EventHandler(this.txtPAN_TextChanged);
            this.txtPAN.Enter += new System.EventHandler(this.txtPAN_Enter);
            this.txtPAN.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPAN_KeyUp);
            // 
            // txtDPNo
            // 
            this.txtDPNo.BackColor = System.Drawing.Color.White;
            this.txtDPNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDPNo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtDPNo.Location = new System.Drawing.Point(366, 229);
            this.txtDPNo.Name = "txtDPNo";
            this.txtDPNo.Size = new System.Drawing.Size(100, 21);
            this.txtDPNo.TabIndex = 53;
            this.txtDPNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDPNo_KeyUp);
            // 
            // txtBankAccNo
            // 
            this.txtBankAccNo.BackColor = System.Drawing.Color.White;
            this.txtBankAccNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBankAccNo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtBankAccNo.Location = new System.Drawing.Point(366, 204);
            this.txtBankAccNo.Name = "txtBankAccNo";
            this.txtBankAccNo.Size = new System.Drawing.Size(100, 21);
            this.txtBankAccNo.TabIndex = 52;
            this.txtBankAccNo.TextChanged += new System.EventHandler(this.txtBankAccNo_TextChanged);
            this.txtBankAccNo.Enter += new System.EventHandler(this.txtBankAccNo_Enter);
            this.txtBankAccNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBankAccNo_KeyUp);
            // 
            // txtPincode
            // 
            this.txtPincode.BackColor = System.Drawing.Color.White;
            this.txtPincode.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtPincode.Location = new System.Drawing.Point(366, 179);
            this.txtPincode.Name = "txtPincode";
            this.txtPincode.Size = new System.Drawing.Size(100, 21);
            this.txtPincode.TabIndex = 51;
            this.txtPincode.TextChanged += new System.EventHandler(this.txtPincode_TextChanged);
            this.txtPincode.Enter += new System.EventHandler(this.txtPincode_Enter);
            this.txtPincode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtPincode_KeyUp);
            // 
            // txtTelNo
            // 
            this.txtTelNo.BackColor = System.Drawing.Color.White;
            this.txtTelNo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtTelNo.Location = new System.Drawing.Point(366, 154);
            this.txtTelNo.Name = "txtTelNo";
            this.txtTelNo.Size = new System.Drawing.Size(100, 21);
            this.txtTelNo.TabIndex = 50;
            this.txtTelNo.TextChanged += new System.EventHandler(this.txtTelNo_TextChanged);
            this.txtTelNo.Enter += new System.EventHandler(this.txtTelNo_Enter);
            this.txtTelNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTelNo_KeyUp);
            // 
            // txtEmailId
            // 
            this.txtEmailId.BackColor = System.Drawing.Color.White;
            this.txtEmailId.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtEmailId.Location = new System.Drawing.Point(366, 129);
            this.txtEmailId.Name = "txtEmailId";
            this.txtEmailId.Size = new System.Drawing.Size(100, 21);
            this.txtEmailId.TabIndex = 49;
            this.txtEmailId.TextChanged += new System.EventHandler(this.txtEmailId_TextChanged);
            this.txtEmailId.Enter += new System.EventHandler(this.txtEmailId_Enter);
            this.txtEmailId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtEmailId_KeyUp);
            // 
            // txtTokenNo
            // 
            this.txtTokenNo.BackColor = System.Drawing.Color.White;
            this.txtTokenNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTokenNo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtTokenNo.Location = new System.Drawing.Point(366, 79);
            this.txtTokenNo.Name = "txtTokenNo";
            this.txtTokenNo.Size = new System.Drawing.Size(100, 21);
            this.txtTokenNo.TabIndex = 47;
            this.txtTokenNo.TextChanged += new System.EventHandler(this.txtTokenNo_TextChanged);
            this.txtTokenNo.Enter += new System.EventHandler(this.txtTokenNo_Enter);
            this.txtTokenNo.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtTokenNo_KeyUp);
            // 
            // txtClientId
            // 
            this.txtClientId.BackColor = System.Drawing.Color.White;
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtClientId.Location = new System.Drawing.Point(366, 54);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(100, 21);
            this.txtClientId.TabIndex = 46;
            this.txtClientId.Enter += new System.EventHandler(this.txtClientId_Enter);
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
            this.txtClientId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyUp);
            // 
            // lblQuestions
            // 
            this.lblQuestions.BackColor = System.Drawing.Color.Transparent;
            this.lblQuestions.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuestions.ForeColor = System.Drawing.Color.Red;
            this.lblQuestions.Location = new System.Drawing.Point(169, 16);
            this.lblQuestions.Name = "lblQuestions";
            this.lblQuestions.Size = new System.Drawing.Size(297, 29);
            this.lblQuestions.TabIndex = 69;
            this.lblQuestions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblErrMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(169, 308);
            this.lblErrMsg.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(297, 42);
            this.lblErrMsg.TabIndex = 68;
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.BackColor = System.Drawing.Color.Transparent;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblClientId.Location = new System.Drawing.Point(170, 58);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(147, 13);
            this.lblClientId.TabIndex = 66;
            this.lblClientId.Text = "ClientId (12 Characters)";
            // 
            // lblTokenNo
            // 
            this.lblTokenNo.AutoSize = true;
            this.lblTokenNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTokenNo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTokenNo.Location = new System.Drawing.Point(170, 83);
            this.lblTokenNo.Name = "lblTokenNo";
            this.lblTokenNo.Size = new System.Drawing.Size(95, 13);
            this.lblTokenNo.TabIndex = 65;
            this.lblTokenNo.Text = "Token Number ";
            // 
            // lblDOB
            // 
            this.lblDOB.AutoSize = true;
            this.lblDOB.BackColor = System.Drawing.Color.Transparent;
            this.lblDOB.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDOB.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDOB.Location = new System.Drawing.Point(170, 108);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(191, 13);
            this.lblDOB.TabIndex = 64;
            this.lblDOB.Text = "Date of Birth (dd/mm/yyyy) (#)";
            // 
            // lblEmailId
            // 
            this.lblEmailId.AutoSize = true;
            this.lblEmailId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmailId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblEmailId.Location = new System.Drawing.Point(170, 133);
            this.lblEmailId.Name = "lblEmailId";
            this.lblEmailId.Size = new System.Drawing.Size(54, 13);
            this.lblEmailId.TabIndex = 63;
            this.lblEmailId.Text = "Email Id";
            // 
            // lblTelePhoneNum
            // 
            this.lblTelePhoneNum.AutoSize = true;
            this.lblTelePhoneNum.BackColor = System.Drawing.Color.Transparent;
            this.lblTelePhoneNum.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTelePhoneNum.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTelePhoneNum.Location = new System.Drawing.Point(170, 158);
            this.lblTelePhoneNum.Name = "lblTelePhoneNum";
            this.lblTelePhoneNum.Size = new System.Drawing.Size(163, 13);
            this.lblTelePhoneNum.TabIndex = 62;
            this.lblTelePhoneNum.Text = "Contact Telephone Number";
            // 
            // lblAddrPincode
            // 
            this.lblAddrPincode.AutoSize = true;
            this.lblAddrPincode.BackColor = System.Drawing.Color.Transparent;
            this.lblAddrPincode.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddrPincode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAddrPincode.Location = new System.Drawing.Point(170, 183);
            this.lblAddrPincode.Name = "lblAddrPincode";
            this.lblAddrPincode.Size = new System.Drawing.Size(172, 13);
            this.lblAddrPincode.TabIndex = 61;
            this.lblAddrPincode.Text = "Current Address Pincode (#)";
            // 
            // lblBankAccNum
            // 
            this.lblBankAccNum.AutoSize = true;
            this.lblBankAccNum.BackColor = System.Drawing.Color.Transparent;
            this.lblBankAccNum.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankAccNum.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBankAccNum.Location = new System.Drawing.Point(170, 208);
            this.lblBankAccNum.Name = "lblBankAccNum";
            this.lblBankAccNum.Size = new System.Drawing.Size(189, 13);
            this.lblBankAccNum.TabIndex = 60;
            this.lblBankAccNum.Text = "Bank Account Number (Default)";
            // 
            // lblDPAccNum
            // 
            this.lblDPAccNum.AutoSize = true;
            this.lblDPAccNum.BackColor = System.Drawing.Color.Transparent;
            this.lblDPAccNum.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDPAccNum.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblDPAccNum.Location = new System.Drawing.Point(170, 233);
            this.lblDPAccNum.Name = "lblDPAccNum";
            this.lblDPAccNum.Size = new System.Drawing.Size(176, 13);
            this.lblDPAccNum.TabIndex = 59;
            this.lblDPAccNum.Text = "DP Account Number (Default)";
            // 
            // lblPANId
            // 
            this.lblPANId.AutoSize = true;
            this.lblPANId.BackColor = System.Drawing.Color.Transparent;
            this.lblPANId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPANId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPANId.Location = new System.Drawing.Point(169, 258);
            this.lblPANId.Name = "lblPANId";
            this.lblPANId.Size = new System.Drawing.Size(53, 13);
            this.lblPANId.TabIndex = 58;
            this.lblPANId.Text = "PAN (#)";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.AllowDrop = true;
            this.dateTimePicker1.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dateTimePicker1.Checked = false;
            this.dateTimePicker1.CustomFormat = "";
            this.dateTimePicker1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker1.ForeColorDisabled = System.Drawing.Color.Transparent;
            this.dateTimePicker1.Location = new System.Drawing.Point(365, 104);
            this.dateTimePicker1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.dateTimePicker1.MinDate = new System.DateTime(1800, 12, 31, 0, 0, 0, 0);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(101, 21);
            this.dateTimePicker1.TabIndex = 48;
            this.dateTimePicker1.Value = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            this.dateTimePicker1.DropDown += new System.EventHandler(this.dateTimePicker1_DropDown);
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.Color.White;
            this.btnSubmit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmit.Location = new System.Drawing.Point(169, 282);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 21);
            this.btnSubmit.TabIndex = 55;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.White;
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClear.Location = new System.Drawing.Point(280, 282);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 21);
            this.btnClear.TabIndex = 56;
            this.btnClear.Text = "C&lear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(391, 282);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 21);
            this.btnClose.TabIndex = 57;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmClientAuthentication
            // 
            this.AcceptButton = this.btnSubmit;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(475, 354);
            this.ControlBox = false;
            this.Controls.Add(this.grpAgreement);
            this.Controls.Add(this.grpCliAuthQuestions);
            this.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClientAuthentication";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Client Authentication Screen";
            this.Load += new System.EventHandler(this.frmClientAuthentication_Load);
            this.Activated += new System.EventHandler(this.frmClientAuthentication_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmClientAuthentication_FormClosed);
            this.grpAgreement.ResumeLayout(false);
            this.grpAgreement.PerformLayout();
            this.grpCliAuthQuestions.ResumeLayout(false);
            this.grpCliAuthQuestions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpAgreement;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblDetails;
        private System.Windows.Forms.Label lblLabel1;
        private System.Windows.Forms.Button btnDisagree;
        private System.Windows.Forms.Button btnAgree;
        private System.Windows.Forms.WebBrowser wbBannner;
        private System.Windows.Forms.GroupBox grpCliAuthQuestions;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.Label lblTokenNo;
        private System.Windows.Forms.Label lblDOB;
        private System.Windows.Forms.Label lblEmailId;
        private System.Windows.Forms.Label lblTelePhoneNum;
        private System.Windows.Forms.Label lblAddrPincode;
        private System.Windows.Forms.Label lblBankAccNum;
        private System.Windows.Forms.Label lblDPAccNum;
        private System.Windows.Forms.Label lblPANId;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dateTimePicker1;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblQuestions;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.TextBox txtTokenNo;
        private System.Windows.Forms.TextBox txtEmailId;
        private System.Windows.Forms.TextBox txtTelNo;
        private System.Windows.Forms.TextBox txtPincode;
        private System.Windows.Forms.TextBox txtBankAccNo;
        private System.Windows.Forms.TextBox txtDPNo;
        private System.Windows.Forms.TextBox txtPAN;
    }
}
