namespace EvtaNo.BNCSUI
{
	partial class frmFundPayoutBook
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbClientDetails;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnShow;
		private System.Windows.Forms.ComboBox cboSettlementType;
		private System.Windows.Forms.Label lblSettlementType;
		private System.Windows.Forms.TextBox txtClientId;
		private System.Windows.Forms.Label lblClientId;
		private System.Windows.Forms.GroupBox gbSheetView;
		private FarPoint.Win.Spread.FpSpread fpsFundPayoutBook;
		private FarPoint.Win.Spread.SheetView fpsFundPayoutBook_Sheet1;
		private System.Windows.Forms.Timer tmrAdhocHold;
		private System.Windows.Forms.Label lblErrorMessage;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gbClientDetails = new System.Windows.Forms.GroupBox();
			this.cboSettlementType = new System.Windows.Forms.ComboBox();
			this.lblSettlementType = new System.Windows.Forms.Label();
			this.txtClientId = new System.Windows.Forms.TextBox();
			this.lblClientId = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnShow = new System.Windows.Forms.Button();
			this.gbSheetView = new System.Windows.Forms.GroupBox();
			this.fpsFundPayoutBook = new FarPoint.Win.Spread.FpSpread();
			this.fpsFundPayoutBook_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.tmrAdhocHold = new System.Windows.Forms.Timer(this.components);
			this.lblErrorMessage = new System.Windows.Forms.Label();
			this.gbClientDetails.SuspendLayout();
			this.gbSheetView.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpsFundPayoutBook)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpsFundPayoutBook_Sheet1)).BeginInit();
			this.SuspendLayout();
			// 
			// gbClientDetails
			// 
			this.gbClientDetails.Controls.Add(this.cboSettlementType);
			this.gbClientDetails.Controls.Add(this.lblSettlementType);
			this.gbClientDetails.Controls.Add(this.txtClientId);
			this.gbClientDetails.Controls.Add(this.lblClientId);
			this.gbClientDetails.Controls.Add(this.btnClose);
			this.gbClientDetails.Controls.Add(this.btnShow);
			this.gbClientDetails.Location = new System.Drawing.Point(6, 3);
			this.gbClientDetails.Name = "gbClientDetails";
			this.gbClientDetails.Size = new System.Drawing.Size(576, 43);
			this.gbClientDetails.TabIndex = 0;
			this.gbClientDetails.TabStop = false;
			// 
			// cboSettlementType
			// 
			this.cboSettlementType.FormattingEnabled = true;
			this.cboSettlementType.Location = new System.Drawing.Point(270, 11);
			this.cboSettlementType.Name = "cboSettlementType";
			this.cboSettlementType.Size = new System.Drawing.Size(121, 21);
			this.cboSettlementType.TabIndex = 2;
			this.cboSettlementType.SelectedIndexChanged += new System.EventHandler(this.cboSettlementType_SelectedIndexChanged);
			// 
			// lblSettlementType
			// 
			this.lblSettlementType.AutoSize = true;
			this.lblSettlementType.Location = new System.Drawing.Point(174, 15);
			this.lblSettlementType.Name = "lblSettlementType";
			this.lblSettlementType.Size = new System.Drawing.Size(84, 13);
			this.lblSettlementType.TabIndex = 4;
			this.lblSettlementType.Text = "Settlement Type";
			// 
			// txtClientId
			// 
			this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtClientId.Location = new System.Drawing.Point(64, 11);
			this.txtClientId.Name = "txtClientId";
			this.txtClientId.Size = new System.Drawing.Size(100, 20);
			this.txtClientId.TabIndex = 1;
			this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
			this.txtClientId.Leave += new System.EventHandler(this.txtClientId_Leave);
			this.txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
			// 
			// lblClientId
			// 
			this.lblClientId.AutoSize = true;
			this.lblClientId.Location = new System.Drawing.Point(9, 15);
			this.lblClientId.Name = "lblClientId";
			this.lblClientId.Size = new System.Drawing.Size(45, 13);
			this.lblClientId.TabIndex = 2;
			this.lblClientId.Text = "Client Id";
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(493, 10);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "Close";
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnShow
			// 
			this.btnShow.Location = new System.Drawing.Point(414, 10);
			this.btnShow.Name = "btnShow";
			this.btnShow.Size = new System.Drawing.Size(75, 23);
			this.btnShow.TabIndex = 3;
			this.btnShow.Text = "Show";
			this.btnShow.UseVisualStyleBackColor = true;
			this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
			// 
			// gbSheetView
			// 
			this.gbSheetView.Controls.Add(this.fpsFundPayoutBook);
			this.gbSheetView.Location = new System.Drawing.Point(6, 47);
			this.gbSheetView.Name = "gbSheetView";
			this.gbSheetView.Size = new System.Drawing.Size(576, 139);
			this.gbSheetView.TabIndex = 1;
			this.gbSheetView.TabStop = false;
			// 
			// fpsFundPayoutBook
			// 
			this.fpsFundPayoutBook.AccessibleDescription = "fpsFundPayoutBook, Sheet1, Row 0, Column 0, ";
			this.fpsFundPayoutBook.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpsFundPayoutBook.Location = new System.Drawing.Point(3, 16);
			this.fpsFundPayoutBook.Name = "fpsFundPayoutBook";
			this.fpsFundPayoutBook.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
			this.fpsFundPayoutBook_Sheet1});
			this.fpsFundPayoutBook.Size = new System.Drawing.Size(570, 120);
			this.fpsFundPayoutBook.TabIndex = 209;
			this.fpsFundPayoutBook.SetViewportLeftColumn(0, 0, 1);
			this.fpsFundPayoutBook.SetActiveViewport(0, 0, -1);
			// 
			// fpsFundPayoutBook_Sheet1
			// 
			this.fpsFundPayoutBook_Sheet1.Reset();
			this.fpsFundPayoutBook_Sheet1.SheetName = "Sheet1";
			this.fpsFundPayoutBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpsFundPayoutBook_Sheet1.ColumnCount = 24;
			this.fpsFundPayoutBook_Sheet1.RowCount = 5;
			this.fpsFundPayoutBook_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
			this.fpsFundPayoutBook_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
			this.fpsFundPayoutBook_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
			this.fpsFundPayoutBook_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.fpsFundPayoutBook_Sheet1.ColumnHeader.Rows.Get(0).Height = 18F;
			this.fpsFundPayoutBook_Sheet1.Columns.Get(0).Width = 32F;
			this.fpsFundPayoutBook_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpsFundPayoutBook_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpsFundPayoutBook_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpsFundPayoutBook_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpsFundPayoutBook_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpsFundPayoutBook_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpsFundPayoutBook_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpsFundPayoutBook_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpsFundPayoutBook_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.DefaultStyle.Locked = false;
			this.fpsFundPayoutBook_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.FilterBar.DefaultStyle.Locked = false;
			this.fpsFundPayoutBook_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.FilterBarHeaderStyle.Locked = false;
			this.fpsFundPayoutBook_Sheet1.FrozenColumnCount = 1;
			this.fpsFundPayoutBook_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
			this.fpsFundPayoutBook_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpsFundPayoutBook_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.RowHeader.DefaultStyle.Locked = false;
			this.fpsFundPayoutBook_Sheet1.RowHeader.Visible = false;
			this.fpsFundPayoutBook_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
			this.fpsFundPayoutBook_Sheet1.SheetCornerStyle.Locked = false;
			this.fpsFundPayoutBook_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpsFundPayoutBook_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// tmrAdhocHold
			// 
			this.tmrAdhocHold.Interval = 20000;
			this.tmrAdhocHold.Tick += new System.EventHandler(this.tmrAdhocHold_Tick);
			// 
			// lblErrorMessage
			// 
			this.lblErrorMessage.ForeColor = System.Drawing.Color.Red;
			this.lblErrorMessage.Location = new System.Drawing.Point(7, 190);
			this.lblErrorMessage.Name = "lblErrorMessage";
			this.lblErrorMessage.Size = new System.Drawing.Size(576, 27);
			this.lblErrorMessage.TabIndex = 210;
			// 
			// frmFundPayoutBook
			// 
			this.AcceptButton = this.btnShow;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(580, 212);
			this.ControlBox = false;
			this.Controls.Add(this.lblErrorMessage);
			this.Controls.Add(this.gbSheetView);
			this.Controls.Add(this.gbClientDetails);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmFundPayoutBook";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Fund Payout Book";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmFundPayoutBook_FormClosed);
			this.Load += new System.EventHandler(this.frmFundPayoutBook_Load);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmFundPayoutBook_MouseMove);
			this.gbClientDetails.ResumeLayout(false);
			this.gbClientDetails.PerformLayout();
			this.gbSheetView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpsFundPayoutBook)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpsFundPayoutBook_Sheet1)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
