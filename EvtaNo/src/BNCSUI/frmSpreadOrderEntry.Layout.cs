namespace EvtaNo.BNCSUI
{
    partial class frmSpreadOrderEntry
    {
        /// <summary>
        /// Creates the controls that no other piece creates, puts them in plain rows (label and
        /// field side by side, grids across, buttons below) and wires the handlers of the pieces.
        /// </summary>
        private void InitializeComponent()
        {
            this.cboOptType = new System.Windows.Forms.ComboBox() { Name = "cboOptType", Bounds = new System.Drawing.Rectangle(122, 10, 156, 21), TabIndex = 0 };
            this.lblOptType = new System.Windows.Forms.Label() { Name = "lblOptType", Text = "Opt Type", Bounds = new System.Drawing.Rectangle(8, 13, 110, 20), TabIndex = 3 };
            this.cboBuySell = new System.Windows.Forms.ComboBox() { Name = "cboBuySell", Bounds = new System.Drawing.Rectangle(122, 166, 156, 21), TabIndex = 25 };
            this.txtStkPrc = new System.Windows.Forms.TextBox() { Name = "txtStkPrc", Bounds = new System.Drawing.Rectangle(122, 62, 156, 21), TabIndex = 8 };
            this.lblSymbol = new System.Windows.Forms.Label() { Name = "lblSymbol", Text = "Symbol", Bounds = new System.Drawing.Rectangle(8, 39, 270, 20), TabIndex = 6 };
            this.lblStkPrc = new System.Windows.Forms.Label() { Name = "lblStkPrc", Text = "Stk Prc", Bounds = new System.Drawing.Rectangle(8, 65, 110, 20), TabIndex = 10 };
            this.txtSecId = new System.Windows.Forms.TextBox() { Name = "txtSecId", Bounds = new System.Drawing.Rectangle(122, 88, 156, 21), TabIndex = 12 };
            this.txtExpDt = new System.Windows.Forms.TextBox() { Name = "txtExpDt", Bounds = new System.Drawing.Rectangle(122, 114, 156, 21), TabIndex = 15 };
            this.lblExpDt = new System.Windows.Forms.Label() { Name = "lblExpDt", Text = "Exp Dt", Bounds = new System.Drawing.Rectangle(8, 117, 110, 20), TabIndex = 18 };
            this.lblUV = new System.Windows.Forms.Label() { Name = "lblUV", Text = "UV", Bounds = new System.Drawing.Rectangle(8, 143, 110, 20), TabIndex = 23 };
            this.lblBuySell = new System.Windows.Forms.Label() { Name = "lblBuySell", Text = "Buy Sell", Bounds = new System.Drawing.Rectangle(8, 169, 110, 20), TabIndex = 27 };
            this.cboUV = new System.Windows.Forms.ComboBox() { Name = "cboUV", Bounds = new System.Drawing.Rectangle(122, 140, 156, 21), TabIndex = 20 };
            this.cboOC = new System.Windows.Forms.ComboBox() { Name = "cboOC", Bounds = new System.Drawing.Rectangle(122, 192, 156, 21), TabIndex = 30 };
            this.lblOC = new System.Windows.Forms.Label() { Name = "lblOC", Text = "OC", Bounds = new System.Drawing.Rectangle(8, 195, 110, 20), TabIndex = 33 };
            this.lblInstrument = new System.Windows.Forms.Label() { Name = "lblInstrument", Text = "Instrument", Bounds = new System.Drawing.Rectangle(8, 221, 110, 20), TabIndex = 37 };
            this.txtPrice = new System.Windows.Forms.TextBox() { Name = "txtPrice", Bounds = new System.Drawing.Rectangle(122, 270, 156, 21), TabIndex = 46 };
            this.cboInstrument = new System.Windows.Forms.ComboBox() { Name = "cboInstrument", Bounds = new System.Drawing.Rectangle(122, 218, 156, 21), TabIndex = 34 };
            this.txtQty = new System.Windows.Forms.TextBox() { Name = "txtQty", Bounds = new System.Drawing.Rectangle(122, 244, 156, 21), TabIndex = 40 };
            this.lblQuantity = new System.Windows.Forms.Label() { Name = "lblQuantity", Text = "Quantity", Bounds = new System.Drawing.Rectangle(8, 247, 110, 20), TabIndex = 43 };
            this.lblPrice = new System.Windows.Forms.Label() { Name = "lblPrice", Text = "Price", Bounds = new System.Drawing.Rectangle(8, 273, 110, 20), TabIndex = 49 };
            this.lblClientId = new System.Windows.Forms.Label() { Name = "lblClientId", Text = "Client Id", Bounds = new System.Drawing.Rectangle(8, 299, 110, 20), TabIndex = 54 };
            this.txtClientId = new System.Windows.Forms.TextBox() { Name = "txtClientId", Bounds = new System.Drawing.Rectangle(122, 296, 156, 21), TabIndex = 51 };
            this.cboProduct = new System.Windows.Forms.ComboBox() { Name = "cboProduct", Bounds = new System.Drawing.Rectangle(402, 140, 156, 21), TabIndex = 21 };
            this.lblOrdType = new System.Windows.Forms.Label() { Name = "lblOrdType", Text = "Ord Type", Bounds = new System.Drawing.Rectangle(8, 325, 110, 20), TabIndex = 59 };
            this.cboOrdType = new System.Windows.Forms.ComboBox() { Name = "cboOrdType", Bounds = new System.Drawing.Rectangle(122, 322, 156, 21), TabIndex = 56 };
            this.lblRemark = new System.Windows.Forms.Label() { Name = "lblRemark", Text = "Remark", Bounds = new System.Drawing.Rectangle(8, 351, 110, 20), TabIndex = 64 };
            this.txtRemark = new System.Windows.Forms.TextBox() { Name = "txtRemark", Bounds = new System.Drawing.Rectangle(122, 348, 156, 21), TabIndex = 61 };
            this.chkRetain = new System.Windows.Forms.CheckBox() { Name = "chkRetain", Text = "Retain", Bounds = new System.Drawing.Rectangle(288, 10, 270, 20), TabIndex = 1 };
            this.lblOINo = new System.Windows.Forms.Label() { Name = "lblOINo", Text = "OI No", Bounds = new System.Drawing.Rectangle(288, 39, 110, 20), TabIndex = 7 };
            this.txtOINo = new System.Windows.Forms.TextBox() { Name = "txtOINo", Bounds = new System.Drawing.Rectangle(402, 36, 156, 21), TabIndex = 4 };
            this.btnBuy = new System.Windows.Forms.Button() { Name = "btnBuy", Text = "Buy", Bounds = new System.Drawing.Rectangle(8, 380, 90, 25), TabIndex = 65 };
            this.btnCancel = new System.Windows.Forms.Button() { Name = "btnCancel", Text = "Cancel", Bounds = new System.Drawing.Rectangle(104, 380, 90, 25), TabIndex = 66 };
            this.lblSession = new System.Windows.Forms.Label() { Name = "lblSession", Text = "Session", Bounds = new System.Drawing.Rectangle(288, 65, 270, 20), TabIndex = 11 };
            this.lblErrMsg = new System.Windows.Forms.Label() { Name = "lblErrMsg", Text = "", Bounds = new System.Drawing.Rectangle(288, 91, 270, 20), TabIndex = 14 };
            this.btnKYM = new System.Windows.Forms.Button() { Name = "btnKYM", Text = "KYM", Bounds = new System.Drawing.Rectangle(200, 380, 90, 25), TabIndex = 67 };
            this.lblProCli = new System.Windows.Forms.Label() { Name = "lblProCli", Text = "Pro Cli", Bounds = new System.Drawing.Rectangle(288, 117, 110, 20), TabIndex = 19 };
            this.cboProCli = new System.Windows.Forms.ComboBox() { Name = "cboProCli", Bounds = new System.Drawing.Rectangle(402, 114, 156, 21), TabIndex = 16 };
            this.lblProduct1 = new System.Windows.Forms.Label() { Name = "lblProduct1", Text = "Product1", Bounds = new System.Drawing.Rectangle(288, 143, 110, 20), TabIndex = 24 };
            this.lblTerms = new System.Windows.Forms.Label() { Name = "lblTerms", Text = "Terms", Bounds = new System.Drawing.Rectangle(288, 169, 270, 20), TabIndex = 28 };
            this.cboOrdTerm = new System.Windows.Forms.ComboBox() { Name = "cboOrdTerm", Bounds = new System.Drawing.Rectangle(402, 192, 156, 21), TabIndex = 31 };
            this.cboSettType = new System.Windows.Forms.ComboBox() { Name = "cboSettType", Bounds = new System.Drawing.Rectangle(402, 218, 156, 21), TabIndex = 35 };
            this.lblSettType = new System.Windows.Forms.Label() { Name = "lblSettType", Text = "Sett Type", Bounds = new System.Drawing.Rectangle(288, 221, 110, 20), TabIndex = 38 };
            this.lblExch = new System.Windows.Forms.Label() { Name = "lblExch", Text = "Exch", Bounds = new System.Drawing.Rectangle(288, 247, 110, 20), TabIndex = 44 };
            this.cboExchange = new System.Windows.Forms.ComboBox() { Name = "cboExchange", Bounds = new System.Drawing.Rectangle(402, 244, 156, 21), TabIndex = 41 };
            this.cboOptType1 = new System.Windows.Forms.ComboBox() { Name = "cboOptType1", Bounds = new System.Drawing.Rectangle(402, 270, 156, 21), TabIndex = 47 };
            this.cboBuySell1 = new System.Windows.Forms.ComboBox() { Name = "cboBuySell1", Bounds = new System.Drawing.Rectangle(402, 296, 156, 21), TabIndex = 52 };
            this.txtStkPrc1 = new System.Windows.Forms.TextBox() { Name = "txtStkPrc1", Bounds = new System.Drawing.Rectangle(402, 322, 156, 21), TabIndex = 57 };
            this.txtSecId1 = new System.Windows.Forms.TextBox() { Name = "txtSecId1", Bounds = new System.Drawing.Rectangle(402, 348, 156, 21), TabIndex = 62 };
            this.txtExpDt1 = new System.Windows.Forms.TextBox() { Name = "txtExpDt1", Bounds = new System.Drawing.Rectangle(682, 10, 156, 21), TabIndex = 2 };
            this.cboUV1 = new System.Windows.Forms.ComboBox() { Name = "cboUV1", Bounds = new System.Drawing.Rectangle(682, 36, 156, 21), TabIndex = 5 };
            this.cboOC1 = new System.Windows.Forms.ComboBox() { Name = "cboOC1", Bounds = new System.Drawing.Rectangle(682, 62, 156, 21), TabIndex = 9 };
            this.txtPrice1 = new System.Windows.Forms.TextBox() { Name = "txtPrice1", Bounds = new System.Drawing.Rectangle(682, 88, 156, 21), TabIndex = 13 };
            this.cboInstrument1 = new System.Windows.Forms.ComboBox() { Name = "cboInstrument1", Bounds = new System.Drawing.Rectangle(682, 114, 156, 21), TabIndex = 17 };
            this.txtQty1 = new System.Windows.Forms.TextBox() { Name = "txtQty1", Bounds = new System.Drawing.Rectangle(682, 140, 156, 21), TabIndex = 22 };
            this.lblCustId = new System.Windows.Forms.Label() { Name = "lblCustId", Text = "Cust Id", Bounds = new System.Drawing.Rectangle(568, 169, 110, 20), TabIndex = 29 };
            this.txtCustID = new System.Windows.Forms.TextBox() { Name = "txtCustID", Bounds = new System.Drawing.Rectangle(682, 166, 156, 21), TabIndex = 26 };
            this.chkAON = new System.Windows.Forms.CheckBox() { Name = "chkAON", Text = "AON", Bounds = new System.Drawing.Rectangle(568, 192, 270, 20), TabIndex = 32 };
            this.tmrResp = new System.Windows.Forms.Timer();
            this.cboBankName = new System.Windows.Forms.ComboBox() { Name = "cboBankName", Bounds = new System.Drawing.Rectangle(682, 218, 156, 21), TabIndex = 36 };
            this.lblBankName = new System.Windows.Forms.Label() { Name = "lblBankName", Text = "Bank Name", Bounds = new System.Drawing.Rectangle(568, 221, 110, 20), TabIndex = 39 };
            this.cboBankDetails = new System.Windows.Forms.ComboBox() { Name = "cboBankDetails", Bounds = new System.Drawing.Rectangle(682, 244, 156, 21), TabIndex = 42 };
            this.lblBankDetails = new System.Windows.Forms.Label() { Name = "lblBankDetails", Text = "Bank Details", Bounds = new System.Drawing.Rectangle(568, 247, 110, 20), TabIndex = 45 };
            this.btnHold = new System.Windows.Forms.Button() { Name = "btnHold", Text = "Hold", Bounds = new System.Drawing.Rectangle(296, 380, 90, 25), TabIndex = 68 };
            this.lblPassword = new System.Windows.Forms.Label() { Name = "lblPassword", Text = "Password", Bounds = new System.Drawing.Rectangle(568, 273, 110, 20), TabIndex = 50 };
            this.txtPassword = new System.Windows.Forms.TextBox() { Name = "txtPassword", Bounds = new System.Drawing.Rectangle(682, 270, 156, 21), PasswordChar = '*', TabIndex = 48 };
            this.cboTransferMode = new System.Windows.Forms.ComboBox() { Name = "cboTransferMode", Bounds = new System.Drawing.Rectangle(682, 296, 156, 21), TabIndex = 53 };
            this.lblTransferMode = new System.Windows.Forms.Label() { Name = "lblTransferMode", Text = "Transfer Mode", Bounds = new System.Drawing.Rectangle(568, 299, 110, 20), TabIndex = 55 };
            this.lblUpiId = new System.Windows.Forms.Label() { Name = "lblUpiId", Text = "Upi Id", Bounds = new System.Drawing.Rectangle(568, 325, 110, 20), TabIndex = 60 };
            this.txtUpiId = new System.Windows.Forms.TextBox() { Name = "txtUpiId", Bounds = new System.Drawing.Rectangle(682, 322, 156, 21), TabIndex = 58 };
            this.lnklblBrokDetails = new System.Windows.Forms.LinkLabel() { Name = "lnklblBrokDetails", Text = "Brok Details", Bounds = new System.Drawing.Rectangle(568, 348, 270, 20), TabIndex = 63 };
            this.SuspendLayout();
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.cboOptType, this.lblOptType, this.cboBuySell, this.txtStkPrc, this.lblSymbol, this.lblStkPrc, this.txtSecId, this.txtExpDt,
                this.lblExpDt, this.lblUV, this.lblBuySell, this.cboUV, this.cboOC, this.lblOC, this.lblInstrument, this.txtPrice,
                this.cboInstrument, this.txtQty, this.lblQuantity, this.lblPrice, this.lblClientId, this.txtClientId, this.cboProduct,
                this.lblOrdType, this.cboOrdType, this.lblRemark, this.txtRemark, this.chkRetain, this.lblOINo, this.txtOINo, this.btnBuy,
                this.btnCancel, this.lblSession, this.lblErrMsg, this.btnKYM, this.lblProCli, this.cboProCli, this.lblProduct1, this.lblTerms,
                this.cboOrdTerm, this.cboSettType, this.lblSettType, this.lblExch, this.cboExchange, this.cboOptType1, this.cboBuySell1,
                this.txtStkPrc1, this.txtSecId1, this.txtExpDt1, this.cboUV1, this.cboOC1, this.txtPrice1, this.cboInstrument1, this.txtQty1,
                this.lblCustId, this.txtCustID, this.chkAON, this.cboBankName, this.lblBankName, this.cboBankDetails, this.lblBankDetails,
                this.btnHold, this.lblPassword, this.txtPassword, this.cboTransferMode, this.lblTransferMode, this.lblUpiId, this.txtUpiId,
                this.lnklblBrokDetails });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Sec Id", Bounds = new System.Drawing.Rectangle(8, 91, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Ord Term", Bounds = new System.Drawing.Rectangle(288, 195, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Opt Type1", Bounds = new System.Drawing.Rectangle(288, 273, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Buy Sell1", Bounds = new System.Drawing.Rectangle(288, 299, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Stk Prc1", Bounds = new System.Drawing.Rectangle(288, 325, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Sec Id1", Bounds = new System.Drawing.Rectangle(288, 351, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Exp Dt1", Bounds = new System.Drawing.Rectangle(568, 13, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "UV1", Bounds = new System.Drawing.Rectangle(568, 39, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "OC1", Bounds = new System.Drawing.Rectangle(568, 65, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Price1", Bounds = new System.Drawing.Rectangle(568, 91, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Instrument1", Bounds = new System.Drawing.Rectangle(568, 117, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Qty1", Bounds = new System.Drawing.Rectangle(568, 143, 110, 20) });
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            this.btnCancel.Click += (sender, e) => this.UnloadForm();
            this.txtQty1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQty1_KeyDown);
            this.txtPrice1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice1_KeyDown);
            this.txtPrice1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPrice1_KeyPress);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmSpreadOrderEntry_MouseMove);
            this.tmrResp.Tick += new System.EventHandler(this.tmrResp_Tick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSpreadOrderEntry_KeyDown);
            this.chkRetain.CheckedChanged += new System.EventHandler(this.chkRetain_CheckedChanged);
            this.txtCustID.DoubleClick += new System.EventHandler(this.txtCustID_DoubleClick);
            this.txtCustID.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCustID_KeyUp_1);
            this.txtSecId1.TextChanged += new System.EventHandler(this.txtSecId1_TextChanged);
            this.Activated += new System.EventHandler(this.frmSpreadOrderEntry_Activated);
            this.btnKYM.Click += new System.EventHandler(this.btnKYM_Click);
            this.cboProduct.SelectedIndexChanged += new System.EventHandler(this.cboProduct_SelectedIndexChanged);
            this.cboOrdType.SelectedIndexChanged += new System.EventHandler(this.cboOrdType_SelectedIndexChanged);
            this.cboTransferMode.SelectedIndexChanged += new System.EventHandler(this.cboTransferMode_SelectedIndexChanged);
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            this.Load += new System.EventHandler(this.frmSpreadOrderEntry_Load);
            this.cboBankName.SelectedIndexChanged += new System.EventHandler(this.cboBankName_SelectedIndexChanged);
            this.cboSettType.SelectedIndexChanged += new System.EventHandler(this.cboSettType_SelectedIndexChanged);
            this.lnklblBrokDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblBrokDetails_LinkClicked);
            // Each leg's open/close and uncovered/covered, as the order takes them (one letter each; the load selects the first).
            this.cboOC.Items.AddRange(new object[] { "O", "C" });
            this.cboUV.Items.AddRange(new object[] { "U", "V" });
            this.cboOC1.Items.AddRange(new object[] { "O", "C" });
            this.cboUV1.Items.AddRange(new object[] { "U", "V" });
            this.KeyPreview = true;
            this.ClientSize = new System.Drawing.Size(856, 415);
            this.Name = "frmSpreadOrderEntry";
            this.Text = "Spread Order Entry";
            this.ResumeLayout(false);
        }
    }
}
