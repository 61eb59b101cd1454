/*
 * Lets the user pick a fund house and tick any of its schemes, then passes the ticked schemes'
 * master rows to the open market watch window. The load handler binds the fund house list. Each
 * selection change in that list runs PopulateSchemes, which requeries the schemes into mdtSchemes
 * and mirrors them into the grid with every tick cleared. The Add handler copies ticked rows out
 * of mdtSchemes by grid position, so grid row n must stay mdtSchemes row n. Closing clears the
 * global loaded flag and the main window's reference to this form.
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
    /// Mutual fund window for adding several schemes to the NAV watch at once, as the add
    /// multiple securities window does for a market watch: an exchange and a fund house, the
    /// fund house's schemes with a tick each, and Add, which hands the ticked schemes' master rows
    /// to the NAV watch.
    /// </summary>
    public partial class frmAddMultipleSchemes : Form
    {
        private readonly Label lblExch = new Label() { Name = "lblExch", Text = "Exchange", Bounds = new Rectangle(8, 13, 110, 20) };
        private readonly ComboBox cboExch = new ComboBox() { Name = "cboExch", Bounds = new Rectangle(122, 10, 156, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 0 };
        private readonly Label lblAMC = new Label() { Name = "lblAMC", Text = "AMC", Bounds = new Rectangle(8, 39, 110, 20) };
        private readonly ComboBox cboAMC = new ComboBox() { Name = "cboAMC", Bounds = new Rectangle(122, 36, 256, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 1 };
        private readonly FarPoint.Win.Spread.FpSpread fpsSchemes = new FarPoint.Win.Spread.FpSpread() { Name = "fpsSchemes", Bounds = new Rectangle(8, 64, 464, 220), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 2 };
        private readonly FarPoint.Win.Spread.SheetView fpsSchemesSheet = new FarPoint.Win.Spread.SheetView();
        private readonly Button btnAdd = new Button() { Name = "btnAdd", Text = "Add", Bounds = new Rectangle(8, 290, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 3 };
        private readonly Button btnClose = new Button() { Name = "btnClose", Text = "Close", Bounds = new Rectangle(104, 290, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 4 };
        /// <summary>
        /// Holds the scheme rows last loaded; btnAdd_Click reads rows from it by grid row index, so
        /// it must be replaced together with the grid contents.
        /// </summary>
        private DataTable mdtSchemes = new DataTable();

        public frmAddMultipleSchemes()
        {
            Name = "frmAddMultipleSchemes";
            Text = "Add Multiple Schemes";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(480, 325);
            fpsSchemes.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { fpsSchemesSheet });
            Controls.AddRange(new Control[] { lblExch, cboExch, lblAMC, cboAMC, fpsSchemes, btnAdd, btnClose });
            fpsSchemesSheet.ColumnCount = 4;
            fpsSchemesSheet.RowCount = 0;
            string[] arrColumns = { "Add", "Scheme Id", "Scheme", "AMC" };
            for (int col = 0; col < arrColumns.Length; col++)
            {
                fpsSchemesSheet.Columns[col].Label = arrColumns[col];
                // Only the tick column is editable; the id, scheme and fund house columns are
                // locked.
                fpsSchemesSheet.Columns[col].Locked = col != 0;
                fpsSchemesSheet.Columns[col].Width = col == 0 ? 30 : col == 2 ? 240 : 80;
            }
            fpsSchemesSheet.Columns[0].CellType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            cboExch.Items.AddRange(new object[] { "NSE", "BSE", "ALL" });
            cboExch.SelectedIndex = 0;
            // Each fund house change reloads the grid and drops any ticks made for the previous
            // one.
            cboAMC.SelectedIndexChanged += delegate { PopulateSchemes(); };
            btnAdd.Click += btnAdd_Click;
            btnClose.Click += delegate { Close(); };
            Load += frmAddMultipleSchemes_Load;
            // Clearing the loaded flag and the main window's reference lets a new instance be
            // opened after this one closes.
            FormClosed += delegate
            {
                clsVariables.isAddMultipleSchemesLoaded = false;
                clsMain.gobjFrmMdi.gobjfrmAddMultipleSchemesMF = null;
            };
        }

        private void frmAddMultipleSchemes_Load(object sender, EventArgs e)
        {
            DataTable dtAMC = clsBALCommon.gobjclsFunction.ExecuteReader("select AMC_ID, AMC_NAME from AMC_MASTER order by AMC_NAME");
            // DisplayMember and ValueMember are set before DataSource, so SelectedValue already
            // yields AMC_ID when binding selects the first fund house and PopulateSchemes runs.
            cboAMC.DisplayMember = "AMC_NAME";
            cboAMC.ValueMember = "AMC_ID";
            cboAMC.DataSource = dtAMC;
        }

        /// <summary>The schemes of the chosen fund house, none ticked.</summary>
        private void PopulateSchemes()
        {
            try
            {
                // With no fund house selected, the query runs with an empty id.
                object[] objParams = { cboAMC.SelectedValue == null ? string.Empty : cboAMC.SelectedValue.ToString() };
                mdtSchemes = clsBALCommon.gobjSqlLiteDB.ExecuteReader("frmAddMultipleSchemes_Schemes", "select M.*, A.AMC_NAME from MF_SCHEME_MASTER M, AMC_MASTER A where M.MSM_AMC_ID = A.AMC_ID and M.MSM_AMC_ID = @amc order by MSM_SCHEME_DESC", ref objParams);
                // RowCount follows the new table, so rows from a previous fund house are dropped;
                // a failed query is logged and leaves the grid as it was.
                fpsSchemesSheet.RowCount = mdtSchemes.Rows.Count;
                for (int row = 0; row < mdtSchemes.Rows.Count; row++)
                {
                    fpsSchemesSheet.Cells[row, 0].Value = false;
                    fpsSchemesSheet.Cells[row, 1].Text = mdtSchemes.Rows[row]["MSM_SCHEME_ID"].ToString();
                    fpsSchemesSheet.Cells[row, 2].Text = mdtSchemes.Rows[row]["MSM_SCHEME_DESC"].ToString();
                    // The fund house column repeats the combo's display text for every row rather
                    // than reading the joined AMC_NAME column.
                    fpsSchemesSheet.Cells[row, 3].Text = cboAMC.Text;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "PopulateSchemes", ex);
            }
        }

        /// <summary>Hands the ticked schemes to the NAV watch for the exchange and closes; with none ticked it stays.</summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Clone copies only the columns, so ImportRow copies each ticked row with its values;
            // a three-row grid with rows 0 and 2 ticked yields a two-row table.
            DataTable dtTicked = mdtSchemes.Clone();
            for (int row = 0; row < fpsSchemesSheet.RowCount; row++)
            {
                if (Convert.ToBoolean(fpsSchemesSheet.Cells[row, 0].Value))
                {
                    dtTicked.ImportRow(mdtSchemes.Rows[row]);
                }
            }
            if (dtTicked.Rows.Count == 0)
            {
                return;
            }
            // If the market watch window is not open or has been disposed, the ticked schemes are
            // passed nowhere, yet the window still closes.
            if (clsMain.gobjFrmMdi.gobjfrmMKTWatch != null && !clsMain.gobjFrmMdi.gobjfrmMKTWatch.IsDisposed)
            {
                // The exchange passed is the combo text: NSE, BSE or ALL.
                clsMain.gobjFrmMdi.gobjfrmMKTWatch.PopulateMultipleSchemes(dtTicked, cboExch.Text);
            }
            Close();
        }
    }
}
