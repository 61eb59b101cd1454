namespace EvtaNo.BNCSUI
{
    partial class frmCostOfCarry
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
            this.btnCalculate = new System.Windows.Forms.Button();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.lblExhange = new System.Windows.Forms.Label();
            this.grpDetails = new System.Windows.Forms.GroupBox();
            this.chkUserInput = new System.Windows.Forms.CheckBox();
            this.chkPercentCOC = new System.Windows.Forms.CheckBox();
            this.txtCOC = new System.Windows.Forms.TextBox();
            this.txtRiskFreeRate = new System.Windows.Forms.TextBox();
            this.txtFuturePrice = new System.Windows.Forms.TextBox();
            this.txtSpotPrice = new System.Windows.Forms.TextBox();
            this.txtBrokerage = new System.Windows.Forms.TextBox();
            this.txtTransactionCost = new System.Windows.Forms.TextBox();
            this.txtDaysToDividendExpiry = new System.Windows.Forms.TextBox();
            this.txtDividend = new System.Windows.Forms.TextBox();
            this.txtDaysToExpiry = new System.Windows.Forms.TextBox();
            this.txtExpiryDt = new System.Windows.Forms.TextBox();
            this.lblPercentCOC = new System.Windows.Forms.Label();
            this.chkRetain = new System.Windows.Forms.CheckBox();
            this.lblCOC = new System.Windows.Forms.Label();
            this.lblRiskFreeRate = new System.Windows.Forms.Label();
            this.lblFuturePrice = new System.Windows.Forms.Label();
            this.lblSpotPrice = new System.Windows.Forms.Label();
            this.lblBrokerage = new System.Windows.Forms.Label();
            this.lblTransactionCost = new System.Windows.Forms.Label();
            this.lblDaysDividendExpiry = new System.Windows.Forms.Label();
            this.lblDividend = new System.Windows.Forms.Label();
            this.lblDaysToExpiry = new System.Windows.Forms.Label();
            this.lblExpiryDt = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.fpsDetails = new FarPoint.Win.Spread.FpSpread();
            this.fpsDetails_Sheet = new FarPoint.Win.Spread.SheetView();
            this.lblErrorMsg1 = new System.Windows.Forms.Label();
            this.grpDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDetails_Sheet)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCalculate
            // 
            this.btnCalculate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCalculate.Location = new System.Drawing.Point(513, 98);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(70, 23);
            this.btnCalculate.TabIndex = 3;
            this.btnCalculate.Text = "&Calculate";
            this.btnCalculate.UseVisualStyleBackColor = true;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click);
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(186, 26);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(133, 21);
            this.txtSymbol.TabIndex = 5;
            this.txtSymbol.DoubleClick += new System.EventHandler(this.txtSymbol_DoubleClick);
            this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
            this.txtSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            // 
            // cboInstrument
            // 
            this.cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Location = new System.Drawing.Point(89, 26);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.Size = new System.Drawing.Size(91, 21);
            this.cboInstrument.TabIndex = 3;
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(8, 26);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(75, 21);
            this.cboExchange.TabIndex = 1;
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(186, 11);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.TabIndex = 4;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblInstrument
            // 
            this.lblInstrument.AutoSize = true;
            this.lblInstrument.ForeColor = System.Drawing.Color.Black;
            this.lblInstrument.Location = new System.Drawing.Point(89, 11);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(70, 13);
            this.lblInstrument.TabIndex = 2;
            this.lblInstrument.Text = "Instrument";
            // 
            // lblExhange
            // 
            this.lblExhange.AutoSize = true;
            this.lblExhange.ForeColor = System.Drawing.Color.Black;
            this.lblExhange.Location = new System.Drawing.Point(8, 11);
            this.lblExhange.Name = "lblExhange";
            this.lblExhange.Size = new System.Drawing.Size(62, 13);
            this.lblExhange.TabIndex = 0;
            this.lblExhange.Text = "Exchange";
            // 
            // grpDetails
            // 
            this.grpDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpDetails.Controls.Add(this.chkUserInput);
            this.grpDetails.Controls.Add(this.chkPercentCOC);
            this.grpDetails.Controls.Add(this.txtCOC);
            this.grpDetails.Controls.Add(this.txtRiskFreeRate);
            this.grpDetails.Controls.Add(this.txtFuturePrice);
            this.grpDetails.Controls.Add(this.txtSpotPrice);
            this.grpDetails.Controls.Add(this.txtBrokerage);
            this.grpDetails.Controls.Add(this.txtTransactionCost);
            this.grpDetails.Controls.Add(this.txtDaysToDividendExpiry);
            this.grpDetails.Controls.Add(this.txtDividend);
            this.grpDetails.Controls.Add(this.txtDaysToExpiry);
            this.grpDetails.Controls.Add(this.txtExpiryDt);
            this.grpDetails.Controls.Add(this.cboExchange);
            this.grpDetails.Controls.Add(this.cboInstrument);
            this.grpDetails.Controls.Add(this.txtSymbol);
            this.grpDetails.Controls.Add(this.lblPercentCOC);
            this.grpDetails.Controls.Add(this.chkRetain);
            this.grpDetails.Controls.Add(this.lblCOC);
            this.grpDetails.Controls.Add(this.lblRiskFreeRate);
            this.grpDetails.Controls.Add(this.lblFuturePrice);
            this.grpDetails.Controls.Add(this.lblSpotPrice);
            this.grpDetails.Controls.Add(this.lblBrokerage);
            this.grpDetails.Controls.Add(this.lblTransactionCost);
            this.grpDetails.Controls.Add(this.lblDaysDividendExpiry);
            this.grpDetails.Controls.Add(this.lblDividend);
            this.grpDetails.Controls.Add(this.lblDaysToExpiry);
            this.grpDetails.Controls.Add(this.lblExhange);
            this.grpDetails.Controls.Add(this.lblInstrument);
            this.grpDetails.Controls.Add(this.lblSymbol);
            this.grpDetails.Controls.Add(this.lblExpiryDt);
            this.grpDetails.Location = new System.Drawing.Point(4, -2);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(655, 97);
            this.grpDetails.TabIndex = 0;
            this.grpDetails.TabStop = false;
            // 
            // chkUserInput
            // 
            this.chkUserInput.AutoSize = true;
            this.chkUserInput.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkUserInput.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUserInput.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkUserInput.Location = new System.Drawing.Point(509, 29);
            this.chkUserInput.Name = "chkUserInput";
            this.chkUserInput.Size = new System.Drawing.Size(15, 14);
            this.chkUserInput.TabIndex = 10;
            this.chkUserInput.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkUserInput.UseVisualStyleBackColor = true;
            this.chkUserInput.CheckedChanged += new System.EventHandler(this.chkUserInput_CheckedChanged);
            // 
            // chkPercentCOC
            // 
            this.chkPercentCOC.AutoSize = true;
            this.chkPercentCOC.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkPercentCOC.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPercentCOC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPercentCOC.Location = new System.Drawing.Point(509, 71);
            this.chkPercentCOC.Name = "chkPercentCOC";
            this.chkPercentCOC.Size = new System.Drawing.Size(15, 14);
            this.chkPercentCOC.TabIndex = 27;
            this.chkPercentCOC.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkPercentCOC.UseVisualStyleBackColor = true;
            this.chkPercentCOC.CheckedChanged += new System.EventHandler(this.chkPercentCOC_CheckedChanged);
            // 
            // txtCOC
            // 
            this.txtCOC.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCOC.Location = new System.Drawing.Point(530, 68);
            this.txtCOC.Name = "txtCOC";
            this.txtCOC.Size = new System.Drawing.Size(118, 21);
            this.txtCOC.TabIndex = 29;
            this.txtCOC.TextChanged += new System.EventHandler(this.txtCOC_TextChanged);
            this.txtCOC.Leave += new System.EventHandler(this.txtCOC_Leave);
            this.txtCOC.Enter += new System.EventHandler(this.txtCOC_Enter);
            // 
            // txtRiskFreeRate
            // 
            this.txtRiskFreeRate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtRiskFreeRate.Location = new System.Drawing.Point(8, 68);
            this.txtRiskFreeRate.Name = "txtRiskFreeRate";
            this.txtRiskFreeRate.Size = new System.Drawing.Size(75, 21);
            this.txtRiskFreeRate.TabIndex = 16;
            this.txtRiskFreeRate.Leave += new System.EventHandler(this.txtRiskFreeRate_Leave);
            this.txtRiskFreeRate.Enter += new System.EventHandler(this.txtRiskFreeRate_Enter);
            // 
            // txtFuturePrice
            // 
            this.txtFuturePrice.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtFuturePrice.Location = new System.Drawing.Point(93, 68);
            this.txtFuturePrice.Name = "txtFuturePrice";
            this.txtFuturePrice.Size = new System.Drawing.Size(75, 21);
            this.txtFuturePrice.TabIndex = 18;
            this.txtFuturePrice.Enter += new System.EventHandler(this.txtFuturePrice_Enter);
            // 
            // txtSpotPrice
            // 
            this.txtSpotPrice.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSpotPrice.Location = new System.Drawing.Point(178, 68);
            this.txtSpotPrice.Name = "txtSpotPrice";
            this.txtSpotPrice.Size = new System.Drawing.Size(75, 21);
            this.txtSpotPrice.TabIndex = 20;
            this.txtSpotPrice.Leave += new System.EventHandler(this.txtSpotPrice_Leave);
            this.txtSpotPrice.Enter += new System.EventHandler(this.txtSpotPrice_Enter);
            // 
            // txtBrokerage
            // 
            this.txtBrokerage.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBrokerage.Location = new System.Drawing.Point(263, 68);
            this.txtBrokerage.Name = "txtBrokerage";
            this.txtBrokerage.Size = new System.Drawing.Size(75, 21);
            this.txtBrokerage.TabIndex = 22;
            this.txtBrokerage.Enter += new System.EventHandler(this.txtBrokerage_Enter);
            // 
            // txtTransactionCost
            // 
            this.txtTransactionCost.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTransactionCost.Location = new System.Drawing.Point(348, 68);
            this.txtTransactionCost.Name = "txtTransactionCost";
            this.txtTransactionCost.Size = new System.Drawing.Size(75, 21);
            this.txtTransactionCost.TabIndex = 24;
            this.txtTransactionCost.Enter += new System.EventHandler(this.txtTransactionCost_Enter);
            // 
            // txtDaysToDividendExpiry
            // 
            this.txtDaysToDividendExpiry.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDaysToDividendExpiry.Location = new System.Drawing.Point(593, 26);
            this.txtDaysToDividendExpiry.Name = "txtDaysToDividendExpiry";
            this.txtDaysToDividendExpiry.Size = new System.Drawing.Size(57, 21);
            this.txtDaysToDividendExpiry.TabIndex = 14;
            this.txtDaysToDividendExpiry.Enter += new System.EventHandler(this.txtDaysToDividendExpiry_Enter);
            // 
            // txtDividend
            // 
            this.txtDividend.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDividend.Location = new System.Drawing.Point(530, 26);
            this.txtDividend.Name = "txtDividend";
            this.txtDividend.Size = new System.Drawing.Size(57, 21);
            this.txtDividend.TabIndex = 12;
            this.txtDividend.Enter += new System.EventHandler(this.txtDividend_Enter);
            // 
            // txtDaysToExpiry
            // 
            this.txtDaysToExpiry.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDaysToExpiry.Location = new System.Drawing.Point(417, 26);
            this.txtDaysToExpiry.Name = "txtDaysToExpiry";
            this.txtDaysToExpiry.Size = new System.Drawing.Size(86, 21);
            this.txtDaysToExpiry.TabIndex = 9;
            this.txtDaysToExpiry.TextChanged += new System.EventHandler(this.txtDaysToExpiry_TextChanged);
            this.txtDaysToExpiry.Leave += new System.EventHandler(this.txtDaysToExpiry_Leave);
            this.txtDaysToExpiry.Enter += new System.EventHandler(this.txtDaysToExpiry_Enter);
            // 
            // txtExpiryDt
            // 
            this.txtExpiryDt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExpiryDt.Location = new System.Drawing.Point(325, 26);
            this.txtExpiryDt.Name = "txtExpiryDt";
            this.txtExpiryDt.Size = new System.Drawing.Size(86, 21);
            this.txtExpiryDt.TabIndex = 7;
            this.txtExpiryDt.TextChanged += new System.EventHandler(this.txtExpiryDt_TextChanged);
            this.txtExpiryDt.Leave += new System.EventHandler(this.txtExpiryDt_Leave);
            this.txtExpiryDt.Enter += new System.EventHandler(this.txtExpiryDt_Enter);
            // 
            // lblPercentCOC
            // 
            this.lblPercentCOC.AutoSize = true;
            this.lblPercentCOC.Location = new System.Drawing.Point(491, 53);
            this.lblPercentCOC.Name = "lblPercentCOC";
            this.lblPercentCOC.Size = new System.Drawing.Size(50, 13);
            this.lblPercentCOC.TabIndex = 26;
            this.lblPercentCOC.Text = "% COC";
            // 
            // chkRetain
            // 
            this.chkRetain.AutoSize = true;
            this.chkRetain.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkRetain.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRetain.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkRetain.Location = new System.Drawing.Point(441, 70);
            this.chkRetain.Name = "chkRetain";
            this.chkRetain.Size = new System.Drawing.Size(62, 17);
            this.chkRetain.TabIndex = 25;
            this.chkRetain.Text = "Retain";
            this.chkRetain.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkRetain.UseVisualStyleBackColor = true;
            this.chkRetain.CheckedChanged += new System.EventHandler(this.chkRetain_CheckedChanged);
            // 
            // lblCOC
            // 
            this.lblCOC.AutoSize = true;
            this.lblCOC.Location = new System.Drawing.Point(547, 53);
            this.lblCOC.Name = "lblCOC";
            this.lblCOC.Size = new System.Drawing.Size(85, 13);
            this.lblCOC.TabIndex = 28;
            this.lblCOC.Text = "Cost of Carry";
            // 
            // lblRiskFreeRate
            // 
            this.lblRiskFreeRate.AutoSize = true;
            this.lblRiskFreeRate.Location = new System.Drawing.Point(8, 53);
            this.lblRiskFreeRate.Name = "lblRiskFreeRate";
            this.lblRiskFreeRate.Size = new System.Drawing.Size(82, 13);
            this.lblRiskFreeRate.TabIndex = 15;
            this.lblRiskFreeRate.Text = "Interest Rate";
            // 
            // lblFuturePrice
            // 
            this.lblFuturePrice.AutoSize = true;
            this.lblFuturePrice.Location = new System.Drawing.Point(93, 53);
            this.lblFuturePrice.Name = "lblFuturePrice";
            this.lblFuturePrice.Size = new System.Drawing.Size(75, 13);
            this.lblFuturePrice.TabIndex = 17;
            this.lblFuturePrice.Text = "Future Price";
            // 
            // lblSpotPrice
            // 
            this.lblSpotPrice.AutoSize = true;
            this.lblSpotPrice.Location = new System.Drawing.Point(178, 53);
            this.lblSpotPrice.Name = "lblSpotPrice";
            this.lblSpotPrice.Size = new System.Drawing.Size(65, 13);
            this.lblSpotPrice.TabIndex = 19;
            this.lblSpotPrice.Text = "Spot Price";
            // 
            // lblBrokerage
            // 
            this.lblBrokerage.AutoSize = true;
            this.lblBrokerage.Location = new System.Drawing.Point(263, 53);
            this.lblBrokerage.Name = "lblBrokerage";
            this.lblBrokerage.Size = new System.Drawing.Size(67, 13);
            this.lblBrokerage.TabIndex = 21;
            this.lblBrokerage.Text = "Brokerage";
            // 
            // lblTransactionCost
            // 
            this.lblTransactionCost.AutoSize = true;
            this.lblTransactionCost.Location = new System.Drawing.Point(348, 53);
            this.lblTransactionCost.Name = "lblTransactionCost";
            this.lblTransactionCost.Size = new System.Drawing.Size(103, 13);
            this.lblTransactionCost.TabIndex = 23;
            this.lblTransactionCost.Text = "Transaction Cost";
            // 
            // lblDaysDividendExpiry
            // 
            this.lblDaysDividendExpiry.AutoSize = true;
            this.lblDaysDividendExpiry.Location = new System.Drawing.Point(593, 11);
            this.lblDaysDividendExpiry.Name = "lblDaysDividendExpiry";
            this.lblDaysDividendExpiry.Size = new System.Drawing.Size(59, 13);
            this.lblDaysDividendExpiry.TabIndex = 13;
            this.lblDaysDividendExpiry.Text = "Div Days";
            // 
            // lblDividend
            // 
            this.lblDividend.AutoSize = true;
            this.lblDividend.Location = new System.Drawing.Point(530, 11);
            this.lblDividend.Name = "lblDividend";
            this.lblDividend.Size = new System.Drawing.Size(54, 13);
            this.lblDividend.TabIndex = 11;
            this.lblDividend.Text = "Div [Rs]";
            // 
            // lblDaysToExpiry
            // 
            this.lblDaysToExpiry.AutoSize = true;
            this.lblDaysToExpiry.Location = new System.Drawing.Point(417, 11);
            this.lblDaysToExpiry.Name = "lblDaysToExpiry";
            this.lblDaysToExpiry.Size = new System.Drawing.Size(91, 13);
            this.lblDaysToExpiry.TabIndex = 8;
            this.lblDaysToExpiry.Text = "Days to Expiry";
            // 
            // lblExpiryDt
            // 
            this.lblExpiryDt.AutoSize = true;
            this.lblExpiryDt.Location = new System.Drawing.Point(325, 11);
            this.lblExpiryDt.Name = "lblExpiryDt";
            this.lblExpiryDt.Size = new System.Drawing.Size(74, 13);
            this.lblExpiryDt.TabIndex = 6;
            this.lblExpiryDt.Text = "Expiry Date";
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnExit.Location = new System.Drawing.Point(589, 98);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(70, 23);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "&Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnRefresh.Location = new System.Drawing.Point(437, 98);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(70, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // fpsDetails
            // 
            this.fpsDetails.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.String3;
            this.fpsDetails.BackColor = System.Drawing.SystemColors.Control;
            this.fpsDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsDetails.Location = new System.Drawing.Point(4, 124);
            this.fpsDetails.Name = "fpsDetails";
            this.fpsDetails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsDetails_Sheet});
            this.fpsDetails.Size = new System.Drawing.Size(655, 113);
            this.fpsDetails.TabIndex = 5;
            this.fpsDetails.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpsDetails_MouseMove);
            // 
            // fpsDetails_Sheet
            // 
            this.fpsDetails_Sheet.Reset();
            this.fpsDetails_Sheet.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsDetails_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsDetails_Sheet.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, true, true, "ColumnHeaderEnhanced", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpsDetails_Sheet.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsDetails_Sheet.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpsDetails_Sheet.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpsDetails_Sheet.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsDetails_Sheet.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpsDetails_Sheet.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpsDetails_Sheet.DefaultStyle.Parent = "DataAreaDefault";
            this.fpsDetails_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsDetails_Sheet.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsDetails_Sheet.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpsDetails_Sheet.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpsDetails_Sheet.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpsDetails_Sheet.Rows.Default.Height = 18F;
            this.fpsDetails_Sheet.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpsDetails_Sheet.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpsDetails_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblErrorMsg1
            // 
            this.lblErrorMsg1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMsg1.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg1.Location = new System.Drawing.Point(4, 100);
            this.lblErrorMsg1.Name = "lblErrorMsg1";
            this.lblErrorMsg1.Size = new System.Drawing.Size(427, 18);
            this.lblErrorMsg1.TabIndex = 1;
            // 
            // frmCostOfCarry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(662, 241);
            this.ControlBox = false;
            this.Controls.Add(this.lblErrorMsg1);
            this.Controls.Add(this.fpsDetails);
            this.Controls.Add(this.grpDetails);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnCalculate);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "frmCostOfCarry";
            this.ShowInTaskbar = false;
            this.Text = "frmCostOfCarry";
            this.Load += new System.EventHandler(this.frmCostOfCarry_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmCostOfCarry_FormClosed);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmCostOfCarry_MouseMove);
            this.grpDetails.ResumeLayout(false);
            this.grpDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsDetails_Sheet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnCalculate;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.ComboBox cboInstrument;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.Label lblExhange;
        private System.Windows.Forms.GroupBox grpDetails;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblDaysToExpiry;
        private System.Windows.Forms.TextBox txtDaysToExpiry;
        private System.Windows.Forms.TextBox txtExpiryDt;
        private System.Windows.Forms.Label lblExpiryDt;
        private System.Windows.Forms.TextBox txtCOC;
        private System.Windows.Forms.Label lblCOC;
        private System.Windows.Forms.TextBox txtRiskFreeRate;
        private System.Windows.Forms.Label lblRiskFreeRate;
        private System.Windows.Forms.TextBox txtFuturePrice;
        private System.Windows.Forms.Label lblFuturePrice;
        private System.Windows.Forms.TextBox txtSpotPrice;
        private System.Windows.Forms.Label lblSpotPrice;
        private System.Windows.Forms.TextBox txtBrokerage;
        private System.Windows.Forms.Label lblBrokerage;
        private System.Windows.Forms.TextBox txtTransactionCost;
        private System.Windows.Forms.Label lblTransactionCost;
        private System.Windows.Forms.TextBox txtDaysToDividendExpiry;
        private System.Windows.Forms.Label lblDaysDividendExpiry;
        private System.Windows.Forms.TextBox txtDividend;
        private System.Windows.Forms.Label lblDividend;
        private System.Windows.Forms.CheckBox chkUserInput;
        private System.Windows.Forms.CheckBox chkPercentCOC;
        private System.Windows.Forms.CheckBox chkRetain;
        private FarPoint.Win.Spread.FpSpread fpsDetails;
        private FarPoint.Win.Spread.SheetView fpsDetails_Sheet;
        private System.Windows.Forms.Label lblPercentCOC;
        private System.Windows.Forms.Label lblErrorMsg1;
    }
}
