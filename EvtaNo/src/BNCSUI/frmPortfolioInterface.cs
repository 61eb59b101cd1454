/*
 * Builds its controls in code, fills the portfolio list on load, and on Go writes one grid row per
 * security of the chosen portfolio and sends one request per row through the main window. Replies
 * come back as the socket layer's TC_INT_PORTFOLIO_SECURITY_RESP event, which may fire off the UI
 * thread, so the handler re-invokes itself on the UI thread before touching the grid. Each reply
 * fills the rows with the same security id and then recomputes the total from every row. The event
 * is subscribed in the constructor and removed on FormClosed, which also clears the main window's
 * reference to this form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Portfolio interface window: the securities of a portfolio of the portfolio master, each
    /// with its last traded price and issue size as TC_INT_PORTFOLIO_SECURITY_REQ returns them
    /// (one request and one reply per security), and their value at that price.
    /// </summary>
    public partial class frmPortfolioInterface : Form
    {
        /// <summary>
        /// Column indexes follow the order of arrColumns in the constructor; changing one needs the
        /// same change in the other.
        /// </summary>
        private const int colExch = 0, colSecurity = 1, colIssueSize = 2, colLTP = 3, colValue = 4;
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly Label lblPortfolio = new Label() { Name = "lblPortfolio", Bounds = new Rectangle(8, 13, 110, 20) };
        private readonly ComboBox cboPortfolio = new ComboBox() { Name = "cboPortfolio", Bounds = new Rectangle(122, 10, 156, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 0 };
        private readonly Button btnGo = new Button() { Name = "btnGo", Text = "Go", Bounds = new Rectangle(288, 9, 70, 23), TabIndex = 1 };
        private readonly FarPoint.Win.Spread.FpSpread fpsHoldings = new FarPoint.Win.Spread.FpSpread() { Name = "fpsHoldings", Bounds = new Rectangle(8, 38, 464, 220), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, TabIndex = 2 };
        private readonly FarPoint.Win.Spread.SheetView fpsHoldingsSheet = new FarPoint.Win.Spread.SheetView();
        private readonly Label lblTotal = new Label() { Name = "lblTotal", Bounds = new Rectangle(104, 268, 368, 20), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
        private readonly Button btnClose = new Button() { Name = "btnClose", Text = "Close", Bounds = new Rectangle(8, 264, 90, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Left, TabIndex = 3 };

        public frmPortfolioInterface(clsSocketLayer socketLayer)
        {
            // Must be set before the event subscription further down, which dereferences it.
            mobjSocketLayer = socketLayer;
            Name = "frmPortfolioInterface";
            Text = "Portfolio Interface";
            ClientSize = new Size(480, 298);
            fpsHoldings.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] { fpsHoldingsSheet });
            Controls.AddRange(new Control[] { lblPortfolio, cboPortfolio, btnGo, fpsHoldings, lblTotal, btnClose });
            // The label reuses the order entry window's resource key, so both windows show the
            // same caption.
            lblPortfolio.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioOrderEntry_lblPortfolio");
            string[] arrColumns = { "Exch", "Security", "Issue Size", "LTP", "Value" };
            fpsHoldingsSheet.ColumnCount = arrColumns.Length;
            // The sheet starts with no rows; rows come only from Go.
            fpsHoldingsSheet.RowCount = 0;
            for (int col = 0; col < arrColumns.Length; col++)
            {
                fpsHoldingsSheet.Columns[col].Label = arrColumns[col];
                fpsHoldingsSheet.Columns[col].Width = 85;
                fpsHoldingsSheet.Columns[col].Locked = true;
            }
            btnGo.Click += btnGo_Click;
            btnClose.Click += delegate { UnloadForm(); };
            Load += frmPortfolioInterface_Load;
            mobjSocketLayer.TC_INT_PORTFOLIO_SECURITY_RESP += mobjSocketLayer_TC_INT_PORTFOLIO_SECURITY_RESP;
            // Unsubscribing here stops the socket layer from calling into a closed form, where
            // Invoke would fail.
            FormClosed += delegate
            {
                mobjSocketLayer.TC_INT_PORTFOLIO_SECURITY_RESP -= mobjSocketLayer_TC_INT_PORTFOLIO_SECURITY_RESP;
                clsMain.gobjFrmMdi.gobjfrmPortfolioInterface = null;
            };
        }

        private void frmPortfolioInterface_Load(object sender, EventArgs e)
        {
            DataTable dtPortfolio = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct PM_PORTFOLIO_NAME from PORTFOLIO_MASTER order by PM_PORTFOLIO_NAME");
            foreach (DataRow dr in dtPortfolio.Rows) cboPortfolio.Items.Add(dr["PM_PORTFOLIO_NAME"].ToString().Trim());
            // With no portfolios nothing is selected and Go queries with an empty name, which
            // yields no rows.
            if (cboPortfolio.Items.Count > 0) cboPortfolio.SelectedIndex = 0;
        }

        /// <summary>Lists the portfolio's securities and asks the server for each one's price.</summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            try
            {
                object[] objParams = { cboPortfolio.Text };
                DataTable dtSecurities = clsBALCommon.gobjSqlLiteDB.ExecuteReader("frmPortfolioInterface_Securities", "select PM_EXCHANGE_ID, PM_SEM_SMST_SECURITY_ID, PM_ISSUE_SIZE from PORTFOLIO_MASTER where PM_PORTFOLIO_NAME = @name order by PM_SEM_SMST_SECURITY_ID", ref objParams);
                // Sizing the sheet to the new result drops or overwrites rows from an earlier Go,
                // and the total is cleared until replies arrive.
                fpsHoldingsSheet.RowCount = dtSecurities.Rows.Count;
                lblTotal.Text = string.Empty;
                for (int row = 0; row < dtSecurities.Rows.Count; row++)
                {
                    string strExch = dtSecurities.Rows[row]["PM_EXCHANGE_ID"].ToString().Trim();
                    string strSecId = dtSecurities.Rows[row]["PM_SEM_SMST_SECURITY_ID"].ToString().Trim();
                    fpsHoldingsSheet.Cells[row, colExch].Text = strExch;
                    fpsHoldingsSheet.Cells[row, colSecurity].Text = strSecId;
                    fpsHoldingsSheet.Cells[row, colIssueSize].Text = dtSecurities.Rows[row]["PM_ISSUE_SIZE"].ToString();
                    // Prices and values from an earlier Go are blanked so stale numbers do not
                    // stay on a reused row.
                    fpsHoldingsSheet.Cells[row, colLTP].Text = fpsHoldingsSheet.Cells[row, colValue].Text = string.Empty;
                    // The structure is built from a zeroed buffer of its own size, so every field
                    // not set below stays zero.
                    PORTFOLIO_SECURITY_REQ request = StructureFactory<PORTFOLIO_SECURITY_REQ>.GetStructure(new byte[System.Runtime.InteropServices.Marshal.SizeOf(typeof(PORTFOLIO_SECURITY_REQ))]);
                    // The exchange id is padded with spaces to 6 characters, for example "AB"
                    // becomes "AB" plus four spaces; the security id below is upper-cased and
                    // padded to 12.
                    request.IntReqHeader.ExcgId = strExch.PadRight(6).ToCharArray();
                    request.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(request);
                    // Each request takes a fresh sequence number.
                    request.IntReqHeader.SeqNo = (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                    request.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_PORTFOLIO_SECURITY_REQ;
                    request.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                    request.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().ToCharArray();
                    request.IntReqHeader.Segment = "E".ToCharArray();
                    request.SecurityId = strSecId.ToUpper().PadRight(12).ToCharArray();
                    // Twiddle runs on the filled request before it is serialized; the reply side
                    // calls twiddle after parsing.
                    request.Twiddle();
                    // Requests are sent without waiting, so LTP and Value stay blank on a row
                    // until its reply arrives.
                    clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.RawSerialize(request));
                }
            }
            catch (Exception ex)
            {
                // An exception ends the loop: rows before it have been sent, later rows get no
                // request.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "btnGo_Click", ex);
            }
        }

        private delegate void ORSResp(byte[] data);

        /// <summary>A security's price and issue size: its row shows them and its value, the total sums the values.</summary>
        private void mobjSocketLayer_TC_INT_PORTFOLIO_SECURITY_RESP(byte[] data)
        {
            // When raised off the UI thread, the handler runs itself again through Invoke on the
            // UI thread and returns.
            if (InvokeRequired)
            {
                Invoke(new ORSResp(mobjSocketLayer_TC_INT_PORTFOLIO_SECURITY_RESP), new object[] { data });
                return;
            }
            try
            {
                PORTFOLIO_SECURITY_RESP response = StructureFactory<PORTFOLIO_SECURITY_RESP>.GetStructure(data);
                response.twiddle();
                double dTotal = 0;
                for (int row = 0; row < fpsHoldingsSheet.RowCount; row++)
                {
                    // A reply with a nonzero ErrorId updates no row but still recomputes the
                    // total; the reply's id is trimmed because the request padded it, and a null
                    // id is treated as empty.
                    if (response.IntRespHeader.ErrorId == 0 && fpsHoldingsSheet.Cells[row, colSecurity].Text == (response.SecurityId ?? string.Empty).Trim())
                    {
                        fpsHoldingsSheet.Cells[row, colLTP].Text = response.LTP.ToString("0.00");
                        fpsHoldingsSheet.Cells[row, colIssueSize].Text = response.IssueSize.ToString();
                        // Value is price times issue size, for example LTP 12.5 and issue size 400
                        // give 5000.00.
                        fpsHoldingsSheet.Cells[row, colValue].Text = (response.LTP * response.IssueSize).ToString("0.00");
                    }
                    // The total is summed over all rows on every reply, so it shows the rows
                    // answered so far; unanswered rows still have empty Value text.
                    dTotal += clsBALCommon.gobjclsFunction.ConvertToDouble(fpsHoldingsSheet.Cells[row, colValue].Text);
                }
                lblTotal.Text = "Value " + dTotal.ToString("0.00");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "TC_INT_PORTFOLIO_SECURITY_RESP", ex);
            }
        }

        /// <summary>Closes the window; the main window's field for it is cleared.</summary>
        public void UnloadForm()
        {
            // Close raises FormClosed, which unsubscribes the reply handler; the field is then
            // cleared here as well.
            this.Close();
            clsMain.gobjFrmMdi.gobjfrmPortfolioInterface = null;
        }
    }
}
