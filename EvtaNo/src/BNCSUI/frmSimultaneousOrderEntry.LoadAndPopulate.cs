/*
 * Opens and fills a two-leg order entry window from whichever MDI child was active: an order
 * blotter row, a market watch row, or one of the two market-by-price windows. The Load handler
 * creates empty snapshot holders, wires key-press filters and calls PopulateData. PopulateData
 * sets at most one of the isLoadedBlotter, isLoadedMktWatch and isLoadedMBP flags, then runs
 * Populate methods that read those flags and the snapshots to fill quantity, price, instruction
 * number, exchange, side, instrument, symbol and client for both legs. ApplyBlotterFormSettings
 * then locks the identifying fields when the data came from the blotter. UnloadForm stores or
 * clears the retained client IDs, resets fields and flags, and hides the form so the same instance
 * can be refilled by a later PopulateData call.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmSimultaneousOrderEntry : Form
    {
        #region Class Variables
        /// <summary>
        /// Blotter order the legs are filled from; PopulateData replaces the empty instance made at
        /// load when the blotter, or a market-by-price row carrying a reference id, is the source.
        /// </summary>
        private OrderSnapshot _bSnapShot;
        /// <summary>
        /// Buy-side snapshot from either market-by-price window; it is assigned only in
        /// PopulateData, so it stays null until such a window has been the active source.
        /// </summary>
        private MBPSnapshot _mbpSnapShot;
        /// <summary>
        /// The blotter's quantity figures for the row's instruction number; PopulateQtyAndPrice
        /// derives the lblOutQty text from them.
        /// </summary>
        BlotterQuantity blotterQty;
        /// <summary>
        /// Receives the outstanding quantity computed in PopulateQtyAndPrice; it is a separate
        /// field from blotterQty.
        /// </summary>
        private BlotterQuantity _blotterQuantity;
        /// <summary>
        /// Best bid and ask for NSE and BSE taken from the blotter; SetBidAskPrice returns one of
        /// its four prices.
        /// </summary>
        BlotterBestBidAskValues blotterBestBidAsk;
        /// <summary>
        /// Current market watch row, read only when the active market watch window is registered in
        /// the market watch collection.
        /// </summary>
        MarketWatchSnapShot snapshot;
        clsSocketLayer mobjSocket;
        /// <summary>
        /// PopulateData clears all three source flags and then sets at most one, so each Populate
        /// method sees a single data source or none.
        /// </summary>
        bool isLoadedMktWatch = false;
        bool isLoadedBlotter = false;
        bool isLoadedMBP = false;
        private string _confirmOrder = " PRESS CONTROL TO CONFIRM THE ORDER"; // Confirm order in form level
        private bool _CheckOrder;
        private bool _DualResponceCalled = false;
        private bool _DualOEValidationSuccess = false;
        private double _DualRespFirstLegMktPrice = 0;
        private double _DualRespSecondLegMktPrice = 0;
        int _NoofOrdsSameExchSent = 0;
        bool _TcpSimOrderDualValidation = false;
        bool _TcpLTPReqSimOrderSameExch = false;
        int _NoofPriceWarningRequestSent = 0;
        private int _countForUnload = 0;
        long _GlobalSeqNumber = 0;
        string _BasketType = "";
        double _BasketOrderNumber = 0;
        string _no = "No";      
        InteractiveStructure.ARBITRAGE_REQ Dual_OE_STRUCT;
        private string[] _HandInst = new string[2];
        // Market Order and Market Limit Order
        string _MKT = "MKT";
        string _MLT = "MLT";
        long _Leg1SequenceNo = 0;
        long _Leg2SequenceNo = 0;
        private double _BSE_MAX_PRICE = 9999999.99;
        private double _BSE_MIN_PRICE = 0.01;
        /// <summary>
        /// Lets other classes read or replace the error text shown in lblErrMsg; PopulateData
        /// clears it on every fill.
        /// </summary>
        public string LblErrorMsg
        {
            get { return lblErrMsg.Text; }
            set { lblErrMsg.Text = value; }
        }

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblAcc;
        private System.Windows.Forms.TextBox txtSecId;
        private System.Windows.Forms.Label lblSendFull;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label lblExch;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblOS;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.ComboBox cboInstrument;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.CheckBox chkMProt1;
        private System.Windows.Forms.TextBox txtOINo;
        private System.Windows.Forms.Label lblMProt;
        private System.Windows.Forms.Label lblOINo;
        private System.Windows.Forms.Label lblDQQuantity;
        private System.Windows.Forms.TextBox txtDQQty;
        private System.Windows.Forms.CheckBox chkRetain;
        private System.Windows.Forms.Label lblCustId;
        private System.Windows.Forms.TextBox txtCustID;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.ComboBox cboSettType;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblSettType;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ComboBox cboProduct;
        private System.Windows.Forms.ComboBox cboOptType;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.ComboBox cboBuySell1;
        private System.Windows.Forms.TextBox txtStkPrc;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblStkPrc;
        private System.Windows.Forms.TextBox txtSecId1;
        private System.Windows.Forms.TextBox txtQty1;
        private System.Windows.Forms.Label lblExpDt;
        private System.Windows.Forms.ComboBox cboExchange1;
        private System.Windows.Forms.TextBox txtPrice1;
        private System.Windows.Forms.ComboBox cboInstrument1;
        private System.Windows.Forms.CheckBox chkMProt;
        private System.Windows.Forms.TextBox txtOINo1;
        private System.Windows.Forms.MaskedTextBox mtxtExpDate;
        private System.Windows.Forms.MaskedTextBox mtxtExpDate1;
        private System.Windows.Forms.TextBox txtStkPrc1;
        private System.Windows.Forms.ComboBox cboOptType1;
        private System.Windows.Forms.TextBox txtDQQty1;
        private System.Windows.Forms.TextBox txtMProt;
        private System.Windows.Forms.TextBox txtMProt1;
        private System.Windows.Forms.TextBox txtOS1;
        private System.Windows.Forms.TextBox txtOS;
        private System.Windows.Forms.TextBox txtClientId1;
        private System.Windows.Forms.TextBox txtAcc1;
        private System.Windows.Forms.TextBox txtAcc;
        private System.Windows.Forms.TextBox txtCustID1;
        private System.Windows.Forms.ComboBox cboProduct1;
        private System.Windows.Forms.ComboBox cboSettType1;
        private System.Windows.Forms.GroupBox gbSentToExch;
        private System.Windows.Forms.RadioButton rdoSentToExch;
        private System.Windows.Forms.RadioButton rdoSentToExch1;
        private System.Windows.Forms.Label lblYesNo;
        private System.Windows.Forms.Label lblYesNo1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Timer tmrSimultaneous;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Label lblOutQty;
        private System.Windows.Forms.CheckBox chkBoxIOCFlag;

        #endregion

        #region Form Level function

        protected override CreateParams CreateParams
        {
            get
            {
                // The demand runs each time Windows Forms reads these parameters, such as when the
                // window handle is created; under code access security a caller without
                // unmanaged-code permission gets a SecurityException before the style is changed.
                System.Security.Permissions.SecurityPermission secperm = new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode);
                secperm.Demand();

                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 extended style WS_EX_COMPOSITED, which paints the form
                // and its child controls bottom-to-top with double buffering and so reduces
                // flicker when many controls redraw at once.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// InitializeComponent must run before InitializeResources because the shared form settings
        /// are applied to the controls it creates; the socket layer is then kept in mobjSocket.
        /// </summary>
        public frmSimultaneousOrderEntry(clsSocketLayer mobjSocket)
        {
            InitializeComponent();
            InitializeResources();
            this.mobjSocket = mobjSocket;
        }
        private void InitializeResources()
        {
            // GetFormSettings takes the form by reference and C# cannot pass this by ref, so a
            // local copy of the reference is passed instead.
            Form CurForm = this;
            clsUICommon.GetFormSettings(ref CurForm, clsConstantsEnums.EnumFormWindowType.UIPopUp);
        }

        private void frmSimultaneousOrderEntry_Load(object sender, EventArgs e)
        {
            // Fresh holders are created so later reads of these fields find an object rather than
            // null even when PopulateData assigns nothing to them.
            _bSnapShot = new OrderSnapshot();
            blotterQty = new BlotterQuantity();
            blotterBestBidAsk = new BlotterBestBidAskValues();
            SubscribeEvents();
            // The countdown interval comes from a shared UI setting; UnloadForm disables the timer
            // again.
            tmrSimultaneous.Interval = clsUICommon.CountDownTimerIntervel;
            // Only allow numeric and one decimal point for quantity and price
            txtQty.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            // txtQty1 gets both the numeric filter and a maximum-length filter, and each strike
            // price box gets a decimal filter followed by a two-decimal-digit filter; stacked
            // handlers run on every key press in the order they were added.
            txtPrice.KeyPress += clsBALCommon.gobjclsFunction.KeyPressPriceValidation;
            txtQty1.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            txtDQQty.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            txtDQQty1.KeyPress += clsBALCommon.gobjclsFunction.KeyPressNumeric;
            txtQty1.KeyPress += clsBALCommon.gobjclsFunction.KeyPressQuantityMaxLength;
            txtStkPrc.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
            txtStkPrc.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            txtStkPrc1.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal;
            txtStkPrc1.KeyPress += clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit;
            // The OS and settlement-type controls are hidden for both legs before any data is
            // filled.
            lblOS.Visible = false;
            txtOS.Visible = false;
            txtOS1.Visible = false;
            lblSettType.Visible = false;
            cboSettType.Visible = false;
            cboSettType1.Visible = false;

            // PopulateData fills the legs before the form is positioned; afterwards, when gstrAFI
            // is false and UserType equals OPERATOR_SPEEDEX_USER, both legs take gstrClientId
            // regardless of the source.
            PopulateData();
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.BottomRight);
            if (!clsVariables.gstrAFI)
            {
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    txtClientId.Text = clsVariables.gstrClientId;
                    txtClientId1.Text = clsVariables.gstrClientId;
                }
            }
            // Resolves the drop down issue in simultaneous order entry.
            cboInstrument.Focus();
        }
        /// <summary>
        /// Function to UnloadForm
        /// </summary>
        private void UnloadForm()
        {
            // Runs only while the MDI parent still holds this form's reference; otherwise nothing
            // is reset and the form stays visible.
            if (clsMain.gobjFrmMdi.gobjfrmSimultaneousOrderEntry != null)
            {
                // Retained client IDs are saved or cleared only when no instruction number is set
                // (empty or "0"), so closing a form that carried an instruction leaves the
                // previously retained clients unchanged.
                if (txtOINo.Text == "" || txtOINo.Text == "0")
                {                    
                    // With Retain ticked each leg's client ID is kept in gsRetCliLeg1 and
                    // gsRetCliLeg2; unticked clears both.
                    if (chkRetain.Checked)
                    {
                        clsVariables.gsRetCliLeg1 = txtClientId.Text != string.Empty ? txtClientId.Text : string.Empty;
                        clsVariables.gsRetCliLeg2 = txtClientId1.Text != string.Empty ? txtClientId1.Text : string.Empty;                        
                    }
                    else
                    {
                        clsVariables.gsRetCliLeg1 = string.Empty;
                        clsVariables.gsRetCliLeg2 = string.Empty;
                    }
                }

                // Only isLoadedBlotter is reset here; the market watch and MBP flags are reset by
                // the next PopulateData call.
                UnSubscribeEvents();
                isLoadedBlotter = false;
                tmrSimultaneous.Enabled = false;
                lblOutQty.Text = string.Empty;
                EnableAllControls(1);
                EnableAllControls(2);
                // The blotter-origin flags are cleared so the next PopulateQtyAndPrice does not
                // copy blotter prices into the price boxes.
                clsVariables.fromBlotterSimultaneousAcrossExch = false;
                clsVariables.fromBlotterSimultaneousSameExch = false;
                txtOINo.Text = String.Empty;
                txtOINo1.Text = String.Empty;
                chkBoxIOCFlag.Checked = false;
                txtMProt.Text = String.Empty;
                txtMProt1.Text = String.Empty;
                // Market protection boxes are emptied and disabled, with both check boxes
                // unticked.
                txtMProt1.Enabled = false;
                txtMProt.Enabled = false;
                chkMProt.Checked = false;
                chkMProt1.Checked = false;
                txtPrice.Text = String.Empty;
                txtPrice1.Text = String.Empty;
                txtSecId.Text = String.Empty;
                mtxtExpDate.Text = String.Empty;
                txtStkPrc.Text = String.Empty;
                cboOptType.Text = string.Empty;
                txtSecId1.Text = String.Empty;
                mtxtExpDate1.Text = String.Empty;
                txtStkPrc1.Text = String.Empty;
                cboOptType1.Text = string.Empty;
                txtDQQty.Text = string.Empty;
                txtDQQty1.Text = string.Empty;
                // The form is hidden, not disposed, so the Load handler does not run again when it
                // is next shown; PopulateData refills it instead.
                clsMain.gobjFrmMdi.gobjfrmSimultaneousOrderEntry.Hide();
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
            }
        }

          

        /// <summary>
        /// Populate data based on active window
        /// </summary>
        public void PopulateData()
        {
            // All three flags are cleared first so a source from an earlier fill cannot carry into
            // this one.
            isLoadedBlotter = false;
            isLoadedMktWatch = false;
            isLoadedMBP = false;
            // The active MDI child decides the source; any window other than the four checked
            // below sets no flag, and the Populate methods fall back to defaults such as quantity
            // 1.
            Form activeForm = clsMain.gobjFrmMdi.ActiveMdiChild;
            if (activeForm.GetType() == typeof(frmBlotter))
            {
                _bSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetOrderSnapShot();
                blotterQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(clsBALCommon.gobjclsFunction.ConvertToDouble(_bSnapShot.OINo));
                blotterBestBidAsk = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterBestBidAskValues();
                isLoadedBlotter = true;
            }
            else if (activeForm.GetType() == typeof(frmMarketWatch))
            {
                // A market watch window counts as a source only when it is registered in
                // gobjMarketWatchCollection; otherwise no flag is set.
                if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsValue(activeForm))
                {
                    snapshot = ((frmMarketWatch)activeForm).mwControl1.GetDetailsOfCurrentRow();
                    isLoadedMktWatch = true;
                }
            }
            else if (activeForm.GetType() == typeof(frmMBP))
            {
                // Both market-by-price windows read the buy-side snapshot. If that row carries an
                // internal reference id, the matching blotter order is loaded and the form behaves
                // as if opened from the blotter; otherwise the MBP snapshot itself is the source.
                _mbpSnapShot = clsMain.gobjFrmMdi.gobjfrmMBP.GetMBPSnapshot(clsConstantsEnums.EnumOrderSide.BUY);
                if (_mbpSnapShot.internalRefId.ToString() != string.Empty)
                {
                    _bSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetOrderSnapShot(Convert.ToDouble(_mbpSnapShot.internalRefId));
                    isLoadedBlotter = true;
                }
                else
                {
                    isLoadedMBP = true;
                }
            }
            else if (activeForm.GetType() == typeof(frmMktByPrice))
            {
                // Same rule as the frmMBP branch, reading the frmMktByPrice window.
                _mbpSnapShot = clsMain.gobjFrmMdi.gobjfrmMktByPrice.GetMBPSnapshot(clsConstantsEnums.EnumOrderSide.BUY);
                if (_mbpSnapShot.internalRefId.ToString() != string.Empty)
                {
                    _bSnapShot = clsMain.gobjFrmMdi.gobjfrmBlotter.GetOrderSnapShot(Convert.ToDouble(_mbpSnapShot.internalRefId));
                    isLoadedBlotter = true;
                }
                else
                {
                    isLoadedMBP = true;
                }
            }

            // The Populate calls read the flags and snapshots set above; ApplyBlotterFormSettings
            // comes after them so the identifying fields are filled before they are disabled.
            PopulateQtyAndPrice();
            PopulateOINumber();
            PopulateExchange();
            PopulateBuySell();
            PopulateInstruments();
            PopulateSymbol();
            PopulateClient();
            ApplyBlotterFormSettings();
            lblErrMsg.Text = "";
            // Show cursor in quantity field
            txtQty.Focus();
            // Selecting the whole quantity text lets the first key typed replace it.
            txtQty.SelectionStart = 0; 
            txtQty.SelectionLength = txtQty.Text.Length; 
            txtQty.Focus();
             
            // Retained client IDs are applied only when the source is not the blotter, so a
            // blotter row's client is kept.
            if (activeForm.GetType() != typeof(frmBlotter))
            {
                checkForRetainClient();
            }            

            // When gstrAFI is false both instrument lists are locked, and an OPERATOR_SPEEDEX_USER
            // login also gets gstrClientId on both legs with the client boxes locked; this runs
            // last, so it overrides any client filled above.
            if (!clsVariables.gstrAFI)
            {
                cboInstrument1.Enabled = false;
                cboInstrument.Enabled = false;
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    txtClientId.Text = clsVariables.gstrClientId;
                    txtClientId1.Text = clsVariables.gstrClientId;
                    txtClientId.Enabled = false;
                    txtClientId1.Enabled = false;
                }
            }
        }

        /// <summary>
        ///     Apply the blotter and Mkt Watch Form Settings
        /// </summary>
        private void ApplyBlotterFormSettings()
        {
            try
            {
                // Only a blotter source locks fields: instruction number, side, instrument,
                // symbol, expiry, strike, option type, client, account, product and exchange are
                // disabled on both legs, while quantity and price stay editable.
                if (isLoadedBlotter)
                {
                    txtOINo.Enabled = false;
                    txtOINo1.Enabled = false;
                    cboBuySell.Enabled = false;
                    cboBuySell1.Enabled = false;
                    cboInstrument.Enabled = false;
                    cboInstrument1.Enabled = false;
                    txtSecId.Enabled = false;
                    txtSecId1.Enabled = false;
                    mtxtExpDate.Enabled = false;
                    mtxtExpDate1.Enabled = false;
                    txtStkPrc.Enabled = false;
                    txtStkPrc1.Enabled = false;
                    cboOptType.Enabled = false;
                    cboOptType1.Enabled = false;
                    txtClientId.Enabled = false;
                    txtClientId1.Enabled = false;
                    txtAcc.Enabled = false;
                    txtAcc1.Enabled = false;
                    // Leg 1's customer ID stays editable when UserType is 'W'; leg 2's is locked
                    // for every user type.
                    if (clsBALCommon.gobjclsLogin.UserType != 'W')
                    {
                        txtCustID.Enabled = false;
                    }
                    txtCustID1.Enabled = false;
                    cboProduct.Enabled = false;
                    cboProduct1.Enabled = false;
                    cboExchange.Enabled = false;
                    cboExchange1.Enabled = false;

                    chkRetain.Visible = false;

                }
            }
            catch (Exception ex)
            {
                // Failures are logged at low criticality and not rethrown, so PopulateData carries
                // on with the fields possibly only partly locked.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ErrorLog, "frmSimultaneousOrderEntry", "ApplyBlotterFormSettings", ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Other);
            }
        }

        /// <summary>
        /// Populate Client ID
        /// </summary>
        private void PopulateClient()
        {
            if (isLoadedBlotter)
            {
                txtClientId.Text = _bSnapShot.clientId;
                txtClientId1.Text = _bSnapShot.clientId;
                // Both legs take the product the instruction's stored code names (the blotter shows only its short text,
                // "MAR" for several codes), as Generate Multiple Orders does; the locked lists are checked against it.
                System.Data.DataTable ldtOI = clsBALCommon.gobjclsorderBlotter.GetOIRow(clsBALCommon.gobjclsFunction.ConvertToDouble(_bSnapShot.OINo));
                string lsProduct;
                // The product is set only when the OI row exists and its OIB_PRODUCT code is found
                // in ProductValuesRev; otherwise both product lists keep their current text.
                if (ldtOI != null && ldtOI.Rows.Count > 0 && clsConstantsEnums.ProductValuesRev.TryGetValue(ldtOI.Rows[0]["OIB_PRODUCT"].ToString(), out lsProduct))
                    cboProduct.Text = cboProduct1.Text = lsProduct;
            }
            else if (isLoadedMktWatch)
            {
                // From a market watch row an OPERATOR_SPEEDEX_USER login gets gstrClientId and any
                // other login gets UserClientId; every other source, MBP included, uses
                // UserClientId.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    txtClientId.Text = clsVariables.gstrClientId;
                    txtClientId1.Text = clsVariables.gstrClientId;
                }
                else
                {
                    txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId; // Populate client based on the login type
                    txtClientId1.Text = clsBALCommon.gobjclsVariable.UserClientId;
                }
            }
            else
            {
                txtClientId.Text = clsBALCommon.gobjclsVariable.UserClientId;
                txtClientId1.Text = clsBALCommon.gobjclsVariable.UserClientId;
            }
        }

        /// <summary>
        /// Set the quantity textbox Text
        /// </summary>
        private void PopulateQtyAndPrice()
        {
            if (isLoadedBlotter)
            {
                // Starting figure is the snapshot's allQuantity minus its quantity, e.g. 500 - 100
                // = 400; it is replaced below when the order has a non-zero instruction number.
                double allInstructedQty = clsBALCommon.gobjclsFunction.ConvertToDouble(_bSnapShot.allQuantity) - clsBALCommon.gobjclsFunction.ConvertToDouble(_bSnapShot.quantity);
                BlotterQuantity oiQuantity = new BlotterQuantity();
                if (clsBALCommon.gobjclsFunction.ConvertToDouble(_bSnapShot.OINo) != 0 && _bSnapShot.OINo != null)
                {
                    double.TryParse(_bSnapShot.OINo, out double arrangeOINMBPUpdate);
                    oiQuantity = clsMain.gobjFrmMdi.gobjfrmBlotter.GetBlotterQuantity(arrangeOINMBPUpdate);
                    // For a NONALGO instruction the remainder is original minus previous, NSE out,
                    // BSE out and executed, minus this order's quantity: 1000 - 200 - 100 - 50 -
                    // 150 - 100 = 400. For any other instruction the blotter's available quantity
                    // is used, minus this order's quantity.
                    if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(clsBALCommon.gobjclsFunction.ConvertToDouble(_bSnapShot.OINo), false, out int edition) == "NONALGO")
                    {
                        allInstructedQty = oiQuantity.OriginalQuantity - oiQuantity.PreviousQuantity - oiQuantity.NseOutQuantity - oiQuantity.BseOutQuantity - oiQuantity.ExecutedQuantity - clsBALCommon.gobjclsFunction.ConvertToDouble(_bSnapShot.quantity);

                    }
                    else
                    {
                        allInstructedQty = clsMain.gobjFrmMdi.gobjfrmBlotter.GetOIAvailQuantity(clsBALCommon.gobjclsFunction.ConvertToDouble(_bSnapShot.OINo)) - clsBALCommon.gobjclsFunction.ConvertToDouble(_bSnapShot.quantity);

                    }
                }

                // Across exchanges leg 1 takes price and leg 2 takes price1; on the same exchange
                // both legs take price. Both are formatted to two decimals, and with neither flag
                // set the price boxes are left as they were.
                if (clsVariables.fromBlotterSimultaneousAcrossExch)
                {
                    txtPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(_bSnapShot.price.ToString(), 2);
                    txtPrice1.Text = clsBALCommon.gobjclsFunction.Moneyformat(_bSnapShot.price1.ToString(), 2);
                }
                else if (clsVariables.fromBlotterSimultaneousSameExch)
                {
                    txtPrice.Text = clsBALCommon.gobjclsFunction.Moneyformat(_bSnapShot.price.ToString(), 2);
                    txtPrice1.Text = clsBALCommon.gobjclsFunction.Moneyformat(_bSnapShot.price.ToString(), 2);
                }

                // When UserOrdQty is 1 both legs get the order's own quantity, or 1 when it is
                // zero; otherwise leg 1 gets the remaining instructed quantity and leg 2 the
                // order's quantity.
                if (clsBALCommon.gobjclsVariable.UserOrdQty == 1)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(_bSnapShot.quantity) == 0)
                    {
                        txtQty.Text = "1";
                        txtQty.Focus();
                        txtQty.SelectAll();
                        txtQty1.Text = "1";
                    }
                    else
                    {

                        txtQty.Text = _bSnapShot.quantity.ToString();
                        txtQty.Focus();
                        txtQty.SelectAll();
                        txtQty1.Text = _bSnapShot.quantity.ToString();
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(_bSnapShot.OINo) != 0 && _bSnapShot.OINo != null)
                    {
                        // Outstanding quantity adds this order's quantity back to the remainder:
                        // 400 + 100 = 500 in the example above.
                        _blotterQuantity.OutStandingQuantity = allInstructedQty + clsBALCommon.gobjclsFunction.ConvertToDouble(_bSnapShot.quantity);
                        lblOutQty.Text = _blotterQuantity.OutStandingQuantity.ToString();
                    }
                    else
                    {
                        lblOutQty.Text = _blotterQuantity.OutStandingQuantity.ToString();
                    }
                }
                else
                {
                    txtQty.Text = allInstructedQty.ToString();
                    txtQty.Focus();
                    txtQty.SelectAll();
                    txtQty1.Text = _bSnapShot.quantity.ToString();
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(_bSnapShot.OINo) != 0 && _bSnapShot.OINo != null)
                    {
                        _blotterQuantity.OutStandingQuantity = allInstructedQty + clsBALCommon.gobjclsFunction.ConvertToDouble(_bSnapShot.quantity);
                        lblOutQty.Text = _blotterQuantity.OutStandingQuantity.ToString();
                    }
                    else
                    {
                        lblOutQty.Text = _blotterQuantity.OutStandingQuantity.ToString();
                    }
                }
                // This last assignment replaces whatever the branches above wrote to lblOutQty,
                // showing blotterQty's original quantity minus previous, NSE out, BSE out and
                // executed quantities.
                lblOutQty.Text = (blotterQty.OriginalQuantity - blotterQty.PreviousQuantity - blotterQty.NseOutQuantity - blotterQty.BseOutQuantity - blotterQty.ExecutedQuantity).ToString();
            }
            else if (isLoadedMktWatch)
            {
                // From a market watch row both legs take the sell price, or 0 when it formats to
                // an empty string.
                if (snapshot.SellPrice.ToString() != null)
                {
                    // provided condition to check null or empty values
                    if (snapshot.SellPrice.ToString() != "")
                    {
                        txtPrice.Text = snapshot.SellPrice.ToString();
                        txtPrice1.Text = snapshot.SellPrice.ToString();
                    }
                    else
                    {
                        txtPrice.Text = "0";
                        txtPrice1.Text = "0";
                    }
                }
                // When UserOrdQty is 0 both legs take the row's sell quantity unless it is zero or
                // empty, in which case 1; any other setting gives 1.
                if (clsBALCommon.gobjclsVariable.UserOrdQty == 0)
                {
                    if (snapshot.SellQuantity.ToString() != "" && snapshot.SellQuantity != 0)
                    {
                        txtQty.Text = snapshot.SellQuantity.ToString();
                        txtQty1.Text = snapshot.SellQuantity.ToString();
                    }
                    else
                    {
                        txtQty.Text = "1";
                        txtQty1.Text = "1";
                    }
                }
                else
                {
                    txtQty.Text = "1";
                    txtQty1.Text = "1";
                }

            }
            else if (isLoadedMBP)
            {
                // From a market-by-price snapshot both legs get quantity 1 and, when present, the
                // VWAP as price.
                txtQty.Text = "1";
                txtQty1.Text = "1";
                if (_mbpSnapShot.VWAP != null)
                {
                    txtPrice.Text = _mbpSnapShot.VWAP.ToString();
                    txtPrice1.Text = _mbpSnapShot.VWAP.ToString();
                }
            }
            else
            {
                // With no recognised source both legs default to quantity 1 and the price boxes
                // are untouched.
                txtQty.Text = "1";
                txtQty1.Text = "1";
            }
        }

       

        /// <summary>
        /// SET NSE, BSE ASK BID Price
        /// </summary>
        /// <param name="exchange">Exchange value NSE, BSE</param>
        /// <param name="buySell">Buy, Sell</param>
        /// <returns>Return Bid or Ask price</returns>
        double SetBidAskPrice(string exchange, string buySell)
        {
            // A buy is priced at the exchange's ask and a sell at its bid, e.g. ("BSE", "SELL")
            // returns BSEBidPrice. Matching is exact and case-sensitive, so any other exchange or
            // side, such as "nse", returns 0.
            if (exchange == "NSE" && buySell == "BUY")
            {
                return blotterBestBidAsk.NSEAskPrice;
            }
            else if (exchange == "NSE" && buySell == "SELL")
            {
                return blotterBestBidAsk.NSEBidPrice;
            }
            else if (exchange == "BSE" && buySell == "BUY")
            {
                return blotterBestBidAsk.BSEAskPrice;
            }
            else if (exchange == "BSE" && buySell == "SELL")
            {
                return blotterBestBidAsk.BSEBidPrice;
            }
            return 0;
        }

        /// <summary>
        /// Populate Symbol based on active window
        /// </summary>
        void PopulateSymbol()
        {
            // For a blotter source with an empty securityId neither box is changed, because the
            // clearing at the end sits only in the non-blotter branch.
            if (isLoadedBlotter)
            {
                if (_bSnapShot.securityId != string.Empty)
                {
                    txtSecId.Text = _bSnapShot.securityId;
                    txtSecId1.Text = _bSnapShot.securityId;
                    return;
                }
            }
            else
            {
                if (isLoadedMktWatch)
                {
                    // Market watch uses SecurityName and MBP uses security; with no source both
                    // symbol boxes are cleared.
                    txtSecId.Text = snapshot.SecurityName;
                    txtSecId1.Text = snapshot.SecurityName;
                    return;
                }
                if (isLoadedMBP)
                {
                    txtSecId.Text = _mbpSnapShot.security;
                    txtSecId1.Text = _mbpSnapShot.security;
                    return;
                }
                txtSecId.Text = String.Empty;
                txtSecId1.Text = String.Empty;
            }
        }
        #endregion
    }
}
