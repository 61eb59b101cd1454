namespace EvtaNo.BNCSUI
{
    partial class frmAllSystemMessages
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
            this.fpsAllSystemMsgs = new FarPoint.Win.Spread.FpSpread();
            this.fpsAllSystemMsgs_Sheet = new FarPoint.Win.Spread.SheetView();
            this.gbQuery = new System.Windows.Forms.GroupBox();
            this.lblError = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.txtExpDt = new System.Windows.Forms.MaskedTextBox();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.cboSegment = new System.Windows.Forms.ComboBox();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.lblProCli = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.lblSegment = new System.Windows.Forms.Label();
            this.lblExch = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAllSystemMsgs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAllSystemMsgs_Sheet)).BeginInit();
            this.gbQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpsAllSystemMsgs
            // 
            this.fpsAllSystemMsgs.AccessibleDescription = "fpsAllSystemMsgs, All System Messages, Row 0, Column 0, ";
            this.fpsAllSystemMsgs.BackColor = System.Drawing.SystemColors.Control;
            this.fpsAllSystemMsgs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsAllSystemMsgs.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsAllSystemMsgs.Location = new System.Drawing.Point(1, 74);
            this.fpsAllSystemMsgs.Name = "fpsAllSystemMsgs";
            this.fpsAllSystemMsgs.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsAllSystemMsgs.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsAllSystemMsgs_Sheet});
            this.fpsAllSystemMsgs.Size = new System.Drawing.Size(732, 217);
            this.fpsAllSystemMsgs.TabIndex = 10;
            this.fpsAllSystemMsgs.TabStrip.ActiveSheetTab.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(138)))), ((int)(((byte)(196)))));
            this.fpsAllSystemMsgs.TabStrip.ActiveSheetTab.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsAllSystemMsgs.TabStrip.ButtonPolicy = FarPoint.Win.Spread.TabStripButtonPolicy.Always;
            this.fpsAllSystemMsgs.TabStrip.DefaultSheetTab.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpsAllSystemMsgs.TabStripInsertTab = false;
            this.fpsAllSystemMsgs.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
            // 
            // fpsAllSystemMsgs_Sheet
            // 
            this.fpsAllSystemMsgs_Sheet.Reset();
            this.fpsAllSystemMsgs_Sheet.SheetName = "All System Messages";
            this.fpsAllSystemMsgs_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsAllSystemMsgs_Sheet.ColumnCount = 3;
            this.fpsAllSystemMsgs_Sheet.RowCount = 10;
            this.fpsAllSystemMsgs_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "Time";
            this.fpsAllSystemMsgs_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "Status";
            this.fpsAllSystemMsgs_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "Message";
            this.fpsAllSystemMsgs_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsAllSystemMsgs_Sheet.Columns.Get(2).Label = "Message";
            this.fpsAllSystemMsgs_Sheet.Columns.Get(2).Width = 650F;
            this.fpsAllSystemMsgs_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsAllSystemMsgs_Sheet.Rows.Default.Height = 18F;
            this.fpsAllSystemMsgs_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // gbQuery
            // 
            this.gbQuery.BackColor = System.Drawing.Color.AliceBlue;
            this.gbQuery.Controls.Add(this.lblError);
            this.gbQuery.Controls.Add(this.btnClear);
            this.gbQuery.Controls.Add(this.btnShow);
            this.gbQuery.Controls.Add(this.txtExpDt);
            this.gbQuery.Controls.Add(this.txtClientId);
            this.gbQuery.Controls.Add(this.cboProCli);
            this.gbQuery.Controls.Add(this.txtSymbol);
            this.gbQuery.Controls.Add(this.cboInstrument);
            this.gbQuery.Controls.Add(this.cboSegment);
            this.gbQuery.Controls.Add(this.cboExch);
            this.gbQuery.Controls.Add(this.lblClientId);
            this.gbQuery.Controls.Add(this.lblProCli);
            this.gbQuery.Controls.Add(this.lblExpDate);
            this.gbQuery.Controls.Add(this.lblSymbol);
            this.gbQuery.Controls.Add(this.lblInstrument);
            this.gbQuery.Controls.Add(this.lblSegment);
            this.gbQuery.Controls.Add(this.lblExch);
            this.gbQuery.Location = new System.Drawing.Point(1, -2);
            this.gbQuery.Name = "gbQuery";
            this.gbQuery.Size = new System.Drawing.Size(733, 74);
            this.gbQuery.TabIndex = 3;
            this.gbQuery.TabStop = false;
            // 
            // lblError
            // 
            this.lblError.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Location = new System.Drawing.Point(11, 53);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(711, 18);
            this.lblError.TabIndex = 57;
            this.lblError.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.Color.AliceBlue;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnClear.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnClear.Location = new System.Drawing.Point(660, 27);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(62, 23);
            this.btnClear.TabIndex = 9;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnShow
            // 
            this.btnShow.BackColor = System.Drawing.Color.AliceBlue;
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnShow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnShow.Location = new System.Drawing.Point(592, 27);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(62, 23);
            this.btnShow.TabIndex = 8;
            this.btnShow.Text = "&Show";
            this.btnShow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnShow.UseVisualStyleBackColor = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // txtExpDt
            // 
            this.txtExpDt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExpDt.Location = new System.Drawing.Point(483, 29);
            this.txtExpDt.Name = "txtExpDt";
            this.txtExpDt.Size = new System.Drawing.Size(103, 21);
            this.txtExpDt.TabIndex = 7;
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientId.Location = new System.Drawing.Point(212, 29);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(81, 21);
            this.txtClientId.TabIndex = 4;
            this.txtClientId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtClientId_KeyDown);
            this.txtClientId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtClientId_MouseDoubleClick);
            // 
            // cboProCli
            // 
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProCli.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Location = new System.Drawing.Point(155, 29);
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.Size = new System.Drawing.Size(51, 21);
            this.cboProCli.TabIndex = 3;
            this.cboProCli.SelectedIndexChanged += new System.EventHandler(this.cboProCli_SelectedIndexChanged);
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSymbol.Location = new System.Drawing.Point(386, 29);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(91, 21);
            this.txtSymbol.TabIndex = 6;
            this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
            this.txtSymbol.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSymbol_MouseDoubleClick);
            // 
            // cboInstrument
            // 
            this.cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Location = new System.Drawing.Point(299, 29);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.Size = new System.Drawing.Size(81, 21);
            this.cboInstrument.TabIndex = 5;
            this.cboInstrument.SelectedIndexChanged += new System.EventHandler(this.cboInstrument_SelectedIndexChanged);
            // 
            // cboSegment
            // 
            this.cboSegment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSegment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSegment.FormattingEnabled = true;
            this.cboSegment.Location = new System.Drawing.Point(68, 29);
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new System.Drawing.Size(81, 21);
            this.cboSegment.TabIndex = 2;
            this.cboSegment.SelectedIndexChanged += new System.EventHandler(this.cboSegment_SelectedIndexChanged);
            // 
            // cboExch
            // 
            this.cboExch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(11, 29);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(51, 21);
            this.cboExch.TabIndex = 1;
            this.cboExch.SelectedIndexChanged += new System.EventHandler(this.cboExch_SelectedIndexChanged);
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientId.Location = new System.Drawing.Point(209, 13);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(56, 13);
            this.lblClientId.TabIndex = 56;
            this.lblClientId.Text = "Client Id";
            // 
            // lblProCli
            // 
            this.lblProCli.AutoSize = true;
            this.lblProCli.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProCli.Location = new System.Drawing.Point(152, 13);
            this.lblProCli.Name = "lblProCli";
            this.lblProCli.Size = new System.Drawing.Size(46, 13);
            this.lblProCli.TabIndex = 54;
            this.lblProCli.Text = "Pro/Cli";
            // 
            // lblExpDate
            // 
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Enabled = false;
            this.lblExpDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.ForeColor = System.Drawing.Color.Black;
            this.lblExpDate.Location = new System.Drawing.Point(480, 13);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(59, 13);
            this.lblExpDate.TabIndex = 53;
            this.lblExpDate.Text = "Exp Date";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(382, 13);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.TabIndex = 52;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblInstrument
            // 
            this.lblInstrument.AutoSize = true;
            this.lblInstrument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstrument.Location = new System.Drawing.Point(295, 13);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(70, 13);
            this.lblInstrument.TabIndex = 50;
            this.lblInstrument.Text = "Instrument";
            // 
            // lblSegment
            // 
            this.lblSegment.AutoSize = true;
            this.lblSegment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSegment.Location = new System.Drawing.Point(65, 13);
            this.lblSegment.Name = "lblSegment";
            this.lblSegment.Size = new System.Drawing.Size(58, 13);
            this.lblSegment.TabIndex = 48;
            this.lblSegment.Text = "Segment";
            // 
            // lblExch
            // 
            this.lblExch.AutoSize = true;
            this.lblExch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExch.Location = new System.Drawing.Point(8, 13);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(38, 13);
            this.lblExch.TabIndex = 46;
            this.lblExch.Text = "Exch.";
            // 
            // frmAllSystemMessages
            // 
            this.AcceptButton = this.btnShow;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(739, 294);
            this.Controls.Add(this.gbQuery);
            this.Controls.Add(this.fpsAllSystemMsgs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(755, 333);
            this.MinimizeBox = false;
            this.Name = "frmAllSystemMessages";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Orders/Trades Messages";
            this.Activated += new System.EventHandler(this.frmAllSystemMessages_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAllSystemMessages_FormClosing);
            this.Load += new System.EventHandler(this.frmAllSystemMessages_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAllSystemMessages_KeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmAllSystemMessages_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.fpsAllSystemMsgs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAllSystemMsgs_Sheet)).EndInit();
            this.gbQuery.ResumeLayout(false);
            this.gbQuery.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpsAllSystemMsgs;
        private FarPoint.Win.Spread.SheetView fpsAllSystemMsgs_Sheet;
        private System.Windows.Forms.GroupBox gbQuery;
        private System.Windows.Forms.MaskedTextBox txtExpDt;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.ComboBox cboInstrument;
        private System.Windows.Forms.ComboBox cboSegment;
        private System.Windows.Forms.ComboBox cboExch;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.Label lblSegment;
        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Label lblError;
    }
}
