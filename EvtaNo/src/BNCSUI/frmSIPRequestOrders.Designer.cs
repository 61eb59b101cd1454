namespace EvtaNo.BNCSUI
{
    partial class frmSIPRequestOrders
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
            this.btnClose = new System.Windows.Forms.Button();
            this.btnViewChanges = new System.Windows.Forms.Button();
            this.fpsSIPReqTrails = new FarPoint.Win.Spread.FpSpread();
            this.fpsSIPReqTrailsSheet = new FarPoint.Win.Spread.SheetView();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.fpsSIPReqOrders = new FarPoint.Win.Spread.FpSpread();
            this.fpsSIPReqOrdersSheet = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqTrails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqTrailsSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqOrdersSheet)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(622, 188);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(74, 25);
            this.btnClose.TabIndex = 121;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnViewChanges
            // 
            this.btnViewChanges.Location = new System.Drawing.Point(511, 188);
            this.btnViewChanges.Name = "btnViewChanges";
            this.btnViewChanges.Size = new System.Drawing.Size(99, 25);
            this.btnViewChanges.TabIndex = 120;
            this.btnViewChanges.Text = "&View Changes";
            this.btnViewChanges.UseVisualStyleBackColor = true;
            this.btnViewChanges.Click += new System.EventHandler(this.btnViewChanges_Click);
            // 
            // fpsSIPReqTrails
            // 
            this.fpsSIPReqTrails.AccessibleDescription = "fpsHRTBank, Sheet1, Row 0, Column 0, ";
            this.fpsSIPReqTrails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpsSIPReqTrails.Location = new System.Drawing.Point(2, 2);
            this.fpsSIPReqTrails.Name = "fpsSIPReqTrails";
            this.fpsSIPReqTrails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsSIPReqTrailsSheet});
            this.fpsSIPReqTrails.Size = new System.Drawing.Size(719, 181);
            this.fpsSIPReqTrails.TabIndex = 123;
            this.fpsSIPReqTrails.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.fpsSIPReqTrails_LeaveCell);
            this.fpsSIPReqTrails.EnterCell += new FarPoint.Win.Spread.EnterCellEventHandler(this.fpsSIPReqTrails_EnterCell);
            // 
            // fpsSIPReqTrailsSheet
            // 
            this.fpsSIPReqTrailsSheet.Reset();
            this.fpsSIPReqTrailsSheet.SheetName = "Sheet1";
            this.fpsSIPReqTrailsSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsSIPReqTrailsSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsSIPReqTrailsSheet.Rows.Default.Height = 18F;
            this.fpsSIPReqTrailsSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.AutoSize = true;
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(12, 194);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(0, 13);
            this.lblErrMsg.TabIndex = 126;
            // 
            // fpsSIPReqOrders
            // 
            this.fpsSIPReqOrders.AccessibleDescription = "fpsHRTBank, Sheet1, Row 0, Column 0, ";
            this.fpsSIPReqOrders.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpsSIPReqOrders.Location = new System.Drawing.Point(0, 1);
            this.fpsSIPReqOrders.Name = "fpsSIPReqOrders";
            this.fpsSIPReqOrders.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsSIPReqOrdersSheet});
            this.fpsSIPReqOrders.Size = new System.Drawing.Size(719, 181);
            this.fpsSIPReqOrders.TabIndex = 127;
            // 
            // fpsSIPReqOrdersSheet
            // 
            this.fpsSIPReqOrdersSheet.Reset();
            this.fpsSIPReqOrdersSheet.SheetName = "Sheet1";
            this.fpsSIPReqOrdersSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsSIPReqOrdersSheet.RowHeader.AutoText = FarPoint.Win.Spread.HeaderAutoText.Blank;
            this.fpsSIPReqOrdersSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsSIPReqOrdersSheet.RowHeader.Visible = false;
            this.fpsSIPReqOrdersSheet.Rows.Default.Height = 18F;
            this.fpsSIPReqOrdersSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmSIPRequestOrders
            // 
            this.AcceptButton = this.btnViewChanges;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(719, 215);
            this.ControlBox = false;
            this.Controls.Add(this.fpsSIPReqOrders);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnViewChanges);
            this.Controls.Add(this.fpsSIPReqTrails);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "frmSIPRequestOrders";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SIP Request Orders";
            this.Load += new System.EventHandler(this.frmSIPRequestOrders_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmSIPRequestOrders_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqTrails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqTrailsSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsSIPReqOrdersSheet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnViewChanges;
        private FarPoint.Win.Spread.FpSpread fpsSIPReqTrails;
        private FarPoint.Win.Spread.SheetView fpsSIPReqTrailsSheet;
        private System.Windows.Forms.Label lblErrMsg;
        private FarPoint.Win.Spread.FpSpread fpsSIPReqOrders;
        private FarPoint.Win.Spread.SheetView fpsSIPReqOrdersSheet;
    }
}
