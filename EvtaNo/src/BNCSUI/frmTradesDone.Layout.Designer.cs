namespace EvtaNo.BNCSUI
{
    partial class frmTradesDone
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tvSelect = new System.Windows.Forms.TreeView();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.gbExchange = new System.Windows.Forms.GroupBox();
            this.rdoAll = new System.Windows.Forms.RadioButton();
            this.rdoBSE = new System.Windows.Forms.RadioButton();
            this.rdoNSE = new System.Windows.Forms.RadioButton();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.cboSegment = new System.Windows.Forms.ComboBox();
            this.lblSegment = new System.Windows.Forms.Label();
            this.lblSortBy = new System.Windows.Forms.Label();
            this.cboSortBy = new System.Windows.Forms.ComboBox();
            this.lblBookType = new System.Windows.Forms.Label();
            this.cboBookType = new System.Windows.Forms.ComboBox();
            this.cboReportType = new System.Windows.Forms.ComboBox();
            this.lblReportType = new System.Windows.Forms.Label();
            this.lblorderstatus = new System.Windows.Forms.Label();
            this.cboOrderStatus = new System.Windows.Forms.ComboBox();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.dtpPTToTime = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.dtpPTFromTime = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.lblPTToTime = new System.Windows.Forms.Label();
            this.lblPTFromtime = new System.Windows.Forms.Label();
            this.cboDate = new System.Windows.Forms.ComboBox();
            this.chkRemoteClient = new System.Windows.Forms.CheckBox();
            this.txtRemoteClient = new System.Windows.Forms.TextBox();
            this.rbNote = new System.Windows.Forms.RadioButton();
            this.rbWord = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpPrintTo = new System.Windows.Forms.GroupBox();
            this.rdPrinter = new System.Windows.Forms.RadioButton();
            this.rdFile = new System.Windows.Forms.RadioButton();
            this.rdWindow = new System.Windows.Forms.RadioButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.txtSecurityID = new System.Windows.Forms.TextBox();
            this.lblSecurityID = new System.Windows.Forms.Label();
            this.lblClientID = new System.Windows.Forms.Label();
            this.gbExchange.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpPrintTo.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvSelect
            // 
            this.tvSelect.BackColor = System.Drawing.Color.LavenderBlush;
            this.tvSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tvSelect.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tvSelect.Location = new System.Drawing.Point(8, 259);
            this.tvSelect.Name = "tvSelect";
            this.tvSelect.Size = new System.Drawing.Size(271, 138);
            this.tvSelect.TabIndex = 10;
            // 
            // btnShow
            // 
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnShow.Location = new System.Drawing.Point(169, 405);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(53, 23);
            this.btnShow.TabIndex = 12;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnSearch.Location = new System.Drawing.Point(180, 188);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(99, 23);
            this.btnSearch.TabIndex = 9;
            this.btnSearch.Text = "&Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnExit.Location = new System.Drawing.Point(226, 405);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(53, 23);
            this.btnExit.TabIndex = 13;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // gbExchange
            // 
            this.gbExchange.Controls.Add(this.rdoAll);
            this.gbExchange.Controls.Add(this.rdoBSE);
            this.gbExchange.Controls.Add(this.rdoNSE);
            this.gbExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbExchange.Location = new System.Drawing.Point(8, 32);
            this.gbExchange.Name = "gbExchange";
            this.gbExchange.Size = new System.Drawing.Size(184, 38);
            this.gbExchange.TabIndex = 1;
            this.gbExchange.TabStop = false;
            this.gbExchange.Text = "Exchange";
            // 
            // rdoAll
            // 
            this.rdoAll.AutoSize = true;
            this.rdoAll.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rdoAll.Location = new System.Drawing.Point(119, 15);
            this.rdoAll.Name = "rdoAll";
            this.rdoAll.Size = new System.Drawing.Size(45, 17);
            this.rdoAll.TabIndex = 2;
            this.rdoAll.TabStop = true;
            this.rdoAll.Text = "ALL";
            this.rdoAll.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoAll.UseVisualStyleBackColor = true;
            this.rdoAll.CheckedChanged += new System.EventHandler(this.rdoAll_CheckedChanged);
            // 
            // rdoBSE
            // 
            this.rdoBSE.AutoSize = true;
            this.rdoBSE.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rdoBSE.Location = new System.Drawing.Point(65, 15);
            this.rdoBSE.Name = "rdoBSE";
            this.rdoBSE.Size = new System.Drawing.Size(48, 17);
            this.rdoBSE.TabIndex = 1;
            this.rdoBSE.TabStop = true;
            this.rdoBSE.Text = "BSE";
            this.rdoBSE.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoBSE.UseVisualStyleBackColor = true;
            this.rdoBSE.CheckedChanged += new System.EventHandler(this.rdoBSE_CheckedChanged);
            // 
            // rdoNSE
            // 
            this.rdoNSE.AutoSize = true;
            this.rdoNSE.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rdoNSE.Location = new System.Drawing.Point(11, 15);
            this.rdoNSE.Name = "rdoNSE";
            this.rdoNSE.Size = new System.Drawing.Size(48, 17);
            this.rdoNSE.TabIndex = 0;
            this.rdoNSE.TabStop = true;
            this.rdoNSE.Text = "NSE";
            this.rdoNSE.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdoNSE.UseVisualStyleBackColor = true;
            this.rdoNSE.CheckedChanged += new System.EventHandler(this.rdoNSE_CheckedChanged);
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearch.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearch.Location = new System.Drawing.Point(8, 188);
            this.txtSearch.MaxLength = 20;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(170, 23);
            this.txtSearch.TabIndex = 8;
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(3, 405);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(165, 23);
            this.lblErrorMsg.TabIndex = 11;
            this.lblErrorMsg.Text = "                                                    ";
            // 
            // cboSegment
            // 
            this.cboSegment.BackColor = System.Drawing.SystemColors.Info;
            this.cboSegment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSegment.FormattingEnabled = true;
            this.cboSegment.Location = new System.Drawing.Point(234, 44);
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new System.Drawing.Size(45, 21);
            this.cboSegment.TabIndex = 3;
            this.cboSegment.SelectedIndexChanged += new System.EventHandler(this.cboSegment_SelectedIndexChanged);
            // 
            // lblSegment
            // 
            this.lblSegment.AutoSize = true;
            this.lblSegment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSegment.ForeColor = System.Drawing.Color.Black;
            this.lblSegment.Location = new System.Drawing.Point(198, 47);
            this.lblSegment.Name = "lblSegment";
            this.lblSegment.Size = new System.Drawing.Size(33, 13);
            this.lblSegment.TabIndex = 2;
            this.lblSegment.Text = "Seg.";
            // 
            // lblSortBy
            // 
            this.lblSortBy.AutoSize = true;
            this.lblSortBy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSortBy.ForeColor = System.Drawing.Color.Black;
            this.lblSortBy.Location = new System.Drawing.Point(5, 82);
            this.lblSortBy.Name = "lblSortBy";
            this.lblSortBy.Size = new System.Drawing.Size(50, 13);
            this.lblSortBy.TabIndex = 4;
            this.lblSortBy.Text = "Sort By";
            // 
            // cboSortBy
            // 
            this.cboSortBy.BackColor = System.Drawing.SystemColors.Info;
            this.cboSortBy.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSortBy.FormattingEnabled = true;
            this.cboSortBy.Location = new System.Drawing.Point(58, 79);
            this.cboSortBy.Name = "cboSortBy";
            this.cboSortBy.Size = new System.Drawing.Size(108, 21);
            this.cboSortBy.TabIndex = 5;
            // 
            // lblBookType
            // 
            this.lblBookType.AutoSize = true;
            this.lblBookType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBookType.ForeColor = System.Drawing.Color.Black;
            this.lblBookType.Location = new System.Drawing.Point(194, 82);
            this.lblBookType.Name = "lblBookType";
            this.lblBookType.Size = new System.Drawing.Size(36, 13);
            this.lblBookType.TabIndex = 6;
            this.lblBookType.Text = "Book";
            // 
            // cboBookType
            // 
            this.cboBookType.BackColor = System.Drawing.SystemColors.Info;
            this.cboBookType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBookType.FormattingEnabled = true;
            this.cboBookType.Location = new System.Drawing.Point(234, 79);
            this.cboBookType.Name = "cboBookType";
            this.cboBookType.Size = new System.Drawing.Size(45, 21);
            this.cboBookType.TabIndex = 7;
            // 
            // cboReportType
            // 
            this.cboReportType.BackColor = System.Drawing.SystemColors.Info;
            this.cboReportType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboReportType.FormattingEnabled = true;
            this.cboReportType.Location = new System.Drawing.Point(88, 8);
            this.cboReportType.Name = "cboReportType";
            this.cboReportType.Size = new System.Drawing.Size(191, 21);
            this.cboReportType.TabIndex = 0;
            this.cboReportType.SelectedIndexChanged += new System.EventHandler(this.cboReportType_SelectedIndexChanged);
            // 
            // lblReportType
            // 
            this.lblReportType.AutoSize = true;
            this.lblReportType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReportType.ForeColor = System.Drawing.Color.Black;
            this.lblReportType.Location = new System.Drawing.Point(5, 11);
            this.lblReportType.Name = "lblReportType";
            this.lblReportType.Size = new System.Drawing.Size(76, 13);
            this.lblReportType.TabIndex = 15;
            this.lblReportType.Text = "Report Type";
            // 
            // lblorderstatus
            // 
            this.lblorderstatus.AutoSize = true;
            this.lblorderstatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblorderstatus.ForeColor = System.Drawing.Color.Black;
            this.lblorderstatus.Location = new System.Drawing.Point(6, 112);
            this.lblorderstatus.Name = "lblorderstatus";
            this.lblorderstatus.Size = new System.Drawing.Size(80, 13);
            this.lblorderstatus.TabIndex = 16;
            this.lblorderstatus.Text = "Order Status";
            // 
            // cboOrderStatus
            // 
            this.cboOrderStatus.BackColor = System.Drawing.SystemColors.Info;
            this.cboOrderStatus.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOrderStatus.FormattingEnabled = true;
            this.cboOrderStatus.Location = new System.Drawing.Point(89, 108);
            this.cboOrderStatus.Name = "cboOrderStatus";
            this.cboOrderStatus.Size = new System.Drawing.Size(108, 21);
            this.cboOrderStatus.TabIndex = 17;
            // 
            // lblExpDate
            // 
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.Location = new System.Drawing.Point(7, 83);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(55, 13);
            this.lblExpDate.TabIndex = 18;
            this.lblExpDate.Text = "ExpDate";
            // 
            // dtpPTToTime
            // 
            this.dtpPTToTime.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtpPTToTime.CustomFormat = "HH:mm:ss";
            this.dtpPTToTime.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtpPTToTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPTToTime.Location = new System.Drawing.Point(203, 109);
            this.dtpPTToTime.Name = "dtpPTToTime";
            this.dtpPTToTime.ShowUpDown = true;
            this.dtpPTToTime.Size = new System.Drawing.Size(76, 20);
            this.dtpPTToTime.TabIndex = 136;
            // 
            // dtpPTFromTime
            // 
            this.dtpPTFromTime.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtpPTFromTime.CustomFormat = "HH:mm:ss";
            this.dtpPTFromTime.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtpPTFromTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPTFromTime.Location = new System.Drawing.Point(40, 108);
            this.dtpPTFromTime.Name = "dtpPTFromTime";
            this.dtpPTFromTime.ShowUpDown = true;
            this.dtpPTFromTime.Size = new System.Drawing.Size(76, 20);
            this.dtpPTFromTime.TabIndex = 135;
            // 
            // lblPTToTime
            // 
            this.lblPTToTime.AutoSize = true;
            this.lblPTToTime.BackColor = System.Drawing.Color.Transparent;
            this.lblPTToTime.Location = new System.Drawing.Point(171, 112);
            this.lblPTToTime.Name = "lblPTToTime";
            this.lblPTToTime.Size = new System.Drawing.Size(20, 13);
            this.lblPTToTime.TabIndex = 138;
            this.lblPTToTime.Text = "To";
            // 
            // lblPTFromtime
            // 
            this.lblPTFromtime.AutoSize = true;
            this.lblPTFromtime.BackColor = System.Drawing.Color.Transparent;
            this.lblPTFromtime.Location = new System.Drawing.Point(6, 110);
            this.lblPTFromtime.Name = "lblPTFromtime";
            this.lblPTFromtime.Size = new System.Drawing.Size(30, 13);
            this.lblPTFromtime.TabIndex = 137;
            this.lblPTFromtime.Text = "From";
            // 
            // cboDate
            // 
            this.cboDate.BackColor = System.Drawing.SystemColors.Info;
            this.cboDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDate.FormattingEnabled = true;
            this.cboDate.Location = new System.Drawing.Point(79, 79);
            this.cboDate.Name = "cboDate";
            this.cboDate.Size = new System.Drawing.Size(108, 21);
            this.cboDate.TabIndex = 139;
            // 
            // chkRemoteClient
            // 
            this.chkRemoteClient.AutoSize = true;
            this.chkRemoteClient.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.chkRemoteClient.Location = new System.Drawing.Point(10, 141);
            this.chkRemoteClient.Name = "chkRemoteClient";
            this.chkRemoteClient.Size = new System.Drawing.Size(107, 17);
            this.chkRemoteClient.TabIndex = 140;
            this.chkRemoteClient.Text = "Remote Client";
            this.chkRemoteClient.UseVisualStyleBackColor = true;
            this.chkRemoteClient.CheckedChanged += new System.EventHandler(this.chkRemoteClient_CheckedChanged);
            // 
            // txtRemoteClient
            // 
            this.txtRemoteClient.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRemoteClient.Location = new System.Drawing.Point(130, 139);
            this.txtRemoteClient.Name = "txtRemoteClient";
            this.txtRemoteClient.Size = new System.Drawing.Size(149, 20);
            this.txtRemoteClient.TabIndex = 141;
            this.txtRemoteClient.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemoteClient_KeyDown);
            // 
            // rbNote
            // 
            this.rbNote.AutoSize = true;
            this.rbNote.Checked = true;
            this.rbNote.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rbNote.Location = new System.Drawing.Point(6, 19);
            this.rbNote.Name = "rbNote";
            this.rbNote.Size = new System.Drawing.Size(72, 17);
            this.rbNote.TabIndex = 142;
            this.rbNote.TabStop = true;
            this.rbNote.Text = "Notepad";
            this.rbNote.UseVisualStyleBackColor = true;
            // 
            // rbWord
            // 
            this.rbWord.AutoSize = true;
            this.rbWord.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rbWord.Location = new System.Drawing.Point(80, 19);
            this.rbWord.Name = "rbWord";
            this.rbWord.Size = new System.Drawing.Size(54, 17);
            this.rbWord.TabIndex = 143;
            this.rbWord.TabStop = true;
            this.rbWord.Text = "Word";
            this.rbWord.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbNote);
            this.groupBox1.Controls.Add(this.rbWord);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(8, 317);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(141, 41);
            this.groupBox1.TabIndex = 144;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Print Mode";
            this.groupBox1.Visible = false;
            // 
            // grpPrintTo
            // 
            this.grpPrintTo.Controls.Add(this.rdPrinter);
            this.grpPrintTo.Controls.Add(this.rdFile);
            this.grpPrintTo.Controls.Add(this.rdWindow);
            this.grpPrintTo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.grpPrintTo.Location = new System.Drawing.Point(8, 216);
            this.grpPrintTo.Name = "grpPrintTo";
            this.grpPrintTo.Size = new System.Drawing.Size(271, 38);
            this.grpPrintTo.TabIndex = 3;
            this.grpPrintTo.TabStop = false;
            this.grpPrintTo.Text = "Print To";
            // 
            // rdPrinter
            // 
            this.rdPrinter.AutoSize = true;
            this.rdPrinter.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rdPrinter.Location = new System.Drawing.Point(178, 15);
            this.rdPrinter.Name = "rdPrinter";
            this.rdPrinter.Size = new System.Drawing.Size(63, 17);
            this.rdPrinter.TabIndex = 2;
            this.rdPrinter.TabStop = true;
            this.rdPrinter.Text = "Printer";
            this.rdPrinter.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdPrinter.UseVisualStyleBackColor = true;
            this.rdPrinter.Visible = false;
            this.rdPrinter.CheckedChanged += new System.EventHandler(this.rdPrinter_CheckedChanged);
            // 
            // rdFile
            // 
            this.rdFile.AutoSize = true;
            this.rdFile.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rdFile.Location = new System.Drawing.Point(107, 15);
            this.rdFile.Name = "rdFile";
            this.rdFile.Size = new System.Drawing.Size(44, 17);
            this.rdFile.TabIndex = 1;
            this.rdFile.TabStop = true;
            this.rdFile.Text = "File";
            this.rdFile.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdFile.UseVisualStyleBackColor = true;
            this.rdFile.CheckedChanged += new System.EventHandler(this.rdFile_CheckedChanged);
            // 
            // rdWindow
            // 
            this.rdWindow.AutoSize = true;
            this.rdWindow.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.rdWindow.Location = new System.Drawing.Point(11, 15);
            this.rdWindow.Name = "rdWindow";
            this.rdWindow.Size = new System.Drawing.Size(69, 17);
            this.rdWindow.TabIndex = 0;
            this.rdWindow.TabStop = true;
            this.rdWindow.Text = "Window";
            this.rdWindow.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.rdWindow.UseVisualStyleBackColor = true;
            this.rdWindow.CheckedChanged += new System.EventHandler(this.rdWindow_CheckedChanged);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.CheckFileExists = false;
            this.saveFileDialog1.DefaultExt = "txt";
            this.saveFileDialog1.DereferenceLinks = false;
            this.saveFileDialog1.Filter = "txt files (*.txt)|*.txt";
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.Title = "Save Report";
            // 
            // txtSecurityID
            // 
            this.txtSecurityID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecurityID.Location = new System.Drawing.Point(130, 165);
            this.txtSecurityID.Name = "txtSecurityID";
            this.txtSecurityID.Size = new System.Drawing.Size(149, 20);
            this.txtSecurityID.TabIndex = 145;
            this.txtSecurityID.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSecurityID_MouseDoubleClick);
            // 
            // lblSecurityID
            // 
            this.lblSecurityID.AutoSize = true;
            this.lblSecurityID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecurityID.Location = new System.Drawing.Point(45, 169);
            this.lblSecurityID.Name = "lblSecurityID";
            this.lblSecurityID.Size = new System.Drawing.Size(72, 13);
            this.lblSecurityID.TabIndex = 146;
            this.lblSecurityID.Text = "Security ID";
            // 
            // lblClientID
            // 
            this.lblClientID.AutoSize = true;
            this.lblClientID.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientID.Location = new System.Drawing.Point(59, 143);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(58, 13);
            this.lblClientID.TabIndex = 147;
            this.lblClientID.Text = "Client ID";
            // 
            // frmTradesDone
            // 
            this.AcceptButton = this.btnShow;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(282, 435);
            this.Controls.Add(this.lblClientID);
            this.Controls.Add(this.lblSecurityID);
            this.Controls.Add(this.txtSecurityID);
            this.Controls.Add(this.grpPrintTo);
            this.Controls.Add(this.txtRemoteClient);
            this.Controls.Add(this.chkRemoteClient);
            this.Controls.Add(this.cboDate);
            this.Controls.Add(this.dtpPTToTime);
            this.Controls.Add(this.dtpPTFromTime);
            this.Controls.Add(this.lblPTToTime);
            this.Controls.Add(this.lblPTFromtime);
            this.Controls.Add(this.lblExpDate);
            this.Controls.Add(this.lblorderstatus);
            this.Controls.Add(this.cboOrderStatus);
            this.Controls.Add(this.lblReportType);
            this.Controls.Add(this.cboReportType);
            this.Controls.Add(this.lblBookType);
            this.Controls.Add(this.cboBookType);
            this.Controls.Add(this.lblSortBy);
            this.Controls.Add(this.cboSortBy);
            this.Controls.Add(this.lblSegment);
            this.Controls.Add(this.cboSegment);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.gbExchange);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.tvSelect);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTradesDone";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "frmTradesDone";
            this.Load += new System.EventHandler(this.frmTradesDone_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTradesDone_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmTradesDone_FormClosed);
            this.gbExchange.ResumeLayout(false);
            this.gbExchange.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpPrintTo.ResumeLayout(false);
            this.grpPrintTo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
