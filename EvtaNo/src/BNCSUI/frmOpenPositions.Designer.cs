namespace EvtaNo.BNCSUI
{
    partial class frmOpenPositions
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.dtpExpiryDate = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.cboCheck = new System.Windows.Forms.ComboBox();
            this.cboProduct = new System.Windows.Forms.ComboBox();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.txtStrikePrice = new System.Windows.Forms.TextBox();
            this.txtSecurityId = new System.Windows.Forms.TextBox();
            this.cboInst = new System.Windows.Forms.ComboBox();
            this.cboExchId = new System.Windows.Forms.ComboBox();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblOrderStatus = new System.Windows.Forms.Label();
            this.lblProductid = new System.Windows.Forms.Label();
            this.lblOptionType = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblClientID = new System.Windows.Forms.Label();
            this.panel_spread = new System.Windows.Forms.Panel();
            this.fpOpenPosition = new FarPoint.Win.Spread.FpSpread();
            this.fpOpenPosition_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnView = new System.Windows.Forms.Button();
            this.btnSquareOff = new System.Windows.Forms.Button();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblErrormsg = new System.Windows.Forms.Label();
            this.lblCTDSecurityId = new System.Windows.Forms.Label();
            this.lblQtyToBeConverted = new System.Windows.Forms.Label();
            this.lblNetQty = new System.Windows.Forms.Label();
            this.lblCTDProduct = new System.Windows.Forms.Label();
            this.lblCTDClientId = new System.Windows.Forms.Label();
            this.lblCTDDate = new System.Windows.Forms.Label();
            this.txtCTDClientId = new System.Windows.Forms.TextBox();
            this.txtCTDSecurityId = new System.Windows.Forms.TextBox();
            this.txtCTDDate = new System.Windows.Forms.TextBox();
            this.txtCTDProductID = new System.Windows.Forms.TextBox();
            this.txtNetQty = new System.Windows.Forms.TextBox();
            this.txtQuantityToBeConverted = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelconverttodelivery = new System.Windows.Forms.Panel();
            this.cboToProduct = new System.Windows.Forms.ComboBox();
            this.lblToProduct = new System.Windows.Forms.Label();
            this.btnConvertPrevPositions = new System.Windows.Forms.Button();
            this.btnEmarginDetails = new System.Windows.Forms.Button();
            this.tmrAutoRefresh = new System.Windows.Forms.Timer(this.components);
            this.tmOpenpositionRefresh = new System.Windows.Forms.Timer(this.components);
            this.txtGrossPL = new System.Windows.Forms.TextBox();
            this.lblGrossPL = new System.Windows.Forms.Label();
            this.txtGrossUnrealizedPL = new System.Windows.Forms.TextBox();
            this.lblGrossUnrealizedPL = new System.Windows.Forms.Label();
            this.btnSqrOffATOrder = new System.Windows.Forms.Button();
            this.cboSegment = new System.Windows.Forms.ComboBox();
            this.lblSegment = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel_spread.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpOpenPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpOpenPosition_Sheet1)).BeginInit();
            this.panelconverttodelivery.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cboSegment);
            this.panel1.Controls.Add(this.lblSegment);
            this.panel1.Controls.Add(this.dtpExpiryDate);
            this.panel1.Controls.Add(this.cboCheck);
            this.panel1.Controls.Add(this.cboProduct);
            this.panel1.Controls.Add(this.cboOptType);
            this.panel1.Controls.Add(this.txtStrikePrice);
            this.panel1.Controls.Add(this.txtSecurityId);
            this.panel1.Controls.Add(this.cboInst);
            this.panel1.Controls.Add(this.cboExchId);
            this.panel1.Controls.Add(this.txtClientId);
            this.panel1.Controls.Add(this.lblOrderStatus);
            this.panel1.Controls.Add(this.lblProductid);
            this.panel1.Controls.Add(this.lblOptionType);
            this.panel1.Controls.Add(this.lblStrikePrice);
            this.panel1.Controls.Add(this.lblExpDate);
            this.panel1.Controls.Add(this.lblSymbol);
            this.panel1.Controls.Add(this.lblInstrument);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Controls.Add(this.lblClientID);
            this.panel1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
             this.panel1.Location = new System.Drawing.Point(1, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(862, 56);
            this.panel1.TabIndex = 0;
            // 
            // dtpExpiryDate
            // 
            this.dtpExpiryDate.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtpExpiryDate.CalendarFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpExpiryDate.CustomFormat = "dd MMM yyyy";
            this.dtpExpiryDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpExpiryDate.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtpExpiryDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpExpiryDate.Location = new System.Drawing.Point(407, 26);
            this.dtpExpiryDate.Name = "dtpExpiryDate";
            this.dtpExpiryDate.ShowUpDown = true;
            this.dtpExpiryDate.Size = new System.Drawing.Size(110, 21);
            this.dtpExpiryDate.TabIndex = 4;
            this.dtpExpiryDate.Value = new System.DateTime(2011, 10, 31, 0, 0, 0, 0);
            // 
            // cboCheck
            // 
            this.cboCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCheck.FormattingEnabled = true;
            this.cboCheck.Location = new System.Drawing.Point(772, 26);
            this.cboCheck.Name = "cboCheck";
            this.cboCheck.Size = new System.Drawing.Size(86, 21);
            this.cboCheck.TabIndex = 8;
            this.cboCheck.SelectedIndexChanged += new System.EventHandler(this.cboCheck_SelectedIndexChanged);
            this.cboCheck.Click += new System.EventHandler(this.cboCheck_Click);
            // 
            // cboProduct
            // 
            this.cboProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProduct.FormattingEnabled = true;
            this.cboProduct.Location = new System.Drawing.Point(682, 26);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Size = new System.Drawing.Size(80, 21);
            this.cboProduct.TabIndex = 7;
            this.cboProduct.SelectedIndexChanged += new System.EventHandler(this.cboProduct_SelectedIndexChanged);
            this.cboProduct.Click += new System.EventHandler(this.cboProduct_Click);
            // 
            // cboOptType
            // 
            this.cboOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new System.Drawing.Point(612, 26);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(60, 21);
            this.cboOptType.TabIndex = 6;
            this.cboOptType.SelectedIndexChanged += new System.EventHandler(this.cboOptType_SelectedIndexChanged);
            // 
            // txtStrikePrice
            // 
            this.txtStrikePrice.Location = new System.Drawing.Point(527, 26);
            this.txtStrikePrice.Name = "txtStrikePrice";
            this.txtStrikePrice.Size = new System.Drawing.Size(75, 21);
            this.txtStrikePrice.TabIndex = 5;
            this.txtStrikePrice.TextChanged += new System.EventHandler(this.txtStrikePrice_TextChanged);
            // 
            // txtSecurityId
            // 
            this.txtSecurityId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecurityId.Location = new System.Drawing.Point(318, 26);
            this.txtSecurityId.Name = "txtSecurityId";
            this.txtSecurityId.Size = new System.Drawing.Size(79, 21);
            this.txtSecurityId.TabIndex = 3;
            this.txtSecurityId.DoubleClick += new System.EventHandler(this.txtSecurityId_DoubleClick);
            this.txtSecurityId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSecurityId_KeyDown);
            this.txtSecurityId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSecurityId_KeyPress);
            this.txtSecurityId.Leave += new System.EventHandler(this.txtSecurityId_Leave);
            // 
            // cboInst
            // 
            this.cboInst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInst.FormattingEnabled = true;
            this.cboInst.Location = new System.Drawing.Point(238, 26);
            this.cboInst.Name = "cboInst";
            this.cboInst.Size = new System.Drawing.Size(74, 21);
            this.cboInst.TabIndex = 2;
            this.cboInst.SelectedIndexChanged += new System.EventHandler(this.cboInst_SelectedIndexChanged);
            this.cboInst.SelectedValueChanged += new System.EventHandler(this.cboInst_SelectedValueChanged);
            this.cboInst.Click += new System.EventHandler(this.cboInst_Click);
            // 
            // cboExchId
            // 
            this.cboExchId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchId.FormattingEnabled = true;
            this.cboExchId.Location = new System.Drawing.Point(112, 26);
            this.cboExchId.Name = "cboExchId";
            this.cboExchId.Size = new System.Drawing.Size(60, 21);
            this.cboExchId.TabIndex = 1;
            this.cboExchId.SelectedIndexChanged += new System.EventHandler(this.cboExchId_SelectedIndexChanged);
            this.cboExchId.Click += new System.EventHandler(this.cboExchId_Click);
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Location = new System.Drawing.Point(5, 26);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(97, 21);
            this.txtClientId.TabIndex = 0;
            this.txtClientId.Click += new System.EventHandler(this.txtClientId_Click);
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            this.txtClientId.DoubleClick += new System.EventHandler(this.txtClientId_DoubleClick);
            this.txtClientId.Enter += new System.EventHandler(this.txtClientId_Enter);
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
            this.txtClientId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClientId_KeyPress);
            this.txtClientId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyUp);
            // 
            // lblOrderStatus
            // 
            this.lblOrderStatus.AutoSize = true;
            this.lblOrderStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderStatus.Location = new System.Drawing.Point(772, 7);
            this.lblOrderStatus.Name = "lblOrderStatus";
            this.lblOrderStatus.Size = new System.Drawing.Size(67, 13);
            this.lblOrderStatus.TabIndex = 8;
            this.lblOrderStatus.Text = "OrderType";
            // 
            // lblProductid
            // 
            this.lblProductid.AutoSize = true;
            this.lblProductid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductid.Location = new System.Drawing.Point(682, 7);
            this.lblProductid.Name = "lblProductid";
            this.lblProductid.Size = new System.Drawing.Size(50, 13);
            this.lblProductid.TabIndex = 7;
            this.lblProductid.Text = "Product";
            // 
            // lblOptionType
            // 
            this.lblOptionType.AutoSize = true;
            this.lblOptionType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptionType.Location = new System.Drawing.Point(612, 7);
            this.lblOptionType.Name = "lblOptionType";
            this.lblOptionType.Size = new System.Drawing.Size(27, 13);
            this.lblOptionType.TabIndex = 6;
            this.lblOptionType.Text = "Opt";
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStrikePrice.Location = new System.Drawing.Point(527, 7);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(52, 13);
            this.lblStrikePrice.TabIndex = 5;
            this.lblStrikePrice.Text = "StrPrice";
            // 
            // lblExpDate
            // 
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.Location = new System.Drawing.Point(407, 7);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(55, 13);
            this.lblExpDate.TabIndex = 4;
            this.lblExpDate.Text = "ExpDate";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(315, 8);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.TabIndex = 3;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblInstrument
            // 
            this.lblInstrument.AutoSize = true;
            this.lblInstrument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstrument.Location = new System.Drawing.Point(235, 7);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(70, 13);
            this.lblInstrument.TabIndex = 2;
            this.lblInstrument.Text = "Instrument";
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(112, 7);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(34, 13);
            this.lblExchange.TabIndex = 1;
            this.lblExchange.Text = "Exch";
            // 
            // lblClientID
            // 
            this.lblClientID.AutoSize = true;
            this.lblClientID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientID.Location = new System.Drawing.Point(5, 7);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(58, 13);
            this.lblClientID.TabIndex = 0;
            this.lblClientID.Text = "Client ID";
            // 
            // panel_spread
            // 
            this.panel_spread.Controls.Add(this.fpOpenPosition);
            this.panel_spread.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_spread.Location = new System.Drawing.Point(0, 67);
             this.panel_spread.Name = "panel_spread";
            this.panel_spread.Size = new System.Drawing.Size(862, 159);
            this.panel_spread.TabIndex = 1;
            // 
            // fpOpenPosition
            // 
            this.fpOpenPosition.AccessibleDescription = "fpOpenPosition, Sheet1, Row 0, Column 0, ";
            this.fpOpenPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpOpenPosition.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpOpenPosition.Location = new System.Drawing.Point(0, 3);
            this.fpOpenPosition.Name = "fpOpenPosition";
            this.fpOpenPosition.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpOpenPosition_Sheet1});
            this.fpOpenPosition.Size = new System.Drawing.Size(860, 153);
            this.fpOpenPosition.TabIndex = 10;
            this.fpOpenPosition.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpOpenPosition.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.fpOpenPosition_SelectionChanged);
            // 
            // fpOpenPosition_Sheet1
            // 
            this.fpOpenPosition_Sheet1.Reset();
            this.fpOpenPosition_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpOpenPosition_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpOpenPosition_Sheet1.ColumnCount = 20;
            this.fpOpenPosition_Sheet1.RowCount = 20;
            this.fpOpenPosition_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin2", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, false, false, true, false, true, "ColumnHeaderEnhanced", "", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpOpenPosition_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOpenPosition_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenPosition_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpOpenPosition_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpOpenPosition_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOpenPosition_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOpenPosition_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenPosition_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpOpenPosition_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpOpenPosition_Sheet1.ColumnFooterSheetCornerStyle.Parent = "CornerEnhanced";
            this.fpOpenPosition_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOpenPosition_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOpenPosition_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenPosition_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpOpenPosition_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpOpenPosition_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpOpenPosition_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOpenPosition_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOpenPosition_Sheet1.Columns.Get(0).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(1).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(2).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(3).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(4).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(5).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(6).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(7).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(8).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(9).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(10).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(11).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(12).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(13).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(14).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(15).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(16).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(17).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(18).Locked = true;
            this.fpOpenPosition_Sheet1.Columns.Get(19).Locked = true;
            this.fpOpenPosition_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenPosition_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Blue;
            this.fpOpenPosition_Sheet1.DefaultStyle.Locked = false;
            this.fpOpenPosition_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpOpenPosition_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenPosition_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpOpenPosition_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpOpenPosition_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.fpOpenPosition_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOpenPosition_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenPosition_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpOpenPosition_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpOpenPosition_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.fpOpenPosition_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOpenPosition_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpOpenPosition_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpOpenPosition_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOpenPosition_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenPosition_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpOpenPosition_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpOpenPosition_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpOpenPosition_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOpenPosition_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOpenPosition_Sheet1.RowHeader.Visible = false;
            this.fpOpenPosition_Sheet1.Rows.Default.Height = 18F;
            this.fpOpenPosition_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpOpenPosition_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpOpenPosition_Sheet1.SheetCornerStyle.Locked = false;
            this.fpOpenPosition_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpOpenPosition_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpOpenPosition_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpOpenPosition_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(441, 233);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(82, 22);
            this.btnView.TabIndex = 10;
            this.btnView.Text = "&View";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // btnSquareOff
            // 
            this.btnSquareOff.Location = new System.Drawing.Point(649, 258);
            this.btnSquareOff.Name = "btnSquareOff";
            this.btnSquareOff.Size = new System.Drawing.Size(105, 22);
            this.btnSquareOff.TabIndex = 11;
            this.btnSquareOff.Text = "&SquareOff";
            this.btnSquareOff.UseVisualStyleBackColor = true;
            this.btnSquareOff.Click += new System.EventHandler(this.btnSquareOff_Click);
            // 
            // btnConvert
            // 
            this.btnConvert.Enabled = false;
             this.btnConvert.Location = new System.Drawing.Point(668, 233);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(105, 22);
            this.btnConvert.TabIndex = 13;
            this.btnConvert.Text = "Con&vert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(777, 233);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(82, 22);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);            
            // 
            // lblErrormsg
            // 
            this.lblErrormsg.AutoSize = true;
            this.lblErrormsg.Location = new System.Drawing.Point(7, 237);
            this.lblErrormsg.MaximumSize = new System.Drawing.Size(420, 0);
            this.lblErrormsg.Name = "lblErrormsg";
            this.lblErrormsg.Size = new System.Drawing.Size(0, 13);
            this.lblErrormsg.TabIndex = 7;
            // 
            // lblCTDSecurityId
            // 
            this.lblCTDSecurityId.AutoSize = true;
            this.lblCTDSecurityId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTDSecurityId.Location = new System.Drawing.Point(117, 6);
            this.lblCTDSecurityId.Name = "lblCTDSecurityId";
            this.lblCTDSecurityId.Size = new System.Drawing.Size(50, 13);
            this.lblCTDSecurityId.TabIndex = 1;
            this.lblCTDSecurityId.Text = "Symbol";
            // 
            // lblQtyToBeConverted
            // 
            this.lblQtyToBeConverted.AutoSize = true;
            this.lblQtyToBeConverted.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQtyToBeConverted.Location = new System.Drawing.Point(513, 6);
            this.lblQtyToBeConverted.Name = "lblQtyToBeConverted";
            this.lblQtyToBeConverted.Size = new System.Drawing.Size(86, 13);
            this.lblQtyToBeConverted.TabIndex = 2;
            this.lblQtyToBeConverted.Text = "QtyToConvert";
            // 
            // lblNetQty
            // 
            this.lblNetQty.AutoSize = true;
            this.lblNetQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetQty.Location = new System.Drawing.Point(438, 6);
            this.lblNetQty.Name = "lblNetQty";
            this.lblNetQty.Size = new System.Drawing.Size(46, 13);
            this.lblNetQty.TabIndex = 3;
            this.lblNetQty.Text = "NetQty";
            // 
            // lblCTDProduct
            // 
            this.lblCTDProduct.AutoSize = true;
            this.lblCTDProduct.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTDProduct.Location = new System.Drawing.Point(351, 6);
            this.lblCTDProduct.Name = "lblCTDProduct";
            this.lblCTDProduct.Size = new System.Drawing.Size(50, 13);
            this.lblCTDProduct.TabIndex = 4;
            this.lblCTDProduct.Text = "Product";
            // 
            // lblCTDClientId
            // 
            this.lblCTDClientId.AutoSize = true;
            this.lblCTDClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTDClientId.Location = new System.Drawing.Point(13, 6);
            this.lblCTDClientId.Name = "lblCTDClientId";
            this.lblCTDClientId.Size = new System.Drawing.Size(58, 13);
            this.lblCTDClientId.TabIndex = 5;
            this.lblCTDClientId.Text = "Client ID";
            // 
            // lblCTDDate
            // 
            this.lblCTDDate.AutoSize = true;
            this.lblCTDDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCTDDate.Location = new System.Drawing.Point(239, 6);
            this.lblCTDDate.Name = "lblCTDDate";
            this.lblCTDDate.Size = new System.Drawing.Size(34, 13);
            this.lblCTDDate.TabIndex = 6;
            this.lblCTDDate.Text = "Date";
            // 
            // txtCTDClientId
            // 
            this.txtCTDClientId.Enabled = false;
            this.txtCTDClientId.Location = new System.Drawing.Point(13, 25);
            this.txtCTDClientId.Name = "txtCTDClientId";
            this.txtCTDClientId.Size = new System.Drawing.Size(97, 21);
            this.txtCTDClientId.TabIndex = 140;
            // 
            // txtCTDSecurityId
            // 
            this.txtCTDSecurityId.Enabled = false;
            this.txtCTDSecurityId.Location = new System.Drawing.Point(117, 25);
            this.txtCTDSecurityId.Name = "txtCTDSecurityId";
            this.txtCTDSecurityId.Size = new System.Drawing.Size(115, 21);
            this.txtCTDSecurityId.TabIndex = 150;
            // 
            // txtCTDDate
            // 
            this.txtCTDDate.Enabled = false;
            this.txtCTDDate.Location = new System.Drawing.Point(239, 25);
            this.txtCTDDate.Name = "txtCTDDate";
            this.txtCTDDate.Size = new System.Drawing.Size(105, 21);
            this.txtCTDDate.TabIndex = 160;
            // 
            // txtCTDProductID
            // 
            this.txtCTDProductID.Enabled = false;
            this.txtCTDProductID.Location = new System.Drawing.Point(351, 25);
            this.txtCTDProductID.Name = "txtCTDProductID";
            this.txtCTDProductID.Size = new System.Drawing.Size(80, 21);
            this.txtCTDProductID.TabIndex = 170;
            // 
            // txtNetQty
            // 
            this.txtNetQty.Enabled = false;
            this.txtNetQty.Location = new System.Drawing.Point(438, 25);
            this.txtNetQty.Name = "txtNetQty";
            this.txtNetQty.Size = new System.Drawing.Size(68, 21);
            this.txtNetQty.TabIndex = 180;
            // 
            // txtQuantityToBeConverted
            // 
            this.txtQuantityToBeConverted.Location = new System.Drawing.Point(513, 25);
            this.txtQuantityToBeConverted.Name = "txtQuantityToBeConverted";
            this.txtQuantityToBeConverted.Size = new System.Drawing.Size(88, 21);
            this.txtQuantityToBeConverted.TabIndex = 14;
            this.txtQuantityToBeConverted.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQuantityToBeConverted_KeyDown);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(728, 24);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(59, 22);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(791, 24);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(58, 22);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Ca&ncel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelconverttodelivery
            // 
            this.panelconverttodelivery.Controls.Add(this.cboToProduct);
            this.panelconverttodelivery.Controls.Add(this.lblToProduct);
            this.panelconverttodelivery.Controls.Add(this.btnCancel);
            this.panelconverttodelivery.Controls.Add(this.btnOK);
            this.panelconverttodelivery.Controls.Add(this.txtQuantityToBeConverted);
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
            this.panelconverttodelivery.Location = new System.Drawing.Point(0, 308);
            this.panelconverttodelivery.Name = "panelconverttodelivery";
            this.panelconverttodelivery.Size = new System.Drawing.Size(862, 52);
            this.panelconverttodelivery.TabIndex = 2;
            // 
            // cboToProduct
            // 
            this.cboToProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboToProduct.FormattingEnabled = true;
            this.cboToProduct.Location = new System.Drawing.Point(608, 25);
            this.cboToProduct.Name = "cboToProduct";
            this.cboToProduct.Size = new System.Drawing.Size(80, 21);
            this.cboToProduct.TabIndex = 181;
            // 
            // lblToProduct
            // 
            this.lblToProduct.AutoSize = true;
            this.lblToProduct.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblToProduct.Location = new System.Drawing.Point(608, 6);
            this.lblToProduct.Name = "lblToProduct";
            this.lblToProduct.Size = new System.Drawing.Size(67, 13);
            this.lblToProduct.TabIndex = 182;
            this.lblToProduct.Text = "To Product";
            // 
            // btnConvertPrevPositions
            // 
            this.btnConvertPrevPositions.Enabled = false;
            this.btnConvertPrevPositions.Location = new System.Drawing.Point(527, 233);
            this.btnConvertPrevPositions.Name = "btnConvertPrevPositions";
            this.btnConvertPrevPositions.Size = new System.Drawing.Size(137, 22);
            this.btnConvertPrevPositions.TabIndex = 14;
            this.btnConvertPrevPositions.Text = "ConvertPrev&Positions";
            this.btnConvertPrevPositions.UseVisualStyleBackColor = true;
            this.btnConvertPrevPositions.Click += new System.EventHandler(this.btnConvertPrevPositions_Click);
            // 
            // btnEmarginDetails
            // 
            this.btnEmarginDetails.Location = new System.Drawing.Point(538, 258);
            this.btnEmarginDetails.Name = "btnEmarginDetails";
            this.btnEmarginDetails.Size = new System.Drawing.Size(109, 22);
            this.btnEmarginDetails.TabIndex = 11;
            this.btnEmarginDetails.Text = "&E-Margin Details";
            this.btnEmarginDetails.UseVisualStyleBackColor = true;
            this.btnEmarginDetails.Click += new System.EventHandler(this.btnEmarginDetails_Click);
            // 
            // tmrAutoRefresh
            // 
            this.tmrAutoRefresh.Interval = 2000;
            this.tmrAutoRefresh.Tick += new System.EventHandler(this.tmrAutoRefresh_Tick);
            // 
            // tmOpenpositionRefresh
            // 
            this.tmOpenpositionRefresh.Interval = 2000;
            this.tmOpenpositionRefresh.Tick += new System.EventHandler(this.tmOpenpositionRefresh_Tick);
            // 
            // txtGrossPL
            // 
            this.txtGrossPL.Location = new System.Drawing.Point(168, 281);
            this.txtGrossPL.Name = "txtGrossPL";
            this.txtGrossPL.ReadOnly = true;
            this.txtGrossPL.Size = new System.Drawing.Size(97, 21);
            this.txtGrossPL.TabIndex = 182;
            // 
            // lblGrossPL
            // 
            this.lblGrossPL.AutoSize = true;
            this.lblGrossPL.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrossPL.Location = new System.Drawing.Point(4, 285);
            this.lblGrossPL.Name = "lblGrossPL";
            this.lblGrossPL.Size = new System.Drawing.Size(164, 13);
            this.lblGrossPL.TabIndex = 181;
            this.lblGrossPL.Text = "Gross Unrealized P&&L Value";
            // 
            // txtGrossUnrealizedPL
            // 
            this.txtGrossUnrealizedPL.Enabled = false;
            this.txtGrossUnrealizedPL.Location = new System.Drawing.Point(420, 281);
            this.txtGrossUnrealizedPL.Name = "txtGrossUnrealizedPL";
            this.txtGrossUnrealizedPL.ReadOnly = true;
            this.txtGrossUnrealizedPL.Size = new System.Drawing.Size(97, 21);
            this.txtGrossUnrealizedPL.TabIndex = 184;
            this.txtGrossUnrealizedPL.Visible = false;
            // 
            // lblGrossUnrealizedPL
            // 
            this.lblGrossUnrealizedPL.AutoSize = true;
            this.lblGrossUnrealizedPL.Enabled = false;
            this.lblGrossUnrealizedPL.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGrossUnrealizedPL.Location = new System.Drawing.Point(271, 285);
            this.lblGrossUnrealizedPL.Name = "lblGrossUnrealizedPL";
            this.lblGrossUnrealizedPL.Size = new System.Drawing.Size(145, 13);
            this.lblGrossUnrealizedPL.TabIndex = 183;
            this.lblGrossUnrealizedPL.Text = "Gross Unrealized P&&L %";
            this.lblGrossUnrealizedPL.Visible = false;
            // 
            // btnSqrOffATOrder
            // 
            this.btnSqrOffATOrder.Location = new System.Drawing.Point(756, 258);
            this.btnSqrOffATOrder.Name = "btnSqrOffATOrder";
            this.btnSqrOffATOrder.Size = new System.Drawing.Size(105, 22);
            this.btnSqrOffATOrder.TabIndex = 12;
            this.btnSqrOffATOrder.Text = "&TSL Square Off";
            this.btnSqrOffATOrder.UseVisualStyleBackColor = true;
            this.btnSqrOffATOrder.Click += new System.EventHandler(this.btnSqrOffATOrder_Click);
            // 
            // cboSegment
            // 
            this.cboSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSegment.FormattingEnabled = true;
            this.cboSegment.Location = new System.Drawing.Point(178, 26);
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new System.Drawing.Size(55, 21);
            this.cboSegment.TabIndex = 12;
            this.cboSegment.SelectedIndexChanged += new System.EventHandler(this.cboSegment_SelectedIndexChanged);
            // 
            // lblSegment
            // 
            this.lblSegment.AutoSize = true;
            this.lblSegment.Location = new System.Drawing.Point(175, 8);
            this.lblSegment.Name = "lblSegment";
            this.lblSegment.Size = new System.Drawing.Size(29, 13);
            this.lblSegment.TabIndex = 13;
            this.lblSegment.Text = "Seg";
            // 
            // frmOpenPositions
            // 
            this.AcceptButton = this.btnView;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(864, 364);
            this.ControlBox = false;
            this.Controls.Add(this.btnConvertPrevPositions);
            this.Controls.Add(this.btnSqrOffATOrder);
            this.Controls.Add(this.txtGrossUnrealizedPL);
            this.Controls.Add(this.lblGrossUnrealizedPL);
            this.Controls.Add(this.txtGrossPL);
            this.Controls.Add(this.lblGrossPL);
            this.Controls.Add(this.btnEmarginDetails);
            this.Controls.Add(this.lblErrormsg);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.btnSquareOff);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.panelconverttodelivery);
            this.Controls.Add(this.panel_spread);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmOpenPositions";
            this.Text = "Open Positions";
            this.Load += new System.EventHandler(this.frmOpenPositions_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel_spread.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpOpenPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpOpenPosition_Sheet1)).EndInit();
            this.panelconverttodelivery.ResumeLayout(false);
            this.panelconverttodelivery.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
