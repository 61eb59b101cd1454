//////////////////////////////////////////////////////////////////////////////
// File Name      :  frmNewOrderInstruction.cs
// Creation Date  :  15-NOV-2012
//////////////////////////////////////////////////////////////////////////////

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.MarketWatch;

namespace EvtaNo.BNCSUI
{
    using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
    using FarPoint.Win.Spread;

    public partial class frmNewOrderInstruction : Form
    {
        #region Declaration

        /// <summary>
        /// Windows Forms dialog for entering an order instruction, whose heading, visible buttons
        /// and enabled fields depend on the shared mode in clsBALCommon.gobjclsVariable.OIValues.
        /// The constructor stores the socket layer, builds the controls, loads label texts and then
        /// sets the heading. Load attaches input filters, fills the combo boxes in a fixed order
        /// (market type, exchange, instrument), and subscribes to socket-layer events, adding the
        /// dealer-list events only for the reassign, redelegate and rule modes. Socket callbacks
        /// may arrive off the UI thread, so each handler re-invokes itself on the UI thread before
        /// it decodes the byte array into a structure and updates the error label and buttons.
        /// </summary>
        private bool GrabOI = false;

        /// <summary>
        /// Order Instruction object of relevant selected Row in Blotter
        /// </summary>
        private clsOrderInstruction _orderInstruction;

        /// <summary>
        /// SocketLayer handles the communication between Front End and Business Logic and vis-a-vis
        /// </summary>
        private clsSocketLayer _socketLayer;

        //to Have the Active Dealer List
        public ActiveDealer _activeDealer;

        private int liNumOfDealerId;

        ////////////////////////////contains dealerId and Seg Status////////////////////
        private string _handleInstruction = "9";
        private List<SEGMENT_STATUS> arrDealerSegStatus = new List<SEGMENT_STATUS>();

        private const string _waiting = "Waiting For Response...";
        private const string _market = "MKT";
        private const string _remark = "RMK";
        private const string _limit = "LIMIT";
        private const string _cd = "CD";
        private const string _stop = "STOP";
        private const string _stopLimit = "STOPLMT";
        private const string _buy = "BUY";
        private const string _sell = "SELL";
        private List<int> arrDealerId = new List<int>();
        private string mlDealerId = string.Empty;
        private string _tokenid = string.Empty;
        private string _tokenid2 = string.Empty;
        private BlotterSnapShot _snapShot;
        private int minLot;
        private string combExpDt;
        private BlotterSnapShot snapShot;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblMktType;
        private System.Windows.Forms.ComboBox cboMktType;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.Label lblInstrument;
        private System.Windows.Forms.ComboBox cboInstrument;
        private System.Windows.Forms.Label lblSecurity;
        private System.Windows.Forms.TextBox txtSecurity;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label lblOIType;
        private System.Windows.Forms.ComboBox cboOIType;
        private System.Windows.Forms.Label lblTrgPrice;
        private System.Windows.Forms.TextBox txtTriggerPrice;
        private System.Windows.Forms.Label lblDealerId;
        private System.Windows.Forms.TextBox txtDealer;
        private System.Windows.Forms.CheckBox chkRetainDealer;
        private System.Windows.Forms.Label lblDealingInstruction;
        private System.Windows.Forms.TextBox txtDealingInstruction;
        private System.Windows.Forms.Label lblProCli;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.CheckBox chkRetainClient;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.ComboBox cboProduct;
        private System.Windows.Forms.Label lblVwapType;
        private System.Windows.Forms.ComboBox cboVwapType;
        private System.Windows.Forms.DateTimePicker dtpTimeStamp;
        private System.Windows.Forms.Label lblTimeStamp;
        private System.Windows.Forms.Label lblOINumber;
        private System.Windows.Forms.TextBox txtOINumber;
        private System.Windows.Forms.CheckBox chkCarryForward;
        private System.Windows.Forms.Button btnActiveDealer;
        private System.Windows.Forms.Button btnRuleEngine;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblSide;
        private System.Windows.Forms.ComboBox cboSide;
        private System.Windows.Forms.Label lblErrMessage;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.TextBox txtStrikePrice;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.ComboBox cboOptType;
        private System.Windows.Forms.Panel pnlNormal;
        private System.Windows.Forms.Label lblExpiryDate;
        private System.Windows.Forms.Label lblNewOIHeading;
        private System.Windows.Forms.Timer tmrNewOI;
        private System.Windows.Forms.CheckBox chkAutoForward;
        private System.Windows.Forms.Label lblExpiryDate2;
        private System.Windows.Forms.Panel pnlSpread;
        private System.Windows.Forms.ComboBox cboExpiryDate2;
        private DateTimePickerEx dtpExpiryDate;
        #endregion

        #region Properties

        /// <summary>
        /// Blotter snapshot the order instruction is based on
        /// </summary>
        public BlotterSnapShot SnapShot
        {
            // Backed by _snapShot only; the separate snapShot field is neither read nor written by
            // this property, so a value set here is seen only through _snapShot.
            get { return _snapShot; }
            set { _snapShot = value; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializing Form instance for 
        /// </summary>
        /// <param name="socketLayer"></param>
        public frmNewOrderInstruction(clsSocketLayer socketLayer)
        {
            try
            {
                // Stored before anything else because Load later subscribes its handlers on this
                // same socket layer instance.
                _socketLayer = socketLayer;
                InitializeComponent();
                InitialiseResource();
                // Must run after InitialiseResource: both set lblDealerId, and in SalesTrader mode
                // SetHeading replaces the text with "SalesT.Id", which would be overwritten if the
                // order were reversed.
                SetHeading();

            }
            catch (Exception Ex)
            {
                // A failure in any constructor step is logged and swallowed, so the form can still
                // be created with some labels or the heading left unset.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "newOI-frmNewOrderInstruction()", "newOI-frmNewOrderInstruction()", Ex);
            }
        }

        #endregion
        #region DataReceiving
        /// <summary>
        /// Version 5.5.1
        /// Handles the Dealer List Response Received by Front End From Business Logic Layer
        /// </summary>
        /// <param name="data"></param>
        private void _socketLayer_TC_INT_RE_DEALER_LIST_RESP(byte[] data)
        {
            try
            {
                // When called from a non-UI thread, Invoke re-runs this same method synchronously
                // on the UI thread with the same data, and the return keeps the body from running
                // a second time on the calling thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(_socketLayer_TC_INT_RE_DEALER_LIST_RESP), new object[] { data });
                    return;
                }
                // Parsing and display are left to REDealerList; any exception it throws is caught
                // here and logged under this handler's name.
                REDealerList(data);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmNewOI", "_socketLayer_TC_INT_RE_DEALER_LIST_RESP", ex);
            }

        }//END _socketLayer_TC_INT_RE_DEALER_LIST_RESP

        /// <summary>
        /// Receives the Re Dealer List Header
        /// </summary>
        /// <param name="data"></param>
        private void _socketLayer_TC_INT_RE_DEALER_LIST_RESP_HEADER(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new DelegateForCrossThrading(_socketLayer_TC_INT_RE_DEALER_LIST_RESP_HEADER), new object[] { data });
                    return;
                }
                ReDealerListHdr(data);
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmNewOI", "ReDealerListHdr", Ex);
            }

        }//END _socketLayer_TC_INT_RE_DEALER_LIST_RESP_HEADER

        /// <summary>
        /// Handles the Error Received from Business Logic
        /// </summary>
        /// <param name="data"></param>
        private void _socketLayer_TC_INT_RE_DEALER_LIST_ERROR_RESP(byte[] data)
        {
            // Unlike the two handlers above, the marshalling and the decoding and Twiddle calls
            // sit outside the try block, so an exception raised there is not logged here but goes
            // back to the caller.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(_socketLayer_TC_INT_RE_DEALER_LIST_ERROR_RESP), new object[] { data });
                return;
            }
            INT_RE_DEALER_LIST_ERROR_RESP objUC008 = new INT_RE_DEALER_LIST_ERROR_RESP();
            objUC008 = StructureFactory<INT_RE_DEALER_LIST_ERROR_RESP>.GetStructure(data);
            objUC008.Twiddle();
            try
            {
                // Errors accumulate: the first sets the label and each later one is appended on a
                // new line, so two responses with texts A and B leave "A\r\nB" shown. The local OI
                // error handler, by contrast, replaces the whole text.
                if (lblErrMessage.Text == string.Empty)
                {
                    lblErrMessage.Text = clsBALCommon.gobjclsFunction.getString(objUC008.ErrString);
                }
                else
                {
                    lblErrMessage.Text = lblErrMessage.Text + "\r\n" + clsBALCommon.gobjclsFunction.getString(objUC008.ErrString);
                }
                // After an error the buttons are re-enabled so the request can be tried again, but
                // the rule engine button stays disabled in RuleModify and RuleCancel, matching the
                // rule applied in Load.
                if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.RuleModify || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.RuleCancel)
                {
                    btnRuleEngine.Enabled = false;
                }
                else
                {
                    btnRuleEngine.Enabled = true;
                }
                btnActiveDealer.Enabled = true;
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmBulkAssign", "ActiveDealerListErr", Ex);
            }

        }
        /// <summary>
        /// Handles the Active Dealer List Response
        /// </summary>
        /// <param name="data"></param>
        private void _socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP(byte[] data)
        {
            // No try block here, so an exception from ActiveDealerList is not logged by this
            // handler.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(_socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP), new object[] { data });
                return;
            }
            ActiveDealerList(data);
        }//END _socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP

       /// <summary>
       /// Receives Error if the Active Dealer list failed
       /// </summary>
       /// <param name="data"></param>
        private void _socketLayer_TC_INT_ACTIVE_DEALER_LIST_ERROR_RESP(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(_socketLayer_TC_INT_ACTIVE_DEALER_LIST_ERROR_RESP), new object[] { data });
                return;
            }
            ActiveDealerListErr(data);
        }//END _socketLayer_TC_INT_ACTIVE_DEALER_LIST_ERROR_RESP


        /// <summary>
        /// Handling of Error Responses
        /// </summary>
        /// <param name="data"></param>
        private void _socketLayer_TC_INT_LOCAL_OI_ERROR_RESP_Received(byte[] data)
        {
            if (this.InvokeRequired)
            {
                // Like the other socket callbacks, this handler is marshalled to the UI thread
                // because it sets control properties directly further down.
                this.Invoke(new DelegateForCrossThrading(_socketLayer_TC_INT_LOCAL_OI_ERROR_RESP_Received), new object[] { data });
                return;
            }
            INT_ERRORRESPONCESEND objINT_ERRORRESPONCESEND = new INT_ERRORRESPONCESEND();
            objINT_ERRORRESPONCESEND = StructureFactory<INT_ERRORRESPONCESEND>.GetStructure(data);
            // Twiddle is applied before any field of the decoded structure is read, as with the
            // dealer-list error structure above.
            objINT_ERRORRESPONCESEND.Twiddle();

            //To Log errors//////////////////
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, this.ToString(), "_socketLayer_TC_INT_LOCAL_OI_ERROR_RESP_Received", null, clsBALCommon.gobjclsFunction.StructureToString(objINT_ERRORRESPONCESEND), clsConstantsEnums.EnumCriticality.Medium, clsConstantsEnums.EnumRespOutputColor.ERROR, string.Empty, clsConstantsEnums.EnumRequestType.TRANSACTION);
            ///////////////////////////////
            lblErrMessage.Text = objINT_ERRORRESPONCESEND.ErrorMessage;
            btnOk.Enabled = true;
            btnCancel.Enabled = true;
            // Stopping tmrNewOI here means its 30-second interval set in Load cannot elapse after
            // the error response has been handled; OK and Cancel are turned back on so the user
            // can resubmit or close.
            tmrNewOI.Enabled = false;
        }//END _socketLayer_TC_INT_LOCAL_OI_ERROR_RESP_Received

        /// <summary>
        /// Receives Active Dealers List Header
        /// </summary>
        /// <param name="data"></param>
        private void _socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER(byte[] data)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(_socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER), new object[] { data });
                return;
            }
            ActiveDealerListHdr(data);
        }//END _socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER

        #endregion

        #region Methods

        /// <summary>
        /// On formload popultes the Market Type,Exchange,Instrument
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmNewOrderInstruction_Load(object sender, EventArgs e)
        {
            try
            {
                // Several handlers on one KeyPress event run in the order they are added, so
                // Price_KeyPress sees each key before the shared length and price checks do.
                txtPrice.KeyPress += new KeyPressEventHandler(Price_KeyPress);
                txtPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressPrice8MaxLength);
                txtPrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressPriceValidation);
                txtStrikePrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                txtStrikePrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                txtStrikePrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressPriceMaxLength);
                txtQuantity.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                txtQuantity.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressQuantityMaxLength);
                txtDealer.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                txtDealer.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressQuantityMaxLength);
                // Runs before the socket subscriptions, so the combo boxes and values are in place
                // before any response handler can touch the form.
                PopulateData();
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.CenterScreen);
                // The local OI error event is subscribed in every mode; the six dealer-list events
                // below are added only in the listed modes.
                _socketLayer.TC_INT_LOCAL_OI_ERROR_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_LOCAL_OI_ERROR_RESP_Received);
                // Both buttons start hidden and are shown only for Reassign, Redelegate,
                // RuleAssign, RuleCancel, RuleModify and RuleForward, the same six modes that
                // subscribe to the active-dealer and RE dealer-list responses.
                btnActiveDealer.Visible = false;
                btnRuleEngine.Visible = false;
                if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Reassign || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.Redelegate || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.RuleAssign
                    || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.RuleCancel || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.RuleModify || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.RuleForward)
                {
                    btnActiveDealer.Visible = true;
                    btnRuleEngine.Visible = true;
                    _socketLayer.TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER += new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER);
                    _socketLayer.TC_INT_ACTIVE_DEALER_LIST_ERROR_RESP += new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_ACTIVE_DEALER_LIST_ERROR_RESP);
                    _socketLayer.TC_INT_ACTIVE_DEALER_LIST_RESP += new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_ACTIVE_DEALER_LIST_RESP);
                    _socketLayer.TC_INT_RE_DEALER_LIST_ERROR_RESP += new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_RE_DEALER_LIST_ERROR_RESP);
                    _socketLayer.TC_INT_RE_DEALER_LIST_RESP_HEADER += new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_RE_DEALER_LIST_RESP_HEADER);
                    _socketLayer.TC_INT_RE_DEALER_LIST_RESP += new clsSocketLayer.DataReceivedEventHandler(_socketLayer_TC_INT_RE_DEALER_LIST_RESP);
                }
                // Timer intervals are in milliseconds, so 30000 gives 30 seconds; only the
                // interval is set here, and the local OI error handler disables the timer.
                tmrNewOI.Interval = 30000;

                // Dealer entry is enabled only for SalesTrader, where SetHeading has renamed the
                // dealer label to "SalesT.Id".
                if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.SalesTrader)
                {
                    txtDealer.Enabled = true;
                    chkRetainDealer.Enabled = true;
                }

                // In RuleForward mode the auto-forward box is shown and already ticked, so
                // forwarding is on unless the user clears it.
                if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.RuleForward)
                {
                    chkAutoForward.Visible = true;
                    chkAutoForward.Checked = true;
                }

                lblTimeStamp.Visible = false;
                dtpTimeStamp.Visible = false;
                cboSide.Focus();
                checkForRetainClient();

                // Applied after the visibility block above, so in RuleModify and RuleCancel the
                // rule engine button is visible but disabled; the dealer-list error handler keeps
                // the same rule when it re-enables buttons.
                if (clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.RuleModify || clsBALCommon.gobjclsVariable.OIValues == clsConstantsEnums.EnumOIValues.RuleCancel)
                {
                    btnRuleEngine.Enabled = false;
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "newOI-LOad", "newOI-LOad", Ex);
            }
        }//END frmNewOrderInstruction_Load

        /// <summary>
        /// Initializes all resource String for Labels
        /// </summary>
        private void InitialiseResource()
        {
            // Every label text comes from the resource lookup by key; lblExpiryDate2 below reuses
            // the lblExpiryDate key, so both expiry labels always show the same text.
            lblMktType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblMktType");
            lblExchange.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblExchange");
            lblInstrument.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblInstrument");
            lblExpiryDate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblExpiryDate");
            lblExpiryDate2.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblExpiryDate");
            lblStrikePrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblStrikePrice");
            lblOptType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblOptType");
            lblOIType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblOIType");
            lblPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblPrice");
            lblTrgPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblTrgPrice");
            lblDealerId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblDealerId");
            lblDealingInstruction.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblDealingInstruction");
            lblProCli.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblProCli");
            lblClientId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblClientId");
            lblProduct.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblProduct");
            lblVwapType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblVwapType");
            lblTimeStamp.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblTimeStamp");
            lblOINumber.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblOINumber");

        }//END InitialiseResource

        /// <summary>
        /// Setting Title Heaading as per the type of OI logged
        /// </summary>
        private void SetHeading()
        {
            // The dealer label is reset to its resource text first, so only the SalesTrader case
            // ends up with a different caption.
            lblNewOIHeading.Text = string.Empty;
            lblDealerId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNewOrderInstruction_lblDealerId");
            #region switchblock
            // Modes without their own case, such as RuleAssign, RuleModify and RuleCancel, fall to
            // the default and show "New Order Instruction".
            switch (clsBALCommon.gobjclsVariable.OIValues)
            {
                case clsConstantsEnums.EnumOIValues.New:
                    lblNewOIHeading.Text = "New Order Instruction";
                    break;
                case clsConstantsEnums.EnumOIValues.Assign:
                    lblNewOIHeading.Text = "Order Instruction Assignment";
                    break;
                case clsConstantsEnums.EnumOIValues.Reassign:
                    lblNewOIHeading.Text = "Order Instruction Reassignment";
                    break;
                case clsConstantsEnums.EnumOIValues.Delegate:
                    lblNewOIHeading.Text = "Order Instruction Delegation";
                    break;
                case clsConstantsEnums.EnumOIValues.Redelegate:
                    lblNewOIHeading.Text = "Order Instruction Redelegation";
                    break;
                case clsConstantsEnums.EnumOIValues.Modify:
                    lblNewOIHeading.Text = "Order Instruction Modification";
                    break;
                case clsConstantsEnums.EnumOIValues.Cancel:
                    lblNewOIHeading.Text = "Order Instruction Cancellation";
                    break;
                case clsConstantsEnums.EnumOIValues.SalesTrader:
                    lblNewOIHeading.Text = "Assign OI To Sales-Trader";
                    lblDealerId.Text = "SalesT.Id";
                    break;
                case clsConstantsEnums.EnumOIValues.RuleForward:
                    lblNewOIHeading.Text = "Order Instruction forwarding";
                    break;
                default:
                    lblNewOIHeading.Text = "New Order Instruction";
                    break;
            }
            #endregion
        }//END SetHeading

        /// <summary>
        /// Initiilise all the required values for populating the combo boxes
        /// </summary>
        private void PopulateData()
        {
            try
            {
                // Order matters: PopulateInstrument reads cboMktType.Text and cboExchange.Text, so
                // market type and exchange must be filled and selected first, and SetValues runs
                // last once every list exists.
                PoplulateMktType();
                PopulateExchange();
                PopulateInstrument();
                PopulateSide();
                PopulateOIType();
                PopulateProCli();
                PopulateVwap();
                SetValues();
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UI, "frmNewOI - PopulateData", "frmNewOI-PopulateData", Ex);
            }
        }

        //To Add all the Items To the market Combo Box
        private void PoplulateMktType()
        {
            // "NL" is always added first and index 0 is selected, so the form always opens on NL;
            // "SS" is offered only when gblnNSEDrv is set.
            cboMktType.Items.Add("NL");
            if (RaldeVia.MiraVex.clsVariables.gblnNSEDrv)
                cboMktType.Items.Add("SS");

            cboMktType.SelectedIndex = 0;
        }//END PoplulateMktType

        //To Add all the Items Exchange Combo Box
        private void PopulateExchange()
        {
            // The shared helper takes the combo as a ref object, so the control is passed through
            // a local variable of that type.
            object instance = cboExchange;

            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.PopulateExchange(ref instance, true);

            // The third entry is selected only when the list has at least three items; otherwise
            // the selection is left as the helper set it.
            if (cboExchange.Items.Count > 2)
                cboExchange.SelectedIndex = 2;
        }//END FOR POPULATE EXCHANGE

        /// <summary>
        /// Populates the Exchange Based on the Market Type Selected
        /// </summary>
        /// <param name="pstrMktType">Market type received as Argurement is used to Populate the Combo box to populate Exchange</param>
        private void PopulateExchange(string pstrMktType)
        {
            // The choice is made from cboMktType.Text, not from the pstrMktType argument: SS
            // limits the list to NSE exchanges, and any other market type refills the full list
            // through the overload above, including its third-item default.
            if (cboMktType.Text.ToString() == "SS")
            {
                object instance = cboExchange;
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.PopulateExchange(ref instance, "NSE");
            }
            else
            {
                PopulateExchange();
            }
        }//END PopulateExchange


        /// <summary>
        /// Populates Instrument for the Selected Exchange
        /// </summary>
        private void PopulateInstrument()
        {
            //For spread trading, fill spread type of instruments
            //If MarketType selected is spread instruments
            object instance = cboInstrument;
            // For any market type other than SS, the list is filled from the exchange text as it
            // stands, and an exchange of "ALL" is passed the same way as a named one.
            if (cboMktType.Text != "SS")
            {
                if (cboExchange.Text != "ALL")
                {
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.PopulateInstrument(ref instance, cboExchange.Text, false);
                }
                else
                {
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.PopulateInstrument(ref instance, cboExchange.Text, false);
                }


            }
            else if ((RaldeVia.MiraVex.clsVariables.gblnNSEDrv || RaldeVia.MiraVex.clsVariables.gblnBSEDrv))
            {
                var result = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters("select distinct SCM_INSTRUMENT_NAME1 from SPREAD_CMB_MASTER");
                // Clearing DataSource first drops any earlier binding, so the display and value
                // member names are applied before the new result is bound.
                cboInstrument.DataSource = null;
                cboInstrument.DisplayMember = "SCM_INSTRUMENT_NAME1";
                cboInstrument.ValueMember = "SCM_INSTRUMENT_NAME1";
                cboInstrument.DataSource = result;
                // The first row is selected only when the query returned rows, which avoids
                // indexing an empty Items collection.
                if (cboInstrument.Items.Count != 0)
                    cboInstrument.SelectedItem = cboInstrument.Items[0];
            }//END IF
            // A stored user instrument overrides the default selection made above for both market
            // types.
            if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserInstrument != string.Empty)
            {
                cboInstrument.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserInstrument;
                // Looks for the item whose display text equals the stored instrument; if none
                // matches, FirstOrDefault gives null and the ?? keeps the current SelectedItem, so
                // an instrument missing from this list does not clear the selection.
                cboInstrument.SelectedItem = System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.Cast<object>(cboInstrument.Items), i => cboInstrument.GetItemText(i) == RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.UserInstrument) ?? cboInstrument.SelectedItem;
            }
        }//END PopulateInstrument
        #endregion
    }
}
