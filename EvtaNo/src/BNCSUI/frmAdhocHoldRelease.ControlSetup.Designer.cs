namespace EvtaNo.BNCSUI
{
    public partial class frmAdhocHoldRelease : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fpsHRTBank = new FarPoint.Win.Spread.FpSpread();
            this.fpsBankRelease = new FarPoint.Win.Spread.SheetView();
            this.btnBankCancel = new System.Windows.Forms.Button();
            this.btnBankSubmit = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.tmrAdhocHold = new System.Windows.Forms.Timer(this.components);
            this.pnlBankSpread = new System.Windows.Forms.Panel();
            this.lblPasswordBank = new System.Windows.Forms.Label();
            this.txtPasswordBank = new System.Windows.Forms.TextBox();
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.tbHRT = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TabControlEx();
            this.tbBank = new System.Windows.Forms.TabPage();
            this.pnlBank = new System.Windows.Forms.Panel();
            this.txtUpiId = new System.Windows.Forms.TextBox();
            this.txtUpiAmount = new System.Windows.Forms.TextBox();
            this.lblUpiAmount = new System.Windows.Forms.Label();
            this.lblUpiId = new System.Windows.Forms.Label();
            this.cboTransferMode = new System.Windows.Forms.ComboBox();
            this.lblTransferMode = new System.Windows.Forms.Label();
            this.txtClientIDBank = new System.Windows.Forms.TextBox();
            this.btnBankHold = new System.Windows.Forms.Button();
            this.btnBankRelease = new System.Windows.Forms.Button();
            this.chkBank = new System.Windows.Forms.CheckBox();
            this.cboSetType = new System.Windows.Forms.ComboBox();
            this.cboBankDetails = new System.Windows.Forms.ComboBox();
            this.cboBankName = new System.Windows.Forms.ComboBox();
            this.lblSetttype = new System.Windows.Forms.Label();
            this.lblBankDetails = new System.Windows.Forms.Label();
            this.lblBankName = new System.Windows.Forms.Label();
            this.lblClientID = new System.Windows.Forms.Label();
            this.tbDP = new System.Windows.Forms.TabPage();
            this.pnlDP = new System.Windows.Forms.Panel();
            this.txtSecurityId = new System.Windows.Forms.TextBox();
            this.lblSecId = new System.Windows.Forms.Label();
            this.lbldpsetttype = new System.Windows.Forms.Label();
            this.lblDpDetails = new System.Windows.Forms.Label();
            this.lblDpName = new System.Windows.Forms.Label();
            this.cboDPName = new System.Windows.Forms.ComboBox();
            this.cboDPDetail = new System.Windows.Forms.ComboBox();
            this.cboDpSetType = new System.Windows.Forms.ComboBox();
            this.chkColateral = new System.Windows.Forms.CheckBox();
            this.btnDPHold = new System.Windows.Forms.Button();
            this.btnDpRelease = new System.Windows.Forms.Button();
            this.chkDP = new System.Windows.Forms.CheckBox();
            this.pnlDpSpread = new System.Windows.Forms.Panel();
            this.lblPasswordDP = new System.Windows.Forms.Label();
            this.txtPasswordDP = new System.Windows.Forms.TextBox();
            this.fpsHRTDP = new FarPoint.Win.Spread.FpSpread();
            this.fpsDPRelease = new FarPoint.Win.Spread.SheetView();
            this.btnDpCancel = new System.Windows.Forms.Button();
            this.btnDpSubmit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpsHRTBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsBankRelease)).BeginInit();
            this.pnlBankSpread.SuspendLayout();
            this.tbHRT.SuspendLayout();
            this.tbBank.SuspendLayout();
            this.pnlBank.SuspendLayout();
            this.tbDP.SuspendLayout();
            this.pnlDP.SuspendLayout();
            this.pnlDpSpread.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsHRTDP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDPRelease)).BeginInit();
            this.SuspendLayout();
            // 
            // fpsHRTBank
            // 
            this.fpsHRTBank.AccessibleDescription = "fpsHRTBank, Sheet1, Row 0, Column 0, ";
            this.fpsHRTBank.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpsHRTBank.ClipboardPasteToFill = true;
            this.fpsHRTBank.Location = new System.Drawing.Point(3, 4);
            this.fpsHRTBank.Name = "fpsHRTBank";
            this.fpsHRTBank.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsBankRelease});
            this.fpsHRTBank.Size = new System.Drawing.Size(908, 132);
            this.fpsHRTBank.TabIndex = 9;
            this.fpsHRTBank.Advance += new FarPoint.Win.Spread.AdvanceEventHandler(this.fpsHRTBank_Advance);
            this.fpsHRTBank.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsHRTBank_CellClick);
            this.fpsHRTBank.SetViewportLeftColumn(0, 0, 1);
            this.fpsHRTBank.SetActiveViewport(0, 0, -1);
            // 
            // fpsBankRelease
            // 
            this.fpsBankRelease.Reset();
            this.fpsBankRelease.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsBankRelease.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsBankRelease.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.ColumnFooter.DefaultStyle.Locked = false;
            this.fpsBankRelease.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpsBankRelease.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.ColumnHeader.DefaultStyle.Locked = false;
            this.fpsBankRelease.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.DefaultStyle.Locked = false;
            this.fpsBankRelease.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.FilterBar.DefaultStyle.Locked = false;
            this.fpsBankRelease.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.FilterBarHeaderStyle.Locked = false;
            this.fpsBankRelease.FrozenColumnCount = 1;
            this.fpsBankRelease.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsBankRelease.RowHeader.Columns.Default.Resizable = false;
            this.fpsBankRelease.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.RowHeader.DefaultStyle.Locked = false;
            this.fpsBankRelease.RowHeader.Visible = false;
            this.fpsBankRelease.Rows.Default.Height = 18F;
            this.fpsBankRelease.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsBankRelease.SheetCornerStyle.Locked = false;
            this.fpsBankRelease.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpsBankRelease.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnBankCancel
            // 
            this.btnBankCancel.ForeColor = System.Drawing.Color.Black;
            this.btnBankCancel.Location = new System.Drawing.Point(826, 141);
            this.btnBankCancel.Name = "btnBankCancel";
            this.btnBankCancel.Size = new System.Drawing.Size(68, 23);
            this.btnBankCancel.TabIndex = 12;
            this.btnBankCancel.Text = "&Cancel";
            this.btnBankCancel.UseVisualStyleBackColor = true;
            this.btnBankCancel.Click += new System.EventHandler(this.btnBankCancel_Click);
            // 
            // btnBankSubmit
            // 
            this.btnBankSubmit.ForeColor = System.Drawing.Color.Black;
            this.btnBankSubmit.Location = new System.Drawing.Point(752, 141);
            this.btnBankSubmit.Name = "btnBankSubmit";
            this.btnBankSubmit.Size = new System.Drawing.Size(68, 23);
            this.btnBankSubmit.TabIndex = col_dpholdtype;
            this.btnBankSubmit.Text = "&Submit";
            this.btnBankSubmit.UseVisualStyleBackColor = true;
            this.btnBankSubmit.Click += new System.EventHandler(this.btnBankSubmit_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(386, 17);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 21);
            this.comboBox1.TabIndex = 108;
            // 
            // comboBox4
            // 
            this.comboBox4.FormattingEnabled = true;
            this.comboBox4.Location = new System.Drawing.Point(108, 19);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(108, 21);
            this.comboBox4.TabIndex = 107;
            // 
            // comboBox3
            // 
            this.comboBox3.FormattingEnabled = true;
            this.comboBox3.Location = new System.Drawing.Point(222, 19);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(99, 21);
            this.comboBox3.TabIndex = 106;
            // 
            // comboBox2
            // 
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(327, 19);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(97, 21);
            this.comboBox2.TabIndex = 105;
            // 
            // tmrAdhocHold
            // 
            this.tmrAdhocHold.Interval = 20000;
            this.tmrAdhocHold.Tick += new System.EventHandler(this.tmrAdhocHold_Tick);
            // 
            // pnlBankSpread
            // 
            this.pnlBankSpread.Controls.Add(this.lblPasswordBank);
            this.pnlBankSpread.Controls.Add(this.txtPasswordBank);
            this.pnlBankSpread.Controls.Add(this.btnBankCancel);
            this.pnlBankSpread.Controls.Add(this.btnBankSubmit);
            this.pnlBankSpread.Controls.Add(this.fpsHRTBank);
            this.pnlBankSpread.Location = new System.Drawing.Point(4, 137);
            this.pnlBankSpread.Name = "pnlBankSpread";
            this.pnlBankSpread.Size = new System.Drawing.Size(915, 170);
            this.pnlBankSpread.TabIndex = 121;
            // 
            // lblPasswordBank
            // 
            this.lblPasswordBank.AutoSize = true;
            this.lblPasswordBank.Location = new System.Drawing.Point(579, 146);
            this.lblPasswordBank.Name = "lblPasswordBank";
            this.lblPasswordBank.Size = new System.Drawing.Size(66, 13);
            this.lblPasswordBank.TabIndex = 14;
            this.lblPasswordBank.Text = "Password:";
            this.lblPasswordBank.Visible = false;
            // 
            // txtPasswordBank
            // 
            this.txtPasswordBank.Location = new System.Drawing.Point(648, 142);
            this.txtPasswordBank.Name = "txtPasswordBank";
            this.txtPasswordBank.PasswordChar = '*';
            this.txtPasswordBank.Size = new System.Drawing.Size(100, 21);
            this.txtPasswordBank.TabIndex = col_dpqtytobereleased;
            this.txtPasswordBank.Visible = false;
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.AutoSize = true;
            this.lblErrorMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblErrorMessage.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMessage.Location = new System.Drawing.Point(145, 5);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(0, 13);
            this.lblErrorMessage.TabIndex = 123;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(821, 15);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(68, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Clos&e";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tbHRT
            // 
            this.tbHRT.Controls.Add(this.tbBank);
            this.tbHRT.Controls.Add(this.tbDP);
            this.tbHRT.ItemSize = new System.Drawing.Size(0, 15);
            this.tbHRT.Location = new System.Drawing.Point(0, 5);
            this.tbHRT.Name = "tbHRT";
            this.tbHRT.Padding = new System.Drawing.Point(9, 0);
            this.tbHRT.SelectedIndex = 0;
            this.tbHRT.Size = new System.Drawing.Size(919, 130);
            this.tbHRT.TabIndex = 15;
            this.tbHRT.SelectedIndexChanged += new System.EventHandler(this.tbHRT_SelectedIndexChanged);
            // 
            // tbBank
            // 
            this.tbBank.BackColor = System.Drawing.Color.AliceBlue;
            this.tbBank.Controls.Add(this.pnlBank);
            this.tbBank.ForeColor = System.Drawing.Color.Black;
            this.tbBank.Location = new System.Drawing.Point(4, 19);
            this.tbBank.Name = "tbBank";
            this.tbBank.Padding = new System.Windows.Forms.Padding(3);
            this.tbBank.Size = new System.Drawing.Size(911, 107);
            this.tbBank.TabIndex = 0;
            this.tbBank.Text = "Bank";
            // 
            // pnlBank
            // 
            this.pnlBank.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlBank.Controls.Add(this.txtUpiId);
            this.pnlBank.Controls.Add(this.txtUpiAmount);
            this.pnlBank.Controls.Add(this.lblUpiAmount);
            this.pnlBank.Controls.Add(this.lblUpiId);
            this.pnlBank.Controls.Add(this.cboTransferMode);
            this.pnlBank.Controls.Add(this.lblTransferMode);
            this.pnlBank.Controls.Add(this.txtClientIDBank);
            this.pnlBank.Controls.Add(this.btnClose);
            this.pnlBank.Controls.Add(this.btnBankHold);
            this.pnlBank.Controls.Add(this.btnBankRelease);
            this.pnlBank.Controls.Add(this.chkBank);
            this.pnlBank.Controls.Add(this.cboSetType);
            this.pnlBank.Controls.Add(this.cboBankDetails);
            this.pnlBank.Controls.Add(this.cboBankName);
            this.pnlBank.Controls.Add(this.lblSetttype);
            this.pnlBank.Controls.Add(this.lblBankDetails);
            this.pnlBank.Controls.Add(this.lblBankName);
            this.pnlBank.Controls.Add(this.lblClientID);
            this.pnlBank.Location = new System.Drawing.Point(5, 5);
            this.pnlBank.Name = "pnlBank";
            this.pnlBank.Size = new System.Drawing.Size(900, 96);
            this.pnlBank.TabIndex = 113;
            // 
            // txtUpiId
            // 
            this.txtUpiId.Location = new System.Drawing.Point(113, 59);
            this.txtUpiId.Name = "txtUpiId";
            this.txtUpiId.Size = new System.Drawing.Size(136, 21);
            this.txtUpiId.TabIndex = 122;
            // 
            // txtUpiAmount
            // 
            this.txtUpiAmount.Location = new System.Drawing.Point(255, 59);
            this.txtUpiAmount.Name = "txtUpiAmount";
            this.txtUpiAmount.Size = new System.Drawing.Size(136, 21);
            this.txtUpiAmount.TabIndex = 121;
            // 
            // lblUpiAmount
            // 
            this.lblUpiAmount.AutoSize = true;
            this.lblUpiAmount.Location = new System.Drawing.Point(252, 43);
            this.lblUpiAmount.Name = "lblUpiAmount";
            this.lblUpiAmount.Size = new System.Drawing.Size(51, 13);
            this.lblUpiAmount.TabIndex = 120;
            this.lblUpiAmount.Text = "Amount";
            // 
            // lblUpiId
            // 
            this.lblUpiId.AutoSize = true;
            this.lblUpiId.Location = new System.Drawing.Point(113, 43);
            this.lblUpiId.Name = "lblUpiId";
            this.lblUpiId.Size = new System.Drawing.Size(43, 13);
            this.lblUpiId.TabIndex = 119;
            this.lblUpiId.Text = "UPI Id";
            // 
            // cboTransferMode
            // 
            this.cboTransferMode.FormattingEnabled = true;
            this.cboTransferMode.Location = new System.Drawing.Point(7, 59);
            this.cboTransferMode.Name = "cboTransferMode";
            this.cboTransferMode.Size = new System.Drawing.Size(100, 21);
            this.cboTransferMode.TabIndex = 118;
            this.cboTransferMode.SelectedIndexChanged += new System.EventHandler(this.cboTransferMode_SelectedIndexChanged);
            // 
            // lblTransferMode
            // 
            this.lblTransferMode.AutoSize = true;
            this.lblTransferMode.Location = new System.Drawing.Point(7, 43);
            this.lblTransferMode.Name = "lblTransferMode";
            this.lblTransferMode.Size = new System.Drawing.Size(88, 13);
            this.lblTransferMode.TabIndex = 117;
            this.lblTransferMode.Text = "Transfer Mode";
            // 
            // txtClientIDBank
            // 
            this.txtClientIDBank.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientIDBank.Location = new System.Drawing.Point(7, 17);
            this.txtClientIDBank.Name = "txtClientIDBank";
            this.txtClientIDBank.Size = new System.Drawing.Size(100, 21);
            this.txtClientIDBank.TabIndex = 1;
            this.txtClientIDBank.TextChanged += new System.EventHandler(this.txtClientIDBank_TextChanged);
            this.txtClientIDBank.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientIDBank_KeyDown);
            this.txtClientIDBank.Leave += new System.EventHandler(this.txtClientIDBank_Leave);
            this.txtClientIDBank.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientIDBank_MouseDoubleClick);
            // 
            // btnBankHold
            // 
            this.btnBankHold.Location = new System.Drawing.Point(747, 15);
            this.btnBankHold.Name = "btnBankHold";
            this.btnBankHold.Size = new System.Drawing.Size(68, 23);
            this.btnBankHold.TabIndex = 7;
            this.btnBankHold.Text = "&Hold";
            this.btnBankHold.UseVisualStyleBackColor = true;
            this.btnBankHold.Click += new System.EventHandler(this.btnBankHold_Click);
            // 
            // btnBankRelease
            // 
            this.btnBankRelease.Location = new System.Drawing.Point(673, 15);
            this.btnBankRelease.Name = "btnBankRelease";
            this.btnBankRelease.Size = new System.Drawing.Size(68, 23);
            this.btnBankRelease.TabIndex = 6;
            this.btnBankRelease.Text = "&Release";
            this.btnBankRelease.UseVisualStyleBackColor = true;
            this.btnBankRelease.Click += new System.EventHandler(this.btnBankRelease_Click);
            // 
            // chkBank
            // 
            this.chkBank.AutoSize = true;
            this.chkBank.Location = new System.Drawing.Point(542, 18);
            this.chkBank.Name = "chkBank";
            this.chkBank.Size = new System.Drawing.Size(40, 17);
            this.chkBank.TabIndex = 5;
            this.chkBank.Text = "All";
            this.chkBank.UseVisualStyleBackColor = true;
            this.chkBank.CheckedChanged += new System.EventHandler(this.chkBank_CheckedChanged);
            // 
            // cboSetType
            // 
            this.cboSetType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboSetType.FormattingEnabled = true;
            this.cboSetType.Location = new System.Drawing.Point(397, 17);
            this.cboSetType.Name = "cboSetType";
            this.cboSetType.Size = new System.Drawing.Size(98, 21);
            this.cboSetType.TabIndex = 4;
            // 
            // cboBankDetails
            // 
            this.cboBankDetails.FormattingEnabled = true;
            this.cboBankDetails.Location = new System.Drawing.Point(255, 17);
            this.cboBankDetails.Name = "cboBankDetails";
            this.cboBankDetails.Size = new System.Drawing.Size(136, 21);
            this.cboBankDetails.TabIndex = 3;
            this.cboBankDetails.SelectedIndexChanged += new System.EventHandler(this.cboBankDetails_SelectedIndexChanged);
            // 
            // cboBankName
            // 
            this.cboBankName.FormattingEnabled = true;
            this.cboBankName.Location = new System.Drawing.Point(113, 17);
            this.cboBankName.Name = "cboBankName";
            this.cboBankName.Size = new System.Drawing.Size(136, 21);
            this.cboBankName.TabIndex = 2;
            this.cboBankName.SelectedIndexChanged += new System.EventHandler(this.cboBankName_SelectedIndexChanged);
            // 
            // lblSetttype
            // 
            this.lblSetttype.AutoSize = true;
            this.lblSetttype.Location = new System.Drawing.Point(394, 3);
            this.lblSetttype.Name = "lblSetttype";
            this.lblSetttype.Size = new System.Drawing.Size(100, 13);
            this.lblSetttype.TabIndex = 116;
            this.lblSetttype.Text = "Settlement Type";
            // 
            // lblBankDetails
            // 
            this.lblBankDetails.AutoSize = true;
            this.lblBankDetails.Location = new System.Drawing.Point(252, 3);
            this.lblBankDetails.Name = "lblBankDetails";
            this.lblBankDetails.Size = new System.Drawing.Size(79, 13);
            this.lblBankDetails.TabIndex = 115;
            this.lblBankDetails.Text = "Bank Details";
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.Location = new System.Drawing.Point(113, 3);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(73, 13);
            this.lblBankName.TabIndex = 114;
            this.lblBankName.Text = "Bank Name";
            // 
            // lblClientID
            // 
            this.lblClientID.AutoSize = true;
            this.lblClientID.Location = new System.Drawing.Point(7, 3);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(58, 13);
            this.lblClientID.TabIndex = 113;
            this.lblClientID.Text = "Client ID";
            // 
            // tbDP
            // 
            this.tbDP.BackColor = System.Drawing.Color.AliceBlue;
            this.tbDP.Controls.Add(this.pnlDP);
            this.tbDP.ForeColor = System.Drawing.Color.Black;
            this.tbDP.Location = new System.Drawing.Point(4, 19);
            this.tbDP.Name = "tbDP";
            this.tbDP.Padding = new System.Windows.Forms.Padding(3);
            this.tbDP.Size = new System.Drawing.Size(911, 97);
            this.tbDP.TabIndex = 1;
            this.tbDP.Text = "DP";
            // 
            // pnlDP
            // 
            this.pnlDP.BackColor = System.Drawing.Color.AliceBlue;
            this.pnlDP.Controls.Add(this.txtSecurityId);
            this.pnlDP.Controls.Add(this.lblSecId);
            this.pnlDP.Controls.Add(this.lbldpsetttype);
            this.pnlDP.Controls.Add(this.lblDpDetails);
            this.pnlDP.Controls.Add(this.lblDpName);
            this.pnlDP.Controls.Add(this.cboDPName);
            this.pnlDP.Controls.Add(this.cboDPDetail);
            this.pnlDP.Controls.Add(this.cboDpSetType);
            this.pnlDP.Controls.Add(this.chkColateral);
            this.pnlDP.Controls.Add(this.btnDPHold);
            this.pnlDP.Controls.Add(this.btnDpRelease);
            this.pnlDP.Controls.Add(this.chkDP);
            this.pnlDP.Location = new System.Drawing.Point(5, 5);
            this.pnlDP.Name = "pnlDP";
            this.pnlDP.Size = new System.Drawing.Size(900, 47);
            this.pnlDP.TabIndex = 119;
            // 
            // txtSecurityId
            // 
            this.txtSecurityId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecurityId.Location = new System.Drawing.Point(451, 17);
            this.txtSecurityId.Name = "txtSecurityId";
            this.txtSecurityId.Size = new System.Drawing.Size(100, 21);
            this.txtSecurityId.TabIndex = 104;
            this.txtSecurityId.TextChanged += new System.EventHandler(this.txtSecurityId_TextChanged);
            this.txtSecurityId.Enter += new System.EventHandler(this.txtSecurityId_Enter);
            this.txtSecurityId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSecurityId_KeyDown);
            this.txtSecurityId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSecurityId_MouseDoubleClick);
            // 
            // lblSecId
            // 
            this.lblSecId.Location = new System.Drawing.Point(448, 3);
            this.lblSecId.Name = "lblSecId";
            this.lblSecId.Size = new System.Drawing.Size(105, 13);
            this.lblSecId.TabIndex = 128;
            this.lblSecId.Text = "Security Id";
            // 
            // lbldpsetttype
            // 
            this.lbldpsetttype.Location = new System.Drawing.Point(342, 3);
            this.lbldpsetttype.Name = "lbldpsetttype";
            this.lbldpsetttype.Size = new System.Drawing.Size(108, 13);
            this.lbldpsetttype.TabIndex = 127;
            this.lbldpsetttype.Text = "Settlement Type";
            // 
            // lblDpDetails
            // 
            this.lblDpDetails.Location = new System.Drawing.Point(219, 3);
            this.lblDpDetails.Name = "lblDpDetails";
            this.lblDpDetails.Size = new System.Drawing.Size(108, 13);
            this.lblDpDetails.TabIndex = 126;
            this.lblDpDetails.Text = "DP Details";
            // 
            // lblDpName
            // 
            this.lblDpName.Location = new System.Drawing.Point(113, 3);
            this.lblDpName.Name = "lblDpName";
            this.lblDpName.Size = new System.Drawing.Size(108, 13);
            this.lblDpName.TabIndex = 125;
            this.lblDpName.Text = "DP Name";
            // 
            // cboDPName
            // 
            this.cboDPName.FormattingEnabled = true;
            this.cboDPName.Location = new System.Drawing.Point(113, 17);
            this.cboDPName.Name = "cboDPName";
            this.cboDPName.Size = new System.Drawing.Size(103, 21);
            this.cboDPName.TabIndex = 101;
            this.cboDPName.SelectedIndexChanged += new System.EventHandler(this.cboDPName_SelectedIndexChanged);
            // 
            // cboDPDetail
            // 
            this.cboDPDetail.FormattingEnabled = true;
            this.cboDPDetail.Location = new System.Drawing.Point(222, 17);
            this.cboDPDetail.Name = "cboDPDetail";
            this.cboDPDetail.Size = new System.Drawing.Size(117, 21);
            this.cboDPDetail.TabIndex = 102;
            this.cboDPDetail.SelectedIndexChanged += new System.EventHandler(this.cboDPDetail_SelectedIndexChanged);
            // 
            // cboDpSetType
            // 
            this.cboDpSetType.FormattingEnabled = true;
            this.cboDpSetType.Location = new System.Drawing.Point(345, 17);
            this.cboDpSetType.Name = "cboDpSetType";
            this.cboDpSetType.Size = new System.Drawing.Size(100, 21);
            this.cboDpSetType.TabIndex = 103;
            // 
            // chkColateral
            // 
            this.chkColateral.AutoSize = true;
            this.chkColateral.Location = new System.Drawing.Point(557, 26);
            this.chkColateral.Name = "chkColateral";
            this.chkColateral.Size = new System.Drawing.Size(93, 17);
            this.chkColateral.TabIndex = 106;
            this.chkColateral.Text = "Pledge Hold";
            this.chkColateral.UseVisualStyleBackColor = true;
            this.chkColateral.CheckedChanged += new System.EventHandler(this.chkColateral_CheckedChange);
            // 
            // btnDPHold
            // 
            this.btnDPHold.Location = new System.Drawing.Point(747, 15);
            this.btnDPHold.Name = "btnDPHold";
            this.btnDPHold.Size = new System.Drawing.Size(68, 23);
            this.btnDPHold.TabIndex = 108;
            this.btnDPHold.Text = "&Hold";
            this.btnDPHold.UseVisualStyleBackColor = true;
            this.btnDPHold.Click += new System.EventHandler(this.btnDPHold_Click);
            // 
            // btnDpRelease
            // 
            this.btnDpRelease.Location = new System.Drawing.Point(673, 15);
            this.btnDpRelease.Name = "btnDpRelease";
            this.btnDpRelease.Size = new System.Drawing.Size(68, 23);
            this.btnDpRelease.TabIndex = 107;
            this.btnDpRelease.Text = "&Release";
            this.btnDpRelease.UseVisualStyleBackColor = true;
            this.btnDpRelease.Click += new System.EventHandler(this.btnDpRelease_Click);
            // 
            // chkDP
            // 
            this.chkDP.AutoSize = true;
            this.chkDP.Location = new System.Drawing.Point(557, 7);
            this.chkDP.Name = "chkDP";
            this.chkDP.Size = new System.Drawing.Size(40, 17);
            this.chkDP.TabIndex = 105;
            this.chkDP.Text = "All";
            this.chkDP.UseVisualStyleBackColor = true;
            this.chkDP.CheckedChanged += new System.EventHandler(this.chkDP_CheckedChanged);
            // 
            // pnlDpSpread
            // 
            this.pnlDpSpread.Controls.Add(this.lblPasswordDP);
            this.pnlDpSpread.Controls.Add(this.txtPasswordDP);
            this.pnlDpSpread.Controls.Add(this.fpsHRTDP);
            this.pnlDpSpread.Controls.Add(this.btnDpCancel);
            this.pnlDpSpread.Controls.Add(this.btnDpSubmit);
            this.pnlDpSpread.Location = new System.Drawing.Point(4, 137);
            this.pnlDpSpread.Name = "pnlDpSpread";
            this.pnlDpSpread.Size = new System.Drawing.Size(899, 170);
            this.pnlDpSpread.TabIndex = 126;
            // 
            // lblPasswordDP
            // 
            this.lblPasswordDP.AutoSize = true;
            this.lblPasswordDP.Location = new System.Drawing.Point(569, 146);
            this.lblPasswordDP.Name = "lblPasswordDP";
            this.lblPasswordDP.Size = new System.Drawing.Size(66, 13);
            this.lblPasswordDP.TabIndex = 114;
            this.lblPasswordDP.Text = "Password:";
            this.lblPasswordDP.Visible = false;
            // 
            // txtPasswordDP
            // 
            this.txtPasswordDP.Location = new System.Drawing.Point(639, 142);
            this.txtPasswordDP.Name = "txtPasswordDP";
            this.txtPasswordDP.PasswordChar = '*';
            this.txtPasswordDP.Size = new System.Drawing.Size(100, 21);
            this.txtPasswordDP.TabIndex = 110;
            this.txtPasswordDP.Visible = false;
            // 
            // fpsHRTDP
            // 
            this.fpsHRTDP.AccessibleDescription = "";
            this.fpsHRTDP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpsHRTDP.Location = new System.Drawing.Point(3, 4);
            this.fpsHRTDP.Name = "fpsHRTDP";
            this.fpsHRTDP.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsDPRelease});
            this.fpsHRTDP.Size = new System.Drawing.Size(891, 132);
            this.fpsHRTDP.TabIndex = 109;
            this.fpsHRTDP.Advance += new FarPoint.Win.Spread.AdvanceEventHandler(this.fpsHRTDP_Advance);
            this.fpsHRTDP.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsHRTDP_CellClick);
            this.fpsHRTDP.SetViewportLeftColumn(0, 0, 1);
            this.fpsHRTDP.SetActiveViewport(0, 0, -1);
            // 
            // fpsDPRelease
            // 
            this.fpsDPRelease.Reset();
            this.fpsDPRelease.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsDPRelease.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsDPRelease.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.ColumnFooter.DefaultStyle.Locked = false;
            this.fpsDPRelease.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpsDPRelease.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.ColumnHeader.DefaultStyle.Locked = false;
            this.fpsDPRelease.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.DefaultStyle.Locked = false;
            this.fpsDPRelease.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.FilterBar.DefaultStyle.Locked = false;
            this.fpsDPRelease.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.FilterBarHeaderStyle.Locked = false;
            this.fpsDPRelease.FrozenColumnCount = 1;
            this.fpsDPRelease.RowHeader.Columns.Default.Resizable = false;
            this.fpsDPRelease.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.RowHeader.DefaultStyle.Locked = false;
            this.fpsDPRelease.Rows.Default.Height = 18F;
            this.fpsDPRelease.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsDPRelease.SheetCornerStyle.Locked = false;
            this.fpsDPRelease.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            this.fpsDPRelease.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnDpCancel
            // 
            this.btnDpCancel.Location = new System.Drawing.Point(815, 141);
            this.btnDpCancel.Name = "btnDpCancel";
            this.btnDpCancel.Size = new System.Drawing.Size(68, 23);
            this.btnDpCancel.TabIndex = 112;
            this.btnDpCancel.Text = "&Cancel";
            this.btnDpCancel.UseVisualStyleBackColor = true;
            this.btnDpCancel.Click += new System.EventHandler(this.btnDpCancel_Click);
            // 
            // btnDpSubmit
            // 
            this.btnDpSubmit.Location = new System.Drawing.Point(741, 140);
            this.btnDpSubmit.Name = "btnDpSubmit";
            this.btnDpSubmit.Size = new System.Drawing.Size(68, 23);
            this.btnDpSubmit.TabIndex = 111;
            this.btnDpSubmit.Text = "&Submit";
            this.btnDpSubmit.UseVisualStyleBackColor = true;
            this.btnDpSubmit.Click += new System.EventHandler(this.btnDpSubmit_Click);
            // 
            // frmAdhocHoldRelease
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(923, 308);
            this.ControlBox = false;
            this.Controls.Add(this.lblErrorMessage);
            this.Controls.Add(this.tbHRT);
            this.Controls.Add(this.pnlBankSpread);
            this.Controls.Add(this.pnlDpSpread);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAdhocHoldRelease";
            this.Text = "Adhoc Hold/Release";
            this.Activated += new System.EventHandler(this.frmAdhocHoldRelease_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAdhocHoldRelease_FormClosed);
            this.ShowInTaskbar = false; // as the Load sets it (GetFormSettings), so Mono does not recreate the window there
            this.Load += new System.EventHandler(this.frmAdhocHoldRelease_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAdhocHoldRelease_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fpsHRTBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsBankRelease)).EndInit();
            this.pnlBankSpread.ResumeLayout(false);
            this.pnlBankSpread.PerformLayout();
            this.tbHRT.ResumeLayout(false);
            this.tbBank.ResumeLayout(false);
            this.pnlBank.ResumeLayout(false);
            this.pnlBank.PerformLayout();
            this.tbDP.ResumeLayout(false);
            this.pnlDP.ResumeLayout(false);
            this.pnlDP.PerformLayout();
            this.pnlDpSpread.ResumeLayout(false);
            this.pnlDpSpread.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsHRTDP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDPRelease)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
