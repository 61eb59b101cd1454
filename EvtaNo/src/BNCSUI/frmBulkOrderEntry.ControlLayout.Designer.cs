namespace EvtaNo.BNCSUI
{
    partial class frmBulkOrderEntry
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblExch = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.grpSegment = new System.Windows.Forms.GroupBox();
            this.rdoBoth = new System.Windows.Forms.RadioButton();
            this.rdoDerivative = new System.Windows.Forms.RadioButton();
            this.rdoEquity = new System.Windows.Forms.RadioButton();
            this.grpSortBy = new System.Windows.Forms.GroupBox();
            this.rdoClient = new System.Windows.Forms.RadioButton();
            this.rdoSymbol = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnOrdCancel = new System.Windows.Forms.Button();
            this.btnOrdModify = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.fpsBulkOrder = new FarPoint.Win.Spread.FpSpread();
            this.fpsBulkOrder_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tmr_portfolio_LTP = new System.Windows.Forms.Timer(this.components);
            this.cboMktType = new System.Windows.Forms.ComboBox();
            this.lblMktType = new System.Windows.Forms.Label();
            this.cboExchSend = new System.Windows.Forms.ComboBox();
            this.lblExchSend = new System.Windows.Forms.Label();
            this.prgBrOrderSent = new System.Windows.Forms.ProgressBar();
            this.cboSegment = new System.Windows.Forms.ComboBox();
            this.lblSegment = new System.Windows.Forms.Label();
            this.lblDpDetails = new System.Windows.Forms.Label();
            this.cboDpName = new System.Windows.Forms.ComboBox();
            this.lblBankxDetals = new System.Windows.Forms.Label();
            this.btnHold = new System.Windows.Forms.Button();
            this.cboBankDetails = new System.Windows.Forms.ComboBox();
            this.cboBankName = new System.Windows.Forms.ComboBox();
            this.cboDpDetails = new System.Windows.Forms.ComboBox();
            this.lblDpName = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.pnlBankDp = new System.Windows.Forms.Panel();
            this.grpDP = new System.Windows.Forms.GroupBox();
            this.grpBank = new System.Windows.Forms.GroupBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.tmrResp = new System.Windows.Forms.Timer(this.components);
            this.cboSettType = new System.Windows.Forms.ComboBox();
            this.lblSettType = new System.Windows.Forms.Label();
            this.grpSegment.SuspendLayout();
            this.grpSortBy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsBulkOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsBulkOrder_Sheet1)).BeginInit();
            this.pnlBankDp.SuspendLayout();
            this.grpDP.SuspendLayout();
            this.grpBank.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblExch
            // 
            this.lblExch.AutoSize = true;
            this.lblExch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExch.Location = new System.Drawing.Point(6, 0);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(62, frmBulkOrderEntry_TrgPrice);
            this.lblExch.TabIndex = 0;
            this.lblExch.Text = "Exchange";
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(6, frmBulkOrderEntry_Book);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(67, frmBulkOrderEntry_OrderTime);
            this.cboExchange.TabIndex = 0;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuySell.Location = new System.Drawing.Point(185, 0);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(55, frmBulkOrderEntry_TrgPrice);
            this.lblBuySell.TabIndex = 2;
            this.lblBuySell.Text = "Buy/Sell";
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Location = new System.Drawing.Point(185, frmBulkOrderEntry_Book);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(67, frmBulkOrderEntry_OrderTime);
            this.cboBuySell.TabIndex = 2;
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
            // 
            // grpSegment
            // 
            this.grpSegment.Controls.Add(this.rdoBoth);
            this.grpSegment.Controls.Add(this.rdoDerivative);
            this.grpSegment.Controls.Add(this.rdoEquity);
            this.grpSegment.Enabled = false;
            this.grpSegment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSegment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpSegment.Location = new System.Drawing.Point(318, 5);
            this.grpSegment.Name = "grpSegment";
            this.grpSegment.Size = new System.Drawing.Size(262, frmBulkOrderEntry_SecurityID);
            this.grpSegment.TabIndex = 4;
            this.grpSegment.TabStop = false;
            this.grpSegment.Visible = false;
            // 
            // rdoBoth
            // 
            this.rdoBoth.AutoSize = true;
            this.rdoBoth.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoBoth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoBoth.Location = new System.Drawing.Point(212, frmBulkOrderEntry_TrgPrice);
            this.rdoBoth.Name = "rdoBoth";
            this.rdoBoth.Size = new System.Drawing.Size(51, frmBulkOrderEntry_Book);
            this.rdoBoth.TabIndex = frmBulkOrderEntry_CounterBroker;
            this.rdoBoth.Text = "Both";
            this.rdoBoth.UseVisualStyleBackColor = true;
            this.rdoBoth.CheckedChanged += new System.EventHandler(this.rdoBoth_CheckedChanged);
            // 
            // rdoDerivative
            // 
            this.rdoDerivative.AutoSize = true;
            this.rdoDerivative.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoDerivative.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoDerivative.Location = new System.Drawing.Point(165, frmBulkOrderEntry_TrgPrice);
            this.rdoDerivative.Name = "rdoDerivative";
            this.rdoDerivative.Size = new System.Drawing.Size(84, frmBulkOrderEntry_Book);
            this.rdoDerivative.TabIndex = frmBulkOrderEntry_MFQty;
            this.rdoDerivative.Text = "Derivative";
            this.rdoDerivative.UseVisualStyleBackColor = true;
            this.rdoDerivative.CheckedChanged += new System.EventHandler(this.rdoDerivative_CheckedChanged);
            // 
            // rdoEquity
            // 
            this.rdoEquity.AutoSize = true;
            this.rdoEquity.Checked = true;
            this.rdoEquity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoEquity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoEquity.Location = new System.Drawing.Point(129, frmBulkOrderEntry_TrgPrice);
            this.rdoEquity.Name = "rdoEquity";
            this.rdoEquity.Size = new System.Drawing.Size(60, frmBulkOrderEntry_Book);
            this.rdoEquity.TabIndex = 50;
            this.rdoEquity.TabStop = true;
            this.rdoEquity.Text = "Equity";
            this.rdoEquity.UseVisualStyleBackColor = true;
            this.rdoEquity.CheckedChanged += new System.EventHandler(this.rdoEquity_CheckedChanged);
            // 
            // grpSortBy
            // 
            this.grpSortBy.Controls.Add(this.rdoClient);
            this.grpSortBy.Controls.Add(this.rdoSymbol);
            this.grpSortBy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSortBy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpSortBy.Location = new System.Drawing.Point(586, 5);
            this.grpSortBy.Name = "grpSortBy";
            this.grpSortBy.Size = new System.Drawing.Size(176, frmBulkOrderEntry_SecurityID);
            this.grpSortBy.TabIndex = 5;
            this.grpSortBy.TabStop = false;
            this.grpSortBy.Text = "Sort By";
            // 
            // rdoClient
            // 
            this.rdoClient.AutoSize = true;
            this.rdoClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoClient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoClient.Location = new System.Drawing.Point(96, frmBulkOrderEntry_TrgPrice);
            this.rdoClient.Name = "rdoClient";
            this.rdoClient.Size = new System.Drawing.Size(58, frmBulkOrderEntry_Book);
            this.rdoClient.TabIndex = 6;
            this.rdoClient.TabStop = true;
            this.rdoClient.Text = "Client";
            this.rdoClient.UseVisualStyleBackColor = true;
            this.rdoClient.CheckedChanged += new System.EventHandler(this.rdoClient_CheckedChanged);
            // 
            // rdoSymbol
            // 
            this.rdoSymbol.AutoSize = true;
            this.rdoSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoSymbol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoSymbol.Location = new System.Drawing.Point(9, frmBulkOrderEntry_TrgPrice);
            this.rdoSymbol.Name = "rdoSymbol";
            this.rdoSymbol.Size = new System.Drawing.Size(68, frmBulkOrderEntry_Book);
            this.rdoSymbol.TabIndex = 5;
            this.rdoSymbol.TabStop = true;
            this.rdoSymbol.Text = "Symbol";
            this.rdoSymbol.UseVisualStyleBackColor = true;
            this.rdoSymbol.CheckedChanged += new System.EventHandler(this.rdoSymbol_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(833, 288);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, frmBulkOrderEntry_GTDays);
            this.btnClose.TabIndex = frmBulkOrderEntry_TrgPrice;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSend
            // 
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.Location = new System.Drawing.Point(737, 288);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(90, frmBulkOrderEntry_GTDays);
            this.btnSend.TabIndex = frmBulkOrderEntry_Price;
            this.btnSend.Text = "&Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnSave
            // 
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(641, 288);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, frmBulkOrderEntry_GTDays);
            this.btnSave.TabIndex = frmBulkOrderEntry_OrderQty;
            this.btnSave.Text = "Sa&ve";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnOrdCancel
            // 
            this.btnOrdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrdCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOrdCancel.Location = new System.Drawing.Point(545, 288);
            this.btnOrdCancel.Name = "btnOrdCancel";
            this.btnOrdCancel.Size = new System.Drawing.Size(90, frmBulkOrderEntry_GTDays);
            this.btnOrdCancel.TabIndex = frmBulkOrderEntry_Series;
            this.btnOrdCancel.Text = "Ord Ca&ncel";
            this.btnOrdCancel.UseVisualStyleBackColor = true;
            this.btnOrdCancel.Click += new System.EventHandler(this.btnOrdCancel_Click);
            // 
            // btnOrdModify
            // 
            this.btnOrdModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrdModify.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOrdModify.Location = new System.Drawing.Point(449, 288);
            this.btnOrdModify.Name = "btnOrdModify";
            this.btnOrdModify.Size = new System.Drawing.Size(90, frmBulkOrderEntry_GTDays);
            this.btnOrdModify.TabIndex = 9;
            this.btnOrdModify.Text = "Ord &Modify";
            this.btnOrdModify.UseVisualStyleBackColor = true;
            this.btnOrdModify.Click += new System.EventHandler(this.btnOrdModify_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(353, 288);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, frmBulkOrderEntry_GTDays);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.ForeColor = System.Drawing.Color.Red;
            this.lblMsg.Location = new System.Drawing.Point(6, 264);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(336, 49);
            this.lblMsg.TabIndex = frmBulkOrderEntry_TrgPrice;
            // 
            // fpsBulkOrder
            // 
            this.fpsBulkOrder.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpsBulkOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsBulkOrder.Location = new System.Drawing.Point(6, 47);
            this.fpsBulkOrder.Name = "fpsBulkOrder";
            this.fpsBulkOrder.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsBulkOrder_Sheet1});
            this.fpsBulkOrder.Size = new System.Drawing.Size(917, 163);
            this.fpsBulkOrder.TabIndex = 7;
            this.fpsBulkOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpsBulkOrder_KeyDown);
            this.fpsBulkOrder.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsBulkOrder_CellClick);
            // 
            // fpsBulkOrder_Sheet1
            // 
            this.fpsBulkOrder_Sheet1.Reset();
            this.fpsBulkOrder_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsBulkOrder_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsBulkOrder_Sheet1.Columns.Get(0).Locked = true;
            this.fpsBulkOrder_Sheet1.Columns.Get(0).Visible = false;
            this.fpsBulkOrder_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsBulkOrder_Sheet1.Rows.Default.Height = 18F;
            this.fpsBulkOrder_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tmr_portfolio_LTP
            // 
            this.tmr_portfolio_LTP.Interval = 50;
            this.tmr_portfolio_LTP.Tick += new System.EventHandler(this.tmr_portfolio_LTP_Tick);
            // 
            // cboMktType
            // 
            this.cboMktType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMktType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMktType.FormattingEnabled = true;
            this.cboMktType.Location = new System.Drawing.Point(258, frmBulkOrderEntry_Book);
            this.cboMktType.Name = "cboMktType";
            this.cboMktType.Size = new System.Drawing.Size(54, frmBulkOrderEntry_OrderTime);
            this.cboMktType.TabIndex = 3;
            this.cboMktType.SelectedIndexChanged += new System.EventHandler(this.cboMktType_SelectedIndexChanged);
            // 
            // lblMktType
            // 
            this.lblMktType.AutoSize = true;
            this.lblMktType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMktType.Location = new System.Drawing.Point(257, 0);
            this.lblMktType.Name = "lblMktType";
            this.lblMktType.Size = new System.Drawing.Size(54, frmBulkOrderEntry_TrgPrice);
            this.lblMktType.TabIndex = frmBulkOrderEntry_ClientID;
            this.lblMktType.Text = "MktType";
            // 
            // cboExchSend
            // 
            this.cboExchSend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchSend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExchSend.FormattingEnabled = true;
            this.cboExchSend.Location = new System.Drawing.Point(79, frmBulkOrderEntry_Book);
            this.cboExchSend.Name = "cboExchSend";
            this.cboExchSend.Size = new System.Drawing.Size(100, frmBulkOrderEntry_OrderTime);
            this.cboExchSend.TabIndex = 1;
            this.cboExchSend.Visible = false;
            // 
            // lblExchSend
            // 
            this.lblExchSend.AutoSize = true;
            this.lblExchSend.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchSend.Location = new System.Drawing.Point(77, 0);
            this.lblExchSend.Name = "lblExchSend";
            this.lblExchSend.Size = new System.Drawing.Size(102, frmBulkOrderEntry_TrgPrice);
            this.lblExchSend.TabIndex = frmBulkOrderEntry_AON;
            this.lblExchSend.Text = "Destination Exch";
            this.lblExchSend.Visible = false;
            // 
            // prgBrOrderSent
            // 
            this.prgBrOrderSent.Location = new System.Drawing.Point(6, 215);
            this.prgBrOrderSent.Name = "prgBrOrderSent";
            this.prgBrOrderSent.Size = new System.Drawing.Size(338, frmBulkOrderEntry_MProt);
            this.prgBrOrderSent.TabIndex = frmBulkOrderEntry_MFQty;
            // 
            // cboSegment
            // 
            this.cboSegment.FormattingEnabled = true;
            this.cboSegment.Location = new System.Drawing.Point(318, frmBulkOrderEntry_Book);
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new System.Drawing.Size(124, frmBulkOrderEntry_OrderTime);
            this.cboSegment.TabIndex = 4;
            this.cboSegment.SelectedIndexChanged += new System.EventHandler(this.cboSegment_SelectedIndexChanged);
            // 
            // lblSegment
            // 
            this.lblSegment.AutoSize = true;
            this.lblSegment.Location = new System.Drawing.Point(320, 1);
            this.lblSegment.Name = "lblSegment";
            this.lblSegment.Size = new System.Drawing.Size(58, frmBulkOrderEntry_TrgPrice);
            this.lblSegment.TabIndex = frmBulkOrderEntry_OrderTime;
            this.lblSegment.Text = "Segment";
            // 
            // lblDpDetails
            // 
            this.lblDpDetails.AutoSize = true;
            this.lblDpDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDpDetails.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDpDetails.Location = new System.Drawing.Point(126, frmBulkOrderEntry_MProt);
            this.lblDpDetails.Name = "lblDpDetails";
            this.lblDpDetails.Size = new System.Drawing.Size(66, frmBulkOrderEntry_TrgPrice);
            this.lblDpDetails.TabIndex = 194;
            this.lblDpDetails.Text = "Dp Details";
            // 
            // cboDpName
            // 
            this.cboDpName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDpName.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboDpName.FormattingEnabled = true;
            this.cboDpName.Location = new System.Drawing.Point(6, frmBulkOrderEntry_Pro_Client);
            this.cboDpName.Name = "cboDpName";
            this.cboDpName.Size = new System.Drawing.Size(112, frmBulkOrderEntry_OrderTime);
            this.cboDpName.TabIndex = 186;
            this.cboDpName.SelectedIndexChanged += new System.EventHandler(this.cboDpName_SelectedIndexChanged);
            // 
            // lblBankxDetals
            // 
            this.lblBankxDetals.AutoSize = true;
            this.lblBankxDetals.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankxDetals.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBankxDetals.Location = new System.Drawing.Point(126, frmBulkOrderEntry_Price);
            this.lblBankxDetals.Name = "lblBankxDetals";
            this.lblBankxDetals.Size = new System.Drawing.Size(79, frmBulkOrderEntry_TrgPrice);
            this.lblBankxDetals.TabIndex = 192;
            this.lblBankxDetals.Text = "Bank Details";
            // 
            // btnHold
            // 
            this.btnHold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHold.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHold.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHold.Location = new System.Drawing.Point(478, frmBulkOrderEntry_GTDt);
            this.btnHold.Name = "btnHold";
            this.btnHold.Size = new System.Drawing.Size(90, frmBulkOrderEntry_GTDays);
            this.btnHold.TabIndex = 190;
            this.btnHold.Text = "Hold";
            this.btnHold.UseVisualStyleBackColor = true;
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            // 
            // cboBankDetails
            // 
            this.cboBankDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBankDetails.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboBankDetails.FormattingEnabled = true;
            this.cboBankDetails.Location = new System.Drawing.Point(126, frmBulkOrderEntry_Settlement_Type);
            this.cboBankDetails.Name = "cboBankDetails";
            this.cboBankDetails.Size = new System.Drawing.Size(108, frmBulkOrderEntry_OrderTime);
            this.cboBankDetails.TabIndex = 189;
            // 
            // cboBankName
            // 
            this.cboBankName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBankName.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboBankName.FormattingEnabled = true;
            this.cboBankName.Location = new System.Drawing.Point(6, frmBulkOrderEntry_Settlement_Type);
            this.cboBankName.Name = "cboBankName";
            this.cboBankName.Size = new System.Drawing.Size(112, frmBulkOrderEntry_OrderTime);
            this.cboBankName.TabIndex = 188;
            this.cboBankName.SelectedIndexChanged += new System.EventHandler(this.cboBankName_SelectedIndexChanged);
            // 
            // cboDpDetails
            // 
            this.cboDpDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDpDetails.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboDpDetails.FormattingEnabled = true;
            this.cboDpDetails.Location = new System.Drawing.Point(127, frmBulkOrderEntry_Pro_Client);
            this.cboDpDetails.Name = "cboDpDetails";
            this.cboDpDetails.Size = new System.Drawing.Size(108, frmBulkOrderEntry_OrderTime);
            this.cboDpDetails.TabIndex = 187;
            // 
            // lblDpName
            // 
            this.lblDpName.AutoSize = true;
            this.lblDpName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDpName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDpName.Location = new System.Drawing.Point(6, frmBulkOrderEntry_MProt);
            this.lblDpName.Name = "lblDpName";
            this.lblDpName.Size = new System.Drawing.Size(60, frmBulkOrderEntry_TrgPrice);
            this.lblDpName.TabIndex = 193;
            this.lblDpName.Text = "Dp Name";
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBankName.Location = new System.Drawing.Point(6, frmBulkOrderEntry_Price);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(73, frmBulkOrderEntry_TrgPrice);
            this.lblBankName.TabIndex = 191;
            this.lblBankName.Text = "Bank Name";
            // 
            // pnlBankDp
            // 
            this.pnlBankDp.Controls.Add(this.grpDP);
            this.pnlBankDp.Controls.Add(this.grpBank);
            this.pnlBankDp.Controls.Add(this.btnHold);
            this.pnlBankDp.Location = new System.Drawing.Point(351, 215);
            this.pnlBankDp.Name = "pnlBankDp";
            this.pnlBankDp.Size = new System.Drawing.Size(572, 67);
            this.pnlBankDp.TabIndex = 195;
            // 
            // grpDP
            // 
            this.grpDP.Controls.Add(this.cboDpName);
            this.grpDP.Controls.Add(this.cboDpDetails);
            this.grpDP.Controls.Add(this.lblDpDetails);
            this.grpDP.Controls.Add(this.lblDpName);
            this.grpDP.Location = new System.Drawing.Point(241, 4);
            this.grpDP.Name = "grpDP";
            this.grpDP.Size = new System.Drawing.Size(237, 59);
            this.grpDP.TabIndex = 196;
            this.grpDP.TabStop = false;
            // 
            // grpBank
            // 
            this.grpBank.Controls.Add(this.cboBankName);
            this.grpBank.Controls.Add(this.lblBankxDetals);
            this.grpBank.Controls.Add(this.cboBankDetails);
            this.grpBank.Controls.Add(this.lblBankName);
            this.grpBank.Location = new System.Drawing.Point(4, 4);
            this.grpBank.Name = "grpBank";
            this.grpBank.Size = new System.Drawing.Size(237, 59);
            this.grpBank.TabIndex = 195;
            this.grpBank.TabStop = false;
            // 
            // lblPassword
            // 
            this.lblPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPassword.Location = new System.Drawing.Point(6, 239);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(63, frmBulkOrderEntry_MProt);
            this.lblPassword.TabIndex = 197;
            this.lblPassword.Text = "Password:";
            this.lblPassword.Visible = false;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(75, 236);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(88, frmBulkOrderEntry_OrderTime);
            this.txtPassword.TabIndex = 196;
            this.txtPassword.Visible = false;
            // 
            // tmrResp
            // 
            this.tmrResp.Interval = 30000;
            this.tmrResp.Tick += new System.EventHandler(this.tmrResp_Tick);
            // 
            // cboSettType
            // 
            this.cboSettType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettType.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboSettType.FormattingEnabled = true;
            this.cboSettType.Location = new System.Drawing.Point(236, 236);
            this.cboSettType.Name = "cboSettType";
            this.cboSettType.Size = new System.Drawing.Size(107, frmBulkOrderEntry_OrderTime);
            this.cboSettType.TabIndex = 198;
            this.cboSettType.Visible = false;
            this.cboSettType.SelectedIndexChanged += new System.EventHandler(this.cboSettType_SelectedIndexChanged);
            // 
            // lblSettType
            // 
            this.lblSettType.AutoSize = true;
            this.lblSettType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSettType.Location = new System.Drawing.Point(169, 240);
            this.lblSettType.Name = "lblSettType";
            this.lblSettType.Size = new System.Drawing.Size(61, frmBulkOrderEntry_TrgPrice);
            this.lblSettType.TabIndex = 199;
            this.lblSettType.Text = "Sett Type";
            this.lblSettType.Visible = false;
            // 
            // frmBulkOrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(927, 317);
            this.ControlBox = false;
            this.Controls.Add(this.cboSettType);
            this.Controls.Add(this.lblSettType);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.pnlBankDp);
            this.Controls.Add(this.cboSegment);
            this.Controls.Add(this.lblSegment);
            this.Controls.Add(this.prgBrOrderSent);
            this.Controls.Add(this.lblExchSend);
            this.Controls.Add(this.cboExchSend);
            this.Controls.Add(this.cboMktType);
            this.Controls.Add(this.lblMktType);
            this.Controls.Add(this.fpsBulkOrder);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnOrdModify);
            this.Controls.Add(this.btnOrdCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpSortBy);
            this.Controls.Add(this.cboBuySell);
            this.Controls.Add(this.lblBuySell);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.lblExch);
            this.Controls.Add(this.grpSegment);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "frmBulkOrderEntry";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Bulk Order Entry";
            this.Load += new System.EventHandler(this.frmBulkOrderEntry_Load);
            this.Activated += new System.EventHandler(this.frmBulkOrderEntry_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBulkOrderEntry_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBulkOrderEntry_FormClosing);
            this.grpSegment.ResumeLayout(false);
            this.grpSegment.PerformLayout();
            this.grpSortBy.ResumeLayout(false);
            this.grpSortBy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsBulkOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsBulkOrder_Sheet1)).EndInit();
            this.pnlBankDp.ResumeLayout(false);
            this.grpDP.ResumeLayout(false);
            this.grpDP.PerformLayout();
            this.grpBank.ResumeLayout(false);
            this.grpBank.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
