using System.ComponentModel;

namespace EvtaNo.BNCSUI
{
    public partial class frmBulkClientCodeCorrection
    {
        IContainer components;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            this.fpBuySellOrdDetails = new FarPoint.Win.Spread.FpSpread();
            this.fpBuySellOrdDetails_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.grpClientRectification = new System.Windows.Forms.GroupBox();
            this.txtNewSettler = new System.Windows.Forms.TextBox();
            this.cboNewClientType = new System.Windows.Forms.ComboBox();
            this.btnRectify = new System.Windows.Forms.Button();
            this.txtNewClientid = new System.Windows.Forms.TextBox();
            this.lblNewSettler = new System.Windows.Forms.Label();
            this.lblNewClientType = new System.Windows.Forms.Label();
            this.lblNewClientId = new System.Windows.Forms.Label();
            this.rdoClientTypeCorrection = new System.Windows.Forms.RadioButton();
            this.rdoClientCodeCorrection = new System.Windows.Forms.RadioButton();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpOMS = new System.Windows.Forms.GroupBox();
            this.cboInstOmsId = new System.Windows.Forms.ComboBox();
            this.cboOmsId = new System.Windows.Forms.ComboBox();
            this.lblInstOMSId = new System.Windows.Forms.Label();
            this.lblOmsId = new System.Windows.Forms.Label();
            this.grpSecCli = new System.Windows.Forms.GroupBox();
            this.cboClientId = new System.Windows.Forms.ComboBox();
            this.txtSecId = new System.Windows.Forms.TextBox();
            this.cboSecurityId = new System.Windows.Forms.ComboBox();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.txtStrikePrice = new System.Windows.Forms.TextBox();
            this.txtExpDate = new System.Windows.Forms.TextBox();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.lblSecurity = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblClientId = new System.Windows.Forms.Label();
            this.lblOptionType = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblExpdate = new System.Windows.Forms.Label();
            this.lblInst = new System.Windows.Forms.Label();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnDeselect = new System.Windows.Forms.Button();
            this.btnSecuritySort = new System.Windows.Forms.Button();
            this.btnClientIdSort = new System.Windows.Forms.Button();
            this.btnOrdNoSort = new System.Windows.Forms.Button();
            this.grpFrame = new System.Windows.Forms.GroupBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.grpOMSId = new System.Windows.Forms.GroupBox();
            this.rdoOMSId = new System.Windows.Forms.RadioButton();
            this.rdoSecIdClient = new System.Windows.Forms.RadioButton();
            this.lblExch = new System.Windows.Forms.Label();
            this.lblTotalTrdQty = new System.Windows.Forms.Label();
            this.lblAvgPrice = new System.Windows.Forms.Label();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.grpOrderDetails = new System.Windows.Forms.GroupBox();
            this.tmrBulkClientCodeCorr = new System.Windows.Forms.Timer(this.components);
            this.btnRefresh = new System.Windows.Forms.Button();
            this.pnlSortButtons = new System.Windows.Forms.Panel();

            ((System.ComponentModel.ISupportInitialize)(this.fpBuySellOrdDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBuySellOrdDetails_Sheet1)).BeginInit();
            
            this.grpClientRectification.SuspendLayout();
            this.grpOMS.SuspendLayout();
            this.grpSecCli.SuspendLayout();
            this.grpFrame.SuspendLayout();
            this.grpOMSId.SuspendLayout();
            this.grpOrderDetails.SuspendLayout();
            this.pnlSortButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpBuySellOrdDetails
            // 
            this.fpBuySellOrdDetails.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpBuySellOrdDetails.BackColor = System.Drawing.SystemColors.Control;
            this.fpBuySellOrdDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpBuySellOrdDetails.Location = new System.Drawing.Point(4, 16);
            this.fpBuySellOrdDetails.Name = "fpBuySellOrdDetails";
            this.fpBuySellOrdDetails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
				this.fpBuySellOrdDetails_Sheet1});
            this.fpBuySellOrdDetails.Size = new System.Drawing.Size(885, 127);
            this.fpBuySellOrdDetails.TabIndex = 0;
            this.fpBuySellOrdDetails.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpBuySellOrdDetails_CellClick);
            // 
            // fpBuySellOrdDetails_Sheet1
            // 
            this.fpBuySellOrdDetails_Sheet1.Reset();
            this.fpBuySellOrdDetails_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpBuySellOrdDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpBuySellOrdDetails_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, true, true, "ColumnHeaderEnhanced", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpBuySellOrdDetails_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpBuySellOrdDetails_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBuySellOrdDetails_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpBuySellOrdDetails_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpBuySellOrdDetails_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Blue;
            this.fpBuySellOrdDetails_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBuySellOrdDetails_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpBuySellOrdDetails_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpBuySellOrdDetails_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpBuySellOrdDetails_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBuySellOrdDetails_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpBuySellOrdDetails_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpBuySellOrdDetails_Sheet1.Rows.Default.Height = 18F;
            this.fpBuySellOrdDetails_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBuySellOrdDetails_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpBuySellOrdDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // grpClientRectification
            // 
            this.grpClientRectification.Controls.Add(this.txtNewSettler);
            this.grpClientRectification.Controls.Add(this.cboNewClientType);
            this.grpClientRectification.Controls.Add(this.btnRectify);
            this.grpClientRectification.Controls.Add(this.txtNewClientid);
            this.grpClientRectification.Controls.Add(this.lblNewSettler);
            this.grpClientRectification.Controls.Add(this.lblNewClientType);
            this.grpClientRectification.Controls.Add(this.lblNewClientId);
            this.grpClientRectification.Controls.Add(this.rdoClientTypeCorrection);
            this.grpClientRectification.Controls.Add(this.rdoClientCodeCorrection);
            this.grpClientRectification.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpClientRectification.Location = new System.Drawing.Point(549, 203);
            this.grpClientRectification.Name = "grpClientRectification";
            this.grpClientRectification.Size = new System.Drawing.Size(280, 101);
            this.grpClientRectification.TabIndex = 13;
            this.grpClientRectification.TabStop = false;
            this.grpClientRectification.Text = "Client Rectification";
            // 
            // txtNewSettler
            // 
            this.txtNewSettler.Location = new System.Drawing.Point(112, 54);
            this.txtNewSettler.Name = "txtNewSettler";
            this.txtNewSettler.Size = new System.Drawing.Size(97, 21);
            this.txtNewSettler.TabIndex = 3;
            this.txtNewSettler.DoubleClick += new System.EventHandler(this.txtNewSettler_DoubleClick);
            // 
            // cboNewClientType
            // 
            this.cboNewClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNewClientType.FormattingEnabled = true;
            this.cboNewClientType.Location = new System.Drawing.Point(112, 75);
            this.cboNewClientType.Name = "cboNewClientType";
            this.cboNewClientType.Size = new System.Drawing.Size(97, 21);
            this.cboNewClientType.TabIndex = 4;
            // 
            // btnRectify
            // 
            this.btnRectify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRectify.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRectify.Location = new System.Drawing.Point(215, 73);
            this.btnRectify.Name = "btnRectify";
            this.btnRectify.Size = new System.Drawing.Size(60, 23);
            this.btnRectify.TabIndex = 5;
            this.btnRectify.Text = "&Rectify";
            this.btnRectify.UseVisualStyleBackColor = true;
            this.btnRectify.Click += new System.EventHandler(this.btnRectify_Click);
            // 
            // txtNewClientid
            // 
            this.txtNewClientid.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNewClientid.Location = new System.Drawing.Point(112, 33);
            this.txtNewClientid.Name = "txtNewClientid";
            this.txtNewClientid.Size = new System.Drawing.Size(97, 21);
            this.txtNewClientid.TabIndex = 2;
            this.txtNewClientid.DoubleClick += new System.EventHandler(this.txtNewClientId_DoubleClick);
            this.txtNewClientid.TextChanged += new System.EventHandler(this.txtNewClientid_TextChanged);
            // 
            // lblNewSettler
            // 
            this.lblNewSettler.AutoSize = true;
            this.lblNewSettler.Location = new System.Drawing.Point(6, 59);
            this.lblNewSettler.Name = "lblNewSettler";
            this.lblNewSettler.Size = new System.Drawing.Size(73, 13);
            this.lblNewSettler.TabIndex = 8;
            this.lblNewSettler.Text = "New Settler";
            // 
            // lblNewClientType
            // 
            this.lblNewClientType.AutoSize = true;
            this.lblNewClientType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewClientType.Location = new System.Drawing.Point(6, 78);
            this.lblNewClientType.Name = "lblNewClientType";
            this.lblNewClientType.Size = new System.Drawing.Size(100, 13);
            this.lblNewClientType.TabIndex = 5;
            this.lblNewClientType.Text = "New Client Type";
            // 
            // lblNewClientId
            // 
            this.lblNewClientId.AutoSize = true;
            this.lblNewClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewClientId.Location = new System.Drawing.Point(6, 38);
            this.lblNewClientId.Name = "lblNewClientId";
            this.lblNewClientId.Size = new System.Drawing.Size(82, 13);
            this.lblNewClientId.TabIndex = 3;
            this.lblNewClientId.Text = "New Client id";
            // 
            // rdoClientTypeCorrection
            // 
            this.rdoClientTypeCorrection.AutoSize = true;
            this.rdoClientTypeCorrection.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoClientTypeCorrection.Location = new System.Drawing.Point(6, 57);
            this.rdoClientTypeCorrection.Name = "rdoClientTypeCorrection";
            this.rdoClientTypeCorrection.Size = new System.Drawing.Size(154, 17);
            this.rdoClientTypeCorrection.TabIndex = 1;
            this.rdoClientTypeCorrection.TabStop = true;
            this.rdoClientTypeCorrection.Text = "Client Type Correction";
            this.rdoClientTypeCorrection.UseVisualStyleBackColor = true;
            this.rdoClientTypeCorrection.CheckedChanged += new System.EventHandler(this.rdoClientTypeCorrection_CheckedChanged);
            // 
            // rdoClientCodeCorrection
            // 
            this.rdoClientCodeCorrection.AutoSize = true;
            this.rdoClientCodeCorrection.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoClientCodeCorrection.Location = new System.Drawing.Point(6, 16);
            this.rdoClientCodeCorrection.Name = "rdoClientCodeCorrection";
            this.rdoClientCodeCorrection.Size = new System.Drawing.Size(156, 17);
            this.rdoClientCodeCorrection.TabIndex = 0;
            this.rdoClientCodeCorrection.TabStop = true;
            this.rdoClientCodeCorrection.Text = "Client Code Correction";
            this.rdoClientCodeCorrection.UseVisualStyleBackColor = true;
            this.rdoClientCodeCorrection.CheckedChanged += new System.EventHandler(this.rdoClientCodeCorrection_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(831, 276);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(64, 23);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpOMS
            // 
            this.grpOMS.Controls.Add(this.cboInstOmsId);
            this.grpOMS.Controls.Add(this.cboOmsId);
            this.grpOMS.Controls.Add(this.lblInstOMSId);
            this.grpOMS.Controls.Add(this.lblOmsId);
            this.grpOMS.Location = new System.Drawing.Point(237, 8);
            this.grpOMS.Name = "grpOMS";
            this.grpOMS.Size = new System.Drawing.Size(524, 47);
            this.grpOMS.TabIndex = 4;
            this.grpOMS.TabStop = false;
            // 
            // cboInstOmsId
            // 
            this.cboInstOmsId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstOmsId.FormattingEnabled = true;
            this.cboInstOmsId.Location = new System.Drawing.Point(7, 22);
            this.cboInstOmsId.Name = "cboInstOmsId";
            this.cboInstOmsId.Size = new System.Drawing.Size(89, 21);
            this.cboInstOmsId.TabIndex = 0;
            this.cboInstOmsId.SelectedIndexChanged += new System.EventHandler(this.cboInstOmsId_SelectedIndexChanged);
            // 
            // cboOmsId
            // 
            this.cboOmsId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOmsId.FormattingEnabled = true;
            this.cboOmsId.Location = new System.Drawing.Point(103, 22);
            this.cboOmsId.Name = "cboOmsId";
            this.cboOmsId.Size = new System.Drawing.Size(415, 21);
            this.cboOmsId.TabIndex = 1;
            // 
            // lblInstOMSId
            // 
            this.lblInstOMSId.AutoSize = true;
            this.lblInstOMSId.Location = new System.Drawing.Point(3, 8);
            this.lblInstOMSId.Name = "lblInstOMSId";
            this.lblInstOMSId.Size = new System.Drawing.Size(29, 13);
            this.lblInstOMSId.TabIndex = 4;
            this.lblInstOMSId.Text = "Inst";
            // 
            // lblOmsId
            // 
            this.lblOmsId.AutoSize = true;
            this.lblOmsId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOmsId.Location = new System.Drawing.Point(102, 8);
            this.lblOmsId.Name = "lblOmsId";
            this.lblOmsId.Size = new System.Drawing.Size(47, 13);
            this.lblOmsId.TabIndex = 0;
            this.lblOmsId.Text = "OMSID";
            // 
            // grpSecCli
            // 
            this.grpSecCli.Controls.Add(this.cboClientId);
            this.grpSecCli.Controls.Add(this.txtSecId);
            this.grpSecCli.Controls.Add(this.cboSecurityId);
            this.grpSecCli.Controls.Add(this.cboOptType);
            this.grpSecCli.Controls.Add(this.txtStrikePrice);
            this.grpSecCli.Controls.Add(this.txtExpDate);
            this.grpSecCli.Controls.Add(this.cboInstrument);
            this.grpSecCli.Controls.Add(this.lblSecurity);
            this.grpSecCli.Controls.Add(this.lblSymbol);
            this.grpSecCli.Controls.Add(this.lblClientId);
            this.grpSecCli.Controls.Add(this.lblOptionType);
            this.grpSecCli.Controls.Add(this.lblStrikePrice);
            this.grpSecCli.Controls.Add(this.lblExpdate);
            this.grpSecCli.Controls.Add(this.lblInst);
            this.grpSecCli.Location = new System.Drawing.Point(237, 8);
            this.grpSecCli.Name = "grpSecCli";
            this.grpSecCli.Size = new System.Drawing.Size(524, 47);
            this.grpSecCli.TabIndex = 3;
            this.grpSecCli.TabStop = false;
            // 
            // cboClientId
            // 
            this.cboClientId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboClientId.FormattingEnabled = true;
            this.cboClientId.Location = new System.Drawing.Point(436, 22);
            this.cboClientId.Name = "cboClientId";
            this.cboClientId.Size = new System.Drawing.Size(82, 21);
            this.cboClientId.TabIndex = 6;
            // 
            // txtSecId
            // 
            this.txtSecId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecId.Location = new System.Drawing.Point(89, 22);
            this.txtSecId.Name = "txtSecId";
            this.txtSecId.Size = new System.Drawing.Size(104, 21);
            this.txtSecId.TabIndex = 1;
            this.txtSecId.DoubleClick += new System.EventHandler(this.txtSecId_DoubleClick);
            // 
            // cboSecurityId
            // 
            this.cboSecurityId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSecurityId.FormattingEnabled = true;
            this.cboSecurityId.Location = new System.Drawing.Point(90, 22);
            this.cboSecurityId.Name = "cboSecurityId";
            this.cboSecurityId.Size = new System.Drawing.Size(103, 21);
            this.cboSecurityId.TabIndex = 2;
            // 
            // cboOptType
            // 
            this.cboOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new System.Drawing.Point(365, 22);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(66, 21);
            this.cboOptType.TabIndex = 5;
            // 
            // txtStrikePrice
            // 
            this.txtStrikePrice.BackColor = System.Drawing.Color.White;
            this.txtStrikePrice.Location = new System.Drawing.Point(282, 22);
            this.txtStrikePrice.Name = "txtStrikePrice";
            this.txtStrikePrice.ReadOnly = true;
            this.txtStrikePrice.Size = new System.Drawing.Size(77, 21);
            this.txtStrikePrice.TabIndex = 4;
            // 
            // txtExpDate
            // 
            this.txtExpDate.BackColor = System.Drawing.Color.White;
            this.txtExpDate.Location = new System.Drawing.Point(199, 22);
            this.txtExpDate.Name = "txtExpDate";
            this.txtExpDate.ReadOnly = true;
            this.txtExpDate.Size = new System.Drawing.Size(77, 21);
            this.txtExpDate.TabIndex = 3;
            // 
            // cboInstrument
            // 
            this.cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Location = new System.Drawing.Point(5, 22);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.Size = new System.Drawing.Size(79, 21);
            this.cboInstrument.TabIndex = 0;
            this.cboInstrument.SelectedIndexChanged += new System.EventHandler(this.cboInstrument_SelectedIndexChanged);
            // 
            // lblSecurity
            // 
            this.lblSecurity.AutoSize = true;
            this.lblSecurity.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecurity.Location = new System.Drawing.Point(87, 8);
            this.lblSecurity.Name = "lblSecurity";
            this.lblSecurity.Size = new System.Drawing.Size(54, 13);
            this.lblSecurity.TabIndex = 2;
            this.lblSecurity.Text = "Security";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(87, 8);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.TabIndex = 14;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.Location = new System.Drawing.Point(437, 8);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(56, 13);
            this.lblClientId.TabIndex = 6;
            this.lblClientId.Text = "Client Id";
            // 
            // lblOptionType
            // 
            this.lblOptionType.AutoSize = true;
            this.lblOptionType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptionType.Location = new System.Drawing.Point(365, 8);
            this.lblOptionType.Name = "lblOptionType";
            this.lblOptionType.Size = new System.Drawing.Size(27, 13);
            this.lblOptionType.TabIndex = 5;
            this.lblOptionType.Text = "Opt";
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStrikePrice.Location = new System.Drawing.Point(282, 8);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(52, 13);
            this.lblStrikePrice.TabIndex = 4;
            this.lblStrikePrice.Text = "StrPrice";
            // 
            // lblExpdate
            // 
            this.lblExpdate.AutoSize = true;
            this.lblExpdate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpdate.Location = new System.Drawing.Point(196, 8);
            this.lblExpdate.Name = "lblExpdate";
            this.lblExpdate.Size = new System.Drawing.Size(59, 13);
            this.lblExpdate.TabIndex = 3;
            this.lblExpdate.Text = "Exp Date";
            // 
            // lblInst
            // 
            this.lblInst.AutoSize = true;
            this.lblInst.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInst.Location = new System.Drawing.Point(2, 8);
            this.lblInst.Name = "lblInst";
            this.lblInst.Size = new System.Drawing.Size(70, 13);
            this.lblInst.TabIndex = 0;
            this.lblInst.Text = "Instrument";
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectAll.Location = new System.Drawing.Point(3, 2);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(70, 23);
            this.btnSelectAll.TabIndex = 7;
            this.btnSelectAll.Text = "Select &All";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Location = new System.Drawing.Point(74, 2);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(70, 23);
            this.btnSelect.TabIndex = 8;
            this.btnSelect.Text = "Se&lect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnDeselect
            // 
            this.btnDeselect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeselect.Location = new System.Drawing.Point(145, 2);
            this.btnDeselect.Name = "btnDeselect";
            this.btnDeselect.Size = new System.Drawing.Size(85, 23);
            this.btnDeselect.TabIndex = 9;
            this.btnDeselect.Text = "&Deselect All";
            this.btnDeselect.UseVisualStyleBackColor = true;
            this.btnDeselect.Click += new System.EventHandler(this.btnDeselect_Click);
            // 
            // btnSecuritySort
            // 
            this.btnSecuritySort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSecuritySort.Location = new System.Drawing.Point(231, 2);
            this.btnSecuritySort.Name = "btnSecuritySort";
            this.btnSecuritySort.Size = new System.Drawing.Size(100, 23);
            this.btnSecuritySort.TabIndex = 10;
            this.btnSecuritySort.Text = "Sort  by S&ecId";
            this.btnSecuritySort.UseVisualStyleBackColor = true;
            this.btnSecuritySort.Click += new System.EventHandler(this.btnSecuritySort_Click);
            // 
            // btnClientIdSort
            // 
            this.btnClientIdSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClientIdSort.Location = new System.Drawing.Point(332, 2);
            this.btnClientIdSort.Name = "btnClientIdSort";
            this.btnClientIdSort.Size = new System.Drawing.Size(105, 23);
            this.btnClientIdSort.TabIndex = 11;
            this.btnClientIdSort.Text = "Sort by Cl&ient";
            this.btnClientIdSort.UseVisualStyleBackColor = true;
            this.btnClientIdSort.Click += new System.EventHandler(this.btnClientIdSort_Click);
            // 
            // btnOrdNoSort
            // 
            this.btnOrdNoSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOrdNoSort.Location = new System.Drawing.Point(438, 2);
            this.btnOrdNoSort.Name = "btnOrdNoSort";
            this.btnOrdNoSort.Size = new System.Drawing.Size(105, 23);
            this.btnOrdNoSort.TabIndex = 12;
            this.btnOrdNoSort.Text = "Sort by &Ord No";
            this.btnOrdNoSort.UseVisualStyleBackColor = true;
            this.btnOrdNoSort.Click += new System.EventHandler(this.btnOrdNoSort_Click);
            // 
            // grpFrame
            // 
            this.grpFrame.Controls.Add(this.btnShow);
            this.grpFrame.Controls.Add(this.cboExch);
            this.grpFrame.Controls.Add(this.grpOMSId);
            this.grpFrame.Controls.Add(this.lblExch);
            this.grpFrame.Controls.Add(this.grpSecCli);
            this.grpFrame.Controls.Add(this.grpOMS);
            this.grpFrame.Location = new System.Drawing.Point(3, -3);
            this.grpFrame.Name = "grpFrame";
            this.grpFrame.Size = new System.Drawing.Size(894, 59);
            this.grpFrame.TabIndex = 0;
            this.grpFrame.TabStop = false;
            // 
            // btnShow
            // 
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new System.Drawing.Point(828, 30);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(60, 23);
            this.btnShow.TabIndex = 5;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // cboExch
            // 
            this.cboExch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(9, 32);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(56, 21);
            this.cboExch.TabIndex = 1;
            this.cboExch.SelectedIndexChanged += new System.EventHandler(this.cboExch_SelectedIndexChanged);
            // 
            // grpOMSId
            // 
            this.grpOMSId.Controls.Add(this.rdoOMSId);
            this.grpOMSId.Controls.Add(this.rdoSecIdClient);
            this.grpOMSId.Location = new System.Drawing.Point(71, 8);
            this.grpOMSId.Name = "grpOMSId";
            this.grpOMSId.Size = new System.Drawing.Size(160, 47);
            this.grpOMSId.TabIndex = 2;
            this.grpOMSId.TabStop = false;
            // 
            // rdoOMSId
            // 
            this.rdoOMSId.AutoSize = true;
            this.rdoOMSId.Location = new System.Drawing.Point(7, 26);
            this.rdoOMSId.Name = "rdoOMSId";
            this.rdoOMSId.Size = new System.Drawing.Size(63, 17);
            this.rdoOMSId.TabIndex = 1;
            this.rdoOMSId.TabStop = true;
            this.rdoOMSId.Text = "OMSId";
            this.rdoOMSId.UseVisualStyleBackColor = true;
            this.rdoOMSId.CheckedChanged += new System.EventHandler(this.rdoOMSId_CheckedChanged);
            // 
            // rdoSecIdClient
            // 
            this.rdoSecIdClient.AutoSize = true;
            this.rdoSecIdClient.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoSecIdClient.Location = new System.Drawing.Point(7, 8);
            this.rdoSecIdClient.Name = "rdoSecIdClient";
            this.rdoSecIdClient.Size = new System.Drawing.Size(122, 17);
            this.rdoSecIdClient.TabIndex = 0;
            this.rdoSecIdClient.TabStop = true;
            this.rdoSecIdClient.Text = "Security Id client";
            this.rdoSecIdClient.UseVisualStyleBackColor = true;
            this.rdoSecIdClient.CheckedChanged += new System.EventHandler(this.rdoSecIdClient_CheckedChanged);
            // 
            // lblExch
            // 
            this.lblExch.AutoSize = true;
            this.lblExch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExch.Location = new System.Drawing.Point(20, 16);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(34, 13);
            this.lblExch.TabIndex = 0;
            this.lblExch.Text = "Exch";
            // 
            // lblTotalTrdQty
            // 
            this.lblTotalTrdQty.AutoSize = true;
            this.lblTotalTrdQty.Location = new System.Drawing.Point(0, 240);
            this.lblTotalTrdQty.Name = "lblTotalTrdQty";
            this.lblTotalTrdQty.Size = new System.Drawing.Size(87, 13);
            this.lblTotalTrdQty.TabIndex = 16;
            this.lblTotalTrdQty.Text = "lblTotalTrdQty";
            // 
            // lblAvgPrice
            // 
            this.lblAvgPrice.AutoSize = true;
            this.lblAvgPrice.Location = new System.Drawing.Point(0, 260);
            this.lblAvgPrice.Name = "lblAvgPrice";
            this.lblAvgPrice.Size = new System.Drawing.Size(70, 13);
            this.lblAvgPrice.TabIndex = 17;
            this.lblAvgPrice.Text = "lblAvgPrice";
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(0, 278);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(543, 23);
            this.lblErrorMsg.TabIndex = 18;
            // 
            // grpOrderDetails
            // 
            this.grpOrderDetails.Controls.Add(this.fpBuySellOrdDetails);
            this.grpOrderDetails.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpOrderDetails.Location = new System.Drawing.Point(3, 56);
            this.grpOrderDetails.Name = "grpOrderDetails";
            this.grpOrderDetails.Size = new System.Drawing.Size(894, 147);
            this.grpOrderDetails.TabIndex = 6;
            this.grpOrderDetails.TabStop = false;
            this.grpOrderDetails.Text = "Execution Details";
            // 
            // tmrBulkClientCodeCorr
            // 
            this.tmrBulkClientCodeCorr.Interval = 25000;
            this.tmrBulkClientCodeCorr.Tick += new System.EventHandler(this.tmrBulkClientCodeCorr_Tick);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(831, 248);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(64, 23);
            this.btnRefresh.TabIndex = 19;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // pnlSortButtons
            // 
            this.pnlSortButtons.Controls.Add(this.btnSelectAll);
            this.pnlSortButtons.Controls.Add(this.btnSelect);
            this.pnlSortButtons.Controls.Add(this.btnDeselect);
            this.pnlSortButtons.Controls.Add(this.btnSecuritySort);
            this.pnlSortButtons.Controls.Add(this.btnClientIdSort);
            this.pnlSortButtons.Controls.Add(this.btnOrdNoSort);
            this.pnlSortButtons.Location = new System.Drawing.Point(0, 206);
            this.pnlSortButtons.Name = "pnlSortButtons";
            this.pnlSortButtons.Size = new System.Drawing.Size(548, 28);
            this.pnlSortButtons.TabIndex = 20;
            // 
            // frmBulkClientCodeCorrection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(898, 314);
            this.ControlBox = false;
            this.Controls.Add(this.pnlSortButtons);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.lblAvgPrice);
            this.Controls.Add(this.lblTotalTrdQty);
            this.Controls.Add(this.grpFrame);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.grpOrderDetails);
            this.Controls.Add(this.grpClientRectification);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBulkClientCodeCorrection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Bulk Client Code Correction";
            this.Load += new System.EventHandler(this.frmBulkClientCodeCorrection_Load);
            this.Activated += new System.EventHandler(this.frmBulkClientCodeCorrection_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmBulkClientCodeCorrection_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBulkClientCodeCorr_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBulkClientCodeCorr_Keydown);
            ((System.ComponentModel.ISupportInitialize)(this.fpBuySellOrdDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBuySellOrdDetails_Sheet1)).EndInit();
            this.grpClientRectification.ResumeLayout(false);
            this.grpClientRectification.PerformLayout();
            this.grpOMS.ResumeLayout(false);
            this.grpOMS.PerformLayout();
            this.grpSecCli.ResumeLayout(false);
            this.grpSecCli.PerformLayout();
            this.grpFrame.ResumeLayout(false);
            this.grpFrame.PerformLayout();
            this.grpOMSId.ResumeLayout(false);
            this.grpOMSId.PerformLayout();
            this.grpOrderDetails.ResumeLayout(false);
            this.pnlSortButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
