namespace EvtaNo.BNCSUI
{
    partial class frmSIPSWPQuery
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
            this.lblType = new System.Windows.Forms.Label();
            this.lblAmcName = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.cboStatus = new System.Windows.Forms.ComboBox();
            this.cboAmcName = new System.Windows.Forms.ComboBox();
            this.dtPickerFromDate = new System.Windows.Forms.DateTimePicker();
            this.dtPickerToDate = new System.Windows.Forms.DateTimePicker();
            this.btnGo = new System.Windows.Forms.Button();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.cboSetType = new System.Windows.Forms.ComboBox();
            this.lblSettlement = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labelClient = new System.Windows.Forms.Label();
            this.txtClientID = new System.Windows.Forms.TextBox();
            this.cboSource = new System.Windows.Forms.ComboBox();
            this.lblSource = new System.Windows.Forms.Label();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cboTxnType = new System.Windows.Forms.ComboBox();
            this.lblTxnType = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(158, 7);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(34, 13);
            this.lblType.TabIndex = 1;
            this.lblType.Text = "Type";
            this.lblType.Click += new System.EventHandler(this.lblType_Click);
            // 
            // lblAmcName
            // 
            this.lblAmcName.AutoSize = true;
            this.lblAmcName.Location = new System.Drawing.Point(407, 7);
            this.lblAmcName.Name = "lblAmcName";
            this.lblAmcName.Size = new System.Drawing.Size(33, 13);
            this.lblAmcName.TabIndex = 2;
            this.lblAmcName.Text = "AMC";
            this.lblAmcName.Click += new System.EventHandler(this.lblAmcName_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(241, 7);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(43, 13);
            this.lblStatus.TabIndex = 3;
            this.lblStatus.Text = "Status";
            this.lblStatus.Click += new System.EventHandler(this.lblStatus_Click);
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.AutoSize = true;
            this.lblDateFrom.Location = new System.Drawing.Point(1, 31);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(67, 13);
            this.lblDateFrom.TabIndex = 4;
            this.lblDateFrom.Text = "Date From";
            this.lblDateFrom.Click += new System.EventHandler(this.lblDateFrom_Click);
            // 
            // lblDateTo
            // 
            this.lblDateTo.AutoSize = true;
            this.lblDateTo.Location = new System.Drawing.Point(173, 31);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(51, 13);
            this.lblDateTo.TabIndex = 5;
            this.lblDateTo.Text = "Date To";
            this.lblDateTo.Click += new System.EventHandler(this.lblDateTo_Click);
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FormattingEnabled = true;
            this.cboType.Location = new System.Drawing.Point(192, 3);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(49, 21);
            this.cboType.TabIndex = 6;
            this.cboType.SelectedIndexChanged += new System.EventHandler(this.cboType_SelectedIndexChanged);
            // 
            // cboStatus
            // 
            this.cboStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboStatus.FormattingEnabled = true;
            this.cboStatus.Location = new System.Drawing.Point(284, 3);
            this.cboStatus.Name = "cboStatus";
            this.cboStatus.Size = new System.Drawing.Size(123, 21);
            this.cboStatus.TabIndex = 7;
            this.cboStatus.SelectedIndexChanged += new System.EventHandler(this.cboStatus_SelectedIndexChanged);
            // 
            // cboAmcName
            // 
            this.cboAmcName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAmcName.FormattingEnabled = true;
            this.cboAmcName.Location = new System.Drawing.Point(440, 3);
            this.cboAmcName.Name = "cboAmcName";
            this.cboAmcName.Size = new System.Drawing.Size(385, 21);
            this.cboAmcName.TabIndex = 8;
            this.cboAmcName.SelectedIndexChanged += new System.EventHandler(this.cboAmcName_SelectedIndexChanged);
            // 
            // dtPickerFromDate
            // 
            this.dtPickerFromDate.CustomFormat = "dd MMM yyyy";
            this.dtPickerFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickerFromDate.Location = new System.Drawing.Point(70, 27);
            this.dtPickerFromDate.Name = "dtPickerFromDate";
            this.dtPickerFromDate.Size = new System.Drawing.Size(102, 21);
            this.dtPickerFromDate.TabIndex = 9;
            this.dtPickerFromDate.ValueChanged += new System.EventHandler(this.dtPickerFromDate_ValueChanged);
            // 
            // dtPickerToDate
            // 
            this.dtPickerToDate.CustomFormat = "dd MMM yyyy";
            this.dtPickerToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtPickerToDate.Location = new System.Drawing.Point(228, 27);
            this.dtPickerToDate.Name = "dtPickerToDate";
            this.dtPickerToDate.Size = new System.Drawing.Size(102, 21);
            this.dtPickerToDate.TabIndex = 10;
            this.dtPickerToDate.ValueChanged += new System.EventHandler(this.dtPickerToDate_ValueChanged);
            // 
            // btnGo
            // 
            this.btnGo.Location = new System.Drawing.Point(669, 25);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(77, 24);
            this.btnGo.TabIndex = 19;
            this.btnGo.Text = "Go";
            this.btnGo.UseVisualStyleBackColor = true;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.AutoSize = true;
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(1, 50);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(36, 13);
            this.lblErrorMsg.TabIndex = 12;
            this.lblErrorMsg.Text = "Error";
            this.lblErrorMsg.Click += new System.EventHandler(this.lblErrorMsg_Click);
            // 
            // cboSetType
            // 
            this.cboSetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSetType.FormattingEnabled = true;
            this.cboSetType.Location = new System.Drawing.Point(580, 27);
            this.cboSetType.Name = "cboSetType";
            this.cboSetType.Size = new System.Drawing.Size(88, 21);
            this.cboSetType.TabIndex = 18;
            this.cboSetType.SelectedIndexChanged += new System.EventHandler(this.cboSetType_SelectedIndexChanged);
            // 
            // lblSettlement
            // 
            this.lblSettlement.AutoSize = true;
            this.lblSettlement.Location = new System.Drawing.Point(516, 31);
            this.lblSettlement.Name = "lblSettlement";
            this.lblSettlement.Size = new System.Drawing.Size(61, 13);
            this.lblSettlement.TabIndex = 14;
            this.lblSettlement.Text = "Sett Type";
            this.lblSettlement.Click += new System.EventHandler(this.lblSettlement_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(748, 25);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(77, 24);
            this.btnCancel.TabIndex = 20;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // labelClient
            // 
            this.labelClient.AutoSize = true;
            this.labelClient.Location = new System.Drawing.Point(331, 31);
            this.labelClient.Name = "labelClient";
            this.labelClient.Size = new System.Drawing.Size(58, 13);
            this.labelClient.TabIndex = 16;
            this.labelClient.Text = "Client ID";
            // 
            // txtClientID
            // 
            this.txtClientID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientID.Location = new System.Drawing.Point(391, 27);
            this.txtClientID.Name = "txtClientID";
            this.txtClientID.Size = new System.Drawing.Size(123, 21);
            this.txtClientID.TabIndex = 17;
            this.txtClientID.TextChanged += new System.EventHandler(this.txtClientID_TextChanged);
            this.txtClientID.DoubleClick += new System.EventHandler(this.txtClientID_DoubleClick);
            this.txtClientID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientID_KeyDown);
            this.txtClientID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtClientID_KeyPress);
            // 
            // cboSource
            // 
            this.cboSource.AllowDrop = true;
            this.cboSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSource.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSource.FormattingEnabled = true;
            this.cboSource.Location = new System.Drawing.Point(27, 3);
            this.cboSource.Name = "cboSource";
            this.cboSource.Size = new System.Drawing.Size(50, 21);
            this.cboSource.TabIndex = 4;
            this.cboSource.SelectedIndexChanged += new System.EventHandler(this.cboSource_SelectedIndexChanged);
            // 
            // lblSource
            // 
            this.lblSource.AutoSize = true;
            this.lblSource.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSource.Location = new System.Drawing.Point(1, 7);
            this.lblSource.Name = "lblSource";
            this.lblSource.Size = new System.Drawing.Size(26, 13);
            this.lblSource.TabIndex = 21;
            this.lblSource.Text = "Src";
            // 
            // cboExch
            // 
            this.cboExch.BackColor = System.Drawing.Color.White;
            this.cboExch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExch.ForeColor = System.Drawing.Color.Black;
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(111, 3);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(47, 21);
            this.cboExch.TabIndex = 5;
            this.cboExch.SelectedIndexChanged += new System.EventHandler(this.cboExch_SelectedIndexChanged);
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.BackColor = System.Drawing.Color.Transparent;
            this.lblExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(77, 7);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(34, 13);
            this.lblExchange.TabIndex = 130;
            this.lblExchange.Text = "Exch";
            // 
            // cboTxnType
            // 
            this.cboTxnType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTxnType.FormattingEnabled = true;
            this.cboTxnType.Location = new System.Drawing.Point(580, 27);
            this.cboTxnType.Name = "cboTxnType";
            this.cboTxnType.Size = new System.Drawing.Size(88, 21);
            this.cboTxnType.TabIndex = 131;
            this.cboTxnType.SelectedIndexChanged += new System.EventHandler(this.cboTxnType_SelectedIndexChanged);
            // 
            // lblTxnType
            // 
            this.lblTxnType.AutoSize = true;
            this.lblTxnType.Location = new System.Drawing.Point(516, 31);
            this.lblTxnType.Name = "lblTxnType";
            this.lblTxnType.Size = new System.Drawing.Size(59, 13);
            this.lblTxnType.TabIndex = 132;
            this.lblTxnType.Text = "Txn Type";
            // 
            // frmSIPSWPQuery
            // 
            this.AcceptButton = this.btnGo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(828, 69);
            this.ControlBox = false;
            this.Controls.Add(this.lblTxnType);
            this.Controls.Add(this.cboTxnType);
            this.Controls.Add(this.cboExch);
            this.Controls.Add(this.lblExchange);
            this.Controls.Add(this.cboSource);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblSettlement);
            this.Controls.Add(this.cboSetType);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.dtPickerToDate);
            this.Controls.Add(this.dtPickerFromDate);
            this.Controls.Add(this.cboAmcName);
            this.Controls.Add(this.cboStatus);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.lblDateTo);
            this.Controls.Add(this.lblDateFrom);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblAmcName);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.txtClientID);
            this.Controls.Add(this.labelClient);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSIPSWPQuery";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SIP/SWP/XSIP Query";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSIPSWPQuery_FormClosed);
            this.Load += new System.EventHandler(this.frmSIPSWPQuery_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSIPSWPQuery_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblAmcName;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.Label lblDateTo;
        public System.Windows.Forms.Label lblErrorMsg;
        public System.Windows.Forms.Button btnGo;
        private System.Windows.Forms.Label lblSettlement;
        public System.Windows.Forms.ComboBox cboType;
        public System.Windows.Forms.ComboBox cboStatus;
        public System.Windows.Forms.ComboBox cboAmcName;
        public System.Windows.Forms.DateTimePicker dtPickerFromDate;
        public System.Windows.Forms.DateTimePicker dtPickerToDate;
        public System.Windows.Forms.ComboBox cboSetType;
        public System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label labelClient;
        public System.Windows.Forms.TextBox txtClientID;
        public System.Windows.Forms.ComboBox cboSource;
        private System.Windows.Forms.Label lblSource;
        public System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.Label lblExchange;
        public System.Windows.Forms.ComboBox cboTxnType;
        private System.Windows.Forms.Label lblTxnType;
    }
}
