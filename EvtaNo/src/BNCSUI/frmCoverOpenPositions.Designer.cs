namespace EvtaNo.BNCSUI
{
    partial class frmCoverOpenPositions
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cboOrderType = new System.Windows.Forms.ComboBox();
            this.panel_spread = new System.Windows.Forms.Panel();
            this.dtpExpiryDate = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.txtStrikePrice = new System.Windows.Forms.TextBox();
            this.txtSecurityId = new System.Windows.Forms.TextBox();
            this.cboInst = new System.Windows.Forms.ComboBox();
            this.cboExchId = new System.Windows.Forms.ComboBox();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblOrderStatus = new System.Windows.Forms.Label();
            this.lblOptionType = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblClientID = new System.Windows.Forms.Label();
            this.fpOpenCover = new FarPoint.Win.Spread.FpSpread();
            this.fpOpenCover_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.btnConvert = new System.Windows.Forms.Button();
            this.panelconverttodelivery = new System.Windows.Forms.Panel();
            this.btnConsolidatedConvert = new System.Windows.Forms.Button();
            this.txtCTDOptType = new System.Windows.Forms.TextBox();
            this.txtCTDStrikePrice = new System.Windows.Forms.TextBox();
            this.lblCTDStrikePrice = new System.Windows.Forms.Label();
            this.lblCTDOptType = new System.Windows.Forms.Label();
            this.cboToProductId = new System.Windows.Forms.ComboBox();
            this.lblToProductId = new System.Windows.Forms.Label();
            this.chkCancelCoverOrder = new System.Windows.Forms.CheckBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtCTDQuantityToBeConverted = new System.Windows.Forms.TextBox();
            this.txtNetQty = new System.Windows.Forms.TextBox();
            this.txtCTDProductID = new System.Windows.Forms.TextBox();
            this.txtCTDDate = new System.Windows.Forms.TextBox();
            this.txtCTDSecurityId = new System.Windows.Forms.TextBox();
            this.txtCTDClientId = new System.Windows.Forms.TextBox();
            this.lblCTDDate = new System.Windows.Forms.Label();
            this.lblCTDClientId = new System.Windows.Forms.Label();
            this.lblCTDProduct = new System.Windows.Forms.Label();
            this.lblNetQty = new System.Windows.Forms.Label();
            this.lblQtyToBeConverted = new System.Windows.Forms.Label();
            this.lblCTDSecurityId = new System.Windows.Forms.Label();
            this.tmrAutoRefresh = new System.Windows.Forms.Timer(this.components);
            this.bwSendModifyToMKT = new System.ComponentModel.BackgroundWorker();
            this.bwSendConsolidatedConvert = new System.ComponentModel.BackgroundWorker();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpOpenCover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpOpenCover_Sheet1)).BeginInit();
            this.panelconverttodelivery.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboOrderType);
            this.panel1.Controls.Add(this.panel_spread);
            this.panel1.Controls.Add(this.dtpExpiryDate);
            this.panel1.Controls.Add(this.cboOptType);
            this.panel1.Controls.Add(this.txtStrikePrice);
            this.panel1.Controls.Add(this.txtSecurityId);
            this.panel1.Controls.Add(this.cboInst);
            this.panel1.Controls.Add(this.cboExchId);
            this.panel1.Controls.Add(this.txtClientId);
            this.panel1.Controls.Add(this.lblOrderStatus);
            this.panel1.Controls.Add(this.lblOptionType);
            this.panel1.Controls.Add(this.lblStrikePrice);
            this.panel1.Controls.Add(this.lblExpDate);
            this.panel1.Controls.Add(this.lblSymbol);
            this.panel1.Controls.Add(this.lblInstrument);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Controls.Add(this.lblClientID);
            this.panel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(8, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(915, 56);
            this.panel1.TabIndex = 1;
            // 
            // cboOrderType
            // 
            this.cboOrderType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOrderType.FormattingEnabled = true;
            this.cboOrderType.Location = new System.Drawing.Point(821, 27);
            this.cboOrderType.Name = "cboOrderType";
            this.cboOrderType.Size = new System.Drawing.Size(86, 21);
            this.cboOrderType.TabIndex = 10;
            // 
            // panel_spread
            // 
            this.panel_spread.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_spread.Location = new System.Drawing.Point(-89, 62);
            this.panel_spread.Name = "panel_spread";
            this.panel_spread.Size = new System.Drawing.Size(1006, 159);
            this.panel_spread.TabIndex = 9;
            // 
            // dtpExpiryDate
            // 
            this.dtpExpiryDate.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtpExpiryDate.CalendarFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpExpiryDate.CustomFormat = "dd MMM yyyy";
            this.dtpExpiryDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpExpiryDate.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtpExpiryDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpExpiryDate.Location = new System.Drawing.Point(480, 27);
            this.dtpExpiryDate.Name = "dtpExpiryDate";
            this.dtpExpiryDate.ShowUpDown = true;
            this.dtpExpiryDate.Size = new System.Drawing.Size(128, 21);
            this.dtpExpiryDate.TabIndex = 4;
            this.dtpExpiryDate.Value = new System.DateTime(2011, 10, 31, 0, 0, 0, 0);
            // 
            // cboOptType
            // 
            this.cboOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new System.Drawing.Point(723, 27);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(84, 21);
            this.cboOptType.TabIndex = 6;
            // 
            // txtStrikePrice
            // 
            this.txtStrikePrice.Location = new System.Drawing.Point(622, 27);
            this.txtStrikePrice.Name = "txtStrikePrice";
            this.txtStrikePrice.Size = new System.Drawing.Size(87, 21);
            this.txtStrikePrice.TabIndex = 5;
            // 
            // txtSecurityId
            // 
            this.txtSecurityId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecurityId.Location = new System.Drawing.Point(322, 27);
            this.txtSecurityId.Name = "txtSecurityId";
            this.txtSecurityId.Size = new System.Drawing.Size(144, 21);
            this.txtSecurityId.TabIndex = 3;
            this.txtSecurityId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSecurityId_KeyDown);
            this.txtSecurityId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSecurityId_KeyPress);
            this.txtSecurityId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSecurityId_MouseDoubleClick);
            // 
            // cboInst
            // 
            this.cboInst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInst.FormattingEnabled = true;
            this.cboInst.Location = new System.Drawing.Point(214, 27);
            this.cboInst.Name = "cboInst";
            this.cboInst.Size = new System.Drawing.Size(94, 21);
            this.cboInst.TabIndex = 2;
            this.cboInst.SelectedIndexChanged += new System.EventHandler(this.cboInst_SelectedIndexChanged);
            this.cboInst.SelectedValueChanged += new System.EventHandler(this.cboInst_SelectedValueChanged);
            // 
            // cboExchId
            // 
            this.cboExchId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchId.FormattingEnabled = true;
            this.cboExchId.Location = new System.Drawing.Point(131, 27);
            this.cboExchId.Name = "cboExchId";
            this.cboExchId.Size = new System.Drawing.Size(69, 21);
            this.cboExchId.TabIndex = 1;
            this.cboExchId.SelectedIndexChanged += new System.EventHandler(this.cboExchId_SelectedIndexChanged);
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Location = new System.Drawing.Point(5, 27);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(112, 21);
            this.txtClientId.TabIndex = 0;
            this.txtClientId.DoubleClick += new System.EventHandler(this.txtClientId_DoubleClick);
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
            this.txtClientId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClientId_KeyPress);
            this.txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
            // 
            // lblOrderStatus
            // 
            this.lblOrderStatus.AutoSize = true;
            this.lblOrderStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderStatus.Location = new System.Drawing.Point(821, 8);
            this.lblOrderStatus.Name = "lblOrderStatus";
            this.lblOrderStatus.Size = new System.Drawing.Size(67, 13);
            this.lblOrderStatus.TabIndex = 8;
            this.lblOrderStatus.Text = "OrderType";
            // 
            // lblOptionType
            // 
            this.lblOptionType.AutoSize = true;
            this.lblOptionType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptionType.Location = new System.Drawing.Point(723, 8);
            this.lblOptionType.Name = "lblOptionType";
            this.lblOptionType.Size = new System.Drawing.Size(27, 13);
            this.lblOptionType.TabIndex = 6;
            this.lblOptionType.Text = "Opt";
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStrikePrice.Location = new System.Drawing.Point(622, 8);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(52, 13);
            this.lblStrikePrice.TabIndex = 5;
            this.lblStrikePrice.Text = "StrPrice";
            // 
            // lblExpDate
            // 
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.Location = new System.Drawing.Point(480, 8);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(55, 13);
            this.lblExpDate.TabIndex = 4;
            this.lblExpDate.Text = "ExpDate";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(322, 8);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.TabIndex = 3;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblInstrument
            // 
            this.lblInstrument.AutoSize = true;
            this.lblInstrument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstrument.Location = new System.Drawing.Point(214, 8);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(70, 13);
            this.lblInstrument.TabIndex = 2;
            this.lblInstrument.Text = "Instrument";
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(131, 8);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(34, 13);
            this.lblExchange.TabIndex = 1;
            this.lblExchange.Text = "Exch";
            // 
            // lblClientID
            // 
            this.lblClientID.AutoSize = true;
            this.lblClientID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientID.Location = new System.Drawing.Point(5, 8);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(58, 13);
            this.lblClientID.TabIndex = 0;
            this.lblClientID.Text = "Client ID";
            // 
            // fpOpenCover
            // 
            this.fpOpenCover.AccessibleDescription = "fpOpenPosition, Sheet1, Row 0, Column 0, ";
            this.fpOpenCover.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpOpenCover.Location = new System.Drawing.Point(8, 75);
            this.fpOpenCover.Name = "fpOpenCover";
            this.fpOpenCover.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpOpenCover_Sheet1});
            this.fpOpenCover.Size = new System.Drawing.Size(914, 153);
            this.fpOpenCover.TabIndex = 10;
            this.fpOpenCover.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpOpenCover_CellClick);
            // 
            // fpOpenCover_Sheet1
            // 
            this.fpOpenCover_Sheet1.Reset();
            this.fpOpenCover_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpOpenCover_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpOpenCover_Sheet1.ColumnCount = 20;
            this.fpOpenCover_Sheet1.RowCount = 20;
            this.fpOpenCover_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin2", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, false, false, true, false, true, "ColumnHeaderEnhanced", "", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpOpenCover_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpOpenCover_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenCover_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpOpenCover_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpOpenCover_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpOpenCover_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpOpenCover_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenCover_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpOpenCover_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpOpenCover_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerEnhanced";
            this.fpOpenCover_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpOpenCover_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpOpenCover_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenCover_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpOpenCover_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpOpenCover_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpOpenCover_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpOpenCover_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpOpenCover_Sheet1.Columns.Get(0).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(1).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(2).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(3).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(4).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(5).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(6).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(7).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(8).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(9).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(10).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(11).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(12).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(13).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(14).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(15).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(16).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(17).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(18).Locked = true;
            this.fpOpenCover_Sheet1.Columns.Get(19).Locked = true;
            this.fpOpenCover_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenCover_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Blue;
            this.fpOpenCover_Sheet1.DefaultStyle.Locked = false;
            this.fpOpenCover_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpOpenCover_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenCover_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpOpenCover_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpOpenCover_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpOpenCover_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpOpenCover_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenCover_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpOpenCover_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpOpenCover_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpOpenCover_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpOpenCover_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpOpenCover_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpOpenCover_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpOpenCover_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenCover_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpOpenCover_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpOpenCover_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpOpenCover_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpOpenCover_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpOpenCover_Sheet1.RowHeader.Visible = false;
            this.fpOpenCover_Sheet1.Rows.Default.Height = 18F;
            this.fpOpenCover_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenCover_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpOpenCover_Sheet1.SheetCornerStyle.Locked = false;
            this.fpOpenCover_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpOpenCover_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpOpenCover_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpOpenCover_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnModify
            // 
            this.btnModify.BackColor = System.Drawing.Color.AliceBlue;
            this.btnModify.Enabled = false;
            this.btnModify.Location = new System.Drawing.Point(718, 238);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(100, 22);
            this.btnModify.TabIndex = 12;
            this.btnModify.Text = "&Modify";
            this.btnModify.UseVisualStyleBackColor = false;
            this.btnModify.Visible = false;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(824, 238);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 22);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.Location = new System.Drawing.Point(19, 243);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(0, 13);
            this.lblErrMsg.TabIndex = 15;
            this.lblErrMsg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblErrMsg_MouseMove);
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(736, 238);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(82, 22);
            this.btnView.TabIndex = 11;
            this.btnView.Text = "&View";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnConvert
            // 
            this.btnConvert.Location = new System.Drawing.Point(630, 238);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(100, 22);
            this.btnConvert.TabIndex = 16;
            this.btnConvert.Text = "&Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // panelconverttodelivery
            // 
            this.panelconverttodelivery.Controls.Add(this.btnConsolidatedConvert);
            this.panelconverttodelivery.Controls.Add(this.txtCTDOptType);
            this.panelconverttodelivery.Controls.Add(this.txtCTDStrikePrice);
            this.panelconverttodelivery.Controls.Add(this.lblCTDStrikePrice);
            this.panelconverttodelivery.Controls.Add(this.lblCTDOptType);
            this.panelconverttodelivery.Controls.Add(this.cboToProductId);
            this.panelconverttodelivery.Controls.Add(this.lblToProductId);
            this.panelconverttodelivery.Controls.Add(this.chkCancelCoverOrder);
            this.panelconverttodelivery.Controls.Add(this.btnCancel);
            this.panelconverttodelivery.Controls.Add(this.btnOK);
            this.panelconverttodelivery.Controls.Add(this.txtCTDQuantityToBeConverted);
            this.panelconverttodelivery.Controls.Add(this.txtNetQty);
            this.panelconverttodelivery.Controls.Add(this.txtCTDProductID);
            this.panelconverttodelivery.Controls.Add(this.txtCTDDate);
            this.panelconverttodelivery.Controls.Add(this.txtCTDSecurityId);
            this.panelconverttodelivery.Controls.Add(this.txtCTDClientId);
            this.panelconverttodelivery.Controls.Add(this.lblCTDDate);
            this.panelconverttodelivery.Controls.Add(this.lblCTDClientId);
            this.panelconverttodelivery.Controls.Add(this.lblCTDProduct);
            this.panelconverttodelivery.Controls.Add(this.lblNetQty);
            this.panelconverttodelivery.Controls.Add(this.lblQtyToBeConverted);
            this.panelconverttodelivery.Controls.Add(this.lblCTDSecurityId);
            this.panelconverttodelivery.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelconverttodelivery.Location = new System.Drawing.Point(8, 270);
            this.panelconverttodelivery.Name = "panelconverttodelivery";
            this.panelconverttodelivery.Size = new System.Drawing.Size(914, 74);
            this.panelconverttodelivery.TabIndex = 17;
            this.panelconverttodelivery.Visible = false;
            // 
            // btnConsolidatedConvert
            // 
            this.btnConsolidatedConvert.Location = new System.Drawing.Point(710, 46);
            this.btnConsolidatedConvert.Name = "btnConsolidatedConvert";
            this.btnConsolidatedConvert.Size = new System.Drawing.Size(70, 22);
            this.btnConsolidatedConvert.TabIndex = 18;
            this.btnConsolidatedConvert.Text = "Con&vert";
            this.btnConsolidatedConvert.UseVisualStyleBackColor = true;
            this.btnConsolidatedConvert.Click += new System.EventHandler(this.btnConsolidatedConvert_Click);
            // 
            // txtCTDOptType
            // 
            this.txtCTDOptType.Enabled = false;
            this.txtCTDOptType.Location = new System.Drawing.Point(436, 23);
            this.txtCTDOptType.Name = "txtCTDOptType";
            this.txtCTDOptType.Size = new System.Drawing.Size(61, 21);
            this.txtCTDOptType.TabIndex = 187;
            // 
            // txtCTDStrikePrice
            // 
            this.txtCTDStrikePrice.Enabled = false;
            this.txtCTDStrikePrice.Location = new System.Drawing.Point(344, 23);
            this.txtCTDStrikePrice.Name = "txtCTDStrikePrice";
            this.txtCTDStrikePrice.Size = new System.Drawing.Size(86, 21);
            this.txtCTDStrikePrice.TabIndex = 186;
            // 
            // lblCTDStrikePrice
            // 
            this.lblCTDStrikePrice.AutoSize = true;
            this.lblCTDStrikePrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTDStrikePrice.Location = new System.Drawing.Point(344, 7);
            this.lblCTDStrikePrice.Name = "lblCTDStrikePrice";
            this.lblCTDStrikePrice.Size = new System.Drawing.Size(73, 13);
            this.lblCTDStrikePrice.TabIndex = 185;
            this.lblCTDStrikePrice.Text = "Strike Price";
            // 
            // lblCTDOptType
            // 
            this.lblCTDOptType.AutoSize = true;
            this.lblCTDOptType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTDOptType.Location = new System.Drawing.Point(436, 7);
            this.lblCTDOptType.Name = "lblCTDOptType";
            this.lblCTDOptType.Size = new System.Drawing.Size(58, 13);
            this.lblCTDOptType.TabIndex = 184;
            this.lblCTDOptType.Text = "Opt Type";
            // 
            // cboToProductId
            // 
            this.cboToProductId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboToProductId.FormattingEnabled = true;
            this.cboToProductId.Location = new System.Drawing.Point(814, 23);
            this.cboToProductId.Name = "cboToProductId";
            this.cboToProductId.Size = new System.Drawing.Size(86, 21);
            this.cboToProductId.TabIndex = 183;
            // 
            // lblToProductId
            // 
            this.lblToProductId.AutoSize = true;
            this.lblToProductId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToProductId.Location = new System.Drawing.Point(814, 7);
            this.lblToProductId.Name = "lblToProductId";
            this.lblToProductId.Size = new System.Drawing.Size(50, 13);
            this.lblToProductId.TabIndex = 182;
            this.lblToProductId.Text = "Product";
            // 
            // chkCancelCoverOrder
            // 
            this.chkCancelCoverOrder.AutoSize = true;
            this.chkCancelCoverOrder.Location = new System.Drawing.Point(9, 49);
            this.chkCancelCoverOrder.Name = "chkCancelCoverOrder";
            this.chkCancelCoverOrder.Size = new System.Drawing.Size(211, 17);
            this.chkCancelCoverOrder.TabIndex = 181;
            this.chkCancelCoverOrder.Text = "Cancel Cover Order Second Leg";
            this.chkCancelCoverOrder.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(848, 46);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(58, 22);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Ca&ncel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(786, 46);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(59, 22);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtCTDQuantityToBeConverted
            // 
            this.txtCTDQuantityToBeConverted.Location = new System.Drawing.Point(691, 23);
            this.txtCTDQuantityToBeConverted.Name = "txtCTDQuantityToBeConverted";
            this.txtCTDQuantityToBeConverted.Size = new System.Drawing.Size(117, 21);
            this.txtCTDQuantityToBeConverted.TabIndex = 14;
            // 
            // txtNetQty
            // 
            this.txtNetQty.Enabled = false;
            this.txtNetQty.Location = new System.Drawing.Point(599, 23);
            this.txtNetQty.Name = "txtNetQty";
            this.txtNetQty.Size = new System.Drawing.Size(86, 21);
            this.txtNetQty.TabIndex = 180;
            // 
            // txtCTDProductID
            // 
            this.txtCTDProductID.Enabled = false;
            this.txtCTDProductID.Location = new System.Drawing.Point(503, 23);
            this.txtCTDProductID.Name = "txtCTDProductID";
            this.txtCTDProductID.Size = new System.Drawing.Size(90, 21);
            this.txtCTDProductID.TabIndex = 170;
            // 
            // txtCTDDate
            // 
            this.txtCTDDate.Enabled = false;
            this.txtCTDDate.Location = new System.Drawing.Point(233, 23);
            this.txtCTDDate.Name = "txtCTDDate";
            this.txtCTDDate.Size = new System.Drawing.Size(105, 21);
            this.txtCTDDate.TabIndex = 160;
            // 
            // txtCTDSecurityId
            // 
            this.txtCTDSecurityId.Enabled = false;
            this.txtCTDSecurityId.Location = new System.Drawing.Point(112, 23);
            this.txtCTDSecurityId.Name = "txtCTDSecurityId";
            this.txtCTDSecurityId.Size = new System.Drawing.Size(115, 21);
            this.txtCTDSecurityId.TabIndex = 150;
            // 
            // txtCTDClientId
            // 
            this.txtCTDClientId.Enabled = false;
            this.txtCTDClientId.Location = new System.Drawing.Point(9, 23);
            this.txtCTDClientId.Name = "txtCTDClientId";
            this.txtCTDClientId.Size = new System.Drawing.Size(97, 21);
            this.txtCTDClientId.TabIndex = 140;
            // 
            // lblCTDDate
            // 
            this.lblCTDDate.AutoSize = true;
            this.lblCTDDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTDDate.Location = new System.Drawing.Point(233, 7);
            this.lblCTDDate.Name = "lblCTDDate";
            this.lblCTDDate.Size = new System.Drawing.Size(34, 13);
            this.lblCTDDate.TabIndex = 6;
            this.lblCTDDate.Text = "Date";
            // 
            // lblCTDClientId
            // 
            this.lblCTDClientId.AutoSize = true;
            this.lblCTDClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTDClientId.Location = new System.Drawing.Point(9, 7);
            this.lblCTDClientId.Name = "lblCTDClientId";
            this.lblCTDClientId.Size = new System.Drawing.Size(58, 13);
            this.lblCTDClientId.TabIndex = 5;
            this.lblCTDClientId.Text = "Client ID";
            // 
            // lblCTDProduct
            // 
            this.lblCTDProduct.AutoSize = true;
            this.lblCTDProduct.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTDProduct.Location = new System.Drawing.Point(503, 7);
            this.lblCTDProduct.Name = "lblCTDProduct";
            this.lblCTDProduct.Size = new System.Drawing.Size(50, 13);
            this.lblCTDProduct.TabIndex = 4;
            this.lblCTDProduct.Text = "Product";
            // 
            // lblNetQty
            // 
            this.lblNetQty.AutoSize = true;
            this.lblNetQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetQty.Location = new System.Drawing.Point(599, 7);
            this.lblNetQty.Name = "lblNetQty";
            this.lblNetQty.Size = new System.Drawing.Size(46, 13);
            this.lblNetQty.TabIndex = 3;
            this.lblNetQty.Text = "NetQty";
            // 
            // lblQtyToBeConverted
            // 
            this.lblQtyToBeConverted.AutoSize = true;
            this.lblQtyToBeConverted.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQtyToBeConverted.Location = new System.Drawing.Point(691, 7);
            this.lblQtyToBeConverted.Name = "lblQtyToBeConverted";
            this.lblQtyToBeConverted.Size = new System.Drawing.Size(115, 13);
            this.lblQtyToBeConverted.TabIndex = 2;
            this.lblQtyToBeConverted.Text = "QtyToBeConverted";
            // 
            // lblCTDSecurityId
            // 
            this.lblCTDSecurityId.AutoSize = true;
            this.lblCTDSecurityId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTDSecurityId.Location = new System.Drawing.Point(112, 7);
            this.lblCTDSecurityId.Name = "lblCTDSecurityId";
            this.lblCTDSecurityId.Size = new System.Drawing.Size(50, 13);
            this.lblCTDSecurityId.TabIndex = 1;
            this.lblCTDSecurityId.Text = "Symbol";
            // 
            // tmrAutoRefresh
            // 
            this.tmrAutoRefresh.Interval = 2000;
            this.tmrAutoRefresh.Tick += new System.EventHandler(this.tmrAutoRefresh_Tick);
            // 
            // bwSendModifyToMKT
            // 
            this.bwSendModifyToMKT.WorkerReportsProgress = true;
            this.bwSendModifyToMKT.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSendModifyToMKT_DoWork);
            // 
            // bwSendConsolidatedConvert
            // 
            this.bwSendConsolidatedConvert.WorkerReportsProgress = true;
            this.bwSendConsolidatedConvert.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwSendConsolidatedConvert_DoWork);
            // 
            // frmCoverOpenPositions
            // 
            this.AcceptButton = this.btnView;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(930, 354);
            this.ControlBox = false;
            this.Controls.Add(this.panelconverttodelivery);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.fpOpenCover);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmCoverOpenPositions";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Cover Open Positions";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCoverOpenPositions_FormClosed);
            this.Load += new System.EventHandler(this.frmCoverOpenPositions_Load);
            this.Shown += new System.EventHandler(this.frmCoverOpenPositions_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpOpenCover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpOpenCover_Sheet1)).EndInit();
            this.panelconverttodelivery.ResumeLayout(false);
            this.panelconverttodelivery.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
