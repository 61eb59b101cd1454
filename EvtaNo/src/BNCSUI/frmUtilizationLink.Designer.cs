namespace EvtaNo.BNCSUI
{
    partial class frmUtilizationLink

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

        private FarPoint.Win.Spread.FpSpread fpUtilization;
        private FarPoint.Win.Spread.SheetView fpUtilization_Sheet1;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Button btnClose;

        private void InitializeComponent()
        {
            this.fpUtilization = new FarPoint.Win.Spread.FpSpread();
            this.fpUtilization_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fpUtilization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpUtilization_Sheet1)).BeginInit();
            this.SuspendLayout();

            // 

            // fpUtilization

            // 

            this.fpUtilization.AccessibleDescription = "fpUtilization, Sheet1, Row 0, Column 0, ";
            this.fpUtilization.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpUtilization.Font = new System.Drawing.Font("Verdana", 6.75F);
            this.fpUtilization.Location = new System.Drawing.Point(3, 0);
            this.fpUtilization.Name = "fpUtilization";
            this.fpUtilization.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpUtilization_Sheet1});
            this.fpUtilization.Size = new System.Drawing.Size(600, 127);
            this.fpUtilization.TabIndex = 4;
            // 

            // fpUtilization_Sheet1

            // 

            this.fpUtilization_Sheet1.Reset();
            this.fpUtilization_Sheet1.SheetName = "Sheet1";
            this.fpUtilization_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpUtilization_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin2", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, true, true, "ColumnHeaderEnhanced", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpUtilization_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpUtilization_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpUtilization_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpUtilization_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpUtilization_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Blue;
            this.fpUtilization_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpUtilization_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpUtilization_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpUtilization_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpUtilization_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpUtilization_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpUtilization_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpUtilization_Sheet1.Rows.Default.Height = 18F;
            this.fpUtilization_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpUtilization_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpUtilization_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            // 

            // lblErrMsg

            // 

            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(2, 132);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(482, 18);
            this.lblErrMsg.TabIndex = 12;
            this.lblErrMsg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblErrMsg_MouseMove);

            // 

            // btnClose

            // 

            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(489, 130);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(108, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);

            // 

            // frmUtilizationLink

            // 

            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(598, 154);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.fpUtilization);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUtilizationLink";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Margin Utilization Breakup";
            this.Load += new System.EventHandler(this.frmUtilizationLink_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fpUtilization)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpUtilization_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
