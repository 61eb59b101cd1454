/*
 * Shows a read-only grid of position records taken from a list of server replies, with a Close
 * button. The constructor builds six locked columns, adds one row per record across every reply,
 * and wires closing. When the form closes it sets the MDI frame's
 * gobjfrmPreviousOpenPositionDetails back to null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// The previous days' e-margin positions of one client's security, as the open positions
    /// window collected them from the server: date, exchange, net quantity, average traded price,
    /// days held and square-off date, a row per record.
    /// </summary>
    public partial class frmPreviousOpenPositionDetails : Form
    {
        /// <summary>
        /// The 544x200 grid fills the 560x248 client area with an 8-pixel margin, and its
        /// four-sided anchor makes it resize with the form.
        /// </summary>
        private readonly FarPoint.Win.Spread.FpSpread fpsPositions = new FarPoint.Win.Spread.FpSpread() { Name = "fpsPositions", Bounds = new Rectangle(8, 8, 544, 200), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 0 };
        private readonly FarPoint.Win.Spread.SheetView fpsPositionsSheet = new FarPoint.Win.Spread.SheetView();
        private readonly Button btnClose = new Button() { Name = "btnClose", Text = "Close", Bounds = new Rectangle(8, 214, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 1 };

        /// <summary>
        /// positions: the replies of the request; buyQty, sellQty, col15, col16 and col17: the
        /// open positions row's cells (columns 8, 9, 15, 16, 17); clientId and securityId: whose
        /// positions these are.
        /// </summary>
        public frmPreviousOpenPositionDetails(List<INT_PREV_DAY_EMAR_POS_DATA_RESP> positions, string a, string b, string c, string d, string clientId, string e, string f)
        {
            Name = "frmPreviousOpenPositionDetails";
            Text = clientId + " : " + e;
            ClientSize = new Size(560, 248);
            fpsPositions.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { fpsPositionsSheet });
            Controls.AddRange(new Control[] { fpsPositions, btnClose });
            // Each name is also the suffix of its resource key, for example
            // "frmPreviousOpenPositionDetails_NetQty". The order must match cell indexes 0 to 5
            // written below.
            string[] arrColumns = { "Date", "Exch", "NetQty", "AvgTradePrice", "NoOfdays", "SqOffDate" };
            fpsPositionsSheet.ColumnCount = arrColumns.Length;
            fpsPositionsSheet.RowCount = 0;
            for (int col = 0; col < arrColumns.Length; col++)
            {
                fpsPositionsSheet.Columns[col].Label = clsBALCommon.gobjclsFunction.GetResourceString("frmPreviousOpenPositionDetails_" + arrColumns[col]);
                fpsPositionsSheet.Columns[col].Width = 85;
                fpsPositionsSheet.Columns[col].Locked = true;
            }
            // A null list gives a grid with headers but no rows.
            foreach (INT_PREV_DAY_EMAR_POS_DATA_RESP response in positions ?? new List<INT_PREV_DAY_EMAR_POS_DATA_RESP>())
            {
                // Reads no more than the array holds, even if NoOfRecords is larger. Example:
                // NoOfRecords 5 with 3 entries gives 3 rows, and a null array gives none.
                for (int rec = 0; response.SubOPRespRecs != null && rec < Math.Min(response.NoOfRecords, response.SubOPRespRecs.Length); rec++)
                {
                    SUB_PREV_DAY_EMAR_POS_RESP record = response.SubOPRespRecs[rec];
                    // The postfix increment returns the old count as the new row's index. Example:
                    // count 2 gives row 2 and the count becomes 3.
                    int row = fpsPositionsSheet.RowCount++;
                    fpsPositionsSheet.Cells[row, 0].Text = clsBALCommon.gobjclsFunction.getString(record.ObligationDate);
                    fpsPositionsSheet.Cells[row, 1].Text = clsBALCommon.gobjclsFunction.getString(record.exchange);
                    fpsPositionsSheet.Cells[row, 2].Text = record.NetQuantity.ToString();
                    // Always two decimals, so 1234.5 shows as "1234.50", with the current
                    // culture's separator.
                    fpsPositionsSheet.Cells[row, 3].Text = record.AvgTradePrice.ToString("0.00");
                    fpsPositionsSheet.Cells[row, 4].Text = record.NoofDays.ToString();
                    fpsPositionsSheet.Cells[row, 5].Text = clsBALCommon.gobjclsFunction.getString(record.SqOffDate);
                }
            }
            btnClose.Click += delegate { Close(); };
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmPreviousOpenPositionDetails = null; };
        }
    }
}
