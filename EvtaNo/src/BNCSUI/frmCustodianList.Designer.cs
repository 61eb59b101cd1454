namespace EvtaNo.BNCSUI
{
    partial class frmCustodianList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.pnlMain = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.fpCustodianList = new FarPoint.Win.Spread.FpSpread();
            this.fpCustodianList_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpCustodianList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpCustodianList_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMain.Controls.Add(this.btnCancel);
            this.pnlMain.Controls.Add(this.btnOk);
            this.pnlMain.Controls.Add(this.fpCustodianList);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(273, 245);
            this.pnlMain.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Location = new System.Drawing.Point(134, 218);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOk.Location = new System.Drawing.Point(63, 218);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // fpCustodianList
            // 
            this.fpCustodianList.AccessibleDescription = "fpsDepthChain, Sheet1, Row 0, Column 0, ";
            this.fpCustodianList.BackColor = System.Drawing.SystemColors.Control;
            this.fpCustodianList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpCustodianList.Location = new System.Drawing.Point(-1, -1);
            this.fpCustodianList.Name = "fpCustodianList";
            this.fpCustodianList.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpCustodianList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpCustodianList_Sheet1});
            this.fpCustodianList.Size = new System.Drawing.Size(273, 216);
            this.fpCustodianList.TabIndex = 21;
            this.fpCustodianList.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpCustodianList_CellDoubleclick);
            // 
            // fpCustodianList_Sheet1
            // 
            this.fpCustodianList_Sheet1.Reset();
            this.fpCustodianList_Sheet1.SheetName = "Sheet1";
            this.fpCustodianList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpCustodianList_Sheet1.Columns.Get(0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpCustodianList_Sheet1.Columns.Get(0).Width = 125F;
            this.fpCustodianList_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpCustodianList_Sheet1.Columns.Get(1).Width = 125F;
            this.fpCustodianList_Sheet1.Columns.Get(2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpCustodianList_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpCustodianList_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
            this.fpCustodianList_Sheet1.Rows.Default.Height = 18F;
            this.fpCustodianList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmCustodianList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(273, 245);
            this.Controls.Add(this.pnlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustodianList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Custodian List";
            this.Load += new System.EventHandler(this.frmCustodianList_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCustodianList_FormClosing);
            this.pnlMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpCustodianList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpCustodianList_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private FarPoint.Win.Spread.FpSpread fpCustodianList;
        private FarPoint.Win.Spread.SheetView fpCustodianList_Sheet1;
    }
}
