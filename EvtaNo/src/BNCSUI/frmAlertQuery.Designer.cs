namespace EvtaNo.BNCSUI
{
    public partial class frmAlertQuery : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.fpsAlerts = new FarPoint.Win.Spread.FpSpread();
            this.fpsAlerts_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.cboAlertType = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAlerts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAlerts_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpsAlerts
            // 
            this.fpsAlerts.AccessibleDescription = "fpsAlerts, Sheet1, Row 0, Column 0, ";
            this.fpsAlerts.BackColor = System.Drawing.SystemColors.Control;
            this.fpsAlerts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsAlerts.Location = new System.Drawing.Point(2, 0);
            this.fpsAlerts.Name = "fpsAlerts";
            this.fpsAlerts.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsAlerts.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { this.fpsAlerts_Sheet1 });
            this.fpsAlerts.Size = new System.Drawing.Size(791, 180);
            this.fpsAlerts.TabIndex = 0;
            // 
            // fpsAlerts_Sheet1
            // 
            this.fpsAlerts_Sheet1.Reset();
            this.fpsAlerts_Sheet1.SheetName = "Sheet1";
            this.fpsAlerts_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Security ID";
            this.fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Exchange";
            this.fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "Reference";
            this.fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Increment";
            this.fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "Decrement";
            this.fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Remarks";
            this.fpsAlerts_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "G";
            this.fpsAlerts_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpsAlerts_Sheet1.Rows.Default.Height = 18F;
            this.fpsAlerts_Sheet1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.fpsAlerts_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.fpsAlerts_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(5, 184);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(289, 23);
            this.lblErrorMsg.TabIndex = 6;
            // 
            // btnRefresh
            // 
            this.btnRefresh.BackColor = System.Drawing.Color.Transparent;
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Location = new System.Drawing.Point(427, 184);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(87, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.Transparent;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.Location = new System.Drawing.Point(520, 184);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(87, 23);
            this.btnDelete.TabIndex = 8;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnModify
            // 
            this.btnModify.BackColor = System.Drawing.Color.Transparent;
            this.btnModify.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnModify.Location = new System.Drawing.Point(613, 184);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(87, 23);
            this.btnModify.TabIndex = 9;
            this.btnModify.Text = "&Modify";
            this.btnModify.UseVisualStyleBackColor = false;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.Transparent;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(706, 184);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // cboAlertType
            // 
            this.cboAlertType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAlertType.FormattingEnabled = true;
            this.cboAlertType.Location = new System.Drawing.Point(300, 185);
            this.cboAlertType.Name = "cboAlertType";
            this.cboAlertType.Size = new System.Drawing.Size(121, 21);
            this.cboAlertType.TabIndex = 11;
            this.cboAlertType.SelectedIndexChanged += new System.EventHandler(this.cboAlertType_SelectedIndexChanged);
            // 
            // frmAlertQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(794, 208);
            this.Controls.Add(this.fpsAlerts);
            this.Controls.Add(this.cboAlertType);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnModify);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lblErrorMsg);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlertQuery";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Alert Query";
            this.Load += new System.EventHandler(this.frmAlertQuery_Load);
            this.Activated += new System.EventHandler(this.frmAlertQuery_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAlertQuery_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.fpsAlerts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsAlerts_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
        internal FarPoint.Win.Spread.SheetView fpsAlerts_Sheet1;
        internal FarPoint.Win.Spread.FpSpread fpsAlerts;
        internal System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ComboBox cboAlertType;
    }
}
