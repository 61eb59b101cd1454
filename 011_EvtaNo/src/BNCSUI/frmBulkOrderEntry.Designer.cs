namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry
    {


        ///<summary>
        ///Required designer variable.
        ///</summary>
        private System.ComponentModel.IContainer components = null;

        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        ///<param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        ///<summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblExch = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.grpSegment = new System.Windows.Forms.GroupBox();
            this.rdoEquity = new System.Windows.Forms.RadioButton();
            this.rdoBoth = new System.Windows.Forms.RadioButton();
            this.rdoDerivative = new System.Windows.Forms.RadioButton();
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
            this.lblExch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(133)))), ((int)(((byte)(48)))));
            this.lblExch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExch.Location = new System.Drawing.Point(9, 9);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(73, 13);
            this.lblExch.TabIndex = 0;
            this.lblExch.Text = "Exchange : ";
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExchange.Location = new System.Drawing.Point(88, 6);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(56, 22);
            this.cboExchange.TabIndex = 1;
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(133)))), ((int)(((byte)(48)))));
            this.lblBuySell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuySell.Location = new System.Drawing.Point(9, 34);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(49, 13);
            this.lblBuySell.TabIndex = 3;
            this.lblBuySell.Text = "BuySell";
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBuySell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBuySell.Location = new System.Drawing.Point(88, 31);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(56, 22);
            this.cboBuySell.TabIndex = 2;
            // 
            // grpSegment
            // 
            this.grpSegment.Controls.Add(this.rdoEquity);
            this.grpSegment.Controls.Add(this.rdoBoth);
            this.grpSegment.Controls.Add(this.rdoDerivative);
            this.grpSegment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSegment.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpSegment.Location = new System.Drawing.Point(22, 141);
            this.grpSegment.Name = "grpSegment";
            this.grpSegment.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpSegment.Size = new System.Drawing.Size(184, 30);
            this.grpSegment.TabIndex = 44;
            this.grpSegment.TabStop = false;
            this.grpSegment.Text = "Segment";
            this.grpSegment.Visible = false;
            // 
            // rdoEquity
            // 
            this.rdoEquity.BackColor = System.Drawing.Color.Transparent;
            this.rdoEquity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoEquity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoEquity.Location = new System.Drawing.Point(9, 11);
            this.rdoEquity.Name = "rdoEquity";
            this.rdoEquity.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdoEquity.Size = new System.Drawing.Size(57, 16);
            this.rdoEquity.TabIndex = 4;
            this.rdoEquity.Text = "Equity";
            // 
            // rdoBoth
            // 
            this.rdoBoth.AutoSize = true;
            this.rdoBoth.BackColor = System.Drawing.Color.Transparent;
            this.rdoBoth.Checked = true;
            this.rdoBoth.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoBoth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoBoth.Location = new System.Drawing.Point(153, 11);
            this.rdoBoth.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rdoBoth.Name = "rdoBoth";
            this.rdoBoth.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdoBoth.Size = new System.Drawing.Size(48, 16);
            this.rdoBoth.TabIndex = 2;
            this.rdoBoth.TabStop = true;
            this.rdoBoth.Text = "Both";
            // 
            // rdoDerivative
            // 
            this.rdoDerivative.BackColor = System.Drawing.Color.Transparent;
            this.rdoDerivative.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoDerivative.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoDerivative.Location = new System.Drawing.Point(69, 11);
            this.rdoDerivative.Name = "rdoDerivative";
            this.rdoDerivative.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdoDerivative.Size = new System.Drawing.Size(80, 16);
            this.rdoDerivative.TabIndex = 3;
            this.rdoDerivative.Text = "Derivative";
            // 
            // grpSortBy
            // 
            this.grpSortBy.Controls.Add(this.rdoClient);
            this.grpSortBy.Controls.Add(this.rdoSymbol);
            this.grpSortBy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSortBy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grpSortBy.Location = new System.Drawing.Point(444, -1);
            this.grpSortBy.Name = "grpSortBy";
            this.grpSortBy.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grpSortBy.Size = new System.Drawing.Size(176, 52);
            this.grpSortBy.TabIndex = 45;
            this.grpSortBy.TabStop = false;
            this.grpSortBy.Text = "Sort By";
            this.grpSortBy.Visible = false;
            // 
            // rdoClient
            // 
            this.rdoClient.AutoSize = true;
            this.rdoClient.BackColor = System.Drawing.Color.Transparent;
            this.rdoClient.Checked = true;
            this.rdoClient.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoClient.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoClient.Location = new System.Drawing.Point(11, 31);
            this.rdoClient.Name = "rdoClient";
            this.rdoClient.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdoClient.Size = new System.Drawing.Size(57, 17);
            this.rdoClient.TabIndex = 6;
            this.rdoClient.TabStop = true;
            this.rdoClient.Text = "Client";
            this.rdoClient.Visible = false;
            // 
            // rdoSymbol
            // 
            this.rdoSymbol.AutoSize = true;
            this.rdoSymbol.BackColor = System.Drawing.Color.Transparent;
            this.rdoSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdoSymbol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rdoSymbol.Location = new System.Drawing.Point(11, 9);
            this.rdoSymbol.Name = "rdoSymbol";
            this.rdoSymbol.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rdoSymbol.Size = new System.Drawing.Size(63, 17);
            this.rdoSymbol.TabIndex = 4;
            this.rdoSymbol.Text = "Symbol";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(149)))), ((int)(((byte)(237)))));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Image = global::EvtaNo.Properties.Resources.close;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClose.Location = new System.Drawing.Point(973, 6);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(72, 24);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSend
            // 
            this.btnSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(149)))), ((int)(((byte)(237)))));
            this.btnSend.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSend.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSend.Image = global::EvtaNo.Properties.Resources.send;
            this.btnSend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSend.Location = new System.Drawing.Point(888, 6);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(73, 24);
            this.btnSend.TabIndex = 7;
            this.btnSend.Text = "  Send Ord";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(149)))), ((int)(((byte)(237)))));
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Image = global::EvtaNo.Properties.Resources.save1;
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(725, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(73, 24);
            this.btnSave.TabIndex = 6;
            this.btnSave.Text = " Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnOrdCancel
            // 
            this.btnOrdCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(149)))), ((int)(((byte)(237)))));
            this.btnOrdCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnOrdCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOrdCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOrdCancel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOrdCancel.Image = global::EvtaNo.Properties.Resources.delete3;
            this.btnOrdCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrdCancel.Location = new System.Drawing.Point(808, 6);
            this.btnOrdCancel.Name = "btnOrdCancel";
            this.btnOrdCancel.Size = new System.Drawing.Size(74, 24);
            this.btnOrdCancel.TabIndex = 8;
            this.btnOrdCancel.Text = "  Cancel";
            this.btnOrdCancel.UseVisualStyleBackColor = false;
            this.btnOrdCancel.Click += new System.EventHandler(this.btnOrdCancel_Click);
            // 
            // btnOrdModify
            // 
            this.btnOrdModify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(149)))), ((int)(((byte)(237)))));
            this.btnOrdModify.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnOrdModify.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOrdModify.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOrdModify.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOrdModify.Image = global::EvtaNo.Properties.Resources.order11;
            this.btnOrdModify.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOrdModify.Location = new System.Drawing.Point(642, 6);
            this.btnOrdModify.Name = "btnOrdModify";
            this.btnOrdModify.Size = new System.Drawing.Size(73, 24);
            this.btnOrdModify.TabIndex = 5;
            this.btnOrdModify.Text = "  Modify";
            this.btnOrdModify.UseVisualStyleBackColor = false;
            this.btnOrdModify.Click += new System.EventHandler(this.btnOrdModify_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(149)))), ((int)(((byte)(237)))));
            this.btnAdd.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnAdd.Image = global::EvtaNo.Properties.Resources.add;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(561, 6);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(73, 24);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "      Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Visible = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(133)))), ((int)(((byte)(48)))));
            this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.Location = new System.Drawing.Point(1127, 9);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(68, 12);
            this.lblMsg.TabIndex = 48;
            this.lblMsg.Text = "lblMsg";
            this.lblMsg.Visible = false;
            // 
            // fpsBulkOrder
            // 
            this.fpsBulkOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpsBulkOrder.FileName = "fpsOrderBook.xls";
            this.fpsBulkOrder.FileSelectAlert = false;
            this.fpsBulkOrder.FileSelectConfirm = false;
            this.fpsBulkOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsBulkOrder.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fpsBulkOrder.Location = new System.Drawing.Point(7, 62);
            this.fpsBulkOrder.Name = "fpsBulkOrder";
            this.fpsBulkOrder.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsBulkOrder.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsBulkOrder_Sheet1});
            this.fpsBulkOrder.Size = new System.Drawing.Size(1035, 194);
            this.fpsBulkOrder.StartingCellPosition = new System.Drawing.Point(-1, -1);
            this.fpsBulkOrder.TabIndex = 49;
            this.fpsBulkOrder.Text = "fpSpread1";
            this.fpsBulkOrder.EditModeReplace = true;
            // 
            // fpsBulkOrder_Sheet1
            // 
            this.fpsBulkOrder_Sheet1.Reset();
            this.fpsBulkOrder_Sheet1.SheetName = "Sheet1";
            this.fpsBulkOrder_Sheet1.Protect = true;
            // 
            // tmr_portfolio_LTP
            // 
            this.tmr_portfolio_LTP.Interval = 1000;
            this.tmr_portfolio_LTP.Tick += new System.EventHandler(this.tmr_portfolio_LTP_Tick);
            // 
            // cboMktType
            // 
            this.cboMktType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMktType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMktType.Location = new System.Drawing.Point(88, 31);
            this.cboMktType.Name = "cboMktType";
            this.cboMktType.Size = new System.Drawing.Size(56, 21);
            this.cboMktType.TabIndex = 2;
            this.cboMktType.Visible = false;
            // 
            // lblMktType
            // 
            this.lblMktType.AutoSize = true;
            this.lblMktType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(133)))), ((int)(((byte)(48)))));
            this.lblMktType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMktType.Location = new System.Drawing.Point(9, 36);
            this.lblMktType.Name = "lblMktType";
            this.lblMktType.Size = new System.Drawing.Size(71, 15);
            this.lblMktType.TabIndex = 3;
            this.lblMktType.Text = "Mkt Type :";
            this.lblMktType.Visible = false;
            // 
            // cboExchSend
            // 
            this.cboExchSend.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExchSend.Location = new System.Drawing.Point(88, 31);
            this.cboExchSend.Name = "cboExchSend";
            this.cboExchSend.Size = new System.Drawing.Size(56, 22);
            this.cboExchSend.TabIndex = 2;
            this.cboExchSend.Visible = false;
            // 
            // lblExchSend
            // 
            this.lblExchSend.AutoSize = true;
            this.lblExchSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(133)))), ((int)(((byte)(48)))));
            this.lblExchSend.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchSend.Location = new System.Drawing.Point(10, 36);
            this.lblExchSend.Name = "lblExchSend";
            this.lblExchSend.Size = new System.Drawing.Size(65, 16);
            this.lblExchSend.TabIndex = 3;
            this.lblExchSend.Text = "ExchSnd  :";
            this.lblExchSend.Visible = false;
            // 
            // prgBrOrderSent
            // 
            this.prgBrOrderSent.Location = new System.Drawing.Point(292, 257);
            this.prgBrOrderSent.Name = "prgBrOrderSent";
            this.prgBrOrderSent.Size = new System.Drawing.Size(448, 23);
            this.prgBrOrderSent.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.prgBrOrderSent.TabIndex = 50;
            this.prgBrOrderSent.Visible = false;
            // 
            // cboSegment
            // 
            this.cboSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSegment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSegment.Location = new System.Drawing.Point(88, 31);
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new System.Drawing.Size(56, 21);
            this.cboSegment.TabIndex = 2;
            this.cboSegment.Visible = false;
            this.cboSegment.SelectedIndexChanged += new System.EventHandler(this.cboSegment_SelectedIndexChanged);
            // 
            // lblSegment
            // 
            this.lblSegment.AutoSize = true;
            this.lblSegment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(133)))), ((int)(((byte)(48)))));
            this.lblSegment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSegment.Location = new System.Drawing.Point(9, 34);
            this.lblSegment.Name = "lblSegment";
            this.lblSegment.Size = new System.Drawing.Size(68, 13);
            this.lblSegment.TabIndex = 3;
            this.lblSegment.Text = "Segment :";
            this.lblSegment.Visible = false;
            // 
            // lblDpDetails
            // 
            this.lblDpDetails.AutoSize = true;
            this.lblDpDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(133)))), ((int)(((byte)(48)))));
            this.lblDpDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDpDetails.Location = new System.Drawing.Point(156, 53);
            this.lblDpDetails.Name = "lblDpDetails";
            this.lblDpDetails.Size = new System.Drawing.Size(65, 13);
            this.lblDpDetails.TabIndex = 51;
            this.lblDpDetails.Text = "DP Details";
            // 
            // cboDpName
            // 
            this.cboDpName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDpName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDpName.Location = new System.Drawing.Point(228, 12);
            this.cboDpName.Name = "cboDpName";
            this.cboDpName.Size = new System.Drawing.Size(105, 22);
            this.cboDpName.TabIndex = 2;
            this.cboDpName.SelectedIndexChanged += new System.EventHandler(this.cboDP_SelectedIndexChanged);
            // 
            // lblBankxDetals
            // 
            this.lblBankxDetals.AutoSize = true;
            this.lblBankxDetals.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(133)))), ((int)(((byte)(48)))));
            this.lblBankxDetals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankxDetals.Location = new System.Drawing.Point(3, 53);
            this.lblBankxDetals.Name = "lblBankxDetals";
            this.lblBankxDetals.Size = new System.Drawing.Size(93, 13);
            this.lblBankxDetals.TabIndex = 51;
            this.lblBankxDetals.Text = "Bank Details";
            // 
            // btnHold
            // 
            this.btnHold.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(149)))), ((int)(((byte)(237)))));
            this.btnHold.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHold.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnHold.Location = new System.Drawing.Point(716, 35);
            this.btnHold.Name = "btnHold";
            this.btnHold.Size = new System.Drawing.Size(73, 22);
            this.btnHold.TabIndex = 6;
            this.btnHold.Text = "Hold";
            this.btnHold.UseVisualStyleBackColor = false;
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            // 
            // cboBankDetails
            // 
            this.cboBankDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBankDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBankDetails.Location = new System.Drawing.Point(97, 50);
            this.cboBankDetails.Name = "cboBankDetails";
            this.cboBankDetails.Size = new System.Drawing.Size(58, 21);
            this.cboBankDetails.TabIndex = 3;
            this.cboBankDetails.SelectedIndexChanged += new System.EventHandler(this.cboBankDetails_SelectedIndexChanged);
            // 
            // cboBankName
            // 
            this.cboBankName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBankName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboBankName.Location = new System.Drawing.Point(97, 12);
            this.cboBankName.Name = "cboBankName";
            this.cboBankName.Size = new System.Drawing.Size(58, 21);
            this.cboBankName.TabIndex = 2;
            this.cboBankName.SelectedIndexChanged += new System.EventHandler(this.cboBankName_SelectedIndexChanged);
            // 
            // cboDpDetails
            // 
            this.cboDpDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDpDetails.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDpDetails.Location = new System.Drawing.Point(228, 49);
            this.cboDpDetails.Name = "cboDpDetails";
            this.cboDpDetails.Size = new System.Drawing.Size(104, 21);
            this.cboDpDetails.TabIndex = 3;
            this.cboDpDetails.SelectedIndexChanged += new System.EventHandler(this.cboDpDetails_SelectedIndexChanged);
            // 
            // lblDpName
            // 
            this.lblDpName.AutoSize = true;
            this.lblDpName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(133)))), ((int)(((byte)(48)))));
            this.lblDpName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDpName.Location = new System.Drawing.Point(156, 15);
            this.lblDpName.Name = "lblDpName";
            this.lblDpName.Size = new System.Drawing.Size(63, 15);
            this.lblDpName.TabIndex = 0;
            this.lblDpName.Text = "DP Name :";
            // 
            // lblBankName
            // 
            this.lblBankName.AutoSize = true;
            this.lblBankName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(133)))), ((int)(((byte)(48)))));
            this.lblBankName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBankName.Location = new System.Drawing.Point(3, 15);
            this.lblBankName.Name = "lblBankName";
            this.lblBankName.Size = new System.Drawing.Size(76, 15);
            this.lblBankName.TabIndex = 0;
            this.lblBankName.Text = "Bank Name";
            // 
            // pnlBankDp
            // 
            this.pnlBankDp.BackColor = System.Drawing.Color.Transparent;
            this.pnlBankDp.Controls.Add(this.grpDP);
            this.pnlBankDp.Controls.Add(this.grpBank);
            this.pnlBankDp.Controls.Add(this.lblPassword);
            this.pnlBankDp.Controls.Add(this.txtPassword);
            this.pnlBankDp.Location = new System.Drawing.Point(269, 1);
            this.pnlBankDp.Name = "pnlBankDp";
            this.pnlBankDp.Size = new System.Drawing.Size(539, 72);
            this.pnlBankDp.TabIndex = 53;
            // 
            // grpDP
            // 
            this.grpDP.BackColor = System.Drawing.Color.Transparent;
            this.grpDP.Controls.Add(this.lblDpName);
            this.grpDP.Controls.Add(this.cboDpDetails);
            this.grpDP.Controls.Add(this.cboBankDetails);
            this.grpDP.Controls.Add(this.cboBankName);
            this.grpDP.Controls.Add(this.cboDpName);
            this.grpDP.Controls.Add(this.lblDpDetails);
            this.grpDP.Controls.Add(this.lblBankxDetals);
            this.grpDP.Enabled = false;
            this.grpDP.Location = new System.Drawing.Point(256, -7);
            this.grpDP.Name = "grpDP";
            this.grpDP.Size = new System.Drawing.Size(332, 78);
            this.grpDP.TabIndex = 1;
            this.grpDP.TabStop = false;
            this.grpDP.Text = "DP Details";
            // 
            // grpBank
            // 
            this.grpBank.BackColor = System.Drawing.Color.Transparent;
            this.grpBank.Controls.Add(this.lblBankName);
            this.grpBank.Enabled = false;
            this.grpBank.Location = new System.Drawing.Point(41, -7);
            this.grpBank.Name = "grpBank";
            this.grpBank.Size = new System.Drawing.Size(162, 78);
            this.grpBank.TabIndex = 0;
            this.grpBank.TabStop = false;
            this.grpBank.Text = "Bank Details";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(133)))), ((int)(((byte)(48)))));
            this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(656, 42);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(56, 15);
            this.lblPassword.TabIndex = 54;
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.Location = new System.Drawing.Point(711, 39);
            this.txtPassword.MaxLength = 15;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(82, 22);
            this.txtPassword.TabIndex = 2;
            this.txtPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPassword_KeyDown);
            // 
            // tmrResp
            // 
            this.tmrResp.Interval = 8000;
            this.tmrResp.Tick += new System.EventHandler(this.tmrResp_Tick);
            // 
            // cboSettType
            // 
            this.cboSettType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSettType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSettType.Location = new System.Drawing.Point(88, 31);
            this.cboSettType.Name = "cboSettType";
            this.cboSettType.Size = new System.Drawing.Size(56, 21);
            this.cboSettType.TabIndex = 2;
            this.cboSettType.Visible = false;
            // 
            // lblSettType
            // 
            this.lblSettType.AutoSize = true;
            this.lblSettType.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(133)))), ((int)(((byte)(48)))));
            this.lblSettType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSettType.Location = new System.Drawing.Point(8, 32);
            this.lblSettType.Name = "lblSettType";
            this.lblSettType.Size = new System.Drawing.Size(69, 13);
            this.lblSettType.TabIndex = 3;
            this.lblSettType.Text = "Settlement";
            this.lblSettType.Visible = false;
            // 
            // frmBulkOrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(176)))), ((int)(((byte)(76)))));
            this.ClientSize = new System.Drawing.Size(1051, 255);
            this.Controls.Add(this.pnlBankDp);
            this.Controls.Add(this.cboSettType);
            this.Controls.Add(this.lblSettType);
            this.Controls.Add(this.btnHold);
            this.Controls.Add(this.prgBrOrderSent);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnOrdCancel);
            this.Controls.Add(this.btnOrdModify);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.grpSortBy);
            this.Controls.Add(this.grpSegment);
            this.Controls.Add(this.lblBuySell);
            this.Controls.Add(this.cboBuySell);
            this.Controls.Add(this.lblExchSend);
            this.Controls.Add(this.cboExchSend);
            this.Controls.Add(this.lblMktType);
            this.Controls.Add(this.cboMktType);
            this.Controls.Add(this.lblSegment);
            this.Controls.Add(this.cboSegment);
            this.Controls.Add(this.lblExch);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.fpsBulkOrder);
            this.DoubleBuffered = true;
            this.KeyPreview = true;
            this.Name = "frmBulkOrderEntry";
            this.Text = "BulkOrderEntry";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBulkOrderEntry_FormClosing);
            this.Load += new System.EventHandler(this.frmBulkOrderEntry_Load);
            this.Activated += new System.EventHandler(this.frmBulkOrderEntry_Activated);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBulkOrderEntry_KeyDown);
            this.grpSegment.ResumeLayout(false);
            this.grpSortBy.ResumeLayout(false);
            this.grpSortBy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsBulkOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsBulkOrder_Sheet1)).EndInit();
            this.pnlBankDp.ResumeLayout(false);
            this.pnlBankDp.PerformLayout();
            this.grpDP.ResumeLayout(false);
            this.grpDP.PerformLayout();
            this.grpBank.ResumeLayout(false);
            this.grpBank.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.GroupBox grpSegment;
        private System.Windows.Forms.RadioButton rdoEquity;
        private System.Windows.Forms.RadioButton rdoBoth;
        private System.Windows.Forms.RadioButton rdoDerivative;
        private System.Windows.Forms.GroupBox grpSortBy;
        private System.Windows.Forms.RadioButton rdoClient;
        private System.Windows.Forms.RadioButton rdoSymbol;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnOrdCancel;
        private System.Windows.Forms.Button btnOrdModify;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblMsg;
        private FarPoint.Win.Spread.FpSpread fpsBulkOrder;
        private FarPoint.Win.Spread.SheetView fpsBulkOrder_Sheet1;
        private System.Windows.Forms.Timer tmr_portfolio_LTP;
        private System.Windows.Forms.ComboBox cboMktType;
        private System.Windows.Forms.Label lblMktType;
        private System.Windows.Forms.ComboBox cboExchSend;
        private System.Windows.Forms.Label lblExchSend;
        private System.Windows.Forms.ProgressBar prgBrOrderSent;
        private System.Windows.Forms.ComboBox cboSegment;
        private System.Windows.Forms.Label lblSegment;
        private System.Windows.Forms.Label lblDpDetails;
        private System.Windows.Forms.ComboBox cboDpName;
        private System.Windows.Forms.Label lblBankxDetals;
        private System.Windows.Forms.Button btnHold;
        private System.Windows.Forms.ComboBox cboBankDetails;
        private System.Windows.Forms.ComboBox cboBankName;
        private System.Windows.Forms.ComboBox cboDpDetails;
        private System.Windows.Forms.Label lblDpName;
        private System.Windows.Forms.Label lblBankName;
        private System.Windows.Forms.Panel pnlBankDp;
        private System.Windows.Forms.GroupBox grpDP;
        private System.Windows.Forms.GroupBox grpBank;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Timer tmrResp;
        private System.Windows.Forms.ComboBox cboSettType;
        private System.Windows.Forms.Label lblSettType;
    }
}
