/*
 * Shows order details in a borderless form, kept out of the taskbar, that holds a two-column grid
 * of label and value rows. The constructor shapes the grid after InitializeComponent has created
 * it: labels in column 0, fixed widths, 15 px rows and small fonts. Callers then fill column 1
 * with ShowDataOnBlotter and place the window with SetPosition. Both rely on the 13 rows the
 * constructor creates, so it must have run first.
 */
using RaldeVia.MiraVex;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
namespace EvtaNo.BNCSUI
{
    public class frmToolTip : Form
    {
        private IContainer components;
        private DataGridView tooltip;
        /// <summary>
        /// Demands unmanaged-code permission, then ORs one extended-style bit into the base
        /// parameters, so every style the base class set is kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 33554432;
                return createParams;
            }
        }
        public frmToolTip()
        {
            this.InitializeComponent();
            Form form = this;
            clsUICommon.GetFormSettings(ref form, clsConstantsEnums.EnumFormWindowType.eFrmWinToolTip);
            // Column 0 holds labels and column 1 holds values; the 13 rows cover indices 0 to 12,
            // and row 0 gets no label or value below, so it shows as an empty top row.
            this.tooltip.ColumnCount = 2;
            this.tooltip.RowCount = 13;
            this.tooltip.CellBorderStyle = DataGridViewCellBorderStyle.None;
            this.tooltip.ColumnHeadersVisible = false;
            this.tooltip.RowHeadersVisible = false;
            this.tooltip.Rows[12].Cells[0].Value = "OINumber";
            this.tooltip.Rows[1].Cells[0].Value = "Total Qty";
            this.tooltip.Rows[2].Cells[0].Value = "Pending Qty";
            this.tooltip.Rows[3].Cells[0].Value = "Executed Qty";
            this.tooltip.Rows[4].Cells[0].Value = "Status";
            this.tooltip.Rows[5].Cells[0].Value = "Avg Price";
            this.tooltip.Rows[6].Cells[0].Value = "Client Name";
            this.tooltip.Rows[7].Cells[0].Value = "Security Name";
            this.tooltip.Rows[8].Cells[0].Value = "Best Bid";
            this.tooltip.Rows[9].Cells[0].Value = "Best Ask";
            this.tooltip.Rows[10].Cells[0].Value = "LTP";
            this.tooltip.Rows[11].Cells[0].Value = "Order Instruction";
            // 195 equals the 13 rows at 15 px each that the loop at the end sets.
            this.tooltip.Height = 195;
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            dataGridViewCellStyle2.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 7f, FontStyle.Bold);
            // ApplyStyle copies only the properties set on the new style, here just the font, so
            // the labels in column 0 are 7 pt bold.
            this.tooltip.Columns[0].DefaultCellStyle.ApplyStyle(dataGridViewCellStyle2);
            // The rows are 15 px high; Mono draws no text taller than its cell, so the values take
            // a 7 pt font as the labels do (the form's 8.25 pt left them blank).
            this.tooltip.Columns[1].DefaultCellStyle.Font = new System.Drawing.Font(FontFamily.GenericSansSerif, 7f);
            this.tooltip.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle;
            // 250 is the sum of the two column widths set next, 120 plus 130.
            this.tooltip.Width = 250;
            this.tooltip.Columns[0].Width = 120;
            this.tooltip.Columns[1].Width = 130;
            int num = this.tooltip.RowCount - 1;
            for (int i = 0; i <= num; i++)
            {
                this.tooltip.Rows[i].Height = 15;
            }
        }
        /// <summary>
        /// Writes each field into column 1 beside the label the constructor put on that row,
        /// replacing whatever the previous call wrote; a null argument throws at the first property
        /// read.
        /// </summary>
        public void ShowDataOnBlotter(RaldeVia.MiraVex.BlotterDataForTooltip  tooltipData)
        {
            
                this.tooltip.Rows[1].Cells[1].Value = tooltipData.OriginalQuantity;
                this.tooltip.Rows[2].Cells[1].Value = tooltipData.OutStandingQuantity;
                this.tooltip.Rows[3].Cells[1].Value = tooltipData.ExecutedQuantity;
                this.tooltip.Rows[4].Cells[1].Value = tooltipData.status;
                this.tooltip.Rows[5].Cells[1].Value = tooltipData.AveragePrice;
                this.tooltip.Rows[6].Cells[1].Value = tooltipData.ClientName;
                this.tooltip.Rows[7].Cells[1].Value = tooltipData.SecurityName;
                this.tooltip.Rows[8].Cells[1].Value = tooltipData.NSEBuyPrice;
                this.tooltip.Rows[9].Cells[1].Value = tooltipData.NSESellPrice;
                this.tooltip.Rows[10].Cells[1].Value = tooltipData.NSELTP;
                this.tooltip.Rows[11].Cells[1].Value = tooltipData.DealingInstrucion;
                this.tooltip.Rows[12].Cells[1].Value = tooltipData.OIB_ID;
        }
        /// <summary>
        /// For a top-level form, Location is in screen coordinates.
        /// </summary>
        public void SetPosition(int xpos, int ypos)
        {
            base.Location = new System.Drawing.Point(xpos, ypos);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The grid is disabled and read-only, so it takes no focus or edits; the size set here is
        /// replaced by the width and height the constructor sets afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.tooltip = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.tooltip)).BeginInit();
            this.SuspendLayout();
            // 
            // tooltip
            // 
            this.tooltip.AllowUserToAddRows = false;
            this.tooltip.AllowUserToDeleteRows = false;
            this.tooltip.AllowUserToResizeColumns = false;
            this.tooltip.AllowUserToResizeRows = false;
            this.tooltip.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tooltip.Enabled = false;
            this.tooltip.Location = new System.Drawing.Point(0, 0);
            this.tooltip.Name = "tooltip";
            this.tooltip.ReadOnly = true;
            this.tooltip.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.tooltip.Size = new System.Drawing.Size(253, 193);
            this.tooltip.TabIndex = 2;
            // 
            // frmToolTip
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(253, 194);
            this.Controls.Add(this.tooltip);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmToolTip";
            this.ShowInTaskbar = false;
            this.Text = "frmToolTip";
            ((System.ComponentModel.ISupportInitialize)(this.tooltip)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
