/*
 * Lists exchange traded funds from the security master and opens equity order entry for one of
 * them. PopulateETF runs on Load: it queries the non-derivative rows flagged as funds and fills a
 * locked three-column grid with symbol, exchange and name. Buy, Sell and a double-click on a cell
 * all go through ShowOrderEntry. It reads the active row and hands that row's exchange and symbol,
 * with the side, to the main window. Closing the form clears the main window's reference to it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Exchange traded fund order window: the exchange traded funds of the security master
    /// (symbol, exchange, name); Buy and Sell open equity order entry for the chosen one.
    /// </summary>
    public partial class frmETF : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly FarPoint.Win.Spread.FpSpread fpsETF = new FarPoint.Win.Spread.FpSpread() { Name = "fpsETF", Bounds = new Rectangle(8, 8, 424, 220), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 0 };
        private readonly FarPoint.Win.Spread.SheetView fpsETFSheet = new FarPoint.Win.Spread.SheetView();
        private readonly Button btnBuy = new Button() { Name = "btnBuy", Text = "Buy", Bounds = new Rectangle(8, 236, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 1 };
        private readonly Button btnSell = new Button() { Name = "btnSell", Text = "Sell", Bounds = new Rectangle(104, 236, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 2 };
        private readonly Button btnClose = new Button() { Name = "btnClose", Text = "Close", Bounds = new Rectangle(200, 236, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 3 };

        public frmETF(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Name = "frmETF";
            Text = "ETF";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(440, 270);
            fpsETF.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { fpsETFSheet });
            Controls.AddRange(new Control[] { fpsETF, btnBuy, btnSell, btnClose });
            fpsETFSheet.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            // Double-clicking a cell opens a buy order for the active row.
            fpsETF.CellDoubleClick += delegate { ShowOrderEntry(clsConstantsEnums.EnumOrderSide.Buy); };
            btnBuy.Click += delegate { ShowOrderEntry(clsConstantsEnums.EnumOrderSide.Buy); };
            btnSell.Click += delegate { ShowOrderEntry(clsConstantsEnums.EnumOrderSide.Sell); };
            btnClose.Click += delegate { Close(); };
            // The grid is filled on Load rather than in the constructor, so the query runs when
            // the window is first shown.
            Load += delegate { PopulateETF(); };
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmETF = null; };
        }

        /// <summary>The cash-segment securities flagged as exchange traded funds.</summary>
        private void PopulateETF()
        {
            try
            {
                // Rows come ordered by security id and then exchange, so a fund listed on two
                // exchanges shows as two adjacent rows, one per exchange.
                DataTable dtETF = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("select SEM_SMST_SECURITY_ID as Symbol, SEM_EXM_EXCH_ID as Exchange, SMST_SECURITY_NAME as Name from SECURITY_EXCH_MAP where SEM_DERIVATIVE_FLG = 'N' and SEM_ETF_FLAG = 'Y' order by SEM_SMST_SECURITY_ID, SEM_EXM_EXCH_ID");
                fpsETFSheet.ColumnCount = 3;
                // A null result gives an empty grid, and the loop below then runs zero times.
                fpsETFSheet.RowCount = dtETF == null ? 0 : dtETF.Rows.Count;
                // The symbol and exchange columns are placed by the clsConstantsEnums indices that
                // ShowOrderEntry also reads, while the name is always column 2.
                fpsETFSheet.Columns[clsConstantsEnums.colETFSymb].Label = "Symbol";
                fpsETFSheet.Columns[clsConstantsEnums.colETFExch].Label = "Exchange";
                fpsETFSheet.Columns[2].Label = "Name";
                fpsETFSheet.Columns[2].Width = 200;
                for (int row = 0; row < fpsETFSheet.RowCount; row++)
                {
                    fpsETFSheet.Cells[row, clsConstantsEnums.colETFSymb].Text = dtETF.Rows[row]["Symbol"].ToString().Trim();
                    fpsETFSheet.Cells[row, clsConstantsEnums.colETFExch].Text = dtETF.Rows[row]["Exchange"].ToString().Trim();
                    fpsETFSheet.Cells[row, 2].Text = dtETF.Rows[row]["Name"].ToString().Trim();
                }
                fpsETFSheet.Columns[0].Locked = fpsETFSheet.Columns[1].Locked = fpsETFSheet.Columns[2].Locked = true;
            }
            catch (Exception ex)
            {
                // A failure in the query or the filling is logged, not shown. The grid keeps
                // whatever rows and cells were set before the exception.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "PopulateETF", ex);
            }
        }

        /// <summary>Equity order entry for the chosen fund, on its exchange, for the side asked.</summary>
        private void ShowOrderEntry(clsConstantsEnums.EnumOrderSide side)
        {
            int row = fpsETFSheet.ActiveRowIndex;
            // Nothing opens when there is no active row or the index is past the rows.
            if (row < 0 || row >= fpsETFSheet.RowCount)
            {
                return;
            }
            // Segment E and instrument EQUITY are fixed; only the exchange and symbol come from
            // the row. For example, a row with symbol X on exchange NSE opens an equity order for
            // X on NSE with the side asked.
            clsMain.gobjFrmMdi.ShowOrderEntryFromETF("E", fpsETFSheet.Cells[row, clsConstantsEnums.colETFExch].Text, "EQUITY", fpsETFSheet.Cells[row, clsConstantsEnums.colETFSymb].Text, frmMDI.EnumLoadUnload.Load, side);
        }
    }
}
