namespace EvtaNo.BNCSUI
{
    partial class frmSpreadSecList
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
            this.lblExch = new System.Windows.Forms.Label();
            this.lblInst = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblExpDt1 = new System.Windows.Forms.Label();
            this.lblExpDt2 = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblOpt = new System.Windows.Forms.Label();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.cboInst = new System.Windows.Forms.ComboBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtExpDt1 = new System.Windows.Forms.TextBox();
            this.txtExpDt2 = new System.Windows.Forms.TextBox();
            this.txtStrikePrice = new System.Windows.Forms.TextBox();
            this.cboOpt = new System.Windows.Forms.ComboBox();
            this.sprDrvSecuity = new FarPoint.Win.Spread.FpSpread();
            this.sprDrvSecuity_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnNse = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblError = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.sprDrvSecuity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sprDrvSecuity_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblExch
            // 
            this.lblExch.AutoSize = true;
            this.lblExch.Location = new System.Drawing.Point(3, 0);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(34, 13);
            this.lblExch.TabIndex = 0;
            this.lblExch.Text = "Exch";
            // 
            // lblInst
            // 
            this.lblInst.AutoSize = true;
            this.lblInst.Location = new System.Drawing.Point(65, 0);
            this.lblInst.Name = "lblInst";
            this.lblInst.Size = new System.Drawing.Size(70, 13);
            this.lblInst.TabIndex = 1;
            this.lblInst.Text = "Instrument";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(151, 0);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.TabIndex = 2;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblExpDt1
            // 
            this.lblExpDt1.AutoSize = true;
            this.lblExpDt1.Location = new System.Drawing.Point(255, 0);
            this.lblExpDt1.Name = "lblExpDt1";
            this.lblExpDt1.Size = new System.Drawing.Size(85, 13);
            this.lblExpDt1.TabIndex = 3;
            this.lblExpDt1.Text = "Expiry Date 1";
            // 
            // lblExpDt2
            // 
            this.lblExpDt2.AutoSize = true;
            this.lblExpDt2.Location = new System.Drawing.Point(358, 0);
            this.lblExpDt2.Name = "lblExpDt2";
            this.lblExpDt2.Size = new System.Drawing.Size(85, 13);
            this.lblExpDt2.TabIndex = 4;
            this.lblExpDt2.Text = "Expiry Date 2";
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Location = new System.Drawing.Point(458, 0);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(73, 13);
            this.lblStrikePrice.TabIndex = 5;
            this.lblStrikePrice.Text = "Strike Price";
            // 
            // lblOpt
            // 
            this.lblOpt.AutoSize = true;
            this.lblOpt.Location = new System.Drawing.Point(564, 0);
            this.lblOpt.Name = "lblOpt";
            this.lblOpt.Size = new System.Drawing.Size(59, 13);
            this.lblOpt.TabIndex = 6;
            this.lblOpt.Text = "Opt Type";
            // 
            // cboExch
            // 
            this.cboExch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(3, 16);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(56, 21);
            this.cboExch.TabIndex = 7;
            // 
            // cboInst
            // 
            this.cboInst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInst.FormattingEnabled = true;
            this.cboInst.Location = new System.Drawing.Point(65, 16);
            this.cboInst.Name = "cboInst";
            this.cboInst.Size = new System.Drawing.Size(80, 21);
            this.cboInst.TabIndex = 8;
            this.cboInst.SelectedIndexChanged += new System.EventHandler(this.cboInst_SelectedIndexChanged);
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(151, 16);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(98, 21);
            this.txtSymbol.TabIndex = 9;
            this.txtSymbol.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyUp);
            // 
            // txtExpDt1
            // 
            this.txtExpDt1.Location = new System.Drawing.Point(255, 16);
            this.txtExpDt1.Name = "txtExpDt1";
            this.txtExpDt1.Size = new System.Drawing.Size(97, 21);
            this.txtExpDt1.TabIndex = 10;
            // 
            // txtExpDt2
            // 
            this.txtExpDt2.Location = new System.Drawing.Point(358, 16);
            this.txtExpDt2.Name = "txtExpDt2";
            this.txtExpDt2.Size = new System.Drawing.Size(94, 21);
            this.txtExpDt2.TabIndex = 11;
            // 
            // txtStrikePrice
            // 
            this.txtStrikePrice.Location = new System.Drawing.Point(458, 16);
            this.txtStrikePrice.Name = "txtStrikePrice";
            this.txtStrikePrice.Size = new System.Drawing.Size(100, 21);
            this.txtStrikePrice.TabIndex = 12;
            // 
            // cboOpt
            // 
            this.cboOpt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOpt.FormattingEnabled = true;
            this.cboOpt.Location = new System.Drawing.Point(564, 16);
            this.cboOpt.Name = "cboOpt";
            this.cboOpt.Size = new System.Drawing.Size(59, 21);
            this.cboOpt.TabIndex = 13;
            // 
            // sprDrvSecuity
            // 
            this.sprDrvSecuity.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.String3;
            this.sprDrvSecuity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sprDrvSecuity.Location = new System.Drawing.Point(3, 40);
            this.sprDrvSecuity.Name = "sprDrvSecuity";
            this.sprDrvSecuity.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.sprDrvSecuity_Sheet1});
            this.sprDrvSecuity.Size = new System.Drawing.Size(620, 224);
            this.sprDrvSecuity.TabIndex = 14;
            this.sprDrvSecuity.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.sprDrvSecuity_CellDoubleClick);
            this.sprDrvSecuity.DoubleClick += new System.EventHandler(this.sprDrvSecuity_DoubleClick);
            // 
            // sprDrvSecuity_Sheet1
            // 
            this.sprDrvSecuity_Sheet1.Reset();
            this.sprDrvSecuity_Sheet1.SheetName = "Sheet1";
            this.sprDrvSecuity_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.sprDrvSecuity_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.sprDrvSecuity_Sheet1.Rows.Default.Height = 18F;
            this.sprDrvSecuity_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(347, 267);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(87, 23);
            this.btnOk.TabIndex = 15;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnNse
            // 
            this.btnNse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNse.Location = new System.Drawing.Point(441, 267);
            this.btnNse.Name = "btnNse";
            this.btnNse.Size = new System.Drawing.Size(87, 23);
            this.btnNse.TabIndex = 16;
            this.btnNse.Text = "NSE";
            this.btnNse.UseVisualStyleBackColor = true;
            this.btnNse.Click += new System.EventHandler(this.btnNse_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(536, 267);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(87, 23);
            this.btnExit.TabIndex = 17;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(3, 272);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(0, 13);
            this.lblError.TabIndex = 18;
            // 
            // frmSpreadSecList
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(626, 293);
            this.ControlBox = false;
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnNse);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.sprDrvSecuity);
            this.Controls.Add(this.cboOpt);
            this.Controls.Add(this.txtStrikePrice);
            this.Controls.Add(this.txtExpDt2);
            this.Controls.Add(this.txtExpDt1);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.cboInst);
            this.Controls.Add(this.cboExch);
            this.Controls.Add(this.lblOpt);
            this.Controls.Add(this.lblStrikePrice);
            this.Controls.Add(this.lblExpDt2);
            this.Controls.Add(this.lblExpDt1);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.lblInst);
            this.Controls.Add(this.lblExch);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSpreadSecList";
            this.ShowInTaskbar = false;
            this.Text = "frmSpreadSecList";
            this.Load += new System.EventHandler(this.frmSpreadSecList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sprDrvSecuity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sprDrvSecuity_Sheet1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.Label lblInst;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblExpDt1;
        private System.Windows.Forms.Label lblExpDt2;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblOpt;
        private System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.ComboBox cboInst;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.TextBox txtExpDt1;
        private System.Windows.Forms.TextBox txtExpDt2;
        private System.Windows.Forms.TextBox txtStrikePrice;
        private System.Windows.Forms.ComboBox cboOpt;
        private FarPoint.Win.Spread.FpSpread sprDrvSecuity;
        private FarPoint.Win.Spread.SheetView sprDrvSecuity_Sheet1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnNse;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblError;
    }
}
