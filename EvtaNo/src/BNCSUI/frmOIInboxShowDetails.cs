/*
 * Shows one order instruction from the OI inbox as a two-column field/value sheet, turned so that
 * each column of its GRAB_OI row becomes one sheet row. The caller sets OINum and Accept before
 * the form is shown, because the lookup runs on Shown, not in the constructor. The label and the
 * Accept button reflect whether the instruction is new. Accept passes OINum to the open inbox
 * form's Accept and then closes. Closing clears the main window's reference to this form.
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
    /// Details of one order instruction of the OI inbox: its fields as GRAB_OI keeps them, whether
    /// it is new or accepted, and Accept (for a new one), which accepts it through the inbox.
    /// </summary>
    public partial class frmOIInboxShowDetails : Form
    {
        private readonly Label lblDetails = new Label() { Name = "lblDetails", Bounds = new Rectangle(8, 8, 344, 20) };
        private readonly FarPoint.Win.Spread.FpSpread fpsDetails = new FarPoint.Win.Spread.FpSpread() { Name = "fpsDetails", Bounds = new Rectangle(8, 32, 344, 240), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 0 };
        private readonly FarPoint.Win.Spread.SheetView fpsDetailsSheet = new FarPoint.Win.Spread.SheetView();
        private readonly Button btnAccept = new Button() { Name = "btnAccept", Text = "Accept", Bounds = new Rectangle(8, 278, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 1 };
        private readonly Button btnClose = new Button() { Name = "btnClose", Text = "Close", Bounds = new Rectangle(104, 278, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 2 };

        /// <summary>Order instruction number.</summary>
        public double OINum { get; set; }
        /// <summary>True when the instruction is new and may still be accepted.</summary>
        public bool Accept { get; set; }

        public frmOIInboxShowDetails()
        {
            Name = "frmOIInboxShowDetails";
            Text = clsBALCommon.gobjclsFunction.GetResourceString("frmOIInboxShowDetails");
            ClientSize = new Size(360, 312);
            fpsDetails.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { fpsDetailsSheet });
            Controls.AddRange(new Control[] { lblDetails, fpsDetails, btnAccept, btnClose });
            fpsDetailsSheet.ColumnCount = 2;
            fpsDetailsSheet.RowCount = 0;
            fpsDetailsSheet.Columns[0].Label = "Field";
            fpsDetailsSheet.Columns[1].Label = "Value";
            fpsDetailsSheet.Columns[0].Width = 150;
            fpsDetailsSheet.Columns[1].Width = 170;
            // Both columns are locked, so the details can be read but not edited in the grid.
            fpsDetailsSheet.Columns[0].Locked = fpsDetailsSheet.Columns[1].Locked = true;
            // Loading on Shown means values for OINum and Accept that are set after construction
            // are the ones used.
            Shown += delegate { ShowDetails(); };
            btnAccept.Click += delegate
            {
                // If the inbox form has been closed or disposed, nothing is accepted, but the
                // details form still closes below.
                if (clsMain.gobjFrmMdi.gobjfrmOIInbox != null && !clsMain.gobjFrmMdi.gobjfrmOIInbox.IsDisposed)
                {
                    clsMain.gobjFrmMdi.gobjfrmOIInbox.Accept(OINum);
                }
                Close();
            };
            btnClose.Click += delegate { Close(); };
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmOIInboxShowDetails = null; };
        }

        /// <summary>The instruction's row of GRAB_OI, a field a row.</summary>
        private void ShowDetails()
        {
            // Gives text such as "1234 : " followed by the new or accepted resource text. A
            // whole-number OINum prints without decimals.
            lblDetails.Text = OINum + " : " + clsBALCommon.gobjclsFunction.GetResourceString(Accept ? "frmOIInboxShowDetails_New" : "frmOIInboxShowDetails_Accepted");
            // Only a new instruction can be accepted from here; an accepted one leaves the button
            // disabled.
            btnAccept.Enabled = Accept;
            // As the inbox's own lookup: the number as text, which matches the text column.
            object[] objParams = { OINum.ToString() };
            DataTable dtOI = clsBALCommon.gobjSqlLiteDB.ExecuteReader("frmOIInboxShowDetails_OI", "select * from GRAB_OI where OIB_INT_ORDINSTRUCT_ID = @oi", ref objParams);
            // The sheet gets one row per table column, and only when at least one row was found. A
            // table with 5 columns gives 5 sheet rows. If nothing is found or the query returns
            // null, the sheet is left empty, so the loop never touches dtOI.
            fpsDetailsSheet.RowCount = dtOI == null || dtOI.Rows.Count == 0 ? 0 : dtOI.Columns.Count;
            for (int row = 0; row < fpsDetailsSheet.RowCount; row++)
            {
                // Row n pairs the name of column n with that column's value in the first result
                // row. Any further matching rows are not shown. A DBNull value shows as empty
                // text.
                fpsDetailsSheet.Cells[row, 0].Text = dtOI.Columns[row].ColumnName;
                fpsDetailsSheet.Cells[row, 1].Text = dtOI.Rows[0][row].ToString();
            }
        }
    }
}
