/*
 * Builds a fixed dialog in code whose captions come from resource strings, fills exchange, side
 * and portfolio lists on load, and on the view button checks an entered client before asking the
 * main window to open the bulk order entry with the selected exchange and side text. Client and
 * participant ids are exposed as trimmed text for other code to read. Closing clears the main
 * window's field for this form.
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
    /// Order entry for a whole portfolio of one client: exchange, side, portfolio, client and
    /// participant, and View, which opens the portfolio bulk order entry for the exchange and side
    /// (that form and 001 clsPortfolioOrderEntry do the rest, reading ClientId and ParticipantId).
    /// </summary>
    public partial class frmPortfolioOrderEntry : Form
    {
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly ComboBox cboExch = new ComboBox() { Name = "cboExch", Bounds = new Rectangle(122, 10, 156, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 0 };
        private readonly Label lblExch = new Label() { Name = "lblExch", Bounds = new Rectangle(8, 13, 110, 20) };
        private readonly ComboBox cboBuySell = new ComboBox() { Name = "cboBuySell", Bounds = new Rectangle(122, 36, 156, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 1 };
        private readonly Label lblBuySell = new Label() { Name = "lblBuySell", Bounds = new Rectangle(8, 39, 110, 20) };
        private readonly ComboBox cboPortfolio = new ComboBox() { Name = "cboPortfolio", Bounds = new Rectangle(122, 62, 156, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 2 };
        private readonly Label lblPortfolio = new Label() { Name = "lblPortfolio", Bounds = new Rectangle(8, 65, 110, 20) };
        /// <summary>
        /// Upper casing means a typed "ab12" reaches ClientId and validation as "AB12".
        /// </summary>
        private readonly TextBox txtClientId = new TextBox() { Name = "txtClientId", Bounds = new Rectangle(122, 88, 156, 21), CharacterCasing = CharacterCasing.Upper, TabIndex = 3 };
        private readonly Label lblClientId = new Label() { Name = "lblClientId", Bounds = new Rectangle(8, 91, 110, 20) };
        private readonly TextBox txtParticipantId = new TextBox() { Name = "txtParticipantId", Bounds = new Rectangle(122, 114, 156, 21), CharacterCasing = CharacterCasing.Upper, TabIndex = 4 };
        private readonly Label lblParticipant = new Label() { Name = "lblParticipant", Bounds = new Rectangle(8, 117, 110, 20) };
        private readonly Button btnCalView = new Button() { Name = "btnCalView", Bounds = new Rectangle(8, 145, 90, 25), TabIndex = 5 };
        private readonly Button btnExit = new Button() { Name = "btnExit", Bounds = new Rectangle(104, 145, 90, 25), TabIndex = 6 };

        /// <summary>
        /// Text is trimmed, so an id of only spaces counts as empty and skips client validation.
        /// </summary>
        public string ClientId { get { return txtClientId.Text.Trim(); } }
        public string ParticipantId { get { return txtParticipantId.Text.Trim(); } }

        public frmPortfolioOrderEntry(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            ClientSize = new Size(290, 180);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Controls.AddRange(new Control[] { cboExch, lblExch, cboBuySell, lblBuySell, cboPortfolio, lblPortfolio, txtClientId, lblClientId,
                txtParticipantId, lblParticipant, btnCalView, btnExit });
            // Captions use the key "frmPortfolioOrderEntry_" plus the control's name, for example
            // "frmPortfolioOrderEntry_lblExch"; the window title itself stays a fixed string.
            InitializeResources();
            btnCalView.Click += btnCalView_Click;
            btnExit.Click += delegate { Close(); };
            Load += frmPortfolioOrderEntry_Load;
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmPortfolioOrderEntry = null; };
        }

        private void InitializeResources()
        {
            Text = "Portfolio Order Entry";
            foreach (Control control in new Control[] { lblExch, lblBuySell, lblPortfolio, lblClientId, lblParticipant, btnCalView, btnExit })
            {
                control.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmPortfolioOrderEntry_" + control.Name);
            }
        }

        /// <summary>Exchanges the user may trade, the two sides, and the portfolios of the portfolio master.</summary>
        private void frmPortfolioOrderEntry_Load(object sender, EventArgs e)
        {
            try
            {
                // PopulateExchange takes its target by ref as object, so the combo box is passed
                // through a local object variable.
                object objCombo = cboExch;
                clsBALCommon.gobjclsFunction.PopulateExchange(ref objCombo, false);
                if (cboExch.Items.Count > 0) cboExch.SelectedIndex = 0;
                cboBuySell.Items.AddRange(new object[] { "BUY", "SELL" });
                // BUY is the default; the side is passed on later as this combo's text, "BUY" or
                // "SELL".
                cboBuySell.SelectedIndex = 0;
                DataTable dtPortfolio = clsBALCommon.gobjclsFunction.ExecuteReader("select distinct PM_PORTFOLIO_NAME from PORTFOLIO_MASTER order by PM_PORTFOLIO_NAME");
                // A null result leaves the portfolio list empty and nothing is selected.
                if (dtPortfolio != null)
                {
                    foreach (DataRow dr in dtPortfolio.Rows) cboPortfolio.Items.Add(dr["PM_PORTFOLIO_NAME"].ToString().Trim());
                }
                if (cboPortfolio.Items.Count > 0) cboPortfolio.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // An error stops the remaining steps, for example a failing PopulateExchange
                // leaves the side and portfolio lists empty.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "frmPortfolioOrderEntry_Load", ex);
            }
        }

        /// <summary>
        /// A client, when given, must be in the client master; then the portfolio bulk order entry
        /// opens for the chosen exchange and side, and this window waits for it.
        /// </summary>
        private void btnCalView_Click(object sender, EventArgs e)
        {
            // An empty client id skips validation; a failed validation puts focus back on the
            // client box and opens nothing. The participant id is not checked.
            if (ClientId != string.Empty && !clsBALCommon.gobjclsFunction.ClientValidation(ClientId))
            {
                txtClientId.Focus();
                return;
            }
            // With no exchange selected, an empty exchange text is passed.
            clsMain.gobjFrmMdi.OpenPortfolioBulkOrderEntry(cboExch.Text, cboBuySell.Text);
        }

        /// <summary>The prices of the portfolio's securities have arrived: the window takes focus again.</summary>
        public void OffPortInternalLTPPFolioRecResponse()
        {
            // The window is enabled again and brought to the front.
            Enabled = true;
            Activate();
        }
    }
}
