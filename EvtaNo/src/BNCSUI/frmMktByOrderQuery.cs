/*
 * Collects a contract's exchange, instrument, symbol, expiry, option type and strike, then asks
 * the main window to open the market by order window for it. Load fills the exchanges. Picking an
 * exchange refills instruments, and picking an instrument refills option types and contracts.
 * Leaving the symbol box refills expiries and strikes. These steps chain through
 * SelectedIndexChanged, so setting a first index drives the next step. Show hands the fields to
 * ValidateSecurity, which also fills the token; a failed check keeps the window open.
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
    /// Market by order query window, as the market by price query is: exchange, instrument,
    /// symbol, expiry, option type and strike; Show checks the contract against the security
    /// master and opens the market by order window for it, else says it is invalid.
    /// </summary>
    public partial class frmMktByOrderQuery : Form
    {
        private readonly Label lblExch = new Label() { Name = "lblExch", Text = "Exch", Bounds = new Rectangle(8, 13, 110, 20) };
        private readonly ComboBox cboExch = new ComboBox() { Name = "cboExch", Bounds = new Rectangle(122, 10, 156, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 0 };
        private readonly Label lblInst = new Label() { Name = "lblInst", Text = "Instrument", Bounds = new Rectangle(8, 39, 110, 20) };
        private readonly ComboBox cboInst = new ComboBox() { Name = "cboInst", Bounds = new Rectangle(122, 36, 156, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 1 };
        private readonly Label lblSymbol = new Label() { Name = "lblSymbol", Text = "Symbol", Bounds = new Rectangle(8, 65, 110, 20) };
        private readonly TextBox txtSymbol = new TextBox() { Name = "txtSymbol", Bounds = new Rectangle(122, 62, 156, 21), CharacterCasing = CharacterCasing.Upper, TabIndex = 2 };
        private readonly Label lblExpDt = new Label() { Name = "lblExpDt", Text = "Exp Date", Bounds = new Rectangle(8, 91, 110, 20) };
        private readonly ComboBox cboExpDt = new ComboBox() { Name = "cboExpDt", Bounds = new Rectangle(122, 88, 156, 21), TabIndex = 3 };
        private readonly Label lblOptTyp = new Label() { Name = "lblOptTyp", Text = "Opt Type", Bounds = new Rectangle(8, 117, 110, 20) };
        private readonly ComboBox cboOptTyp = new ComboBox() { Name = "cboOptTyp", Bounds = new Rectangle(122, 114, 156, 21), TabIndex = 4 };
        private readonly Label lblStrikePrice = new Label() { Name = "lblStrikePrice", Text = "Strike Price", Bounds = new Rectangle(8, 143, 110, 20) };
        private readonly ComboBox cboStrikePrice = new ComboBox() { Name = "cboStrikePrice", Bounds = new Rectangle(122, 140, 156, 21), TabIndex = 5 };
        private readonly Button btnShow = new Button() { Name = "btnShow", Text = "Show", Bounds = new Rectangle(8, 170, 90, 25), TabIndex = 6 };
        private readonly Button btnCancel = new Button() { Name = "btnCancel", Text = "Cancel", Bounds = new Rectangle(104, 170, 90, 25), TabIndex = 7 };
        /// <summary>
        /// Filled through the ref argument of ValidateSecurity and passed on when the check
        /// succeeds.
        /// </summary>
        private string tokenId;

        public frmMktByOrderQuery()
        {
            Name = "frmMktByOrderQuery";
            Text = "Market By Order Query";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(290, 205);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Controls.AddRange(new Control[] { lblExch, cboExch, lblInst, cboInst, lblSymbol, txtSymbol, lblExpDt, cboExpDt, lblOptTyp, cboOptTyp, lblStrikePrice, cboStrikePrice, btnShow, btnCancel });
            cboExch.SelectedIndexChanged += delegate
            {
                // PopulateInstrument takes the combo by ref as object, hence the object local.
                object objCombo = cboInst;
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref objCombo, cboExch.Text, false);
                // Setting index 0 raises cboInst's SelectedIndexChanged when the index changes, so
                // option types and contracts follow. With no instruments the chain stops here
                // instead of throwing.
                if (cboInst.Items.Count > 0) cboInst.SelectedIndex = 0;
            };
            cboInst.SelectedIndexChanged += delegate
            {
                object objCombo = cboOptTyp;
                // Cleared before the check, so an instrument missing from coll_OPTIONS, or marked
                // false there, leaves the option type list empty.
                cboOptTyp.Items.Clear();
                if (clsBALCommon.gobjclsVariable.coll_OPTIONS.ContainsKey(cboInst.Text) && clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInst.Text])
                {
                    clsBALCommon.gobjclsFunction.PopulateOptionType(ref objCombo, cboExch.Text, cboInst.Text, false);
                }
                PopulateContracts();
            };
            // Expiries and strikes load when focus leaves the symbol box, not on each key press.
            txtSymbol.Leave += delegate { PopulateContracts(); };
            txtSymbol.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressSecurityId);
            btnShow.Click += btnShow_Click;
            btnCancel.Click += delegate { Close(); };
            Load += delegate
            {
                object objCombo = cboExch;
                clsBALCommon.gobjclsFunction.PopulateExchange(ref objCombo, false);
                // The guard means an empty exchange list leaves nothing selected instead of
                // throwing.
                if (cboExch.Items.Count > 0) cboExch.SelectedIndex = 0;
            };
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmMktByOrderQuery = null; };
        }

        /// <summary>The expiries and strikes of the symbol's contracts.</summary>
        private void PopulateContracts()
        {
            cboExpDt.Items.Clear();
            cboStrikePrice.Items.Clear();
            // EQUITY has no expiries or strikes, and an empty symbol has nothing to look up. Both
            // cases leave the two lists empty, since they were just cleared.
            if (cboInst.Text == "EQUITY" || txtSymbol.Text.Trim() == string.Empty)
            {
                return;
            }
            DataTable dtExpiry = clsBALCommon.gobjclsFunction.GetExpiryDates(cboExch.Text, cboInst.Text, txtSymbol.Text.Trim());
            // Each expiry is shown as day, three-letter month and four-digit year. This text is
            // what ValidateSecurity and OpenMBOFrmQuery later receive.
            foreach (DataRow dr in dtExpiry.Rows) cboExpDt.Items.Add(Convert.ToDateTime(dr["EXPIRY_DATE"]).ToString("dd-MMM-yyyy"));
            // Only the expiry gets a default selection; the strike box keeps whatever text is
            // typed, or none.
            if (cboExpDt.Items.Count > 0) cboExpDt.SelectedIndex = 0;
            DataTable dtStrike = clsBALCommon.gobjclsFunction.GetStrikePrices(cboExch.Text, cboInst.Text, txtSymbol.Text.Trim());
            foreach (DataRow dr in dtStrike.Rows) cboStrikePrice.Items.Add(dr["STRIKE_PRICE"].ToString());
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // All six values are read as control text, so typed text in the editable expiry,
            // option type and strike boxes counts too.
            if (clsBALCommon.gobjclsFunction.ValidateSecurity(txtSymbol.Text, cboInst.Text, cboExpDt.Text, cboOptTyp.Text, cboStrikePrice.Text, cboExch.Text, ref tokenId))
            {
                clsMain.gobjFrmMdi.OpenMBOFrmQuery(cboExch.Text, cboInst.Text, txtSymbol.Text, cboExpDt.Text, cboOptTyp.Text, cboStrikePrice.Text, tokenId, "NL");
                // The window closes only after the market by order window has been requested; a
                // failed check keeps it open.
                this.Close();
            }
            else
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Invalid Security", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Selecting the symbol text lets it be retyped at once after the message.
                txtSymbol.SelectAll();
                txtSymbol.Focus();
            }
        }
    }
}
