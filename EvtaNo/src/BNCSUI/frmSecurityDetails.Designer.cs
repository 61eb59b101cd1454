namespace EvtaNo.BNCSUI
{
	partial class frmSecurityDetails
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
			this.btnClose = new System.Windows.Forms.Button();
			this.lblErrmsg = new System.Windows.Forms.Label();
			this.fpsTotalLimits = new FarPoint.Win.Spread.FpSpread();
			this.fpsTotalLimits_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.btnBuy = new System.Windows.Forms.Button();
			this.btnSell = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.fpsTotalLimits)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpsTotalLimits_Sheet1)).BeginInit();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(601, 162);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(83, 23);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "&Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblErrmsg
			// 
			this.lblErrmsg.ForeColor = System.Drawing.Color.Red;
			this.lblErrmsg.Location = new System.Drawing.Point(3, 160);
			this.lblErrmsg.Name = "lblErrmsg";
			this.lblErrmsg.Size = new System.Drawing.Size(414, 26);
			this.lblErrmsg.TabIndex = 1;
			// 
			// fpsTotalLimits
			// 
			this.fpsTotalLimits.AccessibleDescription = "fpsTotalLimits, Sheet1, Row 0, Column 0, ";
			this.fpsTotalLimits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.fpsTotalLimits.Location = new System.Drawing.Point(3, 2);
			this.fpsTotalLimits.Name = "fpsTotalLimits";
			this.fpsTotalLimits.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
			this.fpsTotalLimits_Sheet1});
			this.fpsTotalLimits.Size = new System.Drawing.Size(681, 154);
			this.fpsTotalLimits.TabIndex = 100;
			// 
			// fpsTotalLimits_Sheet1
			// 
			this.fpsTotalLimits_Sheet1.Reset();
			this.fpsTotalLimits_Sheet1.SheetName = "Sheet1";
			this.fpsTotalLimits_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpsTotalLimits_Sheet1.ColumnCount = 9;
			this.fpsTotalLimits_Sheet1.RowCount = 10;
			this.fpsTotalLimits_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
			this.fpsTotalLimits_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
			this.fpsTotalLimits_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = " ";
			this.fpsTotalLimits_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = " ";
			this.fpsTotalLimits_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = " ";
			this.fpsTotalLimits_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = " ";
			this.fpsTotalLimits_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = " ";
			this.fpsTotalLimits_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = " ";
			this.fpsTotalLimits_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = " ";
			this.fpsTotalLimits_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = " ";
			this.fpsTotalLimits_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = " ";
			this.fpsTotalLimits_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.fpsTotalLimits_Sheet1.Columns.Get(0).Label = " ";
			this.fpsTotalLimits_Sheet1.Columns.Get(0).Width = 70F;
			this.fpsTotalLimits_Sheet1.Columns.Get(1).Label = " ";
			this.fpsTotalLimits_Sheet1.Columns.Get(1).Width = 70F;
			this.fpsTotalLimits_Sheet1.Columns.Get(2).Label = " ";
			this.fpsTotalLimits_Sheet1.Columns.Get(2).Width = 70F;
			this.fpsTotalLimits_Sheet1.Columns.Get(3).Label = " ";
			this.fpsTotalLimits_Sheet1.Columns.Get(3).Width = 70F;
			this.fpsTotalLimits_Sheet1.Columns.Get(4).Label = " ";
			this.fpsTotalLimits_Sheet1.Columns.Get(4).Width = 70F;
			this.fpsTotalLimits_Sheet1.Columns.Get(5).Label = " ";
			this.fpsTotalLimits_Sheet1.Columns.Get(5).Width = 70F;
			this.fpsTotalLimits_Sheet1.Columns.Get(6).Label = " ";
			this.fpsTotalLimits_Sheet1.Columns.Get(6).Width = 70F;
			this.fpsTotalLimits_Sheet1.Columns.Get(7).Label = " ";
			this.fpsTotalLimits_Sheet1.Columns.Get(7).Width = 70F;
			this.fpsTotalLimits_Sheet1.Columns.Get(8).Label = " ";
			this.fpsTotalLimits_Sheet1.Columns.Get(8).Width = 70F;
			this.fpsTotalLimits_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.DefaultStyle.Locked = false;
			this.fpsTotalLimits_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.FilterBar.DefaultStyle.Locked = false;
			this.fpsTotalLimits_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.FilterBarHeaderStyle.Locked = false;
			this.fpsTotalLimits_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpsTotalLimits_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.RowHeader.DefaultStyle.Locked = false;
			this.fpsTotalLimits_Sheet1.Rows.Default.Height = 18F;
			this.fpsTotalLimits_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsTotalLimits_Sheet1.SheetCornerStyle.Locked = false;
			this.fpsTotalLimits_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpsTotalLimits_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// btnBuy
			// 
			this.btnBuy.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnBuy.Location = new System.Drawing.Point(423, 162);
			this.btnBuy.Name = "btnBuy";
			this.btnBuy.Size = new System.Drawing.Size(83, 23);
			this.btnBuy.TabIndex = 101;
			this.btnBuy.Text = "&Buy";
			this.btnBuy.UseVisualStyleBackColor = true;
			this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
			// 
			// btnSell
			// 
			this.btnSell.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnSell.Location = new System.Drawing.Point(512, 162);
			this.btnSell.Name = "btnSell";
			this.btnSell.Size = new System.Drawing.Size(83, 23);
			this.btnSell.TabIndex = 102;
			this.btnSell.Text = "&Sell";
			this.btnSell.UseVisualStyleBackColor = true;
			this.btnSell.Click += new System.EventHandler(this.btnSell_Click);
			// 
			// frmSecurityDetails
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(687, 188);
			this.ControlBox = false;
			this.Controls.Add(this.btnSell);
			this.Controls.Add(this.btnBuy);
			this.Controls.Add(this.fpsTotalLimits);
			this.Controls.Add(this.lblErrmsg);
			this.Controls.Add(this.btnClose);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "frmSecurityDetails";
			this.Text = "frmSecurityDetails";
			this.ShowInTaskbar = false; // as the Load sets it (GetFormSettings), so Mono does not recreate the window there
			this.Load += new System.EventHandler(this.frmSecurityDetails_Load);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmSecurityDetails_MouseMove);
			((System.ComponentModel.ISupportInitialize)(this.fpsTotalLimits)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpsTotalLimits_Sheet1)).EndInit();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblErrmsg;
		private FarPoint.Win.Spread.FpSpread fpsTotalLimits;
		private FarPoint.Win.Spread.SheetView fpsTotalLimits_Sheet1;
		private System.Windows.Forms.Button btnBuy;
		private System.Windows.Forms.Button btnSell;
	}
}
