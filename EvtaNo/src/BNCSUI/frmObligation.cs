/*
 * Shows a client's obligations on one exchange, optionally narrowed to one security. The
 * constructor lays out the form, labels ten fixed grid columns from frmObligation_ resources and
 * fills the exchange list, selecting its first entry. Pressing Down in the security box runs
 * ShowSecurityList, which looks up matching security ids and shows them in a modal frmList. Show
 * validates the client, asks clsOpenPositions for the client's rows and writes the derived figures
 * into the grid. Closing clears the main window's reference to the form.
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
    /// Obligation of a client for one security: client, exchange and security (Down in the
    /// security box lists the exchange's securities that start with it), and Show, which lists
    /// the client's obligations that the obligations table keeps (clsOpenPositions) under the
    /// obligation keys' columns.
    /// </summary>
    public partial class frmObligation : Form
    {
        /// <summary>
        /// The grid's column order follows this array. btnShow_Click writes by index: 0 Exchange, 1
        /// Segment, 2 SecurityID, 6 ObligationQty and 7 ObligationAmt.
        /// </summary>
        private static readonly string[] marrColumns = { "Exchange", "Segment", "SecurityID", "AccType", "SetType", "SetNo", "ObligationQty", "ObligationAmt", "Expected_Payout", "Payout_Release" };
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly Label lblClientId = new Label() { Name = "lblClientId", Text = "Client Id", Bounds = new Rectangle(8, 13, 110, 20) };
        private readonly TextBox txtClientId = new TextBox() { Name = "txtClientId", Bounds = new Rectangle(122, 10, 150, 21), CharacterCasing = CharacterCasing.Upper, TabIndex = 0 };
        private readonly Label lblExchange = new Label() { Name = "lblExchange", Bounds = new Rectangle(8, 39, 110, 20) };
        private readonly ComboBox cboExchange = new ComboBox() { Name = "cboExchange", Bounds = new Rectangle(122, 36, 150, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 1 };
        private readonly Label lblSecurityID = new Label() { Name = "lblSecurityID", Bounds = new Rectangle(8, 65, 110, 20) };
        public readonly TextBox txtSecurityID = new TextBox();
        private readonly Button btnShow = new Button() { Name = "btnShow", Text = "Show", Bounds = new Rectangle(282, 61, 70, 23), TabIndex = 3 };
        private readonly FarPoint.Win.Spread.FpSpread fpsObligation = new FarPoint.Win.Spread.FpSpread() { Name = "fpsObligation", Bounds = new Rectangle(8, 92, 744, 180), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 4 };
        private readonly FarPoint.Win.Spread.SheetView fpsObligationSheet = new FarPoint.Win.Spread.SheetView();
        private readonly Button btnClose = new Button() { Name = "btnClose", Text = "Close", Bounds = new Rectangle(8, 278, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 5 };

        public frmObligation(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            Name = "frmObligation";
            Text = "Obligation";
            ClientSize = new Size(760, 312);
            txtSecurityID.Name = "txtSecurityID";
            txtSecurityID.CharacterCasing = CharacterCasing.Upper;
            txtSecurityID.TabIndex = 2;
            txtSecurityID.SetBounds(122, 62, 150, 22);
            fpsObligation.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { fpsObligationSheet });
            Controls.AddRange(new Control[] { lblClientId, txtClientId, lblExchange, cboExchange, lblSecurityID, txtSecurityID, btnShow, fpsObligation, btnClose });
            lblExchange.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmObligation_Exchange");
            lblSecurityID.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmObligation_SecurityID");
            fpsObligationSheet.ColumnCount = marrColumns.Length;
            fpsObligationSheet.RowCount = 0;
            for (int col = 0; col < marrColumns.Length; col++)
            {
                // A header reads, for example, the text for "frmObligation_SetNo".
                fpsObligationSheet.Columns[col].Label = clsBALCommon.gobjclsFunction.GetResourceString("frmObligation_" + marrColumns[col]);
                fpsObligationSheet.Columns[col].Width = 72;
                fpsObligationSheet.Columns[col].Locked = true;
            }
            // PopulateExchange takes an object by reference, so the combo is passed through an
            // object local.
            object objCombo = cboExchange;
            clsBALCommon.gobjclsFunction.PopulateExchange(ref objCombo, false);
            // Selecting the first exchange means cboExchange.Text is not empty when the security
            // lookup or Show runs. With no exchanges, nothing is selected.
            if (cboExchange.Items.Count > 0) cboExchange.SelectedIndex = 0;
            txtSecurityID.KeyDown += delegate (object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Down) ShowSecurityList(); };
            btnShow.Click += btnShow_Click;
            btnClose.Click += delegate { UnloadForm(); };
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmObligation = null; };
        }

        /// <summary>The exchange's securities starting with the text typed, to pick one from.</summary>
        private void ShowSecurityList()
        {
            // The typed text becomes a prefix pattern: "ABC" gives "ABC%", which matches ids that
            // start with ABC. An empty box gives "%", which lists every security of the chosen
            // exchange.
            object[] objParams = { txtSecurityID.Text.Trim() + "%", cboExchange.Text };
            DataTable dtSecurities = clsFunctions.ExecuteReaderMasterParamQuery("frmObligation_Securities", "select distinct SEM_SMST_SECURITY_ID from SECURITY_EXCH_MAP where SEM_SMST_SECURITY_ID like @sec and SEM_EXM_EXCH_ID = @exch order by SEM_SMST_SECURITY_ID", objParams);
            // When there is no match, no list window opens.
            if (dtSecurities == null || dtSecurities.Rows.Count == 0)
            {
                return;
            }
            // A new frmList is created on each lookup and stored on the main window. EnumForm
            // marks it as serving this form, and ShowDialog blocks here until it is closed.
            clsMain.gobjFrmMdi.gobjfrmList = new frmList();
            foreach (DataRow dr in dtSecurities.Rows) clsMain.gobjFrmMdi.gobjfrmList.lstDisplay.Items.Add(dr[0].ToString().Trim());
            clsMain.gobjFrmMdi.gobjfrmList.EnumForm = clsConstantsEnums.EnumForms.Obligation;
            clsMain.gobjFrmMdi.gobjfrmList.ShowDialog(clsMain.gobjFrmMdi);
        }

        /// <summary>The client's equity obligations on the exchange, for the security when one is given.</summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // The grid is emptied before validation, so a rejected client leaves no old rows on
            // screen.
            fpsObligationSheet.RowCount = 0;
            if (!clsBALCommon.gobjclsFunction.ClientValidation(txtClientId.Text.Trim()))
            {
                txtClientId.Focus();
                return;
            }
            // An empty security box is passed as an empty string.
            DataTable dtObligations = new clsOpenPositions().GetPreviousOpenPositions(txtClientId.Text.Trim(), cboExchange.Text, txtSecurityID.Text.Trim());
            fpsObligationSheet.RowCount = dtObligations == null ? 0 : dtObligations.Rows.Count;
            for (int row = 0; row < fpsObligationSheet.RowCount; row++)
            {
                DataRow dr = dtObligations.Rows[row];
                fpsObligationSheet.Cells[row, 0].Text = dr["OBG_EXM_EXCH_ID"].ToString();
                // The segment is always "E", the equity segment named in the summary above.
                fpsObligationSheet.Cells[row, 1].Text = "E";
                // The security column shows what is typed in the box, not a value from the row.
                fpsObligationSheet.Cells[row, 2].Text = txtSecurityID.Text.Trim();
                // Quantity is cumulative buy minus sell: buying 100 and selling 40 gives 60.
                fpsObligationSheet.Cells[row, 6].Text = (clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OBG_CUM_BUY_QTY"]) - clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OBG_CUM_SELL_QTY"])).ToString();
                // Amount is sell minus buy, with two decimals: selling 5000 and buying 7250.5
                // gives "-2250.50".
                fpsObligationSheet.Cells[row, 7].Text = (clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OBG_CUM_SELL_AMT"]) - clsBALCommon.gobjclsFunction.ConvertToDouble(dr["OBG_CUM_BUY_AMT"])).ToString("0.00");
            }
        }

        /// <summary>Closes the window; the main window's field for it is cleared.</summary>
        public void UnloadForm()
        {
            this.Close();
            // The FormClosed handler also clears this field, so the field ends up null either way.
            clsMain.gobjFrmMdi.gobjfrmObligation = null;
        }
    }
}
