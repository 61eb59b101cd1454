namespace EvtaNo.BNCSUI
{
    partial class frmStockDetails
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
            this.fpStockDetails = new FarPoint.Win.Spread.FpSpread();
            this.fpStockDetails_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnBuy = new System.Windows.Forms.Button();
            this.btnSell = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblClientId = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblSegment = new System.Windows.Forms.Label();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.lblSecurityId = new System.Windows.Forms.Label();
            this.lblExprDate = new System.Windows.Forms.Label();
            this.lblStrkPrice = new System.Windows.Forms.Label();
            this.lblOptType = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.cboSegment = new System.Windows.Forms.ComboBox();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.CboOptType = new System.Windows.Forms.ComboBox();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.txtSecurityId = new System.Windows.Forms.TextBox();
            this.txtStrkPrice = new System.Windows.Forms.TextBox();
            this.pnlStkDetl = new System.Windows.Forms.Panel();
            this.dtExpry = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.fpStockDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpStockDetails_Sheet1)).BeginInit();
            this.pnlStkDetl.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpStockDetails
            // 
            this.fpStockDetails.AccessibleDescription = "fpStockDetails, Sheet1, Row 0, Column 0, ";
            this.fpStockDetails.Location = new System.Drawing.Point(0, 0);
            this.fpStockDetails.Name = "fpStockDetails";
            this.fpStockDetails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpStockDetails_Sheet1});
            this.fpStockDetails.Size = new System.Drawing.Size(739, 98);
            this.fpStockDetails.TabIndex = 9;
            this.fpStockDetails.TabStop = false;
            this.fpStockDetails.Advance += new FarPoint.Win.Spread.AdvanceEventHandler(this.fpStockDetails_Advance);
            this.fpStockDetails.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fpStockDetails_KeyDown);
            // 
            // fpStockDetails_Sheet1
            // 
            this.fpStockDetails_Sheet1.Reset();
            this.fpStockDetails_Sheet1.SheetName = "Sheet1";
            this.fpStockDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpStockDetails_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpStockDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(404, 107);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 11;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnBuy
            // 
            this.btnBuy.Location = new System.Drawing.Point(486, 107);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new System.Drawing.Size(75, 23);
            this.btnBuy.TabIndex = 12;
            this.btnBuy.Text = "&Buy";
            this.btnBuy.UseVisualStyleBackColor = true;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnSell
            // 
            this.btnSell.Location = new System.Drawing.Point(572, 107);
            this.btnSell.Name = "btnSell";
            this.btnSell.Size = new System.Drawing.Size(75, 23);
            this.btnSell.TabIndex = 13;
            this.btnSell.Text = "&Sell";
            this.btnSell.UseVisualStyleBackColor = true;
            this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(658, 107);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 14;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Location = new System.Drawing.Point(8, 7);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(42, 13);
            this.lblClientId.TabIndex = 5;
            this.lblClientId.Text = "ClientId";
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(126, 7);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(55, 13);
            this.lblExchange.TabIndex = 6;
            this.lblExchange.Text = "Exchange";
            // 
            // lblSegment
            // 
            this.lblSegment.AutoSize = true;
            this.lblSegment.Location = new System.Drawing.Point(199, 7);
            this.lblSegment.Name = "lblSegment";
            this.lblSegment.Size = new System.Drawing.Size(49, 13);
            this.lblSegment.TabIndex = 7;
            this.lblSegment.Text = "Segment";
            // 
            // lblInstrument
            // 
            this.lblInstrument.AutoSize = true;
            this.lblInstrument.Location = new System.Drawing.Point(283, 7);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(56, 13);
            this.lblInstrument.TabIndex = 8;
            this.lblInstrument.Text = "Instrument";
            // 
            // lblSecurityId
            // 
            this.lblSecurityId.AutoSize = true;
            this.lblSecurityId.Location = new System.Drawing.Point(364, 7);
            this.lblSecurityId.Name = "lblSecurityId";
            this.lblSecurityId.Size = new System.Drawing.Size(54, 13);
            this.lblSecurityId.TabIndex = 9;
            this.lblSecurityId.Text = "SecurityId";
            // 
            // lblExprDate
            // 
            this.lblExprDate.AutoSize = true;
            this.lblExprDate.Location = new System.Drawing.Point(457, 7);
            this.lblExprDate.Name = "lblExprDate";
            this.lblExprDate.Size = new System.Drawing.Size(51, 13);
            this.lblExprDate.TabIndex = 10;
            this.lblExprDate.Text = "ExprDate";
            // 
            // lblStrkPrice
            // 
            this.lblStrkPrice.AutoSize = true;
            this.lblStrkPrice.Location = new System.Drawing.Point(551, 7);
            this.lblStrkPrice.Name = "lblStrkPrice";
            this.lblStrkPrice.Size = new System.Drawing.Size(50, 13);
            this.lblStrkPrice.TabIndex = 11;
            this.lblStrkPrice.Text = "StrkPrice";
            // 
            // lblOptType
            // 
            this.lblOptType.AutoSize = true;
            this.lblOptType.Location = new System.Drawing.Point(646, 7);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(48, 13);
            this.lblOptType.TabIndex = 12;
            this.lblOptType.Text = "OptType";
            // 
            // cboExchange
            // 
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(126, 23);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(55, 21);
            this.cboExchange.TabIndex = 2;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // cboSegment
            // 
            this.cboSegment.FormattingEnabled = true;
            this.cboSegment.Location = new System.Drawing.Point(199, 23);
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new System.Drawing.Size(75, 21);
            this.cboSegment.TabIndex = 3;
            // 
            // cboInstrument
            // 
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Location = new System.Drawing.Point(283, 23);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.Size = new System.Drawing.Size(72, 21);
            this.cboInstrument.TabIndex = 5;
            // 
            // CboOptType
            // 
            this.CboOptType.FormattingEnabled = true;
            this.CboOptType.Location = new System.Drawing.Point(646, 23);
            this.CboOptType.Name = "CboOptType";
            this.CboOptType.Size = new System.Drawing.Size(59, 21);
            this.CboOptType.TabIndex = 9;
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Location = new System.Drawing.Point(8, 23);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(104, 20);
            this.txtClientId.TabIndex = 1;
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            this.txtClientId.DoubleClick += new System.EventHandler(this.txtClientId_DoubleClick);
            this.txtClientId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyUp);
            this.txtClientId.Leave += new System.EventHandler(this.txtClientId_Leave);
            // 
            // txtSecurityId
            // 
            this.txtSecurityId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecurityId.Location = new System.Drawing.Point(364, 23);
            this.txtSecurityId.Name = "txtSecurityId";
            this.txtSecurityId.Size = new System.Drawing.Size(78, 20);
            this.txtSecurityId.TabIndex = 6;
            this.txtSecurityId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSecurityId_KeyDown);
            this.txtSecurityId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSecurityId_KeyUp);
            this.txtSecurityId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSecurityId_MouseDoubleClick);
            // 
            // txtStrkPrice
            // 
            this.txtStrkPrice.Location = new System.Drawing.Point(551, 23);
            this.txtStrkPrice.Name = "txtStrkPrice";
            this.txtStrkPrice.Size = new System.Drawing.Size(75, 20);
            this.txtStrkPrice.TabIndex = 8;
            // 
            // pnlStkDetl
            // 
            this.pnlStkDetl.Controls.Add(this.dtExpry);
            this.pnlStkDetl.Controls.Add(this.txtStrkPrice);
            this.pnlStkDetl.Controls.Add(this.lblOptType);
            this.pnlStkDetl.Controls.Add(this.txtSecurityId);
            this.pnlStkDetl.Controls.Add(this.txtClientId);
            this.pnlStkDetl.Controls.Add(this.CboOptType);
            this.pnlStkDetl.Controls.Add(this.cboInstrument);
            this.pnlStkDetl.Controls.Add(this.cboSegment);
            this.pnlStkDetl.Controls.Add(this.cboExchange);
            this.pnlStkDetl.Controls.Add(this.lblStrkPrice);
            this.pnlStkDetl.Controls.Add(this.lblExprDate);
            this.pnlStkDetl.Controls.Add(this.lblSecurityId);
            this.pnlStkDetl.Controls.Add(this.lblInstrument);
            this.pnlStkDetl.Controls.Add(this.lblSegment);
            this.pnlStkDetl.Controls.Add(this.lblExchange);
            this.pnlStkDetl.Controls.Add(this.lblClientId);
            this.pnlStkDetl.Location = new System.Drawing.Point(0, 4);
            this.pnlStkDetl.Name = "pnlStkDetl";
            this.pnlStkDetl.Size = new System.Drawing.Size(741, 55);
            this.pnlStkDetl.TabIndex = 21;
            // 
            // dtExpry
            // 
            this.dtExpry.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtExpry.CustomFormat = "ddMMMyyy";
            this.dtExpry.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtExpry.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtExpry.Location = new System.Drawing.Point(457, 23);
            this.dtExpry.Name = "dtExpry";
            this.dtExpry.ShowUpDown = true;
            this.dtExpry.Size = new System.Drawing.Size(76, 20);
            this.dtExpry.TabIndex = 7;
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.ForeColor = System.Drawing.Color.Coral;
            this.lblErrMsg.Location = new System.Drawing.Point(10, 107);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(0, 13);
            this.lblErrMsg.TabIndex = 22;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblErrMsg);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnSell);
            this.panel1.Controls.Add(this.btnBuy);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.fpStockDetails);
            this.panel1.Location = new System.Drawing.Point(0, 64);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(741, 144);
            this.panel1.TabIndex = 23;
            // 
            // frmStockDetails
            // 
            this.AcceptButton = this.btnRefresh;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(744, 213);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlStkDetl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStockDetails";
            this.ShowIcon = false;
            this.Text = "Stock Details";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmStockDetails_FormClosed);
            this.ShowInTaskbar = false; // as the Load sets it (GetFormSettings), so Mono does not recreate the window there
            this.Load += new System.EventHandler(this.frmStockDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpStockDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpStockDetails_Sheet1)).EndInit();
            this.pnlStkDetl.ResumeLayout(false);
            this.pnlStkDetl.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpStockDetails;
        private FarPoint.Win.Spread.SheetView fpStockDetails_Sheet1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnBuy;
        private System.Windows.Forms.Button btnSell;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Label lblSegment;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.Label lblSecurityId;
        private System.Windows.Forms.Label lblExprDate;
        private System.Windows.Forms.Label lblStrkPrice;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.ComboBox cboSegment;
        private System.Windows.Forms.ComboBox cboInstrument;
        private System.Windows.Forms.ComboBox CboOptType;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.TextBox txtSecurityId;
        private System.Windows.Forms.TextBox txtStrkPrice;
        private System.Windows.Forms.Panel pnlStkDetl;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtExpry;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Panel panel1;
    }
}
