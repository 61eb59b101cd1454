namespace EvtaNo.BNCSUI
{
    partial class frmILActivateQuery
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
            this.fpILSeries = new FarPoint.Win.Spread.FpSpread();
            this.fpILSeries_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(this.fpILSeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpILSeries_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpILSeries
            // 
            this.fpILSeries.AccessibleDescription = global::TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpILSeries.BackColor = System.Drawing.SystemColors.Control;
            this.fpILSeries.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpILSeries.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpILSeries.Location = new System.Drawing.Point(1, 0);
            this.fpILSeries.Name = "fpILSeries";
            this.fpILSeries.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpILSeries_Sheet1});
            this.fpILSeries.Size = new System.Drawing.Size(311, 217);
            this.fpILSeries.TabIndex = 57;
            // 
            // fpILSeries_Sheet1
            // 
            this.fpILSeries_Sheet1.Reset();
            this.fpILSeries_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpILSeries_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpILSeries_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, true, true, "ColumnHeaderEnhanced", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpILSeries_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpILSeries_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpILSeries_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpILSeries_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpILSeries_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Blue;
            this.fpILSeries_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpILSeries_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpILSeries_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpILSeries_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpILSeries_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpILSeries_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpILSeries_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpILSeries_Sheet1.Rows.Default.Height = 18F;
            this.fpILSeries_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpILSeries_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpILSeries_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // frmILActivateQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(312, 217);
            this.Controls.Add(this.fpILSeries);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmILActivateQuery";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "IL Series";
            this.Load += new System.EventHandler(this.frmILActivateQuery_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmILActivateQuery_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmILActivateQuery_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmILActivateQuery_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fpILSeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpILSeries_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpILSeries;
        private FarPoint.Win.Spread.SheetView fpILSeries_Sheet1;

    }
}
