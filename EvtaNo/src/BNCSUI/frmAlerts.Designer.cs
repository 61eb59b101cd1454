namespace EvtaNo.BNCSUI
{
    partial class frmAlerts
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
            this.lblRefPrice = new System.Windows.Forms.Label();
            this.lblDelta = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.lblDeltaType = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblAlertType = new System.Windows.Forms.Label();
            this.lblInstType = new System.Windows.Forms.Label();
            this.btnSetAlert = new System.Windows.Forms.Button();
            this.btnCloseAlert = new System.Windows.Forms.Button();
            this.lblStrPrice = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.dtpExpDate = new System.Windows.Forms.DateTimePicker();
            this.txtStrPrice = new System.Windows.Forms.TextBox();
            this.cboMktType = new System.Windows.Forms.ComboBox();
            this.lblMkt = new System.Windows.Forms.Label();
            this.txtExpDate = new System.Windows.Forms.TextBox();
            this.cboOptType = new System.Windows.Forms.ComboBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.grpSetAlertModcan = new System.Windows.Forms.GroupBox();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.txtCompanyName = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.txtDecrement = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.txtIncrement = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.txtMktType = new System.Windows.Forms.TextBox();
            this.txtRefPrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.txtRemarks = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.chkRepeatAlert = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx();
            this.lblDecrement = new System.Windows.Forms.Label();
            this.lblIncrement = new System.Windows.Forms.Label();
            this.btnShow = new System.Windows.Forms.Button();
            this.cboValType = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtExch = new System.Windows.Forms.TextBox();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnClose2 = new System.Windows.Forms.Button();
            this.cboAlertType = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx();
            this.cboExchange = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx();
            this.cboInstType = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx();
            this.txtSecurity = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.grpSetAlertModcan.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRefPrice
            // 
            this.lblRefPrice.AutoSize = true;
            this.lblRefPrice.Location = new System.Drawing.Point(4, 45);
            this.lblRefPrice.Name = "lblRefPrice";
            this.lblRefPrice.Size = new System.Drawing.Size(58, 13);
            this.lblRefPrice.TabIndex = 24;
            this.lblRefPrice.Text = "Ref Price";
            // 
            // lblDelta
            // 
            this.lblDelta.AutoSize = true;
            this.lblDelta.Location = new System.Drawing.Point(4, 125);
            this.lblDelta.Name = "lblDelta";
            this.lblDelta.Size = new System.Drawing.Size(66, 13);
            this.lblDelta.TabIndex = 44;
            this.lblDelta.Text = "Difference";
            this.lblDelta.Visible = false;
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(198, 2);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.TabIndex = 13;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblRemarks
            // 
            this.lblRemarks.AutoSize = true;
            this.lblRemarks.Location = new System.Drawing.Point(4, 72);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(58, 13);
            this.lblRemarks.TabIndex = 84;
            this.lblRemarks.Text = "Remarks";
            // 
            // lblDeltaType
            // 
            this.lblDeltaType.AutoSize = true;
            this.lblDeltaType.Location = new System.Drawing.Point(272, 99);
            this.lblDeltaType.Name = "lblDeltaType";
            this.lblDeltaType.Size = new System.Drawing.Size(50, 13);
            this.lblDeltaType.TabIndex = 74;
            this.lblDeltaType.Text = "Criteria";
            this.lblDeltaType.Visible = false;
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(3, 2);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(34, 13);
            this.lblExchange.TabIndex = 12;
            this.lblExchange.Text = "Exch";
            // 
            // lblAlertType
            // 
            this.lblAlertType.AutoSize = true;
            this.lblAlertType.Location = new System.Drawing.Point(-118, 192);
            this.lblAlertType.Name = "lblAlertType";
            this.lblAlertType.Size = new System.Drawing.Size(65, 13);
            this.lblAlertType.TabIndex = 14;
            this.lblAlertType.Text = "Alert Type";
            // 
            // lblInstType
            // 
            this.lblInstType.AutoSize = true;
            this.lblInstType.Location = new System.Drawing.Point(118, 2);
            this.lblInstType.Name = "lblInstType";
            this.lblInstType.Size = new System.Drawing.Size(60, 13);
            this.lblInstType.TabIndex = 88;
            this.lblInstType.Text = "Inst Type";
            // 
            // btnSetAlert
            // 
            this.btnSetAlert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetAlert.Location = new System.Drawing.Point(380, 107);
            this.btnSetAlert.Name = "btnSetAlert";
            this.btnSetAlert.Size = new System.Drawing.Size(67, 23);
            this.btnSetAlert.TabIndex = 10;
            this.btnSetAlert.Text = "&Set Alert";
            this.btnSetAlert.UseVisualStyleBackColor = true;
            this.btnSetAlert.Click += new System.EventHandler(this.btnSetAlert_Click);
            // 
            // btnCloseAlert
            // 
            this.btnCloseAlert.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCloseAlert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseAlert.Location = new System.Drawing.Point(452, 45);
            this.btnCloseAlert.Name = "btnCloseAlert";
            this.btnCloseAlert.Size = new System.Drawing.Size(63, 21);
            this.btnCloseAlert.TabIndex = 8;
            this.btnCloseAlert.Text = "&Close";
            this.btnCloseAlert.UseVisualStyleBackColor = true;
            this.btnCloseAlert.Click += new System.EventHandler(this.btnCloseAlert_Click);
            // 
            // lblStrPrice
            // 
            this.lblStrPrice.AutoSize = true;
            this.lblStrPrice.Location = new System.Drawing.Point(392, 2);
            this.lblStrPrice.Name = "lblStrPrice";
            this.lblStrPrice.Size = new System.Drawing.Size(69, 13);
            this.lblStrPrice.TabIndex = 93;
            this.lblStrPrice.Text = "StrikePrice";
            // 
            // lblExpDate
            // 
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Location = new System.Drawing.Point(310, 2);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(59, 13);
            this.lblExpDate.TabIndex = 94;
            this.lblExpDate.Text = "Exp Date";
            // 
            // dtpExpDate
            // 
            this.dtpExpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpExpDate.Location = new System.Drawing.Point(310, 18);
            this.dtpExpDate.Name = "dtpExpDate";
            this.dtpExpDate.Size = new System.Drawing.Size(77, 21);
            this.dtpExpDate.TabIndex = 9;
            // 
            // txtStrPrice
            // 
            this.txtStrPrice.Location = new System.Drawing.Point(392, 18);
            this.txtStrPrice.Name = "txtStrPrice";
            this.txtStrPrice.Size = new System.Drawing.Size(65, 21);
            this.txtStrPrice.TabIndex = 5;
            // 
            // cboMktType
            // 
            this.cboMktType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMktType.FormattingEnabled = true;
            this.cboMktType.Location = new System.Drawing.Point(59, 18);
            this.cboMktType.Name = "cboMktType";
            this.cboMktType.Size = new System.Drawing.Size(53, 21);
            this.cboMktType.TabIndex = 1;
            // 
            // lblMkt
            // 
            this.lblMkt.AutoSize = true;
            this.lblMkt.Location = new System.Drawing.Point(59, 2);
            this.lblMkt.Name = "lblMkt";
            this.lblMkt.Size = new System.Drawing.Size(27, 13);
            this.lblMkt.TabIndex = 96;
            this.lblMkt.Text = "Mkt";
            // 
            // txtExpDate
            // 
            this.txtExpDate.Location = new System.Drawing.Point(310, 18);
            this.txtExpDate.Name = "txtExpDate";
            this.txtExpDate.Size = new System.Drawing.Size(76, 21);
            this.txtExpDate.TabIndex = 4;
            // 
            // cboOptType
            // 
            this.cboOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptType.FormattingEnabled = true;
            this.cboOptType.Location = new System.Drawing.Point(462, 18);
            this.cboOptType.Name = "cboOptType";
            this.cboOptType.Size = new System.Drawing.Size(55, 21);
            this.cboOptType.TabIndex = 6;
            // 
            // lblOptType
            // 
            this.lblOptType.AutoSize = true;
            this.lblOptType.Location = new System.Drawing.Point(462, 2);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(54, 13);
            this.lblOptType.TabIndex = 99;
            this.lblOptType.Text = "OptType";
            // 
            // grpSetAlertModcan
            // 
            this.grpSetAlertModcan.Controls.Add(this.lblCompanyName);
            this.grpSetAlertModcan.Controls.Add(this.txtCompanyName);
            this.grpSetAlertModcan.Controls.Add(this.txtDecrement);
            this.grpSetAlertModcan.Controls.Add(this.txtIncrement);
            this.grpSetAlertModcan.Controls.Add(this.txtMktType);
            this.grpSetAlertModcan.Controls.Add(this.txtRefPrice);
            this.grpSetAlertModcan.Controls.Add(this.lblDelta);
            this.grpSetAlertModcan.Controls.Add(this.txtRemarks);
            this.grpSetAlertModcan.Controls.Add(this.lblDeltaType);
            this.grpSetAlertModcan.Controls.Add(this.chkRepeatAlert);
            this.grpSetAlertModcan.Controls.Add(this.lblDecrement);
            this.grpSetAlertModcan.Controls.Add(this.lblIncrement);
            this.grpSetAlertModcan.Controls.Add(this.lblRefPrice);
            this.grpSetAlertModcan.Controls.Add(this.lblRemarks);
            this.grpSetAlertModcan.Location = new System.Drawing.Point(3, 39);
            this.grpSetAlertModcan.Name = "grpSetAlertModcan";
            this.grpSetAlertModcan.Size = new System.Drawing.Size(369, 95);
            this.grpSetAlertModcan.TabIndex = 9;
            this.grpSetAlertModcan.TabStop = false;
            this.grpSetAlertModcan.Text = "Set Alert Values";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(4, 99);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(66, 13);
            this.lblCompanyName.TabIndex = 111;
            this.lblCompanyName.Text = "Increment";
            this.lblCompanyName.Visible = false;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtCompanyName.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtCompanyName.Location = new System.Drawing.Point(76, 95);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(74, 21);
            this.txtCompanyName.TabIndex = 110;
            this.txtCompanyName.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCompanyName.Visible = false;
            // 
            // txtDecrement
            // 
            this.txtDecrement.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtDecrement.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtDecrement.Location = new System.Drawing.Point(290, 41);
            this.txtDecrement.Name = "txtDecrement";
            this.txtDecrement.Size = new System.Drawing.Size(74, 21);
            this.txtDecrement.TabIndex = 3;
            this.txtDecrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtIncrement
            // 
            this.txtIncrement.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtIncrement.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtIncrement.Location = new System.Drawing.Point(210, 41);
            this.txtIncrement.Name = "txtIncrement";
            this.txtIncrement.Size = new System.Drawing.Size(74, 21);
            this.txtIncrement.TabIndex = 2;
            this.txtIncrement.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMktType
            // 
            this.txtMktType.Location = new System.Drawing.Point(328, 96);
            this.txtMktType.Name = "txtMktType";
            this.txtMktType.Size = new System.Drawing.Size(50, 21);
            this.txtMktType.TabIndex = 105;
            this.txtMktType.Visible = false;
            // 
            // txtRefPrice
            // 
            this.txtRefPrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtRefPrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtRefPrice.Location = new System.Drawing.Point(130, 41);
            this.txtRefPrice.Name = "txtRefPrice";
            this.txtRefPrice.Size = new System.Drawing.Size(74, 21);
            this.txtRefPrice.TabIndex = 1;
            this.txtRefPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRefPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRefPrice_KeyDown);
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtRemarks.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtRemarks.Location = new System.Drawing.Point(65, 68);
            this.txtRemarks.MaxLength = 150;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(299, 21);
            this.txtRemarks.TabIndex = 4;
            this.txtRemarks.Enter += new System.EventHandler(this.txtRemarks_Enter);
            // 
            // chkRepeatAlert
            // 
            this.chkRepeatAlert.AutoSize = true;
            this.chkRepeatAlert.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.chkRepeatAlert.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.chkRepeatAlert.Location = new System.Drawing.Point(7, 16);
            this.chkRepeatAlert.Name = "chkRepeatAlert";
            this.chkRepeatAlert.Size = new System.Drawing.Size(97, 17);
            this.chkRepeatAlert.TabIndex = 0;
            this.chkRepeatAlert.Text = "Repeat Alert";
            this.chkRepeatAlert.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkRepeatAlert.UseVisualStyleBackColor = true;
            // 
            // lblDecrement
            // 
            this.lblDecrement.AutoSize = true;
            this.lblDecrement.Location = new System.Drawing.Point(288, 25);
            this.lblDecrement.Name = "lblDecrement";
            this.lblDecrement.Size = new System.Drawing.Size(70, 13);
            this.lblDecrement.TabIndex = 108;
            this.lblDecrement.Text = "Decrement";
            // 
            // lblIncrement
            // 
            this.lblIncrement.AutoSize = true;
            this.lblIncrement.Location = new System.Drawing.Point(207, 25);
            this.lblIncrement.Name = "lblIncrement";
            this.lblIncrement.Size = new System.Drawing.Size(66, 13);
            this.lblIncrement.TabIndex = 106;
            this.lblIncrement.Text = "Increment";
            // 
            // btnShow
            // 
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Location = new System.Drawing.Point(378, 45);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(67, 21);
            this.btnShow.TabIndex = 7;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // cboValType
            // 
            this.cboValType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValType.FormattingEnabled = true;
            this.cboValType.Location = new System.Drawing.Point(377, 72);
            this.cboValType.Name = "cboValType";
            this.cboValType.Size = new System.Drawing.Size(140, 21);
            this.cboValType.TabIndex = 8;
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(453, 107);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(64, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtExch
            // 
            this.txtExch.Location = new System.Drawing.Point(5, 18);
            this.txtExch.Name = "txtExch";
            this.txtExch.Size = new System.Drawing.Size(48, 21);
            this.txtExch.TabIndex = 104;
            // 
            // btnModify
            // 
            this.btnModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModify.Location = new System.Drawing.Point(307, 139);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(67, 23);
            this.btnModify.TabIndex = 12;
            this.btnModify.Text = "&Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Location = new System.Drawing.Point(380, 139);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(67, 23);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClose2
            // 
            this.btnClose2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose2.Location = new System.Drawing.Point(453, 139);
            this.btnClose2.Name = "btnClose2";
            this.btnClose2.Size = new System.Drawing.Size(64, 23);
            this.btnClose2.TabIndex = 14;
            this.btnClose2.Text = "&Close";
            this.btnClose2.UseVisualStyleBackColor = true;
            this.btnClose2.Click += new System.EventHandler(this.btnClose2_Click);
            // 
            // cboAlertType
            // 
            this.cboAlertType.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboAlertType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlertType.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboAlertType.FormattingEnabled = true;
            this.cboAlertType.Location = new System.Drawing.Point(377, 45);
            this.cboAlertType.Name = "cboAlertType";
            this.cboAlertType.Size = new System.Drawing.Size(140, 21);
            this.cboAlertType.TabIndex = 7;
            this.cboAlertType.SelectedIndexChanged += new System.EventHandler(this.cboAlertType_SelectedIndexChanged);
            // 
            // cboExchange
            // 
            this.cboExchange.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboExchange.Location = new System.Drawing.Point(3, 18);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(50, 21);
            this.cboExchange.TabIndex = 0;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // cboInstType
            // 
            this.cboInstType.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstType.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboInstType.FormattingEnabled = true;
            this.cboInstType.Location = new System.Drawing.Point(118, 18);
            this.cboInstType.Name = "cboInstType";
            this.cboInstType.Size = new System.Drawing.Size(74, 21);
            this.cboInstType.TabIndex = 2;
            this.cboInstType.SelectedIndexChanged += new System.EventHandler(this.cboInstType_SelectedIndexChanged);
            // 
            // txtSecurity
            // 
            this.txtSecurity.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtSecurity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecurity.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtSecurity.Location = new System.Drawing.Point(198, 18);
            this.txtSecurity.MaxLength = 30;
            this.txtSecurity.Name = "txtSecurity";
            this.txtSecurity.Size = new System.Drawing.Size(106, 21);
            this.txtSecurity.TabIndex = 3;
            this.txtSecurity.TextChanged += new System.EventHandler(this.txtSecurity_TextChanged);
            this.txtSecurity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSecurity_KeyDown);
            this.txtSecurity.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSecurity_MouseDoubleClick);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(2, 137);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(299, 24);
            this.lblErrMsg.TabIndex = 113;
            // 
            // frmAlerts
            // 
            this.AcceptButton = this.btnSetAlert;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCloseAlert;
            this.ClientSize = new System.Drawing.Size(537, 182);
            this.ControlBox = false;
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnClose2);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.cboAlertType);
            this.Controls.Add(this.btnCloseAlert);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.cboValType);
            this.Controls.Add(this.cboOptType);
            this.Controls.Add(this.cboMktType);
            this.Controls.Add(this.txtStrPrice);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.btnSetAlert);
            this.Controls.Add(this.cboInstType);
            this.Controls.Add(this.lblAlertType);
            this.Controls.Add(this.txtSecurity);
            this.Controls.Add(this.txtExch);
            this.Controls.Add(this.txtExpDate);
            this.Controls.Add(this.dtpExpDate);
            this.Controls.Add(this.grpSetAlertModcan);
            this.Controls.Add(this.lblOptType);
            this.Controls.Add(this.lblMkt);
            this.Controls.Add(this.lblExpDate);
            this.Controls.Add(this.lblStrPrice);
            this.Controls.Add(this.lblInstType);
            this.Controls.Add(this.lblExchange);
            this.Controls.Add(this.lblSymbol);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(553, 221);
            this.MinimizeBox = false;
            this.Name = "frmAlerts";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Set Alert";
            this.Activated += new System.EventHandler(this.frmAlerts_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAlerts_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmAlerts_FormClosed);
            this.Load += new System.EventHandler(this.frmAlerts_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAlerts_KeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmAlerts_MouseMove);
            this.grpSetAlertModcan.ResumeLayout(false);
            this.grpSetAlertModcan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx cboExchange;
        internal RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx cboAlertType;
        internal System.Windows.Forms.Label lblRefPrice;
        internal RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx txtRefPrice;
        internal System.Windows.Forms.Label lblDelta;
        internal System.Windows.Forms.Label lblSymbol;
        internal RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx txtSecurity;
        internal System.Windows.Forms.Label lblDeltaType;
        internal System.Windows.Forms.Label lblExchange;
        internal System.Windows.Forms.Label lblAlertType;
        internal System.Windows.Forms.Label lblRemarks;
        internal RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx txtRemarks;
        internal RaldeVia.BRAVERELComponentLayer.ExtendedControls.CheckBoxEx chkRepeatAlert;
        internal System.Windows.Forms.Label lblInstType;
        internal RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx cboInstType;
        private System.Windows.Forms.Button btnSetAlert;
        private System.Windows.Forms.Button btnCloseAlert;
        private System.Windows.Forms.Label lblStrPrice;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.DateTimePicker dtpExpDate;
        private System.Windows.Forms.TextBox txtStrPrice;
        private System.Windows.Forms.ComboBox cboMktType;
        private System.Windows.Forms.Label lblMkt;
        private System.Windows.Forms.TextBox txtExpDate;
        private System.Windows.Forms.ComboBox cboOptType;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.GroupBox grpSetAlertModcan;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.ComboBox cboValType;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtExch;
        private System.Windows.Forms.TextBox txtMktType;
        internal RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx txtDecrement;
        internal System.Windows.Forms.Label lblDecrement;
        internal RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx txtIncrement;
        internal System.Windows.Forms.Label lblIncrement;
        internal System.Windows.Forms.Label lblCompanyName;
        internal RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx txtCompanyName;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnClose2;
        internal System.Windows.Forms.Label lblErrMsg;
    }
}
