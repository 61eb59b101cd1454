namespace EvtaNo.BNCSUI
{
    partial class frmResearchCalls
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
            this.tbResearchCalls = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TabControlEx();
            this.tbpFundamentalCalls = new System.Windows.Forms.TabPage();
            this.fpsFundamentalCalls = new FarPoint.Win.Spread.FpSpread();
            this.fpsFundamentalCalls_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tbpTechnicalCalls = new System.Windows.Forms.TabPage();
            this.fpsTechnicalCalls = new FarPoint.Win.Spread.FpSpread();
            this.fpsTechnicalCalls_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.gbFilterCalls = new System.Windows.Forms.GroupBox();
            this.lblErrorMessage = new System.Windows.Forms.Label();
            this.btnRefresh = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ButtonEx();
            this.btnClose = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ButtonEx();
            this.btnFilter = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ButtonEx();
            this.dtExpiryDate = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.cboOptionType = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx();
            this.cboInstrument = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx();
            this.txtStrikePrice = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.txtSecurityID = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx();
            this.lblOptionType = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblExpiryDate = new System.Windows.Forms.Label();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.lblSecurityID = new System.Windows.Forms.Label();
            this.bwFileRefresh = new System.ComponentModel.BackgroundWorker();
            this.bwPopulateSpread = new System.ComponentModel.BackgroundWorker();
            this.tbResearchCalls.SuspendLayout();
            this.tbpFundamentalCalls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsFundamentalCalls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsFundamentalCalls_Sheet1)).BeginInit();
            this.tbpTechnicalCalls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsTechnicalCalls)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsTechnicalCalls_Sheet1)).BeginInit();
            this.gbFilterCalls.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbResearchCalls
            // 
            this.tbResearchCalls.Controls.Add(this.tbpFundamentalCalls);
            this.tbResearchCalls.Controls.Add(this.tbpTechnicalCalls);
            this.tbResearchCalls.ItemSize = new System.Drawing.Size(0, 15);
            this.tbResearchCalls.Location = new System.Drawing.Point(1, 98);
            this.tbResearchCalls.Name = "tbResearchCalls";
            this.tbResearchCalls.Padding = new System.Drawing.Point(9, 0);
            this.tbResearchCalls.SelectedIndex = 0;
            this.tbResearchCalls.Size = new System.Drawing.Size(1122, 502);
            this.tbResearchCalls.TabIndex = 0;
            this.tbResearchCalls.SelectedIndexChanged += new System.EventHandler(this.tbResearchCalls_SelectedIndexChanged);
            // 
            // tbpFundamentalCalls
            // 
            this.tbpFundamentalCalls.Controls.Add(this.fpsFundamentalCalls);
            this.tbpFundamentalCalls.ForeColor = System.Drawing.Color.Black;
            this.tbpFundamentalCalls.Location = new System.Drawing.Point(4, 19);
            this.tbpFundamentalCalls.Name = "tbpFundamentalCalls";
            this.tbpFundamentalCalls.Padding = new System.Windows.Forms.Padding(3);
            this.tbpFundamentalCalls.Size = new System.Drawing.Size(1114, 479);
            this.tbpFundamentalCalls.TabIndex = 0;
            this.tbpFundamentalCalls.Text = "Fundamental Calls";
            this.tbpFundamentalCalls.UseVisualStyleBackColor = true;
            // 
            // fpsFundamentalCalls
            // 
            this.fpsFundamentalCalls.AccessibleDescription = "fpsFundamentalCalls, Sheet1, Row 0, Column 0, ";
            this.fpsFundamentalCalls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpsFundamentalCalls.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpsFundamentalCalls.Location = new System.Drawing.Point(3, 3);
            this.fpsFundamentalCalls.Name = "fpsFundamentalCalls";
            this.fpsFundamentalCalls.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsFundamentalCalls_Sheet1});
            this.fpsFundamentalCalls.Size = new System.Drawing.Size(1108, 473);
            this.fpsFundamentalCalls.TabIndex = 210;
            this.fpsFundamentalCalls.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpsFundamentalCalls.SetViewportLeftColumn(0, 0, 1);
            this.fpsFundamentalCalls.SetActiveViewport(0, 0, -1);
            // 
            // fpsFundamentalCalls_Sheet1
            // 
            this.fpsFundamentalCalls_Sheet1.Reset();
            this.fpsFundamentalCalls_Sheet1.SheetName = "Sheet1";
            this.fpsFundamentalCalls_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsFundamentalCalls_Sheet1.ColumnCount = 24;
            this.fpsFundamentalCalls_Sheet1.RowCount = 5;
            this.fpsFundamentalCalls_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpsFundamentalCalls_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpsFundamentalCalls_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsFundamentalCalls_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpsFundamentalCalls_Sheet1.ColumnHeader.Rows.Get(0).Height = 18F;
            this.fpsFundamentalCalls_Sheet1.Columns.Get(0).Width = 32F;
            this.fpsFundamentalCalls_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsFundamentalCalls_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsFundamentalCalls_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsFundamentalCalls_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsFundamentalCalls_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsFundamentalCalls_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsFundamentalCalls_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsFundamentalCalls_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsFundamentalCalls_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.DefaultStyle.Locked = false;
            this.fpsFundamentalCalls_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpsFundamentalCalls_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpsFundamentalCalls_Sheet1.FrozenColumnCount = 1;
            this.fpsFundamentalCalls_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsFundamentalCalls_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsFundamentalCalls_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpsFundamentalCalls_Sheet1.RowHeader.Visible = false;
            this.fpsFundamentalCalls_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsFundamentalCalls_Sheet1.SheetCornerStyle.Locked = false;
            this.fpsFundamentalCalls_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsFundamentalCalls_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tbpTechnicalCalls
            // 
            this.tbpTechnicalCalls.Controls.Add(this.fpsTechnicalCalls);
            this.tbpTechnicalCalls.ForeColor = System.Drawing.Color.Black;
            this.tbpTechnicalCalls.Location = new System.Drawing.Point(4, 19);
            this.tbpTechnicalCalls.Name = "tbpTechnicalCalls";
            this.tbpTechnicalCalls.Padding = new System.Windows.Forms.Padding(3);
            this.tbpTechnicalCalls.Size = new System.Drawing.Size(1145, 505);
            this.tbpTechnicalCalls.TabIndex = 1;
            this.tbpTechnicalCalls.Text = "Technical Calls";
            this.tbpTechnicalCalls.UseVisualStyleBackColor = true;
            // 
            // fpsTechnicalCalls
            // 
            this.fpsTechnicalCalls.AccessibleDescription = "fpsTechnicalCalls, Sheet1, Row 0, Column 0, ";
            this.fpsTechnicalCalls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpsTechnicalCalls.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpsTechnicalCalls.Location = new System.Drawing.Point(3, 3);
            this.fpsTechnicalCalls.Name = "fpsTechnicalCalls";
            this.fpsTechnicalCalls.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsTechnicalCalls_Sheet1});
            this.fpsTechnicalCalls.Size = new System.Drawing.Size(1139, 499);
            this.fpsTechnicalCalls.TabIndex = 210;
            this.fpsTechnicalCalls.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpsTechnicalCalls.SetViewportLeftColumn(0, 0, 1);
            this.fpsTechnicalCalls.SetActiveViewport(0, 0, -1);
            // 
            // fpsTechnicalCalls_Sheet1
            // 
            this.fpsTechnicalCalls_Sheet1.Reset();
            this.fpsTechnicalCalls_Sheet1.SheetName = "Sheet1";
            this.fpsTechnicalCalls_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsTechnicalCalls_Sheet1.ColumnCount = 24;
            this.fpsTechnicalCalls_Sheet1.RowCount = 5;
            this.fpsTechnicalCalls_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpsTechnicalCalls_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpsTechnicalCalls_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsTechnicalCalls_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpsTechnicalCalls_Sheet1.ColumnHeader.Rows.Get(0).Height = 18F;
            this.fpsTechnicalCalls_Sheet1.Columns.Get(0).Width = 32F;
            this.fpsTechnicalCalls_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsTechnicalCalls_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsTechnicalCalls_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsTechnicalCalls_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsTechnicalCalls_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsTechnicalCalls_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsTechnicalCalls_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsTechnicalCalls_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsTechnicalCalls_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.DefaultStyle.Locked = false;
            this.fpsTechnicalCalls_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpsTechnicalCalls_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpsTechnicalCalls_Sheet1.FrozenColumnCount = 1;
            this.fpsTechnicalCalls_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsTechnicalCalls_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsTechnicalCalls_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpsTechnicalCalls_Sheet1.RowHeader.Visible = false;
            this.fpsTechnicalCalls_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsTechnicalCalls_Sheet1.SheetCornerStyle.Locked = false;
            this.fpsTechnicalCalls_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsTechnicalCalls_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // gbFilterCalls
            // 
            this.gbFilterCalls.Controls.Add(this.lblErrorMessage);
            this.gbFilterCalls.Controls.Add(this.btnRefresh);
            this.gbFilterCalls.Controls.Add(this.btnClose);
            this.gbFilterCalls.Controls.Add(this.btnFilter);
            this.gbFilterCalls.Controls.Add(this.dtExpiryDate);
            this.gbFilterCalls.Controls.Add(this.cboOptionType);
            this.gbFilterCalls.Controls.Add(this.cboInstrument);
            this.gbFilterCalls.Controls.Add(this.txtStrikePrice);
            this.gbFilterCalls.Controls.Add(this.txtSecurityID);
            this.gbFilterCalls.Controls.Add(this.lblOptionType);
            this.gbFilterCalls.Controls.Add(this.lblStrikePrice);
            this.gbFilterCalls.Controls.Add(this.lblExpiryDate);
            this.gbFilterCalls.Controls.Add(this.lblInstrument);
            this.gbFilterCalls.Controls.Add(this.lblSecurityID);
            this.gbFilterCalls.Location = new System.Drawing.Point(9, 1);
            this.gbFilterCalls.Name = "gbFilterCalls";
            this.gbFilterCalls.Size = new System.Drawing.Size(1114, 91);
            this.gbFilterCalls.TabIndex = 1;
            this.gbFilterCalls.TabStop = false;
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMessage.Location = new System.Drawing.Point(7, 56);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new System.Drawing.Size(820, 27);
            this.lblErrorMessage.TabIndex = 211;
            this.lblErrorMessage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblErrorMessage_MouseMove);
            // 
            // btnRefresh
            // 
            this.btnRefresh.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.btnRefresh.EndColor = System.Drawing.Color.AliceBlue;
            this.btnRefresh.Location = new System.Drawing.Point(922, 34);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(87, 23);
            this.btnRefresh.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(201)))), ((int)(((byte)(247)))));
            this.btnRefresh.TabIndex = 8;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.EndColor = System.Drawing.Color.AliceBlue;
            this.btnClose.Location = new System.Drawing.Point(1019, 34);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 23);
            this.btnClose.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(201)))), ((int)(((byte)(247)))));
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnFilter
            // 
            this.btnFilter.BorderStyle = System.Windows.Forms.Border3DStyle.Flat;
            this.btnFilter.EndColor = System.Drawing.Color.AliceBlue;
            this.btnFilter.Location = new System.Drawing.Point(825, 34);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(87, 23);
            this.btnFilter.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(201)))), ((int)(((byte)(247)))));
            this.btnFilter.TabIndex = 6;
            this.btnFilter.Text = "Filter";
            this.btnFilter.UseVisualStyleBackColor = true;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // dtExpiryDate
            // 
            this.dtExpiryDate.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtExpiryDate.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtExpiryDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtExpiryDate.Location = new System.Drawing.Point(286, 32);
            this.dtExpiryDate.MinDate = new System.DateTime(2020, 4, 1, 0, 0, 0, 0);
            this.dtExpiryDate.Name = "dtExpiryDate";
            this.dtExpiryDate.Size = new System.Drawing.Size(110, 21);
            this.dtExpiryDate.TabIndex = 3;
            this.dtExpiryDate.Value = new System.DateTime(2020, 4, 1, 13, 43, 0, 0);
            // 
            // cboOptionType
            // 
            this.cboOptionType.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboOptionType.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboOptionType.FormattingEnabled = true;
            this.cboOptionType.Location = new System.Drawing.Point(534, 32);
            this.cboOptionType.Name = "cboOptionType";
            this.cboOptionType.Size = new System.Drawing.Size(72, 21);
            this.cboOptionType.TabIndex = 5;
            // 
            // cboInstrument
            // 
            this.cboInstrument.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboInstrument.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Location = new System.Drawing.Point(7, 32);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.Size = new System.Drawing.Size(140, 21);
            this.cboInstrument.TabIndex = 1;
            this.cboInstrument.SelectedIndexChanged += new System.EventHandler(this.cboInstrument_SelectedIndexChanged);
            // 
            // txtStrikePrice
            // 
            this.txtStrikePrice.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtStrikePrice.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtStrikePrice.Location = new System.Drawing.Point(407, 32);
            this.txtStrikePrice.Name = "txtStrikePrice";
            this.txtStrikePrice.Size = new System.Drawing.Size(116, 21);
            this.txtStrikePrice.TabIndex = 4;
            // 
            // txtSecurityID
            // 
            this.txtSecurityID.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtSecurityID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecurityID.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtSecurityID.Location = new System.Drawing.Point(159, 32);
            this.txtSecurityID.Name = "txtSecurityID";
            this.txtSecurityID.Size = new System.Drawing.Size(116, 21);
            this.txtSecurityID.TabIndex = 2;
            this.txtSecurityID.DoubleClick += new System.EventHandler(this.txtSecurityID_DoubleClick);
            // 
            // lblOptionType
            // 
            this.lblOptionType.AutoSize = true;
            this.lblOptionType.Location = new System.Drawing.Point(534, 16);
            this.lblOptionType.Name = "lblOptionType";
            this.lblOptionType.Size = new System.Drawing.Size(75, 13);
            this.lblOptionType.TabIndex = 4;
            this.lblOptionType.Text = "Option Type";
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Location = new System.Drawing.Point(407, 16);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(73, 13);
            this.lblStrikePrice.TabIndex = 3;
            this.lblStrikePrice.Text = "Strike Price";
            // 
            // lblExpiryDate
            // 
            this.lblExpiryDate.AutoSize = true;
            this.lblExpiryDate.Location = new System.Drawing.Point(286, 16);
            this.lblExpiryDate.Name = "lblExpiryDate";
            this.lblExpiryDate.Size = new System.Drawing.Size(74, 13);
            this.lblExpiryDate.TabIndex = 2;
            this.lblExpiryDate.Text = "Expiry Date";
            // 
            // lblInstrument
            // 
            this.lblInstrument.AutoSize = true;
            this.lblInstrument.Location = new System.Drawing.Point(7, 16);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(70, 13);
            this.lblInstrument.TabIndex = 1;
            this.lblInstrument.Text = "Instrument";
            // 
            // lblSecurityID
            // 
            this.lblSecurityID.AutoSize = true;
            this.lblSecurityID.Location = new System.Drawing.Point(159, 16);
            this.lblSecurityID.Name = "lblSecurityID";
            this.lblSecurityID.Size = new System.Drawing.Size(72, 13);
            this.lblSecurityID.TabIndex = 0;
            this.lblSecurityID.Text = "Security ID";
            // 
            // bwFileRefresh
            // 
            this.bwFileRefresh.WorkerSupportsCancellation = true;
            this.bwFileRefresh.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwFileRefresh_DoWork);
            this.bwFileRefresh.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwFileRefresh_RunWorkerCompleted);
            // 
            // bwPopulateSpread
            // 
            this.bwPopulateSpread.WorkerSupportsCancellation = true;
            this.bwPopulateSpread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwPopulateSpread_DoWork);
            this.bwPopulateSpread.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwPopulateSpread_RunWorkerCompleted);
            // 
            // frmResearchCalls
            // 
            this.AcceptButton = this.btnFilter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1124, 601);
            this.ControlBox = false;
            this.Controls.Add(this.gbFilterCalls);
            this.Controls.Add(this.tbResearchCalls);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "frmResearchCalls";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Research Calls";
            this.Load += new System.EventHandler(this.frmResearchCalls_Load);
            this.tbResearchCalls.ResumeLayout(false);
            this.tbpFundamentalCalls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpsFundamentalCalls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsFundamentalCalls_Sheet1)).EndInit();
            this.tbpTechnicalCalls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpsTechnicalCalls)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsTechnicalCalls_Sheet1)).EndInit();
            this.gbFilterCalls.ResumeLayout(false);
            this.gbFilterCalls.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.TabControlEx tbResearchCalls;
        private System.Windows.Forms.TabPage tbpFundamentalCalls;
        private System.Windows.Forms.TabPage tbpTechnicalCalls;
        private System.Windows.Forms.GroupBox gbFilterCalls;
        private System.Windows.Forms.Label lblOptionType;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblExpiryDate;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.Label lblSecurityID;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx txtStrikePrice;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.TextBoxEx txtSecurityID;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx dtExpiryDate;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx cboOptionType;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.ComboBoxEx cboInstrument;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.ButtonEx btnClose;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.ButtonEx btnFilter;
        private FarPoint.Win.Spread.FpSpread fpsFundamentalCalls;
        private FarPoint.Win.Spread.SheetView fpsFundamentalCalls_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpsTechnicalCalls;
        private FarPoint.Win.Spread.SheetView fpsTechnicalCalls_Sheet1;
        private RaldeVia.BRAVERELComponentLayer.ExtendedControls.ButtonEx btnRefresh;
        private System.Windows.Forms.Label lblErrorMessage;
        private System.ComponentModel.BackgroundWorker bwFileRefresh;
        private System.ComponentModel.BackgroundWorker bwPopulateSpread;
    }
}
