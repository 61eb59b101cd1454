using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmNewOrderInstruction : Form
    {
        /// <summary>
        /// Builds the panel; pnlNormal and pnlSpread share one location, only pnlNormal starts
        /// visible.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            lblMktType = new System.Windows.Forms.Label();
            cboMktType = new System.Windows.Forms.ComboBox();
            lblExchange = new System.Windows.Forms.Label();
            cboExchange = new System.Windows.Forms.ComboBox();
            lblInstrument = new System.Windows.Forms.Label();
            cboInstrument = new System.Windows.Forms.ComboBox();
            lblSecurity = new System.Windows.Forms.Label();
            txtSecurity = new System.Windows.Forms.TextBox();
            lblQuantity = new System.Windows.Forms.Label();
            txtQuantity = new System.Windows.Forms.TextBox();
            lblPrice = new System.Windows.Forms.Label();
            txtPrice = new System.Windows.Forms.TextBox();
            lblOIType = new System.Windows.Forms.Label();
            cboOIType = new System.Windows.Forms.ComboBox();
            lblTrgPrice = new System.Windows.Forms.Label();
            txtTriggerPrice = new System.Windows.Forms.TextBox();
            lblDealerId = new System.Windows.Forms.Label();
            txtDealer = new System.Windows.Forms.TextBox();
            chkRetainDealer = new System.Windows.Forms.CheckBox();
            lblDealingInstruction = new System.Windows.Forms.Label();
            txtDealingInstruction = new System.Windows.Forms.TextBox();
            lblProCli = new System.Windows.Forms.Label();
            cboProCli = new System.Windows.Forms.ComboBox();
            lblClientId = new System.Windows.Forms.Label();
            txtClientId = new System.Windows.Forms.TextBox();
            chkRetainClient = new System.Windows.Forms.CheckBox();
            lblProduct = new System.Windows.Forms.Label();
            cboProduct = new System.Windows.Forms.ComboBox();
            lblVwapType = new System.Windows.Forms.Label();
            cboVwapType = new System.Windows.Forms.ComboBox();
            dtpTimeStamp = new System.Windows.Forms.DateTimePicker();
            lblTimeStamp = new System.Windows.Forms.Label();
            lblOINumber = new System.Windows.Forms.Label();
            txtOINumber = new System.Windows.Forms.TextBox();
            chkCarryForward = new System.Windows.Forms.CheckBox();
            btnActiveDealer = new System.Windows.Forms.Button();
            btnRuleEngine = new System.Windows.Forms.Button();
            btnOk = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            lblSide = new System.Windows.Forms.Label();
            cboSide = new System.Windows.Forms.ComboBox();
            lblErrMessage = new System.Windows.Forms.Label();
            lblStrikePrice = new System.Windows.Forms.Label();
            txtStrikePrice = new System.Windows.Forms.TextBox();
            lblOptType = new System.Windows.Forms.Label();
            cboOptType = new System.Windows.Forms.ComboBox();
            pnlNormal = new System.Windows.Forms.Panel();
            lblExpiryDate = new System.Windows.Forms.Label();
            lblNewOIHeading = new System.Windows.Forms.Label();
            tmrNewOI = new System.Windows.Forms.Timer(components);
            chkAutoForward = new System.Windows.Forms.CheckBox();
            lblExpiryDate2 = new System.Windows.Forms.Label();
            pnlSpread = new System.Windows.Forms.Panel();
            cboExpiryDate2 = new System.Windows.Forms.ComboBox();
            dtpExpiryDate = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            pnlNormal.SuspendLayout();
            pnlSpread.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMktType
            // 
            lblMktType.AutoSize = true;
            lblMktType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblMktType.Location = new System.Drawing.Point(10, 22);
            lblMktType.Name = "lblMktType";
            lblMktType.Size = new System.Drawing.Size(41, 13);
            lblMktType.TabIndex = 0;
            lblMktType.Text = "label1";
            // 
            // cboMktType
            // 
            cboMktType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboMktType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cboMktType.FormattingEnabled = true;
            cboMktType.Location = new System.Drawing.Point(10, 37);
            cboMktType.Name = "cboMktType";
            cboMktType.Size = new System.Drawing.Size(43, 21);
            cboMktType.TabIndex = 1;
            cboMktType.SelectedValueChanged += new System.EventHandler(this.cboMktType_SelectedValueChanged);
            // 
            // lblExchange
            // 
            lblExchange.AutoSize = true;
            lblExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblExchange.Location = new System.Drawing.Point(58, 22);
            lblExchange.Name = "lblExchange";
            lblExchange.Size = new System.Drawing.Size(41, 13);
            lblExchange.TabIndex = 2;
            lblExchange.Text = "label1";
            // 
            // cboExchange
            // 
            cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cboExchange.FormattingEnabled = true;
            cboExchange.Location = new System.Drawing.Point(58, 37);
            cboExchange.Name = "cboExchange";
            cboExchange.Size = new System.Drawing.Size(52, 21);
            cboExchange.TabIndex = 2;
            cboExchange.SelectedValueChanged += new System.EventHandler(this.cboExchange_SelectedValueChanged);
            // 
            // lblInstrument
            // 
            lblInstrument.AutoSize = true;
            lblInstrument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblInstrument.Location = new System.Drawing.Point(115, 22);
            lblInstrument.Name = "lblInstrument";
            lblInstrument.Size = new System.Drawing.Size(41, 13);
            lblInstrument.TabIndex = 4;
            lblInstrument.Text = "label1";
            // 
            // cboInstrument
            // 
            cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboInstrument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cboInstrument.FormattingEnabled = true;
            cboInstrument.Location = new System.Drawing.Point(115, 37);
            cboInstrument.Name = "cboInstrument";
            cboInstrument.Size = new System.Drawing.Size(71, 21);
            cboInstrument.TabIndex = 3;
            cboInstrument.SelectedIndexChanged += new System.EventHandler(this.cboInstrument_SelectedIndexChanged);
            cboInstrument.SelectedValueChanged += new System.EventHandler(this.cboInstrument_SelectedValueChanged);
            // 
            // lblSecurity
            // 
            lblSecurity.AutoSize = true;
            lblSecurity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSecurity.Location = new System.Drawing.Point(191, 22);
            lblSecurity.Name = "lblSecurity";
            lblSecurity.Size = new System.Drawing.Size(54, 13);
            lblSecurity.TabIndex = 6;
            lblSecurity.Text = "Security";
            // 
            // txtSecurity
            // 
            txtSecurity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtSecurity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtSecurity.Location = new System.Drawing.Point(191, 37);
            txtSecurity.Name = "txtSecurity";
            txtSecurity.ShortcutsEnabled = false;
            txtSecurity.Size = new System.Drawing.Size(91, 21);
            txtSecurity.TabIndex = 4;
            txtSecurity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSecurity_KeyDown_1);
            txtSecurity.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSecurity_MouseDoubleClick);
            // 
            // lblQuantity
            // 
            lblQuantity.AutoSize = true;
            lblQuantity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblQuantity.Location = new System.Drawing.Point(575, 22);
            lblQuantity.Name = "lblQuantity";
            lblQuantity.Size = new System.Drawing.Size(55, 13);
            lblQuantity.TabIndex = 9;
            lblQuantity.Text = "Quantity";
            // 
            // txtQuantity
            // 
            txtQuantity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtQuantity.Location = new System.Drawing.Point(575, 37);
            txtQuantity.Name = "txtQuantity";
            txtQuantity.ShortcutsEnabled = false;
            txtQuantity.Size = new System.Drawing.Size(82, 21);
            txtQuantity.TabIndex = 10;
            txtQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQuantity_KeyDown);
            txtQuantity.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQuantity_KeyUp);
            txtQuantity.Enter += new System.EventHandler(this.txtQuantity_Enter);
            // 
            // lblPrice
            // 
            lblPrice.AutoSize = true;
            lblPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPrice.Location = new System.Drawing.Point(739, 22);
            lblPrice.Name = "lblPrice";
            lblPrice.Size = new System.Drawing.Size(35, 13);
            lblPrice.TabIndex = 11;
            lblPrice.Text = "Price";
            // 
            // txtPrice
            // 
            txtPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtPrice.Location = new System.Drawing.Point(739, 37);
            txtPrice.Name = "txtPrice";
            txtPrice.ShortcutsEnabled = false;
            txtPrice.Size = new System.Drawing.Size(55, 21);
            txtPrice.TabIndex = 12;
            txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyDown);
            txtPrice.Enter += new System.EventHandler(this.txtPrice_Enter);
            // 
            // lblOIType
            // 
            lblOIType.AutoSize = true;
            lblOIType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblOIType.Location = new System.Drawing.Point(662, 22);
            lblOIType.Name = "lblOIType";
            lblOIType.Size = new System.Drawing.Size(41, 13);
            lblOIType.TabIndex = 13;
            lblOIType.Text = "label1";
            // 
            // cboOIType
            // 
            cboOIType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOIType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cboOIType.FormattingEnabled = true;
            cboOIType.Location = new System.Drawing.Point(662, 37);
            cboOIType.Name = "cboOIType";
            cboOIType.Size = new System.Drawing.Size(72, 21);
            cboOIType.TabIndex = 11;
            cboOIType.SelectedValueChanged += new System.EventHandler(this.cboOIType_SelectedValueChanged);
            // 
            // lblTrgPrice
            // 
            lblTrgPrice.AutoSize = true;
            lblTrgPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTrgPrice.Location = new System.Drawing.Point(799, 22);
            lblTrgPrice.Name = "lblTrgPrice";
            lblTrgPrice.Size = new System.Drawing.Size(41, 13);
            lblTrgPrice.TabIndex = 15;
            lblTrgPrice.Text = "label1";
            // 
            // txtTriggerPrice
            // 
            txtTriggerPrice.Enabled = false;
            txtTriggerPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtTriggerPrice.Location = new System.Drawing.Point(799, 37);
            txtTriggerPrice.Name = "txtTriggerPrice";
            txtTriggerPrice.ShortcutsEnabled = false;
            txtTriggerPrice.Size = new System.Drawing.Size(56, 21);
            txtTriggerPrice.TabIndex = 13;
            txtTriggerPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblDealerId
            // 
            lblDealerId.AutoSize = true;
            lblDealerId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDealerId.Location = new System.Drawing.Point(10, 64);
            lblDealerId.Name = "lblDealerId";
            lblDealerId.Size = new System.Drawing.Size(41, 13);
            lblDealerId.TabIndex = 17;
            lblDealerId.Text = "label2";
            // 
            // txtDealer
            // 
            txtDealer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtDealer.Location = new System.Drawing.Point(10, 79);
            txtDealer.Name = "txtDealer";
            txtDealer.ShortcutsEnabled = false;
            txtDealer.Size = new System.Drawing.Size(67, 21);
            txtDealer.TabIndex = 14;
            txtDealer.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtDealer_MouseDoubleClick);
            // 
            // chkRetainDealer
            // 
            chkRetainDealer.AutoSize = true;
            chkRetainDealer.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkRetainDealer.Location = new System.Drawing.Point(63, 101);
            chkRetainDealer.Name = "chkRetainDealer";
            chkRetainDealer.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkRetainDealer.Size = new System.Drawing.Size(62, 17);
            chkRetainDealer.TabIndex = 15;
            chkRetainDealer.Text = "Retain";
            chkRetainDealer.UseVisualStyleBackColor = true;
            chkRetainDealer.Visible = false;
            chkRetainDealer.CheckedChanged += new System.EventHandler(this.chkRetainDealer_CheckedChanged);
            // 
            // lblDealingInstruction
            // 
            lblDealingInstruction.AutoSize = true;
            lblDealingInstruction.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblDealingInstruction.Location = new System.Drawing.Point(84, 64);
            lblDealingInstruction.Name = "lblDealingInstruction";
            lblDealingInstruction.Size = new System.Drawing.Size(41, 13);
            lblDealingInstruction.TabIndex = 20;
            lblDealingInstruction.Text = "label2";
            // 
            // txtDealingInstruction
            // 
            txtDealingInstruction.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtDealingInstruction.Location = new System.Drawing.Point(84, 79);
            txtDealingInstruction.Name = "txtDealingInstruction";
            txtDealingInstruction.ShortcutsEnabled = false;
            txtDealingInstruction.Size = new System.Drawing.Size(130, 21);
            txtDealingInstruction.TabIndex = 16;
            // 
            // lblProCli
            // 
            lblProCli.AutoSize = true;
            lblProCli.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblProCli.Location = new System.Drawing.Point(221, 64);
            lblProCli.Name = "lblProCli";
            lblProCli.Size = new System.Drawing.Size(41, 13);
            lblProCli.TabIndex = 22;
            lblProCli.Text = "label2";
            // 
            // cboProCli
            // 
            cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboProCli.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cboProCli.FormattingEnabled = true;
            cboProCli.Location = new System.Drawing.Point(221, 79);
            cboProCli.Name = "cboProCli";
            cboProCli.Size = new System.Drawing.Size(50, 21);
            cboProCli.TabIndex = 17;
            cboProCli.SelectedIndexChanged += new System.EventHandler(this.cboProCli_SelectedIndexChanged);
            // 
            // lblClientId
            // 
            lblClientId.AutoSize = true;
            lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblClientId.Location = new System.Drawing.Point(278, 64);
            lblClientId.Name = "lblClientId";
            lblClientId.Size = new System.Drawing.Size(40, 13);
            lblClientId.TabIndex = 24;
            lblClientId.Text = "Client";
            // 
            // txtClientId
            // 
            txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtClientId.Location = new System.Drawing.Point(278, 79);
            txtClientId.Name = "txtClientId";
            txtClientId.ShortcutsEnabled = false;
            txtClientId.Size = new System.Drawing.Size(86, 21);
            txtClientId.TabIndex = 18;
            txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
            txtClientId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyUp);
            // 
            // chkRetainClient
            // 
            chkRetainClient.AutoSize = true;
            chkRetainClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkRetainClient.Location = new System.Drawing.Point(350, 101);
            chkRetainClient.Name = "chkRetainClient";
            chkRetainClient.RightToLeft = System.Windows.Forms.RightToLeft.No;
            chkRetainClient.Size = new System.Drawing.Size(62, 17);
            chkRetainClient.TabIndex = 19;
            chkRetainClient.Text = "Retain";
            chkRetainClient.UseVisualStyleBackColor = true;
            chkRetainClient.CheckedChanged += new System.EventHandler(this.chkRetainClient_CheckedChanged);
            // 
            // lblProduct
            // 
            lblProduct.AutoSize = true;
            lblProduct.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblProduct.Location = new System.Drawing.Point(371, 64);
            lblProduct.Name = "lblProduct";
            lblProduct.Size = new System.Drawing.Size(41, 13);
            lblProduct.TabIndex = 27;
            lblProduct.Text = "label2";
            // 
            // cboProduct
            // 
            cboProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboProduct.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cboProduct.FormattingEnabled = true;
            cboProduct.Location = new System.Drawing.Point(371, 79);
            cboProduct.Name = "cboProduct";
            cboProduct.Size = new System.Drawing.Size(69, 21);
            cboProduct.TabIndex = 20;
            // 
            // lblVwapType
            // 
            lblVwapType.AutoSize = true;
            lblVwapType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblVwapType.Location = new System.Drawing.Point(447, 64);
            lblVwapType.Name = "lblVwapType";
            lblVwapType.Size = new System.Drawing.Size(41, 13);
            lblVwapType.TabIndex = 29;
            lblVwapType.Text = "label2";
            // 
            // cboVwapType
            // 
            cboVwapType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboVwapType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cboVwapType.FormattingEnabled = true;
            cboVwapType.Location = new System.Drawing.Point(447, 79);
            cboVwapType.Name = "cboVwapType";
            cboVwapType.Size = new System.Drawing.Size(93, 21);
            cboVwapType.TabIndex = 21;
            // 
            // dtpTimeStamp
            // 
            dtpTimeStamp.Checked = false;
            dtpTimeStamp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpTimeStamp.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            dtpTimeStamp.Location = new System.Drawing.Point(547, 79);
            dtpTimeStamp.Name = "dtpTimeStamp";
            dtpTimeStamp.Size = new System.Drawing.Size(92, 21);
            dtpTimeStamp.TabIndex = 22;
            // 
            // lblTimeStamp
            // 
            lblTimeStamp.AutoSize = true;
            lblTimeStamp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTimeStamp.Location = new System.Drawing.Point(547, 64);
            lblTimeStamp.Name = "lblTimeStamp";
            lblTimeStamp.Size = new System.Drawing.Size(41, 13);
            lblTimeStamp.TabIndex = 32;
            lblTimeStamp.Text = "label2";
            // 
            // lblOINumber
            // 
            lblOINumber.AutoSize = true;
            lblOINumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblOINumber.Location = new System.Drawing.Point(648, 64);
            lblOINumber.Name = "lblOINumber";
            lblOINumber.Size = new System.Drawing.Size(41, 13);
            lblOINumber.TabIndex = 33;
            lblOINumber.Text = "label2";
            // 
            // txtOINumber
            // 
            txtOINumber.Enabled = false;
            txtOINumber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtOINumber.Location = new System.Drawing.Point(648, 79);
            txtOINumber.Name = "txtOINumber";
            txtOINumber.ShortcutsEnabled = false;
            txtOINumber.Size = new System.Drawing.Size(86, 21);
            txtOINumber.TabIndex = 23;
            // 
            // chkCarryForward
            // 
            chkCarryForward.AutoSize = true;
            chkCarryForward.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chkCarryForward.Location = new System.Drawing.Point(781, 83);
            chkCarryForward.Name = "chkCarryForward";
            chkCarryForward.Size = new System.Drawing.Size(46, 17);
            chkCarryForward.TabIndex = 24;
            chkCarryForward.Text = "C/F";
            chkCarryForward.UseVisualStyleBackColor = true;
            // 
            // btnActiveDealer
            // 
            btnActiveDealer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnActiveDealer.Font = new System.Drawing.Font("Verdana", 8.25F);
            btnActiveDealer.Location = new System.Drawing.Point(477, 106);
            btnActiveDealer.Name = "btnActiveDealer";
            btnActiveDealer.Size = new System.Drawing.Size(90, 27);
            btnActiveDealer.TabIndex = 25;
            btnActiveDealer.Text = "Active&Dealer";
            btnActiveDealer.UseVisualStyleBackColor = true;
            btnActiveDealer.Visible = false;
            btnActiveDealer.Click += new System.EventHandler(this.btnActiveDealer_Click);
            // 
            // btnRuleEngine
            // 
            btnRuleEngine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnRuleEngine.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnRuleEngine.Location = new System.Drawing.Point(573, 106);
            btnRuleEngine.Name = "btnRuleEngine";
            btnRuleEngine.Size = new System.Drawing.Size(90, 27);
            btnRuleEngine.TabIndex = 26;
            btnRuleEngine.Text = "&Rule Engine";
            btnRuleEngine.UseVisualStyleBackColor = true;
            btnRuleEngine.Visible = false;
            btnRuleEngine.Click += new System.EventHandler(this.btnRuleEngine_Click);
            // 
            // btnOk
            // 
            btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnOk.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnOk.Location = new System.Drawing.Point(669, 106);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(90, 27);
            btnOk.TabIndex = 27;
            btnOk.Text = "&Assign";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnCancel.Location = new System.Drawing.Point(765, 106);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(90, 27);
            btnCancel.TabIndex = 28;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblSide
            // 
            lblSide.AutoSize = true;
            lblSide.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblSide.Location = new System.Drawing.Point(523, 22);
            lblSide.Name = "lblSide";
            lblSide.Size = new System.Drawing.Size(29, 13);
            lblSide.TabIndex = 40;
            lblSide.Text = "Buy";
            // 
            // cboSide
            // 
            cboSide.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboSide.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cboSide.FormattingEnabled = true;
            cboSide.Location = new System.Drawing.Point(522, 37);
            cboSide.Name = "cboSide";
            cboSide.Size = new System.Drawing.Size(48, 21);
            cboSide.TabIndex = 9;
            cboSide.SelectedIndexChanged += new System.EventHandler(this.cboSide_SelectedIndexChanged);
            // 
            // lblErrMessage
            // 
            lblErrMessage.ForeColor = System.Drawing.SystemColors.ControlText;
            lblErrMessage.Location = new System.Drawing.Point(10, 117);
            lblErrMessage.Name = "lblErrMessage";
            lblErrMessage.Size = new System.Drawing.Size(461, 14);
            lblErrMessage.TabIndex = 41;
            // 
            // lblStrikePrice
            // 
            lblStrikePrice.AutoSize = true;
            lblStrikePrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblStrikePrice.Location = new System.Drawing.Point(7, 3);
            lblStrikePrice.Name = "lblStrikePrice";
            lblStrikePrice.Size = new System.Drawing.Size(41, 13);
            lblStrikePrice.TabIndex = 2;
            lblStrikePrice.Text = "label1";
            // 
            // txtStrikePrice
            // 
            txtStrikePrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            txtStrikePrice.Location = new System.Drawing.Point(7, 17);
            txtStrikePrice.Name = "txtStrikePrice";
            txtStrikePrice.Size = new System.Drawing.Size(66, 21);
            txtStrikePrice.TabIndex = 6;
            txtStrikePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOptType
            // 
            lblOptType.AutoSize = true;
            lblOptType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblOptType.Location = new System.Drawing.Point(82, 3);
            lblOptType.Name = "lblOptType";
            lblOptType.Size = new System.Drawing.Size(41, 13);
            lblOptType.TabIndex = 4;
            lblOptType.Text = "label1";
            // 
            // cboOptType
            // 
            cboOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboOptType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cboOptType.FormattingEnabled = true;
            cboOptType.Location = new System.Drawing.Point(82, 17);
            cboOptType.Name = "cboOptType";
            cboOptType.Size = new System.Drawing.Size(49, 21);
            cboOptType.TabIndex = 7;
            // 
            // pnlNormal
            // 
            pnlNormal.BackColor = System.Drawing.Color.Transparent;
            pnlNormal.Controls.Add(cboOptType);
            pnlNormal.Controls.Add(txtStrikePrice);
            pnlNormal.Controls.Add(lblOptType);
            pnlNormal.Controls.Add(lblStrikePrice);
            pnlNormal.Enabled = false;
            pnlNormal.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            pnlNormal.Location = new System.Drawing.Point(381, 19);
            pnlNormal.Name = "pnlNormal";
            pnlNormal.Size = new System.Drawing.Size(136, 42);
            pnlNormal.TabIndex = 8;
            // 
            // lblExpiryDate
            // 
            lblExpiryDate.AutoSize = true;
            lblExpiryDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblExpiryDate.Location = new System.Drawing.Point(287, 22);
            lblExpiryDate.Name = "lblExpiryDate";
            lblExpiryDate.Size = new System.Drawing.Size(41, 13);
            lblExpiryDate.TabIndex = 43;
            lblExpiryDate.Text = "label1";
            // 
            // lblNewOIHeading
            // 
            lblNewOIHeading.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            lblNewOIHeading.Location = new System.Drawing.Point(7, 6);
            lblNewOIHeading.Name = "lblNewOIHeading";
            lblNewOIHeading.Size = new System.Drawing.Size(276, 13);
            lblNewOIHeading.TabIndex = 44;
            // 
            // tmrNewOI
            // 
            tmrNewOI.Tick += new System.EventHandler(this.tmrNewOI_Tick);
            // 
            // chkAutoForward
            // 
            chkAutoForward.AutoSize = true;
            chkAutoForward.Checked = true;
            chkAutoForward.CheckState = System.Windows.Forms.CheckState.Checked;
            chkAutoForward.Location = new System.Drawing.Point(781, 63);
            chkAutoForward.Name = "chkAutoForward";
            chkAutoForward.Size = new System.Drawing.Size(74, 18);
            chkAutoForward.TabIndex = 45;
            chkAutoForward.Text = "Auto Fwd";
            chkAutoForward.UseVisualStyleBackColor = true;
            chkAutoForward.Visible = false;
            // 
            // lblExpiryDate2
            // 
            lblExpiryDate2.AutoSize = true;
            lblExpiryDate2.Location = new System.Drawing.Point(5, 2);
            lblExpiryDate2.Name = "lblExpiryDate2";
            lblExpiryDate2.Size = new System.Drawing.Size(35, 14);
            lblExpiryDate2.TabIndex = 1;
            lblExpiryDate2.Text = "label1";
            // 
            // pnlSpread
            // 
            pnlSpread.Controls.Add(cboExpiryDate2);
            pnlSpread.Controls.Add(lblExpiryDate2);
            pnlSpread.Enabled = false;
            pnlSpread.Location = new System.Drawing.Point(381, 19);
            pnlSpread.Name = "pnlSpread";
            pnlSpread.Size = new System.Drawing.Size(136, 42);
            pnlSpread.TabIndex = 8;
            pnlSpread.Visible = false;
            // 
            // cboExpiryDate2
            // 
            cboExpiryDate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cboExpiryDate2.FormattingEnabled = true;
            cboExpiryDate2.Location = new System.Drawing.Point(5, 17);
            cboExpiryDate2.Name = "cboExpiryDate2";
            cboExpiryDate2.Size = new System.Drawing.Size(128, 22);
            cboExpiryDate2.TabIndex = 8;
            // 
            // dtpExpiryDate
            // 
            dtpExpiryDate.BackColorDisabled = System.Drawing.Color.Gainsboro;
            dtpExpiryDate.CalendarFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpExpiryDate.CustomFormat = "dd/MM/yyyy";
            dtpExpiryDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dtpExpiryDate.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            dtpExpiryDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            dtpExpiryDate.Location = new System.Drawing.Point(283, 36);
            dtpExpiryDate.Name = "dtpExpiryDate";
            dtpExpiryDate.ShowUpDown = true;
            dtpExpiryDate.Size = new System.Drawing.Size(99, 21);
            dtpExpiryDate.TabIndex = 5;
            dtpExpiryDate.Value = new System.DateTime(2011, 10, 31, 0, 0, 0, 0);
            dtpExpiryDate.Enter += new System.EventHandler(this.dtpExpiryDate_Enter);
            // 
            // frmNewOrderInstruction
            // 
            AcceptButton = btnOk;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.AliceBlue;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(864, 137);
            ControlBox = false;
            Controls.Add(dtpExpiryDate);
            Controls.Add(lblNewOIHeading);
            Controls.Add(lblErrMessage);
            Controls.Add(cboSide);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(btnRuleEngine);
            Controls.Add(btnActiveDealer);
            Controls.Add(chkCarryForward);
            Controls.Add(txtOINumber);
            Controls.Add(dtpTimeStamp);
            Controls.Add(cboVwapType);
            Controls.Add(cboProduct);
            Controls.Add(txtClientId);
            Controls.Add(cboProCli);
            Controls.Add(txtDealingInstruction);
            Controls.Add(txtDealer);
            Controls.Add(txtTriggerPrice);
            Controls.Add(cboOIType);
            Controls.Add(txtPrice);
            Controls.Add(txtQuantity);
            Controls.Add(txtSecurity);
            Controls.Add(cboInstrument);
            Controls.Add(cboExchange);
            Controls.Add(cboMktType);
            Controls.Add(pnlNormal);
            Controls.Add(pnlSpread);
            Controls.Add(lblExpiryDate);
            Controls.Add(lblSide);
            Controls.Add(lblTrgPrice);
            Controls.Add(lblOIType);
            Controls.Add(lblPrice);
            Controls.Add(lblQuantity);
            Controls.Add(lblSecurity);
            Controls.Add(lblInstrument);
            Controls.Add(lblExchange);
            Controls.Add(lblMktType);
            Controls.Add(chkAutoForward);
            Controls.Add(lblOINumber);
            Controls.Add(lblTimeStamp);
            Controls.Add(lblVwapType);
            Controls.Add(lblProduct);
            Controls.Add(lblClientId);
            Controls.Add(lblProCli);
            Controls.Add(lblDealingInstruction);
            Controls.Add(lblDealerId);
            Controls.Add(chkRetainClient);
            Controls.Add(chkRetainDealer);
            Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            KeyPreview = true;
            Name = "frmNewOrderInstruction";
            Text = "frmNewOrderInstruction";
            Load += new System.EventHandler(this.frmNewOrderInstruction_Load);
            Activated += new System.EventHandler(this.frmNewOrderInstruction_Activated);
            FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmNewOrderInstruction_FormClosed);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmNewOrderInstruction_FormClosing);
            MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmNewOrderInstruction_MouseMove);
            pnlNormal.ResumeLayout(false);
            pnlNormal.PerformLayout();
            pnlSpread.ResumeLayout(false);
            pnlSpread.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
