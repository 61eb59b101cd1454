/*
 * Builds the derivative order-entry form from controls at fixed pixel bounds: three
 * label-and-field column pairs (x 8/122, 288/402, 568/682) in rows 26 pixels apart, and one button
 * row at y 380 below them. TabIndex runs across each row before moving down. InitializeComponent
 * adds all controls between SuspendLayout and ResumeLayout, then attaches the event handlers.
 */
namespace EvtaNo.BNCSUI
{
    partial class frmOrderEntryDrv
    {
        private System.Windows.Forms.ComboBox cboSettType;
        private System.Windows.Forms.ComboBox cboTerms;
        private System.Windows.Forms.CheckBox chkBuyBack;
        private System.Windows.Forms.CheckBox chkMProt;
        /// <summary>
        /// Owns tmrResp, because the timer is created with this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblbookid;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.Label lblCustId;
        private System.Windows.Forms.Label lblDQQuantity;
        private System.Windows.Forms.Label lblExchCliId;
        private System.Windows.Forms.Label lblMFQty;
        private System.Windows.Forms.Label lblMProt;
        private System.Windows.Forms.Label lblOC;
        private System.Windows.Forms.Label lblOINo;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblPriceFreezeErrMsg;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label lblSession;
        private System.Windows.Forms.Label lblSettType;
        private System.Windows.Forms.Label lblTerms;
        private System.Windows.Forms.Label lblTrgrPrice;
        private System.Windows.Forms.Label lblUV;
        private System.Windows.Forms.LinkLabel lnklblBrokDetails;
        /// <summary>
        /// The margin reply handler disables and stops this timer once a reply's sequence number
        /// matches the latest limit request.
        /// </summary>
        private System.Windows.Forms.Timer tmrResp;
        private System.Windows.Forms.TextBox txtCBCode;
        private System.Windows.Forms.TextBox txtExchCliId;
        private System.Windows.Forms.TextBox txtMFQty;
        private System.Windows.Forms.TextBox txtMProt;
        /// <summary>
        /// Masked with '*'. For the two organisations named in the change handlers, editing an
        /// order field while Hold is enabled hides and clears it.
        /// </summary>
        private System.Windows.Forms.TextBox txtPassword;

        /// <summary>
        /// Creates the controls that no other piece creates, puts them in plain rows (label and
        /// field side by side, grids across, buttons below) and wires the handlers of the pieces.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cboSettType = new System.Windows.Forms.ComboBox() { Name = "cboSettType", Bounds = new System.Drawing.Rectangle(402, 62, 156, 21), TabIndex = 8 };
            this.cboTerms = new System.Windows.Forms.ComboBox() { Name = "cboTerms", Bounds = new System.Drawing.Rectangle(402, 88, 156, 21), TabIndex = 13 };
            this.chkBuyBack = new System.Windows.Forms.CheckBox() { Name = "chkBuyBack", Text = "Buy Back", Bounds = new System.Drawing.Rectangle(8, 10, 270, 20), TabIndex = 0 };
            this.chkMProt = new System.Windows.Forms.CheckBox() { Name = "chkMProt", Text = "M Prot", Bounds = new System.Drawing.Rectangle(8, 36, 270, 20), TabIndex = 4 };
            this.lblbookid = new System.Windows.Forms.Label() { Name = "lblbookid", Text = "bookid", Bounds = new System.Drawing.Rectangle(8, 65, 110, 20), TabIndex = 10 };
            this.lblClientId = new System.Windows.Forms.Label() { Name = "lblClientId", Text = "Client Id", Bounds = new System.Drawing.Rectangle(8, 91, 110, 20), TabIndex = 15 };
            this.lblCustId = new System.Windows.Forms.Label() { Name = "lblCustId", Text = "Cust Id", Bounds = new System.Drawing.Rectangle(8, 117, 110, 20), TabIndex = 20 };
            this.lblDQQuantity = new System.Windows.Forms.Label() { Name = "lblDQQuantity", Text = "DQ Quantity", Bounds = new System.Drawing.Rectangle(8, 143, 110, 20), TabIndex = 24 };
            this.lblExchCliId = new System.Windows.Forms.Label() { Name = "lblExchCliId", Text = "Exch Cli Id", Bounds = new System.Drawing.Rectangle(8, 169, 110, 20), TabIndex = 30 };
            this.lblMFQty = new System.Windows.Forms.Label() { Name = "lblMFQty", Text = "MF Qty", Bounds = new System.Drawing.Rectangle(8, 195, 110, 20), TabIndex = 33 };
            this.lblMProt = new System.Windows.Forms.Label() { Name = "lblMProt", Text = "M Prot", Bounds = new System.Drawing.Rectangle(8, 221, 110, 20), TabIndex = 38 };
            this.lblOC = new System.Windows.Forms.Label() { Name = "lblOC", Text = "OC", Bounds = new System.Drawing.Rectangle(8, 247, 110, 20), TabIndex = 43 };
            this.lblOINo = new System.Windows.Forms.Label() { Name = "lblOINo", Text = "OI No", Bounds = new System.Drawing.Rectangle(8, 273, 110, 20), TabIndex = 47 };
            this.lblPassword = new System.Windows.Forms.Label() { Name = "lblPassword", Text = "Password", Bounds = new System.Drawing.Rectangle(8, 299, 110, 20), TabIndex = 52 };
            this.lblPriceFreezeErrMsg = new System.Windows.Forms.Label() { Name = "lblPriceFreezeErrMsg", Text = "", Bounds = new System.Drawing.Rectangle(8, 325, 270, 20), TabIndex = 55 };
            this.lblQuantity = new System.Windows.Forms.Label() { Name = "lblQuantity", Text = "Quantity", Bounds = new System.Drawing.Rectangle(8, 351, 110, 20), TabIndex = 58 };
            this.lblRemark = new System.Windows.Forms.Label() { Name = "lblRemark", Text = "Remark", Bounds = new System.Drawing.Rectangle(288, 13, 110, 20), TabIndex = 3 };
            this.lblSession = new System.Windows.Forms.Label() { Name = "lblSession", Text = "Session", Bounds = new System.Drawing.Rectangle(288, 39, 270, 20), TabIndex = 6 };
            this.lblSettType = new System.Windows.Forms.Label() { Name = "lblSettType", Text = "Sett Type", Bounds = new System.Drawing.Rectangle(288, 65, 110, 20), TabIndex = 11 };
            this.lblTerms = new System.Windows.Forms.Label() { Name = "lblTerms", Text = "Terms", Bounds = new System.Drawing.Rectangle(288, 91, 110, 20), TabIndex = 16 };
            this.lblTrgrPrice = new System.Windows.Forms.Label() { Name = "lblTrgrPrice", Text = "Trgr Price", Bounds = new System.Drawing.Rectangle(288, 117, 110, 20), TabIndex = 21 };
            this.lblUV = new System.Windows.Forms.Label() { Name = "lblUV", Text = "UV", Bounds = new System.Drawing.Rectangle(288, 143, 110, 20), TabIndex = 25 };
            this.lnklblBrokDetails = new System.Windows.Forms.LinkLabel() { Name = "lnklblBrokDetails", Text = "Brok Details", Bounds = new System.Drawing.Rectangle(288, 166, 270, 20), TabIndex = 28 };
            this.tmrResp = new System.Windows.Forms.Timer(this.components);
            this.txtCBCode = new System.Windows.Forms.TextBox() { Name = "txtCBCode", Bounds = new System.Drawing.Rectangle(402, 192, 156, 21), TabIndex = 32 };
            this.txtExchCliId = new System.Windows.Forms.TextBox() { Name = "txtExchCliId", Bounds = new System.Drawing.Rectangle(122, 166, 156, 21), TabIndex = 27 };
            this.txtMFQty = new System.Windows.Forms.TextBox() { Name = "txtMFQty", Bounds = new System.Drawing.Rectangle(122, 192, 156, 21), TabIndex = 31 };
            this.txtMProt = new System.Windows.Forms.TextBox() { Name = "txtMProt", Bounds = new System.Drawing.Rectangle(122, 218, 156, 21), TabIndex = 35 };
            this.txtPassword = new System.Windows.Forms.TextBox() { Name = "txtPassword", Bounds = new System.Drawing.Rectangle(122, 296, 156, 21), PasswordChar = '*', TabIndex = 49 };
            this.cboOptType = new System.Windows.Forms.ComboBox() { Name = "cboOptType", Bounds = new System.Drawing.Rectangle(402, 218, 156, 21), TabIndex = 36 };
            this.cboBuySell = new System.Windows.Forms.ComboBox() { Name = "cboBuySell", Bounds = new System.Drawing.Rectangle(402, 244, 156, 21), TabIndex = 41 };
            this.txtStkPrc = new System.Windows.Forms.TextBox() { Name = "txtStkPrc", Bounds = new System.Drawing.Rectangle(402, 270, 156, 21), TabIndex = 45 };
            this.txtSecId = new System.Windows.Forms.TextBox() { Name = "txtSecId", Bounds = new System.Drawing.Rectangle(402, 296, 156, 21), TabIndex = 50 };
            this.txtExpDt = new System.Windows.Forms.TextBox() { Name = "txtExpDt", Bounds = new System.Drawing.Rectangle(402, 322, 156, 21), TabIndex = 54 };
            this.cboUV = new System.Windows.Forms.ComboBox() { Name = "cboUV", Bounds = new System.Drawing.Rectangle(402, 140, 156, 21), TabIndex = 23 };
            this.cboOC = new System.Windows.Forms.ComboBox() { Name = "cboOC", Bounds = new System.Drawing.Rectangle(122, 244, 156, 21), TabIndex = 40 };
            this.cboExchange = new System.Windows.Forms.ComboBox() { Name = "cboExchange", Bounds = new System.Drawing.Rectangle(402, 348, 156, 21), TabIndex = 57 };
            this.cboBook = new System.Windows.Forms.ComboBox() { Name = "cboBook", Bounds = new System.Drawing.Rectangle(122, 62, 156, 21), TabIndex = 7 };
            this.txtPrice = new System.Windows.Forms.TextBox() { Name = "txtPrice", Bounds = new System.Drawing.Rectangle(682, 10, 156, 21), TabIndex = 2 };
            this.cboInstrument = new System.Windows.Forms.ComboBox() { Name = "cboInstrument", Bounds = new System.Drawing.Rectangle(682, 36, 156, 21), TabIndex = 5 };
            this.txtQty = new System.Windows.Forms.TextBox() { Name = "txtQty", Bounds = new System.Drawing.Rectangle(122, 348, 156, 21), TabIndex = 56 };
            this.txtDQQty = new System.Windows.Forms.TextBox() { Name = "txtDQQty", Bounds = new System.Drawing.Rectangle(122, 140, 156, 21), TabIndex = 22 };
            this.txtCustID = new System.Windows.Forms.TextBox() { Name = "txtCustID", Bounds = new System.Drawing.Rectangle(122, 114, 156, 21), TabIndex = 17 };
            this.txtClientId = new System.Windows.Forms.TextBox() { Name = "txtClientId", Bounds = new System.Drawing.Rectangle(122, 88, 156, 21), TabIndex = 12 };
            this.cboProduct = new System.Windows.Forms.ComboBox() { Name = "cboProduct", Bounds = new System.Drawing.Rectangle(682, 62, 156, 21), TabIndex = 9 };
            this.txtTrgrPrice = new System.Windows.Forms.TextBox() { Name = "txtTrgrPrice", Bounds = new System.Drawing.Rectangle(402, 114, 156, 21), TabIndex = 18 };
            this.cboOrdType = new System.Windows.Forms.ComboBox() { Name = "cboOrdType", Bounds = new System.Drawing.Rectangle(682, 88, 156, 21), TabIndex = 14 };
            this.txtRemark = new System.Windows.Forms.TextBox() { Name = "txtRemark", Bounds = new System.Drawing.Rectangle(402, 10, 156, 21), TabIndex = 1 };
            this.chkRetain = new System.Windows.Forms.CheckBox() { Name = "chkRetain", Text = "Retain", Bounds = new System.Drawing.Rectangle(568, 114, 270, 20), TabIndex = 19 };
            this.txtOINo = new System.Windows.Forms.TextBox() { Name = "txtOINo", Bounds = new System.Drawing.Rectangle(122, 270, 156, 21), TabIndex = 44 };
            this.btnBuy = new System.Windows.Forms.Button() { Name = "btnBuy", Text = "&Buy", Bounds = new System.Drawing.Rectangle(8, 380, 90, 25), TabIndex = 59 };
            this.btnCancel = new System.Windows.Forms.Button() { Name = "btnCancel", Text = "Cancel", Bounds = new System.Drawing.Rectangle(104, 380, 90, 25), TabIndex = 60 };
            this.lblErrMsg = new System.Windows.Forms.Label() { Name = "lblErrMsg", Text = "", Bounds = new System.Drawing.Rectangle(568, 143, 270, 20), TabIndex = 26 };
            this.btnKYM = new System.Windows.Forms.Button() { Name = "btnKYM", Text = "KYM", Bounds = new System.Drawing.Rectangle(200, 380, 90, 25), TabIndex = 61 };
            this.cboProCli = new System.Windows.Forms.ComboBox() { Name = "cboProCli", Bounds = new System.Drawing.Rectangle(682, 166, 156, 21), TabIndex = 29 };
            this.lblBankxDetals = new System.Windows.Forms.Label() { Name = "lblBankxDetals", Text = "Bankx Detals", Bounds = new System.Drawing.Rectangle(568, 195, 270, 20), TabIndex = 34 };
            this.lblBankName = new System.Windows.Forms.Label() { Name = "lblBankName", Text = "Bank Name", Bounds = new System.Drawing.Rectangle(568, 221, 110, 20), TabIndex = 39 };
            this.btnHold = new System.Windows.Forms.Button() { Name = "btnHold", Text = "Hold", Bounds = new System.Drawing.Rectangle(296, 380, 90, 25), TabIndex = 62 };
            this.cboBankDetails = new System.Windows.Forms.ComboBox() { Name = "cboBankDetails", Bounds = new System.Drawing.Rectangle(682, 244, 156, 21), TabIndex = 42 };
            this.cboBankName = new System.Windows.Forms.ComboBox() { Name = "cboBankName", Bounds = new System.Drawing.Rectangle(682, 218, 156, 21), TabIndex = 37 };
            this.lblTransferMode = new System.Windows.Forms.Label() { Name = "lblTransferMode", Text = "Transfer Mode", Bounds = new System.Drawing.Rectangle(568, 273, 110, 20), TabIndex = 48 };
            this.cboTransferMode = new System.Windows.Forms.ComboBox() { Name = "cboTransferMode", Bounds = new System.Drawing.Rectangle(682, 270, 156, 21), TabIndex = 46 };
            this.lblUpiId = new System.Windows.Forms.Label() { Name = "lblUpiId", Text = "Upi Id", Bounds = new System.Drawing.Rectangle(568, 299, 110, 20), TabIndex = 53 };
            this.txtUpiId = new System.Windows.Forms.TextBox() { Name = "txtUpiId", Bounds = new System.Drawing.Rectangle(682, 296, 156, 21), TabIndex = 51 };
            this.SuspendLayout();
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.cboSettType, this.cboTerms, this.chkBuyBack, this.chkMProt, this.lblbookid, this.lblClientId, this.lblCustId,
                this.lblDQQuantity, this.lblExchCliId, this.lblMFQty, this.lblMProt, this.lblOC, this.lblOINo, this.lblPassword,
                this.lblPriceFreezeErrMsg, this.lblQuantity, this.lblRemark, this.lblSession, this.lblSettType, this.lblTerms, this.lblTrgrPrice,
                this.lblUV, this.lnklblBrokDetails, this.txtCBCode, this.txtExchCliId, this.txtMFQty, this.txtMProt, this.txtPassword,
                this.cboOptType, this.cboBuySell, this.txtStkPrc, this.txtSecId, this.txtExpDt, this.cboUV, this.cboOC, this.cboExchange,
                this.cboBook, this.txtPrice, this.cboInstrument, this.txtQty, this.txtDQQty, this.txtCustID, this.txtClientId, this.cboProduct,
                this.txtTrgrPrice, this.cboOrdType, this.txtRemark, this.chkRetain, this.txtOINo, this.btnBuy, this.btnCancel, this.lblErrMsg,
                this.btnKYM, this.cboProCli, this.lblBankxDetals, this.lblBankName, this.btnHold, this.cboBankDetails, this.cboBankName,
                this.lblTransferMode, this.cboTransferMode, this.lblUpiId, this.txtUpiId });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "CB Code", Bounds = new System.Drawing.Rectangle(288, 195, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Opt Type", Bounds = new System.Drawing.Rectangle(288, 221, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Buy Sell", Bounds = new System.Drawing.Rectangle(288, 247, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Stk Prc", Bounds = new System.Drawing.Rectangle(288, 273, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Sec Id", Bounds = new System.Drawing.Rectangle(288, 299, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Exp Dt", Bounds = new System.Drawing.Rectangle(288, 325, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Exchange", Bounds = new System.Drawing.Rectangle(288, 351, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Price", Bounds = new System.Drawing.Rectangle(568, 13, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Instrument", Bounds = new System.Drawing.Rectangle(568, 39, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Product", Bounds = new System.Drawing.Rectangle(568, 65, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Ord Type", Bounds = new System.Drawing.Rectangle(568, 91, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Pro Cli", Bounds = new System.Drawing.Rectangle(568, 169, 110, 20) });
            this.Controls.Add(new System.Windows.Forms.Label() { Text = "Bank Details", Bounds = new System.Drawing.Rectangle(568, 247, 110, 20) });
            this.txtTrgrPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTrgrPrice_KeyDown);
            this.txtMProt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMProt_KeyPress);
            this.tmrResp.Tick += new System.EventHandler(this.tmrResp_Tick);
            this.txtSecId.Enter += new System.EventHandler(this.txtSecId_Enter);
            this.txtStkPrc.Enter += new System.EventHandler(this.txtStkPrc_Enter);
            this.txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtPrice.Enter += new System.EventHandler(this.txtPrice_Enter);
            this.txtMProt.Enter += new System.EventHandler(this.txtMProt_Enter);
            this.txtDQQty.Enter += new System.EventHandler(this.txtDQQty_Enter);
            this.txtTrgrPrice.Enter += new System.EventHandler(this.txtTrgrPrice_Enter);
            this.txtClientId.Enter += new System.EventHandler(this.txtClientId_Enter);
            this.txtExchCliId.Enter += new System.EventHandler(this.txtExchCliId_Enter);
            this.txtCustID.Enter += new System.EventHandler(this.txtCustID_Enter);
            this.txtOINo.Enter += new System.EventHandler(this.txtOINo_Enter);
            this.txtRemark.Enter += new System.EventHandler(this.txtRemark_Enter);
            this.Activated += new System.EventHandler(this.frmOrderEntryDrv_Activated);
            this.cboProduct.SelectedIndexChanged += new System.EventHandler(this.cboProduct_SelectedIndexChanged);
            this.cboBankName.SelectedIndexChanged += new System.EventHandler(this.cboBankName_SelectedIndexChanged);
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            this.btnKYM.Click += new System.EventHandler(this.btnKYM_Click);
            this.txtTrgrPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTrgrPrice_KeyPress);
            this.txtTrgrPrice.Leave += new System.EventHandler(this.txtTrgrPrice_Leave);
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            this.txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);
            this.txtDQQty.TextChanged += new System.EventHandler(this.txtDQQty_TextChanged);
            this.txtMProt.TextChanged += new System.EventHandler(this.txtMProt_TextChanged);
            this.txtExchCliId.TextChanged += new System.EventHandler(this.txtExchCliId_TextChanged);
            this.cboTerms.SelectedIndexChanged += new System.EventHandler(this.cboTerms_SelectedIndexChanged);
            this.txtMFQty.TextChanged += new System.EventHandler(this.txtMFQty_TextChanged);
            // Open/close and uncovered/covered, as the order takes them (one letter each; the load selects the first).
            this.cboOC.Items.AddRange(new object[] { "O", "C" });
            this.cboUV.Items.AddRange(new object[] { "U", "V" });
            this.cboOC.SelectedIndexChanged += new System.EventHandler(this.cboOC_SelectedIndexChanged);
            this.cboUV.SelectedIndexChanged += new System.EventHandler(this.cboUV_SelectedIndexChanged);
            this.txtExpDt.TextChanged += new System.EventHandler(this.txtExpDt_TextChanged);
            this.txtStkPrc.TextChanged += new System.EventHandler(this.txtStkPrc_TextChanged);
            this.cboOptType.SelectedIndexChanged += new System.EventHandler(this.cboOptType_SelectedIndexChanged);
            this.txtTrgrPrice.TextChanged += new System.EventHandler(this.txtTrgrPrice_TextChanged);
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged_1);
            this.txtCustID.TextChanged += new System.EventHandler(this.txtCustID_TextChanged);
            this.cboBankDetails.SelectedIndexChanged += new System.EventHandler(this.cboBankDetails_SelectedIndexChanged);
            this.txtRemark.TextChanged += new System.EventHandler(this.txtRemark_TextChanged);
            this.cboTransferMode.SelectedIndexChanged += new System.EventHandler(this.cboTransferMode_SelectedIndexChanged);
            this.lnklblBrokDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblBrokDetails_LinkClicked);
            this.cboInstrument.SelectedIndexChanged += new System.EventHandler(this.cboInstrument_SelectedIndexChanged);
            this.cboBook.SelectedIndexChanged += new System.EventHandler(this.cboBook_SelectedIndexChanged);
            this.cboProCli.SelectedIndexChanged += new System.EventHandler(this.cboProCli_SelectedIndexChanged);
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
            this.cboOrdType.SelectedIndexChanged += new System.EventHandler(this.cboOrdType_SelectedIndexChanged);
            this.cboSettType.SelectedIndexChanged += new System.EventHandler(this.cboSettType_SelectedIndexChanged);
            this.chkMProt.CheckedChanged += new System.EventHandler(this.chkMProt_CheckedChanged);
            this.chkRetain.CheckedChanged += new System.EventHandler(this.ChkRetain_CheckedChanged);
            this.txtSecId.TextChanged += new System.EventHandler(this.txtSecId_TextChanged);
            this.txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyDown);
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyDown);
            this.txtSecId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSecId_KeyDown_1);
            this.txtCustID.DoubleClick += new System.EventHandler(this.txtCustID_DoubleClick);
            this.Load += new System.EventHandler(this.frmOrderEntryDrv_Load);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            this.ClientSize = new System.Drawing.Size(856, 415);
            this.Name = "frmOrderEntryDrv";
            this.Text = "Order Entry Drv";
            this.ResumeLayout(false);
        }
    }
}
