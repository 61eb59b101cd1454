using System;
using System.Windows.Forms;
using System.Net.Sockets;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using RaldeVia.MiraVex;
using System.Threading;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Drawing;


namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : System.Windows.Forms.Form
    {

        /// <summary>
        /// Static, so every order-entry window shares this one handle. It starts unsignalled, and
        /// each Set releases exactly one waiting thread before resetting itself.
        /// </summary>
        public static System.Threading.EventWaitHandle _go = new System.Threading.AutoResetEvent(false);

        /// <summary>
        /// Static and shared across all instances, so a value set by one window is seen by the
        /// others; it is empty until assigned.
        /// </summary>
        public static string contractId = String.Empty;

        delegate void DelegateCrosThreading(byte[] data);
        delegate void ORSResp(byte[] pRelayDataReceived);
        delegate void MainUI();

        #region Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmOrderEntry));

            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.txtSecId = new System.Windows.Forms.TextBox();
            this.lblSecurityId = new System.Windows.Forms.Label();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.lblExch = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblBook = new System.Windows.Forms.Label();
            this.cboBook = new System.Windows.Forms.ComboBox();
            this.txtMProt = new System.Windows.Forms.TextBox();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.lblPrice = new System.Windows.Forms.Label();
            this.chkMProt = new System.Windows.Forms.CheckBox();
            this.lblMProt = new System.Windows.Forms.Label();
            this.lblDQQuantity = new System.Windows.Forms.Label();
            this.txtDQQty = new System.Windows.Forms.TextBox();
            this.lblCustId = new System.Windows.Forms.Label();
            this.txtCustID = new System.Windows.Forms.TextBox();
            this.lblClientId = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblExchCliId = new System.Windows.Forms.Label();
            this.lblProduct1 = new System.Windows.Forms.Label();
            this.cboProduct = new System.Windows.Forms.ComboBox();
            this.lblTrgrPrice = new System.Windows.Forms.Label();
            this.txtTrgrPrice = new System.Windows.Forms.TextBox();
            this.lblProCli = new System.Windows.Forms.Label();
            this.cboProCli = new System.Windows.Forms.ComboBox();
            this.lblOrdType = new System.Windows.Forms.Label();
            this.cboOrdType = new System.Windows.Forms.ComboBox();
            this.lblSettType = new System.Windows.Forms.Label();
            this.cboSettType = new System.Windows.Forms.ComboBox();
            this.lblRemark = new System.Windows.Forms.Label();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.chkRetain = new System.Windows.Forms.CheckBox();
            this.chkBuyBack = new System.Windows.Forms.CheckBox();
            this.lblOINo = new System.Windows.Forms.Label();
            this.txtOINo = new System.Windows.Forms.TextBox();
            this.btnBuy = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblSession = new System.Windows.Forms.Label();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.btnKYM = new System.Windows.Forms.Button();
            this.lblTerms = new System.Windows.Forms.Label();
            this.cboTerms = new System.Windows.Forms.ComboBox();
            this.lblMFQty = new System.Windows.Forms.Label();
            this.txtMFQty = new System.Windows.Forms.TextBox();
            this.tmrResp = new System.Windows.Forms.Timer(this.components);
            this.txtExchCliId = new System.Windows.Forms.TextBox();
            this.lblDisplayExchId = new System.Windows.Forms.Label();
            this.chkBSEBlDealOrd = new System.Windows.Forms.CheckBox();
            this.lblbookid = new System.Windows.Forms.Label();
            this.lblFreezeErr = new System.Windows.Forms.Label();
            this.tmr_PostCloseBSE = new System.Windows.Forms.Timer(this.components);
            this.cboBankName = new System.Windows.Forms.ComboBox();
            this.cboBankDetails = new System.Windows.Forms.ComboBox();
            this.btnHold = new System.Windows.Forms.Button();
            this.lblBankName = new System.Windows.Forms.Label();
            this.lblBankxDetals = new System.Windows.Forms.Label();
            this.cboDpName = new System.Windows.Forms.ComboBox();
            this.lblDpName = new System.Windows.Forms.Label();
            this.cboDpDetails = new System.Windows.Forms.ComboBox();
            this.lblDpDetails = new System.Windows.Forms.Label();
            this.lblEmarginDate = new System.Windows.Forms.Label();
            this.dateTimePickerGTD = new System.Windows.Forms.DateTimePicker();
            this.lblGTDDate = new System.Windows.Forms.Label();
            this.dtEmargineDate = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.dtEmarginDate = new RaldeVia.BRAVERELComponentLayer.ExtendedControls.DateTimePickerEx();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblTransferMode = new System.Windows.Forms.Label();
            this.cboTransferMode = new System.Windows.Forms.ComboBox();
            this.lblUpiId = new System.Windows.Forms.Label();
            this.txtUpiId = new System.Windows.Forms.TextBox();
            this.lnklblBrokDetails = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // cboBuySell
            // 
            this.cboBuySell.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboBuySell, "cboBuySell");
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.TabStop = false;
            this.cboBuySell.SelectedIndexChanged += new System.EventHandler(this.cboBuySell_SelectedIndexChanged);
            // 
            // txtSecId
            // 
            this.txtSecId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtSecId, "txtSecId");
            this.txtSecId.Name = "txtSecId";
            this.txtSecId.TextChanged += new System.EventHandler(this.txtSecId_TextChanged);
            this.txtSecId.Enter += new System.EventHandler(this.txtSecId_Enter);
            this.txtSecId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSecId_KeyDown_1);
            this.txtSecId.Leave += new System.EventHandler(this.txtSecId_Leave);
            // 
            // lblSecurityId
            // 
            resources.ApplyResources(this.lblSecurityId, "lblSecurityId");
            this.lblSecurityId.Name = "lblSecurityId";
            // 
            // lblBuySell
            // 
            resources.ApplyResources(this.lblBuySell, "lblBuySell");
            this.lblBuySell.Name = "lblBuySell";
            // 
            // lblExch
            // 
            resources.ApplyResources(this.lblExch, "lblExch");
            this.lblExch.Name = "lblExch";
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboExchange, "cboExchange");
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // lblBook
            // 
            resources.ApplyResources(this.lblBook, "lblBook");
            this.lblBook.Name = "lblBook";
            // 
            // cboBook
            // 
            this.cboBook.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboBook, "cboBook");
            this.cboBook.FormattingEnabled = true;
            this.cboBook.Name = "cboBook";
            this.cboBook.SelectedIndexChanged += new System.EventHandler(this.cboBook_SelectedIndexChanged);
            // 
            // txtMProt
            // 
            resources.ApplyResources(this.txtMProt, "txtMProt");
            this.txtMProt.Name = "txtMProt";
            this.txtMProt.TextChanged += new System.EventHandler(this.txtMProt_TextChanged);
            this.txtMProt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMProt_KeyPress);
            // 
            // lblInstrument
            // 
            resources.ApplyResources(this.lblInstrument, "lblInstrument");
            this.lblInstrument.Name = "lblInstrument";
            // 
            // txtPrice
            // 
            resources.ApplyResources(this.txtPrice, "txtPrice");
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.TextChanged += new System.EventHandler(this.txtPrice_TextChanged);
            this.txtPrice.Enter += new System.EventHandler(this.txtPrice_Enter);
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPrice_KeyDown);
            // 
            // cboInstrument
            // 
            this.cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboInstrument, "cboInstrument");
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.SelectedIndexChanged += new System.EventHandler(this.cboInstrument_SelectedIndexChanged);
            // 
            // txtQty
            // 
            resources.ApplyResources(this.txtQty, "txtQty");
            this.txtQty.Name = "txtQty";
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            this.txtQty.Enter += new System.EventHandler(this.txtQty_Enter);
            this.txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyDown);
            // 
            // lblQuantity
            // 
            resources.ApplyResources(this.lblQuantity, "lblQuantity");
            this.lblQuantity.Name = "lblQuantity";
            // 
            // lblPrice
            // 
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.lblPrice.Name = "lblPrice";
            // 
            // chkMProt
            // 
            resources.ApplyResources(this.chkMProt, "chkMProt");
            this.chkMProt.Name = "chkMProt";
            this.chkMProt.UseVisualStyleBackColor = true;
            this.chkMProt.CheckedChanged += new System.EventHandler(this.chkMProt_CheckedChanged);
            // 
            // lblMProt
            // 
            resources.ApplyResources(this.lblMProt, "lblMProt");
            this.lblMProt.ForeColor = System.Drawing.Color.Black;
            this.lblMProt.Name = "lblMProt";
            // 
            // lblDQQuantity
            // 
            resources.ApplyResources(this.lblDQQuantity, "lblDQQuantity");
            this.lblDQQuantity.Name = "lblDQQuantity";
            // 
            // txtDQQty
            // 
            resources.ApplyResources(this.txtDQQty, "txtDQQty");
            this.txtDQQty.Name = "txtDQQty";
            this.txtDQQty.TextChanged += new System.EventHandler(this.txtDQQty_TextChanged);
            this.txtDQQty.Enter += new System.EventHandler(this.txtDQQty_Enter);
            // 
            // lblCustId
            // 
            resources.ApplyResources(this.lblCustId, "lblCustId");
            this.lblCustId.Name = "lblCustId";
            // 
            // txtCustID
            // 
            this.txtCustID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtCustID, "txtCustID");
            this.txtCustID.Name = "txtCustID";
            this.txtCustID.TextChanged += new System.EventHandler(this.txtCustID_TextChanged);
            this.txtCustID.DoubleClick += new System.EventHandler(this.txtCustID_DoubleClick);
            this.txtCustID.Enter += new System.EventHandler(this.txtCustID_Enter);
            // 
            // lblClientId
            // 
            resources.ApplyResources(this.lblClientId, "lblClientId");
            this.lblClientId.Name = "lblClientId";
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtClientId, "txtClientId");
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged_1);
            this.txtClientId.Enter += new System.EventHandler(this.txtClientId_Enter);
            // 
            // lblExchCliId
            // 
            resources.ApplyResources(this.lblExchCliId, "lblExchCliId");
            this.lblExchCliId.Name = "lblExchCliId";
            // 
            // lblProduct1
            // 
            resources.ApplyResources(this.lblProduct1, "lblProduct1");
            this.lblProduct1.Name = "lblProduct1";
            // 
            // cboProduct
            // 
            this.cboProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboProduct, "cboProduct");
            this.cboProduct.FormattingEnabled = true;
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.SelectedIndexChanged += new System.EventHandler(this.cboProduct_SelectedIndexChanged);
            // 
            // lblTrgrPrice
            // 
            resources.ApplyResources(this.lblTrgrPrice, "lblTrgrPrice");
            this.lblTrgrPrice.Name = "lblTrgrPrice";
            // 
            // txtTrgrPrice
            // 
            resources.ApplyResources(this.txtTrgrPrice, "txtTrgrPrice");
            this.txtTrgrPrice.Name = "txtTrgrPrice";
            this.txtTrgrPrice.TextChanged += new System.EventHandler(this.txtTrgrPrice_TextChanged);
            this.txtTrgrPrice.Enter += new System.EventHandler(this.txtTrgrPrice_Enter);
            this.txtTrgrPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTrgrPrice_KeyDown);
            this.txtTrgrPrice.Leave += new System.EventHandler(this.txtTrgrPrice_Leave);
            // 
            // lblProCli
            // 
            resources.ApplyResources(this.lblProCli, "lblProCli");
            this.lblProCli.Name = "lblProCli";
            // 
            // cboProCli
            // 
            this.cboProCli.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboProCli, "cboProCli");
            this.cboProCli.FormattingEnabled = true;
            this.cboProCli.Name = "cboProCli";
            this.cboProCli.SelectedIndexChanged += new System.EventHandler(this.cboProCli_SelectedIndexChanged);
            // 
            // lblOrdType
            // 
            resources.ApplyResources(this.lblOrdType, "lblOrdType");
            this.lblOrdType.Name = "lblOrdType";
            // 
            // cboOrdType
            // 
            this.cboOrdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboOrdType, "cboOrdType");
            this.cboOrdType.FormattingEnabled = true;
            this.cboOrdType.Name = "cboOrdType";
            this.cboOrdType.SelectedIndexChanged += new System.EventHandler(this.cboOrdType_SelectedIndexChanged);
            // 
            // lblSettType
            // 
            resources.ApplyResources(this.lblSettType, "lblSettType");
            this.lblSettType.Name = "lblSettType";
            // 
            // cboSettType
            // 
            this.cboSettType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboSettType, "cboSettType");
            this.cboSettType.FormattingEnabled = true;
            this.cboSettType.Name = "cboSettType";
            this.cboSettType.SelectedIndexChanged += new System.EventHandler(this.cboSettType_SelectedIndexChanged);
            // 
            // lblRemark
            // 
            resources.ApplyResources(this.lblRemark, "lblRemark");
            this.lblRemark.Name = "lblRemark";
            // 
            // txtRemark
            // 
            resources.ApplyResources(this.txtRemark, "txtRemark");
            this.txtRemark.Name = "txtRemark";
            // 
            // chkRetain
            // 
            resources.ApplyResources(this.chkRetain, "chkRetain");
            this.chkRetain.Name = "chkRetain";
            this.chkRetain.UseVisualStyleBackColor = true;
            this.chkRetain.CheckedChanged += new System.EventHandler(this.chkRetain_CheckedChanged);
            // 
            // chkBuyBack
            // 
            resources.ApplyResources(this.chkBuyBack, "chkBuyBack");
            this.chkBuyBack.BackColor = System.Drawing.Color.Transparent;
            this.chkBuyBack.Name = "chkBuyBack";
            this.chkBuyBack.UseVisualStyleBackColor = false;
            // 
            // lblOINo
            // 
            resources.ApplyResources(this.lblOINo, "lblOINo");
            this.lblOINo.Name = "lblOINo";
            // 
            // txtOINo
            // 
            resources.ApplyResources(this.txtOINo, "txtOINo");
            this.txtOINo.Name = "txtOINo";
            this.txtOINo.Enter += new System.EventHandler(this.txtOINo_Enter);
            // 
            // btnBuy
            // 
            resources.ApplyResources(this.btnBuy, "btnBuy");
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.UseVisualStyleBackColor = true;
            this.btnBuy.Click += new System.EventHandler(this.btnBuy_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblSession
            // 
            resources.ApplyResources(this.lblSession, "lblSession");
            this.lblSession.Name = "lblSession";
            // 
            // lblErrMsg
            // 
            resources.ApplyResources(this.lblErrMsg, "lblErrMsg");
            this.lblErrMsg.Name = "lblErrMsg";
            // 
            // btnKYM
            // 
            resources.ApplyResources(this.btnKYM, "btnKYM");
            this.btnKYM.Name = "btnKYM";
            this.btnKYM.UseVisualStyleBackColor = true;
            this.btnKYM.Click += new System.EventHandler(this.btnKYM_Click);
            // 
            // lblTerms
            // 
            resources.ApplyResources(this.lblTerms, "lblTerms");
            this.lblTerms.Name = "lblTerms";
            // 
            // cboTerms
            // 
            this.cboTerms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboTerms, "cboTerms");
            this.cboTerms.FormattingEnabled = true;
            this.cboTerms.Name = "cboTerms";
            this.cboTerms.SelectedIndexChanged += new System.EventHandler(this.cboTerms_SelectedIndexChanged);
            // 
            // lblMFQty
            // 
            resources.ApplyResources(this.lblMFQty, "lblMFQty");
            this.lblMFQty.Name = "lblMFQty";
            // 
            // txtMFQty
            // 
            resources.ApplyResources(this.txtMFQty, "txtMFQty");
            this.txtMFQty.Name = "txtMFQty";
            this.txtMFQty.TextChanged += new System.EventHandler(this.txtMFQty_TextChanged);
            // 
            // tmrResp
            // 
            this.tmrResp.Interval = 30000;
            this.tmrResp.Tick += new System.EventHandler(this.tmrResp_Tick);
            // 
            // txtExchCliId
            // 
            resources.ApplyResources(this.txtExchCliId, "txtExchCliId");
            this.txtExchCliId.Name = "txtExchCliId";
            this.txtExchCliId.TextChanged += new System.EventHandler(this.txtExchCliId_TextChanged);
            this.txtExchCliId.Enter += new System.EventHandler(this.txtExchCliId_Enter);
            // 
            // lblDisplayExchId
            // 
            resources.ApplyResources(this.lblDisplayExchId, "lblDisplayExchId");
            this.lblDisplayExchId.Name = "lblDisplayExchId";
            // 
            // chkBSEBlDealOrd
            // 
            resources.ApplyResources(this.chkBSEBlDealOrd, "chkBSEBlDealOrd");
            this.chkBSEBlDealOrd.Name = "chkBSEBlDealOrd";
            this.chkBSEBlDealOrd.UseVisualStyleBackColor = true;
            this.chkBSEBlDealOrd.CheckedChanged += new System.EventHandler(this.chkBSEBlDealOrd_CheckedChanged);
            // 
            // lblbookid
            // 
            resources.ApplyResources(this.lblbookid, "lblbookid");
            this.lblbookid.Name = "lblbookid";
            // 
            // lblFreezeErr
            // 
            resources.ApplyResources(this.lblFreezeErr, "lblFreezeErr");
            this.lblFreezeErr.Name = "lblFreezeErr";
            // 
            // tmr_PostCloseBSE
            // 
            this.tmr_PostCloseBSE.Interval = 10000;
            this.tmr_PostCloseBSE.Tick += new System.EventHandler(this.tmr_PostCloseBSE_Tick);
            // 
            // cboBankName
            // 
            this.cboBankName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboBankName, "cboBankName");
            this.cboBankName.FormattingEnabled = true;
            this.cboBankName.Name = "cboBankName";
            this.cboBankName.SelectedIndexChanged += new System.EventHandler(this.cboBankName_SelectedIndexChanged);
            // 
            // cboBankDetails
            // 
            this.cboBankDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboBankDetails, "cboBankDetails");
            this.cboBankDetails.FormattingEnabled = true;
            this.cboBankDetails.Name = "cboBankDetails";
            // 
            // btnHold
            // 
            resources.ApplyResources(this.btnHold, "btnHold");
            this.btnHold.Name = "btnHold";
            this.btnHold.UseVisualStyleBackColor = true;
            this.btnHold.Click += new System.EventHandler(this.btnHold_Click);
            // 
            // lblBankName
            // 
            resources.ApplyResources(this.lblBankName, "lblBankName");
            this.lblBankName.Name = "lblBankName";
            // 
            // lblBankxDetals
            // 
            resources.ApplyResources(this.lblBankxDetals, "lblBankxDetals");
            this.lblBankxDetals.Name = "lblBankxDetals";
            // 
            // cboDpName
            // 
            this.cboDpName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDpName, "cboDpName");
            this.cboDpName.FormattingEnabled = true;
            this.cboDpName.Name = "cboDpName";
            this.cboDpName.SelectedIndexChanged += new System.EventHandler(this.cboDpName_SelectedIndexChanged);
            // 
            // lblDpName
            // 
            resources.ApplyResources(this.lblDpName, "lblDpName");
            this.lblDpName.Name = "lblDpName";
            // 
            // cboDpDetails
            // 
            this.cboDpDetails.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDpDetails, "cboDpDetails");
            this.cboDpDetails.FormattingEnabled = true;
            this.cboDpDetails.Name = "cboDpDetails";
            // 
            // lblDpDetails
            // 
            resources.ApplyResources(this.lblDpDetails, "lblDpDetails");
            this.lblDpDetails.Name = "lblDpDetails";
            // 
            // lblEmarginDate
            // 
            resources.ApplyResources(this.lblEmarginDate, "lblEmarginDate");
            this.lblEmarginDate.Name = "lblEmarginDate";
            // 
            // dateTimePickerGTD
            // 
            this.dateTimePickerGTD.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dateTimePickerGTD, "dateTimePickerGTD");
            this.dateTimePickerGTD.Name = "dateTimePickerGTD";
            this.dateTimePickerGTD.ValueChanged += new System.EventHandler(this.dateTimePickerGTD_ValueChanged);
            // 
            // lblGTDDate
            // 
            resources.ApplyResources(this.lblGTDDate, "lblGTDDate");
            this.lblGTDDate.Name = "lblGTDDate";
            // 
            // dtEmargineDate
            // 
            this.dtEmargineDate.BackColorDisabled = System.Drawing.Color.Gainsboro;
            resources.ApplyResources(this.dtEmargineDate, "dtEmargineDate");
            this.dtEmargineDate.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.dtEmargineDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEmargineDate.Name = "dtEmargineDate";
            this.dtEmargineDate.ShowUpDown = true;
            // 
            // dtEmarginDate
            // 
            this.dtEmarginDate.AllowDrop = true;
            this.dtEmarginDate.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.dtEmarginDate.Checked = false;
            resources.ApplyResources(this.dtEmarginDate, "dtEmarginDate");
            this.dtEmarginDate.ForeColorDisabled = System.Drawing.Color.Transparent;
            this.dtEmarginDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtEmarginDate.MinDate = new System.DateTime(1899, 12, 31, 0, 0, 0, 0);
            this.dtEmarginDate.Name = "dtEmarginDate";
            this.dtEmarginDate.Value = new System.DateTime(2013, 10, 14, 0, 0, 0, 0);
            // 
            // lblPassword
            // 
            resources.ApplyResources(this.lblPassword, "lblPassword");
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            resources.ApplyResources(this.txtPassword, "txtPassword");
            this.txtPassword.Name = "txtPassword";
            // 
            // lblTransferMode
            // 
            resources.ApplyResources(this.lblTransferMode, "lblTransferMode");
            this.lblTransferMode.Name = "lblTransferMode";
            // 
            // cboTransferMode
            // 
            this.cboTransferMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTransferMode.FormattingEnabled = true;
            resources.ApplyResources(this.cboTransferMode, "cboTransferMode");
            this.cboTransferMode.Name = "cboTransferMode";
            this.cboTransferMode.SelectedIndexChanged += new System.EventHandler(this.cboTransferMode_SelectedIndexChanged);
            // 
            // lblUpiId
            // 
            resources.ApplyResources(this.lblUpiId, "lblUpiId");
            this.lblUpiId.Name = "lblUpiId";
            // 
            // txtUpiId
            // 
            this.txtUpiId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this.txtUpiId, "txtUpiId");
            this.txtUpiId.Name = "txtUpiId";
            // 
            // lnklblBrokDetails
            // 
            resources.ApplyResources(this.lnklblBrokDetails, "lnklblBrokDetails");
            this.lnklblBrokDetails.Name = "lnklblBrokDetails";
            this.lnklblBrokDetails.TabStop = true;
            this.lnklblBrokDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblBrokDetails_LinkClicked);
            // 
            // frmOrderEntry
            // 
            this.AcceptButton = this.btnBuy;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(192)))), ((int)(((byte)(201)))));
            this.CancelButton = this.btnCancel;
            this.ControlBox = false;
            this.Controls.Add(this.lnklblBrokDetails);
            this.Controls.Add(this.txtUpiId);
            this.Controls.Add(this.lblUpiId);
            this.Controls.Add(this.cboTransferMode);
            this.Controls.Add(this.lblTransferMode);
            this.Controls.Add(this.dtEmargineDate);
            this.Controls.Add(this.lblGTDDate);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblEmarginDate);
            this.Controls.Add(this.lblDpDetails);
            this.Controls.Add(this.cboDpName);
            this.Controls.Add(this.lblBankxDetals);
            this.Controls.Add(this.btnHold);
            this.Controls.Add(this.cboBankDetails);
            this.Controls.Add(this.cboBankName);
            this.Controls.Add(this.lblFreezeErr);
            this.Controls.Add(this.chkBSEBlDealOrd);
            this.Controls.Add(this.lblDisplayExchId);
            this.Controls.Add(this.txtExchCliId);
            this.Controls.Add(this.txtSecId);
            this.Controls.Add(this.cboBuySell);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.cboBook);
            this.Controls.Add(this.txtMProt);
            this.Controls.Add(this.cboInstrument);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.btnKYM);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblSession);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnBuy);
            this.Controls.Add(this.chkMProt);
            this.Controls.Add(this.chkBuyBack);
            this.Controls.Add(this.txtDQQty);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.txtCustID);
            this.Controls.Add(this.cboSettType);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.cboOrdType);
            this.Controls.Add(this.cboProduct);
            this.Controls.Add(this.cboProCli);
            this.Controls.Add(this.txtTrgrPrice);
            this.Controls.Add(this.lblbookid);
            this.Controls.Add(this.lblSecurityId);
            this.Controls.Add(this.lblBuySell);
            this.Controls.Add(this.lblExch);
            this.Controls.Add(this.lblBook);
            this.Controls.Add(this.lblInstrument);
            this.Controls.Add(this.lblQuantity);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.lblMProt);
            this.Controls.Add(this.lblClientId);
            this.Controls.Add(this.lblExchCliId);
            this.Controls.Add(this.lblProduct1);
            this.Controls.Add(this.lblProCli);
            this.Controls.Add(this.lblMFQty);
            this.Controls.Add(this.lblTerms);
            this.Controls.Add(this.lblDQQuantity);
            this.Controls.Add(this.chkRetain);
            this.Controls.Add(this.lblCustId);
            this.Controls.Add(this.lblRemark);
            this.Controls.Add(this.lblSettType);
            this.Controls.Add(this.lblOrdType);
            this.Controls.Add(this.lblTrgrPrice);
            this.Controls.Add(this.cboDpDetails);
            this.Controls.Add(this.lblOINo);
            this.Controls.Add(this.lblDpName);
            this.Controls.Add(this.lblBankName);
            this.Controls.Add(this.dateTimePickerGTD);
            this.Controls.Add(this.txtMFQty);
            this.Controls.Add(this.cboTerms);
            this.Controls.Add(this.txtOINo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmOrderEntry";
            this.ShowInTaskbar = false;
            this.Activated += new System.EventHandler(this.frmOrderEntry_Activated);
            this.Load += new System.EventHandler(this.frmOrderEntry_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmOrderEntry_MouseMove);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
