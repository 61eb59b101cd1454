namespace EvtaNo.BNCSUI
{
    partial class frmViewNetPositionDetails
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
            this.fpViewNetPosition = new FarPoint.Win.Spread.FpSpread();
            this.fpViewNetPosition_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.bwViewNetPositionDetails = new System.ComponentModel.BackgroundWorker();
            this.bwViewNetPosLTP = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.fpViewNetPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpViewNetPosition_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpViewNetPosition
            // 
            this.fpViewNetPosition.AccessibleDescription = global::TraderWorkstation.Resources.rsPelvaTec.frmAlgoSwitch_gbSwitch;
            this.fpViewNetPosition.BackColor = System.Drawing.SystemColors.Control;
            this.fpViewNetPosition.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpViewNetPosition.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpViewNetPosition.Location = new System.Drawing.Point(0, 0);
            this.fpViewNetPosition.Name = "fpViewNetPosition";
            this.fpViewNetPosition.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpViewNetPosition_Sheet1});
            this.fpViewNetPosition.Size = new System.Drawing.Size(926, 125);
            this.fpViewNetPosition.TabIndex = 1;
            // 
            // fpViewNetPosition_Sheet1
            // 
            this.fpViewNetPosition_Sheet1.Reset();
            this.fpViewNetPosition_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpViewNetPosition_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpViewNetPosition_Sheet1.ActiveSkin = new FarPoint.Win.Spread.SheetSkin("CustomSkin1", System.Drawing.SystemColors.Control, System.Drawing.Color.Empty, System.Drawing.Color.Blue, System.Drawing.Color.LightGray, FarPoint.Win.Spread.GridLines.Both, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, System.Drawing.Color.Empty, false, false, false, true, true, "ColumnHeaderEnhanced", "RowHeaderEnhanced", "DataAreaDefault", "CornerEnhanced");
            this.fpViewNetPosition_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpViewNetPosition_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpViewNetPosition_Sheet1.ColumnHeader.DefaultStyle.Parent = "ColumnHeaderEnhanced";
            this.fpViewNetPosition_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpViewNetPosition_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Blue;
            this.fpViewNetPosition_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpViewNetPosition_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpViewNetPosition_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpViewNetPosition_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpViewNetPosition_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpViewNetPosition_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderEnhanced";
            this.fpViewNetPosition_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpViewNetPosition_Sheet1.Rows.Default.Height = 18F;
            this.fpViewNetPosition_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.fpViewNetPosition_Sheet1.SheetCornerStyle.Parent = "CornerEnhanced";
            this.fpViewNetPosition_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Location = new System.Drawing.Point(846, 131);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(71, 23);
            this.btnClose.TabIndex = 90;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Location = new System.Drawing.Point(769, 131);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(71, 23);
            this.btnRefresh.TabIndex = 91;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // bwViewNetPositionDetails
            // 
            this.bwViewNetPositionDetails.WorkerSupportsCancellation = true;
            this.bwViewNetPositionDetails.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwViewNetPositionDetails_DoWork);
            this.bwViewNetPositionDetails.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwViewNetPosition_RunWorkerCompleted);
            // 
            // bwViewNetPosLTP
            // 
            this.bwViewNetPosLTP.WorkerSupportsCancellation = true;
            this.bwViewNetPosLTP.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwViewNetPosLTP_DoWork);
            this.bwViewNetPosLTP.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwViewNetPosLTP_RunWorkerCompleted);
            // 
            // frmViewNetPositionDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(929, 159);
            this.ControlBox = false;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.fpViewNetPosition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmViewNetPositionDetails";
            this.Text = "Net Position Details";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmViewNetPositionDetails_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmViewNetPositionDetails_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.fpViewNetPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpViewNetPosition_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private FarPoint.Win.Spread.FpSpread fpViewNetPosition;
        private FarPoint.Win.Spread.SheetView fpViewNetPosition_Sheet1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRefresh;
        private System.ComponentModel.BackgroundWorker bwViewNetPositionDetails;
        private System.ComponentModel.BackgroundWorker bwViewNetPosLTP;


    }
}
