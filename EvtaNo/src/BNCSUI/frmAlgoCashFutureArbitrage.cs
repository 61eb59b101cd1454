/*
 * Windows Forms dialog that collects the settings for one of two multi-leg algo order types:
 * cash-future arbitrage or rollover. The constructor keeps the socket layer, builds the controls,
 * loads localized captions for both panels and subscribes to the socket layer's two algo reject
 * events. A caller must then call SetFormDisplay with the strategy name, which records it and
 * shows one group box while hiding and disabling the other. On Load the form is placed relative to
 * the MDI parent. Setup failures are logged rather than rethrown, so the form can still open
 * partly set up.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;


namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// This class is responsible for creating Cash Future Arbitrage, Rollover orders.
    /// </summary>

    public partial class frmAlgoCashFutureArbitrage : Form
    {
        #region "Private Variables"

        /// <summary>
        /// Socket layer passed in by the caller. SubscribeEvents attaches handlers to its reject
        /// events, so it must be assigned before that call runs.
        /// </summary>
        private clsSocketLayer mobjSocketLayer;

        /// <summary>
        /// Lot size and freeze quantity fields keep the default of zero until some code assigns
        /// them.
        /// </summary>
        private Double ldMktLotSize;
        private Double ldMktLotSizeBuy;
        private Double ldMktLotSizeSell;
        private Double ldFreezeQty;
        /// <summary>
        /// Strategy name given to SetFormDisplay. It is stored exactly as passed, not upper-cased,
        /// and stays null until that method runs.
        /// </summary>
        private string MultiLegStrategyType;

        #region Cash Future Arbitrage Variables

        /// <summary>
        /// Fields prefixed CA_ hold paired values for the cash leg and the future leg of a
        /// cash-future arbitrage order.
        /// </summary>
        private Double CA_OIRemainQty, CA_ActualQty, CA_OINumCash, CA_OINumFut, ldMLOrdNum, ldChildOINum1, ldChildOINum2;
        private string CA_SymbolIDCash, CA_SymbolIDFut, CA_ClientIDCash, CA_ClientIDFut, CA_SideCash, CA_SideFut, lsInstrument, lsPriceRange, lsParameter;
        private double ldTickSize;
        /// <summary>
        /// _top and _left receive the out values from the common SetFormPosition call before they
        /// are applied to the form.
        /// </summary>
        private int CA_HandleInstCash, CA_HandleInstFut, _top, _left;
        private string CA_OrderTypeCash, CA_OrderTypeFut;

        #endregion Cash Future Arbitrage Variables

        #region Rollover Variables

        /// <summary>
        /// Fields prefixed RO_ hold paired values for the buy leg and the sell leg of a rollover
        /// order.
        /// </summary>
        private bool RO_LongRoll;
        private Double RO_OIRemainQtyBuy, RO_OIRemainQtySell, RO_ActualQtyBuy, RO_ActualQtySell, RO_OINumBuy, RO_OINumSell, ldMLOrdNumRO;
        private String RO_SymbolIDBuy, RO_SymbolIDSell, RO_ClientIDBuy, RO_ClientIDSell;
        private int RO_HandleInstBuy, RO_HandleInstSell;
        private string RO_OrderTypeBuy, RO_OrderTypeSell;

        #endregion  RollOver Variables

        #endregion "Private Variables"

        #region "Controls"

        private System.ComponentModel.IContainer components;
        private Label lblAlgoOrderCreator;
        private Timer tmr_Unload;
        private GroupBox gbRollOver;
        private GroupBox gbRollOverTime;
        private GroupBox gbRONonMandatory;
        private Label lblROTickSize;
        private CheckBox chkROStrictPriceDiff;
        private TextBox txtROTickSize;
        private TextBox txtActionSetting;
        private Label lblActionSetting;
        private TextBox txtROCapValue;
        private Label lblROCapValue;
        private TextBox txtROAutoAggressionMonitoringInterval;
        private Label lblROAutoAggressionMonitoringInterval;
        private Label lblROAlgoProcess;
        private ComboBox cboActionSetting;
        private Label lblActionSettingType;
        private ComboBox cboROAlgoProcess;
        private ComboBox cboROAggressionLevel;
        private Label lblROAggressionLevel;
        private ComboBox cboROQtyCap;
        private Label lblROQtyCap;
        private CheckBox chkRONonMandatory;
        private GroupBox gbROMandatory;
        private Label lblROTargetDiffType;
        private TextBox txtROTargetPriceDiff;
        private TextBox txtROMinTargetPriceDiff;
        private Label lblROMinTargetPriceDiff;
        private Label lblROTargetPriceDiff;
        private TextBox txtROExchange;
        private TextBox txtSellExpiry;
        private TextBox txtROTotalQtySell;
        private Label lblROTotalQtySell;
        private Label lblSellExpiry;
        private Label lblROExchange;
        private TextBox txtROSymbol;
        private TextBox txtBuyExpiry;
        private TextBox txtROTotalQtyBuy;
        private Label lblROTotalQtyBuy;
        private Label lblBuyExpiry;
        private Label lblROSymbol;
        private Label label1;
        private Label label2;
        private CheckBox chkRollOverTime;
        private Label lblROStartTime;
        private Label lblROEndTime;
        private Label lblROSellOMSID;
        private Label lblROBuyOMSID;
        private GroupBox gbCashArb;
        private Label lblBuyOMSID;
        private Label label3;
        private Label label4;
        private Label lblSellOMSID;
        private Button btnCancel;
        private Button btnCreate;
        private GroupBox gbTime;
        private CheckBox chkTime;
        private Label lblStartTime;
        private Label lblEndTime;
        private GroupBox gbNonMandatory;
        private Label lblTickSize;
        private CheckBox chkStrictPriceDiff;
        private TextBox txtTickSize;
        private TextBox txtWaitTime;
        private Label lblWaitTime;
        private TextBox txtAutoAggressionMonitoringInterval;
        private Label lblAutoAggressionMonitoringInterval;
        private Label lblAlgoProcess;
        private ComboBox cboAlgoProcess;
        private ComboBox cboAggressionLevel;
        private Label lblAggressionLevel;
        private ComboBox cboQtyCap;
        private Label lblQtyCap;
        private GroupBox gbMandatory;
        private ComboBox cboTargetDiffType;
        private Label lblTargetDiffType;
        private TextBox txtTargetPriceDiff;
        private TextBox txtMinTargetPriceDiff;
        private Label lblMinTargetPriceDiff;
        private Label lblTargetPriceDiff;
        private TextBox txtExchange;
        private Label lblExchange;
        private TextBox txtSymbol;
        private TextBox txtTotalQty;
        private TextBox txtExpiry;
        private Label lblExpiry;
        private Label lblTotalQty;
        private Label lblSymbol;
        private CheckBox chkNonMandatory;
        private Label lblErrorMsg;
        private TextBox txtCapValue;
        private Label lblCapValue;
        private TextBox txtROWaitTime;
        private Label lblROWaitTime;
        private TextBox txtFactorofLeg2Per;
        private Label lblFactorOfLeg2;
        private TextBox txtVisibleCashQty;
        private Label lblVisibleCashQty;
        private TextBox txtMaxOrderQty;
        private Label lblMaxOrderQty;
        private TextBox txtThresholdQty;
        private Label lblThresholdQty;
        private TextBox txtROMaxOrderQtyBuy;
        private Label lblROMaxOrderQtyBuy;
        private ComboBox cboROTargetDiffType;
        private TextBox txtROFactorofLeg2Per;
        private Label lblROFactorOfLeg2;
        private TextBox txtROMaxOrderQtySell;
        private Label lblROMaxOrderQtySell;
        private TextBox txtROMktProtPct;
        private Label lblROMktProtPct;
        private TextBox txtMktProtPct;
        private Label lblMktProtPct;
        private DateTimePickerEx dtRollOverEndTime;
        private DateTimePickerEx dtRollOverStartTime;
        private DateTimePickerEx dtEndTime;
        private DateTimePickerEx dtStartTime;

        #endregion "Controls"

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Window creation parameters for this form. Demand throws a SecurityException if the call
        /// stack lacks the unmanaged-code permission, and in that case no parameters are returned.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();

                CreateParams cp = base.CreateParams;
                // ORs in the Win32 WS_EX_COMPOSITED extended style, which paints the window and
                // its children bottom-to-top with double buffering to cut flicker. The OR keeps
                // every extended style the base already set.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }

        /// <summary>
        /// The order of these steps matters. The socket layer is stored first because
        /// SubscribeEvents dereferences it. InitializeComponent must run before
        /// InitializeResources, which sets Text and Enabled on the controls it creates. If
        /// ObjsocketLayer is null, SubscribeEvents throws a NullReferenceException, which it
        /// catches and logs, so construction still finishes with no reject handlers attached.
        /// </summary>
        public frmAlgoCashFutureArbitrage(clsSocketLayer ObjsocketLayer)
        {
            mobjSocketLayer = ObjsocketLayer;
            InitializeComponent();
            InitializeResources();
            SubscribeEvents();

        }

        #endregion "Windows Form Designer generated code"

        #region "Form Events"

        /// <summary>
        /// Load handler that only positions the form. If positioning throws, the error is logged
        /// and the form stays where WinForms placed it.
        /// </summary>
        private void frmAlgoCashFutureArbitrage_Load(object sender, System.EventArgs e)
        {
            try
            {
                SetFormPosition();
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enumLogFOR_BUSINESSLAYER, "frmAlgoCashFutureArbitrage", "frmAlgoCashFutureArbitrage_Load", exp);
            }
        }

        /// <summary>
        /// Computes a top-left position from this form's size and the MDI parent's size, using the
        /// TOP_LEFT placement mode. The results arrive through the _top and _left out fields and
        /// are then applied. clsMain.gobjFrmMdi must already exist, or this throws into the Load
        /// handler's catch.
        /// </summary>
        private void SetFormPosition()
        {
            clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.enumTOP_LEFT, out _top, out _left);
            this.Left = _left;
            this.Top = _top;

        }

        #endregion "Form Events"


        #region "Private Function"

        /// <summary>
        /// Attaches this form's handlers to the socket layer's algo reject and internal reject
        /// events. Because += is used, each call adds another handler. The constructor makes the
        /// only call shown.
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                mobjSocketLayer.TC_INT_ALGO_REJECT_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_REJECT_Received);
                mobjSocketLayer.TC_INT_ALGO_INTERNAL_REJECT_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_ALGO_INTERNAL_REJECT_Received);
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enumLogFOR_BUSINESSLAYER, "frmAlgoCashFutureArbitrage", "SubscribeEvents", exp);
            }
        }

        /// <summary>
        /// Applies the common form settings, then replaces every caption with a localized string
        /// looked up by key. It fills both the cash arbitrage and the rollover panels, whichever
        /// strategy is shown later. Finally it wires the control handlers and fills the controls.
        /// Everything runs in one try block, so an exception at any step skips every later step,
        /// including SubscribeEventHandlers and PopulateControls, and is only logged.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // GetFormSettings takes its Form by ref, and `this` cannot be passed by ref, so a
                // local copy of the reference is used.
                Form lForm = this;
                clsUICommon.GetFormSettings(ref lForm, clsConstantsEnums.EnumFormWindowType.enumNORMAL_WINDOW);
                this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage");
                btnCreate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_btnCreate");
                btnCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_btnCancel");

                #region Cash Future Arbitrage

                // This caption is overwritten further down, when the rollover section assigns the
                // rollover text to the same label. After initialization, lblAlgoOrderCreator shows
                // the rollover caption whichever strategy is displayed.
                lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblAlgoOrderCreatorCashArb");
                // label3 and label4 use the same resource keys that label1 and label2 use in the
                // rollover section, so both panels show matching captions.
                label3.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_label1");
                label4.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_label2");
                //Detail
                gbCashArb.Text = string.Empty;
                lblSymbol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblSymbol");
                // The symbol, exchange and expiry boxes are disabled. The user can only read them,
                // and their values must be filled in by code.
                txtSymbol.Enabled = false;

                lblExchange.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblExchange");
                txtExchange.Enabled = false;

                lblExpiry.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblExpiry");
                txtExpiry.Enabled = false;
                // Total quantity keeps its text box enabled, so the user can edit it.
                lblTotalQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblTotalQty");

                // Mandatory Fields
                chkNonMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_chkNonMandatory");
                gbMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_gbMandatory");
                lblTargetDiffType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblTargetDiffType");
                lblTargetPriceDiff.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblTargetPriceDiff");
                lblMinTargetPriceDiff.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblMinTargetPriceDiff");
                lblThresholdQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblThresholdQty");
                // The max order quantity label takes its text from the MaxDisclosedQty resource
                // key.
                lblMaxOrderQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblMaxDisclosedQty");

                //Time Fields

                gbTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_Time");
                // The time check box uses the same resource key as the time group box, so both
                // show the same caption.
                chkTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_Time");
                lblStartTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblStartTime");

                // Non Mandatory
                gbNonMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_gbNonMandatory");
                lblVisibleCashQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblVisibleCashQty");
                lblFactorOfLeg2.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblFactorOfLeg2");
                lblAggressionLevel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblAggressionLevel");
                lblAutoAggressionMonitoringInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblAutoAggressionMonitoringnterval");
                chkStrictPriceDiff.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_chkStrictPriceDiff");
                lblTickSize.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblTickSize");
                lblAlgoProcess.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblAlgoProcess");
                lblQtyCap.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblQtyCap");
                lblWaitTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblWaitTime");
                lblCapValue.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblCapValue");
                lblMktProtPct.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblMktProtPct");
                #endregion Cash Future Arbitrage

                #region Rollover

                // Second assignment to lblAlgoOrderCreator. Because it runs later, this rollover
                // text is the value that remains.
                lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblAlgoOrderCreatorRollover");

                label1.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_label1");
                label2.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_label2");

                //Detail
                gbRollOver.Text = string.Empty;
                lblROSymbol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROSymbol");
                // The rollover symbol, exchange, buy expiry and sell expiry boxes are read-only to
                // the user in the same way as the cash arbitrage detail fields.
                txtROSymbol.Enabled = false;

                lblROExchange.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROExchange");
                txtROExchange.Enabled = false;

                lblBuyExpiry.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblBuyExpiry");
                txtBuyExpiry.Enabled = false;

                lblSellExpiry.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblSellExpiry");
                txtSellExpiry.Enabled = false;

                // The buy and sell total quantities each have their own label. Their text boxes
                // are left enabled for user entry.
                lblROTotalQtyBuy.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROTotalQtyBuy");
                lblROTotalQtySell.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROTotalQtySell");

                // Mandatory Fields
                chkRONonMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_chkRONonMandatory");
                gbROMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_gbROMandatory");
                lblROTargetDiffType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROTargetDiffType");
                lblROTargetPriceDiff.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROTargetPriceDiff");
                lblROMinTargetPriceDiff.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROMinTargetPriceDiff");
                // The rollover max order quantity labels, one for buy and one for sell, use the
                // MaxDisclosedQty resource keys, as the cash arbitrage panel does.
                lblROMaxOrderQtyBuy.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROMaxDisclosedQtyBuy");
                lblROMaxOrderQtySell.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROMaxDisclosedQtySell");

                //Time Fields
                gbRollOverTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_gbRollOverTime");
                chkRollOverTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_chkRollOverTime");
                lblROStartTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROStartTime");

                // Non Mandatory
                gbRONonMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_gbRONonMandatory");
                lblROFactorOfLeg2.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROFactorOfLeg2");
                lblROAggressionLevel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROAggressionLevel");
                lblROAutoAggressionMonitoringInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROAutoAggressionMonitoringInterval");
                chkROStrictPriceDiff.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_chkROStrictPriceDiff");
                lblROTickSize.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROTickSize");
                lblROWaitTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROWaitTime");
                lblROAlgoProcess.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROAlgoProcess");
                lblROQtyCap.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROQtyCap");
                lblROCapValue.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROCapValue");
                // The action setting type and action setting labels exist only in the rollover
                // panel and have no cash arbitrage counterpart.
                lblActionSettingType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblActionSettingType");
                lblActionSetting.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblActionSetting");
                lblROMktProtPct.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmAlgoCashFutureArbitrage_lblROMktProtPct");
                #endregion RollOver

                // Runs only after every caption has loaded without error. A failed resource lookup
                // above leaves the controls with no event handlers and no data.
                SubscribeEventHandlers();

                PopulateControls();
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.enumLogFOR_BUSINESSLAYER, "frmAlgoCashFutureArbitrage", "InitializeResources", exp);
            }
        }

        #endregion "Private Function"

        #region "Public Function"

        /// <summary>
        /// This Method is used to set form based on the Strategy 
        /// </summary>
        /// <param name="AlgoStrategies"></param>
        public void SetFormDisplay(string AlgoStrategies)
        {
            // Stored before the comparison, so even an unrecognized name is kept in the field.
            MultiLegStrategyType = AlgoStrategies;

            // Upper-cases the input and compares it with the enum member's name. For example,
            // "CashArb" becomes "CASHARB" and matches. A null argument throws
            // NullReferenceException here, and this method does not catch it. A name matching
            // neither branch leaves both group boxes in their designer-set visibility and enabled
            // state.
            if (MultiLegStrategyType.ToUpper() == clsAlgoCommon.enumMultiLegStrategyType.CASHARB.ToString())
            {
                // The other panel is both hidden and disabled, so none of its controls can show or
                // take input while this strategy is active.
                gbRollOver.Visible = false;
                gbRollOver.Enabled = false;
                gbCashArb.Visible = true;
                gbCashArb.Enabled = true;
                // Passes the enum name, not the caller's string, so PopulateCurrentTime always
                // receives the canonical upper-case form.
                PopulateCurrentTime(clsAlgoCommon.enumMultiLegStrategyType.CASHARB.ToString());
            }
            else if (MultiLegStrategyType.ToUpper() == clsAlgoCommon.enumMultiLegStrategyType.ROLLOVER.ToString())
            {
                // Mirror of the cash arbitrage branch: the cash arbitrage panel is hidden and
                // disabled before the rollover panel is shown.
                gbCashArb.Visible = false;
                gbCashArb.Enabled = false;
                gbRollOver.Visible = true;
                gbRollOver.Enabled = true;
                // Fills the time fields for the rollover panel, again passing the enum member
                // name.
                PopulateCurrentTime(clsAlgoCommon.enumMultiLegStrategyType.ROLLOVER.ToString());
            }
        }

        #endregion  "Public Function"
    }
}
