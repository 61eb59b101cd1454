/*
 * Sets up a Windows Forms dialog whose controls are grouped by VWAP, POV, TWAP and Iceberg
 * parameters, with an exchange quantity split and a rollover-time section. Both constructors build
 * the controls, then apply saved form settings and localized captions through the shared resource
 * lookup. On Load the form wires its handlers, fills its controls unless the MDI parent's
 * PopulateControlsForDSA flag says otherwise, and places itself relative to the MDI parent. It
 * also exposes a remaining-quantity property, and its CreateParams override adds one extended
 * window-style bit to every window handle the form creates.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using RaldeVia.MiraVex;


namespace EvtaNo.BNCSUI
{
    #region "Class for Algo Order Creater "

    public partial class frmAlgoOrderCreater : Form
    {
        #region "Private Variables"
        string Symbol;
        string OIOrderType;
        private double NSEAskPrice;
        string HandleInst;
        double OINumber;
        double ChildOIBNumBSE;
        double ChildOIBNumNSE;
        string ClientId;
        private double ldOIRemainQty;
        string Exch;
        string LimitPrice;
        double MktLotSize;
        /// <summary>
        /// Starts as "-" rather than empty or null, so any read before it is reassigned sees a
        /// dash.
        /// </summary>
        private string PriceRange = "-";
        /// <summary>
        /// These three series-type strings start as empty strings, not null, so string calls on
        /// them before assignment do not throw.
        /// </summary>
        string seriesType = string.Empty;
        string seriesTypeNSE = string.Empty;
        string seriesTypeBSE = string.Empty;
        double freezeqty;
        private bool MaxDQQtyFlag;
        private bool MinDQQtyFlag;
        private string TWAPAggression;
        private double ChildOIBNum;
        private double ActualQty;
        private string AlgoModifiedString;
        private string AlgoOriginalString;
        public string OrdType;
        private double MaxDQQtyPer;
        private double MinDQQtyPer;
        /// <summary>
        /// Starts empty instead of null, like the series-type fields above.
        /// </summary>
        string FixalgoFlag = string.Empty;
        string TotalQtyForAmendReqDSA = string.Empty;
        private string ActualStartTime;
        private string SecurityID;
        ALGO_LTP_SNAPSHOT algoVolumeSnapshot;
        /// <summary>
        /// Only the constructor that takes a clsSocketLayer assigns this field; with the
        /// parameterless constructor it stays null.
        /// </summary>
        private clsSocketLayer mobjSocketLayer;
        /// <summary>
        /// Public field that starts as false; nothing in this form's shown methods changes it.
        /// </summary>
        public bool FixAlgoAcceptManualOrReject;
        /// <summary>
        /// _top and _left receive the out values from SetFormPosition during Load and are then
        /// copied into Left and Top.
        /// </summary>
        private int _top;
        private int _left;

        #endregion

        #region "Controls"
        private Label lblAlgoOrderCreator;
        private Panel panel1;
        private GroupBox gbRollOverTime;
        private CheckBox chkRollOverTime;
        private Label lblROStartTime;
        private Label lblROEndTime;
        private Timer tmr_Unload;
        private GroupBox gbPOVNonMandatory;
        private CheckBox chkPOVRandomness;
        private TextBox txtPOVRandomness;
        private TextBox txtPOVBulkTrdQtyToBeExcluded;
        private Label lblPOVBulkTrdQtyToBeExcluded;
        private Label lblPOVAgressivenessLevel;
        private TextBox txtPOVSliceInterval;
        private Label lblPOVSliceInterval;
        private TextBox txtPOVMaxOrderQty;
        private Label lblExchange;
        private ComboBox cboExchange;
        private Label lblPOVMaxOrderQty;
        private ComboBox cboPOVAggressiveness;
        private Label lblPOVAggressiveness;
        private ComboBox cboOrderType;
        private Label lblOrderType;
        private TextBox txtSide;
        private TextBox txtTotalQty;
        private Label lblLimitPrice;
        private Label lblTotalQty;
        private Label lblSide;
        private TextBox txtOMSId;
        private TextBox txtSymbol;
        private TextBox txtInst;
        private Label lblInst;
        private Label lblSymbol;
        private Label lblOMSID;
        private Label lblPOVAggressionMonitoringInterval;
        private ComboBox cboPOVRefPriceLevel;
        private TextBox txtPOVAggressionMonitoringInterval;
        private Label lblPOVTickSize;
        private TextBox txtPOVMaxOrderQtyPer;
        private Label lblPOVMaxOrdQtyPer;
        private GroupBox gbVWAPNonMandatory;
        private CheckBox chkVWAPQtyRandomness;
        private TextBox txtVWAPQtyRandomness;
        private CheckBox chkVWAPTimeRandomness;
        private TextBox txtVWAPTimeRandomness;
        private Label lblVWAPMaxOrdQtyPer;
        private TextBox txtVWAPMaxOrderQtyPer;
        private Label lblVWAPAggressionMonitoringInterval;
        private TextBox txtTargetVWAP;
        private Label lblTargetVWAP;
        private TextBox txtVWAPMaxOrderQty;
        private Label lblVWAPMaxPerVolume;
        private Label lblTargetVWAPPrice;
        private TextBox txtVWAPMaxPerVolume;
        private ComboBox cboTargetVWAP;
        private Label lblVWAPTickSize;
        private ComboBox cboVWAPAggressiveness;
        private Label lblVWAPAggressiveness;
        private ComboBox cboVWAPRefPriceLevel;
        private Label lblVWAPRefPriceLevel;
        private TextBox txtVWAPAggressionMonitoringInterval;
        private Label lblVWAPMaxOrderQty;
        private GroupBox gbVWAPMandatory;
        private Label lblVWAPSliceInterval;
        private Label lblVWAPSubSliceInterval;
        private TextBox txtVWAPSubSliceInterval;
        private TextBox txtVWAPSliceInterval;
        private GroupBox gbExchangeAll;
        private Label lblBSEQty;
        private TextBox txtBSEQtyPer;
        private TextBox txtBSEQty;
        private Label lblNSEQty;
        private Label lblExchAllQtyPer;
        private TextBox txtNSEQtyPer;
        private TextBox txtNSEQty;
        private GroupBox gbTWAPNonMandatory;
        private Label lblTWAPMaxOrdQtyPer;
        private TextBox txtTWAPAggressionMonitoringInterval;
        private Label lblTWAPTickSize;
        private TextBox txtTWAPMaxOrderQtyPer;
        private Label lblTWAPAggressionMonitoringInterval;
        private ComboBox cboTWAPRefPriceLevel;
        private CheckBox chkTWAPRandomness;
        private TextBox txtTWAPRandomness;
        private Label lblRefPriceLevel;
        private TextBox txtTWAPMaxOrderQty;
        private Label lblTWAPMaxOrderQty;
        private ComboBox cboTWAPRefPriceType;
        private Label lblTWAPRefPriceType;
        private TextBox txtTWAPMaxPerVolume;
        private Label lblTWAPMaxPerVolume;
        private GroupBox gbIcebergNonMandatory;
        private Label lblIcebergMinOrdQtyPer;
        private TextBox txtIcebergMaxPerVolume;
        private Label lblIcebergTickSize;
        private TextBox txtIcebergMinDisclosedQtyPer;
        private Label lblIcebergAggressionMonitoringInterval;
        private ComboBox cboIcebergRefPriceLevel;
        private CheckBox chkIcebergRandomnessFlag;
        private TextBox txtIcebergAggressionMonitoringInterval;
        private Label lblIcebergRefPriceLevel;
        private TextBox txtIcebergSliceInterval;
        private Label lblIcebergSliceInterval;
        private TextBox txtIcebergMinDisclosedQty;
        private Label lblIcebergMinDisclosedQty;
        private ComboBox cboIcebergRefPriceType;
        private Label lblIcebergRefPriceType;
        private Label lblIcebergMaxPerVolume;
        private GroupBox gbTWAPMandatory;
        private TextBox txtTWAPSliceInterval;
        private Label lblTWAPSliceInterval;
        private GroupBox gbPOVMandatory;
        private TextBox txtPOVTargetPerVolume;
        private Label lblPOVTargetPerVolume;
        private GroupBox gbIcebergMandatory;
        private TextBox txtIcebergMaxOrderQty;
        private Label lblIcebergMaxDisclosedQty;
        private TextBox txtIcebergMaxOrderQtyPer;
        private Label lblIcebergMaxOrdQtyPer;
        private CheckBox chkNonMandatory;
        private Label lblErrorMsg;
        private TextBox txtICEBERGBulkTrdQtyToBeExcluded;
        private Label lblICEBERGBulkTrdQtyToBeExcluded;
        private TextBox txtTWAPBulkTrdQtyToBeExcluded;
        private Label lblTWAPBulkTrdQtyToBeExcluded;
        private Label lblIcebergMktProtPct;
        private TextBox txtIcebergMktProtPct;
        private Label lblTWAPMktProtPct;
        private TextBox txtTWAPMktProtPct;
        private ComboBox cboVWAPVolAtExch;
        private Label lblVWAPVolAtExch;
        private ComboBox cboPOVVolAtExch;
        private Label lblPOVVolAtExch;
        private ComboBox cboIcebergVolAtExch;
        private Label lblIcebergVolAtExch;
        private ComboBox cboTWAPVolAtExch;
        private Label lblTWAPVolAtExch;
        private Label lblVWAPMktProtPct;
        private TextBox txtVWAPMktProtPct;
        private Label lblPOVMktProtPct;
        private TextBox txtPOVMktProtPct;
        /// <summary>
        /// btnReject and btnAcceptManual are hidden by InitializeResources when the form is built,
        /// so anything that shows them must set Visible to true later.
        /// </summary>
        private Button btnReject;
        private Button btnAcceptManual;
        private Button btnCreate;
        private Button btnCancel;
        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Builds the form without a socket layer, so mobjSocketLayer stays null for this instance.
        /// </summary>
        public frmAlgoOrderCreater()
        {
            // Must run before InitializeResources, because that method sets Text on many control
            // fields and would throw a NullReferenceException if they were not yet created.
            InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// Keeps the supplied socket layer in mobjSocketLayer and then builds the form the same way
        /// as the parameterless constructor.
        /// </summary>
        public frmAlgoOrderCreater(clsSocketLayer ObjsocketLayer)
        {
            // Stored before the controls are built, so the reference is already set when
            // InitializeComponent and InitializeResources run.
            mobjSocketLayer = ObjsocketLayer;
            InitializeComponent();
            InitializeResources();
        }
        #endregion

        #region "Private methods"

        /// <summary>
        /// Applies the stored window settings for an active window, then sets the form title and
        /// captions for labels, group boxes, check boxes, the panel and the cancel button from
        /// resource keys. Finally it hides the accept-manual and reject buttons. It is called from
        /// both constructors, after InitializeComponent.
        /// </summary>
        private void InitializeResources()
        {
            // A ref argument must be an assignable variable, and "this" cannot be passed by ref,
            // so the form is first copied into a local Form variable.
            Form frmForm = this;
            // Window settings are applied before the captions are set, and the form is passed by
            // ref so GetFormSettings can work on it directly.
            clsUICommon.GetFormSettings(ref frmForm, RaldeVia.MiraVex.clsConstantsEnums.EnumFormWindowType.activeWindow);
            // Each resource key is the prefix "frmAlgoOrderCreator_" followed by the control name.
            // The prefix is spelled "Creator", unlike the class name, so a renamed control or a
            // new key must match the resource entries exactly or the lookup will not find it.
            this.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator");
            lblOMSID.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblOMSID");
            lblSymbol.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblSymbol");
            lblInst.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblInst");
            lblSide.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblSide");
            lblTotalQty.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblTotalQty");
            lblExchange.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblExchange");
            lblOrderType.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblOrderType");
            lblLimitPrice.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblLimitPrice");
            panel1.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_panel1");
            // Captions for the four mandatory groups and their fields follow, grouped by
            // algorithm: VWAP, POV, TWAP, then Iceberg.
            gbVWAPMandatory.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_gbVWAPMandatory");
            lblVWAPSliceInterval.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblVWAPSliceInterval");
            lblVWAPSubSliceInterval.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblVWAPSubSliceInterval");
            gbPOVMandatory.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_gbPOVMandatory");
            lblPOVTargetPerVolume.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblPOVTargetPerVolume");
            gbTWAPMandatory.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_gbTWAPMandatory");
            lblTWAPSliceInterval.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblTWAPSliceInterval");
            gbIcebergMandatory.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_gbIcebergMandatory");
            lblIcebergMaxOrdQtyPer.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblIcebergMaxOrdQtyPer");
            lblIcebergMaxDisclosedQty.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblIcebergMaxDisclosedQty");
            // Captions for the exchange-split group, with its percentage, NSE quantity and BSE
            // quantity labels.
            gbExchangeAll.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_gbExchangeAll");
            lblExchAllQtyPer.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblExchAllQtyPer");
            lblNSEQty.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblNSEQty");
            lblBSEQty.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblBSEQty");
            // The rollover-time group, its check box and its start-time and end-time labels.
            gbRollOverTime.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_gbRollOverTime");
            chkRollOverTime.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_chkRollOverTime");
            lblROStartTime.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblROStartTime");
            lblROEndTime.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblROEndTime");
            // From here the non-mandatory groups are captioned in the order VWAP, POV, then
            // Iceberg, each with its randomness check box text.
            gbVWAPNonMandatory.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_gbVWAPNonMandatory");
            lblTargetVWAP.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblTargetVWAP");
            lblTargetVWAPPrice.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblTargetVWAPPrice");
            lblVWAPMaxPerVolume.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblVWAPMaxPerVolume");
            lblVWAPMaxOrdQtyPer.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblVWAPMaxOrdQtyPer");
            lblVWAPMaxOrderQty.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblVWAPMaxOrderQty");
            lblVWAPAggressiveness.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblVWAPAggressiveness");
            lblVWAPRefPriceLevel.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblVWAPRefPriceLevel");
            lblVWAPAggressionMonitoringInterval.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblVWAPAggressionMonitoringInterval");
            lblVWAPTickSize.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblVWAPTickSize");
            chkVWAPTimeRandomness.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_chkVWAPTimeRandomness");
            chkVWAPQtyRandomness.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_chkVWAPQtyRandomness");
            gbPOVNonMandatory.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_gbPOVNonMandatory");
            lblPOVMaxOrdQtyPer.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblPOVMaxOrdQtyPer");
            lblPOVMaxOrderQty.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblPOVMaxOrderQty");
            lblPOVSliceInterval.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblPOVSliceInterval");
            lblPOVAggressiveness.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblPOVAggressiveness");
            lblPOVAgressivenessLevel.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblPOVAgressivenessLevel");
            lblPOVAggressionMonitoringInterval.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblPOVAggressionMonitoringInterval");
            lblPOVTickSize.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblPOVTickSize");
            chkPOVRandomness.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_chkPOVRandomness");
            gbIcebergNonMandatory.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_gbIcebergNonMandatory");
            lblIcebergMinOrdQtyPer.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblIcebergMinOrdQtyPer");
            lblIcebergMinDisclosedQty.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblIcebergMinDisclosedQty");
            lblIcebergSliceInterval.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblIcebergSliceInterval");
            lblIcebergRefPriceType.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblIcebergRefPriceType");
            lblIcebergRefPriceLevel.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblIcebergRefPriceLevel");
            lblIcebergMaxPerVolume.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblIcebergMaxPerVolume");
            lblIcebergTickSize.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblIcebergTickSize");
            chkIcebergRandomnessFlag.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_chkIcebergRandomnessFlag");
            // Market-protection percentage and volume-at-exchange labels are set per algorithm,
            // with the four algorithms in a different order in each block.
            lblIcebergMktProtPct.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblIcebergMktProtPct");
            lblTWAPMktProtPct.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblTWAPMktProtPct");
            lblVWAPMktProtPct.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblVWAPMktProtPct");
            lblPOVMktProtPct.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblPOVMktProtPct");
            lblPOVVolAtExch.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblPOVVolAtExch");
            lblVWAPVolAtExch.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblVWAPVolAtExch");
            lblTWAPVolAtExch.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblTWAPVolAtExch");
            lblIcebergVolAtExch.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_lblIcebergVolAtExch");
            // Among the four buttons, only btnCancel gets a resource caption here; btnCreate,
            // btnAcceptManual and btnReject keep the text they had after InitializeComponent.
            btnCancel.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoOrderCreator_btnCancel");
            // Both buttons start hidden whichever constructor was used.
            btnAcceptManual.Visible = false;
            btnReject.Visible = false;
        }

        /// <summary>
        /// Runs when the form loads: it subscribes handlers, fills the controls when the MDI parent
        /// allows it, then centres the form relative to the MDI parent. It is public, so it can
        /// also be called directly.
        /// </summary>
        public void frmAlgoOrderCreater_Load(object sender, System.EventArgs e)
        {
           
            // SubscribeEventHandlers runs before SubscribeEvents, and both run before
            // PopulateControls, so any handlers are already attached when the controls are filled.
            SubscribeEventHandlers();
            SubscribeEvents();
            // When the MDI parent's PopulateControlsForDSA flag is true, PopulateControls is
            // skipped and the controls keep the values they already have.
            if (!clsMain.gobjFrmMdi.PopulateControlsForDSA)
            {
                PopulateControls();
            }
            // Passes this form's current Height and Width with the MDI parent's size, the Middle
            // position option and the shared activeFrmLeft value. The result comes back through
            // _top and _left, so the size must be final before this call.
            clsBALCommon.gobjclsFunction.SetFormPosition(Height, Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, RaldeVia.MiraVex.clsConstantsEnums.EnumFormPosition.Middle, clsBALCommon.gobjclsVariable.activeFrmLeft, out _top, out _left);
            // Setting Left and Top separately moves the form twice; both values come from the
            // single SetFormPosition call above.
            Left = _left;
            Top = _top;
        }
        #endregion

        #region "Properties"
        /// <summary>
        /// Reads and writes ldOIRemainQty directly, with no check, so negative, zero, NaN or
        /// fractional quantities are stored as given.
        /// </summary>
        public double OIRemainQty
        {
            get
            {
                return ldOIRemainQty;
            }
            set
            {
                ldOIRemainQty = value;
            }
        }
        /// <summary>
        /// Runs whenever the form's window handle is created. It adds one extended-style bit to the
        /// base parameters, so the window is created with that extra style.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Code access security check: if any caller up the stack lacks the UnmanagedCode
                // permission, Demand throws a SecurityException and the handle is not created.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                // The base parameters are taken first so the styles set by Form and its base
                // classes are kept.
                CreateParams cp = base.CreateParams;
                // The bitwise OR sets the extra bit and leaves every ExStyle bit that was already
                // set; a plain assignment would clear those bits.
                cp.ExStyle = cp.ExStyle | 0x2000000;
                return cp;
            }
        }
        #endregion
    }
    #endregion
}
