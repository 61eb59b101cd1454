namespace EvtaNo.BNCSUI
{
    partial class frmSIPList
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        private void InitializeComponent()
        {
            this.pnlCollateral = new System.Windows.Forms.Panel();
            this.fpsSIPList = new FarPoint.Win.Spread.FpSpread();
            this.fpsSIPSecSheet = new FarPoint.Win.Spread.SheetView();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txtSecurityId = new System.Windows.Forms.TextBox();
            this.lblSecurity = new System.Windows.Forms.Label();
            this.lblExch = new System.Windows.Forms.Label();
            this.cboExch = new System.Windows.Forms.ComboBox();
            this.pnlCollateral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPSecSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlCollateral
            // 
            this.pnlCollateral.Controls.Add(this.fpsSIPList);
            this.pnlCollateral.Location = new System.Drawing.Point(4, 53);
            this.pnlCollateral.Name = "pnlCollateral";
            this.pnlCollateral.Size = new System.Drawing.Size(303, 166);
            this.pnlCollateral.TabIndex = 121;
            // 
            // fpsSIPList
            // 
            this.fpsSIPList.AccessibleDescription = "fpsCollateral, Sheet1, Row 0, Column 0, ";
            this.fpsSIPList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpsSIPList.Location = new System.Drawing.Point(0, 4);
            this.fpsSIPList.Name = "fpsSIPList";
            this.fpsSIPList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsSIPSecSheet});
            this.fpsSIPList.Size = new System.Drawing.Size(303, 161);
            this.fpsSIPList.TabIndex = 117;
            this.fpsSIPList.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.fpsSIPList_PreviewKeyDown);
            this.fpsSIPList.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpsSIPList_CellDoubleClick);
            // 
            // fpsSIPSecSheet
            // 
            this.fpsSIPSecSheet.Reset();
            this.fpsSIPSecSheet.SheetName = "Sheet1";
            this.fpsSIPSecSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsSIPSecSheet.ColumnCount = 5;
            this.fpsSIPSecSheet.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsSIPSecSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsSIPSecSheet.RowHeader.Visible = false;
            this.fpsSIPSecSheet.Rows.Default.Height = 18F;
            this.fpsSIPSecSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(246, 20);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 22);
            this.btnClose.TabIndex = 120;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(182, 20);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(56, 22);
            this.btnAdd.TabIndex = 119;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txtSecurityId
            // 
            this.txtSecurityId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecurityId.Location = new System.Drawing.Point(72, 22);
            this.txtSecurityId.MaxLength = 30;
            this.txtSecurityId.Name = "txtSecurityId";
            this.txtSecurityId.Size = new System.Drawing.Size(100, 20);
            this.txtSecurityId.TabIndex = 118;
            this.txtSecurityId.TextChanged += new System.EventHandler(this.txtSecurityId_TextChanged);
            this.txtSecurityId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSecurityId_KeyUp);
            // 
            // lblSecurity
            // 
            this.lblSecurity.AutoSize = true;
            this.lblSecurity.Location = new System.Drawing.Point(71, 5);
            this.lblSecurity.Name = "lblSecurity";
            this.lblSecurity.Size = new System.Drawing.Size(59, 13);
            this.lblSecurity.TabIndex = 117;
            this.lblSecurity.Text = "Security ID";
            // 
            // lblExch
            // 
            this.lblExch.AutoSize = true;
            this.lblExch.Location = new System.Drawing.Point(1, 5);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(55, 13);
            this.lblExch.TabIndex = 122;
            this.lblExch.Text = "Exchange";
            // 
            // cboExch
            // 
            this.cboExch.FormattingEnabled = true;
            this.cboExch.Location = new System.Drawing.Point(4, 22);
            this.cboExch.Name = "cboExch";
            this.cboExch.Size = new System.Drawing.Size(62, 21);
            this.cboExch.TabIndex = 123;
            // 
            // frmSIPList
            // 
            this.AcceptButton = this.btnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(307, 222);
            this.ControlBox = false;
            this.Controls.Add(this.cboExch);
            this.Controls.Add(this.lblExch);
            this.Controls.Add(this.pnlCollateral);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtSecurityId);
            this.Controls.Add(this.lblSecurity);
            this.Name = "frmSIPList";
            this.ShowIcon = false;
            this.Text = "SIP List";
            this.ShowInTaskbar = false; // as the Load sets it (GetFormSettings), so Mono does not recreate the window there
            this.Load += new System.EventHandler(this.frmSIPList_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSIPList_FormClosed);
            this.pnlCollateral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPSecSheet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pnlCollateral;
        private FarPoint.Win.Spread.FpSpread fpsSIPList;
        private FarPoint.Win.Spread.SheetView fpsSIPSecSheet;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txtSecurityId;
        private System.Windows.Forms.Label lblSecurity;
        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.ComboBox cboExch;
    }
}
