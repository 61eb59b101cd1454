namespace EvtaNo.BNCSUI
{
    partial class frmCoverOrders
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCoverOrders));
            this.grpATOrders = new System.Windows.Forms.GroupBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.txtStkPrc = new System.Windows.Forms.TextBox();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblOptType = new System.Windows.Forms.Label();
            this.btnKnowYourMargin = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnHold = new System.Windows.Forms.Button();
            this.chkRetain = new System.Windows.Forms.CheckBox();
            this.cbobankDetails = new System.Windows.Forms.ComboBox();
            this.cboBankName = new System.Windows.Forms.ComboBox();
            this.cboSettlementType = new System.Windows.Forms.ComboBox();
            this.txtexchclientid = new System.Windows.Forms.TextBox();
            this.cboProductID = new System.Windows.Forms.ComboBox();
            this.txtCustId = new System.Windows.Forms.TextBox();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.cboProClient = new System.Windows.Forms.ComboBox();
            this.txtTriggerPrice = new System.Windows.Forms.TextBox();
            this.txtLeg2Price = new System.Windows.Forms.TextBox();
            this.txtLeg1Price = new System.Windows.Forms.TextBox();
            this.cboLeg2ValidTill = new System.Windows.Forms.ComboBox();
            this.cboLeg1ValidTill = new System.Windows.Forms.ComboBox();
            this.txtDisclQty = new System.Windows.Forms.TextBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.txtExpDate = new System.Windows.Forms.TextBox();
            this.txtSecurityId = new System.Windows.Forms.TextBox();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.cboBookType = new System.Windows.Forms.ComboBox();
            this.cboExchId = new System.Windows.Forms.ComboBox();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.cboOrdType = new System.Windows.Forms.ComboBox();
            this.lblSession = new System.Windows.Forms.Label();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.lblBankDetails = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.lblSettlementType = new System.Windows.Forms.Label();
            this.lblexchclientid = new System.Windows.Forms.Label();
            this.lblProdID = new System.Windows.Forms.Label();
            this.lblCustId = new System.Windows.Forms.Label();
            this.lblClientId = new System.Windows.Forms.Label();
            this.lblPro = new System.Windows.Forms.Label();
            this.lblTriggerPrice = new System.Windows.Forms.Label();
            this.lblLeg2Price = new System.Windows.Forms.Label();
            this.lblLeg1Price = new System.Windows.Forms.Label();
            this.lblOrdValid = new System.Windows.Forms.Label();
            this.lblDisclQty = new System.Windows.Forms.Label();
            this.lblQty = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.lblSecurityId = new System.Windows.Forms.Label();
            this.lblInst = new System.Windows.Forms.Label();
            this.lblMktType = new System.Windows.Forms.Label();
            this.lblExchId = new System.Windows.Forms.Label();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.lblOrdType = new System.Windows.Forms.Label();
            this.tmrResp = new System.Windows.Forms.Timer(this.components);
            this.cboLeg3ValidTill = new System.Windows.Forms.ComboBox();
            this.grpBoxCover = new System.Windows.Forms.GroupBox();
            this.txtTrlLeg1Price = new System.Windows.Forms.TextBox();
            this.lblTrlLeg1Price = new System.Windows.Forms.Label();
            this.txtTrlTgPrice = new System.Windows.Forms.TextBox();
            this.lblTrlLeg2Price = new System.Windows.Forms.Label();
            this.lblTrlTgPrice = new System.Windows.Forms.Label();
            this.txtTrailAmt = new System.Windows.Forms.TextBox();
            this.txtTrlLeg2Price = new System.Windows.Forms.TextBox();
            this.lblTrailAmt = new System.Windows.Forms.Label();
            this.txtLtp = new System.Windows.Forms.TextBox();
            this.lblLtp = new System.Windows.Forms.Label();
            this.txtBookProfit = new System.Windows.Forms.TextBox();
            this.lblBookProfit = new System.Windows.Forms.Label();
            this.grpBoxTrailingSL = new System.Windows.Forms.GroupBox();
            this.lnklblInfo = new System.Windows.Forms.LinkLabel();
            this.ckbTrlType = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx();
            this.lblEmarginDate = new System.Windows.Forms.Label();
            this.dtEmargineDate = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.ckbModifyMkt = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx();
            this.lblDpDetails = new System.Windows.Forms.Label();
            this.cboDpDetails = new System.Windows.Forms.ComboBox();
            this.lblDpName = new System.Windows.Forms.Label();
            this.cboDpName = new System.Windows.Forms.ComboBox();
            this.lbl2LExch = new System.Windows.Forms.Label();
            this.cbo2LExch = new System.Windows.Forms.ComboBox();
            this.lblTransferMode = new System.Windows.Forms.Label();
            this.cboTransferMode = new System.Windows.Forms.ComboBox();
            this.lblUpiId = new System.Windows.Forms.Label();
            this.txtUpiId = new System.Windows.Forms.TextBox();
            this.tmrUpiChecks = new System.Windows.Forms.Timer(this.components);
            this.lnklblBrokDetails = new System.Windows.Forms.LinkLabel();
            this.grpATOrders.SuspendLayout();
            this.grpBoxCover.SuspendLayout();
            this.grpBoxTrailingSL.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpATOrders
            // 
            this.grpATOrders.Controls.Add(this.lblPassword);
            this.grpATOrders.Controls.Add(this.txtPassword);
            resources.ApplyResources(this.grpATOrders, "grpATOrders");
            this.grpATOrders.Name = "grpATOrders";
            this.grpATOrders.TabStop = false;
            this.grpATOrders.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grpATOrders_KeyDown);
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // cboOptType
            // 
            resources.ApplyResources(this.cboOptType, "cboOptType");
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.SelectedIndexChanged += new System.EventHandler(this.cboOptType_SelectedIndexChanged_1);
            // 
            // txtStkPrc
            // 
            this.txtStkPrc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtStkPrc, "txtStkPrc");
            this.txtStkPrc.Name = "txtStkPrc";
            this.txtStkPrc.TextChanged += new System.EventHandler(this.txtStkPrc_TextChanged_1);
            // 
            // lblStrikePrice
            // 
            resources.ApplyResources(this.lblStrikePrice, "lblStrikePrice");
            this.lblStrikePrice.BackColor = System.Drawing.Color.AliceBlue;
            this.lblStrikePrice.Name = "lblStrikePrice";
            // 
            // lblOptType
            // 
            resources.ApplyResources(this.lblOptType, "lblOptType");
            this.lblOptType.Name = "lblOptType";
            // 
            // btnKnowYourMargin
            // 
            this.btnKnowYourMargin.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnKnowYourMargin, "btnKnowYourMargin");
            this.btnKnowYourMargin.Name = "btnKnowYourMargin";
            this.btnKnowYourMargin.UseVisualStyleBackColor = true;
            this.btnKnowYourMargin.Click += new System.EventHandler(this.btnKnowYourMargin_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnHold
            // 
            resources.ApplyResources(this.btnHold, "btnHold");
            this.btnHold.Name = "btnHold";
            this.btnHold.UseVisualStyleBackColor = true;
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            // 
            // chkRetain
            // 
            resources.ApplyResources(this.chkRetain, "chkRetain");
            this.chkRetain.Name = "chkRetain";
            this.chkRetain.UseVisualStyleBackColor = true;
            this.chkRetain.CheckedChanged += new System.EventHandler(this.chkRetain_CheckedChanged);
            // 
            // cbobankDetails
            // 
            resources.ApplyResources(this.cbobankDetails, "cbobankDetails");
            this.cbobankDetails.FormattingEnabled = true;
            this.cbobankDetails.Name = "cbobankDetails";
            // 
            // cboBankName
            // 
            resources.ApplyResources(this.cboBankName, "cboBankName");
            this.cboBankName.FormattingEnabled = true;
            this.cboBankName.Name = "cboBankName";
            this.cboBankName.SelectedIndexChanged += new System.EventHandler(this.cboBankName_SelectedIndexChanged);
            // 
            // cboSettlementType
            // 
            resources.ApplyResources(this.cboSettlementType, "cboSettlementType");
            this.cboSettlementType.FormattingEnabled = true;
            this.cboSettlementType.Name = "cboSettlementType";
            this.cboSettlementType.SelectedIndexChanged += new System.EventHandler(this.cboSettlementType_SelectedIndexChanged);
            // 
            // txtexchclientid
            // 
            this.txtexchclientid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtexchclientid, "txtexchclientid");
            this.txtexchclientid.Name = "txtexchclientid";
            this.txtexchclientid.TextChanged += new System.EventHandler(this.txtexchclientid_TextChanged);
            // 
            // cboProductID
            // 
            resources.ApplyResources(this.cboProductID, "cboProductID");
            this.cboProductID.FormattingEnabled = true;
            this.cboProductID.Name = "cboProductID";
            this.cboProductID.SelectedIndexChanged += new System.EventHandler(this.cboProductID_SelectedIndexChanged);
            // 
            // txtCustId
            // 
            this.txtCustId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtCustId, "txtCustId");
            this.txtCustId.Name = "txtCustId";
            this.txtCustId.TextChanged += new System.EventHandler(this.txtCustId_TextChanged);
            this.txtCustId.DoubleClick += new System.EventHandler(this.txtCustID_DoubleClick);
            this.txtCustId.Enter += new System.EventHandler(this.txtCustID_Enter);
            this.txtCustId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCustID_KeyUp);
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtClientId, "txtClientId");
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            this.txtClientId.DoubleClick += new System.EventHandler(this.txtClientId_DoubleClick);
            this.txtClientId.Enter += new System.EventHandler(this.txtClientId_Enter);
            this.txtClientId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyUp);
            this.txtClientId.LostFocus += new System.EventHandler(this.txtClientId_LostFocus);
            // 
            // cboProClient
            // 
            resources.ApplyResources(this.cboProClient, "cboProClient");
            this.cboProClient.FormattingEnabled = true;
            this.cboProClient.Name = "cboProClient";
            this.cboProClient.SelectedIndexChanged += new System.EventHandler(this.cboProClient_SelectedIndexChanged);
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtTriggerPrice, "txtTriggerPrice");
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.TextChanged += new System.EventHandler(this.txtTriggerPrice_TextChanged);
            this.txtTriggerPrice.Enter += new System.EventHandler(this.txtTriggerPrice_Enter);
            this.txtTriggerPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTriggerPrice_KeyDown);
            this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTriggerPrice_KeyPress);
            this.txtTriggerPrice.Leave += new System.EventHandler(this.txtTriggerPrice_Leave);
            // 
            // txtLeg2Price
            // 
            this.txtLeg2Price.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtLeg2Price, "txtLeg2Price");
            this.txtLeg2Price.Name = "txtLeg2Price";
            this.txtLeg2Price.TextChanged += new System.EventHandler(this.txtLeg2Price_TextChanged);
            this.txtLeg2Price.Enter += new System.EventHandler(this.txtLeg2Price_Enter);
            this.txtLeg2Price.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLeg2Price_KeyDown);
            // 
            // txtLeg1Price
            // 
            this.txtLeg1Price.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtLeg1Price, "txtLeg1Price");
            this.txtLeg1Price.Name = "txtLeg1Price";
            // 
            // cboLeg2ValidTill
            // 
            resources.ApplyResources(this.cboLeg2ValidTill, "cboLeg2ValidTill");
            this.cboLeg2ValidTill.FormattingEnabled = true;
            this.cboLeg2ValidTill.Name = "cboLeg2ValidTill";
            // 
            // cboLeg1ValidTill
            // 
            resources.ApplyResources(this.cboLeg1ValidTill, "cboLeg1ValidTill");
            this.cboLeg1ValidTill.FormattingEnabled = true;
            this.cboLeg1ValidTill.Name = "cboLeg1ValidTill";
            // 
            // txtDisclQty
            // 
            this.txtDisclQty.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtDisclQty, "txtDisclQty");
            this.txtDisclQty.Name = "txtDisclQty";
            this.txtDisclQty.TextChanged += new System.EventHandler(this.txtDisclQty_TextChanged);
            this.txtDisclQty.Enter += new System.EventHandler(this.txtDisclQty_Enter);
            // 
            // txtQty
            // 
            this.txtQty.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtQty, "txtQty");
            this.txtQty.Name = "txtQty";
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            this.txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyDown);
            // 
            // txtExpDate
            // 
            this.txtExpDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtExpDate, "txtExpDate");
            this.txtExpDate.Name = "txtExpDate";
            this.txtExpDate.TextChanged += new System.EventHandler(this.txtExpDate_TextChanged_2);
            // 
            // txtSecurityId
            // 
            this.txtSecurityId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtSecurityId, "txtSecurityId");
            this.txtSecurityId.Name = "txtSecurityId";
            this.txtSecurityId.TextChanged += new System.EventHandler(this.txtSecurityId_TextChanged);
            this.txtSecurityId.Enter += new System.EventHandler(this.txtSecurityId_Enter);
            this.txtSecurityId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSecurityId_KeyDown);
            this.txtSecurityId.Leave += new System.EventHandler(this.txtSecurityId_Leave);
            this.txtSecurityId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSecurityId_MouseDoubleClick);
            // 
            // cboInstrument
            // 
            resources.ApplyResources(this.cboInstrument, "cboInstrument");
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.SelectedIndexChanged += new System.EventHandler(this.cboInstrument_SelectedIndexChanged);
            this.cboInstrument.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboInstrument_MouseClick);
            // 
            // cboBookType
            // 
            resources.ApplyResources(this.cboBookType, "cboBookType");
            this.cboBookType.FormattingEnabled = true;
            this.cboBookType.Name = "cboBookType";
            this.cboBookType.SelectedIndexChanged += new System.EventHandler(this.cboBookType_SelectedIndexChanged);
            // 
            // cboExchId
            // 
            resources.ApplyResources(this.cboExchId, "cboExchId");
            this.cboExchId.FormattingEnabled = true;
            this.cboExchId.Name = "cboExchId";
            this.cboExchId.SelectedIndexChanged += new System.EventHandler(this.cboExchId_SelectedIndexChanged);
            this.cboExchId.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboExchId_MouseClick);
            // 
            // cboBuySell
            // 
            resources.ApplyResources(this.cboBuySell, "cboBuySell");
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
            // 
            // cboOrdType
            // 
            this.cboOrdType.DropDownWidth = 150;
            resources.ApplyResources(this.cboOrdType, "cboOrdType");
            this.cboOrdType.FormattingEnabled = true;
            this.cboOrdType.Name = "cboOrdType";
            this.cboOrdType.SelectedIndexChanged += new System.EventHandler(this.cboOrdType_SelectedIndexChanged);
            this.cboOrdType.Enter += new System.EventHandler(this.cboOrdType_Enter);
            this.cboOrdType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cboOrdType_MouseClick);
            // 
            // lblSession
            // 
            this.lblSession.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.lblSession, "lblSession");
            this.lblSession.Name = "lblSession";
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.lblErrMsg, "lblErrMsg");
            this.lblErrMsg.Name = "lblErrMsg";
            // 
            // lblBankDetails
            // 
            resources.ApplyResources(this.lblBankDetails, "lblBankDetails");
            this.lblBankDetails.BackColor = System.Drawing.Color.AliceBlue;
            this.lblBankDetails.Name = "lblBankDetails";
            // 
            // lblBankName
            // 
            resources.ApplyResources(this.lblBankName, "lblBankName");
            this.lblBankName.BackColor = System.Drawing.Color.AliceBlue;
            this.lblBankName.Name = "lblBankName";
            // 
            // lblSettlementType
            // 
            resources.ApplyResources(this.lblSettlementType, "lblSettlementType");
            this.lblSettlementType.BackColor = System.Drawing.Color.AliceBlue;
            this.lblSettlementType.Name = "lblSettlementType";
            // 
            // lblexchclientid
            // 
            resources.ApplyResources(this.lblexchclientid, "lblexchclientid");
            this.lblexchclientid.BackColor = System.Drawing.Color.AliceBlue;
            this.lblexchclientid.Name = "lblexchclientid";
            // 
            // lblProdID
            // 
            resources.ApplyResources(this.lblProdID, "lblProdID");
            this.lblProdID.BackColor = System.Drawing.Color.AliceBlue;
            this.lblProdID.Name = "lblProdID";
            // 
            // lblCustId
            // 
            resources.ApplyResources(this.lblCustId, "lblCustId");
            this.lblCustId.BackColor = System.Drawing.Color.AliceBlue;
            this.lblCustId.Name = "lblCustId";
            // 
            // lblClientId
            // 
            resources.ApplyResources(this.lblClientId, "lblClientId");
            this.lblClientId.BackColor = System.Drawing.Color.AliceBlue;
            this.lblClientId.Name = "lblClientId";
            // 
            // lblPro
            // 
            resources.ApplyResources(this.lblPro, "lblPro");
            this.lblPro.BackColor = System.Drawing.Color.AliceBlue;
            this.lblPro.Name = "lblPro";
            // 
            // lblTriggerPrice
            // 
            resources.ApplyResources(this.lblTriggerPrice, "lblTriggerPrice");
            this.lblTriggerPrice.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTriggerPrice.Name = "lblTriggerPrice";
            // 
            // lblLeg2Price
            // 
            resources.ApplyResources(this.lblLeg2Price, "lblLeg2Price");
            this.lblLeg2Price.BackColor = System.Drawing.Color.AliceBlue;
            this.lblLeg2Price.Name = "lblLeg2Price";
            // 
            // lblLeg1Price
            // 
            resources.ApplyResources(this.lblLeg1Price, "lblLeg1Price");
            this.lblLeg1Price.BackColor = System.Drawing.Color.AliceBlue;
            this.lblLeg1Price.Name = "lblLeg1Price";
            // 
            // lblOrdValid
            // 
            resources.ApplyResources(this.lblOrdValid, "lblOrdValid");
            this.lblOrdValid.BackColor = System.Drawing.Color.AliceBlue;
            this.lblOrdValid.Name = "lblOrdValid";
            // 
            // lblDisclQty
            // 
            resources.ApplyResources(this.lblDisclQty, "lblDisclQty");
            this.lblDisclQty.BackColor = System.Drawing.Color.AliceBlue;
            this.lblDisclQty.Name = "lblDisclQty";
            // 
            // lblQty
            // 
            resources.ApplyResources(this.lblQty, "lblQty");
            this.lblQty.BackColor = System.Drawing.Color.AliceBlue;
            this.lblQty.Name = "lblQty";
            // 
            // lblExpDate
            // 
            resources.ApplyResources(this.lblExpDate, "lblExpDate");
            this.lblExpDate.BackColor = System.Drawing.Color.AliceBlue;
            this.lblExpDate.Name = "lblExpDate";
            // 
            // lblSecurityId
            // 
            resources.ApplyResources(this.lblSecurityId, "lblSecurityId");
            this.lblSecurityId.BackColor = System.Drawing.Color.AliceBlue;
            this.lblSecurityId.Name = "lblSecurityId";
            // 
            // lblInst
            // 
            resources.ApplyResources(this.lblInst, "lblInst");
            this.lblInst.BackColor = System.Drawing.Color.AliceBlue;
            this.lblInst.Name = "lblInst";
            // 
            // lblMktType
            // 
            resources.ApplyResources(this.lblMktType, "lblMktType");
            this.lblMktType.BackColor = System.Drawing.Color.AliceBlue;
            this.lblMktType.Name = "lblMktType";
            // 
            // lblExchId
            // 
            resources.ApplyResources(this.lblExchId, "lblExchId");
            this.lblExchId.BackColor = System.Drawing.Color.AliceBlue;
            this.lblExchId.Name = "lblExchId";
            // 
            // lblBuySell
            // 
            resources.ApplyResources(this.lblBuySell, "lblBuySell");
            this.lblBuySell.BackColor = System.Drawing.Color.AliceBlue;
            this.lblBuySell.Name = "lblBuySell";
            // 
            // lblOrdType
            // 
            resources.ApplyResources(this.lblOrdType, "lblOrdType");
            this.lblOrdType.BackColor = System.Drawing.Color.AliceBlue;
            this.lblOrdType.Name = "lblOrdType";
            // 
            // tmrResp
            // 
            this.tmrResp.Interval = 30000;
            this.tmrResp.Tick += new System.EventHandler(this.tmrResp_Tick);
            // 
            // cboLeg3ValidTill
            // 
            resources.ApplyResources(this.cboLeg3ValidTill, "cboLeg3ValidTill");
            this.cboLeg3ValidTill.FormattingEnabled = true;
            this.cboLeg3ValidTill.Name = "cboLeg3ValidTill";
            // 
            // grpBoxCover
            // 
            this.grpBoxCover.BackColor = System.Drawing.Color.AliceBlue;
            this.grpBoxCover.Controls.Add(this.txtLeg2Price);
            this.grpBoxCover.Controls.Add(this.lblLeg2Price);
            this.grpBoxCover.Controls.Add(this.lblLeg1Price);
            this.grpBoxCover.Controls.Add(this.txtTriggerPrice);
            this.grpBoxCover.Controls.Add(this.lblTriggerPrice);
            this.grpBoxCover.Controls.Add(this.txtLeg1Price);
            resources.ApplyResources(this.grpBoxCover, "grpBoxCover");
            this.grpBoxCover.Name = "grpBoxCover";
            this.grpBoxCover.TabStop = false;
            // 
            // txtTrlLeg1Price
            // 
            this.txtTrlLeg1Price.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtTrlLeg1Price, "txtTrlLeg1Price");
            this.txtTrlLeg1Price.Name = "txtTrlLeg1Price";
            this.txtTrlLeg1Price.TextChanged += new System.EventHandler(this.txtTrlLeg1Price_TextChanged);
            this.txtTrlLeg1Price.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTrlLeg1Price_KeyPress);
            // 
            // lblTrlLeg1Price
            // 
            resources.ApplyResources(this.lblTrlLeg1Price, "lblTrlLeg1Price");
            this.lblTrlLeg1Price.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTrlLeg1Price.Name = "lblTrlLeg1Price";
            // 
            // txtTrlTgPrice
            // 
            this.txtTrlTgPrice.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtTrlTgPrice, "txtTrlTgPrice");
            this.txtTrlTgPrice.Name = "txtTrlTgPrice";
            this.txtTrlTgPrice.Enter += new System.EventHandler(this.txtTrlTgPrice_Enter);
            this.txtTrlTgPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTrlTgPrice_KeyDown);
            this.txtTrlTgPrice.Leave += new System.EventHandler(this.txtTrlTgPrice_Leave);
            // 
            // lblTrlLeg2Price
            // 
            resources.ApplyResources(this.lblTrlLeg2Price, "lblTrlLeg2Price");
            this.lblTrlLeg2Price.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTrlLeg2Price.Name = "lblTrlLeg2Price";
            // 
            // lblTrlTgPrice
            // 
            resources.ApplyResources(this.lblTrlTgPrice, "lblTrlTgPrice");
            this.lblTrlTgPrice.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTrlTgPrice.Name = "lblTrlTgPrice";
            // 
            // txtTrailAmt
            // 
            this.txtTrailAmt.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtTrailAmt, "txtTrailAmt");
            this.txtTrailAmt.Name = "txtTrailAmt";
            this.txtTrailAmt.TextChanged += new System.EventHandler(this.txtTrailAmt_TextChanged);
            this.txtTrailAmt.Enter += new System.EventHandler(this.txtTrailAmt_Enter);
            this.txtTrailAmt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTrailAmt_KeyDown);
            this.txtTrailAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTrailAmt_KeyPress_1);
            this.txtTrailAmt.Leave += new System.EventHandler(this.txtTrailAmt_Leave);
            // 
            // txtTrlLeg2Price
            // 
            this.txtTrlLeg2Price.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtTrlLeg2Price, "txtTrlLeg2Price");
            this.txtTrlLeg2Price.Name = "txtTrlLeg2Price";
            this.txtTrlLeg2Price.Enter += new System.EventHandler(this.txtTrlLeg2Price_Enter);
            this.txtTrlLeg2Price.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTrlLeg2Price_KeyDown);
            this.txtTrlLeg2Price.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTrlLeg2Price_KeyPress);
            this.txtTrlLeg2Price.Leave += new System.EventHandler(this.txtTrlLeg2Price_Leave);
            // 
            // lblTrailAmt
            // 
            resources.ApplyResources(this.lblTrailAmt, "lblTrailAmt");
            this.lblTrailAmt.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTrailAmt.Name = "lblTrailAmt";
            // 
            // txtLtp
            // 
            this.txtLtp.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtLtp, "txtLtp");
            this.txtLtp.Name = "txtLtp";
            this.txtLtp.TextChanged += new System.EventHandler(this.txtLtp_TextChanged);
            this.txtLtp.Enter += new System.EventHandler(this.txtLtp_Enter);
            this.txtLtp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLtp_KeyDown);
            this.txtLtp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLtp_KeyPress);
            this.txtLtp.Leave += new System.EventHandler(this.txtLtp_Leave);
            // 
            // lblLtp
            // 
            resources.ApplyResources(this.lblLtp, "lblLtp");
            this.lblLtp.BackColor = System.Drawing.Color.AliceBlue;
            this.lblLtp.Name = "lblLtp";
            // 
            // txtBookProfit
            // 
            this.txtBookProfit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtBookProfit, "txtBookProfit");
            this.txtBookProfit.Name = "txtBookProfit";
            this.txtBookProfit.TextChanged += new System.EventHandler(this.txtBookProfit_TextChanged);
            this.txtBookProfit.Enter += new System.EventHandler(this.txtBookProfit_Enter_1);
            this.txtBookProfit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBookProfit_KeyDown);
            this.txtBookProfit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBookProfit_KeyPress);
            this.txtBookProfit.Leave += new System.EventHandler(this.txtBookProfit_Leave);
            // 
            // lblBookProfit
            // 
            resources.ApplyResources(this.lblBookProfit, "lblBookProfit");
            this.lblBookProfit.BackColor = System.Drawing.Color.AliceBlue;
            this.lblBookProfit.Name = "lblBookProfit";
            // 
            // grpBoxTrailingSL
            // 
            this.grpBoxTrailingSL.BackColor = System.Drawing.Color.AliceBlue;
            this.grpBoxTrailingSL.Controls.Add(this.lnklblInfo);
            this.grpBoxTrailingSL.Controls.Add(this.ckbTrlType);
            this.grpBoxTrailingSL.Controls.Add(this.lblBookProfit);
            this.grpBoxTrailingSL.Controls.Add(this.lblLtp);
            this.grpBoxTrailingSL.Controls.Add(this.txtLtp);
            this.grpBoxTrailingSL.Controls.Add(this.lblTrailAmt);
            this.grpBoxTrailingSL.Controls.Add(this.txtTrlLeg2Price);
            this.grpBoxTrailingSL.Controls.Add(this.txtTrailAmt);
            this.grpBoxTrailingSL.Controls.Add(this.lblTrlTgPrice);
            this.grpBoxTrailingSL.Controls.Add(this.lblTrlLeg2Price);
            this.grpBoxTrailingSL.Controls.Add(this.txtTrlTgPrice);
            this.grpBoxTrailingSL.Controls.Add(this.txtBookProfit);
            resources.ApplyResources(this.grpBoxTrailingSL, "grpBoxTrailingSL");
            this.grpBoxTrailingSL.Name = "grpBoxTrailingSL";
            this.grpBoxTrailingSL.TabStop = false;
            // 
            // lnklblInfo
            // 
            resources.ApplyResources(this.lnklblInfo, "lnklblInfo");
            this.lnklblInfo.Name = "lnklblInfo";
            this.lnklblInfo.TabStop = true;
            this.lnklblInfo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblInfo_LinkClicked);
            // 
            // ckbTrlType
            // 
            resources.ApplyResources(this.ckbTrlType, "ckbTrlType");
            this.ckbTrlType.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(226)))));
            this.ckbTrlType.Checked = true;
            this.ckbTrlType.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTrlType.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.ckbTrlType.Name = "ckbTrlType";
            this.ckbTrlType.UseVisualStyleBackColor = true;
            this.ckbTrlType.CheckedChanged += new System.EventHandler(this.ckbTrlType_CheckedChanged);
            // 
            // lblEmarginDate
            // 
            resources.ApplyResources(this.lblEmarginDate, "lblEmarginDate");
            this.lblEmarginDate.Name = "lblEmarginDate";
            // 
            // dtEmargineDate
            // 
            this.dtEmargineDate.BackColorDisabled = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.dtEmargineDate, "dtEmargineDate");
            this.dtEmargineDate.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtEmargineDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEmargineDate.Name = "dtEmargineDate";
            this.dtEmargineDate.ShowUpDown = true;
            // 
            // ckbModifyMkt
            // 
            resources.ApplyResources(this.ckbModifyMkt, "ckbModifyMkt");
            this.ckbModifyMkt.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(250)))), ((int)(((byte)(226)))));
            this.ckbModifyMkt.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.ckbModifyMkt.Name = "ckbModifyMkt";
            this.ckbModifyMkt.UseVisualStyleBackColor = true;
            this.ckbModifyMkt.CheckedChanged += new System.EventHandler(this.ckbModifyMkt_CheckedChanged);
            // 
            // lblDpDetails
            // 
            resources.ApplyResources(this.lblDpDetails, "lblDpDetails");
            this.lblDpDetails.Name = "lblDpDetails";
            // 
            // cboDpDetails
            // 
            this.cboDpDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDpDetails.FormattingEnabled = true;
            resources.ApplyResources(this.cboDpDetails, "cboDpDetails");
            this.cboDpDetails.Name = "cboDpDetails";
            // 
            // lblDpName
            // 
            resources.ApplyResources(this.lblDpName, "lblDpName");
            this.lblDpName.Name = "lblDpName";
            // 
            // cboDpName
            // 
            this.cboDpName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDpName.FormattingEnabled = true;
            resources.ApplyResources(this.cboDpName, "cboDpName");
            this.cboDpName.Name = "cboDpName";
            this.cboDpName.SelectedIndexChanged += new System.EventHandler(this.cboDpName_SelectedIndexChanged);
            // 
            // lbl2LExch
            // 
            this.lbl2LExch.BackColor = System.Drawing.Color.AliceBlue;
            resources.ApplyResources(this.lbl2LExch, "lbl2LExch");
            this.lbl2LExch.Name = "lbl2LExch";
            // 
            // cbo2LExch
            // 
            this.cbo2LExch.FormattingEnabled = true;
            resources.ApplyResources(this.cbo2LExch, "cbo2LExch");
            this.cbo2LExch.Name = "cbo2LExch";
            // 
            // lblTransferMode
            // 
            resources.ApplyResources(this.lblTransferMode, "lblTransferMode");
            this.lblTransferMode.Name = "lblTransferMode";
            // 
            // cboTransferMode
            // 
            this.cboTransferMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransferMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboTransferMode, "cboTransferMode");
            this.cboTransferMode.Name = "cboTransferMode";
            this.cboTransferMode.SelectedIndexChanged += new System.EventHandler(this.cboTransferMode_SelectedIndexChanged);
            // 
            // lblUpiId
            // 
            resources.ApplyResources(this.lblUpiId, "lblUpiId");
            this.lblUpiId.Name = "lblUpiId";
            // 
            // txtUpiId
            // 
            this.txtUpiId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtUpiId, "txtUpiId");
            this.txtUpiId.Name = "txtUpiId";
            // 
            // tmrUpiChecks
            // 
            this.tmrUpiChecks.Interval = 10000;
            this.tmrUpiChecks.Tick += new System.EventHandler(this.tmrUpiChecks_Tick);
            // 
            // lnklblBrokDetails
            // 
            resources.ApplyResources(this.lnklblBrokDetails, "lnklblBrokDetails");
            this.lnklblBrokDetails.Name = "lnklblBrokDetails";
            this.lnklblBrokDetails.TabStop = true;
            this.lnklblBrokDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblBrokDetails_LinkClicked);
            // 
            // frmCoverOrders
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.lnklblBrokDetails);
            this.Controls.Add(this.txtUpiId);
            this.Controls.Add(this.lblUpiId);
            this.Controls.Add(this.cboTransferMode);
            this.Controls.Add(this.lblTransferMode);
            this.Controls.Add(this.lbl2LExch);
            this.Controls.Add(this.cbo2LExch);
            this.Controls.Add(this.lblDpDetails);
            this.Controls.Add(this.cboDpDetails);
            this.Controls.Add(this.lblDpName);
            this.Controls.Add(this.cboDpName);
            this.Controls.Add(this.ckbModifyMkt);
            this.Controls.Add(this.dtEmargineDate);
            this.Controls.Add(this.lblEmarginDate);
            this.Controls.Add(this.lblOrdType);
            this.Controls.Add(this.txtTrlLeg1Price);
            this.Controls.Add(this.cboOptType);
            this.Controls.Add(this.txtStkPrc);
            this.Controls.Add(this.lblTrlLeg1Price);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.cboOrdType);
            this.Controls.Add(this.lblStrikePrice);
            this.Controls.Add(this.lblOptType);
            this.Controls.Add(this.lblBuySell);
            this.Controls.Add(this.btnKnowYourMargin);
            this.Controls.Add(this.lblExchId);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblMktType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblInst);
            this.Controls.Add(this.btnHold);
            this.Controls.Add(this.lblSecurityId);
            this.Controls.Add(this.chkRetain);
            this.Controls.Add(this.lblExpDate);
            this.Controls.Add(this.cbobankDetails);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.cboBankName);
            this.Controls.Add(this.lblDisclQty);
            this.Controls.Add(this.cboSettlementType);
            this.Controls.Add(this.lblOrdValid);
            this.Controls.Add(this.txtexchclientid);
            this.Controls.Add(this.cboProductID);
            this.Controls.Add(this.txtCustId);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.cboProClient);
            this.Controls.Add(this.lblPro);
            this.Controls.Add(this.lblClientId);
            this.Controls.Add(this.lblCustId);
            this.Controls.Add(this.lblProdID);
            this.Controls.Add(this.cboLeg3ValidTill);
            this.Controls.Add(this.lblexchclientid);
            this.Controls.Add(this.cboLeg2ValidTill);
            this.Controls.Add(this.lblSettlementType);
            this.Controls.Add(this.cboLeg1ValidTill);
            this.Controls.Add(this.lblBankName);
            this.Controls.Add(this.txtDisclQty);
            this.Controls.Add(this.lblBankDetails);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblSession);
            this.Controls.Add(this.txtExpDate);
            this.Controls.Add(this.txtSecurityId);
            this.Controls.Add(this.cboBuySell);
            this.Controls.Add(this.cboInstrument);
            this.Controls.Add(this.cboExchId);
            this.Controls.Add(this.cboBookType);
            this.Controls.Add(this.grpBoxTrailingSL);
            this.Controls.Add(this.grpBoxCover);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCoverOrders";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmCoverOrders_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCoverOrders_KeyDown);
            this.LostFocus += new System.EventHandler(this.frm_LostFocus);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmCoverOrders_MouseMove);
            this.grpATOrders.ResumeLayout(false);
            this.grpATOrders.PerformLayout();
            this.grpBoxCover.ResumeLayout(false);
            this.grpBoxCover.PerformLayout();
            this.grpBoxTrailingSL.ResumeLayout(false);
            this.grpBoxTrailingSL.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
