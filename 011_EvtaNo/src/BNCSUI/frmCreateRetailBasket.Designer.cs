using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
namespace EvtaNo.BNCSUI
{
    partial class frmCreateRetailBasket
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateRetailBasket));
            FarPoint.Win.Spread.CellType.CheckBoxCellType checkBoxCellType1 = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.DateTimeCellType dateTimeCellType1 = new FarPoint.Win.Spread.CellType.DateTimeCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType1 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.ComboBoxCellType comboBoxCellType2 = new FarPoint.Win.Spread.CellType.ComboBoxCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.grpBasketDetails = new System.Windows.Forms.GroupBox();
            this.lblEmarginDate = new System.Windows.Forms.Label();
            this.dtEmargineDate = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.cboSettlementType = new System.Windows.Forms.ComboBox();
            this.cboBasketId = new System.Windows.Forms.ComboBox();
            this.lblSettlementType = new System.Windows.Forms.Label();
            this.lblBasketName = new System.Windows.Forms.Label();
            this.lblBasketId = new System.Windows.Forms.Label();
            this.txtBasketName = new System.Windows.Forms.TextBox();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.fpBuy = new FarPoint.Win.Spread.FpSpread();
            this.tmrCreateBasket = new System.Windows.Forms.Timer(this.components);
            this.fileSystemWatcher1 = new System.IO.FileSystemWatcher();
            this.grpButton = new System.Windows.Forms.GroupBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnUpload = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnClearRow = new System.Windows.Forms.Button();
            this.tbCOB = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TabControlEx();
            this.tbBasketManagement = new System.Windows.Forms.TabPage();
            this.btnDownloadTemplate = new System.Windows.Forms.Button();
            this.pnlBM = new System.Windows.Forms.Panel();
            this.grpFrame = new System.Windows.Forms.GroupBox();
            this.tbBasketPlacement = new System.Windows.Forms.TabPage();
            this.pnlBP = new System.Windows.Forms.Panel();
            this.fpBasketPlacement = new FarPoint.Win.Spread.FpSpread();
            this.fpBasketPlacement_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.cboBankName = new System.Windows.Forms.ComboBox();
            this.btnHold = new System.Windows.Forms.Button();
            this.cboBankDetails = new System.Windows.Forms.ComboBox();
            this.lblBankName = new System.Windows.Forms.Label();
            this.lblBankDetails = new System.Windows.Forms.Label();
            this.cboDpName = new System.Windows.Forms.ComboBox();
            this.lblDpName = new System.Windows.Forms.Label();
            this.cboDpDetails = new System.Windows.Forms.ComboBox();
            this.lblDpDetails = new System.Windows.Forms.Label();
            this.grpFundUnitShotfall = new System.Windows.Forms.GroupBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblOrdType = new System.Windows.Forms.Label();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.grpSegment = new System.Windows.Forms.GroupBox();
            this.rdoCurrency = new System.Windows.Forms.RadioButton();
            this.rdoEquity = new System.Windows.Forms.RadioButton();
            this.rdoDerivative = new System.Windows.Forms.RadioButton();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.cboInst = new System.Windows.Forms.ComboBox();
            this.txtSecId = new System.Windows.Forms.TextBox();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.cboProduct = new System.Windows.Forms.ComboBox();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.txtStrikePrice = new System.Windows.Forms.TextBox();
            this.txtExpDt1 = new System.Windows.Forms.MaskedTextBox();
            this.grpExpDate = new System.Windows.Forms.GroupBox();
            this.lblDiscQty = new System.Windows.Forms.Label();
            this.lblTriggerPrice = new System.Windows.Forms.Label();
            this.txtDiscQty = new System.Windows.Forms.TextBox();
            this.txtTriggerPrice = new System.Windows.Forms.TextBox();
            this.lblMktType = new System.Windows.Forms.Label();
            this.cboMktType = new System.Windows.Forms.ComboBox();
            this.lbltype = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblBookType = new System.Windows.Forms.Label();
            this.cboBookType = new System.Windows.Forms.ComboBox();
            this.rdBasketCreate = new System.Windows.Forms.RadioButton();
            this.rdBasketModify = new System.Windows.Forms.RadioButton();
            this.rdBasketDelete = new System.Windows.Forms.RadioButton();
            this.rdBasketSave = new System.Windows.Forms.RadioButton();
            this.grpBasketActions = new System.Windows.Forms.GroupBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.fpBasketClientOrder = new FarPoint.Win.Spread.FpSpread();
            this.fpBasketClientOrder_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.txtExpDt2 = new System.Windows.Forms.MaskedTextBox();
            this.grpBasketDetails.SuspendLayout();
            this.grpButton.SuspendLayout();
            this.tbCOB.SuspendLayout();
            this.tbBasketManagement.SuspendLayout();
            this.pnlBM.SuspendLayout();
            this.grpFrame.SuspendLayout();
            this.tbBasketPlacement.SuspendLayout();
            this.pnlBP.SuspendLayout();
            this.grpFundUnitShotfall.SuspendLayout();
            this.grpSegment.SuspendLayout();
            this.grpExpDate.SuspendLayout();
            this.grpBasketActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBasketDetails
            // 
            this.grpBasketDetails.BackColor = System.Drawing.SystemColors.Control;
            this.grpBasketDetails.Controls.Add(this.lblEmarginDate);
            this.grpBasketDetails.Controls.Add(this.dtEmargineDate);
            this.grpBasketDetails.Controls.Add(this.cboSettlementType);
            this.grpBasketDetails.Controls.Add(this.cboBasketId);
            this.grpBasketDetails.Controls.Add(this.lblSettlementType);
            this.grpBasketDetails.Controls.Add(this.lblBasketName);
            this.grpBasketDetails.Controls.Add(this.lblBasketId);
            this.grpBasketDetails.Controls.Add(this.txtBasketName);
            this.grpBasketDetails.Controls.Add(this.txtClientId);
            this.grpBasketDetails.Controls.Add(this.lblClientId);
            this.grpBasketDetails.Location = new System.Drawing.Point(4, 6);
            this.grpBasketDetails.Name = "grpBasketDetails";
            this.grpBasketDetails.Size = new System.Drawing.Size(1350, 103);
            this.grpBasketDetails.TabIndex = 5;
            this.grpBasketDetails.TabStop = false;
            this.grpBasketDetails.Text = "Basket Details";
            // 
            // lblEmarginDate
            // 
            this.lblEmarginDate.AutoSize = true;
            this.lblEmarginDate.Location = new System.Drawing.Point(494, 76);
            this.lblEmarginDate.Name = "lblEmarginDate";
            this.lblEmarginDate.Size = new System.Drawing.Size(104, 13);
            this.lblEmarginDate.TabIndex = 15;
            this.lblEmarginDate.Text = "Emargine ExpDate:";
            this.lblEmarginDate.Visible = false;
            // 
            // dtEmargineDate
            // 
            this.dtEmargineDate.CalendarFont = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.dtEmargineDate.CustomFormat = "dd-MMM-yyyy";
            this.dtEmargineDate.Enabled = false;
            this.dtEmargineDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEmargineDate.Location = new System.Drawing.Point(604, 70);
            this.dtEmargineDate.Name = "dtEmargineDate";
            this.dtEmargineDate.NoOfDays = 0;
            this.dtEmargineDate.Size = new System.Drawing.Size(113, 20);
            this.dtEmargineDate.TabIndex = 14;
            this.dtEmargineDate.Visible = false;
            // 
            // cboSettlementType
            // 
            this.cboSettlementType.DisplayMember = "SETT_TYPE";
            this.cboSettlementType.FormattingEnabled = true;
            this.cboSettlementType.Location = new System.Drawing.Point(104, 71);
            this.cboSettlementType.Name = "cboSettlementType";
            this.cboSettlementType.Size = new System.Drawing.Size(130, 21);
            this.cboSettlementType.TabIndex = 5;
            this.cboSettlementType.ValueMember = "SETT_TYPE";
            this.cboSettlementType.SelectedIndexChanged += new System.EventHandler(this.cboSettlementType_SelectedIndexChanged);
            // 
            // cboBasketId
            // 
            this.cboBasketId.DisplayMember = "ORDER_DATE";
            this.cboBasketId.FormattingEnabled = true;
            this.cboBasketId.Location = new System.Drawing.Point(103, 18);
            this.cboBasketId.Name = "cboBasketId";
            this.cboBasketId.Size = new System.Drawing.Size(130, 21);
            this.cboBasketId.TabIndex = 1;
            this.cboBasketId.ValueMember = "ORDER_DATE";
            this.cboBasketId.DropDown += new System.EventHandler(this.cboBasketId_DropDown);
            this.cboBasketId.SelectedIndexChanged += new System.EventHandler(this.cboBasketId_SelectedIndexChanged);
            this.cboBasketId.TextChanged += new System.EventHandler(this.cboBasketId_TextChanged);
            // 
            // lblSettlementType
            // 
            this.lblSettlementType.AutoSize = true;
            this.lblSettlementType.Location = new System.Drawing.Point(17, 76);
            this.lblSettlementType.Name = "lblSettlementType";
            this.lblSettlementType.Size = new System.Drawing.Size(85, 13);
            this.lblSettlementType.TabIndex = 5;
            this.lblSettlementType.Text = "Settlement Type";
            // 
            // lblBasketName
            // 
            this.lblBasketName.AutoSize = true;
            this.lblBasketName.Location = new System.Drawing.Point(272, 20);
            this.lblBasketName.Name = "lblBasketName";
            this.lblBasketName.Size = new System.Drawing.Size(72, 13);
            this.lblBasketName.TabIndex = 3;
            this.lblBasketName.Text = "Strategy Name";
            // 
            // lblBasketId
            // 
            this.lblBasketId.AutoSize = true;
            this.lblBasketId.Location = new System.Drawing.Point(16, 20);
            this.lblBasketId.Name = "lblBasketId";
            this.lblBasketId.Size = new System.Drawing.Size(55, 13);
            this.lblBasketId.TabIndex = 6;
            this.lblBasketId.Text = "Basket Id";
            // 
            // txtBasketName
            // 
            this.txtBasketName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBasketName.Location = new System.Drawing.Point(357, 17);
            this.txtBasketName.MaxLength = 20;
            this.txtBasketName.Name = "txtBasketName";
            this.txtBasketName.Size = new System.Drawing.Size(130, 20);
            this.txtBasketName.TabIndex = 2;
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.ForeColor = System.Drawing.Color.Black;
            this.txtClientId.Location = new System.Drawing.Point(357, 42);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(130, 20);
            this.txtClientId.TabIndex = 4;
            this.txtClientId.Validating += new System.ComponentModel.CancelEventHandler(this.txtClientId_Validating);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Location = new System.Drawing.Point(272, 46);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(47, 13);
            this.lblClientId.TabIndex = 1;
            this.lblClientId.Text = "Client Id";
            // 
            // fpBuy
            // 
            this.fpBuy.AccessibleDescription = "fpBasket, Sheet1, Row 0, Column 0, ";
            this.fpBuy.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpBuy.ColumnFooterSheetCornerStyle.Renderer = textCellType1;
            this.fpBuy.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpBuy.ColumnHeaderSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpBuy.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpBuy.Location = new System.Drawing.Point(4, 112);
            this.fpBuy.Name = "fpBuy";
            this.fpBuy.RowHeaderSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpBuy.RowHeaderSheetCornerStyle.Renderer = textCellType2;
            this.fpBuy.RowHeaderSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpBuy.Size = new System.Drawing.Size(1350, 330);
            this.fpBuy.TabIndex = 0;
            // 
            // tmrCreateBasket
            // 
            this.tmrCreateBasket.Tick += new System.EventHandler(this.tmrCreateBasket_Tick);
            // 
            // fileSystemWatcher1
            // 
            this.fileSystemWatcher1.EnableRaisingEvents = true;
            this.fileSystemWatcher1.Filter = "CBB*.txt";
            this.fileSystemWatcher1.Path = "D:\\";
            this.fileSystemWatcher1.SynchronizingObject = this;
            this.fileSystemWatcher1.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcher1_Created);
            // 
            // grpButton
            // 
            this.grpButton.BackColor = System.Drawing.SystemColors.Control;
            this.grpButton.Controls.Add(this.txtExpDt2);
            this.grpButton.Controls.Add(this.lblNote);
            this.grpButton.Controls.Add(this.btnClose);
            this.grpButton.Controls.Add(this.btnSubmit);
            this.grpButton.Controls.Add(this.btnUpload);
            this.grpButton.Controls.Add(this.btnReset);
            this.grpButton.Controls.Add(this.btnClearRow);
            this.grpButton.Enabled = false;
            this.grpButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.grpButton.Location = new System.Drawing.Point(3, 465);
            this.grpButton.Name = "grpButton";
            this.grpButton.Size = new System.Drawing.Size(1351, 58);
            this.grpButton.TabIndex = 12;
            this.grpButton.TabStop = false;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(136, 10);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(487, 13);
            this.lblNote.TabIndex = 10;
            this.lblNote.Text = "Note: Option Price should ALWAYS be entered in Rupee and Paise format using a POIN" +
    "T (.) - e.g. 23.25 (NOT in Paise alone - e.g. 2325)";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1262, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(81, 28);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(1162, 12);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(94, 28);
            this.btnSubmit.TabIndex = 3;
            this.btnSubmit.Text = "Submit Basket";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(1035, 12);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(121, 28);
            this.btnUpload.TabIndex = 2;
            this.btnUpload.Text = "Upload Basket File";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // btnReset
            // 
            this.btnReset.Enabled = false;
            this.btnReset.Location = new System.Drawing.Point(898, 12);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(130, 28);
            this.btnReset.TabIndex = 1;
            this.btnReset.Text = "Reset Placement";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Visible = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnClearRow
            // 
            this.btnClearRow.Location = new System.Drawing.Point(1, 12);
            this.btnClearRow.Name = "btnClearRow";
            this.btnClearRow.Size = new System.Drawing.Size(128, 28);
            this.btnClearRow.TabIndex = 0;
            this.btnClearRow.Text = "Clear current Row";
            this.btnClearRow.UseVisualStyleBackColor = true;
            this.btnClearRow.Click += new System.EventHandler(this.btnClearRow_Click);
            // 
            // tbCOB
            // 
            this.tbCOB.Controls.Add(this.tbBasketManagement);
            this.tbCOB.Controls.Add(this.tbBasketPlacement);
            this.tbCOB.Location = new System.Drawing.Point(3, 2);
            this.tbCOB.Multiline = true;
            this.tbCOB.Name = "tbCOB";
            this.tbCOB.SelectedIndex = 0;
            this.tbCOB.Size = new System.Drawing.Size(1358, 770);
            this.tbCOB.TabIndex = 7;
            this.tbCOB.SelectedIndexChanged += new System.EventHandler(this.tbCOB_SelectedIndexChanged);
            // 
            // tbBasketManagement
            // 
            this.tbBasketManagement.BackColor = System.Drawing.SystemColors.Control;
            this.tbBasketManagement.Controls.Add(this.btnDownloadTemplate);
            this.tbBasketManagement.Controls.Add(this.pnlBM);
            this.tbBasketManagement.Location = new System.Drawing.Point(4, 22);
            this.tbBasketManagement.Name = "tbBasketManagement";
            this.tbBasketManagement.Padding = new System.Windows.Forms.Padding(3);
            this.tbBasketManagement.Size = new System.Drawing.Size(1350, 744);
            this.tbBasketManagement.TabIndex = 0;
            this.tbBasketManagement.Text = "Basket Management";
            // 
            // btnDownloadTemplate
            // 
            this.btnDownloadTemplate.Location = new System.Drawing.Point(82, 715);
            this.btnDownloadTemplate.Name = "btnDownloadTemplate";
            this.btnDownloadTemplate.Size = new System.Drawing.Size(144, 23);
            this.btnDownloadTemplate.TabIndex = 12;
            this.btnDownloadTemplate.Text = "Basket Template Download";
            this.btnDownloadTemplate.UseVisualStyleBackColor = true;
            this.btnDownloadTemplate.Click += new System.EventHandler(this.btnDownloadTemplate_Click);
            // 
            // pnlBM
            // 
            this.pnlBM.Controls.Add(this.grpFrame);
            this.pnlBM.Location = new System.Drawing.Point(-1, 2);
            this.pnlBM.Name = "pnlBM";
            this.pnlBM.Size = new System.Drawing.Size(1351, 703);
            this.pnlBM.TabIndex = 10;
            // 
            // grpFrame
            // 
            this.grpFrame.Controls.Add(this.grpBasketDetails);
            this.grpFrame.Controls.Add(this.fpBuy);
            this.grpFrame.Controls.Add(this.grpButton);
            this.grpFrame.Location = new System.Drawing.Point(0, -3);
            this.grpFrame.Name = "grpFrame";
            this.grpFrame.Size = new System.Drawing.Size(1363, 529);
            this.grpFrame.TabIndex = 0;
            this.grpFrame.TabStop = false;
            this.grpFrame.Text = "Basket Client :";
            // 
            // tbBasketPlacement
            // 
            this.tbBasketPlacement.BackColor = System.Drawing.SystemColors.Control;
            this.tbBasketPlacement.Controls.Add(this.pnlBP);
            this.tbBasketPlacement.Location = new System.Drawing.Point(4, 22);
            this.tbBasketPlacement.Name = "tbBasketPlacement";
            this.tbBasketPlacement.Padding = new System.Windows.Forms.Padding(3);
            this.tbBasketPlacement.Size = new System.Drawing.Size(1350, 744);
            this.tbBasketPlacement.TabIndex = 1;
            this.tbBasketPlacement.Text = "Basket Placement";
            // 
            // pnlBP
            // 
            this.pnlBP.Controls.Add(this.fpBasketPlacement);
            this.pnlBP.Location = new System.Drawing.Point(-1, 0);
            this.pnlBP.Name = "pnlBP";
            this.pnlBP.Size = new System.Drawing.Size(1346, 698);
            this.pnlBP.TabIndex = 11;
            // 
            // fpBasketPlacement
            // 
            this.fpBasketPlacement.AccessibleDescription = resources.GetString("fpBasketPlacement.AccessibleDescription");
            this.fpBasketPlacement.BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpBasketPlacement.ColumnFooterSheetCornerStyle.Renderer = textCellType3;
            this.fpBasketPlacement.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpBasketPlacement.ColumnHeaderSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpBasketPlacement.ColumnHeaderSheetCornerStyle.Renderer = textCellType4;
            this.fpBasketPlacement.ColumnHeaderSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpBasketPlacement.RowHeaderSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpBasketPlacement.RowHeaderSheetCornerStyle.Renderer = textCellType5;
            this.fpBasketPlacement.RowHeaderSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpBasketPlacement.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpBasketPlacement_Sheet1});
            this.fpBasketPlacement.Size = new System.Drawing.Size(1342, 587);
            this.fpBasketPlacement.TabIndex = 0;
            this.fpBasketPlacement.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpBasketPlacement_ButtonClicked);
            // 
            // fpBasketPlacement_Sheet1
            // 
            this.fpBasketPlacement_Sheet1.Reset();
            this.fpBasketPlacement_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpBasketPlacement_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpBasketPlacement_Sheet1.ColumnCount = 60;
            this.fpBasketPlacement_Sheet1.RowCount = 100;
            checkBoxCellType1.Caption = "";
            this.fpBasketPlacement_Sheet1.Cells.Get(0, 0).CellType = checkBoxCellType1;
            this.fpBasketPlacement_Sheet1.Columns.Get(0).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(0).Label = "";
            this.fpBasketPlacement_Sheet1.Columns.Get(0).Width = 33F;
            this.fpBasketPlacement_Sheet1.Columns.Get(1).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(1).Label = "S.No.";
            this.fpBasketPlacement_Sheet1.Columns.Get(1).Width = 40F;
            this.fpBasketPlacement_Sheet1.Columns.Get(2).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(2).Label = "StratergyName";
            this.fpBasketPlacement_Sheet1.Columns.Get(2).Width = 150F;
            this.fpBasketPlacement_Sheet1.Columns.Get(3).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(3).Label = "BasketId";
            this.fpBasketPlacement_Sheet1.Columns.Get(3).Width = 150F;
            this.fpBasketPlacement_Sheet1.Columns.Get(4).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(4).Label = "ClientId";
            this.fpBasketPlacement_Sheet1.Columns.Get(4).Width = 140F;
            this.fpBasketPlacement_Sheet1.Columns.Get(5).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(5).Label = "SettlementType";
            this.fpBasketPlacement_Sheet1.Columns.Get(5).Width = 110F;
            this.fpBasketPlacement_Sheet1.Columns.Get(6).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(6).Label = "SecurityId";
            this.fpBasketPlacement_Sheet1.Columns.Get(6).Width = 100F;
            this.fpBasketPlacement_Sheet1.Columns.Get(7).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(7).Label = "Symbol";
            this.fpBasketPlacement_Sheet1.Columns.Get(7).Width = 100F;
            this.fpBasketPlacement_Sheet1.Columns.Get(8).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(8).Label = "Exchange";
            this.fpBasketPlacement_Sheet1.Columns.Get(8).Width = 110F;
            this.fpBasketPlacement_Sheet1.Columns.Get(9).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(9).Label = "Instrument";
            this.fpBasketPlacement_Sheet1.Columns.Get(9).Width = 80F;
            this.fpBasketPlacement_Sheet1.Columns.Get(10).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(10).Label = "Expirydate";
            this.fpBasketPlacement_Sheet1.Columns.Get(10).Width = 120F;
            this.fpBasketPlacement_Sheet1.Columns.Get(11).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(11).Label = "StrikePrice";
            this.fpBasketPlacement_Sheet1.Columns.Get(11).Width = 130F;
            this.fpBasketPlacement_Sheet1.Columns.Get(12).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(12).Label = "OptionType";
            this.fpBasketPlacement_Sheet1.Columns.Get(12).Width = 130F;
            this.fpBasketPlacement_Sheet1.Columns.Get(13).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(13).Label = "B/S Indicator";
            this.fpBasketPlacement_Sheet1.Columns.Get(13).Width = 120F;
            this.fpBasketPlacement_Sheet1.Columns.Get(14).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(14).Label = "Quantity";
            this.fpBasketPlacement_Sheet1.Columns.Get(14).Width = 70F;
            this.fpBasketPlacement_Sheet1.Columns.Get(15).BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.Columns.Get(15).Label = "Order Type";
            this.fpBasketPlacement_Sheet1.Columns.Get(15).Width = 80F;
            textCellType6.MaxLength = 10;
            this.fpBasketPlacement_Sheet1.Columns.Get(16).CellType = textCellType6;
            this.fpBasketPlacement_Sheet1.Columns.Get(16).Label = "Price";
            this.fpBasketPlacement_Sheet1.Columns.Get(16).Width = 60F;
            this.fpBasketPlacement_Sheet1.Columns.Get(17).Label = "Disclosed Qty";
            this.fpBasketPlacement_Sheet1.Columns.Get(17).Width = 80F;
            textCellType7.MaxLength = 10;
            this.fpBasketPlacement_Sheet1.Columns.Get(18).CellType = textCellType7;
            this.fpBasketPlacement_Sheet1.Columns.Get(18).Label = "Trigger Price";
            this.fpBasketPlacement_Sheet1.Columns.Get(18).Width = 60F;
            this.fpBasketPlacement_Sheet1.Columns.Get(19).Label = "MKT Type";
            textCellType8.MaxLength = 30;
            this.fpBasketPlacement_Sheet1.Columns.Get(20).CellType = textCellType8;
            this.fpBasketPlacement_Sheet1.Columns.Get(20).Label = "Book Type";
            this.fpBasketPlacement_Sheet1.Columns.Get(20).Width = 80F;
            this.fpBasketPlacement_Sheet1.Columns.Get(21).Label = "Sprd Book Type";
            this.fpBasketPlacement_Sheet1.Columns.Get(21).Width = 80F;
            this.fpBasketPlacement_Sheet1.Columns.Get(22).Label = "Account Code";
            this.fpBasketPlacement_Sheet1.Columns.Get(22).Width = 110F;
            this.fpBasketPlacement_Sheet1.Columns.Get(23).Label = "Customer Id";
            this.fpBasketPlacement_Sheet1.Columns.Get(23).Width = 120F;
            this.fpBasketPlacement_Sheet1.Columns.Get(24).Label = "Settler";
            this.fpBasketPlacement_Sheet1.Columns.Get(24).Width = 70F;
            this.fpBasketPlacement_Sheet1.Columns.Get(25).Label = "Pro/Cli";
            this.fpBasketPlacement_Sheet1.Columns.Get(25).Width = 50F;
            this.fpBasketPlacement_Sheet1.Columns.Get(26).Label = "Pass (Y/N)";
            this.fpBasketPlacement_Sheet1.Columns.Get(26).Width = 90F;
            this.fpBasketPlacement_Sheet1.Columns.Get(27).Label = "Exception";
            this.fpBasketPlacement_Sheet1.Columns.Get(27).Width = 210F;
            this.fpBasketPlacement_Sheet1.Columns.Get(28).Label = "ARQK";
            this.fpBasketPlacement_Sheet1.Columns.Get(28).Width = 50F;
            this.fpBasketPlacement_Sheet1.Columns.Get(29).Label = "Order No";
            this.fpBasketPlacement_Sheet1.Columns.Get(29).Width = 110F;
            this.fpBasketPlacement_Sheet1.Columns.Get(30).Label = "Exch Order No";
            this.fpBasketPlacement_Sheet1.Columns.Get(30).Width = 110F;
            this.fpBasketPlacement_Sheet1.Columns.Get(31).Label = "Exch Client ID";
            this.fpBasketPlacement_Sheet1.Columns.Get(31).Width = 110F;
            this.fpBasketPlacement_Sheet1.Columns.Get(32).Label = "Ord Status";
            this.fpBasketPlacement_Sheet1.Columns.Get(32).Width = 120F;
            this.fpBasketPlacement_Sheet1.Columns.Get(33).Label = "Ord Date";
            this.fpBasketPlacement_Sheet1.Columns.Get(33).Width = 130F;
            this.fpBasketPlacement_Sheet1.Columns.Get(34).Label = "Final Auction Price";
            this.fpBasketPlacement_Sheet1.Columns.Get(34).Width = 130F;
            this.fpBasketPlacement_Sheet1.Columns.Get(35).Label = "Ord Start Value";
            this.fpBasketPlacement_Sheet1.Columns.Get(35).Width = 130F;
            this.fpBasketPlacement_Sheet1.Columns.Get(36).Label = "Lot/Board Type";
            this.fpBasketPlacement_Sheet1.Columns.Get(36).Width = 110F;
            this.fpBasketPlacement_Sheet1.Columns.Get(37).Label = "Trade Date";
            this.fpBasketPlacement_Sheet1.Columns.Get(37).Width = 110F;
            this.fpBasketPlacement_Sheet1.Columns.Get(38).Label = "Order Remarks";
            this.fpBasketPlacement_Sheet1.Columns.Get(38).Width = 220F;
            this.fpBasketPlacement_Sheet1.Columns.Get(39).Label = "Shortfall Qty";
            this.fpBasketPlacement_Sheet1.Columns.Get(39).Width = 110F;
            this.fpBasketPlacement_Sheet1.Columns.Get(40).Label = "Trans Code";
            this.fpBasketPlacement_Sheet1.Columns.Get(40).Width = 110F;
            this.fpBasketPlacement_Sheet1.Columns.Get(41).Label = "Open Qty";
            this.fpBasketPlacement_Sheet1.Columns.Get(41).Width = 120F;
            dateTimeCellType1.Calendar = null;
            this.fpBasketPlacement_Sheet1.Columns.Get(42).CellType = dateTimeCellType1;
            this.fpBasketPlacement_Sheet1.Columns.Get(42).Label = "SQ Validity";
            this.fpBasketPlacement_Sheet1.Columns.Get(42).Width = 130F;
            this.fpBasketPlacement_Sheet1.Columns.Get(43).Label = "Scheme Code";
            this.fpBasketPlacement_Sheet1.Columns.Get(43).Width = 120F;
            this.fpBasketPlacement_Sheet1.Columns.Get(44).Label = "ParticipantType";
            this.fpBasketPlacement_Sheet1.Columns.Get(44).Width = 150F;
            this.fpBasketPlacement_Sheet1.Columns.Get(45).Label = "ParticipantCode";
            this.fpBasketPlacement_Sheet1.Columns.Get(45).Width = 150F;
            this.fpBasketPlacement_Sheet1.Columns.Get(46).Label = "SequenceNo";
            this.fpBasketPlacement_Sheet1.Columns.Get(46).Width = 150F;
            comboBoxCellType1.AutoSearch = FarPoint.Win.AutoSearch.SingleCharacter;
            comboBoxCellType1.Editable = true;
            comboBoxCellType1.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.Value;
            comboBoxCellType1.Items = new string[] {
        "BULK Download",
        "BULK Update",
        "Download",
        "INSERT",
        "UPDATE",
        "INDIVIDUAL ORDER",
        "REPEAT ORDER",
        "RESPONSE BATCH",
        "EXCEPTION",
        "IQ",
        "SUCCESS",
        "ERROR",
        "ONLINE Update",
        "STP",
        "NOR",
        "RET",
        "REJECTED BY BSE",
        "BULK OLD",
        "Upload"};
            this.fpBasketPlacement_Sheet1.Columns.Get(47).CellType = comboBoxCellType1;
            this.fpBasketPlacement_Sheet1.Columns.Get(47).Label = "Upload Status";
            this.fpBasketPlacement_Sheet1.Columns.Get(47).Width = 200F;
            comboBoxCellType2.AutoSearch = FarPoint.Win.AutoSearch.SingleCharacter;
            comboBoxCellType2.Editable = true;
            comboBoxCellType2.EditorValue = FarPoint.Win.Spread.CellType.EditorValue.Value;
            comboBoxCellType2.Items = new string[] {
        "012-DEVELOPMENTAL BANK OF SINGAPORE",
        "024-BANK OF AMERICA NA",
        "065-HDFC BANK LIMITED",
        "069-E*TRADE BANK",
        "076-DEUTSCHE BANK",
        "inHOUSE BASKET BANK NAME ACCOUNT"};
            this.fpBasketPlacement_Sheet1.Columns.Get(48).CellType = comboBoxCellType2;
            this.fpBasketPlacement_Sheet1.Columns.Get(48).Label = "Bank Name";
            this.fpBasketPlacement_Sheet1.Columns.Get(48).Width = 150F;
            this.fpBasketPlacement_Sheet1.Columns.Get(49).Label = "Bank Details";
            this.fpBasketPlacement_Sheet1.Columns.Get(49).Width = 130F;
            this.fpBasketPlacement_Sheet1.Columns.Get(50).Label = "DP Name";
            this.fpBasketPlacement_Sheet1.Columns.Get(50).Width = 130F;
            this.fpBasketPlacement_Sheet1.Columns.Get(51).Label = "DP Details";
            this.fpBasketPlacement_Sheet1.Columns.Get(51).Width = 130F;
            this.fpBasketPlacement_Sheet1.Columns.Get(52).Label = "Mkt Cap";
            this.fpBasketPlacement_Sheet1.Columns.Get(52).Width = 110F;
            this.fpBasketPlacement_Sheet1.Columns.Get(53).Label = "Transaction Value";
            this.fpBasketPlacement_Sheet1.Columns.Get(53).Width = 130F;
            this.fpBasketPlacement_Sheet1.Columns.Get(54).Label = "LTP";
            this.fpBasketPlacement_Sheet1.Columns.Get(54).Width = 130F;
            this.fpBasketPlacement_Sheet1.Columns.Get(55).Label = "BscDetails";
            this.fpBasketPlacement_Sheet1.Columns.Get(55).Width = 130F;
            this.fpBasketPlacement_Sheet1.Columns.Get(56).Label = "Branch Net Value";
            this.fpBasketPlacement_Sheet1.Columns.Get(56).Width = 130F;
            this.fpBasketPlacement_Sheet1.Columns.Get(57).Label = "ToDate";
            this.fpBasketPlacement_Sheet1.Columns.Get(57).Width = 130F;
            this.fpBasketPlacement_Sheet1.Columns.Get(58).Label = "Price Type";
            this.fpBasketPlacement_Sheet1.Columns.Get(58).Width = 130F;
            this.fpBasketPlacement_Sheet1.Columns.Get(59).Label = "Location";
            this.fpBasketPlacement_Sheet1.Columns.Get(59).Width = 130F;
            this.fpBasketPlacement_Sheet1.GrayAreaBackColor = System.Drawing.SystemColors.Control;
            this.fpBasketPlacement_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
            this.fpBasketPlacement_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpBasketPlacement_Sheet1.Rows.Default.Height = 24.5F;
            this.fpBasketPlacement_Sheet1.RowHeaderVisible = false;
            this.fpBasketPlacement_Sheet1.SelectionBackColor = System.Drawing.Color.Lavender;
            this.fpBasketPlacement_Sheet1.SelectionBorderColor = System.Drawing.Color.Lavender;
            this.fpBasketPlacement_Sheet1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            this.fpBasketPlacement_Sheet1.SelectionRenderer = new FarPoint.Win.Spread.MultiSelectionRenderer();
            this.fpBasketPlacement_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
            // 
            // cboBankName
            // 
            this.cboBankName.FormattingEnabled = true;
            this.cboBankName.Location = new System.Drawing.Point(1126, 9);
            this.cboBankName.Name = "cboBankName";
            this.cboBankName.Size = new System.Drawing.Size(182, 21);
            this.cboBankName.TabIndex = 47;
            this.cboBankName.SelectedIndexChanged += new System.EventHandler(this.cboBankName_SelectedIndexChanged);
            this.cboBankName.SelectionChangeCommitted += new System.EventHandler(this.cboBankName_SelectionChangeCommitted);
            // 
            // btnHold
            // 
            this.btnHold.Location = new System.Drawing.Point(9, 763);
            this.btnHold.Name = "btnHold";
            this.btnHold.Size = new System.Drawing.Size(62, 23);
            this.btnHold.TabIndex = 28;
            this.btnHold.Text = "Hold";
            this.btnHold.UseVisualStyleBackColor = true;
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            // 
            // cboBankDetails
            // 
            this.cboBankDetails.DisplayMember = "BANK_ACCNO";
            this.cboBankDetails.FormattingEnabled = true;
            this.cboBankDetails.Location = new System.Drawing.Point(1126, 31);
            this.cboBankDetails.Name = "cboBankDetails";
            this.cboBankDetails.Size = new System.Drawing.Size(182, 21);
            this.cboBankDetails.TabIndex = 49;
            this.cboBankDetails.ValueMember = "BANK_ID";
            this.cboBankDetails.SelectedIndexChanged += new System.EventHandler(this.cboBankDetails_SelectedIndexChanged);
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.Location = new System.Drawing.Point(1054, 15);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(65, 13);
            this.lblBankName.TabIndex = 50;
            this.lblBankName.Text = "Bank Name :";
            // 
            // lblBankDetails
            // 
            this.lblBankDetails.AutoSize = true;
            this.lblBankDetails.Location = new System.Drawing.Point(1055, 38);
            this.lblBankDetails.Name = "lblBankDetails";
            this.lblBankDetails.Size = new System.Drawing.Size(85, 13);
            this.lblBankDetails.TabIndex = 51;
            this.lblBankDetails.Text = "Bank Accno. :";
            // 
            // cboDpName
            // 
            this.cboDpName.FormattingEnabled = true;
            this.cboDpName.Location = new System.Drawing.Point(904, 9);
            this.cboDpName.Name = "cboDpName";
            this.cboDpName.Size = new System.Drawing.Size(144, 21);
            this.cboDpName.TabIndex = 8;
            this.cboDpName.SelectedIndexChanged += new System.EventHandler(this.cboDpName_SelectedIndexChanged);
            // 
            // lblDpName
            // 
            this.lblDpName.AutoSize = true;
            this.lblDpName.Location = new System.Drawing.Point(793, 14);
            this.lblDpName.Name = "lblDpName";
            this.lblDpName.Size = new System.Drawing.Size(90, 13);
            this.lblDpName.TabIndex = 53;
            this.lblDpName.Text = "Depository Name :";
            // 
            // cboDpDetails
            // 
            this.cboDpDetails.FormattingEnabled = true;
            this.cboDpDetails.Location = new System.Drawing.Point(904, 31);
            this.cboDpDetails.Name = "cboDpDetails";
            this.cboDpDetails.Size = new System.Drawing.Size(144, 21);
            this.cboDpDetails.TabIndex = 10;
            this.cboDpDetails.SelectedIndexChanged += new System.EventHandler(this.cboDpDetails_SelectedIndexChanged);
            // 
            // lblDpDetails
            // 
            this.lblDpDetails.AutoSize = true;
            this.lblDpDetails.BackColor = System.Drawing.SystemColors.Control;
            this.lblDpDetails.Location = new System.Drawing.Point(812, 37);
            this.lblDpDetails.Name = "lblDpDetails";
            this.lblDpDetails.Size = new System.Drawing.Size(71, 13);
            this.lblDpDetails.TabIndex = 55;
            this.lblDpDetails.Text = "Demat Details";
            // 
            // grpFundUnitShotfall
            // 
            this.grpFundUnitShotfall.BackColor = System.Drawing.SystemColors.Control;
            this.grpFundUnitShotfall.Controls.Add(this.cboBankName);
            this.grpFundUnitShotfall.Controls.Add(this.btnHold);
            this.grpFundUnitShotfall.Controls.Add(this.cboBankDetails);
            this.grpFundUnitShotfall.Controls.Add(this.lblBankName);
            this.grpFundUnitShotfall.Controls.Add(this.lblBankDetails);
            this.grpFundUnitShotfall.Controls.Add(this.cboDpName);
            this.grpFundUnitShotfall.Controls.Add(this.lblDpName);
            this.grpFundUnitShotfall.Controls.Add(this.cboDpDetails);
            this.grpFundUnitShotfall.Controls.Add(this.lblDpDetails);
            this.grpFundUnitShotfall.Location = new System.Drawing.Point(2, 561);
            this.grpFundUnitShotfall.Name = "grpFundUnitShotfall";
            this.grpFundUnitShotfall.Size = new System.Drawing.Size(1344, 69);
            this.grpFundUnitShotfall.TabIndex = 19;
            this.grpFundUnitShotfall.TabStop = false;
            this.grpFundUnitShotfall.Text = "Fund /Unit Shortfall :";
            // 
            // lblQuantity
            // 
            this.lblQuantity.Location = new System.Drawing.Point(252, 28);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(100, 23);
            this.lblQuantity.TabIndex = 148;
            this.lblQuantity.Text = "Quantity :";
            this.lblQuantity.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(44, 20);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(76, 20);
            this.lblExchange.TabIndex = 140;
            this.lblExchange.Text = "Exchange :";
            this.lblExchange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblInstrument
            // 
            this.lblInstrument.Location = new System.Drawing.Point(219, 20);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(68, 20);
            this.lblInstrument.TabIndex = 142;
            this.lblInstrument.Text = "Instrument :";
            this.lblInstrument.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSymbol
            // 
            this.lblSymbol.Location = new System.Drawing.Point(410, 20);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(68, 20);
            this.lblSymbol.TabIndex = 144;
            this.lblSymbol.Text = "Symbol :";
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblOrdType
            // 
            this.lblOrdType.Enabled = false;
            this.lblOrdType.Location = new System.Drawing.Point(480, 52);
            this.lblOrdType.Name = "lblOrdType";
            this.lblOrdType.Size = new System.Drawing.Size(76, 20);
            this.lblOrdType.TabIndex = 150;
            this.lblOrdType.Text = "OrdType :";
            this.lblOrdType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblBuySell
            // 
            this.lblBuySell.Location = new System.Drawing.Point(18, 44);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(100, 20);
            this.lblBuySell.TabIndex = 146;
            this.lblBuySell.Text = "Buy / Sell :";
            this.lblBuySell.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpSegment
            // 
            this.grpSegment.BackColor = System.Drawing.SystemColors.Control;
            this.grpSegment.Controls.Add(this.rdoCurrency);
            this.grpSegment.Controls.Add(this.rdoEquity);
            this.grpSegment.Controls.Add(this.rdoDerivative);
            this.grpSegment.Location = new System.Drawing.Point(8, 0);
            this.grpSegment.Name = "grpSegment";
            this.grpSegment.Size = new System.Drawing.Size(1334, 16);
            this.grpSegment.TabIndex = 0;
            this.grpSegment.TabStop = false;
            // 
            // rdoCurrency
            // 
            this.rdoCurrency.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rdoCurrency.Location = new System.Drawing.Point(468, -1);
            this.rdoCurrency.Name = "rdoCurrency";
            this.rdoCurrency.Size = new System.Drawing.Size(153, 21);
            this.rdoCurrency.TabIndex = 9;
            this.rdoCurrency.Text = "Currency";
            this.rdoCurrency.CheckedChanged += new System.EventHandler(this.rdoCurrency_CheckedChanged);
            // 
            // rdoEquity
            // 
            this.rdoEquity.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.rdoEquity.Location = new System.Drawing.Point(43, -2);
            this.rdoEquity.Name = "rdoEquity";
            this.rdoEquity.Size = new System.Drawing.Size(204, 21);
            this.rdoEquity.TabIndex = 1;
            this.rdoEquity.Text = "Equity";
            this.rdoEquity.CheckedChanged += new System.EventHandler(this.rdoEquity_CheckedChanged);
            // 
            // rdoDerivative
            // 
            this.rdoDerivative.Checked = true;
            this.rdoDerivative.Location = new System.Drawing.Point(285, -1);
            this.rdoDerivative.Name = "rdoDerivative";
            this.rdoDerivative.Size = new System.Drawing.Size(154, 21);
            this.rdoDerivative.TabIndex = 0;
            this.rdoDerivative.TabStop = true;
            this.rdoDerivative.Text = "Derivative";
            this.rdoDerivative.CheckedChanged += new System.EventHandler(this.rdoDerivative_CheckedChanged);
            // 
            // cboExch
            // 
            this.cboExch.DisplayMember = "EXCHANGE_DISPLAY_NAME";
            this.cboExch.Location = new System.Drawing.Point(123, 16);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(80, 21);
            this.cboExch.TabIndex = 1;
            this.cboExch.ValueMember = "EXCHANGE_CODE";
            this.cboExch.SelectedIndexChanged += new System.EventHandler(this.cboExch_SelectedIndexChanged);
            this.cboExch.SelectionChangeCommitted += new System.EventHandler(this.cboExch_SelectionChangeCommitted);
            // 
            // cboInst
            // 
            this.cboInst.DisplayMember = "Text";
            this.cboInst.Location = new System.Drawing.Point(293, 16);
            this.cboInst.Name = "cboInst";
            this.cboInst.Size = new System.Drawing.Size(100, 21);
            this.cboInst.TabIndex = 2;
            this.cboInst.ValueMember = "CDescription";
            this.cboInst.SelectedIndexChanged += new System.EventHandler(this.cboInst_SelectedIndexChanged);
            this.cboInst.SelectionChangeCommitted += new System.EventHandler(this.cboInst_SelectionChangeCommitted);
            // 
            // txtSecId
            // 
            this.txtSecId.Location = new System.Drawing.Point(477, 16);
            this.txtSecId.MaxLength = 50;
            this.txtSecId.Name = "txtSecId";
            this.txtSecId.Size = new System.Drawing.Size(120, 20);
            this.txtSecId.TabIndex = 3;
            this.txtSecId.Validating += new System.ComponentModel.CancelEventHandler(this.txtSecId_Validating);
            // 
            // cboOptType
            // 
            this.cboOptType.Enabled = false;
            this.cboOptType.Items.AddRange(new object[] {
            "XX",
            "CA",
            "CE",
            "PA",
            "PE"});
            this.cboOptType.Location = new System.Drawing.Point(857, 48);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(53, 21);
            this.cboOptType.TabIndex = 15;
            this.cboOptType.SelectedIndexChanged += new System.EventHandler(this.cboOptType_SelectedIndexChanged);
            // 
            // cboBuySell
            // 
            this.cboBuySell.Items.AddRange(new object[] {
            "Buy",
            "Sell"});
            this.cboBuySell.Location = new System.Drawing.Point(122, 44);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(100, 21);
            this.cboBuySell.TabIndex = 5;
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(362, 30);
            this.txtQuantity.MaxLength = 9;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(100, 20);
            this.txtQuantity.TabIndex = 6;
            this.txtQuantity.TextChanged += new System.EventHandler(this.txtQuantity_TextChanged);
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(670, 49);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(100, 23);
            this.lblProduct.TabIndex = 168;
            this.lblProduct.Text = "Product :";
            this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboProduct
            // 
            this.cboProduct.Items.AddRange(new object[] {
            "LongTerm",
            "Normal"});
            this.cboProduct.Location = new System.Drawing.Point(778, 48);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Size = new System.Drawing.Size(73, 21);
            this.cboProduct.TabIndex = 14;
            this.cboProduct.SelectedIndexChanged += new System.EventHandler(this.cboProduct_SelectedIndexChanged);
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.Enabled = false;
            this.lblStrikePrice.Location = new System.Drawing.Point(641, 20);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(105, 20);
            this.lblStrikePrice.TabIndex = 170;
            this.lblStrikePrice.Text = "Strike Price :";
            this.lblStrikePrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtStrikePrice
            // 
            this.txtStrikePrice.Location = new System.Drawing.Point(750, 21);
            this.txtStrikePrice.MaxLength = 14;
            this.txtStrikePrice.Name = "txtStrikePrice";
            this.txtStrikePrice.Size = new System.Drawing.Size(101, 20);
            this.txtStrikePrice.TabIndex = 11;
            this.txtStrikePrice.TextChanged += new System.EventHandler(this.txtStrikePrice_TextChanged);
            // 
            // txtExpDt1
            // 
            this.txtExpDt1.Location = new System.Drawing.Point(37, 20);
            this.txtExpDt1.Mask = "00/00/0000";
            this.txtExpDt1.Name = "txtExpDt1";
            this.txtExpDt1.Size = new System.Drawing.Size(108, 20);
            this.txtExpDt1.TabIndex = 247;
            this.txtExpDt1.ValidatingType = typeof(System.DateTime);
            this.txtExpDt1.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.txtExpDt1_TypeValidationCompleted);
            // 
            // grpExpDate
            // 
            this.grpExpDate.BackColor = System.Drawing.SystemColors.Control;
            this.grpExpDate.Controls.Add(this.lblDiscQty);
            this.grpExpDate.Controls.Add(this.lblTriggerPrice);
            this.grpExpDate.Controls.Add(this.txtDiscQty);
            this.grpExpDate.Controls.Add(this.txtTriggerPrice);
            this.grpExpDate.Controls.Add(this.lblMktType);
            this.grpExpDate.Controls.Add(this.cboMktType);
            this.grpExpDate.Controls.Add(this.lbltype);
            this.grpExpDate.Controls.Add(this.cboType);
            this.grpExpDate.Controls.Add(this.lblPrice);
            this.grpExpDate.Controls.Add(this.txtPrice);
            this.grpExpDate.Controls.Add(this.lblBookType);
            this.grpExpDate.Controls.Add(this.cboBookType);
            this.grpExpDate.Controls.Add(this.lblQuantity);
            this.grpExpDate.Controls.Add(this.txtQuantity);
            this.grpExpDate.Controls.Add(this.cboProduct);
            this.grpExpDate.Controls.Add(this.lblProduct);
            this.grpExpDate.Controls.Add(this.lblStrikePrice);
            this.grpExpDate.Controls.Add(this.txtStrikePrice);
            this.grpExpDate.Controls.Add(this.cboOptType);
            this.grpExpDate.Enabled = false;
            this.grpExpDate.Location = new System.Drawing.Point(8, 74);
            this.grpExpDate.Name = "grpExpDate";
            this.grpExpDate.Size = new System.Drawing.Size(1334, 80);
            this.grpExpDate.TabIndex = 6;
            this.grpExpDate.TabStop = false;
            this.grpExpDate.Text = "Expiry";
            // 
            // lblDiscQty
            // 
            this.lblDiscQty.Location = new System.Drawing.Point(492, 27);
            this.lblDiscQty.Name = "lblDiscQty";
            this.lblDiscQty.Size = new System.Drawing.Size(100, 23);
            this.lblDiscQty.TabIndex = 294;
            this.lblDiscQty.Text = "Disc. Qty :";
            this.lblDiscQty.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTriggerPrice
            // 
            this.lblTriggerPrice.Location = new System.Drawing.Point(1020, 25);
            this.lblTriggerPrice.Name = "lblTriggerPrice";
            this.lblTriggerPrice.Size = new System.Drawing.Size(71, 30);
            this.lblTriggerPrice.TabIndex = 296;
            this.lblTriggerPrice.Text = "T.Price :";
            this.lblTriggerPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDiscQty
            // 
            this.txtDiscQty.Location = new System.Drawing.Point(596, 29);
            this.txtDiscQty.MaxLength = 9;
            this.txtDiscQty.Name = "txtDiscQty";
            this.txtDiscQty.Size = new System.Drawing.Size(101, 20);
            this.txtDiscQty.TabIndex = 8;
            this.txtDiscQty.TextChanged += new System.EventHandler(this.txtDiscQty_TextChanged);
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.Location = new System.Drawing.Point(1094, 30);
            this.txtTriggerPrice.MaxLength = 9;
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Size = new System.Drawing.Size(87, 20);
            this.txtTriggerPrice.TabIndex = 10;
            // 
            // lblMktType
            // 
            this.lblMktType.Location = new System.Drawing.Point(872, 30);
            this.lblMktType.Name = "lblMktType";
            this.lblMktType.Size = new System.Drawing.Size(100, 23);
            this.lblMktType.TabIndex = 176;
            this.lblMktType.Text = "MKT Type :";
            this.lblMktType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboMktType
            // 
            this.cboMktType.DisplayMember = "Text";
            this.cboMktType.Items.AddRange(new object[] {
            "XX",
            "CA",
            "CE",
            "PA",
            "PE"});
            this.cboMktType.Location = new System.Drawing.Point(961, 29);
            this.cboMktType.Name = "cboMktType";
            this.cboMktType.Size = new System.Drawing.Size(53, 21);
            this.cboMktType.TabIndex = 9;
            this.cboMktType.ValueMember = "CDescription";
            this.cboMktType.SelectedIndexChanged += new System.EventHandler(this.cboMktType_SelectedIndexChanged);
            // 
            // lbltype
            // 
            this.lbltype.Location = new System.Drawing.Point(408, 110);
            this.lbltype.Name = "lbltype";
            this.lbltype.Size = new System.Drawing.Size(100, 28);
            this.lbltype.TabIndex = 172;
            // 
            // cboType
            // 
            this.cboType.Enabled = false;
            this.cboType.Items.AddRange(new object[] {
            "MKT",
            "LMT",
            "SQR",
            "WTC",
            "ATO",
            "ATC"});
            this.cboType.Location = new System.Drawing.Point(507, 116);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(100, 21);
            this.cboType.TabIndex = 12;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(366, 52);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(100, 23);
            this.lblPrice.TabIndex = 164;
            this.lblPrice.Text = "Price :";
            this.lblPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrice
            // 
            this.txtPrice.Location = new System.Drawing.Point(461, 58);
            this.txtPrice.MaxLength = 9;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(101, 20);
            this.txtPrice.TabIndex = 13;
            // 
            // lblBookType
            // 
            this.lblBookType.Location = new System.Drawing.Point(365, 29);
            this.lblBookType.Name = "lblBookType";
            this.lblBookType.Size = new System.Drawing.Size(100, 23);
            this.lblBookType.TabIndex = 162;
            this.lblBookType.Text = "Book Type :";
            this.lblBookType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboBookType
            // 
            this.cboBookType.DisplayMember = "Text";
            this.cboBookType.Location = new System.Drawing.Point(461, 29);
            this.cboBookType.Name = "cboBookType";
            this.cboBookType.Size = new System.Drawing.Size(129, 21);
            this.cboBookType.TabIndex = 7;
            this.cboBookType.ValueMember = "Value";
            this.cboBookType.SelectedIndexChanged += new System.EventHandler(this.cboBookType_SelectedIndexChanged);
            // 
            // rdBasketCreate
            // 
            this.rdBasketCreate.AutoSize = true;
            this.rdBasketCreate.Location = new System.Drawing.Point(231, 19);
            this.rdBasketCreate.Name = "rdBasketCreate";
            this.rdBasketCreate.Size = new System.Drawing.Size(54, 17);
            this.rdBasketCreate.TabIndex = 15;
            this.rdBasketCreate.TabStop = true;
            this.rdBasketCreate.Text = "Create";
            this.rdBasketCreate.UseVisualStyleBackColor = true;
            this.rdBasketCreate.CheckedChanged += new System.EventHandler(this.rdBasketCreate_CheckedChanged);
            // 
            // rdBasketModify
            // 
            this.rdBasketModify.AutoSize = true;
            this.rdBasketModify.Location = new System.Drawing.Point(342, 19);
            this.rdBasketModify.Name = "rdBasketModify";
            this.rdBasketModify.Size = new System.Drawing.Size(56, 17);
            this.rdBasketModify.TabIndex = 16;
            this.rdBasketModify.TabStop = true;
            this.rdBasketModify.Text = "Modify";
            this.rdBasketModify.UseVisualStyleBackColor = true;
            this.rdBasketModify.CheckedChanged += new System.EventHandler(this.rdBasketModify_CheckedChanged);
            // 
            // rdBasketDelete
            // 
            this.rdBasketDelete.AutoSize = true;
            this.rdBasketDelete.Location = new System.Drawing.Point(445, 19);
            this.rdBasketDelete.Name = "rdBasketDelete";
            this.rdBasketDelete.Size = new System.Drawing.Size(55, 17);
            this.rdBasketDelete.TabIndex = 17;
            this.rdBasketDelete.TabStop = true;
            this.rdBasketDelete.Text = "Delete";
            this.rdBasketDelete.UseVisualStyleBackColor = true;
            this.rdBasketDelete.CheckedChanged += new System.EventHandler(this.rdBasketDelete_CheckedChanged);
            // 
            // rdBasketSave
            // 
            this.rdBasketSave.AutoSize = true;
            this.rdBasketSave.Location = new System.Drawing.Point(555, 19);
            this.rdBasketSave.Name = "rdBasketSave";
            this.rdBasketSave.Size = new System.Drawing.Size(59, 17);
            this.rdBasketSave.TabIndex = 18;
            this.rdBasketSave.TabStop = true;
            this.rdBasketSave.Text = "Save  ";
            this.rdBasketSave.UseVisualStyleBackColor = true;
            this.rdBasketSave.CheckedChanged += new System.EventHandler(this.rdBasketSave_CheckedChanged);
            // 
            // grpBasketActions
            // 
            this.grpBasketActions.BackColor = System.Drawing.SystemColors.Control;
            this.grpBasketActions.Controls.Add(this.rdBasketSave);
            this.grpBasketActions.Controls.Add(this.rdBasketDelete);
            this.grpBasketActions.Controls.Add(this.rdBasketModify);
            this.grpBasketActions.Controls.Add(this.rdBasketCreate);
            this.grpBasketActions.Enabled = false;
            this.grpBasketActions.Location = new System.Drawing.Point(220, 22);
            this.grpBasketActions.Name = "grpBasketActions";
            this.grpBasketActions.Size = new System.Drawing.Size(656, 49);
            this.grpBasketActions.TabIndex = 2;
            this.grpBasketActions.TabStop = false;
            this.grpBasketActions.Text = " Basket Actions";
            // 
            // btnAdd
            // 
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.Location = new System.Drawing.Point(1214, 175);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 28);
            this.btnAdd.TabIndex = 20;
            this.btnAdd.Text = "Place Order";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // fpBasketClientOrder
            // 
            this.fpBasketClientOrder.AccessibleDescription = resources.GetString("fpBasketClientOrder.AccessibleDescription");
            this.fpBasketClientOrder.BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketClientOrder.FocusRenderer = new FarPoint.Win.Spread.MarqueeFocusIndicatorRenderer(System.Drawing.Color.OrangeRed);
            this.fpBasketClientOrder.Location = new System.Drawing.Point(4, 225);
            this.fpBasketClientOrder.Name = "fpBasketClientOrder";
            this.fpBasketClientOrder.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpBasketClientOrder_Sheet1});
            this.fpBasketClientOrder.Size = new System.Drawing.Size(1342, 222);
            this.fpBasketClientOrder.TabIndex = 21;
            this.fpBasketClientOrder.VisualStyles = FarPoint.Win.VisualStyles.Off;
            // 
            // fpBasketClientOrder_Sheet1
            // 
            this.fpBasketClientOrder_Sheet1.Reset();
            this.fpBasketClientOrder_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpBasketClientOrder_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpBasketClientOrder_Sheet1.ColumnCount = 14;
            this.fpBasketClientOrder_Sheet1.RowCount = 50;
            this.fpBasketClientOrder_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
            this.fpBasketClientOrder_Sheet1.RowHeader.Columns.Default.Resizable = true;
            this.fpBasketClientOrder.ScrollBarTrackPolicy = FarPoint.Win.Spread.ScrollBarTrackPolicy.Both;
            this.fpBasketClientOrder_Sheet1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.fpBasketClientOrder_Sheet1.SelectionStyle = FarPoint.Win.Spread.SelectionStyles.SelectionColors;
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.AutoSize = true;
            this.lblErrorMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(5, 176);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(0, 16);
            this.lblErrorMsg.TabIndex = 50;
            // 
            // txtExpDt2
            // 
            this.txtExpDt2.Location = new System.Drawing.Point(630, 195);
            this.txtExpDt2.Mask = "00/00/0000";
            this.txtExpDt2.Name = "txtExpDt2";
            this.txtExpDt2.Size = new System.Drawing.Size(108, 20);
            this.txtExpDt2.TabIndex = 296;
            this.txtExpDt2.ValidatingType = typeof(System.DateTime);
            this.txtExpDt2.TypeValidationCompleted += new System.Windows.Forms.TypeValidationEventHandler(this.txtExpDt2_TypeValidationCompleted);
            // 
            // frmCreateRetailBasket
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1361, 779);
            this.Controls.Add(this.tbCOB);
            this.Name = "frmCreateRetailBasket";
            this.Text = "Basket Order Management";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCreateRetailBasket_FormClosing);
            this.grpBasketDetails.ResumeLayout(false);
            this.grpBasketDetails.PerformLayout();
            this.grpButton.ResumeLayout(false);
            this.grpButton.PerformLayout();
            this.tbCOB.ResumeLayout(false);
            this.tbBasketManagement.ResumeLayout(false);
            this.pnlBM.ResumeLayout(false);
            this.grpFrame.ResumeLayout(false);
            this.tbBasketPlacement.ResumeLayout(false);
            this.pnlBP.ResumeLayout(false);
            this.pnlBP.PerformLayout();
            this.grpFundUnitShotfall.ResumeLayout(false);
            this.grpFundUnitShotfall.PerformLayout();
            this.grpSegment.ResumeLayout(false);
            this.grpExpDate.ResumeLayout(false);
            this.grpExpDate.PerformLayout();
            this.grpBasketActions.ResumeLayout(false);
            this.grpBasketActions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpBasketDetails;
        private System.Windows.Forms.Label lblBasketName;
        private System.Windows.Forms.Label lblBasketId;
        private System.Windows.Forms.TextBox txtBasketName;
        private FarPoint.Win.Spread.FpSpread fpBuy;
        private System.Windows.Forms.Timer tmrCreateBasket;
        private System.Windows.Forms.ComboBox cboBasketId;
        private System.Windows.Forms.Label lblSettlementType;
        private System.Windows.Forms.ComboBox cboSettlementType;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblClientId;
        private System.IO.FileSystemWatcher fileSystemWatcher1;
        private System.Windows.Forms.GroupBox grpButton;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.TabControlEx tbCOB;
        private System.Windows.Forms.TabPage tbBasketManagement;
        private System.Windows.Forms.Panel pnlBM;
        private System.Windows.Forms.TabPage tbBasketPlacement;
        private System.Windows.Forms.Panel pnlBP;
        private FarPoint.Win.Spread.FpSpread fpBasketPlacement;
        private FarPoint.Win.Spread.SheetView fpBasketPlacement_Sheet1;
        private System.Windows.Forms.ComboBox cboBankName;
        private System.Windows.Forms.Button btnHold;
        private System.Windows.Forms.ComboBox cboBankDetails;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.Label lblBankDetails;
        private System.Windows.Forms.ComboBox cboDpName;
        private System.Windows.Forms.Label lblDpName;
        private System.Windows.Forms.ComboBox cboDpDetails;
        private System.Windows.Forms.Label lblDpDetails;
        private System.Windows.Forms.GroupBox grpFundUnitShotfall;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblOrdType;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.RadioButton rdoDerivative;
        private System.Windows.Forms.RadioButton rdoEquity;
        private System.Windows.Forms.GroupBox grpSegment;
        private System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.ComboBox cboInst;
        private System.Windows.Forms.TextBox txtSecId;
        private System.Windows.Forms.ComboBox cboOptType;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ComboBox cboProduct;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.TextBox txtStrikePrice;
        private System.Windows.Forms.GroupBox grpExpDate;
        private System.Windows.Forms.Label lblDiscQty;
        private System.Windows.Forms.Label lblTriggerPrice;
        private System.Windows.Forms.TextBox txtDiscQty;
        private System.Windows.Forms.TextBox txtTriggerPrice;
        private System.Windows.Forms.Label lblMktType;
        private System.Windows.Forms.ComboBox cboMktType;
        private System.Windows.Forms.Label lbltype;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label lblBookType;
        private System.Windows.Forms.ComboBox cboBookType;
        private System.Windows.Forms.RadioButton rdBasketCreate;
        private System.Windows.Forms.RadioButton rdBasketModify;
        private System.Windows.Forms.RadioButton rdBasketDelete;
        private System.Windows.Forms.RadioButton rdBasketSave;
        private System.Windows.Forms.GroupBox grpBasketActions;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.GroupBox grpFrame;
        private FarPoint.Win.Spread.SheetView fpBasketClientOrder_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpBasketClientOrder;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.Button btnClearRow;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.RadioButton rdoCurrency;
        private System.Windows.Forms.Label lblEmarginDate;
        private System.Windows.Forms.Button btnDownloadTemplate;
        private System.Windows.Forms.MaskedTextBox txtExpDt1;
        private System.Windows.Forms.MaskedTextBox txtExpDt2;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtEmargineDate;
        private System.Windows.Forms.Label lblNote;
    }
}
