namespace EvtaNo.BNCSUI
{
    partial class frmShortMktByPrice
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

        private void InitializeComponent()
        {
            this.cboMkt = new System.Windows.Forms.ComboBox();
            this.dtpExpDt = new System.Windows.Forms.DateTimePicker();
            this.cboExchId = new System.Windows.Forms.ComboBox();
            this.cboOptionType = new System.Windows.Forms.ComboBox();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.grpExchange = new System.Windows.Forms.GroupBox();
            this.fpBSESell = new FarPoint.Win.Spread.FpSpread();
            this.fpBSESell_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.fpBSEBuy = new FarPoint.Win.Spread.FpSpread();
            this.fpBSEBuy_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.dgBseMBPDtls = new System.Windows.Forms.DataGridView();
            this.grpExchange.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpBSESell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBSESell_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBSEBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBSEBuy_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBseMBPDtls)).BeginInit();
            this.SuspendLayout();
            // 
            // cboMkt
            // 
            this.cboMkt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMkt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboMkt.FormattingEnabled = true;
            this.cboMkt.Location = new System.Drawing.Point(429, 581);
            this.cboMkt.Name = "cboMkt";
            this.cboMkt.Size = new System.Drawing.Size(47, 21);
            this.cboMkt.TabIndex = 2;
            this.cboMkt.Visible = false;
            // 
            // dtpExpDt
            // 
            this.dtpExpDt.CustomFormat = "dd-MMM-yy";
            this.dtpExpDt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpExpDt.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpExpDt.Location = new System.Drawing.Point(307, 583);
            this.dtpExpDt.Name = "dtpExpDt";
            this.dtpExpDt.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dtpExpDt.Size = new System.Drawing.Size(112, 21);
            this.dtpExpDt.TabIndex = 3;
            this.dtpExpDt.Value = new System.DateTime(2010, 1, 8, 0, 0, 0, 0);
            this.dtpExpDt.Visible = false;
            // 
            // cboExchId
            // 
            this.cboExchId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExchId.FormattingEnabled = true;
            this.cboExchId.Location = new System.Drawing.Point(139, 601);
            this.cboExchId.Name = "cboExchId";
            this.cboExchId.Size = new System.Drawing.Size(61, 21);
            this.cboExchId.TabIndex = 6;
            this.cboExchId.Visible = false;
            // 
            // cboOptionType
            // 
            this.cboOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptionType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboOptionType.FormattingEnabled = true;
            this.cboOptionType.Location = new System.Drawing.Point(491, 575);
            this.cboOptionType.Name = "cboOptionType";
            this.cboOptionType.Size = new System.Drawing.Size(47, 21);
            this.cboOptionType.TabIndex = 1;
            this.cboOptionType.Visible = false;
            // 
            // cboInstrument
            // 
            this.cboInstrument.BackColor = System.Drawing.SystemColors.Window;
            this.cboInstrument.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInstrument.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Location = new System.Drawing.Point(206, 584);
            this.cboInstrument.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboInstrument.Size = new System.Drawing.Size(94, 21);
            this.cboInstrument.TabIndex = 4;
            this.cboInstrument.Visible = false;
            // 
            // grpExchange
            // 
            this.grpExchange.Controls.Add(this.fpBSESell);
            this.grpExchange.Controls.Add(this.fpBSEBuy);
            this.grpExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpExchange.ForeColor = System.Drawing.Color.Blue;
            this.grpExchange.Location = new System.Drawing.Point(5, 2);
            this.grpExchange.Name = "grpExchange";
            this.grpExchange.Size = new System.Drawing.Size(387, 148);
            this.grpExchange.TabIndex = 0;
            this.grpExchange.TabStop = false;
            // 
            // fpBSESell
            // 
            this.fpBSESell.AccessibleDescription = "fpBSESell, Sheet1, Row 0, Column 0, ";
            this.fpBSESell.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpBSESell.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpBSESell.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpBSESell.Location = new System.Drawing.Point(194, 14);
            this.fpBSESell.Name = "fpBSESell";
            this.fpBSESell.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpBSESell_Sheet1});
            this.fpBSESell.Size = new System.Drawing.Size(193, 130);
            this.fpBSESell.TabIndex = 1;
            this.fpBSESell.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // fpBSESell_Sheet1
            // 
            this.fpBSESell_Sheet1.Reset();
            this.fpBSESell_Sheet1.SheetName = "Sheet1";
            this.fpBSESell_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpBSESell_Sheet1.ColumnCount = 3;
            this.fpBSESell_Sheet1.RowCount = 6;
            this.fpBSESell_Sheet1.Columns.Get(0).Width = 65F;
            this.fpBSESell_Sheet1.Columns.Get(1).Width = 65F;
            this.fpBSESell_Sheet1.Columns.Get(2).Width = 55F;
            this.fpBSESell_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpBSESell_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
            this.fpBSESell_Sheet1.Rows.Default.Height = 18F;
            this.fpBSESell_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // fpBSEBuy
            // 
            this.fpBSEBuy.AccessibleDescription = "fpBSEBuy, Sheet1, Row 0, Column 0, ";
            this.fpBSEBuy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpBSEBuy.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpBSEBuy.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpBSEBuy.Location = new System.Drawing.Point(6, 14);
            this.fpBSEBuy.Name = "fpBSEBuy";
            this.fpBSEBuy.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpBSEBuy_Sheet1});
            this.fpBSEBuy.Size = new System.Drawing.Size(187, 130);
            this.fpBSEBuy.TabIndex = 0;
            this.fpBSEBuy.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // fpBSEBuy_Sheet1
            // 
            this.fpBSEBuy_Sheet1.Reset();
            this.fpBSEBuy_Sheet1.SheetName = "Sheet1";
            this.fpBSEBuy_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpBSEBuy_Sheet1.ColumnCount = 3;
            this.fpBSEBuy_Sheet1.RowCount = 6;
            this.fpBSEBuy_Sheet1.Columns.Get(0).Width = 55F;
            this.fpBSEBuy_Sheet1.Columns.Get(1).Width = 65F;
            this.fpBSEBuy_Sheet1.Columns.Get(2).Width = 65F;
            this.fpBSEBuy_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpBSEBuy_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
            this.fpBSEBuy_Sheet1.Rows.Default.Height = 18F;
            this.fpBSEBuy_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // dgBseMBPDtls
            // 
            this.dgBseMBPDtls.AllowUserToAddRows = false;
            this.dgBseMBPDtls.AllowUserToDeleteRows = false;
            this.dgBseMBPDtls.AllowUserToResizeColumns = false;
            this.dgBseMBPDtls.AllowUserToResizeRows = false;
            this.dgBseMBPDtls.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgBseMBPDtls.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgBseMBPDtls.ColumnHeadersVisible = false;
            this.dgBseMBPDtls.Location = new System.Drawing.Point(552, 536);
            this.dgBseMBPDtls.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dgBseMBPDtls.MultiSelect = false;
            this.dgBseMBPDtls.Name = "dgBseMBPDtls";
            this.dgBseMBPDtls.ReadOnly = true;
            this.dgBseMBPDtls.RowHeadersVisible = false;
            this.dgBseMBPDtls.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dgBseMBPDtls.ShowCellErrors = false;
            this.dgBseMBPDtls.ShowCellToolTips = false;
            this.dgBseMBPDtls.ShowEditingIcon = false;
            this.dgBseMBPDtls.ShowRowErrors = false;
            this.dgBseMBPDtls.Size = new System.Drawing.Size(422, 70);
            this.dgBseMBPDtls.TabIndex = 5;
            // 
            // frmShortMktByPrice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(394, 150);
            this.Controls.Add(this.dgBseMBPDtls);
            this.Controls.Add(this.grpExchange);
            this.Controls.Add(this.cboMkt);
            this.Controls.Add(this.dtpExpDt);
            this.Controls.Add(this.cboExchId);
            this.Controls.Add(this.cboOptionType);
            this.Controls.Add(this.cboInstrument);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmShortMktByPrice";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Short MBP";
            this.Load += new System.EventHandler(this.frmShortMktByPrice_Load);
            this.Activated += new System.EventHandler(this.frmShortMktByPrice_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmShortMktByPrice_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmShortMktByPrice_KeyDown);
            this.grpExchange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpBSESell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBSESell_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBSEBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBSEBuy_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgBseMBPDtls)).EndInit();
            this.ResumeLayout(false);

        }

        internal System.Windows.Forms.ComboBox cboMkt;
        internal System.Windows.Forms.DateTimePicker dtpExpDt;
        internal System.Windows.Forms.ComboBox cboExchId;
        internal System.Windows.Forms.ComboBox cboOptionType;
        public System.Windows.Forms.ComboBox cboInstrument;
        private System.Windows.Forms.GroupBox grpExchange;
        private System.Windows.Forms.DataGridView dgBseMBPDtls;
        private FarPoint.Win.Spread.FpSpread fpBSESell;
        private FarPoint.Win.Spread.SheetView fpBSESell_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpBSEBuy;
        private FarPoint.Win.Spread.SheetView fpBSEBuy_Sheet1;
    }
}
