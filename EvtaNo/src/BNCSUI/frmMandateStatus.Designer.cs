using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace EvtaNo.BNCSUI
{
    partial class frmMandateStatus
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
            this.pnlOuter = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblEndDate = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.dtEnddate = new System.Windows.Forms.DateTimePicker();
            this.cboMandateType = new System.Windows.Forms.ComboBox();
            this.dtStartDate = new System.Windows.Forms.DateTimePicker();
            this.txtMandateId = new System.Windows.Forms.TextBox();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.ErrorMsg = new System.Windows.Forms.Label();
            this.lblMandateType = new System.Windows.Forms.Label();
            this.lblMandateID = new System.Windows.Forms.Label();
            this.lblClientId = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.pnlDemat = new System.Windows.Forms.Panel();
            this.fpsMandateStatus = new FarPoint.Win.Spread.FpSpread();
            this.fpsMandateStatus_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.pnlOuter.SuspendLayout();
            this.pnlDemat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsMandateStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsMandateStatus_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlOuter
            // 
            this.pnlOuter.Controls.Add(this.lblErrMsg);
            this.pnlOuter.Controls.Add(this.btnClear);
            this.pnlOuter.Controls.Add(this.btnClose);
            this.pnlOuter.Controls.Add(this.lblEndDate);
            this.pnlOuter.Controls.Add(this.lblStartDate);
            this.pnlOuter.Controls.Add(this.dtEnddate);
            this.pnlOuter.Controls.Add(this.cboMandateType);
            this.pnlOuter.Controls.Add(this.dtStartDate);
            this.pnlOuter.Controls.Add(this.txtMandateId);
            this.pnlOuter.Controls.Add(this.txtClientId);
            this.pnlOuter.Controls.Add(this.ErrorMsg);
            this.pnlOuter.Controls.Add(this.lblMandateType);
            this.pnlOuter.Controls.Add(this.lblMandateID);
            this.pnlOuter.Controls.Add(this.lblClientId);
            this.pnlOuter.Controls.Add(this.btnView);
            this.pnlOuter.Location = new System.Drawing.Point(1, 1);
            this.pnlOuter.Name = "pnlOuter";
            this.pnlOuter.Size = new System.Drawing.Size(972, 69);
            this.pnlOuter.TabIndex = 20;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(788, 22);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(83, 21);
            this.btnClear.TabIndex = 211;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(877, 22);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(83, 21);
            this.btnClose.TabIndex = 206;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblEndDate
            // 
            this.lblEndDate.AutoSize = true;
            this.lblEndDate.Location = new System.Drawing.Point(563, 3);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(59, 13);
            this.lblEndDate.TabIndex = 210;
            this.lblEndDate.Text = "End Date";
            // 
            // lblStartDate
            // 
            this.lblStartDate.AutoSize = true;
            this.lblStartDate.Location = new System.Drawing.Point(403, 3);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(66, 13);
            this.lblStartDate.TabIndex = 209;
            this.lblStartDate.Text = "Start Date";
            // 
            // dtEnddate
            // 
            this.dtEnddate.CustomFormat = "dd MMM yyyy";
            this.dtEnddate.Location = new System.Drawing.Point(551, 22);
            this.dtEnddate.Name = "dtEnddate";
            this.dtEnddate.Size = new System.Drawing.Size(124, 21);
            this.dtEnddate.TabIndex = 22;
            // 
            // cboMandateType
            // 
            this.cboMandateType.FormattingEnabled = true;
            this.cboMandateType.Location = new System.Drawing.Point(273, 22);
            this.cboMandateType.Name = "cboMandateType";
            this.cboMandateType.Size = new System.Drawing.Size(111, 21);
            this.cboMandateType.TabIndex = 21;
            // 
            // dtStartDate
            // 
            this.dtStartDate.CustomFormat = "dd MMM yyyy";
            this.dtStartDate.Location = new System.Drawing.Point(406, 22);
            this.dtStartDate.Name = "dtStartDate";
            this.dtStartDate.Size = new System.Drawing.Size(124, 21);
            this.dtStartDate.TabIndex = 21;
            // 
            // txtMandateId
            // 
            this.txtMandateId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMandateId.Location = new System.Drawing.Point(143, 22);
            this.txtMandateId.Name = "txtMandateId";
            this.txtMandateId.Size = new System.Drawing.Size(111, 21);
            this.txtMandateId.TabIndex = 208;
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Location = new System.Drawing.Point(11, 22);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(111, 21);
            this.txtClientId.TabIndex = 201;
            this.txtClientId.DoubleClick += new System.EventHandler(this.txtClientId_DoubleClick);
            // 
            // ErrorMsg
            // 
            this.ErrorMsg.AutoSize = true;
            this.ErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.ErrorMsg.Location = new System.Drawing.Point(12, 40);
            this.ErrorMsg.Name = "ErrorMsg";
            this.ErrorMsg.Size = new System.Drawing.Size(0, 13);
            this.ErrorMsg.TabIndex = 18;
            // 
            // lblMandateType
            // 
            this.lblMandateType.AutoSize = true;
            this.lblMandateType.Location = new System.Drawing.Point(270, 3);
            this.lblMandateType.Name = "lblMandateType";
            this.lblMandateType.Size = new System.Drawing.Size(86, 13);
            this.lblMandateType.TabIndex = 16;
            this.lblMandateType.Text = "Mandate Type";
            // 
            // lblMandateID
            // 
            this.lblMandateID.AutoSize = true;
            this.lblMandateID.Location = new System.Drawing.Point(140, 3);
            this.lblMandateID.Name = "lblMandateID";
            this.lblMandateID.Size = new System.Drawing.Size(73, 13);
            this.lblMandateID.TabIndex = 15;
            this.lblMandateID.Text = "Mandate ID";
            // 
            // lblClientId
            // 
            this.lblClientId.AutoSize = true;
            this.lblClientId.Location = new System.Drawing.Point(8, 3);
            this.lblClientId.Name = "lblClientId";
            this.lblClientId.Size = new System.Drawing.Size(56, 13);
            this.lblClientId.TabIndex = 14;
            this.lblClientId.Text = "Client Id";
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(699, 22);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(83, 21);
            this.btnView.TabIndex = 205;
            this.btnView.Text = "View";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // pnlDemat
            // 
            this.pnlDemat.Controls.Add(this.fpsMandateStatus);
            this.pnlDemat.Location = new System.Drawing.Point(1, 76);
            this.pnlDemat.Name = "pnlDemat";
            this.pnlDemat.Size = new System.Drawing.Size(972, 164);
            this.pnlDemat.TabIndex = 21;
            // 
            // fpsMandateStatus
            // 
            this.fpsMandateStatus.AccessibleDescription = "fpsDematBlnc, Sheet1, Row 0, Column 0, ";
            this.fpsMandateStatus.Location = new System.Drawing.Point(11, 3);
            this.fpsMandateStatus.Name = "fpsMandateStatus";
            this.fpsMandateStatus.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsMandateStatus_Sheet1});
            this.fpsMandateStatus.Size = new System.Drawing.Size(949, 158);
            this.fpsMandateStatus.TabIndex = 208;
            this.fpsMandateStatus.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsMandateStatus_CellClick);
            this.fpsMandateStatus.SetViewportLeftColumn(0, 0, 1);
            this.fpsMandateStatus.SetActiveViewport(0, 0, -1);
            // 
            // fpsMandateStatus_Sheet1
            // 
            this.fpsMandateStatus_Sheet1.Reset();
            this.fpsMandateStatus_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpsMandateStatus_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsMandateStatus_Sheet1.ColumnCount = 24;
            this.fpsMandateStatus_Sheet1.RowCount = 5;
            this.fpsMandateStatus_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpsMandateStatus_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpsMandateStatus_Sheet1.ColumnHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsMandateStatus_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpsMandateStatus_Sheet1.ColumnHeader.Rows.Get(0).Height = 18F;
            this.fpsMandateStatus_Sheet1.Columns.Get(0).Width = 32F;
            this.fpsMandateStatus_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMandateStatus_Sheet1.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpsMandateStatus_Sheet1.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMandateStatus_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMandateStatus_Sheet1.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMandateStatus_Sheet1.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMandateStatus_Sheet1.Columns.Get(7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMandateStatus_Sheet1.Columns.Get(8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMandateStatus_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.DefaultStyle.Locked = false;
            this.fpsMandateStatus_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpsMandateStatus_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpsMandateStatus_Sheet1.FrozenColumnCount = 1;
            this.fpsMandateStatus_Sheet1.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsMandateStatus_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsMandateStatus_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpsMandateStatus_Sheet1.RowHeader.Visible = false;
            this.fpsMandateStatus_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsMandateStatus_Sheet1.SheetCornerStyle.Locked = false;
            this.fpsMandateStatus_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsMandateStatus_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.BackColor = System.Drawing.Color.Transparent;
            this.lblErrMsg.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(12, 47);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(422, 16);
            this.lblErrMsg.TabIndex = 212;
            this.lblErrMsg.Text = "Error";
            // 
            // frmMandateStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(978, 245);
            this.ControlBox = false;
            this.Controls.Add(this.pnlDemat);
            this.Controls.Add(this.pnlOuter);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmMandateStatus";
            this.Text = "Mandate Status";
            this.Load += new System.EventHandler(this.frmMandateStatus_Load);
            this.pnlOuter.ResumeLayout(false);
            this.pnlOuter.PerformLayout();
            this.pnlDemat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpsMandateStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsMandateStatus_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlOuter;
        public System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label ErrorMsg;
        private System.Windows.Forms.Label lblMandateType;
        private System.Windows.Forms.Label lblMandateID;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label lblEndDate;
        private System.Windows.Forms.Label lblStartDate;
        private System.Windows.Forms.DateTimePicker dtEnddate;
        private System.Windows.Forms.ComboBox cboMandateType;
        private System.Windows.Forms.DateTimePicker dtStartDate;
        public System.Windows.Forms.TextBox txtMandateId;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel pnlDemat;
        private FpSpread fpsMandateStatus;
        private SheetView fpsMandateStatus_Sheet1;
        public System.Windows.Forms.Label lblErrMsg;
    }
}
