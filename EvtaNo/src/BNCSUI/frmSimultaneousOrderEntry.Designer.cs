namespace EvtaNo.BNCSUI
{
    public partial class frmSimultaneousOrderEntry
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblAcc = new System.Windows.Forms.Label();
            this.txtSecId = new System.Windows.Forms.TextBox();
            this.lblSendFull = new System.Windows.Forms.Label();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.lblExch = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblOS = new System.Windows.Forms.Label();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.chkMProt1 = new System.Windows.Forms.CheckBox();
            this.txtOINo = new System.Windows.Forms.TextBox();
            this.lblMProt = new System.Windows.Forms.Label();
            this.lblOINo = new System.Windows.Forms.Label();
            this.lblDQQuantity = new System.Windows.Forms.Label();
            this.txtDQQty = new System.Windows.Forms.TextBox();
            this.chkRetain = new System.Windows.Forms.CheckBox();
            this.lblCustId = new System.Windows.Forms.Label();
            this.txtCustID = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.cboSettType = new System.Windows.Forms.ComboBox();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblSettType = new System.Windows.Forms.Label();
            this.lblProduct = new System.Windows.Forms.Label();
            this.cboProduct = new System.Windows.Forms.ComboBox();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.cboBuySell1 = new System.Windows.Forms.ComboBox();
            this.txtStkPrc = new System.Windows.Forms.TextBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblStkPrc = new System.Windows.Forms.Label();
            this.txtSecId1 = new System.Windows.Forms.TextBox();
            this.txtQty1 = new System.Windows.Forms.TextBox();
            this.lblExpDt = new System.Windows.Forms.Label();
            this.cboExchange1 = new System.Windows.Forms.ComboBox();
            this.txtPrice1 = new System.Windows.Forms.TextBox();
            this.cboInstrument1 = new System.Windows.Forms.ComboBox();
            this.chkMProt = new System.Windows.Forms.CheckBox();
            this.txtOINo1 = new System.Windows.Forms.TextBox();
            this.mtxtExpDate = new System.Windows.Forms.MaskedTextBox();
            this.mtxtExpDate1 = new System.Windows.Forms.MaskedTextBox();
            this.txtStkPrc1 = new System.Windows.Forms.TextBox();
            this.cboOptType1 = new System.Windows.Forms.ComboBox();
            this.txtDQQty1 = new System.Windows.Forms.TextBox();
            this.txtMProt = new System.Windows.Forms.TextBox();
            this.txtMProt1 = new System.Windows.Forms.TextBox();
            this.txtOS1 = new System.Windows.Forms.TextBox();
            this.txtOS = new System.Windows.Forms.TextBox();
            this.txtClientId1 = new System.Windows.Forms.TextBox();
            this.txtAcc1 = new System.Windows.Forms.TextBox();
            this.txtAcc = new System.Windows.Forms.TextBox();
            this.txtCustID1 = new System.Windows.Forms.TextBox();
            this.cboProduct1 = new System.Windows.Forms.ComboBox();
            this.cboSettType1 = new System.Windows.Forms.ComboBox();
            this.gbSentToExch = new System.Windows.Forms.GroupBox();
            this.rdoSentToExch = new System.Windows.Forms.RadioButton();
            this.rdoSentToExch1 = new System.Windows.Forms.RadioButton();
            this.lblYesNo = new System.Windows.Forms.Label();
            this.lblYesNo1 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tmrSimultaneous = new System.Windows.Forms.Timer(this.components);
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.lblOutQty = new System.Windows.Forms.Label();
            this.chkBoxIOCFlag = new System.Windows.Forms.CheckBox();
            this.gbSentToExch.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAcc
            // 
            this.lblAcc.AutoSize = true;
            this.lblAcc.Enabled = false;
            this.lblAcc.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblAcc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAcc.Location = new System.Drawing.Point(779, 6);
            this.lblAcc.Name = "lblAcc";
            this.lblAcc.Size = new System.Drawing.Size(31, 13);
            this.lblAcc.TabIndex = 216;
            this.lblAcc.Text = "Acc ";
            // 
            // txtSecId
            // 
            this.txtSecId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;

            this.txtSecId.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtSecId.Location = new System.Drawing.Point(234, 25);
            this.txtSecId.Name = "txtSecId";
            this.txtSecId.ShortcutsEnabled = false;
            this.txtSecId.Size = new System.Drawing.Size(62, 21);
            this.txtSecId.TabIndex = 5;
            this.txtSecId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSecId_KeyDown);
            this.txtSecId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSecId_MouseDoubleClick);
            // 
            // lblSendFull
            // 
            this.lblSendFull.AutoSize = true;
            this.lblSendFull.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblSendFull.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSendFull.Location = new System.Drawing.Point(957, 6);
            this.lblSendFull.Name = "lblSendFull";
            this.lblSendFull.Size = new System.Drawing.Size(74, 13);
            this.lblSendFull.TabIndex = 182;
            this.lblSendFull.Text = "SentToExch";
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Location = new System.Drawing.Point(124, 25);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(41, 21);
            this.cboBuySell.TabIndex = 3;
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblBuySell.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBuySell.Location = new System.Drawing.Point(130, 6);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(28, 13);
            this.lblBuySell.TabIndex = 173;
            this.lblBuySell.Text = "B/S";
            // 
            // lblExch
            // 
            this.lblExch.AutoSize = true;
            this.lblExch.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblExch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblExch.Location = new System.Drawing.Point(81, 6);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(34, 13);
            this.lblExch.TabIndex = 174;
            this.lblExch.Text = "Exch";
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(74, 25);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(49, 21);
            this.cboExchange.TabIndex = 2;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // lblOS
            // 
            this.lblOS.AutoSize = true;
            this.lblOS.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblOS.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOS.Location = new System.Drawing.Point(695, 6);
            this.lblOS.Name = "lblOS";
            this.lblOS.Size = new System.Drawing.Size(24, 13);
            this.lblOS.TabIndex = 176;
            this.lblOS.Text = "OS";
            this.lblOS.Visible = false;
            // 
            // lblInstrument
            // 
            this.lblInstrument.AutoSize = true;
            this.lblInstrument.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblInstrument.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInstrument.Location = new System.Drawing.Point(164, 6);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(70, 13);
            this.lblInstrument.TabIndex = 179;
            this.lblInstrument.Text = "Instrument";
            // 
            // cboInstrument
            // 
            this.cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrument.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Location = new System.Drawing.Point(166, 25);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.Size = new System.Drawing.Size(67, 21);
            this.cboInstrument.TabIndex = 4;
            this.cboInstrument.SelectedIndexChanged += new System.EventHandler(this.cboInstrument_SelectedIndexChanged);
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtPrice.Location = new System.Drawing.Point(534, 25);
            this.txtPrice.MaxLength = 17;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.ShortcutsEnabled = false;
            this.txtPrice.Size = new System.Drawing.Size(55, 21);
            this.txtPrice.TabIndex = 10;
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyDown);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            this.txtPrice.Enter += new System.EventHandler(this.txtPrice_Enter);
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtQty.Location = new System.Drawing.Point(464, 25);
            this.txtQty.MaxLength = 10;
            this.txtQty.Name = "txtQty";
            this.txtQty.ShortcutsEnabled = false;
            this.txtQty.Size = new System.Drawing.Size(69, 21);
            this.txtQty.TabIndex = 9;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            this.txtQty.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyUp);
            this.txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblQuantity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblQuantity.Location = new System.Drawing.Point(467, 6);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(55, 13);
            this.lblQuantity.TabIndex = 181;
            this.lblQuantity.Text = "Quantity";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblPrice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPrice.Location = new System.Drawing.Point(536, 6);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(35, 13);
            this.lblPrice.TabIndex = 185;
            this.lblPrice.Text = "Price";
            // 
            // chkMProt1
            // 
            this.chkMProt1.AutoSize = true;
            this.chkMProt1.Enabled = false;
            this.chkMProt1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.chkMProt1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkMProt1.Location = new System.Drawing.Point(591, 56);
            this.chkMProt1.Name = "chkMProt1";
            this.chkMProt1.Size = new System.Drawing.Size(15, 14);
            this.chkMProt1.TabIndex = 28;
            this.chkMProt1.UseVisualStyleBackColor = true;
            this.chkMProt1.CheckedChanged += new System.EventHandler(this.chkMProt1_CheckedChanged);
            // 
            // txtOINo
            // 
            this.txtOINo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtOINo.Location = new System.Drawing.Point(2, 25);
            this.txtOINo.Name = "txtOINo";
            this.txtOINo.ShortcutsEnabled = false;
            this.txtOINo.Size = new System.Drawing.Size(71, 21);
            this.txtOINo.TabIndex = 1;
            this.txtOINo.TextChanged += new System.EventHandler(this.txtOINo_TextChanged);
            // 
            // lblMProt
            // 
            this.lblMProt.AutoSize = true;
            this.lblMProt.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblMProt.ForeColor = System.Drawing.Color.Black;
            this.lblMProt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMProt.Location = new System.Drawing.Point(592, 6);
            this.lblMProt.Name = "lblMProt";
            this.lblMProt.Size = new System.Drawing.Size(39, 13);
            this.lblMProt.TabIndex = 187;
            this.lblMProt.Text = "MProt";
            // 
            // lblOINo
            // 
            this.lblOINo.AutoSize = true;
            this.lblOINo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblOINo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOINo.Location = new System.Drawing.Point(15, 6);
            this.lblOINo.Name = "lblOINo";
            this.lblOINo.Size = new System.Drawing.Size(44, 13);
            this.lblOINo.TabIndex = 210;
            this.lblOINo.Text = "OI No.";
            // 
            // lblDQQuantity
            // 
            this.lblDQQuantity.AutoSize = true;
            this.lblDQQuantity.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblDQQuantity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDQQuantity.Location = new System.Drawing.Point(638, 6);
            this.lblDQQuantity.Name = "lblDQQuantity";
            this.lblDQQuantity.Size = new System.Drawing.Size(49, 13);
            this.lblDQQuantity.TabIndex = 200;
            this.lblDQQuantity.Text = "DQ Qty";
            // 
            // txtDQQty
            // 
            this.txtDQQty.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtDQQty.Location = new System.Drawing.Point(631, 25);
            this.txtDQQty.MaxLength = 10;
            this.txtDQQty.Name = "txtDQQty";
            this.txtDQQty.ShortcutsEnabled = false;
            this.txtDQQty.Size = new System.Drawing.Size(63, 21);
            this.txtDQQty.TabIndex = 12;
            this.txtDQQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDQQty.Enter += new System.EventHandler(this.txtDQQty_Enter);
            // 
            // chkRetain
            // 
            this.chkRetain.AutoSize = true;
            this.chkRetain.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkRetain.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.chkRetain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRetain.Location = new System.Drawing.Point(707, 79);
            this.chkRetain.Name = "chkRetain";
            this.chkRetain.Size = new System.Drawing.Size(62, 17);
            this.chkRetain.TabIndex = 39;
            this.chkRetain.Text = "Retain";
            this.chkRetain.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkRetain.UseVisualStyleBackColor = true;
            this.chkRetain.CheckedChanged += new System.EventHandler(this.chkRetain_CheckedChanged);
            // 
            // lblCustId
            // 
            this.lblCustId.AutoSize = true;
            this.lblCustId.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblCustId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCustId.Location = new System.Drawing.Point(815, 6);
            this.lblCustId.Name = "lblCustId";
            this.lblCustId.Size = new System.Drawing.Size(49, 13);
            this.lblCustId.TabIndex = 204;
            this.lblCustId.Text = "Cust Id";
            // 
            // txtCustID
            // 
            this.txtCustID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;

            this.txtCustID.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtCustID.Location = new System.Drawing.Point(816, 25);
            this.txtCustID.Name = "txtCustID";
            this.txtCustID.ShortcutsEnabled = false;
            this.txtCustID.Size = new System.Drawing.Size(46, 21);
            this.txtCustID.TabIndex = 15;
            this.txtCustID.DoubleClick += new System.EventHandler(this.txtCustID_DoubleClick);
            this.txtCustID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCustID_KeyUp);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblClientId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClientId.Location = new System.Drawing.Point(718, 6);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(56, 13);
            this.lblClientId.TabIndex = 191;
            this.lblClientId.Text = "Client Id";
            // 
            // cboSettType
            // 
            this.cboSettType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettType.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboSettType.FormattingEnabled = true;
            this.cboSettType.Location = new System.Drawing.Point(928, 25);
            this.cboSettType.Name = "cboSettType";
            this.cboSettType.Size = new System.Drawing.Size(39, 21);
            this.cboSettType.TabIndex = 17;
            // 
            // txtClientId

            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtClientId.Location = new System.Drawing.Point(720, 25);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.ShortcutsEnabled = false;
            this.txtClientId.Size = new System.Drawing.Size(53, 21);
            this.txtClientId.TabIndex = 13;
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
            this.txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
            this.txtClientId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyUp);
            // 
            // lblSettType
            // 
            this.lblSettType.AutoSize = true;
            this.lblSettType.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblSettType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSettType.Location = new System.Drawing.Point(916, 6);
            this.lblSettType.Name = "lblSettType";
            this.lblSettType.Size = new System.Drawing.Size(62, 13);
            this.lblSettType.TabIndex = 215;
            this.lblSettType.Text = "Sett Type";
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblProduct.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblProduct.Location = new System.Drawing.Point(870, 6);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(50, 13);
            this.lblProduct.TabIndex = 209;
            this.lblProduct.Text = "Product";
            // 
            // cboProduct
            // 
            this.cboProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProduct.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboProduct.FormattingEnabled = true;
            this.cboProduct.Location = new System.Drawing.Point(863, 25);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Size = new System.Drawing.Size(64, 21);
            this.cboProduct.TabIndex = 16;
            // 
            // cboOptType
            // 
            this.cboOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptType.Enabled = false;
            this.cboOptType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new System.Drawing.Point(420, 25);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(43, 21);
            this.cboOptType.TabIndex = 8;
            // 
            // lblOptType
            // 
            this.lblOptType.AutoSize = true;
            this.lblOptType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOptType.Location = new System.Drawing.Point(428, 6);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(27, 13);
            this.lblOptType.TabIndex = 263;
            this.lblOptType.Text = "Opt";
            // 
            // cboBuySell1
            // 
            this.cboBuySell1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBuySell1.FormattingEnabled = true;
            this.cboBuySell1.Location = new System.Drawing.Point(124, 52);
            this.cboBuySell1.Name = "cboBuySell1";
            this.cboBuySell1.Size = new System.Drawing.Size(41, 21);
            this.cboBuySell1.TabIndex = 20;
            // 
            // txtStkPrc
            // 
            this.txtStkPrc.Enabled = false;
            this.txtStkPrc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStkPrc.Location = new System.Drawing.Point(368, 25);
            this.txtStkPrc.MaxLength = 17;
            this.txtStkPrc.Name = "txtStkPrc";
            this.txtStkPrc.ShortcutsEnabled = false;
            this.txtStkPrc.Size = new System.Drawing.Size(51, 21);
            this.txtStkPrc.TabIndex = 7;
            this.txtStkPrc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSymbol.Location = new System.Drawing.Point(240, 6);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.TabIndex = 256;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblStkPrc
            // 
            this.lblStkPrc.AutoSize = true;
            this.lblStkPrc.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStkPrc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStkPrc.Location = new System.Drawing.Point(364, 6);
            this.lblStkPrc.Name = "lblStkPrc";
            this.lblStkPrc.Size = new System.Drawing.Size(58, 13);
            this.lblStkPrc.TabIndex = 262;
            this.lblStkPrc.Text = "Stk Price";
            // 
            // txtSecId1
            // 
            this.txtSecId1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;

            this.txtSecId1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSecId1.Location = new System.Drawing.Point(234, 52);
            this.txtSecId1.Name = "txtSecId1";
            this.txtSecId1.ShortcutsEnabled = false;
            this.txtSecId1.Size = new System.Drawing.Size(62, 21);
            this.txtSecId1.TabIndex = 22;
            this.txtSecId1.WordWrap = false;
            this.txtSecId1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSecId1_KeyDown);
            this.txtSecId1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSecId1_MouseDoubleClick);
            // 
            // txtQty1
            // 
            this.txtQty1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty1.Location = new System.Drawing.Point(464, 52);
            this.txtQty1.Name = "txtQty1";
            this.txtQty1.ShortcutsEnabled = false;
            this.txtQty1.Size = new System.Drawing.Size(69, 21);
            this.txtQty1.TabIndex = 26;
            this.txtQty1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty1.TextChanged += new System.EventHandler(this.txtQty1_TextChanged);
            this.txtQty1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQty1_KeyUp);
            this.txtQty1.Enter += new System.EventHandler(this.txtQty1_Enter);
            // 
            // lblExpDt
            // 
            this.lblExpDt.AutoSize = true;
            this.lblExpDt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblExpDt.Location = new System.Drawing.Point(303, 6);
            this.lblExpDt.Name = "lblExpDt";
            this.lblExpDt.Size = new System.Drawing.Size(59, 13);
            this.lblExpDt.TabIndex = 261;
            this.lblExpDt.Text = "Exp Date";
            // 
            // cboExchange1
            // 
            this.cboExchange1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExchange1.FormattingEnabled = true;
            this.cboExchange1.Location = new System.Drawing.Point(74, 52);
            this.cboExchange1.Name = "cboExchange1";
            this.cboExchange1.Size = new System.Drawing.Size(49, 21);
            this.cboExchange1.TabIndex = 19;
            this.cboExchange1.SelectedIndexChanged += new System.EventHandler(this.cboExchange1_SelectedIndexChanged);
            // 
            // txtPrice1
            // 
            this.txtPrice1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice1.Location = new System.Drawing.Point(534, 52);
            this.txtPrice1.MaxLength = 17;
            this.txtPrice1.Name = "txtPrice1";
            this.txtPrice1.ShortcutsEnabled = false;
            this.txtPrice1.Size = new System.Drawing.Size(55, 21);
            this.txtPrice1.TabIndex = 27;
            this.txtPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrice1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice1_KeyDown);
            this.txtPrice1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice1_KeyPress);
            this.txtPrice1.Enter += new System.EventHandler(this.txtPrice1_Enter);
            // 
            // cboInstrument1
            // 
            this.cboInstrument1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrument1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInstrument1.FormattingEnabled = true;
            this.cboInstrument1.Location = new System.Drawing.Point(166, 52);
            this.cboInstrument1.Name = "cboInstrument1";
            this.cboInstrument1.Size = new System.Drawing.Size(67, 21);
            this.cboInstrument1.TabIndex = 21;
            this.cboInstrument1.SelectedIndexChanged += new System.EventHandler(this.cboInstrument1_SelectedIndexChanged);
            // 
            // chkMProt
            // 
            this.chkMProt.AutoSize = true;
            this.chkMProt.Enabled = false;
            this.chkMProt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkMProt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkMProt.Location = new System.Drawing.Point(591, 29);
            this.chkMProt.Name = "chkMProt";
            this.chkMProt.Size = new System.Drawing.Size(15, 14);
            this.chkMProt.TabIndex = 11;
            this.chkMProt.UseVisualStyleBackColor = true;
            this.chkMProt.CheckedChanged += new System.EventHandler(this.chkMProt_CheckedChanged);
            // 
            // txtOINo1
            // 
            this.txtOINo1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOINo1.Location = new System.Drawing.Point(2, 52);
            this.txtOINo1.Name = "txtOINo1";
            this.txtOINo1.ShortcutsEnabled = false;
            this.txtOINo1.Size = new System.Drawing.Size(71, 21);
            this.txtOINo1.TabIndex = 18;
            this.txtOINo1.TextChanged += new System.EventHandler(this.txtOINo1_TextChanged);
            // 
            // mtxtExpDate
            // 
            this.mtxtExpDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtxtExpDate.Location = new System.Drawing.Point(297, 25);
            this.mtxtExpDate.Mask = "00-LLL-0000";
            this.mtxtExpDate.Name = "mtxtExpDate";
            this.mtxtExpDate.ShortcutsEnabled = false;
            this.mtxtExpDate.Size = new System.Drawing.Size(70, 21);
            this.mtxtExpDate.TabIndex = 6;
            this.mtxtExpDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // mtxtExpDate1
            // 
            this.mtxtExpDate1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mtxtExpDate1.Location = new System.Drawing.Point(297, 52);
            this.mtxtExpDate1.Mask = "00-LLL-0000";
            this.mtxtExpDate1.Name = "mtxtExpDate1";
            this.mtxtExpDate1.ShortcutsEnabled = false;
            this.mtxtExpDate1.Size = new System.Drawing.Size(70, 21);
            this.mtxtExpDate1.TabIndex = 23;
            this.mtxtExpDate1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.mtxtExpDate1.ValidatingType = typeof(System.DateTime);
            // 
            // txtStkPrc1
            // 
            this.txtStkPrc1.Enabled = false;
            this.txtStkPrc1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStkPrc1.Location = new System.Drawing.Point(368, 52);
            this.txtStkPrc1.MaxLength = 17;
            this.txtStkPrc1.Name = "txtStkPrc1";
            this.txtStkPrc1.ShortcutsEnabled = false;
            this.txtStkPrc1.Size = new System.Drawing.Size(51, 21);
            this.txtStkPrc1.TabIndex = 24;
            this.txtStkPrc1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStkPrc1.TextChanged += new System.EventHandler(this.txtStkPrc1_TextChanged);
            // 
            // cboOptType1
            // 
            this.cboOptType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptType1.Enabled = false;
            this.cboOptType1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOptType1.FormattingEnabled = true;
            this.cboOptType1.Location = new System.Drawing.Point(420, 52);
            this.cboOptType1.Name = "cboOptType1";
            this.cboOptType1.Size = new System.Drawing.Size(43, 21);
            this.cboOptType1.TabIndex = 25;
            // 
            // txtDQQty1
            // 
            this.txtDQQty1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtDQQty1.Location = new System.Drawing.Point(631, 52);
            this.txtDQQty1.MaxLength = 10;
            this.txtDQQty1.Name = "txtDQQty1";
            this.txtDQQty1.ShortcutsEnabled = false;
            this.txtDQQty1.Size = new System.Drawing.Size(63, 21);
            this.txtDQQty1.TabIndex = 30;
            this.txtDQQty1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDQQty1.Enter += new System.EventHandler(this.txtDQQty1_Enter);
            // 
            // txtMProt
            // 
            this.txtMProt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMProt.Location = new System.Drawing.Point(606, 25);
            this.txtMProt.Name = "txtMProt";
            this.txtMProt.ShortcutsEnabled = false;
            this.txtMProt.Size = new System.Drawing.Size(24, 21);
            this.txtMProt.TabIndex = 11;
            this.txtMProt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMProt1
            // 
            this.txtMProt1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMProt1.Location = new System.Drawing.Point(606, 52);
            this.txtMProt1.Name = "txtMProt1";
            this.txtMProt1.ShortcutsEnabled = false;
            this.txtMProt1.Size = new System.Drawing.Size(24, 21);
            this.txtMProt1.TabIndex = 29;
            this.txtMProt1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOS1
            // 
            this.txtOS1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOS1.Location = new System.Drawing.Point(695, 52);
            this.txtOS1.Name = "txtOS1";
            this.txtOS1.ShortcutsEnabled = false;
            this.txtOS1.Size = new System.Drawing.Size(24, 21);
            this.txtOS1.TabIndex = 281;
            this.txtOS1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOS1.Visible = false;
            // 
            // txtOS
            // 
            this.txtOS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOS.Location = new System.Drawing.Point(695, 25);
            this.txtOS.Name = "txtOS";
            this.txtOS.ShortcutsEnabled = false;
            this.txtOS.Size = new System.Drawing.Size(24, 21);
            this.txtOS.TabIndex = 280;
            this.txtOS.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOS.Visible = false;
            // 
            // txtClientId1
            // 
            this.txtClientId1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            
            this.txtClientId1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtClientId1.Location = new System.Drawing.Point(720, 52);
            this.txtClientId1.Name = "txtClientId1";
            this.txtClientId1.ShortcutsEnabled = false;
            this.txtClientId1.Size = new System.Drawing.Size(53, 21);
            this.txtClientId1.TabIndex = 31;
            this.txtClientId1.TextChanged += new System.EventHandler(this.txtClientId1_TextChanged);
            this.txtClientId1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId1_MouseDoubleClick);
            this.txtClientId1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtClientId1_KeyUp);
            // 
            // txtAcc1

            this.txtAcc1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAcc1.Enabled = false;
            this.txtAcc1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtAcc1.Location = new System.Drawing.Point(774, 52);
            this.txtAcc1.Name = "txtAcc1";
            this.txtAcc1.ShortcutsEnabled = false;
            this.txtAcc1.Size = new System.Drawing.Size(41, 21);
            this.txtAcc1.TabIndex = 32;
            // 
            // txtAcc
            // 
            this.txtAcc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAcc.Enabled = false;
            this.txtAcc.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtAcc.Location = new System.Drawing.Point(774, 25);
            this.txtAcc.Name = "txtAcc";
            this.txtAcc.ShortcutsEnabled = false;
            this.txtAcc.Size = new System.Drawing.Size(41, 21);
            this.txtAcc.TabIndex = 14;
            // 
            // txtCustID1
            // 
            this.txtCustID1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            
            this.txtCustID1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtCustID1.Location = new System.Drawing.Point(816, 52);
            this.txtCustID1.Name = "txtCustID1";
            this.txtCustID1.ShortcutsEnabled = false;
            this.txtCustID1.Size = new System.Drawing.Size(46, 21);
            this.txtCustID1.TabIndex = 33;
            this.txtCustID1.DoubleClick += new System.EventHandler(this.txtCustID1_DoubleClick);
            this.txtCustID1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCustID1_KeyUp);
            // 
            // cboProduct1
            // 
            this.cboProduct1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProduct1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboProduct1.FormattingEnabled = true;
            this.cboProduct1.Location = new System.Drawing.Point(863, 52);
            this.cboProduct1.Name = "cboProduct1";
            this.cboProduct1.Size = new System.Drawing.Size(64, 21);
            this.cboProduct1.TabIndex = 34;
            // 
            // cboSettType1
            // 
            this.cboSettType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettType1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboSettType1.FormattingEnabled = true;
            this.cboSettType1.Location = new System.Drawing.Point(928, 52);
            this.cboSettType1.Name = "cboSettType1";
            this.cboSettType1.Size = new System.Drawing.Size(39, 21);
            this.cboSettType1.TabIndex = 35;
            // 
            // gbSentToExch
            // 
            this.gbSentToExch.Controls.Add(this.rdoSentToExch);
            this.gbSentToExch.Controls.Add(this.rdoSentToExch1);
            this.gbSentToExch.Location = new System.Drawing.Point(970, 20);
            this.gbSentToExch.Name = "gbSentToExch";
            this.gbSentToExch.Size = new System.Drawing.Size(37, 53);
            this.gbSentToExch.TabIndex = 288;
            this.gbSentToExch.TabStop = false;
            this.gbSentToExch.Text = "1st";
            // 
            // rdoSentToExch
            // 
            this.rdoSentToExch.AutoSize = true;
            this.rdoSentToExch.Checked = true;
            this.rdoSentToExch.Location = new System.Drawing.Point(6, 12);
            this.rdoSentToExch.Name = "rdoSentToExch";
            this.rdoSentToExch.Size = new System.Drawing.Size(14, 13);
            this.rdoSentToExch.TabIndex = 36;
            this.rdoSentToExch.TabStop = true;
            this.rdoSentToExch.UseVisualStyleBackColor = true;
            // 
            // rdoSentToExch1
            // 
            this.rdoSentToExch1.AutoSize = true;
            this.rdoSentToExch1.Location = new System.Drawing.Point(6, 34);
            this.rdoSentToExch1.Name = "rdoSentToExch1";
            this.rdoSentToExch1.Size = new System.Drawing.Size(14, 13);
            this.rdoSentToExch1.TabIndex = 37;
            this.rdoSentToExch1.UseVisualStyleBackColor = true;
            // 
            // lblYesNo
            // 
            this.lblYesNo.AutoSize = true;
            this.lblYesNo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYesNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblYesNo.Location = new System.Drawing.Point(1009, 28);
            this.lblYesNo.Name = "lblYesNo";
            this.lblYesNo.Size = new System.Drawing.Size(22, 13);
            this.lblYesNo.TabIndex = 289;
            this.lblYesNo.Text = "No";
            this.lblYesNo.Visible = false;
            // 
            // lblYesNo1
            // 
            this.lblYesNo1.AutoSize = true;
            this.lblYesNo1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblYesNo1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblYesNo1.Location = new System.Drawing.Point(1009, 55);
            this.lblYesNo1.Name = "lblYesNo1";
            this.lblYesNo1.Size = new System.Drawing.Size(22, 13);
            this.lblYesNo1.TabIndex = 290;
            this.lblYesNo1.Text = "No";
            this.lblYesNo1.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(888, 77);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(66, 23);
            this.btnOk.TabIndex = 40;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(960, 77);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(63, 23);
            this.btnCancel.TabIndex = 41;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tmrSimultaneous
            // 
            this.tmrSimultaneous.Tick += new System.EventHandler(this.tmrSimultaneous_Tick);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(3, 77);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(464, 23);
            this.lblErrMsg.TabIndex = 293;
            this.lblErrMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOutQty

            this.lblOutQty.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblOutQty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOutQty.Location = new System.Drawing.Point(469, 77);
            this.lblOutQty.Name = "lblOutQty";
            this.lblOutQty.Size = new System.Drawing.Size(52, 13);
            this.lblOutQty.TabIndex = 294;
            this.lblOutQty.Visible = false;
            // 
            // chkBoxIOCFlag
            // 
            this.chkBoxIOCFlag.AutoSize = true;
            this.chkBoxIOCFlag.Location = new System.Drawing.Point(603, 79);
            this.chkBoxIOCFlag.Name = "chkBoxIOCFlag";
            this.chkBoxIOCFlag.Size = new System.Drawing.Size(67, 17);
            this.chkBoxIOCFlag.TabIndex = 38;
            this.chkBoxIOCFlag.Text = "IOC Flag";
            this.chkBoxIOCFlag.UseVisualStyleBackColor = true;
            this.chkBoxIOCFlag.CheckedChanged += new System.EventHandler(this.chkBoxIOCFlag_CheckedChanged);
            // 
            // frmSimultaneousOrderEntry
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Thistle;
            this.ClientSize = new System.Drawing.Size(1036, 110);
            this.Controls.Add(this.txtDQQty1);
            this.Controls.Add(this.txtDQQty);
            this.Controls.Add(this.chkBoxIOCFlag);
            this.Controls.Add(this.lblOutQty);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblYesNo1);
            this.Controls.Add(this.lblYesNo);
            this.Controls.Add(this.gbSentToExch);
            this.Controls.Add(this.cboSettType1);
            this.Controls.Add(this.cboProduct1);
            this.Controls.Add(this.txtCustID1);
            this.Controls.Add(this.txtAcc1);
            this.Controls.Add(this.txtAcc);
            this.Controls.Add(this.txtClientId1);
            this.Controls.Add(this.txtOS1);
            this.Controls.Add(this.txtOS);
            this.Controls.Add(this.txtMProt1);
            this.Controls.Add(this.txtMProt);
            this.Controls.Add(this.cboOptType1);
            this.Controls.Add(this.txtStkPrc1);
            this.Controls.Add(this.mtxtExpDate1);
            this.Controls.Add(this.mtxtExpDate);
            this.Controls.Add(this.cboOptType);
            this.Controls.Add(this.lblOptType);
            this.Controls.Add(this.cboBuySell1);
            this.Controls.Add(this.txtStkPrc);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.lblStkPrc);
            this.Controls.Add(this.txtSecId1);
            this.Controls.Add(this.txtQty1);
            this.Controls.Add(this.lblExpDt);
            this.Controls.Add(this.cboExchange1);
            this.Controls.Add(this.txtPrice1);
            this.Controls.Add(this.cboInstrument1);
            this.Controls.Add(this.chkMProt);
            this.Controls.Add(this.txtOINo1);
            this.Controls.Add(this.lblAcc);
            this.Controls.Add(this.txtSecId);
            this.Controls.Add(this.lblSendFull);
            this.Controls.Add(this.cboBuySell);
            this.Controls.Add(this.lblBuySell);
            this.Controls.Add(this.lblExch);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.lblOS);
            this.Controls.Add(this.lblInstrument);
            this.Controls.Add(this.cboInstrument);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.chkMProt1);
            this.Controls.Add(this.txtOINo);
            this.Controls.Add(this.lblMProt);
            this.Controls.Add(this.lblOINo);
            this.Controls.Add(this.lblDQQuantity);
            this.Controls.Add(this.chkRetain);
            this.Controls.Add(this.lblCustId);
            this.Controls.Add(this.txtCustID);
            this.Controls.Add(this.lblClientId);
            this.Controls.Add(this.cboSettType);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.lblSettType);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.cboProduct);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmSimultaneousOrderEntry";
            this.ShowInTaskbar = false;
            this.Text = "Simultaneous OrderEntry";
            this.Load += new System.EventHandler(this.frmSimultaneousOrderEntry_Load);
            this.Activated += new System.EventHandler(this.frmSimultaneousOrderEntry_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSimultaneousOrderEntry_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSimultaneousOrderEntry_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSimultaneousOrderEntry_KeyDown);
            this.gbSentToExch.ResumeLayout(false);
            this.gbSentToExch.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
