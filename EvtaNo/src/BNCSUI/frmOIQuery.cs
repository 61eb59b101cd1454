/*
 * Shows the result of an order instruction query in two grids: the orders on top and their sliced
 * orders below. ShowData binds each table to its sheet through Bind. Bind sets the data source and
 * then relabels each column header from a resource key built from the grid's prefix and the column
 * name. If no text is found, it falls back to the raw column name. Close and the form's closing
 * both lead to clearing the main window's reference to the form.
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
    /// Order instruction query window: the orders of the instructions found by the blotter above,
    /// their sliced orders below, each grid headed by the OIQUERYPEN_ and OIQUERYSLICED_ texts of
    /// its columns.
    /// </summary>
    public partial class frmOIQuery : Form
    {
        private readonly FarPoint.Win.Spread.FpSpread fpsPending = new FarPoint.Win.Spread.FpSpread() { Name = "fpsPending", Bounds = new Rectangle(8, 8, 704, 200), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 0 };
        private readonly FarPoint.Win.Spread.SheetView fpsPendingSheet = new FarPoint.Win.Spread.SheetView();
        private readonly FarPoint.Win.Spread.FpSpread fpsSliced = new FarPoint.Win.Spread.FpSpread() { Name = "fpsSliced", Bounds = new Rectangle(8, 214, 704, 170), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 1 };
        private readonly FarPoint.Win.Spread.SheetView fpsSlicedSheet = new FarPoint.Win.Spread.SheetView();
        private readonly Button btnClose = new Button() { Name = "btnClose", Text = "Close", Bounds = new Rectangle(8, 390, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 2 };

        public frmOIQuery()
        {
            Name = "frmOIQuery";
            Text = "OI Query";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(720, 425);
            fpsPending.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { fpsPendingSheet });
            fpsSliced.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { fpsSlicedSheet });
            Controls.AddRange(new Control[] { fpsPending, fpsSliced, btnClose });
            btnClose.Click += delegate { Close(); };
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjFrmOIQuery = null; };
        }

        /// <summary>Shows the orders and the sliced orders of the instructions queried.</summary>
        public void ShowData(DataTable treeOrders, DataTable slicedOrders)
        {
            // The upper grid uses the OIQUERYPEN_ keys.
            Bind(fpsPendingSheet, treeOrders, "OIQUERYPEN_");
            // The lower grid uses the OIQUERYSLICED_ keys.
            Bind(fpsSlicedSheet, slicedOrders, "OIQUERYSLICED_");
        }

        private static void Bind(FarPoint.Win.Spread.SheetView sheet, DataTable table, string keyPrefix)
        {
            // The source is assigned even when it is null, so a null table replaces what the sheet
            // showed before. The null check then skips relabelling.
            sheet.DataSource = table;
            if (table == null)
            {
                return;
            }
            // The loop is bounded by both counts, so only columns that exist in both the table and
            // the sheet get a label.
            for (int col = 0; col < table.Columns.Count && col < sheet.ColumnCount; col++)
            {
                string name = table.Columns[col].ColumnName;
                string key = keyPrefix + name + "_TEXT";
                string text = clsBALCommon.gobjclsFunction.GetResourceString(key);
                // For prefix "OIQUERYPEN_" and column "QTY", the key is "OIQUERYPEN_QTY_TEXT".
                // When the lookup gives back the key itself, the label is just "QTY". Every
                // labelled column is also locked.
                sheet.Columns[col].Label = text == key ? name : text;
                sheet.Columns[col].Locked = true;
            }
        }
    }
}
