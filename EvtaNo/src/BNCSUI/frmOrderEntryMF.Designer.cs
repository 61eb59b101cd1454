namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntryMF : System.Windows.Forms.Form
    {
        /// <summary>
        /// Designer-generated; resources.ApplyResources supplies layout and text, so edits belong
        /// in the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderEntryMF));
            lblMinAmt = new System.Windows.Forms.Label();
            txtMaxUnits = new System.Windows.Forms.TextBox();
            txtFacilitatorCode = new System.Windows.Forms.TextBox();
            lblFacilitatorCode = new System.Windows.Forms.Label();
            txtCutOffTime = new System.Windows.Forms.TextBox();
            lblcutoff = new System.Windows.Forms.Label();
            txtMultiplier = new System.Windows.Forms.TextBox();
            lblMultiplier = new System.Windows.Forms.Label();
            txtNavDate = new System.Windows.Forms.TextBox();
            lblNavDate = new System.Windows.Forms.Label();
            txtNavValue = new System.Windows.Forms.TextBox();
            lblNAV = new System.Windows.Forms.Label();
            txtSchemeName = new System.Windows.Forms.TextBox();
            lblSchemeName = new System.Windows.Forms.Label();
            cboSettType = new System.Windows.Forms.ComboBox();
            txtKYC = new System.Windows.Forms.TextBox();
            txtQty = new System.Windows.Forms.TextBox();
            txtAmt = new System.Windows.Forms.TextBox();
            cmdHold = new System.Windows.Forms.Button();
            txtExchClientId = new System.Windows.Forms.TextBox();
            cboBankName = new System.Windows.Forms.ComboBox();
            txtRemarks = new System.Windows.Forms.TextBox();
            cboTxnType = new System.Windows.Forms.ComboBox();
            btnCancel = new System.Windows.Forms.Button();
            btnPurcRdm = new System.Windows.Forms.Button();
            txtClientId = new System.Windows.Forms.TextBox();
            txtFolio = new System.Windows.Forms.TextBox();
            cboTxnMode = new System.Windows.Forms.ComboBox();
            cboPurcRdm = new System.Windows.Forms.ComboBox();
            cboExch = new System.Windows.Forms.ComboBox();
            chkRetain = new System.Windows.Forms.CheckBox();
            lblFolio = new System.Windows.Forms.Label();
            lblDPName = new System.Windows.Forms.Label();
            lblBankName = new System.Windows.Forms.Label();
            lblClientId = new System.Windows.Forms.Label();
            lblPurcRdm = new System.Windows.Forms.Label();
            lblErrMsg = new System.Windows.Forms.Label();
            lblKYC = new System.Windows.Forms.Label();
            lblExch = new System.Windows.Forms.Label();
            lblBankDetails = new System.Windows.Forms.Label();
            lblDPDetails = new System.Windows.Forms.Label();
            lblExchClientID = new System.Windows.Forms.Label();
            lblSettType = new System.Windows.Forms.Label();
            lblQty = new System.Windows.Forms.Label();
            lblAmt = new System.Windows.Forms.Label();
            lblRemarks = new System.Windows.Forms.Label();
            lblTxnType = new System.Windows.Forms.Label();
            lblExitLoad = new System.Windows.Forms.Label();
            lblExitLoadName = new System.Windows.Forms.Label();
            lblSession = new System.Windows.Forms.Label();
            txtSchID = new System.Windows.Forms.TextBox();
            lblSchId = new System.Windows.Forms.Label();
            txtMinUnits = new System.Windows.Forms.TextBox();
            lblTxnMode = new System.Windows.Forms.Label();
            lblMaxUnits = new System.Windows.Forms.Label();
            lblMinUnits = new System.Windows.Forms.Label();
            tmrOrderUnload = new System.Windows.Forms.Timer(components);
            lblMaxAmt = new System.Windows.Forms.Label();
            txtMaxAmount = new System.Windows.Forms.TextBox();
            txtMinAmount = new System.Windows.Forms.TextBox();
            cboDPName = new System.Windows.Forms.ComboBox();
            cboDPDetails = new System.Windows.Forms.ComboBox();
            cboBankDetails = new System.Windows.Forms.ComboBox();
            lblPassword = new System.Windows.Forms.Label();
            txtPassword = new System.Windows.Forms.TextBox();
            lblDpPhysical = new System.Windows.Forms.Label();
            cboDpPhysical = new System.Windows.Forms.ComboBox();
            cboFolio = new System.Windows.Forms.ComboBox();
            panel1 = new System.Windows.Forms.Panel();
            lblSource = new System.Windows.Forms.Label();
            rdoDemat = new System.Windows.Forms.RadioButton();
            rdoPhysical = new System.Windows.Forms.RadioButton();
            cboUCC = new System.Windows.Forms.ComboBox();
            lblUCC = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMinAmt
            // 
            resources.ApplyResources(lblMinAmt, "lblMinAmt");
            lblMinAmt.Name = "lblMinAmt";
            // 
            // txtMaxUnits
            // 
            resources.ApplyResources(txtMaxUnits, "txtMaxUnits");
            txtMaxUnits.Name = "txtMaxUnits";
            // 
            // txtFacilitatorCode
            // 
            txtFacilitatorCode.BackColor = System.Drawing.SystemColors.Window;
            txtFacilitatorCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(txtFacilitatorCode, "txtFacilitatorCode");
            txtFacilitatorCode.ForeColor = System.Drawing.SystemColors.WindowText;
            txtFacilitatorCode.Name = "txtFacilitatorCode";
            txtFacilitatorCode.TextChanged += new System.EventHandler(txtFacilitatorCode_TextChanged);
            // 
            // lblFacilitatorCode
            // 
            resources.ApplyResources(lblFacilitatorCode, "lblFacilitatorCode");
            lblFacilitatorCode.BackColor = System.Drawing.Color.Transparent;
            lblFacilitatorCode.Name = "lblFacilitatorCode";
            // 
            // txtCutOffTime
            // 
            txtCutOffTime.BackColor = System.Drawing.Color.Wheat;
            resources.ApplyResources(txtCutOffTime, "txtCutOffTime");
            txtCutOffTime.Name = "txtCutOffTime";
            // 
            // lblcutoff
            // 
            resources.ApplyResources(lblcutoff, "lblcutoff");
            lblcutoff.Name = "lblcutoff";
            // 
            // txtMultiplier
            // 
            resources.ApplyResources(txtMultiplier, "txtMultiplier");
            txtMultiplier.Name = "txtMultiplier";
            // 
            // lblMultiplier
            // 
            resources.ApplyResources(lblMultiplier, "lblMultiplier");
            lblMultiplier.Name = "lblMultiplier";
            // 
            // txtNavDate
            // 
            resources.ApplyResources(txtNavDate, "txtNavDate");
            txtNavDate.Name = "txtNavDate";
            // 
            // lblNavDate
            // 
            resources.ApplyResources(lblNavDate, "lblNavDate");
            lblNavDate.Name = "lblNavDate";
            // 
            // txtNavValue
            // 
            resources.ApplyResources(txtNavValue, "txtNavValue");
            txtNavValue.Name = "txtNavValue";
            // 
            // lblNAV
            // 
            resources.ApplyResources(lblNAV, "lblNAV");
            lblNAV.Name = "lblNAV";
            // 
            // txtSchemeName
            // 
            resources.ApplyResources(txtSchemeName, "txtSchemeName");
            txtSchemeName.Name = "txtSchemeName";
            txtSchemeName.Enter += new System.EventHandler(txtSchemeName_Enter);
            // 
            // lblSchemeName
            // 
            resources.ApplyResources(lblSchemeName, "lblSchemeName");
            lblSchemeName.Name = "lblSchemeName";
            // 
            // cboSettType
            // 
            cboSettType.BackColor = System.Drawing.SystemColors.Window;
            cboSettType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(cboSettType, "cboSettType");
            cboSettType.ForeColor = System.Drawing.SystemColors.WindowText;
            cboSettType.FormattingEnabled = true;
            cboSettType.Name = "cboSettType";
            cboSettType.SelectedValueChanged += new System.EventHandler(cboSettType_SelectedValueChanged);
            // 
            // txtKYC
            // 
            txtKYC.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(txtKYC, "txtKYC");
            txtKYC.ForeColor = System.Drawing.SystemColors.WindowText;
            txtKYC.Name = "txtKYC";
            // 
            // txtQty
            // 
            txtQty.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(txtQty, "txtQty");
            txtQty.Name = "txtQty";
            txtQty.TextChanged += new System.EventHandler(txtQty_TextChanged);
            txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(txtQty_KeyDown);
            txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtQty_KeyPress);
            // 
            // txtAmt
            // 
            txtAmt.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(txtAmt, "txtAmt");
            txtAmt.Name = "txtAmt";
            txtAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(txtAmt_KeyDown);
            txtAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtAmt_KeyPress);
            // 
            // cmdHold
            // 
            cmdHold.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(cmdHold, "cmdHold");
            cmdHold.Name = "cmdHold";
            cmdHold.UseVisualStyleBackColor = false;
            cmdHold.Click += new System.EventHandler(cmdHold_Click);
            // 
            // txtExchClientId
            // 
            txtExchClientId.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(txtExchClientId, "txtExchClientId");
            txtExchClientId.ForeColor = System.Drawing.SystemColors.WindowText;
            txtExchClientId.Name = "txtExchClientId";
            // 
            // cboBankName
            // 
            cboBankName.BackColor = System.Drawing.SystemColors.Window;
            cboBankName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(cboBankName, "cboBankName");
            cboBankName.FormattingEnabled = true;
            cboBankName.Name = "cboBankName";
            cboBankName.SelectedValueChanged += new System.EventHandler(cboBankName_SelectedValueChanged);
            cboBankName.Click += new System.EventHandler(cboBankName_Click);
            // 
            // txtRemarks
            // 
            txtRemarks.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(txtRemarks, "txtRemarks");
            txtRemarks.Name = "txtRemarks";
            // 
            // cboTxnType
            // 
            cboTxnType.BackColor = System.Drawing.SystemColors.Window;
            cboTxnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(cboTxnType, "cboTxnType");
            cboTxnType.FormattingEnabled = true;
            cboTxnType.Name = "cboTxnType";
            cboTxnType.SelectedIndexChanged += new System.EventHandler(cboTxnType_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            btnCancel.BackColor = System.Drawing.Color.Transparent;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            // 
            // btnPurcRdm
            // 
            btnPurcRdm.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(btnPurcRdm, "btnPurcRdm");
            btnPurcRdm.Name = "btnPurcRdm";
            btnPurcRdm.UseVisualStyleBackColor = false;
            btnPurcRdm.Click += new System.EventHandler(btnPurcRdm_Click);
            // 
            // txtClientId
            // 
            txtClientId.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(txtClientId, "txtClientId");
            txtClientId.ForeColor = System.Drawing.SystemColors.WindowText;
            txtClientId.Name = "txtClientId";
            txtClientId.TextChanged += new System.EventHandler(txtClientId_TextChanged);
            txtClientId.DoubleClick += new System.EventHandler(txtClientId_DoubleClick);
            txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(txtClientId_KeyDown);
            txtClientId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtClientId_KeyPress);
            txtClientId.Leave += new System.EventHandler(txtClientId_Leave);
            // 
            // txtFolio
            // 
            txtFolio.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(txtFolio, "txtFolio");
            txtFolio.Name = "txtFolio";
            // 
            // cboTxnMode
            // 
            cboTxnMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(cboTxnMode, "cboTxnMode");
            cboTxnMode.FormattingEnabled = true;
            cboTxnMode.Name = "cboTxnMode";
            cboTxnMode.SelectedValueChanged += new System.EventHandler(cboTxnMode_SelectedValueChanged);
            // 
            // cboPurcRdm
            // 
            cboPurcRdm.BackColor = System.Drawing.SystemColors.Window;
            cboPurcRdm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(cboPurcRdm, "cboPurcRdm");
            cboPurcRdm.ForeColor = System.Drawing.SystemColors.WindowText;
            cboPurcRdm.FormattingEnabled = true;
            cboPurcRdm.Name = "cboPurcRdm";
            cboPurcRdm.SelectedIndexChanged += new System.EventHandler(cboPurcRdm_SelectedIndexChanged);
            cboPurcRdm.SelectedValueChanged += new System.EventHandler(cboPurcRdm_SelectedValueChanged);
            // 
            // cboExch
            // 
            cboExch.BackColor = System.Drawing.SystemColors.Window;
            cboExch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(cboExch, "cboExch");
            cboExch.ForeColor = System.Drawing.SystemColors.WindowText;
            cboExch.FormattingEnabled = true;
            cboExch.Name = "cboExch";
            cboExch.SelectedValueChanged += new System.EventHandler(cboExch_SelectedValueChanged);
            cboExch.Click += new System.EventHandler(cboExch_Click);
            // 
            // chkRetain
            // 
            resources.ApplyResources(chkRetain, "chkRetain");
            chkRetain.BackColor = System.Drawing.Color.Transparent;
            chkRetain.Name = "chkRetain";
            chkRetain.UseVisualStyleBackColor = false;
            chkRetain.CheckedChanged += new System.EventHandler(chkRetain_CheckedChanged);
            // 
            // lblFolio
            // 
            resources.ApplyResources(lblFolio, "lblFolio");
            lblFolio.BackColor = System.Drawing.Color.Transparent;
            lblFolio.Name = "lblFolio";
            // 
            // lblDPName
            // 
            resources.ApplyResources(lblDPName, "lblDPName");
            lblDPName.BackColor = System.Drawing.Color.Transparent;
            lblDPName.Name = "lblDPName";
            // 
            // lblBankName
            // 
            resources.ApplyResources(lblBankName, "lblBankName");
            lblBankName.BackColor = System.Drawing.Color.Transparent;
            lblBankName.Name = "lblBankName";
            // 
            // lblClientId
            // 
            resources.ApplyResources(lblClientId, "lblClientId");
            lblClientId.BackColor = System.Drawing.Color.Transparent;
            lblClientId.Name = "lblClientId";
            // 
            // lblPurcRdm
            // 
            resources.ApplyResources(lblPurcRdm, "lblPurcRdm");
            lblPurcRdm.BackColor = System.Drawing.Color.Transparent;
            lblPurcRdm.Name = "lblPurcRdm";
            // 
            // lblErrMsg
            // 
            lblErrMsg.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(lblErrMsg, "lblErrMsg");
            lblErrMsg.ForeColor = System.Drawing.Color.Red;
            lblErrMsg.Name = "lblErrMsg";
            // 
            // lblKYC
            // 
            resources.ApplyResources(lblKYC, "lblKYC");
            lblKYC.BackColor = System.Drawing.Color.Transparent;
            lblKYC.Name = "lblKYC";
            // 
            // lblExch
            // 
            resources.ApplyResources(lblExch, "lblExch");
            lblExch.BackColor = System.Drawing.Color.Transparent;
            lblExch.Name = "lblExch";
            lblExch.Click += new System.EventHandler(lblExch_Click);
            // 
            // lblBankDetails
            // 
            resources.ApplyResources(lblBankDetails, "lblBankDetails");
            lblBankDetails.BackColor = System.Drawing.Color.Transparent;
            lblBankDetails.Name = "lblBankDetails";
            lblBankDetails.Click += new System.EventHandler(lblBankDetails_Click);
            // 
            // lblDPDetails
            // 
            resources.ApplyResources(lblDPDetails, "lblDPDetails");
            lblDPDetails.BackColor = System.Drawing.Color.Transparent;
            lblDPDetails.Name = "lblDPDetails";
            // 
            // lblExchClientID
            // 
            resources.ApplyResources(lblExchClientID, "lblExchClientID");
            lblExchClientID.BackColor = System.Drawing.Color.Transparent;
            lblExchClientID.Name = "lblExchClientID";
            // 
            // lblSettType
            // 
            resources.ApplyResources(lblSettType, "lblSettType");
            lblSettType.BackColor = System.Drawing.Color.Transparent;
            lblSettType.Name = "lblSettType";
            // 
            // lblQty
            // 
            resources.ApplyResources(lblQty, "lblQty");
            lblQty.BackColor = System.Drawing.Color.Transparent;
            lblQty.Name = "lblQty";
            // 
            // lblAmt
            // 
            resources.ApplyResources(lblAmt, "lblAmt");
            lblAmt.BackColor = System.Drawing.Color.Transparent;
            lblAmt.Name = "lblAmt";
            // 
            // lblRemarks
            // 
            resources.ApplyResources(lblRemarks, "lblRemarks");
            lblRemarks.BackColor = System.Drawing.Color.Transparent;
            lblRemarks.Name = "lblRemarks";
            // 
            // lblTxnType
            // 
            resources.ApplyResources(lblTxnType, "lblTxnType");
            lblTxnType.BackColor = System.Drawing.Color.Transparent;
            lblTxnType.Name = "lblTxnType";
            // 
            // lblExitLoad
            // 
            resources.ApplyResources(lblExitLoad, "lblExitLoad");
            lblExitLoad.BackColor = System.Drawing.Color.Transparent;
            lblExitLoad.Name = "lblExitLoad";
            // 
            // lblExitLoadName
            // 
            resources.ApplyResources(lblExitLoadName, "lblExitLoadName");
            lblExitLoadName.BackColor = System.Drawing.Color.Transparent;
            lblExitLoadName.Name = "lblExitLoadName";
            // 
            // lblSession
            // 
            resources.ApplyResources(lblSession, "lblSession");
            lblSession.BackColor = System.Drawing.Color.Transparent;
            lblSession.Name = "lblSession";
            // 
            // txtSchID
            // 
            txtSchID.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(txtSchID, "txtSchID");
            txtSchID.ForeColor = System.Drawing.SystemColors.WindowText;
            txtSchID.Name = "txtSchID";
            txtSchID.TextChanged += new System.EventHandler(txtSchID_TextChanged);
            txtSchID.DoubleClick += new System.EventHandler(txtSchID_DoubleClick);
            txtSchID.KeyDown += new System.Windows.Forms.KeyEventHandler(txtSchID_KeyDown);
            txtSchID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtSchID_KeyPress);
            // 
            // lblSchId
            // 
            resources.ApplyResources(lblSchId, "lblSchId");
            lblSchId.BackColor = System.Drawing.Color.Transparent;
            lblSchId.Name = "lblSchId";
            // 
            // txtMinUnits
            // 
            resources.ApplyResources(txtMinUnits, "txtMinUnits");
            txtMinUnits.Name = "txtMinUnits";
            // 
            // lblTxnMode
            // 
            resources.ApplyResources(lblTxnMode, "lblTxnMode");
            lblTxnMode.BackColor = System.Drawing.Color.Transparent;
            lblTxnMode.Name = "lblTxnMode";
            // 
            // lblMaxUnits
            // 
            resources.ApplyResources(lblMaxUnits, "lblMaxUnits");
            lblMaxUnits.Name = "lblMaxUnits";
            // 
            // lblMinUnits
            // 
            resources.ApplyResources(lblMinUnits, "lblMinUnits");
            lblMinUnits.Name = "lblMinUnits";
            // 
            // tmrOrderUnload
            // 
            tmrOrderUnload.Interval = 30000;
            tmrOrderUnload.Tick += new System.EventHandler(tmrOrderUnload_Tick);
            // 
            // lblMaxAmt
            // 
            resources.ApplyResources(lblMaxAmt, "lblMaxAmt");
            lblMaxAmt.Name = "lblMaxAmt";
            // 
            // txtMaxAmount
            // 
            resources.ApplyResources(txtMaxAmount, "txtMaxAmount");
            txtMaxAmount.Name = "txtMaxAmount";
            // 
            // txtMinAmount
            // 
            resources.ApplyResources(txtMinAmount, "txtMinAmount");
            txtMinAmount.Name = "txtMinAmount";
            // 
            // cboDPName
            // 
            cboDPName.BackColor = System.Drawing.SystemColors.Window;
            cboDPName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(cboDPName, "cboDPName");
            cboDPName.FormattingEnabled = true;
            cboDPName.Name = "cboDPName";
            cboDPName.SelectedValueChanged += new System.EventHandler(cboDPName_SelectedValueChanged);
            cboDPName.Click += new System.EventHandler(cboDPName_Click);
            // 
            // cboDPDetails
            // 
            cboDPDetails.BackColor = System.Drawing.SystemColors.Window;
            cboDPDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(cboDPDetails, "cboDPDetails");
            cboDPDetails.FormattingEnabled = true;
            cboDPDetails.Name = "cboDPDetails";
            cboDPDetails.SelectedIndexChanged += new System.EventHandler(cboDPDetails_SelectedIndexChanged);
            // 
            // cboBankDetails
            // 
            cboBankDetails.BackColor = System.Drawing.SystemColors.Window;
            cboBankDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(cboBankDetails, "cboBankDetails");
            cboBankDetails.FormattingEnabled = true;
            cboBankDetails.Name = "cboBankDetails";
            // 
            // lblPassword
            // 
            resources.ApplyResources(lblPassword, "lblPassword");
            lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            resources.ApplyResources(txtPassword, "txtPassword");
            txtPassword.Name = "txtPassword";
            // 
            // lblDpPhysical
            // 
            resources.ApplyResources(lblDpPhysical, "lblDpPhysical");
            lblDpPhysical.BackColor = System.Drawing.Color.Transparent;
            lblDpPhysical.Name = "lblDpPhysical";
            // 
            // cboDpPhysical
            // 
            cboDpPhysical.FormattingEnabled = true;
            resources.ApplyResources(cboDpPhysical, "cboDpPhysical");
            cboDpPhysical.Name = "cboDpPhysical";
            cboDpPhysical.SelectedIndexChanged += new System.EventHandler(cboDpPhysical_SelectedIndexChanged);
            // 
            // cboFolio
            // 
            cboFolio.BackColor = System.Drawing.Color.White;
            cboFolio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(cboFolio, "cboFolio");
            cboFolio.ForeColor = System.Drawing.Color.Black;
            cboFolio.FormattingEnabled = true;
            cboFolio.Name = "cboFolio";
            cboFolio.SelectedIndexChanged += new System.EventHandler(cboFolio_SelectedIndexChanged);
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Transparent;
            panel1.Controls.Add(lblSource);
            panel1.Controls.Add(rdoDemat);
            panel1.Controls.Add(rdoPhysical);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            // 
            // lblSource
            // 
            resources.ApplyResources(lblSource, "lblSource");
            lblSource.BackColor = System.Drawing.Color.Transparent;
            lblSource.Name = "lblSource";
            // 
            // rdoDemat
            // 
            resources.ApplyResources(rdoDemat, "rdoDemat");
            rdoDemat.Name = "rdoDemat";
            rdoDemat.TabStop = true;
            rdoDemat.UseVisualStyleBackColor = true;
            rdoDemat.CheckedChanged += new System.EventHandler(rdoDemat_CheckedChanged);
            // 
            // rdoPhysical
            // 
            resources.ApplyResources(rdoPhysical, "rdoPhysical");
            rdoPhysical.Name = "rdoPhysical";
            rdoPhysical.TabStop = true;
            rdoPhysical.UseVisualStyleBackColor = true;
            rdoPhysical.CheckedChanged += new System.EventHandler(rdoPhysical_CheckedChanged);
            // 
            // cboUCC
            // 
            cboUCC.BackColor = System.Drawing.Color.White;
            cboUCC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(cboUCC, "cboUCC");
            cboUCC.ForeColor = System.Drawing.Color.Black;
            cboUCC.FormattingEnabled = true;
            cboUCC.Name = "cboUCC";
            // 
            // lblUCC
            // 
            resources.ApplyResources(lblUCC, "lblUCC");
            lblUCC.BackColor = System.Drawing.Color.Transparent;
            lblUCC.Name = "lblUCC";
            lblUCC.Click += new System.EventHandler(lblUCC_Click);
            // 
            // frmOrderEntryMF
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.AliceBlue;
            ControlBox = false;
            Controls.Add(lblUCC);
            Controls.Add(cboUCC);
            Controls.Add(cboDpPhysical);
            Controls.Add(panel1);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Controls.Add(txtMaxUnits);
            Controls.Add(lblFacilitatorCode);
            Controls.Add(txtCutOffTime);
            Controls.Add(lblcutoff);
            Controls.Add(txtMultiplier);
            Controls.Add(lblMultiplier);
            Controls.Add(txtNavDate);
            Controls.Add(lblNavDate);
            Controls.Add(txtNavValue);
            Controls.Add(lblNAV);
            Controls.Add(txtSchemeName);
            Controls.Add(lblSchemeName);
            Controls.Add(cboSettType);
            Controls.Add(txtKYC);
            Controls.Add(txtQty);
            Controls.Add(txtAmt);
            Controls.Add(cmdHold);
            Controls.Add(txtExchClientId);
            Controls.Add(txtRemarks);
            Controls.Add(cboTxnType);
            Controls.Add(btnCancel);
            Controls.Add(btnPurcRdm);
            Controls.Add(txtClientId);
            Controls.Add(cboTxnMode);
            Controls.Add(cboPurcRdm);
            Controls.Add(cboExch);
            Controls.Add(chkRetain);
            Controls.Add(lblClientId);
            Controls.Add(lblPurcRdm);
            Controls.Add(lblErrMsg);
            Controls.Add(lblKYC);
            Controls.Add(lblExch);
            Controls.Add(lblBankDetails);
            Controls.Add(lblDPDetails);
            Controls.Add(lblExchClientID);
            Controls.Add(lblSettType);
            Controls.Add(lblQty);
            Controls.Add(lblAmt);
            Controls.Add(lblRemarks);
            Controls.Add(lblTxnType);
            Controls.Add(lblExitLoad);
            Controls.Add(lblExitLoadName);
            Controls.Add(lblSession);
            Controls.Add(txtSchID);
            Controls.Add(lblSchId);
            Controls.Add(lblTxnMode);
            Controls.Add(lblMaxUnits);
            Controls.Add(lblMaxAmt);
            Controls.Add(txtMaxAmount);
            Controls.Add(cboBankDetails);
            Controls.Add(txtFacilitatorCode);
            Controls.Add(cboFolio);
            Controls.Add(txtFolio);
            Controls.Add(lblDPName);
            Controls.Add(lblBankName);
            Controls.Add(cboDPName);
            Controls.Add(txtMinUnits);
            Controls.Add(txtMinAmount);
            Controls.Add(lblMinAmt);
            Controls.Add(lblMinUnits);
            Controls.Add(lblDpPhysical);
            Controls.Add(lblFolio);
            Controls.Add(cboDPDetails);
            Controls.Add(cboBankName);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "frmOrderEntryMF";
            ShowInTaskbar = false;
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(frmOrderEntry_FormClosed);
            Load += new System.EventHandler(frmOrderEntry_Load);
            EnabledChanged += new System.EventHandler(frmOrderEntry_EnabledChanged);
            KeyDown += new System.Windows.Forms.KeyEventHandler(frmOrderEntry_KeyDown);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private delegate void DelegateCrosThreading(byte[] data);
        private delegate void ORSResp(byte[] pRelayDataReceived);
        public delegate void PopulateBankDpDetails();
    }
}
