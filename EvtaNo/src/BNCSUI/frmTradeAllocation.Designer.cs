namespace EvtaNo.BNCSUI
{
    partial class frmTradeAllocation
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

        private void InitializeComponent()
        {
            this.txtSecId = new System.Windows.Forms.TextBox();
            this.lblSecurityId = new System.Windows.Forms.Label();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.txtOINo = new System.Windows.Forms.TextBox();
            this.lblOINo = new System.Windows.Forms.Label();
            this.lblClientId = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.lblProCli = new System.Windows.Forms.Label();
            this.lblExch = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.txtExpDt = new System.Windows.Forms.MaskedTextBox();
            this.cboOpt = new System.Windows.Forms.ComboBox();
            this.lblOpt = new System.Windows.Forms.Label();
            this.txtStrPrice = new System.Windows.Forms.TextBox();
            this.lblStrPrice = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.cboOms = new System.Windows.Forms.ComboBox();
            this.lblOMS = new System.Windows.Forms.Label();
            this.fpsTradeAlloc = new FarPoint.Win.Spread.FpSpread();
            this.fpsTradeAlloc_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.gbInTotal = new System.Windows.Forms.GroupBox();
            this.lbltxtTradedQty = new System.Windows.Forms.Label();
            this.lbltxtUnallocQty = new System.Windows.Forms.Label();
            this.lbltxtSavedQty = new System.Windows.Forms.Label();
            this.lbltxtAllocatedQty = new System.Windows.Forms.Label();
            this.lblAllocatedQty = new System.Windows.Forms.Label();
            this.lblSavedQty = new System.Windows.Forms.Label();
            this.lblUnallocatedQty = new System.Windows.Forms.Label();
            this.lblTradedQty = new System.Windows.Forms.Label();
            this.btnAllocate = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.chkSchemeWise = new System.Windows.Forms.CheckBox();
            this.chkClientwise = new System.Windows.Forms.CheckBox();
            this.txtClient = new System.Windows.Forms.TextBox();
            this.rdoSplit = new System.Windows.Forms.RadioButton();
            this.rdoSendAsIs = new System.Windows.Forms.RadioButton();
            this.eventLog1 = new System.Diagnostics.EventLog();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.fpsTradeAlloc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsTradeAlloc_Sheet1)).BeginInit();
            this.gbInTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSecId
            // 
            this.txtSecId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecId.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtSecId.ForeColor = System.Drawing.Color.Black;
            this.txtSecId.Location = new System.Drawing.Point(172, 17);
            this.txtSecId.Name = "txtSecId";
            this.txtSecId.ShortcutsEnabled = false;
            this.txtSecId.Size = new System.Drawing.Size(84, 21);
            this.txtSecId.TabIndex = 4;
            this.txtSecId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSecId_MouseDoubleClick);
            this.txtSecId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSecId_KeyUp);
            // 
            // lblSecurityId
            // 
            this.lblSecurityId.AutoSize = true;
            this.lblSecurityId.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblSecurityId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSecurityId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSecurityId.Location = new System.Drawing.Point(180, 1);
            this.lblSecurityId.Name = "lblSecurityId";
            this.lblSecurityId.Size = new System.Drawing.Size(68, 13);
            this.lblSecurityId.TabIndex = 182;
            this.lblSecurityId.Text = "Security id";
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboBuySell.ForeColor = System.Drawing.Color.Black;
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Location = new System.Drawing.Point(59, 17);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(44, 21);
            this.cboBuySell.TabIndex = 2;
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblBuySell.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblBuySell.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBuySell.Location = new System.Drawing.Point(59, 1);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(28, 13);
            this.lblBuySell.TabIndex = 173;
            this.lblBuySell.Text = "B/S";
            // 
            // lblInstrument
            // 
            this.lblInstrument.AutoSize = true;
            this.lblInstrument.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblInstrument.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblInstrument.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInstrument.Location = new System.Drawing.Point(104, 1);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(70, 13);
            this.lblInstrument.TabIndex = 179;
            this.lblInstrument.Text = "Instrument";
            // 
            // cboInstrument
            // 
            this.cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrument.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboInstrument.ForeColor = System.Drawing.Color.Black;
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Location = new System.Drawing.Point(104, 17);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.Size = new System.Drawing.Size(67, 21);
            this.cboInstrument.TabIndex = 3;
            this.cboInstrument.SelectedIndexChanged += new System.EventHandler(this.cboInstrument_SelectedIndexChanged);
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(748, 16);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(61, 21);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblErrMsg.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblErrMsg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblErrMsg.Location = new System.Drawing.Point(4, 320);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(443, 40);
            this.lblErrMsg.TabIndex = 219;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(874, 16);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(61, 21);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnRefresh.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnRefresh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRefresh.Location = new System.Drawing.Point(811, 16);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(61, 21);
            this.btnRefresh.TabIndex = 14;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // txtOINo
            // 
            this.txtOINo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtOINo.ForeColor = System.Drawing.Color.Black;
            this.txtOINo.Location = new System.Drawing.Point(658, 17);
            this.txtOINo.Name = "txtOINo";
            this.txtOINo.ShortcutsEnabled = false;
            this.txtOINo.Size = new System.Drawing.Size(84, 21);
            this.txtOINo.TabIndex = 11;
            // 
            // lblOINo
            // 
            this.lblOINo.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblOINo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOINo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOINo.Location = new System.Drawing.Point(658, 1);
            this.lblOINo.Name = "lblOINo";
            this.lblOINo.Size = new System.Drawing.Size(106, 13);
            this.lblOINo.TabIndex = 213;
            this.lblOINo.Text = "OI No.";
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblClientId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblClientId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblClientId.Location = new System.Drawing.Point(532, 1);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(56, 13);
            this.lblClientId.TabIndex = 191;
            this.lblClientId.Text = "Client Id";
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtClientId.ForeColor = System.Drawing.Color.Black;
            this.txtClientId.Location = new System.Drawing.Point(525, 17);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.ShortcutsEnabled = false;
            this.txtClientId.Size = new System.Drawing.Size(71, 21);
            this.txtClientId.TabIndex = 9;
            this.txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
            this.txtClientId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyUp);
            // 
            // cboProCli
            // 
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProCli.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboProCli.ForeColor = System.Drawing.Color.Black;
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Location = new System.Drawing.Point(481, 17);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(43, 21);
            this.cboProCli.TabIndex = 8;
            this.cboProCli.SelectedIndexChanged += new System.EventHandler(this.cboProCli_SelectedIndexChanged);
            // 
            // lblProCli
            // 
            this.lblProCli.AutoSize = true;
            this.lblProCli.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblProCli.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblProCli.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblProCli.Location = new System.Drawing.Point(481, 1);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Size = new System.Drawing.Size(46, 13);
            this.lblProCli.TabIndex = 188;
            this.lblProCli.Text = "Pro/Cli";
            // 
            // lblExch
            // 
            this.lblExch.AutoSize = true;
            this.lblExch.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblExch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblExch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblExch.Location = new System.Drawing.Point(4, 1);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(34, 13);
            this.lblExch.TabIndex = 222;
            this.lblExch.Text = "Exch";
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboExchange.ForeColor = System.Drawing.Color.Black;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(4, 17);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(54, 21);
            this.cboExchange.TabIndex = 1;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // txtExpDt
            // 
            this.txtExpDt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExpDt.ForeColor = System.Drawing.Color.Black;
            this.txtExpDt.Location = new System.Drawing.Point(257, 17);
            this.txtExpDt.Mask = "00/00/0000";
            this.txtExpDt.Name = "txtExpDt";
            this.txtExpDt.ShortcutsEnabled = false;
            this.txtExpDt.Size = new System.Drawing.Size(90, 21);
            this.txtExpDt.TabIndex = 5;
            this.txtExpDt.ValidatingType = typeof(System.DateTime);
            // 
            // cboOpt
            // 
            this.cboOpt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpt.Enabled = false;
            this.cboOpt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOpt.ForeColor = System.Drawing.Color.Black;
            this.cboOpt.FormattingEnabled = true;
            this.cboOpt.Location = new System.Drawing.Point(436, 17);
            this.cboOpt.Name = "cboOpt";
            this.cboOpt.Size = new System.Drawing.Size(44, 21);
            this.cboOpt.TabIndex = 7;
            // 
            // lblOpt
            // 
            this.lblOpt.AutoSize = true;
            this.lblOpt.Enabled = false;
            this.lblOpt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOpt.Location = new System.Drawing.Point(436, 1);
            this.lblOpt.Name = "lblOpt";
            this.lblOpt.Size = new System.Drawing.Size(27, 13);
            this.lblOpt.TabIndex = 228;
            this.lblOpt.Text = "Opt";
            // 
            // txtStrPrice
            // 
            this.txtStrPrice.Enabled = false;
            this.txtStrPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtStrPrice.ForeColor = System.Drawing.Color.Black;
            this.txtStrPrice.Location = new System.Drawing.Point(348, 17);
            this.txtStrPrice.Name = "txtStrPrice";
            this.txtStrPrice.ShortcutsEnabled = false;
            this.txtStrPrice.Size = new System.Drawing.Size(87, 21);
            this.txtStrPrice.TabIndex = 6;
            this.txtStrPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblStrPrice
            // 
            this.lblStrPrice.AutoSize = true;
            this.lblStrPrice.Enabled = false;
            this.lblStrPrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStrPrice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblStrPrice.Location = new System.Drawing.Point(365, 1);
            this.lblStrPrice.Name = "lblStrPrice";
            this.lblStrPrice.Size = new System.Drawing.Size(52, 13);
            this.lblStrPrice.TabIndex = 227;
            this.lblStrPrice.Text = "StrPrice";
            // 
            // lblExpDate
            // 
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Enabled = false;
            this.lblExpDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblExpDate.Location = new System.Drawing.Point(273, 1);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(59, 13);
            this.lblExpDate.TabIndex = 226;
            this.lblExpDate.Text = "Exp Date";
            // 
            // cboOms
            // 
            this.cboOms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOms.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOms.ForeColor = System.Drawing.Color.Black;
            this.cboOms.FormattingEnabled = true;
            this.cboOms.Location = new System.Drawing.Point(597, 17);
            this.cboOms.Name = "cboOms";
            this.cboOms.Size = new System.Drawing.Size(60, 21);
            this.cboOms.TabIndex = 10;
            this.cboOms.SelectedIndexChanged += new System.EventHandler(this.cboOms_SelectedIndexChanged);
            // 
            // lblOMS
            // 
            this.lblOMS.AutoSize = true;
            this.lblOMS.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOMS.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblOMS.Location = new System.Drawing.Point(611, 1);
            this.lblOMS.Name = "lblOMS";
            this.lblOMS.Size = new System.Drawing.Size(33, 13);
            this.lblOMS.TabIndex = 230;
            this.lblOMS.Text = "OMS";
            // 
            // fpsTradeAlloc
            // 
            this.fpsTradeAlloc.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpsTradeAlloc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsTradeAlloc.Location = new System.Drawing.Point(4, 42);
            this.fpsTradeAlloc.Name = "fpsTradeAlloc";
            this.fpsTradeAlloc.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsTradeAlloc_Sheet1});
            this.fpsTradeAlloc.Size = new System.Drawing.Size(931, 217);
            this.fpsTradeAlloc.TabIndex = 12;
            this.fpsTradeAlloc.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsTradeAlloc_CellClick);
            this.fpsTradeAlloc.Paint += new System.Windows.Forms.PaintEventHandler(this.fpsTradeAlloc_Paint);
            // 
            // fpsTradeAlloc_Sheet1
            // 
            this.fpsTradeAlloc_Sheet1.Reset();
            this.fpsTradeAlloc_Sheet1.SheetName = "Sheet1";
            this.fpsTradeAlloc_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsTradeAlloc_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsTradeAlloc_Sheet1.Rows.Default.Height = 18F;
            this.fpsTradeAlloc_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // gbInTotal
            // 
            this.gbInTotal.Controls.Add(this.lbltxtTradedQty);
            this.gbInTotal.Controls.Add(this.lbltxtUnallocQty);
            this.gbInTotal.Controls.Add(this.lbltxtSavedQty);
            this.gbInTotal.Controls.Add(this.lbltxtAllocatedQty);
            this.gbInTotal.Controls.Add(this.lblAllocatedQty);
            this.gbInTotal.Controls.Add(this.lblSavedQty);
            this.gbInTotal.Controls.Add(this.lblUnallocatedQty);
            this.gbInTotal.Controls.Add(this.lblTradedQty);
            this.gbInTotal.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbInTotal.Location = new System.Drawing.Point(4, 261);
            this.gbInTotal.Name = "gbInTotal";
            this.gbInTotal.Size = new System.Drawing.Size(931, 51);
            this.gbInTotal.TabIndex = 233;
            this.gbInTotal.TabStop = false;
            this.gbInTotal.Text = "In Total";
            // 
            // lbltxtTradedQty
            // 
            this.lbltxtTradedQty.Location = new System.Drawing.Point(89, 23);
            this.lbltxtTradedQty.Name = "lbltxtTradedQty";
            this.lbltxtTradedQty.Size = new System.Drawing.Size(137, 13);
            this.lbltxtTradedQty.TabIndex = 239;
            // 
            // lbltxtUnallocQty
            // 
            this.lbltxtUnallocQty.Location = new System.Drawing.Point(341, 23);
            this.lbltxtUnallocQty.Name = "lbltxtUnallocQty";
            this.lbltxtUnallocQty.Size = new System.Drawing.Size(118, 13);
            this.lbltxtUnallocQty.TabIndex = 240;
            // 
            // lbltxtSavedQty
            // 
            this.lbltxtSavedQty.Location = new System.Drawing.Point(544, 23);
            this.lbltxtSavedQty.Name = "lbltxtSavedQty";
            this.lbltxtSavedQty.Size = new System.Drawing.Size(141, 13);
            this.lbltxtSavedQty.TabIndex = 241;
            // 
            // lbltxtAllocatedQty
            // 
            this.lbltxtAllocatedQty.Location = new System.Drawing.Point(789, 23);
            this.lbltxtAllocatedQty.Name = "lbltxtAllocatedQty";
            this.lbltxtAllocatedQty.Size = new System.Drawing.Size(127, 13);
            this.lbltxtAllocatedQty.TabIndex = 242;
            // 
            // lblAllocatedQty
            // 
            this.lblAllocatedQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAllocatedQty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblAllocatedQty.Location = new System.Drawing.Point(698, 17);
            this.lblAllocatedQty.Name = "lblAllocatedQty";
            this.lblAllocatedQty.Size = new System.Drawing.Size(225, 25);
            this.lblAllocatedQty.TabIndex = 19;
            this.lblAllocatedQty.Text = "Reported Qty:";
            this.lblAllocatedQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSavedQty
            // 
            this.lblSavedQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSavedQty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSavedQty.Location = new System.Drawing.Point(468, 17);
            this.lblSavedQty.Name = "lblSavedQty";
            this.lblSavedQty.Size = new System.Drawing.Size(225, 25);
            this.lblSavedQty.TabIndex = 18;
            this.lblSavedQty.Text = "Saved Qty:";
            this.lblSavedQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUnallocatedQty
            // 
            this.lblUnallocatedQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblUnallocatedQty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblUnallocatedQty.Location = new System.Drawing.Point(238, 17);
            this.lblUnallocatedQty.Name = "lblUnallocatedQty";
            this.lblUnallocatedQty.Size = new System.Drawing.Size(225, 25);
            this.lblUnallocatedQty.TabIndex = 17;
            this.lblUnallocatedQty.Text = "Unallocated Qty:";
            this.lblUnallocatedQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTradedQty
            // 
            this.lblTradedQty.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTradedQty.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTradedQty.Location = new System.Drawing.Point(8, 17);
            this.lblTradedQty.Name = "lblTradedQty";
            this.lblTradedQty.Size = new System.Drawing.Size(225, 25);
            this.lblTradedQty.TabIndex = 16;
            this.lblTradedQty.Text = "Traded Qty:";
            this.lblTradedQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnAllocate
            // 
            this.btnAllocate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAllocate.Location = new System.Drawing.Point(840, 315);
            this.btnAllocate.Name = "btnAllocate";
            this.btnAllocate.Size = new System.Drawing.Size(95, 23);
            this.btnAllocate.TabIndex = 26;
            this.btnAllocate.Text = "&Allocate";
            this.btnAllocate.UseVisualStyleBackColor = true;
            this.btnAllocate.Click += new System.EventHandler(this.btnAllocate_Click);
            // 
            // btnShow
            // 
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Location = new System.Drawing.Point(840, 341);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(95, 23);
            this.btnShow.TabIndex = 27;
            this.btnShow.Text = "S&how";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // chkSchemeWise
            // 
            this.chkSchemeWise.AutoSize = true;
            this.chkSchemeWise.Checked = true;
            this.chkSchemeWise.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSchemeWise.Location = new System.Drawing.Point(514, 318);
            this.chkSchemeWise.Name = "chkSchemeWise";
            this.chkSchemeWise.Size = new System.Drawing.Size(156, 17);
            this.chkSchemeWise.TabIndex = 21;
            this.chkSchemeWise.Text = "Schemewise Allocation";
            this.chkSchemeWise.UseVisualStyleBackColor = true;
            this.chkSchemeWise.CheckedChanged += new System.EventHandler(this.chkSchemeWise_CheckedChanged);
            // 
            // chkClientwise
            // 
            this.chkClientwise.AutoSize = true;
            this.chkClientwise.Location = new System.Drawing.Point(453, 343);
            this.chkClientwise.Name = "chkClientwise";
            this.chkClientwise.Size = new System.Drawing.Size(143, 17);
            this.chkClientwise.TabIndex = 24;
            this.chkClientwise.Text = "Clientwise Allocation";
            this.chkClientwise.UseVisualStyleBackColor = true;
            this.chkClientwise.Click += new System.EventHandler(this.chkClientwise_Click);
            // 
            // txtClient
            // 
            this.txtClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClient.Enabled = false;
            this.txtClient.Location = new System.Drawing.Point(602, 341);
            this.txtClient.Name = "txtClient";
            this.txtClient.Size = new System.Drawing.Size(100, 21);
            this.txtClient.TabIndex = 25;
            this.txtClient.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClient_MouseDoubleClick);
            this.txtClient.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtClient_KeyUp);
            // 
            // rdoSplit
            // 
            this.rdoSplit.AutoSize = true;
            this.rdoSplit.Checked = true;
            this.rdoSplit.Location = new System.Drawing.Point(676, 318);
            this.rdoSplit.Name = "rdoSplit";
            this.rdoSplit.Size = new System.Drawing.Size(50, 17);
            this.rdoSplit.TabIndex = 22;
            this.rdoSplit.TabStop = true;
            this.rdoSplit.Text = "Split";
            this.rdoSplit.UseVisualStyleBackColor = true;
            this.rdoSplit.CheckedChanged += new System.EventHandler(this.rdoSplit_CheckedChanged);
            // 
            // rdoSendAsIs
            // 
            this.rdoSendAsIs.AutoSize = true;
            this.rdoSendAsIs.Location = new System.Drawing.Point(732, 318);
            this.rdoSendAsIs.Name = "rdoSendAsIs";
            this.rdoSendAsIs.Size = new System.Drawing.Size(87, 17);
            this.rdoSendAsIs.TabIndex = 23;
            this.rdoSendAsIs.TabStop = true;
            this.rdoSendAsIs.Text = "Send As Is";
            this.rdoSendAsIs.UseVisualStyleBackColor = true;
            this.rdoSendAsIs.CheckedChanged += new System.EventHandler(this.rdoSendAsIs_CheckedChanged);
            // 
            // eventLog1
            // 
            this.eventLog1.SynchronizingObject = this;
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblRemarks.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblRemarks.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRemarks.Location = new System.Drawing.Point(450, 320);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(58, 13);
            this.lblRemarks.TabIndex = 241;
            this.lblRemarks.Text = "Remarks";
            this.lblRemarks.Visible = false;
            // 
            // txtRemarks
            // 
            this.txtRemarks.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemarks.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtRemarks.ForeColor = System.Drawing.Color.Black;
            this.txtRemarks.Location = new System.Drawing.Point(514, 316);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(153, 21);
            this.txtRemarks.TabIndex = 20;
            this.txtRemarks.Visible = false;
            // 
            // frmTradeAllocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(937, 366);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.rdoSendAsIs);
            this.Controls.Add(this.rdoSplit);
            this.Controls.Add(this.txtClient);
            this.Controls.Add(this.chkClientwise);
            this.Controls.Add(this.chkSchemeWise);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnAllocate);
            this.Controls.Add(this.gbInTotal);
            this.Controls.Add(this.fpsTradeAlloc);
            this.Controls.Add(this.cboOms);
            this.Controls.Add(this.txtExpDt);
            this.Controls.Add(this.cboOpt);
            this.Controls.Add(this.txtStrPrice);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.txtSecId);
            this.Controls.Add(this.cboBuySell);
            this.Controls.Add(this.cboInstrument);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.txtOINo);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.cboProCli);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.lblOMS);
            this.Controls.Add(this.lblOpt);
            this.Controls.Add(this.lblStrPrice);
            this.Controls.Add(this.lblExpDate);
            this.Controls.Add(this.lblExch);
            this.Controls.Add(this.lblSecurityId);
            this.Controls.Add(this.lblBuySell);
            this.Controls.Add(this.lblInstrument);
            this.Controls.Add(this.lblOINo);
            this.Controls.Add(this.lblClientId);
            this.Controls.Add(this.lblProCli);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTradeAllocation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Trade Allocation";
            this.Load += new System.EventHandler(this.frmTradeAllocation_Load);
            this.Activated += new System.EventHandler(this.frmTradeAllocation_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTradeAllocation_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTradeAllocation_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmTradeAllocation_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.fpsTradeAlloc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsTradeAlloc_Sheet1)).EndInit();
            this.gbInTotal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.eventLog1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtSecId;
        private System.Windows.Forms.Label lblSecurityId;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.ComboBox cboInstrument;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TextBox txtOINo;
        private System.Windows.Forms.Label lblOINo;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.MaskedTextBox txtExpDt;
        private System.Windows.Forms.ComboBox cboOpt;
        private System.Windows.Forms.Label lblOpt;
        private System.Windows.Forms.TextBox txtStrPrice;
        private System.Windows.Forms.Label lblStrPrice;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.ComboBox cboOms;
        private System.Windows.Forms.Label lblOMS;
        private FarPoint.Win.Spread.FpSpread fpsTradeAlloc;
        private FarPoint.Win.Spread.SheetView fpsTradeAlloc_Sheet1;
        private System.Windows.Forms.GroupBox gbInTotal;
        private System.Windows.Forms.Label lblAllocatedQty;
        private System.Windows.Forms.Label lblSavedQty;
        private System.Windows.Forms.Label lblUnallocatedQty;
        private System.Windows.Forms.Label lblTradedQty;
        private System.Windows.Forms.Button btnAllocate;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.CheckBox chkSchemeWise;
        private System.Windows.Forms.CheckBox chkClientwise;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.Label lbltxtTradedQty;
        private System.Windows.Forms.Label lbltxtUnallocQty;
        private System.Windows.Forms.Label lbltxtSavedQty;
        private System.Windows.Forms.Label lbltxtAllocatedQty;
        private System.Windows.Forms.RadioButton rdoSplit;
        private System.Windows.Forms.RadioButton rdoSendAsIs;
        private System.Diagnostics.EventLog eventLog1;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.TextBox txtRemarks;
    }
}
