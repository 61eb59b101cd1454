namespace EvtaNo.BNCSUI
{
    partial class frmMFDOrderEntry
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cboPurcRdm = new System.Windows.Forms.ComboBox();
            this.lblPurcRdm = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.btnPurcRdm = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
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
            this.cboSettType = new System.Windows.Forms.ComboBox();
            this.lblSettType = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.lblBankDetails = new System.Windows.Forms.Label();
            this.cboBankName = new System.Windows.Forms.ComboBox();
            this.cboBankDetails = new System.Windows.Forms.ComboBox();
            this.btnHold = new System.Windows.Forms.Button();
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
            this.txtMinRdmAmt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtRdmAmt = new System.Windows.Forms.TextBox();
            this.pnlUnits = new System.Windows.Forms.Panel();
            this.chkAllUnits = new System.Windows.Forms.CheckBox();
            this.txtUnits = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMinUnits = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rdAmount = new System.Windows.Forms.RadioButton();
            this.rdUnits = new System.Windows.Forms.RadioButton();
            this.chkRetain = new System.Windows.Forms.CheckBox();
            this.lblExitLOadName = new System.Windows.Forms.Label();
            this.lblExitLoad = new System.Windows.Forms.Label();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.pnlNominee = new System.Windows.Forms.Panel();
            this.txtThirdNomineeRel = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.txtSecondNomineeRel = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.txtFirstNomineeRel = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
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
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.cboHolderType = new System.Windows.Forms.ComboBox();
            this.lblHoldertype = new System.Windows.Forms.Label();
            this.lblDPName = new System.Windows.Forms.Label();
            this.cboDPName = new System.Windows.Forms.ComboBox();
            this.lblDPDetails = new System.Windows.Forms.Label();
            this.cboDPDetails = new System.Windows.Forms.ComboBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.pnlPurchase.SuspendLayout();
            this.pnlRedeem.SuspendLayout();
            this.pnlAmount.SuspendLayout();
            this.pnlUnits.SuspendLayout();
            this.pnlNominee.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboPurcRdm
            // 
            this.cboPurcRdm.BackColor = System.Drawing.Color.White;
            this.cboPurcRdm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPurcRdm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboPurcRdm.ForeColor = System.Drawing.Color.Black;
            this.cboPurcRdm.FormattingEnabled = true;
            this.cboPurcRdm.Location = new System.Drawing.Point(56, 5);
            this.cboPurcRdm.Name = "cboPurcRdm";
            this.cboPurcRdm.Size = new System.Drawing.Size(80, 21);
            this.cboPurcRdm.TabIndex = 1;
            this.cboPurcRdm.SelectedIndexChanged += new System.EventHandler(this.cboPurcRdm_SelectedIndexChanged);
            // 
            // lblPurcRdm
            // 
            this.lblPurcRdm.AutoSize = true;
            this.lblPurcRdm.BackColor = System.Drawing.Color.Transparent;
            this.lblPurcRdm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurcRdm.Location = new System.Drawing.Point(2, 9);
            this.lblPurcRdm.Name = "lblPurcRdm";
            this.lblPurcRdm.Size = new System.Drawing.Size(27, 13);
            this.lblPurcRdm.TabIndex = 5;
            this.lblPurcRdm.Text = "P/R";
            // 
            // txtClientId
            // 
            this.txtClientId.BackColor = System.Drawing.Color.White;
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientId.ForeColor = System.Drawing.Color.Black;
            this.txtClientId.Location = new System.Drawing.Point(50, 66);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(80, 21);
            this.txtClientId.TabIndex = 19;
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
            this.lblClientId.Location = new System.Drawing.Point(1, 70);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(54, 13);
            this.lblClientId.TabIndex = 25;
            this.lblClientId.Text = "ClientID";
            // 
            // btnPurcRdm
            // 
            this.btnPurcRdm.BackColor = System.Drawing.Color.Transparent;
            this.btnPurcRdm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPurcRdm.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPurcRdm.Location = new System.Drawing.Point(818, 221);
            this.btnPurcRdm.Name = "btnPurcRdm";
            this.btnPurcRdm.Size = new System.Drawing.Size(75, 22);
            this.btnPurcRdm.TabIndex = 45;
            this.btnPurcRdm.Text = "Purchase";
            this.btnPurcRdm.UseVisualStyleBackColor = false;
            this.btnPurcRdm.Click += new System.EventHandler(this.btnPurcRdm_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(899, 221);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 22);
            this.btnCancel.TabIndex = 46;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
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
            this.blSchemeName.Location = new System.Drawing.Point(527, 9);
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
            this.txtSchemeName.Location = new System.Drawing.Point(620, 5);
            this.txtSchemeName.Name = "txtSchemeName";
            this.txtSchemeName.Size = new System.Drawing.Size(348, 21);
            this.txtSchemeName.TabIndex = 3;
            this.txtSchemeName.Enter += new System.EventHandler(this.txtSchemeName_Enter);
            // 
            // txtCutoff
            // 
            this.txtCutoff.BackColor = System.Drawing.Color.White;
            this.txtCutoff.Enabled = false;
            this.txtCutoff.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCutoff.ForeColor = System.Drawing.Color.Black;
            this.txtCutoff.Location = new System.Drawing.Point(759, 66);
            this.txtCutoff.Name = "txtCutoff";
            this.txtCutoff.Size = new System.Drawing.Size(82, 21);
            this.txtCutoff.TabIndex = 25;
            // 
            // lblcutoff
            // 
            this.lblcutoff.AutoSize = true;
            this.lblcutoff.BackColor = System.Drawing.Color.Transparent;
            this.lblcutoff.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblcutoff.Location = new System.Drawing.Point(686, 70);
            this.lblcutoff.Name = "lblcutoff";
            this.lblcutoff.Size = new System.Drawing.Size(74, 13);
            this.lblcutoff.TabIndex = 72;
            this.lblcutoff.Text = "Cutoff Time";
            // 
            // pnlPurchase
            // 
            this.pnlPurchase.BackColor = System.Drawing.Color.Transparent;
            this.pnlPurchase.Controls.Add(this.txtAmount);
            this.pnlPurchase.Controls.Add(this.lblAmount);
            this.pnlPurchase.Controls.Add(this.txtPurchaseMultiple);
            this.pnlPurchase.Controls.Add(this.label1);
            this.pnlPurchase.Controls.Add(this.txtMinPurAmt);
            this.pnlPurchase.Controls.Add(this.lblMinAmt);
            this.pnlPurchase.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlPurchase.Location = new System.Drawing.Point(320, 29);
            this.pnlPurchase.Name = "pnlPurchase";
            this.pnlPurchase.Size = new System.Drawing.Size(627, 34);
            this.pnlPurchase.TabIndex = 16;
            // 
            // txtAmount
            // 
            this.txtAmount.BackColor = System.Drawing.SystemColors.Window;
            this.txtAmount.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.ForeColor = System.Drawing.Color.Black;
            this.txtAmount.Location = new System.Drawing.Point(471, 5);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(104, 21);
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
            this.lblAmount.Location = new System.Drawing.Point(414, 8);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(51, 13);
            this.lblAmount.TabIndex = 80;
            this.lblAmount.Text = "Amount";
            // 
            // txtPurchaseMultiple
            // 
            this.txtPurchaseMultiple.BackColor = System.Drawing.SystemColors.Window;
            this.txtPurchaseMultiple.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPurchaseMultiple.ForeColor = System.Drawing.Color.Black;
            this.txtPurchaseMultiple.Location = new System.Drawing.Point(290, 5);
            this.txtPurchaseMultiple.Name = "txtPurchaseMultiple";
            this.txtPurchaseMultiple.Size = new System.Drawing.Size(103, 21);
            this.txtPurchaseMultiple.TabIndex = 18;
            this.txtPurchaseMultiple.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(202, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 78;
            this.label1.Text = "PurcMultiplier";
            // 
            // txtMinPurAmt
            // 
            this.txtMinPurAmt.BackColor = System.Drawing.SystemColors.Window;
            this.txtMinPurAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinPurAmt.ForeColor = System.Drawing.Color.Black;
            this.txtMinPurAmt.Location = new System.Drawing.Point(92, 5);
            this.txtMinPurAmt.Name = "txtMinPurAmt";
            this.txtMinPurAmt.Size = new System.Drawing.Size(104, 21);
            this.txtMinPurAmt.TabIndex = 17;
            this.txtMinPurAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblMinAmt
            // 
            this.lblMinAmt.AutoSize = true;
            this.lblMinAmt.BackColor = System.Drawing.Color.Transparent;
            this.lblMinAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinAmt.Location = new System.Drawing.Point(3, 8);
            this.lblMinAmt.Name = "lblMinAmt";
            this.lblMinAmt.Size = new System.Drawing.Size(81, 13);
            this.lblMinAmt.TabIndex = 76;
            this.lblMinAmt.Text = "MinimumAmt";
            // 
            // txtNAV
            // 
            this.txtNAV.BackColor = System.Drawing.Color.White;
            this.txtNAV.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNAV.ForeColor = System.Drawing.Color.Black;
            this.txtNAV.Location = new System.Drawing.Point(56, 35);
            this.txtNAV.Name = "txtNAV";
            this.txtNAV.ReadOnly = true;
            this.txtNAV.Size = new System.Drawing.Size(80, 21);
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
            this.cboFolio.Location = new System.Drawing.Point(161, 66);
            this.cboFolio.Name = "cboFolio";
            this.cboFolio.Size = new System.Drawing.Size(86, 21);
            this.cboFolio.TabIndex = 21;
            this.cboFolio.SelectedIndexChanged += new System.EventHandler(this.cboFolio_SelectedIndexChanged);
            // 
            // lblFolio
            // 
            this.lblFolio.AutoSize = true;
            this.lblFolio.BackColor = System.Drawing.Color.Transparent;
            this.lblFolio.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFolio.Location = new System.Drawing.Point(130, 70);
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
            this.cboHolder2.Location = new System.Drawing.Point(451, 66);
            this.cboHolder2.Name = "cboHolder2";
            this.cboHolder2.Size = new System.Drawing.Size(85, 21);
            this.cboHolder2.TabIndex = 23;
            this.cboHolder2.SelectedIndexChanged += new System.EventHandler(this.cboHolder2_SelectedIndexChanged);
            // 
            // lbHolder2
            // 
            this.lbHolder2.AutoSize = true;
            this.lbHolder2.BackColor = System.Drawing.Color.Transparent;
            this.lbHolder2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbHolder2.Location = new System.Drawing.Point(384, 70);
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
            this.cboHolder3.Location = new System.Drawing.Point(601, 66);
            this.cboHolder3.Name = "cboHolder3";
            this.cboHolder3.Size = new System.Drawing.Size(86, 21);
            this.cboHolder3.TabIndex = 24;
            this.cboHolder3.SelectedIndexChanged += new System.EventHandler(this.cboHolder3_SelectedIndexChanged);
            // 
            // lblHolder3
            // 
            this.lblHolder3.AutoSize = true;
            this.lblHolder3.BackColor = System.Drawing.Color.Transparent;
            this.lblHolder3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHolder3.Location = new System.Drawing.Point(537, 70);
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
            this.lblNAV.Location = new System.Drawing.Point(2, 39);
            this.lblNAV.Name = "lblNAV";
            this.lblNAV.Size = new System.Drawing.Size(31, 13);
            this.lblNAV.TabIndex = 100;
            this.lblNAV.Text = "NAV";
            // 
            // cboSettType
            // 
            this.cboSettType.BackColor = System.Drawing.Color.White;
            this.cboSettType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSettType.ForeColor = System.Drawing.Color.Black;
            this.cboSettType.FormattingEnabled = true;
            this.cboSettType.Location = new System.Drawing.Point(491, 105);
            this.cboSettType.Name = "cboSettType";
            this.cboSettType.Size = new System.Drawing.Size(95, 21);
            this.cboSettType.TabIndex = 31;
            this.cboSettType.SelectedIndexChanged += new System.EventHandler(this.cboSettType_SelectedIndexChanged);
            this.cboSettType.SelectedValueChanged += new System.EventHandler(this.cboSettType_SelectedValueChanged);

            // lblSettType
            // 
            this.lblSettType.AutoSize = true;
            this.lblSettType.BackColor = System.Drawing.Color.Transparent;
            this.lblSettType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettType.Location = new System.Drawing.Point(430, 110);
            this.lblSettType.Name = "lblSettType";
            this.lblSettType.Size = new System.Drawing.Size(61, 13);
            this.lblSettType.TabIndex = 102;
            this.lblSettType.Text = "SettType ";
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.BackColor = System.Drawing.Color.Transparent;
            this.lblBankName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankName.Location = new System.Drawing.Point(2, 108);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(69, 13);
            this.lblBankName.TabIndex = 103;
            this.lblBankName.Text = "BankName";
            // 
            // lblBankDetails
            // 
            this.lblBankDetails.AutoSize = true;
            this.lblBankDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblBankDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankDetails.Location = new System.Drawing.Point(182, 109);
            this.lblBankDetails.Name = "lblBankDetails";
            this.lblBankDetails.Size = new System.Drawing.Size(75, 13);
            this.lblBankDetails.TabIndex = 104;
            this.lblBankDetails.Text = "BankDetails";
            // 
            // cboBankName
            // 
            this.cboBankName.BackColor = System.Drawing.Color.White;
            this.cboBankName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBankName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBankName.ForeColor = System.Drawing.Color.Black;
            this.cboBankName.FormattingEnabled = true;
            this.cboBankName.Location = new System.Drawing.Point(74, 105);
            this.cboBankName.Name = "cboBankName";
            this.cboBankName.Size = new System.Drawing.Size(104, 21);
            this.cboBankName.TabIndex = 29;
            this.cboBankName.SelectedIndexChanged += new System.EventHandler(this.cboBankName_SelectedIndexChanged);
            this.cboBankName.Click += new System.EventHandler(this.cboBankName_Click);
            // 
            // cboBankDetails
            // 
            this.cboBankDetails.BackColor = System.Drawing.Color.White;
            this.cboBankDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBankDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBankDetails.ForeColor = System.Drawing.Color.Black;
            this.cboBankDetails.FormattingEnabled = true;
            this.cboBankDetails.Location = new System.Drawing.Point(259, 105);
            this.cboBankDetails.Name = "cboBankDetails";
            this.cboBankDetails.Size = new System.Drawing.Size(165, 21);
            this.cboBankDetails.TabIndex = 30;
            this.cboBankDetails.SelectedIndexChanged += new System.EventHandler(this.cboBankDetails_SelectedIndexChanged);
            // 
            // btnHold
            // 
            this.btnHold.BackColor = System.Drawing.Color.Transparent;
            this.btnHold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHold.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHold.Location = new System.Drawing.Point(741, 221);
            this.btnHold.Name = "btnHold";
            this.btnHold.Size = new System.Drawing.Size(71, 22);
            this.btnHold.TabIndex = 44;
            this.btnHold.Text = "Hold";
            this.btnHold.UseVisualStyleBackColor = false;
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            // 
            // lblNavDate
            // 
            this.lblNavDate.AutoSize = true;
            this.lblNavDate.BackColor = System.Drawing.Color.Transparent;
            this.lblNavDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNavDate.Location = new System.Drawing.Point(141, 39);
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
            this.txtNavDate.Location = new System.Drawing.Point(212, 35);
            this.txtNavDate.Name = "txtNavDate";
            this.txtNavDate.ReadOnly = true;
            this.txtNavDate.Size = new System.Drawing.Size(103, 21);
            this.txtNavDate.TabIndex = 5;
            // 
            // txtSchID
            // 
            this.txtSchID.BackColor = System.Drawing.SystemColors.Window;
            this.txtSchID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSchID.ForeColor = System.Drawing.Color.Black;
            this.txtSchID.Location = new System.Drawing.Point(497, 102);
            this.txtSchID.Name = "txtSchID";
            this.txtSchID.Size = new System.Drawing.Size(104, 21);
            this.txtSchID.TabIndex = 33;
            this.txtSchID.Visible = false;
            this.txtSchID.TextChanged += new System.EventHandler(this.txtSchID_TextChanged);
            // 
            // lblSchId
            // 
            this.lblSchId.AutoSize = true;
            this.lblSchId.BackColor = System.Drawing.Color.AliceBlue;
            this.lblSchId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSchId.Location = new System.Drawing.Point(430, 113);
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
            this.txtFaceVal.Location = new System.Drawing.Point(905, 66);
            this.txtFaceVal.Name = "txtFaceVal";
            this.txtFaceVal.Size = new System.Drawing.Size(66, 21);
            this.txtFaceVal.TabIndex = 26;
            this.txtFaceVal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblFaceValue
            // 
            this.lblFaceValue.AutoSize = true;
            this.lblFaceValue.BackColor = System.Drawing.Color.Transparent;
            this.lblFaceValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFaceValue.Location = new System.Drawing.Point(842, 70);
            this.lblFaceValue.Name = "lblFaceValue";
            this.lblFaceValue.Size = new System.Drawing.Size(67, 13);
            this.lblFaceValue.TabIndex = 112;
            this.lblFaceValue.Text = "Face Value";
            // 
            // txtAMCName
            // 
            this.txtAMCName.BackColor = System.Drawing.Color.White;
            this.txtAMCName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAMCName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtAMCName.Location = new System.Drawing.Point(212, 5);
            this.txtAMCName.Name = "txtAMCName";
            this.txtAMCName.Size = new System.Drawing.Size(311, 21);
            this.txtAMCName.TabIndex = 2;
            // 
            // lblAMCName
            // 
            this.lblAMCName.AutoSize = true;
            this.lblAMCName.BackColor = System.Drawing.Color.Transparent;
            this.lblAMCName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAMCName.Location = new System.Drawing.Point(141, 9);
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
            this.pnlRedeem.Location = new System.Drawing.Point(320, 29);
            this.pnlRedeem.Name = "pnlRedeem";
            this.pnlRedeem.Size = new System.Drawing.Size(647, 34);
            this.pnlRedeem.TabIndex = 6;
            // 
            // pnlAmount
            // 
            this.pnlAmount.BackColor = System.Drawing.Color.Transparent;
            this.pnlAmount.Controls.Add(this.txtMinRdmAmt);
            this.pnlAmount.Controls.Add(this.label4);
            this.pnlAmount.Controls.Add(this.label2);
            this.pnlAmount.Controls.Add(this.txtRdmAmt);
            this.pnlAmount.Location = new System.Drawing.Point(398, 3);
            this.pnlAmount.Name = "pnlAmount";
            this.pnlAmount.Size = new System.Drawing.Size(246, 28);
            this.pnlAmount.TabIndex = 17;
            // 
            // txtMinRdmAmt
            // 
            this.txtMinRdmAmt.BackColor = System.Drawing.Color.White;
            this.txtMinRdmAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMinRdmAmt.ForeColor = System.Drawing.Color.Black;
            this.txtMinRdmAmt.Location = new System.Drawing.Point(56, 3);
            this.txtMinRdmAmt.Name = "txtMinRdmAmt";
            this.txtMinRdmAmt.Size = new System.Drawing.Size(67, 21);
            this.txtMinRdmAmt.TabIndex = 14;
            this.txtMinRdmAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(49, 13);
            this.label4.TabIndex = 85;
            this.label4.Text = "MinAmt";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(130, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 80;
            this.label2.Text = "Amt";
            // 
            // txtRdmAmt
            // 
            this.txtRdmAmt.BackColor = System.Drawing.Color.White;
            this.txtRdmAmt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRdmAmt.ForeColor = System.Drawing.Color.Black;
            this.txtRdmAmt.Location = new System.Drawing.Point(168, 3);
            this.txtRdmAmt.Name = "txtRdmAmt";
            this.txtRdmAmt.Size = new System.Drawing.Size(74, 21);
            this.txtRdmAmt.TabIndex = 15;
            this.txtRdmAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRdmAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRdmAmt_KeyPress);
            this.txtRdmAmt.Leave += new System.EventHandler(this.txtRdmAmt_Leave);
            // 
            // pnlUnits
            // 
            this.pnlUnits.BackColor = System.Drawing.Color.Transparent;
            this.pnlUnits.Controls.Add(this.chkAllUnits);
            this.pnlUnits.Controls.Add(this.txtUnits);
            this.pnlUnits.Controls.Add(this.label5);
            this.pnlUnits.Controls.Add(this.txtMinUnits);
            this.pnlUnits.Controls.Add(this.label3);
            this.pnlUnits.Location = new System.Drawing.Point(73, 3);
            this.pnlUnits.Name = "pnlUnits";
            this.pnlUnits.Size = new System.Drawing.Size(321, 28);
            this.pnlUnits.TabIndex = 16;
            // 
            // chkAllUnits
            // 
            this.chkAllUnits.AutoSize = true;
            this.chkAllUnits.BackColor = System.Drawing.Color.Transparent;
            this.chkAllUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAllUnits.ForeColor = System.Drawing.Color.Black;
            this.chkAllUnits.Location = new System.Drawing.Point(252, 5);
            this.chkAllUnits.Name = "chkAllUnits";
            this.chkAllUnits.Size = new System.Drawing.Size(68, 17);
            this.chkAllUnits.TabIndex = 12;
            this.chkAllUnits.Text = "AllUnits";
            this.chkAllUnits.UseVisualStyleBackColor = false;
            this.chkAllUnits.CheckedChanged += new System.EventHandler(this.chkAllUnits_CheckedChanged);
            // 
            // txtUnits
            // 
            this.txtUnits.BackColor = System.Drawing.Color.White;
            this.txtUnits.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUnits.ForeColor = System.Drawing.Color.Black;
            this.txtUnits.Location = new System.Drawing.Point(170, 3);
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(75, 21);
            this.txtUnits.TabIndex = 11;
            this.txtUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtUnits.TextChanged += new System.EventHandler(this.txtUnits_TextChanged);

            this.txtUnits.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtUnits_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(126, 7);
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
            this.txtMinUnits.Location = new System.Drawing.Point(56, 3);
            this.txtMinUnits.Name = "txtMinUnits";
            this.txtMinUnits.Size = new System.Drawing.Size(67, 21);
            this.txtMinUnits.TabIndex = 10;
            this.txtMinUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(1, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 85;
            this.label3.Text = "MinUnits";
            // 
            // rdAmount
            // 
            this.rdAmount.AutoSize = true;
            this.rdAmount.BackColor = System.Drawing.Color.Transparent;
            this.rdAmount.Location = new System.Drawing.Point(6, 16);
            this.rdAmount.Name = "rdAmount";
            this.rdAmount.Size = new System.Drawing.Size(69, 17);
            this.rdAmount.TabIndex = 8;
            this.rdAmount.TabStop = true;
            this.rdAmount.Text = "Amount";
            this.rdAmount.UseVisualStyleBackColor = false;
            this.rdAmount.CheckedChanged += new System.EventHandler(this.rdAmount_CheckedChanged);
            // 
            // rdUnits
            // 
            this.rdUnits.AutoSize = true;
            this.rdUnits.BackColor = System.Drawing.Color.Transparent;
            this.rdUnits.Location = new System.Drawing.Point(6, 2);
            this.rdUnits.Name = "rdUnits";
            this.rdUnits.Size = new System.Drawing.Size(53, 17);
            this.rdUnits.TabIndex = 7;
            this.rdUnits.TabStop = true;
            this.rdUnits.Text = "Units";
            this.rdUnits.UseVisualStyleBackColor = false;
            this.rdUnits.CheckedChanged += new System.EventHandler(this.rdUnits_CheckedChanged);
            // 
            // chkRetain
            // 
            this.chkRetain.AutoSize = true;
            this.chkRetain.BackColor = System.Drawing.Color.Transparent;
            this.chkRetain.Location = new System.Drawing.Point(135, 88);
            this.chkRetain.Name = "chkRetain";
            this.chkRetain.Size = new System.Drawing.Size(62, 17);
            this.chkRetain.TabIndex = 20;
            this.chkRetain.Text = "Retain";
            this.chkRetain.UseVisualStyleBackColor = false;
            this.chkRetain.CheckedChanged += new System.EventHandler(this.chkRetain_CheckedChanged);
            // 
            // lblExitLOadName
            // 
            this.lblExitLOadName.AutoSize = true;
            this.lblExitLOadName.BackColor = System.Drawing.Color.Transparent;
            this.lblExitLOadName.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblExitLOadName.Location = new System.Drawing.Point(617, 90);
            this.lblExitLOadName.Name = "lblExitLOadName";
            this.lblExitLOadName.Size = new System.Drawing.Size(59, 13);
            this.lblExitLOadName.TabIndex = 118;
            this.lblExitLOadName.Text = "Exit Load";
            // 
            // lblExitLoad
            // 
            this.lblExitLoad.AutoSize = true;
            this.lblExitLoad.BackColor = System.Drawing.Color.Transparent;
            this.lblExitLoad.Location = new System.Drawing.Point(698, 90);
            this.lblExitLoad.Name = "lblExitLoad";
            this.lblExitLoad.Size = new System.Drawing.Size(51, 13);
            this.lblExitLoad.TabIndex = 119;
            this.lblExitLoad.Text = "00.00%";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPassword.Location = new System.Drawing.Point(610, 109);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(35, 13);
            this.lblPassword.TabIndex = 209;
            this.lblPassword.Text = "Pwd:";
            this.lblPassword.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(651, 105);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(70, 21);
            this.txtPassword.TabIndex = 32;
            this.txtPassword.Visible = false;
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
            this.pnlNominee.Location = new System.Drawing.Point(-3, 130);
            this.pnlNominee.Name = "pnlNominee";
            this.pnlNominee.Size = new System.Drawing.Size(977, 86);
            this.pnlNominee.TabIndex = 28;
            // 
            // txtThirdNomineeRel
            // 
            this.txtThirdNomineeRel.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtThirdNomineeRel.Enabled = false;
            this.txtThirdNomineeRel.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtThirdNomineeRel.Location = new System.Drawing.Point(575, 61);
            this.txtThirdNomineeRel.Name = "txtThirdNomineeRel";
            this.txtThirdNomineeRel.Size = new System.Drawing.Size(149, 21);
            this.txtThirdNomineeRel.TabIndex = 41;
            // 
            // txtSecondNomineeRel
            // 
            this.txtSecondNomineeRel.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtSecondNomineeRel.Enabled = false;
            this.txtSecondNomineeRel.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtSecondNomineeRel.Location = new System.Drawing.Point(575, 33);
            this.txtSecondNomineeRel.Name = "txtSecondNomineeRel";
            this.txtSecondNomineeRel.Size = new System.Drawing.Size(149, 21);
            this.txtSecondNomineeRel.TabIndex = 38;
            // 
            // txtFirstNomineeRel
            // 
            this.txtFirstNomineeRel.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtFirstNomineeRel.Enabled = false;
            this.txtFirstNomineeRel.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtFirstNomineeRel.Location = new System.Drawing.Point(575, 5);
            this.txtFirstNomineeRel.Name = "txtFirstNomineeRel";
            this.txtFirstNomineeRel.Size = new System.Drawing.Size(149, 21);
            this.txtFirstNomineeRel.TabIndex = 35;
            // 
            // TxtN3Per
            // 
            this.TxtN3Per.BackColor = System.Drawing.Color.White;
            this.TxtN3Per.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtN3Per.ForeColor = System.Drawing.Color.Black;
            this.TxtN3Per.Location = new System.Drawing.Point(779, 61);
            this.TxtN3Per.Name = "TxtN3Per";
            this.TxtN3Per.Size = new System.Drawing.Size(49, 21);
            this.TxtN3Per.TabIndex = 42;
            this.TxtN3Per.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtN3Per.TextChanged += new System.EventHandler(this.TxtN3Per_TextChanged);
            this.TxtN3Per.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtN3Per_KeyPress);
            // 
            // lblN3Per
            // 
            this.lblN3Per.AutoSize = true;
            this.lblN3Per.BackColor = System.Drawing.Color.Transparent;
            this.lblN3Per.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblN3Per.Location = new System.Drawing.Point(737, 65);
            this.lblN3Per.Name = "lblN3Per";
            this.lblN3Per.Size = new System.Drawing.Size(38, 13);
            this.lblN3Per.TabIndex = 167;
            this.lblN3Per.Text = "N3 %";
            // 
            // TxtN2Per
            // 
            this.TxtN2Per.BackColor = System.Drawing.Color.White;
            this.TxtN2Per.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtN2Per.ForeColor = System.Drawing.Color.Black;
            this.TxtN2Per.Location = new System.Drawing.Point(779, 33);
            this.TxtN2Per.Name = "TxtN2Per";
            this.TxtN2Per.Size = new System.Drawing.Size(49, 21);
            this.TxtN2Per.TabIndex = 39;
            this.TxtN2Per.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtN2Per.TextChanged += new System.EventHandler(this.TxtN2Per_TextChanged);
            this.TxtN2Per.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtN2Per_KeyPress);
            // 
            // lblN2Per
            // 
            this.lblN2Per.AutoSize = true;
            this.lblN2Per.BackColor = System.Drawing.Color.Transparent;
            this.lblN2Per.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblN2Per.Location = new System.Drawing.Point(737, 37);
            this.lblN2Per.Name = "lblN2Per";
            this.lblN2Per.Size = new System.Drawing.Size(38, 13);
            this.lblN2Per.TabIndex = 165;
            this.lblN2Per.Text = "N2 %";
            // 
            // TxtN1Per
            // 
            this.TxtN1Per.BackColor = System.Drawing.Color.White;
            this.TxtN1Per.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TxtN1Per.ForeColor = System.Drawing.Color.Black;
            this.TxtN1Per.Location = new System.Drawing.Point(778, 6);
            this.TxtN1Per.Name = "TxtN1Per";
            this.TxtN1Per.Size = new System.Drawing.Size(49, 21);
            this.TxtN1Per.TabIndex = 36;
            this.TxtN1Per.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TxtN1Per.TextChanged += new System.EventHandler(this.TxtN1Per_TextChanged);
            this.TxtN1Per.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtN1Per_KeyPress);
            // 
            // lblN1Per
            // 
            this.lblN1Per.AutoSize = true;
            this.lblN1Per.BackColor = System.Drawing.Color.Transparent;
            this.lblN1Per.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblN1Per.Location = new System.Drawing.Point(737, 10);
            this.lblN1Per.Name = "lblN1Per";
            this.lblN1Per.Size = new System.Drawing.Size(38, 13);
            this.lblN1Per.TabIndex = 163;
            this.lblN1Per.Text = "N1 %";
            // 
            // cboThirdNomineeName
            // 
            this.cboThirdNomineeName.BackColor = System.Drawing.Color.White;
            this.cboThirdNomineeName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboThirdNomineeName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboThirdNomineeName.ForeColor = System.Drawing.Color.Black;
            this.cboThirdNomineeName.FormattingEnabled = true;
            this.cboThirdNomineeName.Location = new System.Drawing.Point(246, 61);
            this.cboThirdNomineeName.Name = "cboThirdNomineeName";
            this.cboThirdNomineeName.Size = new System.Drawing.Size(181, 21);
            this.cboThirdNomineeName.TabIndex = 40;
            this.cboThirdNomineeName.SelectedIndexChanged += new System.EventHandler(this.cboThirdNomineeName_SelectedIndexChanged);
            // 
            // lbThirdNomineeRel
            // 
            this.lbThirdNomineeRel.AutoSize = true;
            this.lbThirdNomineeRel.BackColor = System.Drawing.Color.Transparent;
            this.lbThirdNomineeRel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbThirdNomineeRel.Location = new System.Drawing.Point(441, 65);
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
            this.lblThirdNomineeName.Location = new System.Drawing.Point(165, 64);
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
            this.cboSecondNomineeNme.Location = new System.Drawing.Point(246, 33);
            this.cboSecondNomineeNme.Name = "cboSecondNomineeNme";
            this.cboSecondNomineeNme.Size = new System.Drawing.Size(181, 21);
            this.cboSecondNomineeNme.TabIndex = 37;
            this.cboSecondNomineeNme.SelectedIndexChanged += new System.EventHandler(this.cboSecondNomineeNme_SelectedIndexChanged);
            // 
            // lbSecondNomineeRel
            // 
            this.lbSecondNomineeRel.AutoSize = true;
            this.lbSecondNomineeRel.BackColor = System.Drawing.Color.Transparent;
            this.lbSecondNomineeRel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbSecondNomineeRel.Location = new System.Drawing.Point(441, 37);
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
            this.lblsecondNomineeName.Location = new System.Drawing.Point(165, 36);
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
            this.cboFirstNomineeName.Location = new System.Drawing.Point(246, 5);
            this.cboFirstNomineeName.Name = "cboFirstNomineeName";
            this.cboFirstNomineeName.Size = new System.Drawing.Size(181, 21);
            this.cboFirstNomineeName.TabIndex = 34;
            this.cboFirstNomineeName.SelectedIndexChanged += new System.EventHandler(this.cboFirstNomineeName_SelectedIndexChanged);
            // 
            // lbfirstNomineeRel
            // 
            this.lbfirstNomineeRel.AutoSize = true;
            this.lbfirstNomineeRel.BackColor = System.Drawing.Color.Transparent;
            this.lbfirstNomineeRel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbfirstNomineeRel.Location = new System.Drawing.Point(441, 10);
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
            this.lblfirstNomineeName.Location = new System.Drawing.Point(165, 9);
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
            this.rdbNomineeNo.Location = new System.Drawing.Point(385, 87);
            this.rdbNomineeNo.Name = "rdbNomineeNo";
            this.rdbNomineeNo.Size = new System.Drawing.Size(181, 17);
            this.rdbNomineeNo.TabIndex = 28;
            this.rdbNomineeNo.TabStop = true;
            this.rdbNomineeNo.Text = "I do not intend to nominate";
            this.rdbNomineeNo.UseVisualStyleBackColor = false;
            this.rdbNomineeNo.CheckedChanged += new System.EventHandler(this.rdbNomineeNo_CheckedChanged);
            // 
            // rdbNomineeYes
            // 
            this.rdbNomineeYes.AutoSize = true;
            this.rdbNomineeYes.BackColor = System.Drawing.Color.Transparent;
            this.rdbNomineeYes.Location = new System.Drawing.Point(335, 87);
            this.rdbNomineeYes.Name = "rdbNomineeYes";
            this.rdbNomineeYes.Size = new System.Drawing.Size(44, 17);
            this.rdbNomineeYes.TabIndex = 27;
            this.rdbNomineeYes.Text = "Yes";
            this.rdbNomineeYes.UseVisualStyleBackColor = false;
            this.rdbNomineeYes.CheckedChanged += new System.EventHandler(this.rdbNomineeYes_CheckedChanged);
            // 
            // lblNomDetails
            // 
            this.lblNomDetails.AutoSize = true;
            this.lblNomDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblNomDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNomDetails.Location = new System.Drawing.Point(203, 90);
            this.lblNomDetails.Name = "lblNomDetails";
            this.lblNomDetails.Size = new System.Drawing.Size(131, 13);
            this.lblNomDetails.TabIndex = 123;
            this.lblNomDetails.Text = "Add Nominee Details:";
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblErrMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(1, 221);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(36, 13);
            this.lblErrMsg.TabIndex = 212;
            this.lblErrMsg.Text = "Error";
            // 
            // cboHolderType
            // 
            this.cboHolderType.BackColor = System.Drawing.Color.White;
            this.cboHolderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboHolderType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHolderType.ForeColor = System.Drawing.Color.Black;
            this.cboHolderType.FormattingEnabled = true;
            this.cboHolderType.Location = new System.Drawing.Point(322, 65);
            this.cboHolderType.Name = "cboHolderType";
            this.cboHolderType.Size = new System.Drawing.Size(63, 21);
            this.cboHolderType.TabIndex = 22;

            // 
            // lblHoldertype
            // 
            this.lblHoldertype.AutoSize = true;
            this.lblHoldertype.BackColor = System.Drawing.Color.Transparent;
            this.lblHoldertype.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHoldertype.Location = new System.Drawing.Point(248, 69);
            this.lblHoldertype.Name = "lblHoldertype";
            this.lblHoldertype.Size = new System.Drawing.Size(75, 13);
            this.lblHoldertype.TabIndex = 218;
            this.lblHoldertype.Text = "Holder Type";

            // 
            // lblDPName
            // 
            this.lblDPName.AutoSize = true;
            this.lblDPName.BackColor = System.Drawing.Color.Transparent;
            this.lblDPName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDPName.Location = new System.Drawing.Point(2, 108);
            this.lblDPName.Name = "lblDPName";
            this.lblDPName.Size = new System.Drawing.Size(60, 13);
            this.lblDPName.TabIndex = 219;
            this.lblDPName.Text = "DP Name";
            // 
            // cboDPName
            // 
            this.cboDPName.BackColor = System.Drawing.Color.White;
            this.cboDPName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDPName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDPName.ForeColor = System.Drawing.Color.Black;
            this.cboDPName.FormattingEnabled = true;
            this.cboDPName.Location = new System.Drawing.Point(74, 105);
            this.cboDPName.Name = "cboDPName";
            this.cboDPName.Size = new System.Drawing.Size(104, 21);
            this.cboDPName.TabIndex = 220;
            this.cboDPName.SelectedValueChanged += new System.EventHandler(this.cboDPName_SelectedValueChanged);
            this.cboDPName.Click += new System.EventHandler(this.cboDPName_Click);
            // 
            // lblDPDetails
            // 
            this.lblDPDetails.AutoSize = true;
            this.lblDPDetails.BackColor = System.Drawing.Color.Transparent;
            this.lblDPDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDPDetails.Location = new System.Drawing.Point(184, 109);
            this.lblDPDetails.Name = "lblDPDetails";
            this.lblDPDetails.Size = new System.Drawing.Size(66, 13);
            this.lblDPDetails.TabIndex = 221;
            this.lblDPDetails.Text = "DP Details";
            // 
            // cboDPDetails
            // 
            this.cboDPDetails.BackColor = System.Drawing.Color.White;
            this.cboDPDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDPDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDPDetails.ForeColor = System.Drawing.Color.Black;
            this.cboDPDetails.FormattingEnabled = true;
            this.cboDPDetails.Location = new System.Drawing.Point(259, 105);
            this.cboDPDetails.Name = "cboDPDetails";
            this.cboDPDetails.Size = new System.Drawing.Size(165, 21);
            this.cboDPDetails.TabIndex = 222;
            // 
            // lblRemark
            // 
            this.lblRemark.AutoSize = true;
            this.lblRemark.BackColor = System.Drawing.Color.Transparent;
            this.lblRemark.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemark.Location = new System.Drawing.Point(738, 108);
            this.lblRemark.Name = "lblRemark";
            this.lblRemark.Size = new System.Drawing.Size(52, 13);
            this.lblRemark.TabIndex = 42;
            this.lblRemark.Text = "Remark";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(796, 103);
            this.txtRemark.MaxLength = 10;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(164, 21);
            this.txtRemark.TabIndex = 43;
            // 
            // frmMFDOrderEntry
            // 
            this.AcceptButton = this.btnPurcRdm;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(975, 262);
            this.ControlBox = false;
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.cboDPDetails);
            this.Controls.Add(this.lblDPDetails);
            this.Controls.Add(this.cboDPName);
            this.Controls.Add(this.cboHolderType);
            this.Controls.Add(this.lblHoldertype);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.pnlNominee);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.cboBankName);
            this.Controls.Add(this.lblExitLoad);
            this.Controls.Add(this.lblExitLOadName);
            this.Controls.Add(this.chkRetain);
            this.Controls.Add(this.txtAMCName);
            this.Controls.Add(this.lblAMCName);
            this.Controls.Add(this.txtFaceVal);
            this.Controls.Add(this.lblFaceValue);
            this.Controls.Add(this.txtNavDate);
            this.Controls.Add(this.lblNavDate);
            this.Controls.Add(this.btnHold);
            this.Controls.Add(this.cboBankDetails);
            this.Controls.Add(this.rdbNomineeNo);
            this.Controls.Add(this.lblBankDetails);
            this.Controls.Add(this.rdbNomineeYes);
            this.Controls.Add(this.lblNomDetails);
            this.Controls.Add(this.cboSettType);
            this.Controls.Add(this.lblSettType);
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
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPurcRdm);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.lblClientId);
            this.Controls.Add(this.cboPurcRdm);
            this.Controls.Add(this.lblPurcRdm);
            this.Controls.Add(this.pnlRedeem);
            this.Controls.Add(this.pnlPurchase);
            this.Controls.Add(this.txtSchID);
            this.Controls.Add(this.lblSchId);
            this.Controls.Add(this.lblDPName);
            this.Controls.Add(this.lblBankName);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "frmMFDOrderEntry";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmMFDOrderEntry";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMFDOrderEntry_FormClosed);
            this.Load += new System.EventHandler(this.frmMFDOrderEntry_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMFDOrderEntry_MouseMove);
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
