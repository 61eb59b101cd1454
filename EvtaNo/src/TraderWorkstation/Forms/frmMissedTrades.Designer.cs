namespace TraderWorkstation.Forms
{
    partial class frmMissedTrades
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.fpstrades = new FarPoint.Win.Spread.FpSpread();
            this.fpstrades_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.tmrMissedTrades = new System.Windows.Forms.Timer(this.components);
            this.rightClickMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.updateOrdersTradesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.fpstrades)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpstrades_Sheet1)).BeginInit();
            this.rightClickMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // fpstrades
            // 
            this.fpstrades.AccessibleDescription = "fpsTime";
            this.fpstrades.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpstrades.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpstrades.Location = new System.Drawing.Point(0, -1);
            this.fpstrades.Name = "fpstrades";
            this.fpstrades.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpstrades_Sheet1});
            this.fpstrades.Size = new System.Drawing.Size(260, 105);
            this.fpstrades.TabIndex = 14;
            this.fpstrades.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // fpstrades_Sheet1
            // 
            this.fpstrades_Sheet1.Reset();
            this.fpstrades_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpstrades_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpstrades_Sheet1.ColumnCount = 6;
            this.fpstrades_Sheet1.RowCount = 5;
            this.fpstrades_Sheet1.ColumnFooter.Columns.Default.Width = 45F;
            this.fpstrades_Sheet1.ColumnFooter.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.ColumnFooter.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.fpstrades_Sheet1.ColumnFooterSheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.ColumnFooterSheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.fpstrades_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.fpstrades_Sheet1.Columns.Default.Width = 45F;
            this.fpstrades_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.DefaultStyle.Locked = false;
            this.fpstrades_Sheet1.FilterBar.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.FilterBar.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.fpstrades_Sheet1.FilterBarHeaderStyle.BackColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.FilterBarHeaderStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.fpstrades_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpstrades_Sheet1.RowHeader.Columns.Get(0).Width = 0F;
            this.fpstrades_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.RowHeader.DefaultStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.fpstrades_Sheet1.Rows.Default.Height = 13F;
            this.fpstrades_Sheet1.SheetCornerStyle.BackColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.SheetCornerStyle.ForeColor = System.Drawing.Color.Empty;
            this.fpstrades_Sheet1.SheetCornerStyle.Locked = false;
            this.fpstrades_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpstrades_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // tmrMissedTrades
            // 
            this.tmrMissedTrades.Tick += new System.EventHandler(this.tmrMissedTrades_Tick);
            // 
            // rightClickMenuStrip
            // 
            this.rightClickMenuStrip.BackColor = System.Drawing.Color.LightCyan;
            this.rightClickMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateOrdersTradesToolStripMenuItem});
            this.rightClickMenuStrip.Name = "rightClickMenuStrip";
            this.rightClickMenuStrip.Size = new System.Drawing.Size(201, 48);
            // 
            // updateOrdersTradesToolStripMenuItem
            // 
            this.updateOrdersTradesToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(199)))), ((int)(((byte)(248)))));
            this.updateOrdersTradesToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateOrdersTradesToolStripMenuItem.Name = "updateOrdersTradesToolStripMenuItem";
            this.updateOrdersTradesToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.updateOrdersTradesToolStripMenuItem.Text = "Update Orders/Trades";
            this.updateOrdersTradesToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.updateOrdersTradesToolStripMenuItem.Click += new System.EventHandler(this.updateOrdersTradesToolStripMenuItem_Click);
            // 
            // frmMissedTrades
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(259, 102);
            this.Controls.Add(this.fpstrades);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmMissedTrades";
            this.Text = "frmMissedTrades";
            this.Activated += new System.EventHandler(this.frmMissedTrades_Activated);
            this.Load += new System.EventHandler(this.frmMissedTrades_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMissedTrades_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMissedTrades_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmMissedTrades_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.fpstrades)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpstrades_Sheet1)).EndInit();
            this.rightClickMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private FarPoint.Win.Spread.FpSpread fpstrades;
        private FarPoint.Win.Spread.SheetView fpstrades_Sheet1;
        private System.Windows.Forms.Timer tmrMissedTrades;
        private System.Windows.Forms.ContextMenuStrip rightClickMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem updateOrdersTradesToolStripMenuItem;
    }
}
