namespace EvtaNo.BNCSUI
{
    partial class frmBasketDetails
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
            this.fpBasketDetails = new FarPoint.Win.Spread.FpSpread();
            this.fpBasketDetails_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpBasketValue = new System.Windows.Forms.GroupBox();
            this.lblActualBskVal = new System.Windows.Forms.Label();
            this.lblInitializeBskVal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketDetails_Sheet1)).BeginInit();
            this.grpBasketValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpBasketDetails
            // 
            this.fpBasketDetails.AccessibleDescription = TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpBasketDetails.BackColor = System.Drawing.SystemColors.Control;
            this.fpBasketDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpBasketDetails.Location = new System.Drawing.Point(2, 0);
            this.fpBasketDetails.Name = "fpBasketDetails";
            this.fpBasketDetails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpBasketDetails_Sheet1});
            this.fpBasketDetails.Size = new System.Drawing.Size(502, 127);
            this.fpBasketDetails.TabIndex = 57;
            // 
            // fpBasketDetails_Sheet1
            // 
            this.fpBasketDetails_Sheet1.Reset();
            this.fpBasketDetails_Sheet1.SheetName = "Sheet1";
            this.fpBasketDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpBasketDetails_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, true, true, "ColumnHeaderEnhanced", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpBasketDetails_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBasketDetails_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBasketDetails_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpBasketDetails_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBasketDetails_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            this.fpBasketDetails_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBasketDetails_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpBasketDetails_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpBasketDetails_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBasketDetails_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBasketDetails_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpBasketDetails_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpBasketDetails_Sheet1.Rows.Default.Height = 18F;
            this.fpBasketDetails_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpBasketDetails_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpBasketDetails_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(416, 132);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(87, 23);
            this.btnClose.TabIndex = 58;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpBasketValue
            // 
            this.grpBasketValue.Controls.Add(this.lblActualBskVal);
            this.grpBasketValue.Controls.Add(this.lblInitializeBskVal);
            this.grpBasketValue.Location = new System.Drawing.Point(2, 125);
            this.grpBasketValue.Name = "grpBasketValue";
            this.grpBasketValue.Size = new System.Drawing.Size(408, 31);
            this.grpBasketValue.TabIndex = 59;
            this.grpBasketValue.TabStop = false;
            // 
            // lblActualBskVal
            // 
            this.lblActualBskVal.AutoSize = true;
            this.lblActualBskVal.Location = new System.Drawing.Point(208, 11);
            this.lblActualBskVal.Name = "lblActualBskVal";
            this.lblActualBskVal.Size = new System.Drawing.Size(0, 13);
            this.lblActualBskVal.TabIndex = 1;
            // 
            // lblInitializeBskVal
            // 
            this.lblInitializeBskVal.AutoSize = true;
            this.lblInitializeBskVal.Location = new System.Drawing.Point(5, 11);
            this.lblInitializeBskVal.Name = "lblInitializeBskVal";
            this.lblInitializeBskVal.Size = new System.Drawing.Size(0, 13);
            this.lblInitializeBskVal.TabIndex = 0;
            // 
            // frmBasketDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(506, 157);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.fpBasketDetails);
            this.Controls.Add(this.grpBasketValue);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBasketDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Basket Details";
            this.Load += new System.EventHandler(this.frmBasketDetails_Load);
            this.Activated += new System.EventHandler(this.frmBasketDetails_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBasketDetails_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpBasketDetails_Sheet1)).EndInit();
            this.grpBasketValue.ResumeLayout(false);
            this.grpBasketValue.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpBasketDetails;
        private FarPoint.Win.Spread.SheetView fpBasketDetails_Sheet1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpBasketValue;
        private System.Windows.Forms.Label lblActualBskVal;
        private System.Windows.Forms.Label lblInitializeBskVal;
    }
}
