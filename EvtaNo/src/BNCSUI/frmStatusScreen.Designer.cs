namespace EvtaNo.BNCSUI
{
    partial class frmStatusScreen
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStatusScreen));
            this.fpsStatus = new FarPoint.Win.Spread.FpSpread();
            this.fpsStatusSheet = new FarPoint.Win.Spread.SheetView();
            this.cmsMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuStartSoundAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStopSoundAlert = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.fpsStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsStatusSheet)).BeginInit();
            this.cmsMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpsStatus
            // 
            resources.ApplyResources(this.fpsStatus, "fpsStatus");
            this.fpsStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsStatus.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsStatus.Name = "fpsStatus";
            this.fpsStatus.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsStatusSheet});
            this.fpsStatus.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // fpsStatusSheet
            // 
            this.fpsStatusSheet.Reset();
            this.fpsStatusSheet.SheetName = "Sheet1";
            this.fpsStatusSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsStatusSheet.ColumnCount = 6;
            this.fpsStatusSheet.RowCount = 5;
            this.fpsStatusSheet.ColumnFooter.Columns.Default.Width = 45F;
            this.fpsStatusSheet.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.ColumnFooter.DefaultStyle.Locked = false;
            this.fpsStatusSheet.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpsStatusSheet.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.ColumnHeader.DefaultStyle.Locked = false;
            this.fpsStatusSheet.Columns.Default.Width = 45F;
            this.fpsStatusSheet.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.DefaultStyle.Locked = false;
            this.fpsStatusSheet.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.FilterBar.DefaultStyle.Locked = false;
            this.fpsStatusSheet.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.FilterBarHeaderStyle.Locked = false;
            this.fpsStatusSheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsStatusSheet.RowHeader.Columns.Get(0).Width = 0F;
            this.fpsStatusSheet.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.RowHeader.DefaultStyle.Locked = false;
            this.fpsStatusSheet.Rows.Default.Height = 13F;
            this.fpsStatusSheet.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpsStatusSheet.SheetCornerStyle.Locked = false;
            this.fpsStatusSheet.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpsStatusSheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // cmsMenuStrip
            // 
            resources.ApplyResources(this.cmsMenuStrip, "cmsMenuStrip");
            this.cmsMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStartSoundAlert,
            this.mnuStopSoundAlert});
            this.cmsMenuStrip.Name = "cmsMenuStrip";
            // 
            // mnuStartSoundAlert
            // 
            this.mnuStartSoundAlert.Name = "mnuStartSoundAlert";
            resources.ApplyResources(this.mnuStartSoundAlert, "mnuStartSoundAlert");
            this.mnuStartSoundAlert.Click += new System.EventHandler(this.mnuStartSoundAlert_Click);
            // 
            // mnuStopSoundAlert
            // 
            this.mnuStopSoundAlert.Name = "mnuStopSoundAlert";
            resources.ApplyResources(this.mnuStopSoundAlert, "mnuStopSoundAlert");
            this.mnuStopSoundAlert.Click += new System.EventHandler(this.mnuStopSoundAlert_Click);
            // 
            // frmStatusScreen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ControlBox = false;
            this.Controls.Add(this.fpsStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmStatusScreen";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmStatusScreen_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmStatusScreen_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmStatusScreen_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmStatusScreen_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.fpsStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsStatusSheet)).EndInit();
            this.cmsMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpsStatus;
        private FarPoint.Win.Spread.SheetView fpsStatusSheet;
        private System.Windows.Forms.ContextMenuStrip cmsMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuStartSoundAlert;
        private System.Windows.Forms.ToolStripMenuItem mnuStopSoundAlert;
    }
}
