namespace EvtaNo.BNCSUI
{
    partial class frmAddMulSecurity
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
            this.lblExchId = new System.Windows.Forms.Label();
            this.cboExchId = new System.Windows.Forms.ComboBox();
            this.lblMktType = new System.Windows.Forms.Label();
            this.cboMktType = new System.Windows.Forms.ComboBox();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.cboInstType = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.lblExpdt1 = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblOptType = new System.Windows.Forms.Label();
            this.cboOpType = new System.Windows.Forms.ComboBox();
            this.dgvSelect = new System.Windows.Forms.DataGridView();
            this.dgvSelected = new System.Windows.Forms.DataGridView();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnRemAll = new System.Windows.Forms.Button();
            this.btnAddAll = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.gbFuture = new System.Windows.Forms.GroupBox();
            this.chkFarFt = new System.Windows.Forms.CheckBox();
            this.chkNextFt = new System.Windows.Forms.CheckBox();
            this.chkNearFt = new System.Windows.Forms.CheckBox();
            this.txtexpdate2 = new System.Windows.Forms.TextBox();
            this.txtexpdate1 = new System.Windows.Forms.TextBox();
            this.lblexpdt2 = new System.Windows.Forms.Label();
            this.txtexpdt1 = new System.Windows.Forms.DateTimePicker();
            this.txtexpdt2 = new System.Windows.Forms.DateTimePicker();
            this.numStrikePrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.NumericUpDownEx();
            this.cboExpiryDate = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelected)).BeginInit();
            this.gbFuture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStrikePrice)).BeginInit();
            this.SuspendLayout();
            // 
            // lblExchId
            // 
            this.lblExchId.AutoSize = true;
            this.lblExchId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchId.Location = new System.Drawing.Point(4, -1);
            this.lblExchId.Name = "lblExchId";
            this.lblExchId.Size = new System.Drawing.Size(62, 13);
            this.lblExchId.TabIndex = 0;
            this.lblExchId.Text = "Exchange";
            // 
            // cboExchId
            // 
            this.cboExchId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchId.FormattingEnabled = true;
            this.cboExchId.Location = new System.Drawing.Point(4, 15);
            this.cboExchId.Name = "cboExchId";
            this.cboExchId.Size = new System.Drawing.Size(68, 21);
            this.cboExchId.TabIndex = 1;
            this.cboExchId.SelectedIndexChanged += new System.EventHandler(this.cboExchId_SelectedIndexChanged);
            // 
            // lblMktType
            // 
            this.lblMktType.AutoSize = true;
            this.lblMktType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMktType.Location = new System.Drawing.Point(4, 38);
            this.lblMktType.Name = "lblMktType";
            this.lblMktType.Size = new System.Drawing.Size(27, 13);
            this.lblMktType.TabIndex = 99;
            this.lblMktType.Text = "Mkt";
            // 
            // cboMktType
            // 
            this.cboMktType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMktType.FormattingEnabled = true;
            this.cboMktType.Location = new System.Drawing.Point(4, 54);
            this.cboMktType.Name = "cboMktType";
            this.cboMktType.Size = new System.Drawing.Size(51, 21);
            this.cboMktType.TabIndex = 5;
            this.cboMktType.SelectedIndexChanged += new System.EventHandler(this.cboMktType_SelectedIndexChanged);
            // 
            // lblInstrument
            // 
            this.lblInstrument.AutoSize = true;
            this.lblInstrument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstrument.Location = new System.Drawing.Point(61, 38);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(70, 13);
            this.lblInstrument.TabIndex = 45;
            this.lblInstrument.Text = "Instrument";
            // 
            // cboInstType
            // 
            this.cboInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstType.FormattingEnabled = true;
            this.cboInstType.Location = new System.Drawing.Point(61, 54);
            this.cboInstType.Name = "cboInstType";
            this.cboInstType.Size = new System.Drawing.Size(87, 21);
            this.cboInstType.TabIndex = 6;
            this.cboInstType.SelectedIndexChanged += new System.EventHandler(this.cboInstType_SelectedIndexChanged);
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(154, 38);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.TabIndex = 56;
            this.lblSymbol.Text = "Symbol";
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(154, 54);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(91, 21);
            this.txtSymbol.TabIndex = 7;
            this.txtSymbol.TextChanged += new System.EventHandler(this.txtSymbol_TextChanged);
            this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
            // 
            // lblExpdt1
            // 
            this.lblExpdt1.AutoSize = true;
            this.lblExpdt1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpdt1.Location = new System.Drawing.Point(251, 38);
            this.lblExpdt1.Name = "lblExpdt1";
            this.lblExpdt1.Size = new System.Drawing.Size(43, 13);
            this.lblExpdt1.TabIndex = 67;
            this.lblExpdt1.Text = "Expiry";
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStrikePrice.Location = new System.Drawing.Point(377, 38);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(64, 13);
            this.lblStrikePrice.TabIndex = 87;
            this.lblStrikePrice.Text = "StikePrice";
            // 
            // lblOptType
            // 
            this.lblOptType.AutoSize = true;
            this.lblOptType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptType.Location = new System.Drawing.Point(470, 38);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(44, 13);
            this.lblOptType.TabIndex = 89;
            this.lblOptType.Text = "Option";
            // 
            // cboOpType
            // 
            this.cboOpType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpType.Enabled = false;
            this.cboOpType.FormattingEnabled = true;
            this.cboOpType.Location = new System.Drawing.Point(470, 54);
            this.cboOpType.Name = "cboOpType";
            this.cboOpType.Size = new System.Drawing.Size(53, 21);
            this.cboOpType.TabIndex = 10;
            // 
            // dgvSelect
            // 
            this.dgvSelect.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelect.Location = new System.Drawing.Point(4, 81);
            this.dgvSelect.Name = "dgvSelect";
            this.dgvSelect.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSelect.Size = new System.Drawing.Size(342, 131);
            this.dgvSelect.TabIndex = 45;
            // 
            // dgvSelected
            // 
            this.dgvSelected.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelected.Location = new System.Drawing.Point(445, 82);
            this.dgvSelected.Name = "dgvSelected";
            this.dgvSelected.Size = new System.Drawing.Size(342, 130);
            this.dgvSelected.TabIndex = 67;
            this.dgvSelected.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dgvSelected_RowsAdded);
            this.dgvSelected.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvSelected_RowsRemoved);
            // 
            // btnRemove
            // 
            this.btnRemove.Enabled = false;
            this.btnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemove.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemove.Location = new System.Drawing.Point(354, 150);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(85, 24);
            this.btnRemove.TabIndex = 15;
            this.btnRemove.Text = "Remove <";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnRemAll
            // 
            this.btnRemAll.Enabled = false;
            this.btnRemAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRemAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRemAll.Location = new System.Drawing.Point(354, 180);
            this.btnRemAll.Name = "btnRemAll";
            this.btnRemAll.Size = new System.Drawing.Size(85, 24);
            this.btnRemAll.TabIndex = 16;
            this.btnRemAll.Text = "Rem All <<";
            this.btnRemAll.UseVisualStyleBackColor = true;
            this.btnRemAll.Click += new System.EventHandler(this.btnRemAll_Click);
            // 
            // btnAddAll
            // 
            this.btnAddAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddAll.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddAll.Location = new System.Drawing.Point(354, 120);
            this.btnAddAll.Name = "btnAddAll";
            this.btnAddAll.Size = new System.Drawing.Size(85, 24);
            this.btnAddAll.TabIndex = 14;
            this.btnAddAll.Text = "Add All >>";
            this.btnAddAll.UseVisualStyleBackColor = true;
            this.btnAddAll.Click += new System.EventHandler(this.btnAddAll_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(354, 90);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 24);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "Add >";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(638, 53);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(90, 23);
            this.btnSearch.TabIndex = 12;
            this.btnSearch.Text = "Search";
            this.btnSearch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOk.Location = new System.Drawing.Point(601, 216);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 23);
            this.btnOk.TabIndex = 17;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(697, 216);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 23);
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click_1);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(4, 216);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(591, 23);
            this.lblErrMsg.TabIndex = 62;
            // 
            // gbFuture
            // 
            this.gbFuture.Controls.Add(this.chkFarFt);
            this.gbFuture.Controls.Add(this.chkNextFt);
            this.gbFuture.Controls.Add(this.chkNearFt);
            this.gbFuture.Location = new System.Drawing.Point(78, -1);
            this.gbFuture.Name = "gbFuture";
            this.gbFuture.Size = new System.Drawing.Size(293, 37);
            this.gbFuture.TabIndex = 2;
            this.gbFuture.TabStop = false;
            // 
            // chkFarFt
            // 
            this.chkFarFt.AutoSize = true;
            this.chkFarFt.Location = new System.Drawing.Point(203, 13);
            this.chkFarFt.Name = "chkFarFt";
            this.chkFarFt.Size = new System.Drawing.Size(84, 17);
            this.chkFarFt.TabIndex = 4;
            this.chkFarFt.Text = "Far Future";
            this.chkFarFt.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkFarFt.UseVisualStyleBackColor = true;
            this.chkFarFt.CheckedChanged += new System.EventHandler(this.chkFarFt_CheckedChanged);
            // 
            // chkNextFt
            // 
            this.chkNextFt.AutoSize = true;
            this.chkNextFt.Location = new System.Drawing.Point(105, 14);
            this.chkNextFt.Name = "chkNextFt";
            this.chkNextFt.Size = new System.Drawing.Size(92, 17);
            this.chkNextFt.TabIndex = 3;
            this.chkNextFt.Text = "Next Future";
            this.chkNextFt.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkNextFt.UseVisualStyleBackColor = true;
            this.chkNextFt.CheckedChanged += new System.EventHandler(this.chkNextFt_CheckedChanged);
            // 
            // chkNearFt
            // 
            this.chkNearFt.AutoSize = true;
            this.chkNearFt.Location = new System.Drawing.Point(6, 14);
            this.chkNearFt.Name = "chkNearFt";
            this.chkNearFt.Size = new System.Drawing.Size(93, 17);
            this.chkNearFt.TabIndex = 2;
            this.chkNearFt.Text = "Near Future";
            this.chkNearFt.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkNearFt.UseVisualStyleBackColor = true;
            this.chkNearFt.CheckedChanged += new System.EventHandler(this.chkNearFt_CheckedChanged);
            // 
            // txtexpdate2
            // 
            this.txtexpdate2.Enabled = false;
            this.txtexpdate2.Location = new System.Drawing.Point(386, 10);
            this.txtexpdate2.Name = "txtexpdate2";
            this.txtexpdate2.Size = new System.Drawing.Size(103, 21);
            this.txtexpdate2.TabIndex = 11;
            this.txtexpdate2.Visible = false;
            // 
            // txtexpdate1
            // 
            this.txtexpdate1.Enabled = false;
            this.txtexpdate1.Location = new System.Drawing.Point(640, 9);
            this.txtexpdate1.Name = "txtexpdate1";
            this.txtexpdate1.Size = new System.Drawing.Size(95, 21);
            this.txtexpdate1.TabIndex = 8;
            this.txtexpdate1.Visible = false;
            // 
            // lblexpdt2
            // 
            this.lblexpdt2.AutoSize = true;
            this.lblexpdt2.Location = new System.Drawing.Point(529, 38);
            this.lblexpdt2.Name = "lblexpdt2";
            this.lblexpdt2.Size = new System.Drawing.Size(54, 13);
            this.lblexpdt2.TabIndex = 45;
            this.lblexpdt2.Text = "Expiry 2";
            this.lblexpdt2.Visible = false;
            // 
            // txtexpdt1
            // 
            this.txtexpdt1.CalendarFont = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtexpdt1.CustomFormat = "dd MMM yyyy";
            this.txtexpdt1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtexpdt1.Location = new System.Drawing.Point(539, 7);
            this.txtexpdt1.Name = "txtexpdt1";
            this.txtexpdt1.Size = new System.Drawing.Size(95, 21);
            this.txtexpdt1.TabIndex = 100;
            this.txtexpdt1.Visible = false;
            // 
            // txtexpdt2
            // 
            this.txtexpdt2.CustomFormat = "dd MMM yyyy";
            this.txtexpdt2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.txtexpdt2.Location = new System.Drawing.Point(529, 55);
            this.txtexpdt2.Name = "txtexpdt2";
            this.txtexpdt2.Size = new System.Drawing.Size(95, 21);
            this.txtexpdt2.TabIndex = 101;
            this.txtexpdt2.Visible = false;
            // 
            // numStrikePrice
            // 
            this.numStrikePrice.CharLength = 14;
            this.numStrikePrice.DecimalPlaces = 2;
            this.numStrikePrice.Enabled = false;
            this.numStrikePrice.Location = new System.Drawing.Point(377, 54);
            this.numStrikePrice.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numStrikePrice.Name = "numStrikePrice";
            this.numStrikePrice.Size = new System.Drawing.Size(87, 21);
            this.numStrikePrice.TabIndex = 9;
            // 
            // cboExpiryDate
            // 
            this.cboExpiryDate.FormattingEnabled = true;
            this.cboExpiryDate.Location = new System.Drawing.Point(250, 53);
            this.cboExpiryDate.Name = "cboExpiryDate";
            this.cboExpiryDate.Size = new System.Drawing.Size(121, 21);
            this.cboExpiryDate.TabIndex = 8;
            // 
            // frmAddMulSecurity
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(789, 241);
            this.ControlBox = false;
            this.Controls.Add(this.cboExpiryDate);
            this.Controls.Add(this.txtexpdt2);
            this.Controls.Add(this.txtexpdt1);
            this.Controls.Add(this.txtexpdate1);
            this.Controls.Add(this.txtexpdate2);
            this.Controls.Add(this.gbFuture);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnAddAll);
            this.Controls.Add(this.btnRemAll);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.numStrikePrice);
            this.Controls.Add(this.dgvSelected);
            this.Controls.Add(this.dgvSelect);
            this.Controls.Add(this.cboOpType);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.cboInstType);
            this.Controls.Add(this.cboMktType);
            this.Controls.Add(this.cboExchId);
            this.Controls.Add(this.lblexpdt2);
            this.Controls.Add(this.lblOptType);
            this.Controls.Add(this.lblStrikePrice);
            this.Controls.Add(this.lblExpdt1);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.lblInstrument);
            this.Controls.Add(this.lblMktType);
            this.Controls.Add(this.lblExchId);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddMulSecurity";
            this.ShowInTaskbar = false;
            this.Text = "Add Multiple Security";
            this.Load += new System.EventHandler(this.frmAddMulSecurity_Load);
            this.Activated += new System.EventHandler(this.frmAddMulSecurity_Activated);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmAddMulSecurity_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelected)).EndInit();
            this.gbFuture.ResumeLayout(false);
            this.gbFuture.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numStrikePrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblExchId;
        private System.Windows.Forms.ComboBox cboExchId;
        private System.Windows.Forms.Label lblMktType;
        private System.Windows.Forms.ComboBox cboMktType;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.ComboBox cboInstType;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblExpdt1;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.ComboBox cboOpType;
        private System.Windows.Forms.DataGridView dgvSelect;
        private System.Windows.Forms.DataGridView dgvSelected;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.NumericUpDownEx numStrikePrice;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnRemAll;
        private System.Windows.Forms.Button btnAddAll;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.GroupBox gbFuture;
        private System.Windows.Forms.CheckBox chkFarFt;
        private System.Windows.Forms.CheckBox chkNextFt;
        private System.Windows.Forms.CheckBox chkNearFt;
        private System.Windows.Forms.TextBox txtexpdate2;
        private System.Windows.Forms.TextBox txtexpdate1;
        private System.Windows.Forms.Label lblexpdt2;
        private System.Windows.Forms.DateTimePicker txtexpdt1;
        private System.Windows.Forms.DateTimePicker txtexpdt2;
        private System.Windows.Forms.ComboBox cboExpiryDate;
        public System.Windows.Forms.TextBox txtSymbol;
    }
}
