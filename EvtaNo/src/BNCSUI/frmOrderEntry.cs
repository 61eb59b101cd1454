/*
 * Drives a Windows Forms equity order-entry dialog that works with the socket layer object passed
 * to its constructor. The constructor wires control events. frmOrderEntry_Load fills lists,
 * attaches key filters, may prefill fields from the bulk-order form, and then replaces mobjOrder.
 * LoadEvents resets the form for each use and re-attaches the socket, order and progress handlers.
 * Because Load swaps the order object after the constructor subscribed to the earlier one,
 * LoadEvents must run after Load for invalid-entry events on the current order object to reach
 * this form. State is shared through static globals (clsVariables, clsBALCommon,
 * clsMain.gobjFrmMdi).
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Security.Permissions;
using System.IO.Compression;
using System.Threading;

namespace EvtaNo.BNCSUI
{
    public partial class frmOrderEntry : System.Windows.Forms.Form
    {
        /// <summary>
        /// The socket can be null: SubscribeEvents and UnSubscribeEvents both check for that before
        /// touching it. Any exception here is logged and swallowed, so the caller always gets a
        /// form object, even if it is only partly initialized.
        /// </summary>
        public frmOrderEntry(clsSocketLayer socket)
        {
            try
            {
                // Designer controls must exist before the resources and handlers below can refer
                // to them.
                InitializeComponent();
                InitializeResources();
                mobjMatrixSock = socket;

                txtClientId.LostFocus += new System.EventHandler(txtClientId_LostFocus);
                txtClientId.TextChanged += new System.EventHandler(txtClientId_TextChanged);
                txtSecId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(txtSecId_MouseDoubleClick);
                txtClientId.DoubleClick += new System.EventHandler(txtClientId_DoubleClick);
                txtClientId.KeyUp += new System.Windows.Forms.KeyEventHandler(txtClientId_KeyUp);
                txtCustID.KeyUp += new System.Windows.Forms.KeyEventHandler(txtCustID_KeyUp);
                lblErrMsg.MouseMove += new System.Windows.Forms.MouseEventHandler(lblErrMsg_MouseMove);
                // This attaches to the clsOrderEntry created by the field initializer.
                // frmOrderEntry_Load later replaces that instance.
                mobjOrder.InvalidOrderEntry += new clsOrderEntry.InvalidEntry(mobjOrder_InvalidOrderEntry);
                // Price and quantity start empty here. LoadEvents later puts "1" into quantity.
                txtPrice.Text = string.Empty;
                txtQty.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntry", "frmOrderEntry()", ex, string.Empty,
                                                            clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty,
                                                            clsConstantsEnums.EnumRequestType.SERVICE);
            }
        }

        /// <summary>
        /// Not read or written in the code shown.
        /// </summary>
        private bool populateInstrument = false;
        private bool isBulkOrderEntry;
        /// <summary>
        /// Set true only at the very end of frmOrderEntry_Load, so it stays false if loading threw
        /// partway through.
        /// </summary>
        private bool isFormLoaded = false;
        /// <summary>
        /// Holds a price that LoadEvents copies into txtPrice when clsVariables.gstrCalledFromDemat
        /// is set.
        /// </summary>
        public string msLTP
        {
            get
            {
                return lsLTP;
            }
            set
            {
                lsLTP = value;
            }
        }

        /// <summary>
        /// Copied into txtSecId by LoadEvents on the demat path.
        /// </summary>
        public string msSymbol
        {
            get
            {
                return lsSymbol;
            }
            set
            {
                lsSymbol = value;
            }
        }

        /// <summary>
        /// Copied into txtClientId by LoadEvents on the demat path.
        /// </summary>
        public string msClientId
        {
            get
            {
                return lsClientId;
            }
            set
            {
                lsClientId = value;
            }
        }

        /// <summary>
        /// Copied into cboProduct by LoadEvents on the demat path.
        /// </summary>
        public string msProduct
        {
            get
            {
                return lsProduct;
            }
            set
            {
                lsProduct = value;
            }
        }

        /// <summary>
        /// Plain wrapper over _msfilledQty, which starts at 0.
        /// </summary>
        public double msfilledQty
        {
            get
            {
                return _msfilledQty;
            }
            set
            {
                _msfilledQty = value;
            }
        }

        /// <summary>
        /// Plain wrapper over fundsorQuantity, with no validation.
        /// </summary>
        public double FundsOrQuantity
        {

            get { return fundsorQuantity; }
            set { fundsorQuantity = value; }
        }
        /// <summary>
        /// Backs the settlement type that LoadEvents applies only when it is non-empty.
        /// </summary>
        public string _msSett
        {
            get { return msSett; }
            set { msSett = value; }
        }

        /// <summary>
        /// Public field rather than a property, so callers can assign it without any side effects.
        /// </summary>
        public clsConstantsEnums.EnumOrderSide OrderSide;

        public BlotterQuantity BlotterQty
        {
            get
            {
                return blotterQty;
            }
            set
            {
                blotterQty = value;
            }
        }

        /// <summary>
        /// Reads and writes the label text directly, so callers can show messages without going
        /// through the form's own handlers.
        /// </summary>
        public string LblErrorMsg
        {
            get { return lblErrMsg.Text; }
            set { lblErrMsg.Text = value; }
        }
        public bool IsBulkOrderEntry
        {
            get
            {
                return isBulkOrderEntry;
            }
            set
            {
                isBulkOrderEntry = value;
            }
        }
        /// <summary>
        /// Windows Forms reads these parameters when it creates the window handle, so the extra
        /// style only affects handles created afterwards.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Code Access Security demand: the callers must hold unmanaged-code permission for the
            // getter to run.
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                // ORs one extra extended-style bit into whatever the base class returns, keeping
                // every other flag unchanged.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        private BlotterQuantity blotterQty;
        private bool _procli;
        /// <summary>
        /// Plain flag with no side effects on the controls.
        /// </summary>
        public bool ProCli
        {
            get { return _procli; }

            set { _procli = value; }

        }

        /// <summary>
        /// Call this each time the form is about to be used. It resets globals and fields,
        /// re-attaches handlers, and restores default control values. Any exception is logged, and
        /// the steps after the failing one are skipped.
        /// </summary>
        public void LoadEvents()
        {
            try
            {
                // Resets per-order flags so nothing from an earlier order carries over.
                isHoldAlreadyPlaced = false;
                clsVariables.TcpPOSTCLOSEPRICEFOUND = false;
                // Pressing Enter anywhere on the form now clicks btnBuy.
                this.AcceptButton = btnBuy;
                clsVariables.gbSeriesAdd = false;
                clsVariables.gbIsSecCountOne = true;
                // In modify-pending mode the current order mode is left as it is.
                if (clsBALCommon.gobjclsVariable.isPendingModify == false)
                {
                    // This sets the mode on the order object held by the MDI parent's order-entry
                    // form, not on this instance's own field.
                    clsMain.gobjFrmMdi.gobjfrmOrderEntry.mobjOrder.orderMode = clsOrderEntry.EnumOrderMode.NEW;

                }
                // Calls the handler directly so the side-dependent UI matches the current
                // selection without a real selection change.
                cboBuySell_SelectedIndexChanged(this, new EventArgs());
                chkRetain.Visible = true;

                checkForRetainClient();

                // Detaching first means repeated LoadEvents calls leave exactly one copy of each
                // handler, because removing a handler that is not attached does nothing.
                UnSubscribeEvents();
                SubscribeEvents();
                EnableDisable(true);


                txtMProt.Text = "";
                chkMProt.Enabled = false;
                txtMProt.Enabled = false;
                // True whenever the list has any item, so in practice EQUITY is chosen unless the
                // list is empty and the text lacks EQUITY.
                if (cboInstrument.Text.Contains("EQUITY") || cboInstrument.Items.Count > 0)
                {
                    cboInstrument.Text = "EQUITY";
                }
                cboBook.Text = "RL";
                // The order type default depends on the exchange: BSE gets SES, every other
                // exchange gets DAY.
                if (cboExchange.Text == "BSE")
                {
                    cboOrdType.Text = "SES";
                }
                else
                {
                    cboOrdType.Text = "DAY";
                }
                if (cboBook.Text == "SL")
                {
                    txtDQQty.Enabled = false;
                    txtTrgrPrice.Text = "";
                    txtTrgrPrice.Visible = true;
                }
                else if (cboBook.Text == "OL")
                {
                    txtDQQty.Enabled = false;
                }

                CheckMProt();
                exch_all = string.Empty;
                lblErrMsg.Text = "";
                // The default quantity is 1, replacing the empty text set in the constructor.
                txtQty.Text = "1";
                txtSecId.Focus();
                // The market-status lookup needs the book name in its market-string form.
                string strbook = clsBALCommon.gobjclsFunction.ConvertBookStrToMktStr(cboBook.Text);
                // GetSegment is indexed by the instrument text. A lookup failure throws into the
                // catch below, and the remaining defaults are not applied.
                lblSession.Text = clsBALCommon.gobjclsFunction.GetMktStatus(cboExchange.Text, clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text], strbook);
                if (clsVariables.gstrOrganisation == "HSL" || clsVariables.gstrOrganisation == "SBI")
                {
                    // For SOR, the label is overwritten with "Open" only when both NSE and BSE
                    // report exactly "Open". Otherwise it keeps the status that was looked up for
                    // SOR.
                    if (cboExchange.Text == "SOR")
                    {
                        string NSEmkt = clsBALCommon.gobjclsFunction.GetMktStatus("NSE", clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text], strbook);
                        string BSEmkt = clsBALCommon.gobjclsFunction.GetMktStatus("BSE", clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text], strbook);
                        if (NSEmkt == "Open" && BSEmkt == "Open")
                            lblSession.Text = "Open";
                    }
                }
                // These settings are applied only when gstrAFI is false, and false is what gets
                // passed to FISettings.
                if (!clsVariables.gstrAFI)
                {
                    FISettings(clsVariables.gstrAFI);
                    EnableDisableControlsForRetail();
                }

                // Prefills from the public properties set by the caller, then moves focus from the
                // security id to quantity, since the other fields are already filled.
                if (clsVariables.gstrCalledFromDemat)
                {
                    txtClientId.Text = msClientId;
                    txtSecId.Text = msSymbol;
                    txtPrice.Text = msLTP;
                    cboProduct.Text = msProduct;
                    // An empty settlement value leaves the combo's current selection as it is.
                    if (!string.IsNullOrEmpty(_msSett))
                    {
                        cboSettType.Text = _msSett;

                    }
                    txtQty.Focus();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntry", "frmOrderEntry_LoadEvents", ex, string.Empty,
                                                            clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty,
                                                            clsConstantsEnums.EnumRequestType.SERVICE);
            }
        }
        /// <summary>
        /// Runs once per handle creation. It sets up control visibility, data, key filters and bulk
        /// prefill, and creates a fresh clsOrderEntry.
        /// </summary>
        private void frmOrderEntry_Load(object sender, System.EventArgs e)
        {
            try
            {
                // This check compares a string user type with "W", while the next check reads a
                // char from the login object. The two come from different sources.
                if (clsVariables.gstrUserType == 'W'.ToString())
                {
                    lnklblBrokDetails.Visible = true;
                }
                else
                {
                    lnklblBrokDetails.Visible = false;
                }
                // For this user type, the remark and customer-id inputs are hidden entirely.
                if (clsBALCommon.gobjclsLogin.UserType == 'W')
                {
                    txtRemark.Enabled = false;
                    txtRemark.Visible = false;
                    lblRemark.Visible = false;
                    txtCustID.Visible = false;
                    lblCustId.Visible = false;
                }

                PopulateData();
                PopulateBuySell();
                EnableHNWClient();
                txtExchCliId.Enabled = false;

                chkRetain.Visible = true;
                chkRetain.Checked = false;
                txtMProt.Enabled = false;

                string strBuySell_Data = string.Empty;
                string strExch_Data = string.Empty;
                string strClientId_Data = string.Empty;
                string strCustId_Data = string.Empty;

                // The bulk-order form may not exist. Prefill happens only when it was opened from
                // portfolio order entry and either modify or add was pressed; modify is checked
                // first.
                if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry!=null)
                {
                    if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsFromPortfolioOrderEntry)
                    {
                        if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsModifyPressedOnBulkOrder)
                        {
                            // Receives four values through ref parameters. Then the fields that
                            // define the bulk line are locked, so only the remaining fields can be
                            // edited here.
                            clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.SetFieldsOnOEFromBulk(ref strBuySell_Data, ref strExch_Data, ref strClientId_Data, ref strCustId_Data);
                            cboBuySell.Text = strBuySell_Data;
                            cboExchange.Text = strExch_Data;
                            txtClientId.Text = strClientId_Data;
                            txtCustID.Text = strCustId_Data.Trim();
                            cboBuySell.Enabled = false;
                            cboExchange.Enabled = false;
                            cboBook.Enabled = false;
                            cboInstrument.Enabled = false;
                            chkMProt.Enabled = false;
                            txtMProt.Enabled = false;
                            txtQty.Enabled = false;
                            txtPrice.Enabled = false;
                        }
                        else if (clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.IsAddPressedOnBulkOrder)
                        {
                            // Same prefill and locking as the modify branch.
                            clsMain.gobjFrmMdi.gobjfrmBulkOrderEntry.SetFieldsOnOEFromBulk(ref strBuySell_Data, ref strExch_Data, ref strClientId_Data, ref strCustId_Data);
                            cboBuySell.Text = strBuySell_Data;
                            cboExchange.Text = strExch_Data;
                            txtClientId.Text = strClientId_Data;
                            txtCustID.Text = strCustId_Data.Trim();
                            cboBuySell.Enabled = false;
                            cboExchange.Enabled = false;
                            cboBook.Enabled = false;
                            cboInstrument.Enabled = false;
                            chkMProt.Enabled = false;
                            txtMProt.Enabled = false;
                            txtQty.Enabled = false;
                            txtPrice.Enabled = false;
                        }
                    }
                }
                // Key filters restrict what can be typed. txtPrice and txtTrgrPrice each get two
                // handlers, which run in the order they are attached.
                txtQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                txtMProt.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                txtPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressPriceValidation);
                txtPrice.KeyPress += new KeyPressEventHandler(Price_KeyPress);
                txtTrgrPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                txtTrgrPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                txtDQQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);

                // When this privilege flag is set, the UPI id and transfer-mode controls are
                // disabled and hidden.
                if (clsVariables.gbUpiPriv == true)
                {
                    txtUpiId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressUpiId);
                    txtUpiId.Enabled = false;

                    lblUpiId.Visible=false;
                    txtUpiId.Visible = false;

                    lblUpiId.Enabled = false;
                    lblTransferMode.Enabled = false;

                    lblTransferMode.Visible = false;
                    cboTransferMode.Enabled = false;
                    cboTransferMode.Visible = false;
                }

                this.KeyDown += new KeyEventHandler(frmOrderEntry_KeyDown);
                // Position is set after the controls are configured, anchoring the form to the top
                // right.
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.TopRight);
                // Replaces the instance the constructor subscribed to. SubscribeEvents in
                // LoadEvents attaches the invalid-entry handler to this new one.
                mobjOrder = new clsOrderEntry();
                isFormLoaded = true;

                // An empty menu replaces the text boxes' default edit menu, so right-click shows
                // no copy or paste options.
                txtQty.ContextMenu = new ContextMenu();
                txtPrice.ContextMenu = new ContextMenu();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntry-Load", "Exception", ex, "",
                         clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.SERVICE);
            }
        }

        /// <summary>
        /// Public so other forms can reach it, as LoadEvents does through the MDI parent. Replaced
        /// in frmOrderEntry_Load.
        /// </summary>
        public clsOrderEntry mobjOrder = new clsOrderEntry();
        /// <summary>
        /// Comes from the constructor and may be null.
        /// </summary>
        private clsSocketLayer mobjMatrixSock;
        private clsVariables.StructForModifyBulk structMod;
        private int _top;
        private int _left;
        private double _msfilledQty = 0;
        private int minLot;
        private bool isMpCheckedForBSE;
        private double ldqtyToBeSquaredOff;
        private bool isSqureOff = false;
        /// <summary>
        /// Prompt text kept as a field.
        /// </summary>
        private string _confirmOrder = "PRESS CONTROL TO CONFIRM THE ORDER";
        private bool isResFromITS = false;
        private bool isExchSOR = false;
        private string exch_all = string.Empty;
        private bool isHoldAlreadyPlaced;
        private int msDematFlag;
        private bool msIsTforT;
        /// <summary>
        /// Starts as the character '0'.
        /// </summary>
        private char HandleInst = '0';

        private bool validateRemoteModifyResp = false;
        int SeqNoForEquCoverOpen;
        private RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.DRV_ORDERS_RESP checkRemoteModifyResp;
        private string lsClientId;
        private clsSocketLayer mobjSocketLayer;
        /// <summary>
        /// Status text kept as a field.
        /// </summary>
        private string _resp = "WAITING FOR RESPONSE";

        /// <summary>
        /// These start empty and hold retained client and customer values used by the retain-client
        /// feature.
        /// </summary>
        private string gsRetainFICLient = string.Empty;
        private string gsRetainCLient = string.Empty;
        private string gsRetainCliType = string.Empty;
        private string gsRetainFICust = string.Empty;
        private string gsRetainCust = string.Empty;

        private string prodFromOP;

        /// <summary>
        /// Public char flag that starts as 'N'.
        /// </summary>
        public char TrlAtMktFlag = 'N';
        private string lsLTP;
        private string lsSymbol;
        private string lsProduct;
        private double fundsorQuantity;
        private string msSett;
        private long RandomTokenGen;
        private bool tokenRecieved;
        private short OrderSequenceNo;
        public bool isSquareOff;

        /// <summary>
        /// Progress captures the synchronization context at construction. If it is created on the
        /// UI thread, ProgressChanged handlers run on that thread.
        /// </summary>
        System.Progress<clsConstantsEnums.ApiProgressModel> apiRespProgress = new System.Progress<clsConstantsEnums.ApiProgressModel>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblSecurityId;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label lblOrdType;
        private System.Windows.Forms.Label lblProduct1;
        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.Label lblBook;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.CheckBox chkMProt;
        private System.Windows.Forms.Label lblMProt;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.Label lblTrgrPrice;
        private System.Windows.Forms.Label lblDQQuantity;
        private System.Windows.Forms.CheckBox chkBuyBack;
        private System.Windows.Forms.Label lblExchCliId;
        private System.Windows.Forms.Label lblRemark;
        private System.Windows.Forms.Label lblCustId;
        private System.Windows.Forms.Label lblOINo;
        private System.Windows.Forms.Label lblSession;
        private System.Windows.Forms.Label lblSettType;
        private System.Windows.Forms.Label lblTerms;
        private System.Windows.Forms.ComboBox cboTerms;
        private System.Windows.Forms.Label lblMFQty;
        private System.Windows.Forms.TextBox txtExchCliId;
        private System.Windows.Forms.Label lblDisplayExchId;
        private System.Windows.Forms.CheckBox chkBSEBlDealOrd;
        private System.Windows.Forms.Label lblbookid;
        private System.Windows.Forms.Label lblFreezeErr;
        private System.Windows.Forms.Timer tmr_PostCloseBSE;
        private System.Windows.Forms.ComboBox cboDpName;
        private System.Windows.Forms.Label lblDpName;
        private System.Windows.Forms.ComboBox cboDpDetails;
        private System.Windows.Forms.Label lblDpDetails;
        private System.Windows.Forms.Label lblEmarginDate;
        private DateTimePickerEx dtEmarginDate;
        private DateTimePickerEx dtEmargineDate;
        private System.Windows.Forms.Label lblGTDDate;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblTransferMode;
        private System.Windows.Forms.ComboBox cboTransferMode;
        private System.Windows.Forms.Label lblUpiId;
        public System.Windows.Forms.TextBox txtUpiId;
        private System.Windows.Forms.LinkLabel lnklblBrokDetails;

        #region END_APPLICATION
        /// <summary>
        /// Attaches eleven socket response handlers plus the order invalid-entry handler, all only
        /// when the socket is not null, and always the progress handler. Calling it twice without
        /// UnSubscribeEvents would attach duplicates.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.TC_INT_LTP_NETPOSITION_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP);
                    mobjMatrixSock.TC_INT_ERROR_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_ERROR_RSP_Received);
                    mobjMatrixSock.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
                    mobjMatrixSock.TC_INT_EQU_ORDER_MODIFY_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved);
                    mobjMatrixSock.TC_INT_POST_CLOSE_PRICE_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_POST_CLOSE_PRICE_RESP_Recieved);
                    // This sits inside the socket null check, so with no socket the invalid-entry
                    // handler is not attached here.
                    mobjOrder.InvalidOrderEntry += new clsOrderEntry.InvalidEntry(mobjOrder_InvalidOrderEntry);
                    mobjMatrixSock.TC_INT_EQU_ORDERS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_ORDERS_RESP_Received);
                    mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received);
                    mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received);
                    mobjMatrixSock.TC_INT_MARGIN_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MARGIN_RESP_Recieved);
                    mobjMatrixSock.TC_INT_EQU_GTD_ORDER_ENTRY_BLOCK_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_GTD_ORDER_ENTRY_BLOCK_RSP_Recieved);
                    mobjMatrixSock.TC_EQU_REG_IND_MSG_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_EQU_REG_IND_MSG_RESP);
                }
                // Attached outside the null check, so API progress reports still reach the form
                // without a socket.
                apiRespProgress.ProgressChanged += new EventHandler<clsConstantsEnums.ApiProgressModel>(ApiRespProgress_ProgressChanged);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntry", "frmOrderEntry_SubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.SERVICE);
            }
        }

        /// <summary>
        /// Detaches the same set of handlers that SubscribeEvents attaches. A new delegate with the
        /// same target and method matches the attached one, so removal works.
        /// </summary>
        private void UnSubscribeEvents()
        {
            try
            {
                if (mobjMatrixSock != null)
                {
                    mobjMatrixSock.TC_INT_LTP_NETPOSITION_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP);
                    mobjMatrixSock.TC_INT_ERROR_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_ERROR_RSP_Received);
                    mobjMatrixSock.TC_INT_EQU_ORDER_ENTRY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_ORDER_ENTRY_RSP_Recieved);
                    mobjMatrixSock.TC_INT_EQU_ORDER_MODIFY_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_ORDER_MODIFY_RSP_Recieved);
                    // This removes the handler from whatever instance mobjOrder refers to at the
                    // time of the call.
                    mobjOrder.InvalidOrderEntry -= new clsOrderEntry.InvalidEntry(mobjOrder_InvalidOrderEntry);
                    mobjMatrixSock.TC_INT_EQU_ORDERS_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_ORDERS_RESP_Received);
                    mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received);
                    mobjMatrixSock.TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received);
                    mobjMatrixSock.TC_INT_MARGIN_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_MARGIN_RESP_Recieved);
                    mobjMatrixSock.TC_INT_EQU_GTD_ORDER_ENTRY_BLOCK_RSP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_EQU_GTD_ORDER_ENTRY_BLOCK_RSP_Recieved);
                    mobjMatrixSock.TC_INT_POST_CLOSE_PRICE_RESP_Recieved -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_POST_CLOSE_PRICE_RESP_Recieved);
                    mobjMatrixSock.TC_EQU_REG_IND_MSG_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_EQU_REG_IND_MSG_RESP);
                }
                // Also detached outside the null check, matching SubscribeEvents.
                apiRespProgress.ProgressChanged -= new EventHandler<clsConstantsEnums.ApiProgressModel>(ApiRespProgress_ProgressChanged);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "frmOrderEntry", "frmOrderEntry_UnSubscribeEvents", ex, string.Empty, clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.SERVICE);
            }
        }
        #endregion
    }
}
