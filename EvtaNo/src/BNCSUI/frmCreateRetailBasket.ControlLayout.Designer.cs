namespace EvtaNo.BNCSUI
{
    partial class frmCreateRetailBasket
    {
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpBasketDetails = new System.Windows.Forms.GroupBox();
            this.lblSettlementType = new System.Windows.Forms.Label();
            this.cboSettlementType = new System.Windows.Forms.ComboBox();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.cboBasketId = new System.Windows.Forms.ComboBox();
            this.txtBasketName = new System.Windows.Forms.TextBox();
            this.lblBasketName = new System.Windows.Forms.Label();
            this.lblBasketId = new System.Windows.Forms.Label();
            this.fpBuy = new FarPoint.Win.Spread.FpSpread();
            this.tmrCreateBasket = new System.Windows.Forms.Timer(this.components);
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.tbCOB = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TabControlEx();
            this.tbBasketManagement = new System.Windows.Forms.TabPage();
            this.fpBasketClientOrder = new FarPoint.Win.Spread.FpSpread();
            this.fpBasketClientOrder_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.pnlBM = new System.Windows.Forms.Panel();
            this.grpFrame = new System.Windows.Forms.GroupBox();
            this.dtEmargineDate = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.lblEmarginDate = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.grpBasketActions = new System.Windows.Forms.GroupBox();
            this.rdBasketSave = new System.Windows.Forms.RadioButton();
            this.rdBasketDelete = new System.Windows.Forms.RadioButton();
            this.rdBasketModify = new System.Windows.Forms.RadioButton();
            this.rdBasketCreate = new System.Windows.Forms.RadioButton();
            this.cboBookType = new System.Windows.Forms.ComboBox();
            this.lblBookType = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lbltype = new System.Windows.Forms.Label();
            this.cboMktType = new System.Windows.Forms.ComboBox();
            this.lblMktType = new System.Windows.Forms.Label();
            this.txtTriggerPrice = new System.Windows.Forms.TextBox();
            this.txtDiscQty = new System.Windows.Forms.TextBox();
            this.lblTriggerPrice = new System.Windows.Forms.Label();
            this.lblDiscQty = new System.Windows.Forms.Label();
            this.grpExpDate = new System.Windows.Forms.GroupBox();
            this.txtExpDt2 = new System.Windows.Forms.MaskedTextBox();
            this.txtExpDt1 = new System.Windows.Forms.MaskedTextBox();
            this.txtStrikePrice = new System.Windows.Forms.TextBox();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.cboProduct = new System.Windows.Forms.ComboBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.txtSecId = new System.Windows.Forms.TextBox();
            this.cboInst = new System.Windows.Forms.ComboBox();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.grpSegment = new System.Windows.Forms.GroupBox();
            this.rdoCurrency = new System.Windows.Forms.RadioButton();
            this.rdoDerivative = new System.Windows.Forms.RadioButton();
            this.rdoEquity = new System.Windows.Forms.RadioButton();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.lblOrdType = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.tbBasketPlacement = new System.Windows.Forms.TabPage();
            this.pnlBP = new System.Windows.Forms.Panel();
            this.grpFundUnitShotfall = new System.Windows.Forms.GroupBox();
            this.lblDpDetails = new System.Windows.Forms.Label();
            this.cboDpDetails = new System.Windows.Forms.ComboBox();
            this.lblDpName = new System.Windows.Forms.Label();
            this.cboDpName = new System.Windows.Forms.ComboBox();
            this.lblBankDetails = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.cboBankDetails = new System.Windows.Forms.ComboBox();
            this.btnHold = new System.Windows.Forms.Button();
            this.cboBankName = new System.Windows.Forms.ComboBox();
            this.fpBasketPlacement = new FarPoint.Win.Spread.FpSpread();
            this.fpBasketPlacement_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.grpButton = new System.Windows.Forms.GroupBox();
            this.btnDownloadTemplate = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnClearRow = new System.Windows.Forms.Button();
            this.lblNote = new System.Windows.Forms.Label();
            this.grpBasketDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).BeginInit();
            this.tbCOB.SuspendLayout();
            this.tbBasketManagement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketClientOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketClientOrder_Sheet1)).BeginInit();
            this.pnlBM.SuspendLayout();
            this.grpFrame.SuspendLayout();
            this.grpBasketActions.SuspendLayout();
            this.grpExpDate.SuspendLayout();
            this.grpSegment.SuspendLayout();
            this.tbBasketPlacement.SuspendLayout();
            this.pnlBP.SuspendLayout();
            this.grpFundUnitShotfall.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketPlacement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketPlacement_Sheet1)).BeginInit();
            this.grpButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBasketDetails
            // 
            this.grpBasketDetails.Controls.Add(this.lblSettlementType);
            this.grpBasketDetails.Controls.Add(this.cboSettlementType);
            this.grpBasketDetails.Controls.Add(this.txtClientId);
            this.grpBasketDetails.Controls.Add(this.lblClientId);
            this.grpBasketDetails.Controls.Add(this.cboBasketId);
            this.grpBasketDetails.Controls.Add(this.txtBasketName);
            this.grpBasketDetails.Controls.Add(this.lblBasketName);
            this.grpBasketDetails.Controls.Add(this.lblBasketId);
            this.grpBasketDetails.Location = new System.Drawing.Point(3, -4);
            this.grpBasketDetails.Name = "grpBasketDetails";
            this.grpBasketDetails.Size = new System.Drawing.Size(693, 58);
            this.grpBasketDetails.TabIndex = 0;
            this.grpBasketDetails.TabStop = false;
            // 
            // lblSettlementType
            // 
            this.lblSettlementType.AutoSize = true;
            this.lblSettlementType.Location = new System.Drawing.Point(169, 13);
            this.lblSettlementType.Name = "lblSettlementType";
            this.lblSettlementType.Size = new System.Drawing.Size(100, 13);
            this.lblSettlementType.TabIndex = 2;
            this.lblSettlementType.Text = "Settlement Type";
            // 
            // cboSettlementType
            // 
            this.cboSettlementType.FormattingEnabled = true;
            this.cboSettlementType.Location = new System.Drawing.Point(167, 31);
            this.cboSettlementType.Name = "cboSettlementType";
            this.cboSettlementType.Size = new System.Drawing.Size(121, 21);
            this.cboSettlementType.TabIndex = 3;
            this.cboSettlementType.SelectedIndexChanged += new System.EventHandler(this.cboSettlementType_SelectedIndexChanged);
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Location = new System.Drawing.Point(71, 31);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(92, 21);
            this.txtClientId.TabIndex = 1;
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
            this.txtClientId.Leave += new System.EventHandler(this.txtClientId_Leave);
            this.txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Location = new System.Drawing.Point(68, 13);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(58, 13);
            this.lblClientId.TabIndex = 0;
            this.lblClientId.Text = "Client ID";
            // 
            // cboBasketId
            // 
            this.cboBasketId.FormattingEnabled = true;
            this.cboBasketId.ItemHeight = 13;
            this.cboBasketId.Location = new System.Drawing.Point(292, 31);
            this.cboBasketId.Name = "cboBasketId";
            this.cboBasketId.Size = new System.Drawing.Size(137, 21);
            this.cboBasketId.TabIndex = 2;
            this.cboBasketId.SelectedIndexChanged += new System.EventHandler(this.cboBasketId_SelectedIndexChanged);
            // 
            // txtBasketName
            // 
            this.txtBasketName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBasketName.Location = new System.Drawing.Point(435, 31);
            this.txtBasketName.Name = "txtBasketName";
            this.txtBasketName.Size = new System.Drawing.Size(225, 21);
            this.txtBasketName.TabIndex = 7;
            // 
            // lblBasketName
            // 
            this.lblBasketName.AutoSize = true;
            this.lblBasketName.Location = new System.Drawing.Point(442, 13);
            this.lblBasketName.Name = "lblBasketName";
            this.lblBasketName.Size = new System.Drawing.Size(83, 13);
            this.lblBasketName.TabIndex = 6;
            this.lblBasketName.Text = "Basket Name";
            // 
            // lblBasketId
            // 
            this.lblBasketId.AutoSize = true;
            this.lblBasketId.Location = new System.Drawing.Point(296, 13);
            this.lblBasketId.Name = "lblBasketId";
            this.lblBasketId.Size = new System.Drawing.Size(64, 13);
            this.lblBasketId.TabIndex = 4;
            this.lblBasketId.Text = "Basket ID";
            // 
            // fpBuy
            // 
            this.fpBuy.AccessibleDescription = "";
            this.fpBuy.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpBuy.HorizontalScrollBar.Name = "";
            this.fpBuy.Location = new System.Drawing.Point(0, 0);
            this.fpBuy.Name = "fpBuy";
            this.fpBuy.Size = new System.Drawing.Size(200, 100);
            this.fpBuy.TabIndex = 0;
            this.fpBuy.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.fpBuy.VerticalScrollBar.Name = "";
            // 
            // tmrCreateBasket
            // 
            this.tmrCreateBasket.Interval = 30000;
            this.tmrCreateBasket.Tick += new System.EventHandler(this.tmrCreateBasket_Tick);
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.SynchronizingObject = this;
            // 
            // tbCOB
            // 
            this.tbCOB.Controls.Add(this.tbBasketManagement);
            this.tbCOB.Controls.Add(this.tbBasketPlacement);
            this.tbCOB.ItemSize = new System.Drawing.Size(0, 15);
            this.tbCOB.Location = new System.Drawing.Point(3, 60);
            this.tbCOB.Name = "tbCOB";
            this.tbCOB.Padding = new System.Drawing.Point(9, 0);
            this.tbCOB.SelectedIndex = 0;
            this.tbCOB.Size = new System.Drawing.Size(809, 386);
            this.tbCOB.TabIndex = 1;
            this.tbCOB.SelectedIndexChanged += new System.EventHandler(this.tbCOB_SelectedIndexChanged);
            // 
            // tbBasketManagement
            // 
            this.tbBasketManagement.BackColor = System.Drawing.Color.AliceBlue;
            this.tbBasketManagement.Controls.Add(this.fpBasketClientOrder);
            this.tbBasketManagement.Controls.Add(this.pnlBM);
            this.tbBasketManagement.ForeColor = System.Drawing.Color.Black;
            this.tbBasketManagement.Location = new System.Drawing.Point(4, 19);
            this.tbBasketManagement.Name = "tbBasketManagement";
            this.tbBasketManagement.Padding = new System.Windows.Forms.Padding(3);
            this.tbBasketManagement.Size = new System.Drawing.Size(801, 363);
            this.tbBasketManagement.TabIndex = 0;
            this.tbBasketManagement.Text = "Basket Management";
            // 
            // fpBasketClientOrder
            // 
            this.fpBasketClientOrder.AccessibleDescription = "fpBasketClientOrder, Sheet1, Row 0, Column 0, ";
            this.fpBasketClientOrder.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpBasketClientOrder.ClipboardPasteToFill = true;
            this.fpBasketClientOrder.Location = new System.Drawing.Point(6, 160);
            this.fpBasketClientOrder.Name = "fpBasketClientOrder";
            this.fpBasketClientOrder.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpBasketClientOrder_Sheet1});
            this.fpBasketClientOrder.Size = new System.Drawing.Size(788, 198);
            this.fpBasketClientOrder.TabIndex = 2;
            this.fpBasketClientOrder.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpBasketOrder_SelectionChanged);
            this.fpBasketClientOrder.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.fpBasketClientOrder_LeaveCell);
            this.fpBasketClientOrder.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpBasketClientOrder_CellClick);
            this.fpBasketClientOrder.Enter += new System.EventHandler(this.fpBasketOrder_Enter);
            this.fpBasketClientOrder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpBasketClientOrder_KeyDown);
            this.fpBasketClientOrder.Leave += new System.EventHandler(this.fpBasketClientOrder_Leave);
            this.fpBasketClientOrder.SetViewportLeftColumn(0, 0, 1);
            this.fpBasketClientOrder.SetActiveViewport(0, 0, -1);
            // 
            // fpBasketClientOrder_Sheet1
            // 
            this.fpBasketClientOrder_Sheet1.Reset();
            this.fpBasketClientOrder_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpBasketClientOrder_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpBasketClientOrder_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpBasketClientOrder_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpBasketClientOrder_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpBasketClientOrder_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.DefaultStyle.Locked = false;
            this.fpBasketClientOrder_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpBasketClientOrder_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpBasketClientOrder_Sheet1.FrozenColumnCount = 1;
            this.fpBasketClientOrder_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpBasketClientOrder_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpBasketClientOrder_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpBasketClientOrder_Sheet1.RowHeader.Visible = false;
            this.fpBasketClientOrder_Sheet1.Rows.Default.Height = 18F;
            this.fpBasketClientOrder_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketClientOrder_Sheet1.SheetCornerStyle.Locked = false;
            this.fpBasketClientOrder_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpBasketClientOrder_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // pnlBM
            // 
            this.pnlBM.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlBM.Controls.Add(this.grpFrame);
            this.pnlBM.Location = new System.Drawing.Point(6, 6);
            this.pnlBM.Name = "pnlBM";
            this.pnlBM.Size = new System.Drawing.Size(790, 148);
            this.pnlBM.TabIndex = 1;
            // 
            // grpFrame
            // 
            this.grpFrame.Controls.Add(this.dtEmargineDate);
            this.grpFrame.Controls.Add(this.lblEmarginDate);
            this.grpFrame.Controls.Add(this.btnAdd);
            this.grpFrame.Controls.Add(this.grpBasketActions);
            this.grpFrame.Controls.Add(this.cboBookType);
            this.grpFrame.Controls.Add(this.lblBookType);
            this.grpFrame.Controls.Add(this.txtPrice);
            this.grpFrame.Controls.Add(this.lblPrice);
            this.grpFrame.Controls.Add(this.cboType);
            this.grpFrame.Controls.Add(this.lbltype);
            this.grpFrame.Controls.Add(this.cboMktType);
            this.grpFrame.Controls.Add(this.lblMktType);
            this.grpFrame.Controls.Add(this.txtTriggerPrice);
            this.grpFrame.Controls.Add(this.txtDiscQty);
            this.grpFrame.Controls.Add(this.lblTriggerPrice);
            this.grpFrame.Controls.Add(this.lblDiscQty);
            this.grpFrame.Controls.Add(this.grpExpDate);
            this.grpFrame.Controls.Add(this.txtStrikePrice);
            this.grpFrame.Controls.Add(this.lblStrikePrice);
            this.grpFrame.Controls.Add(this.cboProduct);
            this.grpFrame.Controls.Add(this.lblProduct);
            this.grpFrame.Controls.Add(this.txtQuantity);
            this.grpFrame.Controls.Add(this.cboBuySell);
            this.grpFrame.Controls.Add(this.cboOptType);
            this.grpFrame.Controls.Add(this.txtSecId);
            this.grpFrame.Controls.Add(this.cboInst);
            this.grpFrame.Controls.Add(this.cboExch);
            this.grpFrame.Controls.Add(this.grpSegment);
            this.grpFrame.Controls.Add(this.lblBuySell);
            this.grpFrame.Controls.Add(this.lblOrdType);
            this.grpFrame.Controls.Add(this.lblSymbol);
            this.grpFrame.Controls.Add(this.lblInstrument);
            this.grpFrame.Controls.Add(this.lblExchange);
            this.grpFrame.Controls.Add(this.lblQuantity);
            this.grpFrame.Location = new System.Drawing.Point(4, 0);
            this.grpFrame.Name = "grpFrame";
            this.grpFrame.Size = new System.Drawing.Size(786, 140);
            this.grpFrame.TabIndex = 1;
            this.grpFrame.TabStop = false;
            // 
            // dtEmargineDate
            // 
            this.dtEmargineDate.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtEmargineDate.CalendarFont = new System.Drawing.Font("Verdana", 8.25F);
            this.dtEmargineDate.CustomFormat = "ddMMMyyyy";
            this.dtEmargineDate.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtEmargineDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEmargineDate.Location = new System.Drawing.Point(254, 111);
            this.dtEmargineDate.Name = "dtEmargineDate";
            this.dtEmargineDate.ShowUpDown = true;
            this.dtEmargineDate.Size = new System.Drawing.Size(92, 21);
            this.dtEmargineDate.TabIndex = 11;
            // 
            // lblEmarginDate
            // 
            this.lblEmarginDate.AutoSize = true;
            this.lblEmarginDate.Enabled = false;
            this.lblEmarginDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmarginDate.ForeColor = System.Drawing.Color.Black;
            this.lblEmarginDate.Location = new System.Drawing.Point(254, 94);
            this.lblEmarginDate.Name = "lblEmarginDate";
            this.lblEmarginDate.Size = new System.Drawing.Size(34, 13);
            this.lblEmarginDate.TabIndex = 211;
            this.lblEmarginDate.Text = "Date";
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Location = new System.Drawing.Point(682, 105);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(95, 23);
            this.btnAdd.TabIndex = 18;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // grpBasketActions
            // 
            this.grpBasketActions.Controls.Add(this.rdBasketSave);
            this.grpBasketActions.Controls.Add(this.rdBasketDelete);
            this.grpBasketActions.Controls.Add(this.rdBasketModify);
            this.grpBasketActions.Controls.Add(this.rdBasketCreate);
            this.grpBasketActions.Location = new System.Drawing.Point(366, 96);
            this.grpBasketActions.Name = "grpBasketActions";
            this.grpBasketActions.Size = new System.Drawing.Size(310, 36);
            this.grpBasketActions.TabIndex = 17;
            this.grpBasketActions.TabStop = false;
            this.grpBasketActions.Text = "Basket";
            // 
            // rdBasketSave
            // 
            this.rdBasketSave.AutoSize = true;
            this.rdBasketSave.Location = new System.Drawing.Point(234, 15);
            this.rdBasketSave.Name = "rdBasketSave";
            this.rdBasketSave.Size = new System.Drawing.Size(54, 17);
            this.rdBasketSave.TabIndex = 4;
            this.rdBasketSave.TabStop = true;
            this.rdBasketSave.Text = "Save";
            this.rdBasketSave.UseVisualStyleBackColor = true;
            this.rdBasketSave.Visible = false;
            // 
            // rdBasketDelete
            // 
            this.rdBasketDelete.AutoSize = true;
            this.rdBasketDelete.Location = new System.Drawing.Point(164, 15);
            this.rdBasketDelete.Name = "rdBasketDelete";
            this.rdBasketDelete.Size = new System.Drawing.Size(62, 17);
            this.rdBasketDelete.TabIndex = 3;
            this.rdBasketDelete.TabStop = true;
            this.rdBasketDelete.Text = "Delete";
            this.rdBasketDelete.UseVisualStyleBackColor = true;
            // 
            // rdBasketModify
            // 
            this.rdBasketModify.AutoSize = true;
            this.rdBasketModify.Location = new System.Drawing.Point(85, 15);
            this.rdBasketModify.Name = "rdBasketModify";
            this.rdBasketModify.Size = new System.Drawing.Size(62, 17);
            this.rdBasketModify.TabIndex = 2;
            this.rdBasketModify.TabStop = true;
            this.rdBasketModify.Text = "Modify";
            this.rdBasketModify.UseVisualStyleBackColor = true;
            // 
            // rdBasketCreate
            // 
            this.rdBasketCreate.AutoSize = true;
            this.rdBasketCreate.Location = new System.Drawing.Point(8, 15);
            this.rdBasketCreate.Name = "rdBasketCreate";
            this.rdBasketCreate.Size = new System.Drawing.Size(64, 17);
            this.rdBasketCreate.TabIndex = 1;
            this.rdBasketCreate.TabStop = true;
            this.rdBasketCreate.Text = "Create";
            this.rdBasketCreate.UseVisualStyleBackColor = true;
            this.rdBasketCreate.CheckedChanged += new System.EventHandler(this.rdBasketCreate_CheckedChanged);
            // 
            // cboBookType
            // 
            this.cboBookType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBookType.FormattingEnabled = true;
            this.cboBookType.Location = new System.Drawing.Point(234, 28);
            this.cboBookType.Name = "cboBookType";
            this.cboBookType.Size = new System.Drawing.Size(67, 21);
            this.cboBookType.TabIndex = 3;
            this.cboBookType.SelectedIndexChanged += new System.EventHandler(this.cboBookType_SelectedIndexChanged);
            // 
            // lblBookType
            // 
            this.lblBookType.AutoSize = true;
            this.lblBookType.Location = new System.Drawing.Point(234, 12);
            this.lblBookType.Name = "lblBookType";
            this.lblBookType.Size = new System.Drawing.Size(67, 13);
            this.lblBookType.TabIndex = 206;
            this.lblBookType.Text = "Book Type";
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(517, 69);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(86, 21);
            this.txtPrice.TabIndex = 14;
            this.txtPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);
            this.txtPrice.Enter += new System.EventHandler(this.txtPrice_Enter);
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyDown);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice_KeyPress);
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSize = true;
            this.lblPrice.Location = new System.Drawing.Point(518, 53);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(35, 13);
            this.lblPrice.TabIndex = 15;
            this.lblPrice.Text = "Price";
            // 
            // cboType
            // 
            this.cboType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(349, 69);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(65, 21);
            this.cboType.TabIndex = 12;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // lbltype
            // 
            this.lbltype.AutoSize = true;
            this.lbltype.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbltype.Location = new System.Drawing.Point(346, 52);
            this.lbltype.Name = "lbltype";
            this.lbltype.Size = new System.Drawing.Size(34, 13);
            this.lbltype.TabIndex = 205;
            this.lbltype.Text = "Type";
            // 
            // cboMktType
            // 
            this.cboMktType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMktType.FormattingEnabled = true;
            // The market types the window switches on (normal and spread).
            this.cboMktType.Items.AddRange(new object[] { "NL", "SS" });
            this.cboMktType.Location = new System.Drawing.Point(104, 29);
            this.cboMktType.Name = "cboMktType";
            this.cboMktType.Size = new System.Drawing.Size(57, 21);
            this.cboMktType.TabIndex = 1;
            this.cboMktType.SelectedIndexChanged += new System.EventHandler(this.cboMktType_SelectedIndexChanged);
            // 
            // lblMktType
            // 
            this.lblMktType.AutoSize = true;
            this.lblMktType.Location = new System.Drawing.Point(104, 13);
            this.lblMktType.Name = "lblMktType";
            this.lblMktType.Size = new System.Drawing.Size(58, 13);
            this.lblMktType.TabIndex = 202;
            this.lblMktType.Text = "Mkt Type";
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.Location = new System.Drawing.Point(607, 69);
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Size = new System.Drawing.Size(86, 21);
            this.txtTriggerPrice.TabIndex = 15;
            this.txtTriggerPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTriggerPrice.TextChanged += new System.EventHandler(this.txtTriggerPrice_TextChanged);
            this.txtTriggerPrice.Enter += new System.EventHandler(this.txtTriggerPrice_Enter);
            this.txtTriggerPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTriggerPrice_KeyDown);
            this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTriggerPrice_KeyPress);
            // 
            // txtDiscQty
            // 
            this.txtDiscQty.Location = new System.Drawing.Point(699, 69);
            this.txtDiscQty.Name = "txtDiscQty";
            this.txtDiscQty.Size = new System.Drawing.Size(85, 21);
            this.txtDiscQty.TabIndex = 16;
            this.txtDiscQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDiscQty.TextChanged += new System.EventHandler(this.txtDiscQty_TextChanged);
            // 
            // lblTriggerPrice
            // 
            this.lblTriggerPrice.AutoSize = true;
            this.lblTriggerPrice.Location = new System.Drawing.Point(606, 52);
            this.lblTriggerPrice.Name = "lblTriggerPrice";
            this.lblTriggerPrice.Size = new System.Drawing.Size(79, 13);
            this.lblTriggerPrice.TabIndex = 201;
            this.lblTriggerPrice.Text = "Trigger Price";
            // 
            // lblDiscQty
            // 
            this.lblDiscQty.AutoSize = true;
            this.lblDiscQty.Location = new System.Drawing.Point(698, 53);
            this.lblDiscQty.Name = "lblDiscQty";
            this.lblDiscQty.Size = new System.Drawing.Size(55, 13);
            this.lblDiscQty.TabIndex = 199;
            this.lblDiscQty.Text = "Disc Qty";
            // 
            // grpExpDate
            // 
            this.grpExpDate.Controls.Add(this.txtExpDt2);
            this.grpExpDate.Controls.Add(this.txtExpDt1);
            this.grpExpDate.Location = new System.Drawing.Point(570, 13);
            this.grpExpDate.Name = "grpExpDate";
            this.grpExpDate.Size = new System.Drawing.Size(219, 41);
            this.grpExpDate.TabIndex = 7;
            this.grpExpDate.TabStop = false;
            this.grpExpDate.Text = "Expiry Date";
            // 
            // txtExpDt2
            // 
            this.txtExpDt2.Enabled = false;
            this.txtExpDt2.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtExpDt2.Location = new System.Drawing.Point(119, 17);
            this.txtExpDt2.Mask = "00 00 0000";
            this.txtExpDt2.Name = "txtExpDt2";
            this.txtExpDt2.Size = new System.Drawing.Size(85, 21);
            this.txtExpDt2.TabIndex = 2;
            // 
            // txtExpDt1
            // 
            this.txtExpDt1.Enabled = false;
            this.txtExpDt1.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.txtExpDt1.Location = new System.Drawing.Point(21, 17);
            this.txtExpDt1.Mask = "00 00 0000";
            this.txtExpDt1.Name = "txtExpDt1";
            this.txtExpDt1.Size = new System.Drawing.Size(85, 21);
            this.txtExpDt1.TabIndex = 1;
            // 
            // txtStrikePrice
            // 
            this.txtStrikePrice.Location = new System.Drawing.Point(106, 69);
            this.txtStrikePrice.Name = "txtStrikePrice";
            this.txtStrikePrice.Size = new System.Drawing.Size(83, 21);
            this.txtStrikePrice.TabIndex = 8;
            this.txtStrikePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStrikePrice.TextChanged += new System.EventHandler(this.txtStrikePrice_TextChanged);
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Location = new System.Drawing.Point(106, 52);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(73, 13);
            this.lblStrikePrice.TabIndex = 10;
            this.lblStrikePrice.Text = "Strike Price";
            // 
            // cboProduct
            // 
            this.cboProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProduct.FormattingEnabled = true;
            this.cboProduct.Location = new System.Drawing.Point(254, 69);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Size = new System.Drawing.Size(91, 21);
            this.cboProduct.TabIndex = 10;
            this.cboProduct.SelectedIndexChanged += new System.EventHandler(this.cboProduct_SelectedIndexChanged);
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Location = new System.Drawing.Point(253, 54);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(50, 13);
            this.lblProduct.TabIndex = 20;
            this.lblProduct.Text = "Product";
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(420, 69);
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(91, 21);
            this.txtQuantity.TabIndex = 13;
            this.txtQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuantity.Enter += new System.EventHandler(this.txtQuantity_Enter);
            this.txtQuantity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQuantity_KeyDown);
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Location = new System.Drawing.Point(167, 29);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(57, 21);
            this.cboBuySell.TabIndex = 2;
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
            // 
            // cboOptType
            // 
            this.cboOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new System.Drawing.Point(193, 69);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(57, 21);
            this.cboOptType.TabIndex = 9;
            // 
            // txtSecId
            // 
            this.txtSecId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecId.Location = new System.Drawing.Point(458, 29);
            this.txtSecId.Name = "txtSecId";
            this.txtSecId.Size = new System.Drawing.Size(108, 21);
            this.txtSecId.TabIndex = 6;
            this.txtSecId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSecId_KeyDown);
            this.txtSecId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSymbol_MouseDoubleClick);
            // 
            // cboInst
            // 
            this.cboInst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInst.FormattingEnabled = true;
            this.cboInst.Location = new System.Drawing.Point(371, 29);
            this.cboInst.Name = "cboInst";
            this.cboInst.Size = new System.Drawing.Size(82, 21);
            this.cboInst.TabIndex = 5;
            this.cboInst.SelectedIndexChanged += new System.EventHandler(this.cboInst_SelectedIndexChanged);
            // 
            // cboExch
            // 
            this.cboExch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(307, 29);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(59, 21);
            this.cboExch.TabIndex = 4;
            this.cboExch.SelectedIndexChanged += new System.EventHandler(this.cboExch_SelectedIndexChanged);
            // 
            // grpSegment
            // 
            this.grpSegment.Controls.Add(this.rdoCurrency);
            this.grpSegment.Controls.Add(this.rdoDerivative);
            this.grpSegment.Controls.Add(this.rdoEquity);
            this.grpSegment.Location = new System.Drawing.Point(6, 12);
            this.grpSegment.Name = "grpSegment";
            this.grpSegment.Size = new System.Drawing.Size(91, 98);
            this.grpSegment.TabIndex = 0;
            this.grpSegment.TabStop = false;
            this.grpSegment.Text = "Segment";
            // 
            // rdoCurrency
            // 
            this.rdoCurrency.AutoSize = true;
            this.rdoCurrency.Location = new System.Drawing.Point(6, 73);
            this.rdoCurrency.Name = "rdoCurrency";
            this.rdoCurrency.Size = new System.Drawing.Size(78, 17);
            this.rdoCurrency.TabIndex = 3;
            this.rdoCurrency.TabStop = true;
            this.rdoCurrency.Text = "Currency";
            this.rdoCurrency.UseVisualStyleBackColor = true;
            this.rdoCurrency.CheckedChanged += new System.EventHandler(this.rdoCurrency_CheckedChanged);
            // 
            // rdoDerivative
            // 
            this.rdoDerivative.AutoSize = true;
            this.rdoDerivative.Location = new System.Drawing.Point(6, 48);
            this.rdoDerivative.Name = "rdoDerivative";
            this.rdoDerivative.Size = new System.Drawing.Size(84, 17);
            this.rdoDerivative.TabIndex = 2;
            this.rdoDerivative.TabStop = true;
            this.rdoDerivative.Text = "Derivative";
            this.rdoDerivative.UseVisualStyleBackColor = true;
            this.rdoDerivative.CheckedChanged += new System.EventHandler(this.rdoDerivative_CheckedChanged);
            // 
            // rdoEquity
            // 
            this.rdoEquity.AutoSize = true;
            this.rdoEquity.Location = new System.Drawing.Point(6, 22);
            this.rdoEquity.Name = "rdoEquity";
            this.rdoEquity.Size = new System.Drawing.Size(60, 17);
            this.rdoEquity.TabIndex = 1;
            this.rdoEquity.TabStop = true;
            this.rdoEquity.Text = "Equity";
            this.rdoEquity.UseVisualStyleBackColor = true;
            this.rdoEquity.CheckedChanged += new System.EventHandler(this.rdoEquity_CheckedChanged);
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Location = new System.Drawing.Point(164, 13);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(55, 13);
            this.lblBuySell.TabIndex = 17;
            this.lblBuySell.Text = "Buy/Sell";
            // 
            // lblOrdType
            // 
            this.lblOrdType.AutoSize = true;
            this.lblOrdType.Location = new System.Drawing.Point(193, 53);
            this.lblOrdType.Name = "lblOrdType";
            this.lblOrdType.Size = new System.Drawing.Size(58, 13);
            this.lblOrdType.TabIndex = 11;
            this.lblOrdType.Text = "Opt Type";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(461, 13);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.TabIndex = 3;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblInstrument
            // 
            this.lblInstrument.AutoSize = true;
            this.lblInstrument.Location = new System.Drawing.Point(372, 13);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(70, 13);
            this.lblInstrument.TabIndex = 2;
            this.lblInstrument.Text = "Instrument";
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(305, 13);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(62, 13);
            this.lblExchange.TabIndex = 1;
            this.lblExchange.Text = "Exchange";
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(429, 53);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(55, 13);
            this.lblQuantity.TabIndex = 13;
            this.lblQuantity.Text = "Quantity";
            // 
            // tbBasketPlacement
            // 
            this.tbBasketPlacement.BackColor = System.Drawing.Color.AliceBlue;
            this.tbBasketPlacement.Controls.Add(this.pnlBP);
            this.tbBasketPlacement.ForeColor = System.Drawing.Color.Black;
            this.tbBasketPlacement.Location = new System.Drawing.Point(4, 19);
            this.tbBasketPlacement.Name = "tbBasketPlacement";
            this.tbBasketPlacement.Padding = new System.Windows.Forms.Padding(3);
            this.tbBasketPlacement.Size = new System.Drawing.Size(801, 363);
            this.tbBasketPlacement.TabIndex = 1;
            this.tbBasketPlacement.Text = "Basket Placement";
            // 
            // pnlBP
            // 
            this.pnlBP.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlBP.Controls.Add(this.grpFundUnitShotfall);
            this.pnlBP.Controls.Add(this.fpBasketPlacement);
            this.pnlBP.Location = new System.Drawing.Point(5, 3);
            this.pnlBP.Name = "pnlBP";
            this.pnlBP.Size = new System.Drawing.Size(791, 328);
            this.pnlBP.TabIndex = 1;
            // 
            // grpFundUnitShotfall
            // 
            this.grpFundUnitShotfall.Controls.Add(this.lblDpDetails);
            this.grpFundUnitShotfall.Controls.Add(this.cboDpDetails);
            this.grpFundUnitShotfall.Controls.Add(this.lblDpName);
            this.grpFundUnitShotfall.Controls.Add(this.cboDpName);
            this.grpFundUnitShotfall.Controls.Add(this.lblBankDetails);
            this.grpFundUnitShotfall.Controls.Add(this.lblBankName);
            this.grpFundUnitShotfall.Controls.Add(this.cboBankDetails);
            this.grpFundUnitShotfall.Controls.Add(this.btnHold);
            this.grpFundUnitShotfall.Controls.Add(this.cboBankName);
            this.grpFundUnitShotfall.Location = new System.Drawing.Point(14, 256);
            this.grpFundUnitShotfall.Name = "grpFundUnitShotfall";
            this.grpFundUnitShotfall.Size = new System.Drawing.Size(670, 58);
            this.grpFundUnitShotfall.TabIndex = 2;
            this.grpFundUnitShotfall.TabStop = false;
            // 
            // lblDpDetails
            // 
            this.lblDpDetails.AutoSize = true;
            this.lblDpDetails.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblDpDetails.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDpDetails.Location = new System.Drawing.Point(497, 12);
            this.lblDpDetails.Name = "lblDpDetails";
            this.lblDpDetails.Size = new System.Drawing.Size(66, 13);
            this.lblDpDetails.TabIndex = 212;
            this.lblDpDetails.Text = "Dp Details";
            this.lblDpDetails.Visible = false;
            // 
            // cboDpDetails
            // 
            this.cboDpDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDpDetails.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboDpDetails.FormattingEnabled = true;
            this.cboDpDetails.Location = new System.Drawing.Point(499, 31);
            this.cboDpDetails.Name = "cboDpDetails";
            this.cboDpDetails.Size = new System.Drawing.Size(108, 21);
            this.cboDpDetails.TabIndex = 4;
            // 
            // lblDpName
            // 
            this.lblDpName.AutoSize = true;
            this.lblDpName.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblDpName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDpName.Location = new System.Drawing.Point(345, 12);
            this.lblDpName.Name = "lblDpName";
            this.lblDpName.Size = new System.Drawing.Size(60, 13);
            this.lblDpName.TabIndex = 210;
            this.lblDpName.Text = "Dp Name";
            // 
            // cboDpName
            // 
            this.cboDpName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDpName.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboDpName.FormattingEnabled = true;
            this.cboDpName.Location = new System.Drawing.Point(345, 31);
            this.cboDpName.Name = "cboDpName";
            this.cboDpName.Size = new System.Drawing.Size(148, 21);
            this.cboDpName.TabIndex = 3;
            this.cboDpName.SelectedIndexChanged += new System.EventHandler(this.cboDpName_SelectedIndexChanged);
            // 
            // lblBankDetails
            // 
            this.lblBankDetails.AutoSize = true;
            this.lblBankDetails.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblBankDetails.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBankDetails.Location = new System.Drawing.Point(157, 12);
            this.lblBankDetails.Name = "lblBankDetails";
            this.lblBankDetails.Size = new System.Drawing.Size(79, 13);
            this.lblBankDetails.TabIndex = 208;
            this.lblBankDetails.Text = "Bank Details";
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblBankName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblBankName.Location = new System.Drawing.Point(15, 12);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(73, 13);
            this.lblBankName.TabIndex = 207;
            this.lblBankName.Text = "Bank Name";
            // 
            // cboBankDetails
            // 
            this.cboBankDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBankDetails.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboBankDetails.FormattingEnabled = true;
            this.cboBankDetails.Location = new System.Drawing.Point(157, 31);
            this.cboBankDetails.Name = "cboBankDetails";
            this.cboBankDetails.Size = new System.Drawing.Size(124, 21);
            this.cboBankDetails.TabIndex = 2;
            // 
            // btnHold
            // 
            this.btnHold.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHold.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnHold.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnHold.Location = new System.Drawing.Point(286, 30);
            this.btnHold.Name = "btnHold";
            this.btnHold.Size = new System.Drawing.Size(51, 22);
            this.btnHold.TabIndex = 5;
            this.btnHold.Text = "Hold";
            this.btnHold.UseVisualStyleBackColor = true;
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            // 
            // cboBankName
            // 
            this.cboBankName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBankName.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.cboBankName.FormattingEnabled = true;
            this.cboBankName.Location = new System.Drawing.Point(15, 31);
            this.cboBankName.Name = "cboBankName";
            this.cboBankName.Size = new System.Drawing.Size(136, 21);
            this.cboBankName.TabIndex = 1;
            this.cboBankName.SelectedIndexChanged += new System.EventHandler(this.cboBankName_SelectedIndexChanged);
            // 
            // fpBasketPlacement
            // 
            this.fpBasketPlacement.AccessibleDescription = "fpBasketClientOrder, Sheet1, Row 0, Column 0, ";
            this.fpBasketPlacement.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpBasketPlacement.ClipboardPasteToFill = true;
            this.fpBasketPlacement.Location = new System.Drawing.Point(4, 5);
            this.fpBasketPlacement.Name = "fpBasketPlacement";
            this.fpBasketPlacement.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpBasketPlacement_Sheet1});
            this.fpBasketPlacement.Size = new System.Drawing.Size(784, 245);
            this.fpBasketPlacement.TabIndex = 1;
            this.fpBasketPlacement.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.fpBasketPlacement_LeaveCell);
            this.fpBasketPlacement.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpBasketPlacement_CellClick);
            this.fpBasketPlacement.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpBasketPlacement_KeyDown);
            this.fpBasketPlacement.Leave += new System.EventHandler(this.fpBasketPlacement_Leave);
            this.fpBasketPlacement.SetViewportLeftColumn(0, 0, 1);
            this.fpBasketPlacement.SetActiveViewport(0, 0, -1);
            // 
            // fpBasketPlacement_Sheet1
            // 
            this.fpBasketPlacement_Sheet1.Reset();
            this.fpBasketPlacement_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpBasketPlacement_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpBasketPlacement_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpBasketPlacement_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpBasketPlacement_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpBasketPlacement_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.DefaultStyle.Locked = false;
            this.fpBasketPlacement_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpBasketPlacement_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpBasketPlacement_Sheet1.FrozenColumnCount = 1;
            this.fpBasketPlacement_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpBasketPlacement_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpBasketPlacement_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpBasketPlacement_Sheet1.RowHeader.Visible = false;
            this.fpBasketPlacement_Sheet1.Rows.Default.Height = 18F;
            this.fpBasketPlacement_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpBasketPlacement_Sheet1.SheetCornerStyle.Locked = false;
            this.fpBasketPlacement_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpBasketPlacement_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(9, 498);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(785, 27);
            this.lblErrorMsg.TabIndex = 34;
            // 
            // grpButton
            // 
            this.grpButton.Controls.Add(this.btnDownloadTemplate);
            this.grpButton.Controls.Add(this.btnClose);
            this.grpButton.Controls.Add(this.btnSubmit);
            this.grpButton.Controls.Add(this.btnUpload);
            this.grpButton.Controls.Add(this.btnReset);
            this.grpButton.Controls.Add(this.btnClearRow);
            this.grpButton.Location = new System.Drawing.Point(168, 448);
            this.grpButton.Name = "grpButton";
            this.grpButton.Size = new System.Drawing.Size(638, 46);
            this.grpButton.TabIndex = 2;
            this.grpButton.TabStop = false;
            // 
            // btnDownloadTemplate
            // 
            this.btnDownloadTemplate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownloadTemplate.Location = new System.Drawing.Point(105, 14);
            this.btnDownloadTemplate.Name = "btnDownloadTemplate";
            this.btnDownloadTemplate.Size = new System.Drawing.Size(136, 23);
            this.btnDownloadTemplate.TabIndex = 2;
            this.btnDownloadTemplate.Text = "&Download Template";
            this.btnDownloadTemplate.UseVisualStyleBackColor = true;
            this.btnDownloadTemplate.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(540, 14);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(93, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSubmit.Location = new System.Drawing.Point(343, 14);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(94, 23);
            this.btnSubmit.TabIndex = 4;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpload.Location = new System.Drawing.Point(245, 14);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(94, 23);
            this.btnUpload.TabIndex = 3;
            this.btnUpload.Text = "&Upload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnReset
            // 
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReset.Location = new System.Drawing.Point(441, 14);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(95, 23);
            this.btnReset.TabIndex = 5;
            this.btnReset.Text = "&Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnClearRow
            // 
            this.btnClearRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClearRow.Location = new System.Drawing.Point(6, 14);
            this.btnClearRow.Name = "btnClearRow";
            this.btnClearRow.Size = new System.Drawing.Size(95, 23);
            this.btnClearRow.TabIndex = 1;
            this.btnClearRow.Text = "&Clear Row";
            this.btnClearRow.UseVisualStyleBackColor = true;
            this.btnClearRow.Click += new System.EventHandler(this.btnClearRow_Click);
            // 
            // lblNote
            // 
            this.lblNote.BackColor = System.Drawing.Color.AliceBlue;
            this.lblNote.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.lblNote.ForeColor = System.Drawing.Color.Red;
            this.lblNote.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNote.Location = new System.Drawing.Point(9, 538);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(748, 17);
            this.lblNote.TabIndex = 192;
            this.lblNote.Text = "* NOTE:  While modification of orders from existing basket from Limit Order To Mar" +
    "ket Order kindly enter \'0\' under Price field. ";
            // 
            // frmCreateRetailBasket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(816, 561);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.grpButton);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.tbCOB);
            this.Controls.Add(this.grpBasketDetails);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateRetailBasket";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Client Order Basket";
            this.Activated += new System.EventHandler(this.frmCreateRetailBasket_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCreateRetailBasket_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCreateRetailBasket_FormClosed);
            this.Load += new System.EventHandler(this.frmCreateRetailBasket_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCreateRetailBasket_KeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmCreateRetailBasket_MouseMove);
            this.grpBasketDetails.ResumeLayout(false);
            this.grpBasketDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher1)).EndInit();
            this.tbCOB.ResumeLayout(false);
            this.tbBasketManagement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketClientOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketClientOrder_Sheet1)).EndInit();
            this.pnlBM.ResumeLayout(false);
            this.grpFrame.ResumeLayout(false);
            this.grpFrame.PerformLayout();
            this.grpBasketActions.ResumeLayout(false);
            this.grpBasketActions.PerformLayout();
            this.grpExpDate.ResumeLayout(false);
            this.grpExpDate.PerformLayout();
            this.grpSegment.ResumeLayout(false);
            this.grpSegment.PerformLayout();
            this.tbBasketPlacement.ResumeLayout(false);
            this.pnlBP.ResumeLayout(false);
            this.grpFundUnitShotfall.ResumeLayout(false);
            this.grpFundUnitShotfall.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketPlacement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketPlacement_Sheet1)).EndInit();
            this.grpButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
