namespace EvtaNo.BNCSUI
{
    partial class frmSIPSWPOrderEntry
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

         #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cboSIPSWP = new System.Windows.Forms.ComboBox();
            this.lblSIPSWP = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.btnSIPSWP = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.tmrOrderUnload = new System.Windows.Forms.Timer(this.components);
            this.blSchemeName = new System.Windows.Forms.Label();
            this.txtSchemeName = new System.Windows.Forms.TextBox();
            this.txtCutoff = new System.Windows.Forms.TextBox();
            this.lblcutoff = new System.Windows.Forms.Label();
            this.pnlPurchase = new System.Windows.Forms.Panel();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtPurchaseMultiple = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMinPurAmt = new System.Windows.Forms.TextBox();
            this.lblMinAmt = new System.Windows.Forms.Label();
            this.txtNAV = new System.Windows.Forms.TextBox();
            this.cboFolio = new System.Windows.Forms.ComboBox();
            this.lblFolio = new System.Windows.Forms.Label();
            this.cboHolder2 = new System.Windows.Forms.ComboBox();
            this.lbHolder2 = new System.Windows.Forms.Label();
            this.cboHolder3 = new System.Windows.Forms.ComboBox();
            this.lblHolder3 = new System.Windows.Forms.Label();
            this.lblNAV = new System.Windows.Forms.Label();
            this.lblNavDate = new System.Windows.Forms.Label();
            this.txtNavDate = new System.Windows.Forms.TextBox();
            this.txtSchID = new System.Windows.Forms.TextBox();
            this.lblSchId = new System.Windows.Forms.Label();
            this.txtFaceVal = new System.Windows.Forms.TextBox();
            this.lblFaceValue = new System.Windows.Forms.Label();
            this.txtAMCName = new System.Windows.Forms.TextBox();
            this.lblAMCName = new System.Windows.Forms.Label();
            this.pnlRedeem = new System.Windows.Forms.Panel();
            this.pnlAmount = new System.Windows.Forms.Panel();
            this.txtRdmAmt = new System.Windows.Forms.TextBox();
            this.txtMinRdmAmt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlUnits = new System.Windows.Forms.Panel();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMinUnits = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rdAmount = new System.Windows.Forms.RadioButton();
            this.rdUnits = new System.Windows.Forms.RadioButton();
            this.cmbFrequency = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbFrequencyInt = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboSIPStartDate = new System.Windows.Forms.ComboBox();
            this.cmbPeriod = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dtSWPPicker = new System.Windows.Forms.DateTimePicker();
            this.cboSettType = new System.Windows.Forms.ComboBox();
            this.lblSettType = new System.Windows.Forms.Label();
            this.lblExitloadName = new System.Windows.Forms.Label();
            this.lblExitLoad = new System.Windows.Forms.Label();
            this.chkRetain = new System.Windows.Forms.CheckBox();
            this.pnlNominee = new System.Windows.Forms.Panel();
            this.txtThirdNomineeRel = new System.Windows.Forms.TextBox();
            this.txtSecondNomineeRel = new System.Windows.Forms.TextBox();
            this.txtFirstNomineeRel = new System.Windows.Forms.TextBox();
            this.TxtN3Per = new System.Windows.Forms.TextBox();
            this.lblN3Per = new System.Windows.Forms.Label();
            this.TxtN2Per = new System.Windows.Forms.TextBox();
            this.lblN2Per = new System.Windows.Forms.Label();
            this.TxtN1Per = new System.Windows.Forms.TextBox();
            this.lblN1Per = new System.Windows.Forms.Label();
            this.cboThirdNomineeName = new System.Windows.Forms.ComboBox();
            this.lbThirdNomineeRel = new System.Windows.Forms.Label();
            this.lblThirdNomineeName = new System.Windows.Forms.Label();
            this.cboSecondNomineeNme = new System.Windows.Forms.ComboBox();
            this.lbSecondNomineeRel = new System.Windows.Forms.Label();
            this.lblsecondNomineeName = new System.Windows.Forms.Label();
            this.cboFirstNomineeName = new System.Windows.Forms.ComboBox();
            this.lbfirstNomineeRel = new System.Windows.Forms.Label();
            this.lblfirstNomineeName = new System.Windows.Forms.Label();
            this.rdbNomineeNo = new System.Windows.Forms.RadioButton();
            this.rdbNomineeYes = new System.Windows.Forms.RadioButton();
            this.lblNomDetails = new System.Windows.Forms.Label();
            this.cboHolderType = new System.Windows.Forms.ComboBox();
            this.lblHoldertype = new System.Windows.Forms.Label();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.pnlPurchase.SuspendLayout();
            this.pnlRedeem.SuspendLayout();
            this.pnlAmount.SuspendLayout();
            this.pnlUnits.SuspendLayout();
            this.pnlNominee.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboSIPSWP
            // 
            this.cboSIPSWP.BackColor = System.Drawing.Color.White;
            this.cboSIPSWP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSIPSWP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSIPSWP.ForeColor = System.Drawing.Color.Black;
            this.cboSIPSWP.FormattingEnabled = true;
            this.cboSIPSWP.Location = new System.Drawing.Point(72, 5);
            this.cboSIPSWP.Name = "cboSIPSWP";
            this.cboSIPSWP.Size = new System.Drawing.Size(83, 21);
            this.cboSIPSWP.TabIndex = 1;
            this.cboSIPSWP.SelectedIndexChanged += new System.EventHandler(this.cboSIPSWP_SelectedIndexChanged);
            // 
            // lblSIPSWP
            // 
            this.lblSIPSWP.AutoSize = true;
            this.lblSIPSWP.BackColor = System.Drawing.Color.Transparent;
            this.lblSIPSWP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSIPSWP.Location = new System.Drawing.Point(4, 9);
            this.lblSIPSWP.Name = "lblSIPSWP";
            this.lblSIPSWP.Size = new System.Drawing.Size(58, 13);
            this.lblSIPSWP.TabIndex = 5;
            this.lblSIPSWP.Text = "SIP/SWP";
            // 
            // txtClientId
            // 
            this.txtClientId.BackColor = System.Drawing.Color.White;
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientId.ForeColor = System.Drawing.Color.Black;
            this.txtClientId.Location = new System.Drawing.Point(72, 93);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(83, 21);
            this.txtClientId.TabIndex = 27;
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            this.txtClientId.DoubleClick += new System.EventHandler(this.txtClientId_DoubleClick);
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
            this.txtClientId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClientId_KeyPress);
            this.txtClientId.Leave += new System.EventHandler(this.txtClientId_Leave);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.BackColor = System.Drawing.Color.Transparent;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.Location = new System.Drawing.Point(4, 97);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(54, 13);
            this.lblClientId.TabIndex = 25;
            this.lblClientId.Text = "ClientID";
            // 
            // btnSIPSWP
            // 
            this.btnSIPSWP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSIPSWP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSIPSWP.Location = new System.Drawing.Point(833, 231);
            this.btnSIPSWP.Name = "btnSIPSWP";
            this.btnSIPSWP.Size = new System.Drawing.Size(71, 23);
            this.btnSIPSWP.TabIndex = 46;
            this.btnSIPSWP.Text = "Submit";
            this.btnSIPSWP.UseVisualStyleBackColor = true;
            this.btnSIPSWP.Click += new System.EventHandler(this.btnSIPSWP_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(911, 231);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(61, 23);
            this.btnCancel.TabIndex = 47;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblErrMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(-5, 231);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(36, 13);
            this.lblErrMsg.TabIndex = 44;
            this.lblErrMsg.Text = "Error";
            // 
            // tmrOrderUnload
            // 
            this.tmrOrderUnload.Interval = 60000;
            this.tmrOrderUnload.Tick += new System.EventHandler(this.tmrOrderUnload_Tick);
            // 
            // blSchemeName
            // 
            this.blSchemeName.AutoSize = true;
            this.blSchemeName.BackColor = System.Drawing.Color.Transparent;
            this.blSchemeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.blSchemeName.Location = new System.Drawing.Point(525, 9);
            this.blSchemeName.Name = "blSchemeName";
            this.blSchemeName.Size = new System.Drawing.Size(90, 13);
            this.blSchemeName.TabIndex = 66;
            this.blSchemeName.Text = "Scheme Name";
            // 
            // txtSchemeName
            // 
            this.txtSchemeName.BackColor = System.Drawing.Color.White;
            this.txtSchemeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSchemeName.ForeColor = System.Drawing.Color.Black;
            this.txtSchemeName.Location = new System.Drawing.Point(621, 5);
            this.txtSchemeName.Name = "txtSchemeName";
            this.txtSchemeName.Size = new System.Drawing.Size(351, 21);
            this.txtSchemeName.TabIndex = 3;
            // 
            // txtCutoff
            // 
            this.txtCutoff.BackColor = System.Drawing.Color.White;
            this.txtCutoff.Enabled = false;
            this.txtCutoff.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCutoff.ForeColor = System.Drawing.Color.Black;
            this.txtCutoff.Location = new System.Drawing.Point(576, 65);
            this.txtCutoff.Name = "txtCutoff";
            this.txtCutoff.Size = new System.Drawing.Size(92, 21);
            this.txtCutoff.TabIndex = 25;
            // 
            // lblcutoff
            // 
            this.lblcutoff.AutoSize = true;
            this.lblcutoff.BackColor = System.Drawing.Color.Transparent;
            this.lblcutoff.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcutoff.Location = new System.Drawing.Point(496, 68);
            this.lblcutoff.Name = "lblcutoff";
            this.lblcutoff.Size = new System.Drawing.Size(74, 13);
            this.lblcutoff.TabIndex = 72;
            this.lblcutoff.Text = "Cutoff Time";
            // 
            // pnlPurchase
            // 
            this.pnlPurchase.Controls.Add(this.txtAmount);
            this.pnlPurchase.Controls.Add(this.lblAmount);
            this.pnlPurchase.Controls.Add(this.txtPurchaseMultiple);
            this.pnlPurchase.Controls.Add(this.label1);
            this.pnlPurchase.Controls.Add(this.txtMinPurAmt);
            this.pnlPurchase.Controls.Add(this.lblMinAmt);
            this.pnlPurchase.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPurchase.Location = new System.Drawing.Point(327, 27);
            this.pnlPurchase.Name = "pnlPurchase";
            this.pnlPurchase.Size = new System.Drawing.Size(635, 31);
            this.pnlPurchase.TabIndex = 16;
            // 
            // txtAmount
            // 
            this.txtAmount.BackColor = System.Drawing.Color.White;
            this.txtAmount.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.ForeColor = System.Drawing.Color.Black;
            this.txtAmount.Location = new System.Drawing.Point(524, 5);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(94, 21);
            this.txtAmount.TabIndex = 19;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            this.txtAmount.Leave += new System.EventHandler(this.txtAmount_Leave);
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.BackColor = System.Drawing.Color.Transparent;
            this.lblAmount.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount.Location = new System.Drawing.Point(448, 9);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(51, 13);
            this.lblAmount.TabIndex = 80;
            this.lblAmount.Text = "Amount";
            // 
            // txtPurchaseMultiple
            // 
            this.txtPurchaseMultiple.BackColor = System.Drawing.Color.White;
            this.txtPurchaseMultiple.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPurchaseMultiple.ForeColor = System.Drawing.Color.Black;
            this.txtPurchaseMultiple.Location = new System.Drawing.Point(340, 6);
            this.txtPurchaseMultiple.Name = "txtPurchaseMultiple";
            this.txtPurchaseMultiple.Size = new System.Drawing.Size(94, 21);
            this.txtPurchaseMultiple.TabIndex = 18;
            this.txtPurchaseMultiple.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(215, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(114, 13);
            this.label1.TabIndex = 78;
            this.label1.Text = "Purchase Multiplier";
            // 
            // txtMinPurAmt
            // 
            this.txtMinPurAmt.BackColor = System.Drawing.Color.White;
            this.txtMinPurAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinPurAmt.ForeColor = System.Drawing.Color.Black;
            this.txtMinPurAmt.Location = new System.Drawing.Point(116, 6);
            this.txtMinPurAmt.Name = "txtMinPurAmt";
            this.txtMinPurAmt.Size = new System.Drawing.Size(94, 21);
            this.txtMinPurAmt.TabIndex = 17;
            this.txtMinPurAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMinAmt
            // 
            this.lblMinAmt.AutoSize = true;
            this.lblMinAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblMinAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinAmt.Location = new System.Drawing.Point(6, 10);
            this.lblMinAmt.Name = "lblMinAmt";
            this.lblMinAmt.Size = new System.Drawing.Size(106, 13);
            this.lblMinAmt.TabIndex = 76;
            this.lblMinAmt.Text = "Minimum Amount";
            // 
            // txtNAV
            // 
            this.txtNAV.BackColor = System.Drawing.Color.White;
            this.txtNAV.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNAV.ForeColor = System.Drawing.Color.Black;
            this.txtNAV.Location = new System.Drawing.Point(72, 33);
            this.txtNAV.Name = "txtNAV";
            this.txtNAV.ReadOnly = true;
            this.txtNAV.Size = new System.Drawing.Size(83, 21);
            this.txtNAV.TabIndex = 4;
            this.txtNAV.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboFolio
            // 
            this.cboFolio.BackColor = System.Drawing.Color.White;
            this.cboFolio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFolio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFolio.ForeColor = System.Drawing.Color.Black;
            this.cboFolio.FormattingEnabled = true;
            this.cboFolio.Location = new System.Drawing.Point(192, 93);
            this.cboFolio.Name = "cboFolio";
            this.cboFolio.Size = new System.Drawing.Size(133, 21);
            this.cboFolio.TabIndex = 29;
            this.cboFolio.SelectedIndexChanged += new System.EventHandler(this.cboFolio_SelectedIndexChanged);
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.BackColor = System.Drawing.Color.Transparent;
            this.lblFolio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFolio.Location = new System.Drawing.Point(157, 97);
            this.lblFolio.Name = "lblFolio";
            this.lblFolio.Size = new System.Drawing.Size(33, 13);
            this.lblFolio.TabIndex = 92;
            this.lblFolio.Text = "Folio";
            // 
            // cboHolder2
            // 
            this.cboHolder2.BackColor = System.Drawing.Color.White;
            this.cboHolder2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHolder2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHolder2.ForeColor = System.Drawing.Color.Black;
            this.cboHolder2.FormattingEnabled = true;
            this.cboHolder2.Location = new System.Drawing.Point(560, 93);
            this.cboHolder2.Name = "cboHolder2";
            this.cboHolder2.Size = new System.Drawing.Size(94, 21);
            this.cboHolder2.TabIndex = 31;
            this.cboHolder2.SelectedIndexChanged += new System.EventHandler(this.cboHolder2_SelectedIndexChanged);
            // 
            // lbHolder2
            // 
            this.lbHolder2.AutoSize = true;
            this.lbHolder2.BackColor = System.Drawing.Color.Transparent;
            this.lbHolder2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHolder2.Location = new System.Drawing.Point(489, 97);
            this.lbHolder2.Name = "lbHolder2";
            this.lbHolder2.Size = new System.Drawing.Size(69, 13);
            this.lbHolder2.TabIndex = 94;
            this.lbHolder2.Text = "2nd Holder";
            // 
            // cboHolder3
            // 
            this.cboHolder3.BackColor = System.Drawing.Color.White;
            this.cboHolder3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHolder3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHolder3.ForeColor = System.Drawing.Color.Black;
            this.cboHolder3.FormattingEnabled = true;
            this.cboHolder3.Location = new System.Drawing.Point(722, 93);
            this.cboHolder3.Name = "cboHolder3";
            this.cboHolder3.Size = new System.Drawing.Size(94, 21);
            this.cboHolder3.TabIndex = 32;
            this.cboHolder3.SelectedIndexChanged += new System.EventHandler(this.cboHolder3_SelectedIndexChanged);
            // 
            // lblHolder3
            // 
            this.lblHolder3.AutoSize = true;
            this.lblHolder3.BackColor = System.Drawing.Color.Transparent;
            this.lblHolder3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHolder3.Location = new System.Drawing.Point(656, 97);
            this.lblHolder3.Name = "lblHolder3";
            this.lblHolder3.Size = new System.Drawing.Size(67, 13);
            this.lblHolder3.TabIndex = 96;
            this.lblHolder3.Text = "3rd Holder";
            // 
            // lblNAV
            // 
            this.lblNAV.AutoSize = true;
            this.lblNAV.BackColor = System.Drawing.Color.Transparent;
            this.lblNAV.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNAV.Location = new System.Drawing.Point(4, 37);
            this.lblNAV.Name = "lblNAV";
            this.lblNAV.Size = new System.Drawing.Size(31, 13);
            this.lblNAV.TabIndex = 100;
            this.lblNAV.Text = "NAV";
            // 
            // lblNavDate
            // 
            this.lblNavDate.AutoSize = true;
            this.lblNavDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNavDate.Location = new System.Drawing.Point(158, 37);
            this.lblNavDate.Name = "lblNavDate";
            this.lblNavDate.Size = new System.Drawing.Size(62, 13);
            this.lblNavDate.TabIndex = 108;
            this.lblNavDate.Text = "NAV Date";
            // 
            // txtNavDate
            // 
            this.txtNavDate.BackColor = System.Drawing.Color.White;
            this.txtNavDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNavDate.ForeColor = System.Drawing.Color.Black;
            this.txtNavDate.Location = new System.Drawing.Point(230, 33);
            this.txtNavDate.Name = "txtNavDate";
            this.txtNavDate.ReadOnly = true;
            this.txtNavDate.Size = new System.Drawing.Size(94, 21);
            this.txtNavDate.TabIndex = 5;
            // 
            // txtSchID
            // 
            this.txtSchID.BackColor = System.Drawing.Color.White;
            this.txtSchID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSchID.ForeColor = System.Drawing.Color.Black;
            this.txtSchID.Location = new System.Drawing.Point(819, 93);
            this.txtSchID.Name = "txtSchID";
            this.txtSchID.Size = new System.Drawing.Size(51, 21);
            this.txtSchID.TabIndex = 110;
            this.txtSchID.Visible = false;
            this.txtSchID.TextChanged += new System.EventHandler(this.txtSchID_TextChanged);
            // 
            // lblSchId
            // 
            this.lblSchId.AutoSize = true;
            this.lblSchId.BackColor = System.Drawing.Color.Transparent;
            this.lblSchId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchId.Location = new System.Drawing.Point(750, 97);
            this.lblSchId.Name = "lblSchId";
            this.lblSchId.Size = new System.Drawing.Size(71, 13);
            this.lblSchId.TabIndex = 111;
            this.lblSchId.Text = "Scheme ID";
            this.lblSchId.Visible = false;
            // 
            // txtFaceVal
            // 
            this.txtFaceVal.BackColor = System.Drawing.Color.White;
            this.txtFaceVal.Enabled = false;
            this.txtFaceVal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFaceVal.ForeColor = System.Drawing.Color.Black;
            this.txtFaceVal.Location = new System.Drawing.Point(757, 64);
            this.txtFaceVal.Name = "txtFaceVal";
            this.txtFaceVal.Size = new System.Drawing.Size(91, 21);
            this.txtFaceVal.TabIndex = 26;
            this.txtFaceVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFaceValue
            // 
            this.lblFaceValue.AutoSize = true;
            this.lblFaceValue.BackColor = System.Drawing.Color.Transparent;
            this.lblFaceValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaceValue.Location = new System.Drawing.Point(680, 68);
            this.lblFaceValue.Name = "lblFaceValue";
            this.lblFaceValue.Size = new System.Drawing.Size(67, 13);
            this.lblFaceValue.TabIndex = 112;
            this.lblFaceValue.Text = "Face Value";
            // 
            // txtAMCName
            // 
            this.txtAMCName.BackColor = System.Drawing.Color.White;
            this.txtAMCName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAMCName.ForeColor = System.Drawing.Color.Black;
            this.txtAMCName.Location = new System.Drawing.Point(230, 5);
            this.txtAMCName.Name = "txtAMCName";
            this.txtAMCName.Size = new System.Drawing.Size(292, 21);
            this.txtAMCName.TabIndex = 2;
            this.txtAMCName.TextChanged += new System.EventHandler(this.txtAMCName_TextChanged);
            // 
            // lblAMCName
            // 
            this.lblAMCName.AutoSize = true;
            this.lblAMCName.BackColor = System.Drawing.Color.Transparent;
            this.lblAMCName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAMCName.Location = new System.Drawing.Point(158, 9);
            this.lblAMCName.Name = "lblAMCName";
            this.lblAMCName.Size = new System.Drawing.Size(70, 13);
            this.lblAMCName.TabIndex = 114;
            this.lblAMCName.Text = "AMC Name";
            // 
            // pnlRedeem
            // 
            this.pnlRedeem.BackColor = System.Drawing.Color.Transparent;
            this.pnlRedeem.Controls.Add(this.pnlAmount);
            this.pnlRedeem.Controls.Add(this.pnlUnits);
            this.pnlRedeem.Controls.Add(this.rdAmount);
            this.pnlRedeem.Controls.Add(this.rdUnits);
            this.pnlRedeem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlRedeem.Location = new System.Drawing.Point(327, 27);
            this.pnlRedeem.Name = "pnlRedeem";
            this.pnlRedeem.Size = new System.Drawing.Size(646, 34);
            this.pnlRedeem.TabIndex = 6;
            // 
            // pnlAmount
            // 
            this.pnlAmount.BackColor = System.Drawing.Color.Transparent;
            this.pnlAmount.Controls.Add(this.txtRdmAmt);
            this.pnlAmount.Controls.Add(this.txtMinRdmAmt);
            this.pnlAmount.Controls.Add(this.label4);
            this.pnlAmount.Controls.Add(this.label2);
            this.pnlAmount.Location = new System.Drawing.Point(341, 3);
            this.pnlAmount.Name = "pnlAmount";
            this.pnlAmount.Size = new System.Drawing.Size(301, 29);
            this.pnlAmount.TabIndex = 17;
            // 
            // txtRdmAmt
            // 
            this.txtRdmAmt.BackColor = System.Drawing.Color.White;
            this.txtRdmAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRdmAmt.ForeColor = System.Drawing.Color.Black;
            this.txtRdmAmt.Location = new System.Drawing.Point(218, 5);
            this.txtRdmAmt.Name = "txtRdmAmt";
            this.txtRdmAmt.Size = new System.Drawing.Size(81, 21);
            this.txtRdmAmt.TabIndex = 15;
            this.txtRdmAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRdmAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRdmAmt_KeyPress);
            this.txtRdmAmt.Leave += new System.EventHandler(this.txtRdmAmt_Leave);
            // 
            // txtMinRdmAmt
            // 
            this.txtMinRdmAmt.BackColor = System.Drawing.Color.White;
            this.txtMinRdmAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinRdmAmt.ForeColor = System.Drawing.Color.Black;
            this.txtMinRdmAmt.Location = new System.Drawing.Point(77, 5);
            this.txtMinRdmAmt.Name = "txtMinRdmAmt";
            this.txtMinRdmAmt.Size = new System.Drawing.Size(81, 21);
            this.txtMinRdmAmt.TabIndex = 14;
            this.txtMinRdmAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(1, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 85;
            this.label4.Text = "Min Amount";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(162, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 80;
            this.label2.Text = "Amount";
            // 
            // pnlUnits
            // 
            this.pnlUnits.BackColor = System.Drawing.Color.Transparent;
            this.pnlUnits.Controls.Add(this.txtUnits);
            this.pnlUnits.Controls.Add(this.label5);
            this.pnlUnits.Controls.Add(this.txtMinUnits);
            this.pnlUnits.Controls.Add(this.label3);
            this.pnlUnits.Location = new System.Drawing.Point(71, 2);
            this.pnlUnits.Name = "pnlUnits";
            this.pnlUnits.Size = new System.Drawing.Size(268, 29);
            this.pnlUnits.TabIndex = 16;
            // 
            // txtUnits
            // 
            this.txtUnits.BackColor = System.Drawing.Color.White;
            this.txtUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnits.ForeColor = System.Drawing.Color.Black;
            this.txtUnits.Location = new System.Drawing.Point(185, 4);
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(81, 21);
            this.txtUnits.TabIndex = 11;
            this.txtUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUnits.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnits_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(144, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 13);
            this.label5.TabIndex = 87;
            this.label5.Text = "Units";
            // 
            // txtMinUnits
            // 
            this.txtMinUnits.BackColor = System.Drawing.Color.White;
            this.txtMinUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinUnits.ForeColor = System.Drawing.Color.Black;
            this.txtMinUnits.Location = new System.Drawing.Point(57, 4);
            this.txtMinUnits.Name = "txtMinUnits";
            this.txtMinUnits.Size = new System.Drawing.Size(81, 21);
            this.txtMinUnits.TabIndex = 10;
            this.txtMinUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(1, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 85;
            this.label3.Text = "MinUnits";
            // 
            // rdAmount
            // 
            this.rdAmount.AutoSize = true;
            this.rdAmount.Location = new System.Drawing.Point(4, 16);
            this.rdAmount.Name = "rdAmount";
            this.rdAmount.Size = new System.Drawing.Size(69, 17);
            this.rdAmount.TabIndex = 8;
            this.rdAmount.TabStop = true;
            this.rdAmount.Text = "Amount";
            this.rdAmount.UseVisualStyleBackColor = true;
            this.rdAmount.CheckedChanged += new System.EventHandler(this.rdAmount_CheckedChanged);
            // 
            // rdUnits
            // 
            this.rdUnits.AutoSize = true;
            this.rdUnits.Location = new System.Drawing.Point(4, 1);
            this.rdUnits.Name = "rdUnits";
            this.rdUnits.Size = new System.Drawing.Size(53, 17);
            this.rdUnits.TabIndex = 7;
            this.rdUnits.TabStop = true;
            this.rdUnits.Text = "Units";
            this.rdUnits.UseVisualStyleBackColor = true;
            this.rdUnits.CheckedChanged += new System.EventHandler(this.rdUnits_CheckedChanged);
            // 
            // cmbFrequency
            // 
            this.cmbFrequency.BackColor = System.Drawing.Color.White;
            this.cmbFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFrequency.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFrequency.ForeColor = System.Drawing.Color.Black;
            this.cmbFrequency.FormattingEnabled = true;
            this.cmbFrequency.Location = new System.Drawing.Point(72, 65);
            this.cmbFrequency.Name = "cmbFrequency";
            this.cmbFrequency.Size = new System.Drawing.Size(83, 21);
            this.cmbFrequency.TabIndex = 20;
            this.cmbFrequency.SelectedIndexChanged += new System.EventHandler(this.cmbFrequency_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(4, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 13);
            this.label6.TabIndex = 116;
            this.label6.Text = "Frequency";
            // 
            // cmbFrequencyInt
            // 
            this.cmbFrequencyInt.BackColor = System.Drawing.Color.White;
            this.cmbFrequencyInt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFrequencyInt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbFrequencyInt.ForeColor = System.Drawing.Color.Black;
            this.cmbFrequencyInt.FormattingEnabled = true;
            this.cmbFrequencyInt.Location = new System.Drawing.Point(175, 65);
            this.cmbFrequencyInt.Name = "cmbFrequencyInt";
            this.cmbFrequencyInt.Size = new System.Drawing.Size(70, 21);
            this.cmbFrequencyInt.TabIndex = 21;
            this.cmbFrequencyInt.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(158, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 118;
            this.label7.Text = "Start Date";
            // 
            // cboSIPStartDate
            // 
            this.cboSIPStartDate.BackColor = System.Drawing.Color.White;
            this.cboSIPStartDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSIPStartDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSIPStartDate.ForeColor = System.Drawing.Color.Black;
            this.cboSIPStartDate.FormattingEnabled = true;
            this.cboSIPStartDate.Location = new System.Drawing.Point(230, 65);
            this.cboSIPStartDate.Name = "cboSIPStartDate";
            this.cboSIPStartDate.Size = new System.Drawing.Size(94, 21);
            this.cboSIPStartDate.TabIndex = 23;
            // 
            // cmbPeriod
            // 
            this.cmbPeriod.BackColor = System.Drawing.Color.White;
            this.cmbPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeriod.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPeriod.ForeColor = System.Drawing.Color.Black;
            this.cmbPeriod.FormattingEnabled = true;
            this.cmbPeriod.Location = new System.Drawing.Point(421, 64);
            this.cmbPeriod.Name = "cmbPeriod";
            this.cmbPeriod.Size = new System.Drawing.Size(72, 21);
            this.cmbPeriod.TabIndex = 24;
            this.cmbPeriod.SelectedIndexChanged += new System.EventHandler(this.cmbPeriod_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(327, 69);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(93, 13);
            this.label8.TabIndex = 120;
            this.label8.Text = "Period(Months)";
            // 
            // dtSWPPicker
            // 
            this.dtSWPPicker.CalendarMonthBackground = System.Drawing.Color.White;
            this.dtSWPPicker.CalendarTrailingForeColor = System.Drawing.Color.White;
            this.dtSWPPicker.CustomFormat = "dd MMM yyyy";
            this.dtSWPPicker.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtSWPPicker.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtSWPPicker.Location = new System.Drawing.Point(231, 65);
            this.dtSWPPicker.MinDate = new System.DateTime(2011, 11, 1, 0, 0, 0, 0);
            this.dtSWPPicker.Name = "dtSWPPicker";
            this.dtSWPPicker.Size = new System.Drawing.Size(94, 21);
            this.dtSWPPicker.TabIndex = 22;
            this.dtSWPPicker.Value = new System.DateTime(2011, 11, 1, 0, 0, 0, 0);
            this.dtSWPPicker.Visible = false;
            this.dtSWPPicker.ValueChanged += new System.EventHandler(this.dtSWPPicker_ValueChanged);
            // 
            // cboSettType
            // 
            this.cboSettType.BackColor = System.Drawing.Color.White;
            this.cboSettType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSettType.ForeColor = System.Drawing.Color.Black;
            this.cboSettType.FormattingEnabled = true;
            this.cboSettType.Location = new System.Drawing.Point(879, 93);
            this.cboSettType.Name = "cboSettType";
            this.cboSettType.Size = new System.Drawing.Size(88, 21);
            this.cboSettType.TabIndex = 33;
            this.cboSettType.SelectedIndexChanged += new System.EventHandler(this.cboSettType_SelectedIndexChanged);
            // 
            // lblSettType
            // 
            this.lblSettType.AutoSize = true;
            this.lblSettType.BackColor = System.Drawing.Color.Transparent;
            this.lblSettType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettType.Location = new System.Drawing.Point(821, 97);
            this.lblSettType.Name = "lblSettType";
            this.lblSettType.Size = new System.Drawing.Size(61, 13);
            this.lblSettType.TabIndex = 122;
            this.lblSettType.Text = "SettType ";
            // 
            // lblExitloadName
            // 
            this.lblExitloadName.AutoSize = true;
            this.lblExitloadName.Location = new System.Drawing.Point(854, 68);
            this.lblExitloadName.Name = "lblExitloadName";
            this.lblExitloadName.Size = new System.Drawing.Size(59, 13);
            this.lblExitloadName.TabIndex = 123;
            this.lblExitloadName.Text = "Exit Load";
            // 
            // lblExitLoad
            // 
            this.lblExitLoad.AutoSize = true;
            this.lblExitLoad.Location = new System.Drawing.Point(924, 68);
            this.lblExitLoad.Name = "lblExitLoad";
            this.lblExitLoad.Size = new System.Drawing.Size(48, 13);
            this.lblExitLoad.TabIndex = 124;
            this.lblExitLoad.Text = "0.00 %";
            // 
            // chkRetain
            // 
            this.chkRetain.AutoSize = true;
            this.chkRetain.Location = new System.Drawing.Point(72, 117);
            this.chkRetain.Name = "chkRetain";
            this.chkRetain.Size = new System.Drawing.Size(62, 17);
            this.chkRetain.TabIndex = 28;
            this.chkRetain.Text = "Retain";
            this.chkRetain.UseVisualStyleBackColor = true;
            this.chkRetain.CheckedChanged += new System.EventHandler(this.chkRetain_CheckedChanged);
            // 
            // pnlNominee
            // 
            this.pnlNominee.BackColor = System.Drawing.Color.Transparent;
            this.pnlNominee.Controls.Add(this.txtThirdNomineeRel);
            this.pnlNominee.Controls.Add(this.txtSecondNomineeRel);
            this.pnlNominee.Controls.Add(this.txtFirstNomineeRel);
            this.pnlNominee.Controls.Add(this.TxtN3Per);
            this.pnlNominee.Controls.Add(this.lblN3Per);
            this.pnlNominee.Controls.Add(this.TxtN2Per);
            this.pnlNominee.Controls.Add(this.lblN2Per);
            this.pnlNominee.Controls.Add(this.TxtN1Per);
            this.pnlNominee.Controls.Add(this.lblN1Per);
            this.pnlNominee.Controls.Add(this.cboThirdNomineeName);
            this.pnlNominee.Controls.Add(this.lbThirdNomineeRel);
            this.pnlNominee.Controls.Add(this.lblThirdNomineeName);
            this.pnlNominee.Controls.Add(this.cboSecondNomineeNme);
            this.pnlNominee.Controls.Add(this.lbSecondNomineeRel);
            this.pnlNominee.Controls.Add(this.lblsecondNomineeName);
            this.pnlNominee.Controls.Add(this.cboFirstNomineeName);
            this.pnlNominee.Controls.Add(this.lbfirstNomineeRel);
            this.pnlNominee.Controls.Add(this.lblfirstNomineeName);
            this.pnlNominee.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlNominee.Location = new System.Drawing.Point(5, 136);
            this.pnlNominee.Name = "pnlNominee";
            this.pnlNominee.Size = new System.Drawing.Size(967, 89);
            this.pnlNominee.TabIndex = 212;
            // 
            // txtThirdNomineeRel
            // 
            this.txtThirdNomineeRel.BackColor = System.Drawing.Color.White;
            this.txtThirdNomineeRel.Enabled = false;
            this.txtThirdNomineeRel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtThirdNomineeRel.ForeColor = System.Drawing.Color.Black;
            this.txtThirdNomineeRel.Location = new System.Drawing.Point(527, 62);
            this.txtThirdNomineeRel.Name = "txtThirdNomineeRel";
            this.txtThirdNomineeRel.Size = new System.Drawing.Size(178, 21);
            this.txtThirdNomineeRel.TabIndex = 43;
            this.txtThirdNomineeRel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSecondNomineeRel
            // 
            this.txtSecondNomineeRel.BackColor = System.Drawing.Color.White;
            this.txtSecondNomineeRel.Enabled = false;
            this.txtSecondNomineeRel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSecondNomineeRel.ForeColor = System.Drawing.Color.Black;
            this.txtSecondNomineeRel.Location = new System.Drawing.Point(527, 33);
            this.txtSecondNomineeRel.Name = "txtSecondNomineeRel";
            this.txtSecondNomineeRel.Size = new System.Drawing.Size(178, 21);
            this.txtSecondNomineeRel.TabIndex = 40;
            this.txtSecondNomineeRel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtFirstNomineeRel
            // 
            this.txtFirstNomineeRel.BackColor = System.Drawing.Color.White;
            this.txtFirstNomineeRel.Enabled = false;
            this.txtFirstNomineeRel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFirstNomineeRel.ForeColor = System.Drawing.Color.Black;
            this.txtFirstNomineeRel.Location = new System.Drawing.Point(527, 4);
            this.txtFirstNomineeRel.Name = "txtFirstNomineeRel";
            this.txtFirstNomineeRel.Size = new System.Drawing.Size(178, 21);
            this.txtFirstNomineeRel.TabIndex = 37;
            this.txtFirstNomineeRel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // TxtN3Per
            // 
            this.TxtN3Per.BackColor = System.Drawing.Color.White;
            this.TxtN3Per.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtN3Per.ForeColor = System.Drawing.Color.Black;
            this.TxtN3Per.Location = new System.Drawing.Point(768, 62);
            this.TxtN3Per.Name = "TxtN3Per";
            this.TxtN3Per.Size = new System.Drawing.Size(49, 21);
            this.TxtN3Per.TabIndex = 44;
            this.TxtN3Per.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtN3Per.TextChanged += new System.EventHandler(this.TxtN3Per_TextChanged);
            this.TxtN3Per.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtN3Per_KeyPress);
            // 
            // lblN3Per
            // 
            this.lblN3Per.AutoSize = true;
            this.lblN3Per.BackColor = System.Drawing.Color.Transparent;
            this.lblN3Per.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblN3Per.Location = new System.Drawing.Point(726, 60);
            this.lblN3Per.Name = "lblN3Per";
            this.lblN3Per.Size = new System.Drawing.Size(38, 13);
            this.lblN3Per.TabIndex = 161;
            this.lblN3Per.Text = "N3 %";
            // 
            // TxtN2Per
            // 
            this.TxtN2Per.BackColor = System.Drawing.Color.White;
            this.TxtN2Per.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtN2Per.ForeColor = System.Drawing.Color.Black;
            this.TxtN2Per.Location = new System.Drawing.Point(768, 33);
            this.TxtN2Per.Name = "TxtN2Per";
            this.TxtN2Per.Size = new System.Drawing.Size(49, 21);
            this.TxtN2Per.TabIndex = 41;
            this.TxtN2Per.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtN2Per.TextChanged += new System.EventHandler(this.TxtN2Per_TextChanged);
            this.TxtN2Per.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtN2Per_KeyPress);
            // 
            // lblN2Per
            // 
            this.lblN2Per.AutoSize = true;
            this.lblN2Per.BackColor = System.Drawing.Color.Transparent;
            this.lblN2Per.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblN2Per.Location = new System.Drawing.Point(726, 35);
            this.lblN2Per.Name = "lblN2Per";
            this.lblN2Per.Size = new System.Drawing.Size(38, 13);
            this.lblN2Per.TabIndex = 159;
            this.lblN2Per.Text = "N2 %";
            // 
            // TxtN1Per
            // 
            this.TxtN1Per.BackColor = System.Drawing.Color.White;
            this.TxtN1Per.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtN1Per.ForeColor = System.Drawing.Color.Black;
            this.TxtN1Per.Location = new System.Drawing.Point(767, 4);
            this.TxtN1Per.Name = "TxtN1Per";
            this.TxtN1Per.Size = new System.Drawing.Size(49, 21);
            this.TxtN1Per.TabIndex = 38;
            this.TxtN1Per.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtN1Per.TextChanged += new System.EventHandler(this.TxtN1Per_TextChanged);
            this.TxtN1Per.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtN1Per_KeyPress);
            // 
            // lblN1Per
            // 
            this.lblN1Per.AutoSize = true;
            this.lblN1Per.BackColor = System.Drawing.Color.Transparent;
            this.lblN1Per.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblN1Per.Location = new System.Drawing.Point(726, 10);
            this.lblN1Per.Name = "lblN1Per";
            this.lblN1Per.Size = new System.Drawing.Size(38, 13);
            this.lblN1Per.TabIndex = 157;
            this.lblN1Per.Text = "N1 %";
            // 
            // cboThirdNomineeName
            // 
            this.cboThirdNomineeName.BackColor = System.Drawing.Color.White;
            this.cboThirdNomineeName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboThirdNomineeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboThirdNomineeName.ForeColor = System.Drawing.Color.Black;
            this.cboThirdNomineeName.FormattingEnabled = true;
            this.cboThirdNomineeName.Location = new System.Drawing.Point(204, 62);
            this.cboThirdNomineeName.Name = "cboThirdNomineeName";
            this.cboThirdNomineeName.Size = new System.Drawing.Size(163, 21);
            this.cboThirdNomineeName.TabIndex = 42;
            this.cboThirdNomineeName.SelectedIndexChanged += new System.EventHandler(this.cboThirdNomineeName_SelectedIndexChanged);
            // 
            // lbThirdNomineeRel
            // 
            this.lbThirdNomineeRel.AutoSize = true;
            this.lbThirdNomineeRel.BackColor = System.Drawing.Color.Transparent;
            this.lbThirdNomineeRel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbThirdNomineeRel.Location = new System.Drawing.Point(389, 65);
            this.lbThirdNomineeRel.Name = "lbThirdNomineeRel";
            this.lbThirdNomineeRel.Size = new System.Drawing.Size(130, 13);
            this.lbThirdNomineeRel.TabIndex = 153;
            this.lbThirdNomineeRel.Text = "3rd Nominee Relation";
            // 
            // lblThirdNomineeName
            // 
            this.lblThirdNomineeName.AutoSize = true;
            this.lblThirdNomineeName.BackColor = System.Drawing.Color.Transparent;
            this.lblThirdNomineeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblThirdNomineeName.Location = new System.Drawing.Point(122, 65);
            this.lblThirdNomineeName.Name = "lblThirdNomineeName";
            this.lblThirdNomineeName.Size = new System.Drawing.Size(80, 13);
            this.lblThirdNomineeName.TabIndex = 152;
            this.lblThirdNomineeName.Text = "3rd Nominee";
            // 
            // cboSecondNomineeNme
            // 
            this.cboSecondNomineeNme.BackColor = System.Drawing.Color.White;
            this.cboSecondNomineeNme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSecondNomineeNme.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSecondNomineeNme.ForeColor = System.Drawing.Color.Black;
            this.cboSecondNomineeNme.FormattingEnabled = true;
            this.cboSecondNomineeNme.Location = new System.Drawing.Point(205, 33);
            this.cboSecondNomineeNme.Name = "cboSecondNomineeNme";
            this.cboSecondNomineeNme.Size = new System.Drawing.Size(163, 21);
            this.cboSecondNomineeNme.TabIndex = 39;
            this.cboSecondNomineeNme.SelectedIndexChanged += new System.EventHandler(this.cboSecondNomineeNme_SelectedIndexChanged);
            // 
            // lbSecondNomineeRel
            // 
            this.lbSecondNomineeRel.AutoSize = true;
            this.lbSecondNomineeRel.BackColor = System.Drawing.Color.Transparent;
            this.lbSecondNomineeRel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSecondNomineeRel.Location = new System.Drawing.Point(389, 36);
            this.lbSecondNomineeRel.Name = "lbSecondNomineeRel";
            this.lbSecondNomineeRel.Size = new System.Drawing.Size(132, 13);
            this.lbSecondNomineeRel.TabIndex = 149;
            this.lbSecondNomineeRel.Text = "2nd Nominee Relation";
            // 
            // lblsecondNomineeName
            // 
            this.lblsecondNomineeName.AutoSize = true;
            this.lblsecondNomineeName.BackColor = System.Drawing.Color.Transparent;
            this.lblsecondNomineeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblsecondNomineeName.Location = new System.Drawing.Point(122, 36);
            this.lblsecondNomineeName.Name = "lblsecondNomineeName";
            this.lblsecondNomineeName.Size = new System.Drawing.Size(86, 13);
            this.lblsecondNomineeName.TabIndex = 148;
            this.lblsecondNomineeName.Text = "2nd Nominee ";
            // 
            // cboFirstNomineeName
            // 
            this.cboFirstNomineeName.BackColor = System.Drawing.Color.White;
            this.cboFirstNomineeName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboFirstNomineeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboFirstNomineeName.ForeColor = System.Drawing.Color.Black;
            this.cboFirstNomineeName.FormattingEnabled = true;
            this.cboFirstNomineeName.Location = new System.Drawing.Point(205, 4);
            this.cboFirstNomineeName.Name = "cboFirstNomineeName";
            this.cboFirstNomineeName.Size = new System.Drawing.Size(163, 21);
            this.cboFirstNomineeName.TabIndex = 36;
            this.cboFirstNomineeName.SelectedIndexChanged += new System.EventHandler(this.cboFirstNomineeName_SelectedIndexChanged);
            // 
            // lbfirstNomineeRel
            // 
            this.lbfirstNomineeRel.AutoSize = true;
            this.lbfirstNomineeRel.BackColor = System.Drawing.Color.Transparent;
            this.lbfirstNomineeRel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbfirstNomineeRel.Location = new System.Drawing.Point(389, 9);
            this.lbfirstNomineeRel.Name = "lbfirstNomineeRel";
            this.lbfirstNomineeRel.Size = new System.Drawing.Size(128, 13);
            this.lbfirstNomineeRel.TabIndex = 145;
            this.lbfirstNomineeRel.Text = "1st Nominee Relation";
            // 
            // lblfirstNomineeName
            // 
            this.lblfirstNomineeName.AutoSize = true;
            this.lblfirstNomineeName.BackColor = System.Drawing.Color.Transparent;
            this.lblfirstNomineeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblfirstNomineeName.Location = new System.Drawing.Point(124, 9);
            this.lblfirstNomineeName.Name = "lblfirstNomineeName";
            this.lblfirstNomineeName.Size = new System.Drawing.Size(78, 13);
            this.lblfirstNomineeName.TabIndex = 144;
            this.lblfirstNomineeName.Text = "1st Nominee";
            // 
            // rdbNomineeNo
            // 
            this.rdbNomineeNo.AutoSize = true;
            this.rdbNomineeNo.BackColor = System.Drawing.Color.Transparent;
            this.rdbNomineeNo.Checked = true;
            this.rdbNomineeNo.Location = new System.Drawing.Point(367, 115);
            this.rdbNomineeNo.Name = "rdbNomineeNo";
            this.rdbNomineeNo.Size = new System.Drawing.Size(187, 17);
            this.rdbNomineeNo.TabIndex = 35;
            this.rdbNomineeNo.TabStop = true;
            this.rdbNomineeNo.Text = "I do not Intend to  nominate";
            this.rdbNomineeNo.UseVisualStyleBackColor = false;
            // 
            // rdbNomineeYes
            // 
            this.rdbNomineeYes.AutoSize = true;
            this.rdbNomineeYes.BackColor = System.Drawing.Color.Transparent;
            this.rdbNomineeYes.Location = new System.Drawing.Point(309, 115);
            this.rdbNomineeYes.Name = "rdbNomineeYes";
            this.rdbNomineeYes.Size = new System.Drawing.Size(44, 17);
            this.rdbNomineeYes.TabIndex = 34;
            this.rdbNomineeYes.Text = "Yes";
            this.rdbNomineeYes.UseVisualStyleBackColor = false;
            this.rdbNomineeYes.CheckedChanged += new System.EventHandler(this.rdbNomineeYes_CheckedChanged);
            // 
            // lblNomDetails
            // 
            this.lblNomDetails.AutoSize = true;
            this.lblNomDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblNomDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNomDetails.Location = new System.Drawing.Point(172, 117);
            this.lblNomDetails.Name = "lblNomDetails";
            this.lblNomDetails.Size = new System.Drawing.Size(131, 13);
            this.lblNomDetails.TabIndex = 123;
            this.lblNomDetails.Text = "Add Nominee Details:";
            // 
            // cboHolderType
            // 
            this.cboHolderType.BackColor = System.Drawing.Color.White;
            this.cboHolderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHolderType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHolderType.ForeColor = System.Drawing.Color.Black;
            this.cboHolderType.FormattingEnabled = true;
            this.cboHolderType.Location = new System.Drawing.Point(407, 93);
            this.cboHolderType.Name = "cboHolderType";
            this.cboHolderType.Size = new System.Drawing.Size(76, 21);
            this.cboHolderType.TabIndex = 30;
            // 
            // lblHoldertype
            // 
            this.lblHoldertype.AutoSize = true;
            this.lblHoldertype.BackColor = System.Drawing.Color.Transparent;
            this.lblHoldertype.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHoldertype.Location = new System.Drawing.Point(333, 97);
            this.lblHoldertype.Name = "lblHoldertype";
            this.lblHoldertype.Size = new System.Drawing.Size(75, 13);
            this.lblHoldertype.TabIndex = 220;
            this.lblHoldertype.Text = "Holder Type";
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.BackColor = System.Drawing.Color.Transparent;
            this.lblRemark.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemark.Location = new System.Drawing.Point(707, 117);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(52, 13);
            this.lblRemark.TabIndex = 45;
            this.lblRemark.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(778, 113);
            this.txtRemark.MaxLength = 10;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(173, 21);
            this.txtRemark.TabIndex = 222;
            // 
            // frmSIPSWPOrderEntry
            // 
            this.AcceptButton = this.btnSIPSWP;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(979, 262);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.lblSettType);
            this.Controls.Add(this.cboHolderType);
            this.Controls.Add(this.lblHoldertype);
            this.Controls.Add(this.pnlNominee);
            this.Controls.Add(this.chkRetain);
            this.Controls.Add(this.lblExitLoad);
            this.Controls.Add(this.lblExitloadName);
            this.Controls.Add(this.cboSettType);
            this.Controls.Add(this.cmbPeriod);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cboSIPStartDate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbFrequencyInt);
            this.Controls.Add(this.cmbFrequency);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtAMCName);
            this.Controls.Add(this.lblAMCName);
            this.Controls.Add(this.txtFaceVal);
            this.Controls.Add(this.rdbNomineeNo);
            this.Controls.Add(this.lblFaceValue);
            this.Controls.Add(this.rdbNomineeYes);
            this.Controls.Add(this.txtNavDate);
            this.Controls.Add(this.lblNomDetails);
            this.Controls.Add(this.lblNavDate);
            this.Controls.Add(this.lblNAV);
            this.Controls.Add(this.cboHolder3);
            this.Controls.Add(this.lblHolder3);
            this.Controls.Add(this.cboHolder2);
            this.Controls.Add(this.lbHolder2);
            this.Controls.Add(this.cboFolio);
            this.Controls.Add(this.lblFolio);
            this.Controls.Add(this.txtNAV);
            this.Controls.Add(this.txtCutoff);
            this.Controls.Add(this.lblcutoff);
            this.Controls.Add(this.txtSchemeName);
            this.Controls.Add(this.blSchemeName);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSIPSWP);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.lblClientId);
            this.Controls.Add(this.cboSIPSWP);
            this.Controls.Add(this.lblSIPSWP);            
            this.Controls.Add(this.dtSWPPicker);
            this.Controls.Add(this.pnlRedeem);
            this.Controls.Add(this.pnlPurchase);
            this.Controls.Add(this.lblSchId);
            this.Controls.Add(this.txtSchID);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmSIPSWPOrderEntry";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmSIPSWPOrderEntry";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSIPSWPOrderEntry_FormClosed);
            this.Load += new System.EventHandler(this.frmSIPSWPOrderEntry_Load);
            this.pnlPurchase.ResumeLayout(false);
            this.pnlPurchase.PerformLayout();
            this.pnlRedeem.ResumeLayout(false);
            this.pnlRedeem.PerformLayout();
            this.pnlAmount.ResumeLayout(false);
            this.pnlAmount.PerformLayout();
            this.pnlUnits.ResumeLayout(false);
            this.pnlUnits.PerformLayout();
            this.pnlNominee.ResumeLayout(false);
            this.pnlNominee.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
