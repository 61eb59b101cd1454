/*
 * Lets the user choose a basket, a client and order settings, then either preview the basket in a
 * separate details window or send it as one order per basket row. Loading fills the basket names,
 * exchanges and sides. Choosing a basket runs ShowBasket, which caches the basket's id, type and
 * price type in fields. Both buttons re-run it before they read those fields. Changing the client,
 * exchange or side refills the product and settlement lists. Send works out every row's quantity
 * before it sends anything, then records the whole basket under one shared basket order number.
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
    /// Basket order entry window: a basket of the basket master, the client and the order fields.
    /// Details shows the basket's quantities (or, for a value basket, asks the server for the prices
    /// that size it) in frmBasketDetails; Send places one order per basket row through the order
    /// sending of the main window and records the basket order in BASKET_ORDERS, where basket
    /// back-out finds it.
    /// </summary>
    public partial class frmBasketOrdEntry : Form
    {
        /// <summary>
        /// A value basket's entry is multiplied by this, so an entry of 2 becomes 200000 before it
        /// is split across the rows.
        /// </summary>
        private const double one_lac = 100000;
        /// <summary>
        /// Kept only to be handed to each details window this form creates.
        /// </summary>
        private readonly clsSocketLayer mobjSocketLayer;
        private readonly clsBasketOrdEntry mobjBasketOrdEntry = new clsBasketOrdEntry();
        private readonly Label lblBasketName = new Label() { Name = "lblBasketName", Bounds = new Rectangle(8, 13, 110, 20) };
        private readonly ComboBox cboBasketName = new ComboBox() { Name = "cboBasketName", Bounds = new Rectangle(122, 10, 156, 21), TabIndex = 0 };
        private readonly Label lblType = new Label() { Name = "lblType", Bounds = new Rectangle(290, 13, 180, 20) };
        private readonly Label lblClient = new Label() { Name = "lblClient", Bounds = new Rectangle(8, 39, 110, 20) };
        private readonly TextBox txtClientId = new TextBox() { Name = "txtClientId", Bounds = new Rectangle(122, 36, 156, 21), CharacterCasing = CharacterCasing.Upper, TabIndex = 1 };
        private readonly Label lblCustId = new Label() { Name = "lblCustId", Bounds = new Rectangle(290, 39, 70, 20) };
        private readonly TextBox txtCustId = new TextBox() { Name = "txtCustId", Bounds = new Rectangle(364, 36, 110, 21), CharacterCasing = CharacterCasing.Upper, TabIndex = 2 };
        private readonly Label lblExch = new Label() { Name = "lblExch", Bounds = new Rectangle(8, 65, 110, 20) };
        private readonly ComboBox cboExch = new ComboBox() { Name = "cboExch", Bounds = new Rectangle(122, 62, 156, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 3 };
        private readonly Label lblBuySell = new Label() { Name = "lblBuySell", Bounds = new Rectangle(290, 65, 70, 20) };
        private readonly ComboBox cboBuySell = new ComboBox() { Name = "cboBuySell", Bounds = new Rectangle(364, 62, 110, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 4 };
        private readonly Label lblProduct = new Label() { Name = "lblProduct", Bounds = new Rectangle(8, 91, 110, 20) };
        private readonly ComboBox cboProduct = new ComboBox() { Name = "cboProduct", Bounds = new Rectangle(122, 88, 156, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 5 };
        private readonly Label lblSetType = new Label() { Name = "lblSetType", Bounds = new Rectangle(290, 91, 70, 20) };
        private readonly ComboBox cboSetType = new ComboBox() { Name = "cboSetType", Bounds = new Rectangle(364, 88, 110, 21), DropDownStyle = ComboBoxStyle.DropDownList, TabIndex = 6 };
        private readonly Label lblPriceType = new Label() { Name = "lblPriceType", Bounds = new Rectangle(8, 117, 110, 20) };
        private readonly Label lblPrice = new Label() { Name = "lblPrice", Bounds = new Rectangle(122, 117, 156, 20) };
        private readonly Label lblQtyVal = new Label() { Name = "lblQtyVal", Bounds = new Rectangle(8, 143, 110, 20) };
        private readonly TextBox txtQtyVal = new TextBox() { Name = "txtQtyVal", Bounds = new Rectangle(122, 140, 156, 21), TabIndex = 7 };
        private readonly Label lblErrMsg = new Label() { Name = "lblErrMsg", Bounds = new Rectangle(8, 169, 466, 20), ForeColor = Color.Red };
        private readonly Button btnDetails = new Button() { Name = "btnDetails", Bounds = new Rectangle(8, 195, 90, 25), TabIndex = 8 };
        private readonly Button btnSend = new Button() { Name = "btnSend", Bounds = new Rectangle(104, 195, 90, 25), TabIndex = 9 };
        private readonly Button btnCancel = new Button() { Name = "btnCancel", Bounds = new Rectangle(200, 195, 90, 25), TabIndex = 10 };
        // The chosen basket: BM_BASKET_ID, BM_BASKET_TYPE ("V" value, else quantity), BM_PRICE_TYPE.
        private double mdBasketId;
        private string mstrBasketType = string.Empty;
        private string mstrPriceType = string.Empty;

        public frmBasketOrdEntry(clsSocketLayer socketLayer)
        {
            mobjSocketLayer = socketLayer;
            ClientSize = new Size(484, 230);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Controls.AddRange(new Control[] { lblBasketName, cboBasketName, lblType, lblClient, txtClientId, lblCustId, txtCustId, lblExch, cboExch,
                lblBuySell, cboBuySell, lblProduct, cboProduct, lblSetType, cboSetType, lblPriceType, lblPrice, lblQtyVal, txtQtyVal, lblErrMsg,
                btnDetails, btnSend, btnCancel });
            Text = "Basket Order Entry";
            // Each label and button takes its caption from the resource key "frmBasketOrdEntry_"
            // plus its Name, so renaming a control changes which key is read. lblType, lblPrice
            // and lblErrMsg are left out because they are filled at run time, and ShowBasket later
            // overwrites lblQtyVal's caption.
            foreach (Control control in new Control[] { lblBasketName, lblClient, lblCustId, lblExch, lblBuySell, lblProduct, lblSetType, lblPriceType, lblQtyVal, btnDetails, btnSend, btnCancel })
            {
                control.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBasketOrdEntry_" + control.Name);
            }
            txtQtyVal.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            // A basket name typed by hand raises no selection change, so ShowBasket also runs when
            // the box loses focus.
            cboBasketName.SelectedIndexChanged += delegate { ShowBasket(); };
            cboBasketName.Leave += delegate { ShowBasket(); };
            // The product and settlement choices depend on the client, exchange and side, so a
            // change to any of them refills both lists.
            txtClientId.Leave += delegate { PopulateClientFields(); };
            cboExch.SelectedIndexChanged += delegate { PopulateClientFields(); };
            cboBuySell.SelectedIndexChanged += delegate { PopulateClientFields(); };
            btnDetails.Click += btnDetails_Click;
            btnSend.Click += btnSend_Click;
            btnCancel.Click += delegate { Close(); };
            Load += frmBasketOrdEntry_Load;
            // Clears the main window's reference when this form closes, so it never points at a
            // closed form.
            FormClosed += delegate { clsMain.gobjFrmMdi.gobjfrmBasketOrdEntry = null; };
        }

        private void frmBasketOrdEntry_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dtBaskets = mobjBasketOrdEntry.GetBasketName();
                if (dtBaskets != null)
                {
                    foreach (DataRow dr in dtBaskets.Rows) cboBasketName.Items.Add(dr["BM_BASKET_NAME"].ToString().Trim());
                }
                object objCombo = cboExch;
                clsBALCommon.gobjclsFunction.PopulateExchange(ref objCombo, false);
                cboBuySell.Items.AddRange(new object[] { "BUY", "SELL" });
                // Setting the side and then the exchange each fire PopulateClientFields. At this
                // point the client box may still be empty.
                cboBuySell.SelectedIndex = 0;
                if (cboExch.Items.Count > 0) cboExch.SelectedIndex = 0;
                // The basket is selected last, so a basket that carries a default client fills the
                // product lists with the side and exchange already set.
                if (cboBasketName.Items.Count > 0) cboBasketName.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "frmBasketOrdEntry_Load", ex);
            }
        }

        /// <summary>The basket master row of the basket named: its id, type and price type.</summary>
        private bool ShowBasket()
        {
            // All cached basket state is cleared first, so a name that is not found leaves the id
            // at 0 and the type empty, and the method returns false.
            mdBasketId = 0;
            mstrBasketType = mstrPriceType = lblType.Text = lblPrice.Text = string.Empty;
            DataTable dtBasket = mobjBasketOrdEntry.GetBasketDetails(cboBasketName.Text.Trim());
            if (dtBasket == null || dtBasket.Rows.Count == 0)
            {
                return false;
            }
            mdBasketId = clsBALCommon.gobjclsFunction.ConvertToDouble(dtBasket.Rows[0]["BM_BASKET_ID"].ToString());
            mstrBasketType = dtBasket.Rows[0]["BM_BASKET_TYPE"].ToString().Trim();
            mstrPriceType = dtBasket.Rows[0]["BM_PRICE_TYPE"].ToString().Trim();
            lblType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBasketOrdEntry_lblType") + " " + mstrBasketType;
            lblPrice.Text = mstrPriceType;
            // The quantity caption switches to value wording only for type "V".
            lblQtyVal.Text = clsBALCommon.gobjclsFunction.GetResourceString(mstrBasketType == "V" ? "frmBasketOrdEntry_lblValue" : "frmBasketOrdEntry_lblQty");
            // The basket's own client is used only when the user has not typed one, so an entered
            // client is never overwritten.
            if (txtClientId.Text.Trim() == string.Empty && dtBasket.Rows[0]["BM_CLIENT_ID"].ToString().Trim() != string.Empty)
            {
                txtClientId.Text = dtBasket.Rows[0]["BM_CLIENT_ID"].ToString().Trim();
                PopulateClientFields();
            }
            return true;
        }

        /// <summary>The products and settlement types the client may use on the exchange for the side.</summary>
        private void PopulateClientFields()
        {
            try
            {
                ComboBox cboCombo = cboProduct;
                // The instrument passed here is always "EQUITY", whatever instruments the basket
                // rows hold.
                clsBALCommon.gobjclsFunction.PopulateProduct(ref cboCombo, clsBALCommon.gobjclsFunction.InitializeProductPriv(txtClientId.Text.Trim()), "EQUITY", cboBuySell.Text, cboExch.Text);
                cboCombo = cboSetType;
                clsBALCommon.gobjclsFunction.PopulateClientSettType(ref cboCombo, txtClientId.Text.Trim(), false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "PopulateClientFields", ex);
            }
        }

        /// <summary>
        /// Opens the basket's details with this window's quantity (or value in lakhs), and keeps
        /// this window disabled until the details window gives it back.
        /// </summary>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            // ValidateBasket checks the name, and ShowBasket then refreshes the cached id, type
            // and price type from the master row before they are handed on.
            if (!mobjBasketOrdEntry.ValidateBasket(cboBasketName.Text.Trim()) || !ShowBasket())
            {
                SetErrorMessage("Please select a valid Basket");
                return;
            }
            // Any details window that is already open is closed, so only one is referenced by the
            // main window at a time.
            if (clsMain.gobjFrmMdi.gobjfrmBasketDetails != null && !clsMain.gobjFrmMdi.gobjfrmBasketDetails.IsDisposed)
            {
                clsMain.gobjFrmMdi.gobjfrmBasketDetails.Close();
            }
            clsMain.gobjFrmMdi.gobjfrmBasketDetails = new frmBasketDetails(mobjSocketLayer);
            clsMain.gobjFrmMdi.gobjfrmBasketDetails.Owner = clsMain.gobjFrmMdi;
            // An empty quantity box is passed on as "0" rather than as an empty string.
            clsMain.gobjFrmMdi.gobjfrmBasketDetails.Qty = txtQtyVal.Text.Trim() == string.Empty ? "0" : txtQtyVal.Text.Trim();
            clsMain.gobjFrmMdi.gobjfrmBasketDetails.PriceType = mstrPriceType;
            clsMain.gobjFrmMdi.gobjfrmBasketDetails.BskType = mstrBasketType;
            if (mstrBasketType == "V")
            {
                // For a value basket the request returns a message, and that message is shown in
                // this window's status label.
                SetErrorMessage(clsMain.gobjFrmMdi.gobjfrmBasketDetails.SendValueBasketDetailsRequest(mdBasketId, cboBasketName.Text.Trim()));
            }
            else
            {
                clsMain.gobjFrmMdi.gobjfrmBasketDetails.ShowQtyBasketDetails(mdBasketId, cboBasketName.Text.Trim());
            }
            // The form is disabled before the details window is shown, so the basket cannot be
            // changed while its details are on screen.
            Enabled = false;
            clsMain.gobjFrmMdi.gobjfrmBasketDetails.Show();
        }

        /// <summary>
        /// One order per basket row, on this window's side, for the client: a quantity basket sends
        /// the row's quantity times the quantity entered; a value basket sizes each row from the
        /// value entered (in lakhs), its share and its price, in whole market lots. A row at market
        /// price cannot be sized, so such a value basket is not sent.
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            try
            {
                SetErrorMessage(string.Empty);
                if (!mobjBasketOrdEntry.ValidateBasket(cboBasketName.Text.Trim()) || !ShowBasket())
                {
                    SetErrorMessage("Please select a valid Basket");
                    return;
                }
                // An invalid client returns with the focus on the client box. No status message is
                // set here.
                if (!clsBALCommon.gobjclsFunction.ClientValidation(txtClientId.Text.Trim()))
                {
                    txtClientId.Focus();
                    return;
                }
                DataTable dtRows = clsBALCommon.gobjclsBasketDetails.GetBasketDetails(mdBasketId);
                // Holds either the quantity multiplier or the value in lakhs, depending on the
                // basket type.
                double dQtyVal = clsBALCommon.gobjclsFunction.ConvertToDouble(txtQtyVal.Text.Trim());
                // Every quantity is computed in this first loop. A value basket with a
                // market-price row therefore returns before any order is sent.
                long[] lQty = new long[dtRows.Rows.Count];
                for (int i = 0; i < dtRows.Rows.Count; i++)
                {
                    double dPct = clsBALCommon.gobjclsFunction.ConvertToDouble(dtRows.Rows[i]["BD_QTY_PCT"].ToString());
                    double dPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtRows.Rows[i]["BD_PRICE"].ToString());
                    if (mstrBasketType != "V")
                    {
                        // For a quantity basket, BD_QTY_PCT is taken as the row's quantity. An
                        // entry of 0 sends that quantity as it is, and any other entry multiplies
                        // it. For example, a row of 50 with an entry of 3 gives 150. The cast to
                        // long truncates, so 7.5 becomes 7.
                        lQty[i] = (long)(dQtyVal == 0 ? dPct : dQtyVal * dPct);
                        continue;
                    }
                    // A price of 0 means market price. Such a row gives no price to divide by, so
                    // the whole value basket stops here.
                    if (dPrice == 0)
                    {
                        SetErrorMessage("Basket cannot be sent.");
                        return;
                    }
                    // Equity rows keep a lot of 1. Other rows read MKT_LOT, which is raised to at
                    // least 1 and falls back to 1 when no map row is found.
                    double dLot = 1;
                    if (dtRows.Rows[i]["BD_INSTRUMENT"].ToString() != "EQUITY")
                    {
                        DataTable dtLot = clsBALCommon.gobjclsBasketOrder.GetMkLotSecExchMap(dtRows.Rows[i]["BD_SECURITY_ID"].ToString(), "Y");
                        dLot = dtLot != null && dtLot.Rows.Count > 0 ? Math.Max(1, clsBALCommon.gobjclsFunction.ConvertToDouble(dtLot.Rows[0]["MKT_LOT"].ToString())) : 1;
                    }
                    // The row's rupee share divided by its price gives a share count, which is
                    // then rounded down to whole lots. For example, an entry of 2, a 25% share, a
                    // price of 400 and a lot of 50 give 2×100000×25/(100×400) = 125, then
                    // floor(125/50)×50 = 100.
                    lQty[i] = (long)(Math.Floor(Math.Floor(dQtyVal * one_lac * dPct / (100 * dPrice)) / dLot) * dLot);
                }
                string strSide = cboBuySell.Text == "SELL" ? "S" : "B";
                string strClientId = txtClientId.Text.Trim();
                string strAccCode = clsBALCommon.gobjclsValidation.GetAccCode(strClientId);
                // The product's display text is mapped to its code. A text with no entry throws
                // before any order goes out, and the catch below logs it.
                string strProduct = clsConstantsEnums.ProductValues[cboProduct.Text];
                int intSettType = clsBALCommon.gobjclsFunction.GetSettlementType(cboSetType.Text.Trim());
                // One number is drawn for the whole basket. It is passed with every row's order
                // and to InsertIntoBasketOrder, which ties them together.
                double dBasketOrderNo = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                for (int i = 0; i < dtRows.Rows.Count; i++)
                {
                    DataRow dr = dtRows.Rows[i];
                    // A row with no exchange of its own uses the exchange chosen in this window.
                    string strExch = dr["BD_EXCH_ID"].ToString().Trim() == string.Empty ? cboExch.Text : dr["BD_EXCH_ID"].ToString().Trim();
                    string strSecId = dr["BD_SECURITY_ID"].ToString().Trim();
                    double dPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dr["BD_PRICE"].ToString());
                    int intMktFlag = dPrice == 0 ? 1 : 0;
                    // Each order also gets its own sequence number, separate from the basket
                    // number.
                    long lSeqNo = clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
                    if (dr["BD_INSTRUMENT"].ToString() == "EQUITY")
                    {
                        // Equity orders use the equity settlor slot. The series is "EQ" on NSE and
                        // "A" on any other exchange.
                        clsMain.gobjFrmMdi.SendOrderEquity(0, 1, strExch, clsBALCommon.gobjclsLogin.UserId, strSecId, "NL", "RL", clsVariables.gstrEntityID, strClientId, "CLI", 0, "", "", strSide, 0, lQty[i], 0, intMktFlag, dPrice, 0, "", 0, 0, 0, 1, 0, ";", Settlor(strExch, 0), clsConstantsEnums.EnumInternalTranscode.sEQ_NEW_ORD_SINGLE, 0, "S", "0", "0", strProduct, string.Empty, "", "", "", "", 0, strExch == "NSE" ? "EQ" : "A", lSeqNo, 2000, dBasketOrderNo, mstrBasketType, strAccCode, "0", 0, intSettType);
                    }
                    else
                    {
                        // Derivative orders pass 1 to Settlor, which picks the exchange's
                        // derivative slot.
                        clsMain.gobjFrmMdi.SendOrderDerivative(0, 1, strExch, clsBALCommon.gobjclsLogin.UserId, strSecId, "NL", "RL", clsVariables.gstrEntityID, strClientId, "CLI", 0, "", "", strSide, 0, lQty[i], 0, intMktFlag, dPrice, 0, "", 0, 0, 0, 1, 0, ";", Settlor(strExch, 1), clsConstantsEnums.EnumInternalTranscode.sNEW_ORD, 0, "S", strProduct, string.Empty, 0, lSeqNo, 2000, dBasketOrderNo, mstrBasketType, strAccCode, "0", intSettType, "", "");
                    }
                }
                // This runs only after every row's send call has returned. The status then reports
                // the basket's row count.
                mobjBasketOrdEntry.InsertIntoBasketOrder(dBasketOrderNo, mdBasketId, strSide, strClientId, (double)clsConstantsEnums.EnumInternalTranscode.BASKET_ORDER_PLACEMENT, "S");
                SetErrorMessage(dtRows.Rows.Count + " orders sent for basket " + cboBasketName.Text.Trim());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.Name, "btnSend_Click", ex);
            }
        }

        /// <summary>
        /// The custodian entered, else the user's settlor on the exchange: NSE 0 (equity) and 1
        /// (derivatives), BSE 4 and 5.
        /// </summary>
        private string Settlor(string pstrExch, int pintDerivative)
        {
            if (txtCustId.Text.Trim() != string.Empty) return txtCustId.Text.Trim();
            // The slot is the exchange base plus the derivative flag. For example, a BSE
            // derivative order reads 4 + 1 = 5, and an NSE equity order reads 0 + 0 = 0.
            return clsVariables.ExchUserDetail[(pstrExch == "BSE" ? 4 : 0) + pintDerivative].Settlor;
        }

        /// <summary>
        /// Also shows progress and success text, such as the sent-order count, not only errors.
        /// </summary>
        public void SetErrorMessage(string message) { lblErrMsg.Text = message; }
        /// <summary>Lets the user work in the window again once the basket values are computed.</summary>
        public void EnableBasketOrderEntryForm() { Enabled = true; }
    }
}
