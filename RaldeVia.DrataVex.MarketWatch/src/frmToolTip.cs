/*
 * Shows one market snapshot in a 350 by 150 form with no border and no taskbar entry, laid out as
 * a four-column grid. Columns 0 and 2 hold bold labels and columns 1 and 3 hold their values in
 * regular type. The constructor builds the grid and writes the fixed labels for rows 1 to 8. Row 0
 * is a header that describes the instrument. Callers place the form with SetPosition and fill it
 * with ShowDataOnMktWtch, which blanks every value cell before writing the new snapshot.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RaldeVia.DrataVex.MarketWatch
{
    public partial class frmToolTip : Form
    {

        public frmToolTip()
        {
            InitializeComponent();

            // The column and row counts must be set before any Rows[i].Cells[j] indexing below.
            // Rows 0 to 8 receive labels or values, and row 9 stays blank.
            tooltip.ColumnCount=4;
            tooltip.RowCount=10;
            tooltip.CellBorderStyle = DataGridViewCellBorderStyle.None;
            
            // Row 0 gets no fixed labels. ShowDataOnMktWtch fills all four of its cells from each
            // snapshot.
            tooltip.Rows[0].Cells[0].Value = "";
            tooltip.Rows[0].Cells[2].Value = ""; 

            tooltip.Rows[1].Cells[0].Value = "LTP";
            tooltip.Rows[1].Cells[2].Value = "ATP";

            tooltip.Rows[2].Cells[0].Value = "Best Buy Price";
            tooltip.Rows[2].Cells[2].Value = "Best Sell Price";

            tooltip.Rows[3].Cells[0].Value = "Best Buy Qty";
            tooltip.Rows[3].Cells[2].Value = "Best Sell Qty";

            tooltip.Rows[4].Cells[0].Value = "Open Price";
            tooltip.Rows[4].Cells[2].Value = "Prev Close Price";

            tooltip.Rows[5].Cells[0].Value = "Low Price";
            tooltip.Rows[5].Cells[2].Value = "High Price";

            tooltip.Rows[6].Cells[0].Value = "Net Change";
            tooltip.Rows[6].Cells[2].Value = "Value Change";

            tooltip.Rows[7].Cells[0].Value = "LTQ";
            tooltip.Rows[7].Cells[2].Value = "Volume";

            tooltip.Rows[8].Cells[0].Value = "Total Buy";
            tooltip.Rows[8].Cells[2].Value = "Total Sell";

            // Both styles reuse the grid's default font family at a fixed 6.5-point size. Bold is
            // applied to label columns 0 and 2 and regular to value columns 1 and 3.
            Font basefont = tooltip.DefaultCellStyle.Font;
            DataGridViewCellStyle bold = new DataGridViewCellStyle();
            bold.Font = new Font(basefont.FontFamily, 6.5f, System.Drawing.FontStyle.Bold);

            DataGridViewCellStyle normal = new DataGridViewCellStyle();
            normal.Font = new Font(basefont.FontFamily, 6.5f, System.Drawing.FontStyle.Regular);

            tooltip.ColumnHeadersVisible = false;
            tooltip.RowHeadersVisible = false;

            // Alternate rows take the lighter blue-grey from AlternatingRowsDefaultCellStyle,
            // which gives a striped look over the AliceBlue base.
            tooltip.DefaultCellStyle.BackColor = Color.AliceBlue;
            tooltip.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(231, 238, 248);

            // With the grid disabled and read-only, it takes no clicks or edits and acts as a
            // static display.
            tooltip.Enabled = false;
            tooltip.ReadOnly = true;
            tooltip.ClearSelection();

            tooltip.Width = 350;
            tooltip.Height = 150;
            // Scroll bars are off, so anything beyond the 350 by 150 area is clipped. For example,
            // ten 16-pixel rows need 160 pixels.
            tooltip.ScrollBars = ScrollBars.None;

            tooltip.Columns[0].DefaultCellStyle.ApplyStyle(bold);
            tooltip.Columns[1].DefaultCellStyle.ApplyStyle(normal);
            tooltip.Columns[2].DefaultCellStyle.ApplyStyle(bold);
            tooltip.Columns[3].DefaultCellStyle.ApplyStyle(normal);
            for (int i = 0; i <= tooltip.RowCount - 1; i++)
            {
                tooltip.Rows[i].Height = 16;
            }
        }



        private void frmToolTip_Load(object sender, EventArgs e)
        { }

        /// <summary>
        /// Sets the form's top-left corner. For this top-level form, xpos and ypos are screen
        /// coordinates.
        /// </summary>
        public void SetPosition(int xpos, int ypos)
        {
            this.Location = new Point(xpos,ypos);//decide the location where the tooltip should be shown
        }


        /// <summary>
        /// Clears the grid first so that no value from a previous security remains, then writes the
        /// header row and places each snapshot value in column 1 or 3 beside its label.
        /// </summary>
        public void ShowDataOnMktWtch(MarketWatchSnapShot mw)
        {
            ClearToolTipData();
            tooltip.Rows[0].Cells[0].Value = mw.ExchID + " - " + mw.InstrumentType;
            tooltip.Rows[0].Cells[1].Value = mw.SecurityName;
            tooltip.Rows[0].Cells[2].Value = "";
            tooltip.Rows[0].Cells[3].Value = "";

            // For any instrument type other than EQUITY, the header shows the expiry in column 2.
            // When OptionType is non-empty, it also shows strike and type joined by a hyphen in
            // column 3, e.g. StrikePrice 150 and OptionType "P" give "150-P".
            if (mw.InstrumentType != "EQUITY")
            {
                tooltip.Rows[0].Cells[2].Value = mw.ExpiryDate;

                if (mw.OptionType != string.Empty)
                {
                    tooltip.Rows[0].Cells[3].Value = mw.StrikePrice + "-" + mw.OptionType;
                }
            }

            tooltip.Rows[1].Cells[1].Value = mw.LTP;
            tooltip.Rows[1].Cells[3].Value = mw.ATP;

            tooltip.Rows[2].Cells[1].Value = mw.BuyPrice;
            tooltip.Rows[2].Cells[3].Value = mw.SellPrice;

            tooltip.Rows[3].Cells[1].Value = mw.BuyQuantity;
            tooltip.Rows[3].Cells[3].Value = mw.SellQuantity;

            tooltip.Rows[4].Cells[1].Value = mw.OpenPrice;
            tooltip.Rows[4].Cells[3].Value = mw.PreviousClose;

            tooltip.Rows[5].Cells[1].Value = mw.LowPrice;
            tooltip.Rows[5].Cells[3].Value = mw.HighPrice;

            tooltip.Rows[6].Cells[1].Value = mw.NetChange;
            tooltip.Rows[6].Cells[3].Value = mw.ValueChange;

            tooltip.Rows[7].Cells[1].Value = mw.LTQ;
            tooltip.Rows[7].Cells[3].Value = mw.VolumeTraded;

            tooltip.Rows[8].Cells[1].Value = mw.TotalBuy;
            tooltip.Rows[8].Cells[3].Value = mw.TotalSell;       
        }
        
        /// <summary>
        /// Blanks the header row and the value cells in columns 1 and 3 of rows 1 to 8. The label
        /// cells in columns 0 and 2 of those rows keep the text set by the constructor.
        /// </summary>
        private void ClearToolTipData()
        {
            tooltip.Rows[0].Cells[0].Value = "";
            tooltip.Rows[0].Cells[1].Value = "";
            tooltip.Rows[0].Cells[2].Value = "";
            tooltip.Rows[0].Cells[3].Value = "";

            tooltip.Rows[1].Cells[1].Value = "";
            tooltip.Rows[1].Cells[3].Value = "";

            tooltip.Rows[2].Cells[1].Value = "";
            tooltip.Rows[2].Cells[3].Value = "";

            tooltip.Rows[3].Cells[1].Value = "";
            tooltip.Rows[3].Cells[3].Value = "";

            tooltip.Rows[4].Cells[1].Value = "";
            tooltip.Rows[4].Cells[3].Value = "";

            tooltip.Rows[5].Cells[1].Value = "";
            tooltip.Rows[5].Cells[3].Value = "";

            tooltip.Rows[6].Cells[1].Value = "";
            tooltip.Rows[6].Cells[3].Value = "";

            tooltip.Rows[7].Cells[1].Value = "";
            tooltip.Rows[7].Cells[3].Value = "";

            tooltip.Rows[8].Cells[1].Value = "";
            tooltip.Rows[8].Cells[3].Value = "";

        }
    }
}
