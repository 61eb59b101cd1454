/*
 * Converts dollars to rupees or lots to shares, or queries a contract's open interest, in a single
 * tool window whose controls are arranged at load time for the mode the caller set. The user's
 * choices cascade through the combos: market type refills the exchanges, the exchange refills the
 * instruments, and the instrument clears the security id and enables only the contract fields that
 * apply. A contract comes either from typing, from the shared security list window, or from a
 * market watch or order book snapshot. Price and open interest requests are packed into
 * fixed-layout structs and sent through the MDI, and the replies arrive on socket events that are
 * marshalled back to the UI thread. Convert derives values and a lot-rounded quantity, and Gen OI
 * checks the contract and quantity before handing a snapshot to order entry and closing. Several
 * handlers depend on shared fields (edit flag, last ratio, lot size, validated row), so the order
 * in which events fire matters.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.MarketWatch;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// One window serving three modes, picked by clsVariables.giCurrConvertFlag before it opens.
    /// Mode 1 converts between dollars and rupees with an editable ratio. Mode 2 converts lots to
    /// shares using the contract's market lot. Mode 3 queries open interest. Load shows, hides and
    /// moves controls per mode, and most handlers branch on the same flag, so a new mode needs
    /// every such branch reviewed. In modes 1 and 2, gstrAFI adds buy/sell and the Gen OI hand-off
    /// to order entry; in mode 1 it also adds price, lot and quantity.
    /// </summary>
    public class frmCurrencyConvert : Form
    {
        /// <summary>
        /// True from pressing Edit Ratio until the ratio is applied or cancelled. While set,
        /// btnConvert reads "Apply", and ConversionDollarRupee commits the typed ratio instead of
        /// converting.
        /// </summary>
        private bool mboolEditflg;

        /// <summary>
        /// The last applied ratio. Cancel in btnEditRatio_Click restores txtRatioValue from it.
        /// SetTextFocus does nothing while it is -1, and will not focus the rupee box while it is
        /// 0.
        /// </summary>
        private double mdblRatio;
        /// <summary>
        /// Market lot of the selected contract, or 0 while none is known. txtSecurityId_TextChanged
        /// resets it on every edit, and btnConvert_Click rounds the quantity down to a multiple of
        /// it.
        /// </summary>
        private int mintLotSize;
        /// <summary>
        /// Socket layer passed to the constructor. SubscribeEvents and UnSubscribeEvents both work
        /// on this one instance, so it must stay the same object for the life of the form. While it
        /// is null, both methods do nothing.
        /// </summary>
        private clsSocketLayer mobjSocket;

        /// <summary>
        /// Upper bound for results of division (rupees by ratio, shares by lot). Results of
        /// multiplication are held to MaxValue2, one digit longer.
        /// </summary>
        private const double MaxValue1 = 9999999999.0;

        /// <summary>
        /// Example: 2,000,000,000 lots at a market lot of 75 give 150,000,000,000 shares. That
        /// exceeds this bound, so the conversion is refused.
        /// </summary>
        private const double MaxValue2 = 99999999999.0;
        /// <summary>
        /// Backing field for mdrSecDtls. It stays null until btnGetPrice_Click or
        /// ConversionLotShare first assigns the row returned by validation.
        /// </summary>
        private DataRow _mdrSecDtls;
        /// <summary>
        /// Backing fields for SecName, InstrumentType and ExchID. SendMBPReq overwrites all three
        /// from the controls on every price request, so they hold the values of the most recent
        /// request.
        /// </summary>
        private string _SecName;
        /// <summary>
        /// Stores the value of the property named InstrumentType. The field and the property have
        /// different names but hold the same instrument text.
        /// </summary>
        private string _InstrumentName;
        private string _ExchID;
        /// <summary>
        /// Designer component container. Dispose releases it only when it has been set.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Captions of the contract row. InitializeResources sets them from resource strings, and
        /// those texts replace the designer texts.
        /// </summary>
        private Label lblMktType;
        private Label lblExch;
        private Label lblInstrument;
        private Label lblSymbol;
        private Label lblExpDate;
        private Label lblStrikePrice;
        private Label lblOptionType;
        private Label lblLtp;
        private Label lblBuySell;
        /// <summary>
        /// Holds "NL" and, in mode 2 only, "SS". Its value decides which expiry control is live and
        /// which lot source the Gen OI, convert and text-change handlers use.
        /// </summary>
        private ComboBox cboMktType;
        /// <summary>
        /// The Populate*Exchange methods rebuild its list for each mode. Each rebuild ends by
        /// selecting index 0, which cascades into the instrument list through
        /// cboExchange_SelectedIndexChanged.
        /// </summary>
        private ComboBox cboExchange;
        /// <summary>
        /// A drop-down list. Its text "EQUITY" and the coll_FUTURES and coll_OPTIONS lookups decide
        /// which contract fields apply. Changing it clears the security id, quantity and strike.
        /// </summary>
        private ComboBox cboInstrument;
        private ComboBox cboOptionType;
        /// <summary>
        /// The designer sets this box to upper case and limits it to 30 characters. Its TextChanged
        /// handler drives the lot lookup in mode 1 with gstrAFI and clears the converted values in
        /// mode 2.
        /// </summary>
        private TextBox txtSecurityId;
        /// <summary>
        /// Used only for "SS". It sits at the same location as txtExpiryDate, and
        /// cboMktType_SelectedIndexChanged shows one of the two and hides the other.
        /// </summary>
        private ComboBox cboExpiryDate;
        private TextBox txtStrikePrice;
        /// <summary>
        /// Last traded price. The MBP handlers or a snapshot write it, and mode 1 divides the rupee
        /// value by it to derive a share quantity.
        /// </summary>
        private TextBox txtLtp;
        /// <summary>
        /// Buy or sell side for the order hand-off. It is visible only when gstrAFI is set in mode
        /// 1 or mode 2.
        /// </summary>
        private ComboBox cboBuySell;
        private Label lblConvert;
        private Label lblDollar;
        private Label lblRupee;
        private Label lblRatio;
        private ComboBox cboConvert;
        /// <summary>
        /// Left value box. It holds dollars in mode 1 and lots in mode 2. Whether it accepts input
        /// depends on the direction chosen in cboConvert.
        /// </summary>
        private TextBox txtDollarValue;
        /// <summary>
        /// Right value box. It holds rupees in mode 1 and shares in mode 2, and mode 2 copies its
        /// number into the quantity.
        /// </summary>
        private TextBox txtRupeeValue;
        private Label lblConvertRatio;
        /// <summary>
        /// Rupees per dollar in mode 1, or the market lot in mode 2. The designer limits typed
        /// input to 6 characters.
        /// </summary>
        private TextBox txtRatioValue;
        private Label lblRs;
        private Button btnGetPrice;
        /// <summary>
        /// Lot shown to the user. btnGenOi_Click reads this box, not mintLotSize, when it checks
        /// that the quantity is a whole number of lots.
        /// </summary>
        private TextBox txtNormalLot;
        private Label lblQty;
        /// <summary>
        /// Order quantity. Mode 1 derives it from value and price, mode 2 copies it from the share
        /// count, and typed text can use the T, L and M shorthand.
        /// </summary>
        private TextBox txtQty;
        private Button btnConvert;
        private Button btnGenOi;
        private Button btnEditRatio;
        private Button btnExit;
        /// <summary>
        /// Single line of feedback for every validation path. Moving the mouse over it clears it,
        /// and a successful security edit clears it too.
        /// </summary>
        private Label lblErrorMsg;
        private Label lblNormalLot;
        /// <summary>
        /// Masked, read-only expiry box for "NL". The security list or a snapshot fills it, and
        /// every reader parses it with DateTime.TryParse or passes it on as raw text.
        /// </summary>
        private MaskedTextBox txtExpiryDate;
        /// <summary>
        /// lblOpenInterest, lblCurrentInterest and lblDifference each hold a resource caption. The
        /// open interest handler appends the value after it.
        /// </summary>
        private Label lblOpenInterest;
        private Label lblCurrentInterest;
        private Label lblDifference;
        /// <summary>
        /// Groups the conversion controls and the open interest labels, so Load can move them
        /// together by changing panel1.Top.
        /// </summary>
        private Panel panel1;

        /// <summary>
        /// Windows Forms reads this property when it creates the window handle, so the extra style
        /// applies from the first handle onward.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Demands unmanaged-code permission from callers before the getter runs, as code
            // access security defines for this attribute.
            [SecurityPermission(SecurityAction.Demand, Flags = SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // Starts from the parameters the base Form builds, so its class, style and caption
                // settings are kept.
                CreateParams cp = base.CreateParams;
                // OR-ing keeps every extended style the base Form already set and adds this one
                // bit.
                cp.ExStyle |= 0x2000000;
                return cp;
            }
        }

        /// <summary>
        /// Set by btnGetPrice_Click and ConversionLotShare from the validated contract. SendMBPReq
        /// reads its security id columns, so a price request needs a prior successful validation.
        /// </summary>
        private DataRow mdrSecDtls
        {
            get { return _mdrSecDtls; }
            set { _mdrSecDtls = value; }
        }

        /// <summary>
        /// SecName, ExchID and InstrumentType are taken from the controls when SendMBPReq builds
        /// the request.
        /// </summary>
        private string SecName
        {
            get { return _SecName; }
            set { _SecName = value; }
        }

        /// <summary>
        /// SendMBPReq compares this value with "EQUITY" and uses it as the GetSegment key when it
        /// chooses the query code.
        /// </summary>
        private string InstrumentType
        {
            get { return _InstrumentName; }
            set { _InstrumentName = value; }
        }

        /// <summary>
        /// SendMBPReq compares this value with "NSE" and "BSE" when it fills the exchange field of
        /// the request header.
        /// </summary>
        private string ExchID
        {
            get { return _ExchID; }
            set { _ExchID = value; }
        }

        /// <summary>
        /// The socket must be stored before SubscribeEvents runs. InitializeComponent must run
        /// before the methods that set captions and attach key handlers, because they touch the
        /// controls it creates.
        /// </summary>
        public frmCurrencyConvert(clsSocketLayer mobjMdisocket)
        {
            mobjSocket = mobjMdisocket;
            InitializeComponent();
            // Runs after InitializeComponent, so the resource captions replace the designer texts
            // and are not overwritten by them.
            InitializeResources();
            // Adds six socket event subscriptions, which cover five handler methods, at
            // construction time, before Load runs.
            SubscribeEvents();
            // Adds numeric and decimal key filters on top of the key handlers the designer already
            // attached.
            SubscribeEventHandlers();
        }

        /// <summary>
        /// Captions come from resource strings and overwrite the designer texts. ChangeLabelNames
        /// and Load later overwrite some of them again, depending on the mode.
        /// </summary>
        private void InitializeResources()
        {
            // GetFormSettings takes a Form by ref, so this instance is passed through a local
            // variable. The NoBorder window type is applied inside that call.
            Form frmThis = this;
            clsUICommon.GetFormSettings(ref frmThis, clsConstantsEnums.EnumFormWindowType.NoBorder);

            // Each caption is looked up by a key of the form frmCurrencyConverter_ followed by the
            // control name.
            lblMktType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblMktType");
            lblExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblExch");
            lblInstrument.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblInstrument");
            lblSymbol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblSymbol");
            lblExpDate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblExpDate");
            lblStrikePrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblStrikePrice");
            lblOptionType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblOptionType");
            lblLtp.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblLtp");
            lblBuySell.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblBuySell");
            lblConvert.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblConvert");
            lblDollar.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblDollar");
            lblRupee.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblRupee");
            lblConvertRatio.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblConvertRatio");
            lblRatio.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblRatio");
            lblRs.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblRs");
            lblQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblQty");
            lblNormalLot.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_lblNormalLot");
            // Resource texts replace designer captions such as "Get &Price", so a button's access
            // key now depends on whether the resource string contains an ampersand.
            btnGetPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_btnGetPrice");
            btnConvert.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_btnConvert");
            btnGenOi.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_btnGenOi");
            // Load overwrites this caption again in modes 2 and 3, with "Edit Ratio" and "&Show".
            btnEditRatio.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_btnEditRatio");
            btnExit.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_btnExit");
        }

        /// <summary>
        /// Subscribe for socket data
        /// </summary>
        public void SubscribeEvents()
        {
            // With a null socket, no price or open interest response ever reaches this form. The
            // buttons still send their requests through the MDI.
            if (mobjSocket != null)
            {
                // Equity price replies. The handler fills txtLtp and enables Convert, or shows
                // "Data Not Available".
                mobjSocket.TC_INT_EQU_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(
                    mobjSocket_TC_INT_EQU_MBP_RESP);
                // The two NEW events carry the INT_MBP_RESP_NEW layout, so each has its own
                // handler.
                mobjSocket.TC_INT_EQU_MBP_RESP_NEW += new clsSocketLayer.DataReceivedEventHandler(
                    mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
                mobjSocket.TC_INT_DRV_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(
                    mobjSocket_TC_INT_DRV_MBP_RESP);
                mobjSocket.TC_INT_DRV_MBP_RESP_NEW += new clsSocketLayer.DataReceivedEventHandler(
                    mobjSocket_TC_INT_DRV_MBP_RESP_NEW);
                // The commodity MBP response is read with the same INT_MBP_RESP layout, so it
                // shares the derivatives handler. This line must stay mirrored in
                // UnSubscribeEvents.
                mobjSocket.TC_INT_CMD_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(
                    mobjSocket_TC_INT_DRV_MBP_RESP);
                // Open interest replies. The subscription is made in every mode, not only in mode
                // 3.
                mobjSocket.TC_INT_DRV_OPEN_INTEREST_RESP_Received +=
                    new clsSocketLayer.DataReceivedEventHandler(
                        mobjSocket_TC_INT_DRV_OPEN_INTEREST_RESP_Received);
            }
        }

        /// <summary>
        /// UnSubscribe for socket data
        /// </summary>
        public void UnSubscribeEvents()
        {
            // Each line here must match one in SubscribeEvents. Removing a newly built delegate
            // works because delegates compare equal by target and method. A handler left attached
            // keeps this form reachable from the socket after it closes, and it still runs on
            // every response.
            if (mobjSocket != null)
            {
                mobjSocket.TC_INT_EQU_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(
                    mobjSocket_TC_INT_EQU_MBP_RESP);
                mobjSocket.TC_INT_DRV_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(
                    mobjSocket_TC_INT_DRV_MBP_RESP);
                mobjSocket.TC_INT_EQU_MBP_RESP_NEW -= new clsSocketLayer.DataReceivedEventHandler(
                    mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
                mobjSocket.TC_INT_DRV_MBP_RESP_NEW -= new clsSocketLayer.DataReceivedEventHandler(
                    mobjSocket_TC_INT_DRV_MBP_RESP_NEW);
                mobjSocket.TC_INT_CMD_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(
                    mobjSocket_TC_INT_DRV_MBP_RESP);
                mobjSocket.TC_INT_DRV_OPEN_INTEREST_RESP_Received -=
                    new clsSocketLayer.DataReceivedEventHandler(
                        mobjSocket_TC_INT_DRV_OPEN_INTEREST_RESP_Received);
            }
        }

        /// <summary>
        /// Subscribe KeyPress events for controls
        /// </summary>
        public void SubscribeEventHandlers()
        {
            // An exception stops the remaining attachments, and the filters already added stay
            // attached.
            try
            {
                // KeyDown fires before KeyPress for the same key, so txtQty_KeyDown has already
                // appended the zeros before this filter sees the T, L or M letter.
                txtQty.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                // The dollar and rupee boxes expand their shorthand on KeyUp, which fires after
                // this filter has handled the letter's KeyPress.
                txtDollarValue.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                txtRupeeValue.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressNumeric);
                // Both decimal filters run on the strike price, in the order attached. Either one
                // can set Handled to refuse the key.
                txtStrikePrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
                txtStrikePrice.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal2Digit);
                // txtLtp_KeyPress, attached in InitializeComponent, runs before this filter on the
                // same key.
                txtLtp.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressDecimal);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "SubscribeEventHandlers", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Order matters here. InitializeMktType selects "NL", which raises
        /// cboMktType_SelectedIndexChanged. The mode branches below then read cboMktType.Text and
        /// rely on the lists that handler has filled.
        /// </summary>
        private void frmCurrencyConvert_Load(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                // Placed first, before the mode branches change the form's size and the positions
                // of its controls.
                SetFormPosition();
                InitializeMktType();
                // Moves the error label 40 px to the right in every mode.
                lblErrorMsg.Left = lblErrorMsg.Left + 40;
                // Mode 1 with gstrAFI: currency conversion plus price, lot and Gen OI. Lot,
                // quantity and ratio are read-only here; the quantity is only ever derived in
                // btnConvert_Click.
                if (clsVariables.giCurrConvertFlag == 1 && clsVariables.gstrAFI == true)
                {
                    // Selecting the first exchange inside this call raises
                    // cboExchange_SelectedIndexChanged, which fills the instrument list for that
                    // exchange.
                    PopulateDataCurrencyConverter();
                    txtNormalLot.Enabled = false;
                    txtQty.Enabled = false;
                    txtRatioValue.Enabled = false;
                    cboOptionType.Enabled = false;
                    cboMktType.Enabled = false;
                    cboExpiryDate.Visible = false;
                    // Sets the market type text again after the populate calls. With "NL" as the
                    // only item in mode 1, the selection stays on it.
                    cboMktType.Text = "NL";
                    mboolEditflg = false;
                    // GetTypeofConversion selects index 0, which runs SetTextFocus through
                    // cboConvert_SelectedIndexChanged before the ratio is loaded. That is harmless
                    // here because index 0 focuses the dollar box, and that path does not test
                    // mdblRatio.
                    GetTypeofConversion();
                    GetCurrencyRatio();
                }
                else if (clsVariables.giCurrConvertFlag == 1)
                {
                    // Without gstrAFI, the price, lot, quantity and order controls are hidden, so
                    // only the currency conversion remains.
                    PopulateDataCurrencyConverter();
                    cboBuySell.Visible = false;
                    btnGenOi.Visible = false;
                    lblNormalLot.Visible = false;
                    txtNormalLot.Visible = false;
                    lblQty.Visible = false;
                    txtQty.Visible = false;
                    txtLtp.Visible = false;
                    lblLtp.Visible = false;
                    cboBuySell.Visible = false;
                    lblBuySell.Visible = false;
                    btnGetPrice.Visible = false;
                    cboMktType.Enabled = false;
                    cboExpiryDate.Visible = false;
                    // Resets the last ratio before GetCurrencyRatio overwrites it. If that lookup
                    // throws, 0 remains, and SetTextFocus then will not focus the rupee box.
                    mdblRatio = 0;
                    mboolEditflg = false;
                    // Here the ratio is loaded before GetTypeofConversion, so the SetTextFocus it
                    // triggers already sees mdblRatio.
                    GetCurrencyRatio();
                    GetTypeofConversion();
                    // Moves the conversion panel from 42 px up to the top row at 2 px. The buttons
                    // and the form height below shrink by the same 40 px.
                    panel1.Top = lblMktType.Top;
                    panel1.BorderStyle = BorderStyle.None;
                    btnConvert.Top = btnConvert.Top - 40;
                    btnEditRatio.Top = btnEditRatio.Top - 40;
                    btnExit.Top = btnExit.Top - 40;
                    Height -= 40;
                    // Convert takes Gen OI's position, because Gen OI is hidden in this mode.
                    btnConvert.Left = btnGenOi.Left;
                }
                else if (clsVariables.giCurrConvertFlag == 2)
                {
                    // On load, InitializeMktType has just picked "NL", so the expiry combo is the
                    // one hidden.
                    if (cboMktType.Text == "SS")
                        txtExpiryDate.Visible = false;
                    else
                        cboExpiryDate.Visible = false;
                    // Starts with no message, after the load-time selections may have set one.
                    lblErrorMsg.Text = "";
                    btnGetPrice.Visible = false;
                    // In mode 2, buy/sell and Gen OI stay visible only with gstrAFI.
                    if (clsVariables.gstrAFI == false)
                    {
                        cboBuySell.Visible = false;
                        btnGenOi.Visible = false;
                        lblBuySell.Visible = false;
                    }
                    lblNormalLot.Visible = false;
                    txtNormalLot.Visible = false;
                    txtLtp.Visible = false;
                    lblLtp.Visible = false;
                    // Overrides the resource caption. ChangeLabelNames, called a few lines later,
                    // hides this button in mode 2.
                    btnEditRatio.Text = "Edit Ratio";
                    btnConvert.Visible = true;
                    mboolEditflg = false;
                    // Relabels the value boxes as lots and shares, locks the ratio box, and
                    // narrows the form before the direction list is filled.
                    ChangeLabelNames();
                    // Adds the lot and share directions and selects index 0. mdblRatio is still 0
                    // here, not -1, so SetTextFocus runs and enables the lots box.
                    GetTypeofConversion();

                    panel1.BorderStyle = BorderStyle.None;

                    // Places Convert at Gen OI's position as ChangeLabelNames left it, which is 20
                    // px right of the designer's position.
                    btnConvert.Left = btnGenOi.Left;
                    txtStrikePrice.Text = "";
                    // Strike is cleared and locked in mode 2. cboInstrument_SelectedIndexChanged
                    // enables it again when an option instrument is chosen.
                    txtStrikePrice.Enabled = false;
                }
                else if (clsVariables.giCurrConvertFlag == 3)
                {
                    // Only the bare captions are set at load. Values are appended when a reply
                    // arrives.
                    lblOpenInterest.Text = clsBALCommon.gobjclsFunction.GetResourceString(
                        "frmCurrencyConverter_lblOpenInterest");
                    lblCurrentInterest.Text = clsBALCommon.gobjclsFunction.GetResourceString(
                        "frmCurrencyConverter_lblCurrentInterest");
                    lblDifference.Text = clsBALCommon.gobjclsFunction.GetResourceString(
                        "frmCurrencyConverter_lblDifference");
                    // Mode 3 offers only "NL", so the market type combo is locked.
                    cboMktType.Enabled = false;
                    // Selecting the first exchange inside this call already fills the instruments
                    // through cboExchange_SelectedIndexChanged.
                    PopulateDataOpenInterestQuery();

                    txtLtp.Visible = false;
                    lblLtp.Visible = false;
                    cboBuySell.Visible = false;
                    lblBuySell.Visible = false;
                    cboConvert.Visible = false;
                    lblConvert.Visible = false;
                    txtDollarValue.Visible = false;
                    lblDollar.Visible = false;
                    txtRupeeValue.Visible = false;
                    lblRupee.Visible = false;
                    lblConvertRatio.Visible = false;
                    txtRatioValue.Visible = false;
                    lblRatio.Visible = false;
                    lblRs.Visible = false;
                    btnGetPrice.Visible = false;
                    txtQty.Visible = false;
                    lblQty.Visible = false;
                    txtNormalLot.Visible = false;
                    lblNormalLot.Visible = false;
                    btnConvert.Visible = false;
                    btnGenOi.Visible = false;
                    // The Edit Ratio button becomes the Show button in this mode.
                    // btnEditRatio_Click branches on the mode flag and sends the query.
                    btnEditRatio.Text = "&Show";
                    panel1.BorderStyle = BorderStyle.None;
                    // Moves the difference label from the designer's 80 px down to 95 px.
                    lblDifference.Top = lblDifference.Top + 15;
                    txtStrikePrice.Text = "";
                    txtStrikePrice.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "frmCurrencyConvert_Load", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        private void SetFormPosition()
        {
            // Places the window at the TOPMIDDLE position through the shared settings manager.
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.TOPMIDDLE);
        }

        /// <summary>
        /// Mode 2 reuses the currency controls. The dollar box holds lots, the rupee box holds
        /// shares, and the ratio box holds the market lot, read-only and filled from the contract.
        /// The form narrows by the LTP column plus 5 px.
        /// </summary>
        private void ChangeLabelNames()
        {
            try
            {
                // The window caption switches to the lot/share converter resource text.
                Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCurrencyConverter_LotShareCoverter");
                lblDollar.Text = "No. of Lots";
                lblRupee.Text = "No. of Shares";
                lblRatio.Text = "Mkt. Lot";
                lblConvertRatio.Visible = false;
                lblRs.Visible = false;
                btnEditRatio.Visible = false;
                txtRatioValue.Enabled = false;
                // Buy/sell moves into the LTP column, which this mode hides.
                cboBuySell.Left = txtLtp.Left;
                lblBuySell.Left = cboBuySell.Left;
                btnConvert.Left = btnConvert.Left + 20;
                btnGenOi.Left = btnGenOi.Left + 20;
                // Exit takes Edit Ratio's place plus 20 px, because Edit Ratio was hidden above.
                // In the designer layout this moves it from 560 px to 499 px.
                btnExit.Left = btnEditRatio.Left + 20;
                // With the designer LTP width of 56 px, the form loses 61 px.
                Width = Width - txtLtp.Width - 5;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "ChangeLabelNames", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        private void PopulateDataCurrencyConverter()
        {
            // Buy/sell goes first and the exchange second. Selecting the exchange already fills
            // the instruments through cboExchange_SelectedIndexChanged, and the third call fills
            // them again for the same exchange.
            PopulateBuySell();
            PopulateExchangeCurrencyConverter();
            PopulateInstrumentTypeCurrencyConverter();
        }

        /// <summary>
        /// btnGenOi_Click reads only the first letter of the selected text, so every item added
        /// here must start with B or S.
        /// </summary>
        private void PopulateBuySell()
        {
            try
            {
                // Cleared first, so a repeated call does not duplicate the two items.
                cboBuySell.Items.Clear();
                cboBuySell.Items.Add("BUY");
                cboBuySell.Items.Add("SELL");
                // BUY is the default side, so Gen OI always has a first letter to read unless the
                // text is cleared.
                cboBuySell.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "PopulateBuySell", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        private void PopulateExchangeCurrencyConverter()
        {
            try
            {
                // Items cannot be changed while a DataSource is bound, so the binding is dropped
                // first.
                cboExchange.DataSource = null;
                cboExchange.Items.Clear();
                cboExchange.Items.Add("NSE");
                cboExchange.Items.Add("BSE");
                // After Clear the selection is empty, so setting index 0 raises
                // cboExchange_SelectedIndexChanged, which loads the NSE instruments.
                cboExchange.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "PopulateExchangeCurrencyConverter", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        private void PopulateInstrumentTypeCurrencyConverter()
        {
            try
            {
                // PopulateInstrument takes a ref object, so the combo is passed through an object
                // local.
                object vCombo = cboInstrument;
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref vCombo, cboExchange.Text, false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "PopulateInstrumentTypeCurrencyConverter", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        #region Lot share Converter

        private void PopulateDataLotShareConverter()
        {
            // Called only from cboMktType_SelectedIndexChanged in mode 2. It has no separate
            // instrument step, because selecting the exchange cascades into
            // PopulateInstrumentTypeLotShareConverter.
            PopulateBuySell();
            PopulateExchangeLotShareConverter();
        }

        /// <summary>
        /// Lot to share offers NSE only.
        /// </summary>
        private void PopulateExchangeLotShareConverter()
        {
            try
            {
                cboExchange.DataSource = null;
                cboExchange.Items.Clear();
                cboExchange.Items.Add("NSE");
                // Even when NSE was already chosen, this selection raises the change event again,
                // so the instrument list is rebuilt for the new market type.
                cboExchange.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "PopulateExchangeLotShareConverter", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        #endregion Lot share Converter

        #region Open Interest Query

        private void PopulateDataOpenInterestQuery()
        {
            // The exchange selection already fills the instruments through the cascade, and the
            // second call refills them for the same exchange.
            PopulateExchangeOpenInterestQuery();
            PopulateInstrumentTypeLotShareConverter();
        }

        private void PopulateExchangeOpenInterestQuery()
        {
            try
            {
                cboExchange.DataSource = null;
                cboExchange.Items.Clear();
                // The list depends on the user's segment flags. With none set it stays empty, and
                // SelectedIndex = 0 throws, which the catch logs.
                if (clsVariables.gblnNSEDrv == true || clsVariables.gblnNSECdx == true)
                    cboExchange.Items.Add("NSE");
                if (clsVariables.gblnBSEDrv == true)
                    cboExchange.Items.Add("BSE");
                cboExchange.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "PopulateExchangeOpenInterestQuery", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        private void PopulateInstrumentTypeOpenInterestQuery()
        {
            try
            {
                // Same call as PopulateInstrumentTypeCurrencyConverter, using the exchange
                // currently selected.
                object vCombo = cboInstrument;
                clsBALCommon.gobjclsFunction.PopulateInstrument(ref vCombo, cboExchange.Text, false);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "PopulateInstrumentTypeOpenInterestQuery", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Fills option types only when the instrument master allows them for this instrument and
        /// exchange; otherwise strike and option type are disabled. "ALL" becomes the LIKE wildcard
        /// "%".
        /// </summary>
        private void PopulateOptionType()
        {
            try
            {
                string strInstrument = string.Empty;
                string strSelectSql = string.Empty;

                if (cboInstrument.Text == "ALL")
                {
                    strInstrument = "%";
                }
                else
                {
                    strInstrument = cboInstrument.Text;
                }

                // Cleared before the lookups, so an instrument that allows no option types leaves
                // an empty list rather than the previous one.
                cboOptionType.Items.Clear();
                // Single quotes are doubled so the values stay inside the SQL string literals.
                strSelectSql = "select INS_STRIKE_PRICE_ALLOWED, INS_OPTION_TYPE_ALLOWED from INSTRUMENT_MASTER "
                    + " where INS_INSTRUMENT_ID like '" + strInstrument.Replace("'", "''") + "' and INS_EXCH_ID like '"
                    + cboExchange.Text.Replace("'", "''") + "' and INS_OPTION_TYPE_ALLOWED = 'Y' ";
                // Only the row count is used. At least one instrument master row that allows
                // option types for this instrument and exchange picks the first branch.
                if (clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSelectSql).Rows.Count > 0)
                {
                    if (cboInstrument.Text != "ALL")
                    {
                        strSelectSql = "select distinct OPTION_TYPE from SECURITY_EXCH_MAP "
                            + " where INSTRUMENT_NAME = '" + strInstrument.Replace("'", "''") + "'";
                    }
                    else
                    {
                        // With "ALL", option types are collected from every instrument whose name
                        // starts with OPT.
                        strSelectSql = "select distinct OPTION_TYPE from SECURITY_EXCH_MAP "
                            + " where INSTRUMENT_NAME like ('OPT%')";
                    }

                    DataTable dtblOptionType = null;
                    if (strSelectSql != string.Empty)
                    {
                        dtblOptionType = clsBALCommon.gobjclsFunction.ExecuteReaderMasters(strSelectSql);
                    }
                    if (dtblOptionType != null)
                    {
                        if (dtblOptionType.Rows.Count > 0)
                        {
                            for (int iCntr = 0; iCntr <= dtblOptionType.Rows.Count - 1; iCntr++)
                            {
                                // Option type "XX" is left out of the list, matching
                                // SetSecurityDataSent, which never copies "XX" into the combo.
                                if (dtblOptionType.Rows[iCntr]["OPTION_TYPE"].ToString() != "XX")
                                    cboOptionType.Items.Add(dtblOptionType.Rows[iCntr]["OPTION_TYPE"].ToString());
                            }
                            // Selects the first type only when something was added. An all-"XX"
                            // result leaves the combo empty and unselected.
                            if (cboOptionType.Items.Count > 0)
                                cboOptionType.SelectedIndex = 0;
                        }
                    }
                }
                else
                {
                    // cboInstrument_SelectedIndexChanged enables these fields just before calling
                    // this method, so for an instrument the master disallows, this branch disables
                    // them again.
                    cboOptionType.Enabled = false;
                    lblOptionType.Enabled = false;
                    txtStrikePrice.Enabled = false;
                    lblStrikePrice.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "PopulateOptionType", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Rebuilds cboInstrument from the returned table. With "NL", BSE leaves the list and the
        /// contract fields empty, while NSE lists every instrument except EQUITY. With "SS", only
        /// instruments that coll_FUTURES marks true are listed. An empty list makes SelectedIndex =
        /// 0 throw, which the catch logs.
        /// </summary>
        private void PopulateInstrumentTypeLotShareConverter()
        {
            try
            {
                // PopulateInstrumentLotShare gets the combo by ref and also returns the rows. The
                // branches below rebuild the combo themselves from those rows.
                object vCombo = cboInstrument;
                string strExchange = string.Empty;
                strExchange = cboExchange.Text;
                DataTable dtInstrument = clsBALCommon.gobjclsCurrencyConverter.PopulateInstrumentLotShare(ref vCombo,
                    strExchange);
                // A null or empty table leaves cboInstrument as PopulateInstrumentLotShare left
                // it.
                if (dtInstrument != null && dtInstrument.Rows.Count > 0)
                {
                    if (cboMktType.Text == "NL")
                    {
                        if (cboExchange.Text == "BSE")
                        {
                            cboInstrument.DataSource = null;
                            cboInstrument.Items.Clear();
                            txtSecurityId.Text = "";
                            txtExpiryDate.Text = "";
                            txtStrikePrice.Text = "";
                            cboOptionType.DataSource = null;
                            cboOptionType.Items.Clear();
                        }
                        else if (cboExchange.Text == "NSE")
                        {
                            cboInstrument.DataSource = null;
                            cboInstrument.Items.Clear();
                            // Column 0 of each row holds the instrument name.
                            for (int iCntr = 0; iCntr <= dtInstrument.Rows.Count - 1; iCntr++)
                            {
                                if (!dtInstrument.Rows[iCntr][0].ToString().Equals("EQUITY"))
                                    cboInstrument.Items.Add(dtInstrument.Rows[iCntr][0].ToString());
                            }
                            cboInstrument.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        cboInstrument.DataSource = null;
                        cboInstrument.Items.Clear();
                        for (int iCntr = 0; iCntr <= dtInstrument.Rows.Count - 1; iCntr++)
                        {
                            // The name is trimmed for the coll_FUTURES lookup but added to the
                            // list untrimmed.
                            if (clsBALCommon.gobjclsVariable.coll_FUTURES[dtInstrument.Rows[iCntr][0].ToString().Trim()])
                                cboInstrument.Items.Add(dtInstrument.Rows[iCntr][0].ToString());
                        }
                        cboInstrument.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "PopulateInstrumentTypeLotShareConverter", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        #endregion Open Interest Query

        #region All common functions

        /// <summary>
        /// Loads expiry dates for the instrument, narrowed to the typed security when one is
        /// entered. The combo is rebound only when dates come back, so an empty result leaves the
        /// previous list in place.
        /// </summary>
        private void PopulateExpiry()
        {
            try
            {
                DataTable dtExpiryDates;
                if (txtSecurityId.Text != "")
                {
                    // With a security id, GetExpDates is asked for that security's dates, with
                    // true as the third argument. Without one, it returns all dates for the
                    // instrument.
                    dtExpiryDates = clsBALCommon.gobjclsCurrencyConverter.GetExpDates(cboInstrument.Text,
                        txtSecurityId.Text, true);
                }
                else
                {
                    dtExpiryDates = clsBALCommon.gobjclsCurrencyConverter.GetExpDates(cboInstrument.Text, "", false);
                }

                if (dtExpiryDates.Rows.Count > 0)
                {
                    // DataSource is set first. Display and value both come from SCM_COMB_EXP, so
                    // cboExpiryDate.Text is the expiry string itself.
                    cboExpiryDate.DataSource = dtExpiryDates;
                    cboExpiryDate.DisplayMember = "SCM_COMB_EXP";
                    cboExpiryDate.ValueMember = "SCM_COMB_EXP";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "PopulateExpiry", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// "SS" is offered only in mode 2, and only with NSE derivatives or currency enabled.
        /// Selecting index 0 raises cboMktType_SelectedIndexChanged even during load.
        /// </summary>
        private void InitializeMktType()
        {
            try
            {
                // Cleared first, so the list holds exactly "NL" and, when allowed, "SS".
                cboMktType.Items.Clear();
                cboMktType.Items.Add("NL");
                if (clsVariables.giCurrConvertFlag == 2)
                {
                    if (clsVariables.gblnNSEDrv == true || clsVariables.gblnNSECdx == true)
                    {
                        cboMktType.Items.Add("SS");
                    }
                }
                cboMktType.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "InitializeMktType", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Item order is relied on. btnConvert_Click and btnGenOi_Click test SelectedIndex: 0
        /// converts from the left box to the right one, 1 goes back. SetTextFocus compares these
        /// exact strings.
        /// </summary>
        private void GetTypeofConversion()
        {
            try
            {
                // Load does not call this method in mode 3, where no items would be added.
                if (clsVariables.giCurrConvertFlag == 1)
                {
                    // Items are appended, not replaced, so the method relies on running once per
                    // form instance.
                    cboConvert.Items.Add("Dollar to Rupee");
                    cboConvert.Items.Add("Rupee to Dollar");
                }
                else if (clsVariables.giCurrConvertFlag == 2)
                {
                    cboConvert.Items.Add("Lot to Share");
                    cboConvert.Items.Add("Share to Lot");
                }
                cboConvert.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "GetTypeofConversion", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// The ratio lives on the login object. btnConvert_Click and ConversionDollarRupee write it
        /// back there, so the next window opened in the session starts from the same value.
        /// </summary>
        private void GetCurrencyRatio()
        {
            try
            {
                // The login object's ratio is shown with the default double format.
                txtRatioValue.Text = clsBALCommon.gobjclsLogin.CurrRatio.ToString();
                // If reading CurrRatio throws, neither the box nor mdblRatio changes, and the
                // catch logs the error.
                mdblRatio = clsBALCommon.gobjclsLogin.CurrRatio;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "GetCurrencyRatio", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Clears both value boxes and enables only the source box for the chosen direction.
        /// </summary>
        public void SetTextFocus()
        {
            try
            {
                // While mdblRatio is -1, both boxes keep their text and enabled state, and nothing
                // gets focus.
                if (mdblRatio != -1)
                {
                    // Index 0 of both modes lands here, which makes the left box the input.
                    if (cboConvert.Text == "Dollar to Rupee" || cboConvert.Text == "Lot to Share")
                    {
                        txtDollarValue.Text = "";
                        txtRupeeValue.Text = "";
                        txtDollarValue.Enabled = true;
                        txtRupeeValue.Enabled = false;
                        txtDollarValue.Focus();
                    }
                    else if (cboConvert.Text == "Rupee to Dollar" || cboConvert.Text == "Share to Lot")
                    {
                        // Both boxes are cleared in either direction, so any change of direction
                        // discards the last result.
                        txtDollarValue.Text = "";
                        txtRupeeValue.Text = "";
                        txtRupeeValue.Enabled = true;
                        txtDollarValue.Enabled = false;
                        if (mdblRatio != 0)
                            txtRupeeValue.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "SetTextSetFocus", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Get Last Traded Price
        /// </summary>
        public void SendMBPReq()
        {
            try
            {
                // Requires mdrSecDtls from a successful btnGetPrice_Click. The reply arrives on
                // one of the MBP handlers below, which fill txtLtp.
                INT_MBP_REQ pobjRequest = new INT_MBP_REQ();

                // The three properties are refreshed from the controls. The branches below read
                // InstrumentType and ExchID from them.
                SecName = txtSecurityId.Text;
                ExchID = cboExchange.Text;
                InstrumentType = cboInstrument.Text;
                // Any exchange other than NSE or BSE leaves ExcgId at its default.
                if (ExchID == "NSE")
                    pobjRequest.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                else if (ExchID == "BSE")
                    pobjRequest.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();

                // Every price request uses the fixed sequence number 1000, and the MBP handlers
                // below do not check it.
                pobjRequest.IntReqHeader.SeqNo = 1000;
                // Marshal.SizeOf depends only on the struct layout, so the length is correct
                // whatever the field values.
                pobjRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(pobjRequest);
                // ConvertToInt turns the login id text into the header's integer user field.
                pobjRequest.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(
                    clsBALCommon.gobjclsVariable.LoginID);
                // The user type is sent as the characters of its ToString form.
                pobjRequest.IntReqHeader.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().
                    ToCharArray();
                // Equity always goes as segment "E". Other instruments take their segment from
                // GetSegment; segments "F" and "C" use the commodity query code and the rest use
                // the derivatives one.
                if (cboInstrument.Text == "EQUITY")
                {
                    // "E" is already one character, so PadRight(1) leaves it as a one-element
                    // array.
                    pobjRequest.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else
                {
                    pobjRequest.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[
                        cboInstrument.Text.Trim()].PadRight(1).ToCharArray();
                }
                if (InstrumentType == "EQUITY")
                {
                    pobjRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.
                        EnumInternalTranscode.INT_EQU_MBP_QUERY);
                    // Equity is keyed by SEM_SMST_SECURITY_ID and other instruments by
                    // SEM_EXCH_SECURITY_ID. Both are padded to the fixed 30-character field.
                    pobjRequest.SecurityId = mdrSecDtls["SEM_SMST_SECURITY_ID"].ToString().PadRight(30).ToCharArray();
                }
                else
                {
                    // When InstrumentType is not a GetSegment key, InternalTransCode keeps its
                    // default and only the security id is set.
                    if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(InstrumentType))
                    {
                        if (clsBALCommon.gobjclsVariable.GetSegment[InstrumentType] == "F" || clsBALCommon.
                            gobjclsVariable.GetSegment[InstrumentType] == "C")
                        {
                            pobjRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.
                                EnumInternalTranscode.INT_CMD_MBP_QUERY);
                        }
                        else
                        {
                            pobjRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.
                                EnumInternalTranscode.INT_DRV_MBP_QUERY);
                        }
                    }
                    pobjRequest.SecurityId = mdrSecDtls["SEM_EXCH_SECURITY_ID"].ToString().PadRight(30).ToCharArray();
                }
                // The market type is always "NL", the only type mode 1 offers.
                pobjRequest.MktType = "NL".PadRight(5).ToCharArray();
                // Twiddle runs after every field is set and before RawSerialize, which copies the
                // struct as it then stands.
                pobjRequest.Twiddle();
                // RawSerialize turns the struct into bytes, and the MDI's SendDataToOrs sends
                // those bytes.
                byte[] bytStrcut = clsBALCommon.RawSerialize(pobjRequest);
                clsMain.gobjFrmMdi.SendDataToOrs(bytStrcut);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "PopulateMBPDataReq", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Raised on the socket thread. Invoke runs the same method on the UI thread, and the early
        /// return keeps the body from running twice. The other three MBP handlers follow the same
        /// steps with their own structs.
        /// </summary>
        private void mobjSocket_TC_INT_DRV_MBP_RESP(byte[] pRelayDataReceived)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new PopulateMBPResp(mobjSocket_TC_INT_DRV_MBP_RESP), new object[] { pRelayDataReceived });
                    return;
                }

                // The new instance only supplies the target type. The next line replaces its value
                // with the converted bytes.
                INT_MBP_RESP pobjResponse = new INT_MBP_RESP();
                pobjResponse = (INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, pobjResponse.GetType());
                // twiddle is called before any field is read, so ErrorId and LastTradedPrice are
                // used in their converted form.
                pobjResponse.twiddle();
                // On an error, Get Price is re-enabled so the user can retry. Convert is enabled
                // only once a price has arrived.
                if (pobjResponse.IntRespHeader.ErrorId != 0)
                {
                    lblErrorMsg.Text = "Data Not Available";
                    btnGetPrice.Enabled = true;
                    return;
                }

                // btnConvert_Click later parses this text with ConvertToDouble and divides the
                // rupee value by it.
                txtLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(pobjResponse.LastTradedPrice.ToString(), 2);
                // Convert is enabled here and in the two snapshot methods. The error path above
                // leaves it as it was.
                btnConvert.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConverter", "mobjSocket_TC_INT_DRV_MBP_RESP", ex, String.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED,
                    String.Empty, clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Equity reply. It follows the same steps as the derivatives handler, using INT_MBP_RESP.
        /// </summary>
        private void mobjSocket_TC_INT_EQU_MBP_RESP(byte[] pRelayDataReceived)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new PopulateMBPResp(mobjSocket_TC_INT_EQU_MBP_RESP), new object[] { pRelayDataReceived });
                    return;
                }

                INT_MBP_RESP pobjResponse = new INT_MBP_RESP();
                pobjResponse = (INT_MBP_RESP)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived, pobjResponse.GetType());
                pobjResponse.twiddle();

                if (pobjResponse.IntRespHeader.ErrorId != 0)
                {
                    lblErrorMsg.Text = "Data Not Available";
                    btnGetPrice.Enabled = true;
                    return;
                }

                txtLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(pobjResponse.LastTradedPrice.ToString(), 2);
                btnConvert.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConverter", "mobjSocket_TC_INT_EQU_MBP_RESP", ex, String.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED,
                    String.Empty, clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Derivatives reply in the NEW layout. It reads the same ErrorId and LastTradedPrice
        /// fields from INT_MBP_RESP_NEW.
        /// </summary>
        private void mobjSocket_TC_INT_DRV_MBP_RESP_NEW(byte[] pRelayDataReceived)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new PopulateMBPResp(mobjSocket_TC_INT_DRV_MBP_RESP_NEW), new object[] { pRelayDataReceived });
                    return;
                }

                // The instance only supplies the type for ConvertByteTOStructure.
                INT_MBP_RESP_NEW pobjResponse = new INT_MBP_RESP_NEW();

                pobjResponse = (INT_MBP_RESP_NEW)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived,
                    pobjResponse.GetType());
                pobjResponse.twiddle();
                if (pobjResponse.IntRespHeader.ErrorId != 0)
                {
                    lblErrorMsg.Text = "Data Not Available";
                    btnGetPrice.Enabled = true;
                    return;
                }

                txtLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(pobjResponse.LastTradedPrice.ToString(), 2);
                btnConvert.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConverter", "mobjSocket_TC_INT_DRV_MBP_RESP_NEW", ex, String.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED,
                    String.Empty, clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Equity reply in the NEW layout. Its steps match mobjSocket_TC_INT_DRV_MBP_RESP_NEW.
        /// </summary>
        private void mobjSocket_TC_INT_EQU_MBP_RESP_NEW(byte[] pRelayDataReceived)
        {
            try
            {
                if (InvokeRequired)
                {
                    Invoke(new PopulateMBPResp(mobjSocket_TC_INT_EQU_MBP_RESP_NEW), new object[] { pRelayDataReceived });
                    return;
                }

                INT_MBP_RESP_NEW pobjResponse = new INT_MBP_RESP_NEW();
                pobjResponse = (INT_MBP_RESP_NEW)clsBALCommon.ConvertByteTOStructure(pRelayDataReceived,
                    pobjResponse.GetType());
                pobjResponse.twiddle();
                if (pobjResponse.IntRespHeader.ErrorId != 0)
                {
                    lblErrorMsg.Text = "Data Not Available";
                    btnGetPrice.Enabled = true;
                    return;
                }

                txtLtp.Text = clsBALCommon.gobjclsFunction.Moneyformat(pobjResponse.LastTradedPrice.ToString(), 2);
                btnConvert.Enabled = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConverter", "mobjSocket_TC_INT_EQU_MBP_RESP_NEW", ex, String.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED,
                    String.Empty, clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// The labels are reset to their captions before values are appended, so repeated queries
        /// do not pile up text.
        /// </summary>
        private void mobjSocket_TC_INT_DRV_OPEN_INTEREST_RESP_Received(byte[] pRelayDataReceived)
        {
            // The switch to the UI thread happens before the try, so this method's catch covers
            // only the parsing and the label updates below.
            if (InvokeRequired)
            {
                Invoke(new DelegateForCrossThrading(
                    mobjSocket_TC_INT_DRV_OPEN_INTEREST_RESP_Received), new object[] { pRelayDataReceived });
                return;
            }

            // Declared outside the try so the catch can log the struct.
            INT_DRV_OPEN_INTEREST_RESP pobjResponse = new INT_DRV_OPEN_INTEREST_RESP();
            try
            {
                // StructureFactory builds the struct from the bytes, typed by its generic argument
                // rather than by GetType.
                pobjResponse = StructureFactory<INT_DRV_OPEN_INTEREST_RESP>.GetStructure(pRelayDataReceived);
                pobjResponse.Twiddle();
                // Both values are read before the error check, so the 98 and 99 branches can still
                // show one of them.
                double dblPreOpen = pobjResponse.YesterOpenInterest;
                double dblCurOpen = pobjResponse.CurrentOpenInterest;

                lblOpenInterest.Text = clsBALCommon.gobjclsFunction.GetResourceString(
                    "frmCurrencyConverter_lblOpenInterest");
                lblCurrentInterest.Text = clsBALCommon.gobjclsFunction.GetResourceString(
                    "frmCurrencyConverter_lblCurrentInterest");
                lblDifference.Text = clsBALCommon.gobjclsFunction.GetResourceString(
                    "frmCurrencyConverter_lblDifference");
                if (pobjResponse.IntRespHeader.ErrorId == 0)
                {
                    // Values are appended with the default double format, so an open interest of
                    // 2000 shows as "2000".
                    lblOpenInterest.Text += dblPreOpen.ToString();
                    lblCurrentInterest.Text += dblCurOpen.ToString();
                    // A zero on either side shows "NA"; a zero previous value would otherwise
                    // divide by zero.
                    if (dblPreOpen == 0 || dblCurOpen == 0)
                    {
                        lblDifference.Text += "NA";
                    }
                    else
                    {
                        // Percentage change from the previous value. For example, previous 2,000
                        // and current 2,500 give (2,500 − 2,000) × 100 / 2,000 = 25.00.
                        dblPreOpen = (dblCurOpen - dblPreOpen) * 100 / dblPreOpen;
                        lblDifference.Text += clsBALCommon.gobjclsFunction.Moneyformat(dblPreOpen.ToString(), 2);
                    }
                }
                else
                {
                    // Error ids 98 and 99 still carry one side of the data, which is shown
                    // alongside the message.
                    if (pobjResponse.IntRespHeader.ErrorId == 5)
                    {
                        lblErrorMsg.Text = "No data available.";
                    }
                    else if (pobjResponse.IntRespHeader.ErrorId == 100)
                    {
                        lblErrorMsg.Text = "Segment error.";
                    }
                    else if (pobjResponse.IntRespHeader.ErrorId == 98)
                    {
                        lblErrorMsg.Text = "No data for current Open Interest.";
                        lblOpenInterest.Text += dblPreOpen.ToString();
                    }
                    else if (pobjResponse.IntRespHeader.ErrorId == 99)
                    {
                        lblErrorMsg.Text = "No data for current Open Interest.";
                        lblCurrentInterest.Text += dblCurOpen.ToString();
                    }
                    else if (pobjResponse.IntRespHeader.ErrorId == -1)
                    {
                        // ErrorId -1 is reported as an SQL error. Any code not listed here shows
                        // "Invalid Error Id."
                        lblErrorMsg.Text = "SQL error.";
                    }
                    else
                    {
                        lblErrorMsg.Text = "Invalid Error Id.";
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConverter", this.Name + "mobjSocket_TC_INT_DRV_OPEN_INTEREST_RESP_Received", ex,
                    clsBALCommon.gobjclsFunction.StructureToString(pobjResponse),
                    clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED,
                    string.Empty, clsConstantsEnums.EnumRequestType.REDI_INT_REQ);
            }
        }

        /// <summary>
        /// Validates the contract, loads its market lot and asks for its price. Get Price stays
        /// disabled until a failed response or a change of security id re-enables it.
        /// </summary>
        private void btnGetPrice_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                bool blnValidByt = false;
                string strRejCode = string.Empty;
                DateTime dtDate;
                // An unparsable expiry leaves DateTime.MinValue, which is passed on as
                // "01/01/0001".
                DateTime.TryParse(txtExpiryDate.Text.ToString(), out dtDate);

                // Sent as two-digit day, two-digit month, then the year, separated by slashes.
                string strDate = dtDate.Day.ToString("00") + "/" + dtDate.Month.ToString("00") + "/" +
                    dtDate.Year.ToString();

                // The first argument is empty and the quantity is 0. The returned row is stored
                // even when validation fails, replacing any earlier one.
                mdrSecDtls = clsBALCommon.gobjclsValidation.ValidateSecurity(
                    "", cboExchange.Text.ToString(), txtSecurityId.Text.ToString(),
                    cboInstrument.Text.ToString(), strDate, cboOptionType.Text.ToString(),
                    clsBALCommon.gobjclsFunction.ConvertToDouble(
                        txtStrikePrice.Text), 0, out blnValidByt, out strRejCode);

                if (!blnValidByt)
                {
                    // The rejection code from validation is shown as it is, and Get Price stays
                    // usable for another try.
                    lblErrorMsg.Text = strRejCode;
                    btnGetPrice.Enabled = true;
                    return;
                }
                // The lot shown here is the one btnGenOi_Click checks the quantity against.
                mintLotSize = clsBALCommon.gobjclsFunction.ConvertToInt(mdrSecDtls["MKT_LOT"].ToString());
                txtNormalLot.Text = mintLotSize.ToString();
                // The request is sent only after the lot box is filled, so the lot stays visible
                // even if no price comes back.
                SendMBPReq();
                btnGetPrice.Enabled = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConverter", "btnGetPrice_Click", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        private void cboConvert_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            // Every change of direction clears both value boxes through SetTextFocus, so a
            // half-finished conversion is discarded.
            SetTextFocus();
        }

        /// <summary>
        /// Shorthand on the quantity box. T, L and M append three, five and six zeros, so "3"
        /// followed by L gives "300000". Only text that parses as a non-zero int is expanded;
        /// "2.5", or anything above int.MaxValue, parses to 0 and is left alone. Text set from code
        /// is not cut to MaxLength.
        /// </summary>
        private void txtQty_KeyDown(object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            try
            {
                // The decimal key only shows the message; this handler does not block it.
                if (eventArgs.KeyCode == Keys.Decimal)
                {
                    lblErrorMsg.Text = "Quantity is not a proper lot";
                }
                // Text of exactly "0" is never expanded. TryParse below also gives 0 for empty
                // text, so an empty box is left alone too.
                if (txtQty.Text != "0")
                {
                    int value;
                    int.TryParse(txtQty.Text, out value);
                    if (value != 0)
                    {
                        switch (eventArgs.KeyCode)
                        {
                            case Keys.L:
                                // Example: "12" followed by L becomes "1200000".
                                txtQty.Text = txtQty.Text + "00000";
                                // Puts the caret after the last digit.
                                txtQty.Select(txtQty.Text.Length, txtQty.Text.Length);
                                break;

                            case Keys.M:
                                // Example: "4" followed by M becomes "4000000".
                                txtQty.Text = txtQty.Text + "000000";
                                txtQty.Select(txtQty.Text.Length, txtQty.Text.Length);
                                break;

                            case Keys.T:
                                // Example: "25" followed by T becomes "25000".
                                txtQty.Text = txtQty.Text + "000";
                                txtQty.Select(txtQty.Text.Length, txtQty.Text.Length);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "txtQty_KeyDown", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        private void txtSecurityId_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            try
            {
                // The down arrow opens the security list, except with "SS", where it reloads the
                // expiry dates. F7 always opens the list.
                switch (eventArgs.KeyCode)
                {
                    case Keys.Down:
                        if (cboMktType.Text != "SS")
                        {
                            ShowSecurityList();
                        }
                        else
                        {
                            PopulateExpiry();
                        }
                        break;

                    case Keys.F7:
                        ShowSecurityList();
                        break;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "txtSecurityId_KeyDown", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        private void txtSecurityId_MouseDoubleClick(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
        {
            // Double-clicking the security box opens the same list as the down arrow or F7.
            ShowSecurityList();
        }

        /// <summary>
        /// The list window is one shared instance on the MDI. Every call adds SetSecurityDataSent,
        /// and that handler removes itself after a pick, so each pick reaches this form once. The
        /// filters are copied from this form each time.
        /// </summary>
        private void ShowSecurityList()
        {
            try
            {
                // The list window is created once and kept on the MDI. Later calls reuse it.
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    // Owned by the MDI, so it stays in front of its owner.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.SEC_SEARCH;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent +=
                        new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    // The filters are copied before Show, so the list opens with this form's
                    // exchange, symbol and instrument.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    }
                    // Show is modeless, so this method returns before any pick is made. The result
                    // arrives later through SetSecurityDataSent.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    // The event form type is set again on reuse, so a pick raised for this call is
                    // recognised in SetSecurityDataSent.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.SEC_SEARCH;
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent +=
                        new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSecurityId.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstrument.Text.ToString();
                    }
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    // An existing window is reloaded with the new filters.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG, "frmCurrencyConvert",
                    "ShowSecurityList", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Copies the picked contract into the fields and loads its market lot. Setting
        /// txtSecurityId raises txtSecurityId_TextChanged, which in mode 2 clears the ratio box.
        /// PopulateRatioValue must therefore run after the security id is set.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // Only picks made for a security search are taken.
                if (penumForm == clsConstantsEnums.EnumForms.SEC_SEARCH &&
                    clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                {
                    if (cboInstrument.Text.ToString() != "EQUITY")
                    {
                        // Set before the security id. A changed exchange can cascade through the
                        // instrument list into cboInstrument_SelectedIndexChanged, which clears
                        // txtSecurityId.
                        cboExchange.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                        txtSecurityId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                        if (cboMktType.Text == "SS")
                        {
                            cboExpiryDate.DataSource = null;
                            cboExpiryDate.Items.Clear();
                            // For "SS" the combo is unbound and holds only the picked expiry.
                            cboExpiryDate.Items.Add(clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString());
                            cboExpiryDate.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();
                        }
                        else if (cboMktType.Text == "NL")
                        {
                            // For "NL" the picked expiry goes into the read-only masked box.
                            txtExpiryDate.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();
                        }
                        // A strike of "-0.01" from the list is shown as 0.
                        if (clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice != "-0.01")
                        {
                            txtStrikePrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice;
                        }
                        else
                        {
                            txtStrikePrice.Text = "0";
                        }
                        if (clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType != "XX")
                        {
                            // An option type of "XX" leaves the combo as it was.
                            cboOptionType.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
                        }

                        //populate drop down ratio
                        PopulateRatioValue(clsMain.gobjFrmMdi.gobjfrmSecurityList.ExchSecId, cboInstrument.Text.Trim());
                    }
                    else if (cboInstrument.Text.ToString() == "EQUITY")
                    {
                        // For equity, only the symbol is taken. Exchange, expiry, strike and ratio
                        // stay as they were.
                        txtSecurityId.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;
                    }
                    // Values converted for the earlier contract no longer apply.
                    txtDollarValue.Text = "";
                    txtRupeeValue.Text = "";
                    // Removed after use, so a later pick reaches this form only if
                    // ShowSecurityList adds the handler again.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -=
                        new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "SetSecurityDataSent", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Mode 2 only. The ratio box gets MULTIPLIER_FACTOR from the first row for segment "F",
        /// and MKT_LOT for other segments. An empty result leaves the box unchanged.
        /// </summary>
        private void PopulateRatioValue(string SecId, string instrument)
        {
            try
            {
                // The lookup runs in every mode, but only mode 2 uses its result.
                DataTable dtLotSize = clsBALCommon.gobjclsCurrencyConverter.GetMarketLotQueryResult(SecId, instrument);
                if (clsVariables.giCurrConvertFlag == 2 && dtLotSize.Rows.Count > 0)
                {
                    // GetSegment is indexed with the trimmed text of the instrument combo, not
                    // with the instrument parameter.
                    if (clsBALCommon.gobjclsVariable.GetSegment[cboInstrument.Text.Trim()] == "F")
                    {
                        if (dtLotSize.Rows[0]["MULTIPLIER_FACTOR"].ToString() != null)
                        {
                            // The text is trimmed so later ConvertToDouble calls read the number
                            // without padding.
                            txtRatioValue.Text = dtLotSize.Rows[0]["MULTIPLIER_FACTOR"].ToString().Trim();
                        }
                    }
                    else
                    {
                        if (dtLotSize.Rows[0]["MKT_LOT"].ToString() != null)
                        {
                            txtRatioValue.Text = dtLotSize.Rows[0]["MKT_LOT"].ToString().Trim();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConverter", "PopulateTextRatioValue", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED,
                    string.Empty, clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// "NL" takes its expiry from the read-only masked box filled by the security list; "SS"
        /// uses the expiry combo. In mode 2 the exchange is refilled, which cascades into an
        /// instrument list filtered for the new market type.
        /// </summary>
        private void cboMktType_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                if (cboMktType.Text == "NL")
                {
                    // For "NL" the masked box is shown but disabled. Its content comes only from
                    // the security list or from snapshots.
                    cboExpiryDate.Visible = false;
                    cboExpiryDate.Enabled = false;
                    txtExpiryDate.Visible = true;
                    txtExpiryDate.Enabled = false;
                    lblExpDate.Enabled = false;
                    if (clsVariables.giCurrConvertFlag == 2)
                    {
                        PopulateDataLotShareConverter();
                    }
                }
                else if (cboMktType.Text == "SS")
                {
                    // Text is cleared before the exchange refill and the expiry reload, so an old
                    // expiry is not kept.
                    cboExpiryDate.Text = "";
                    cboExpiryDate.Visible = true;
                    cboExpiryDate.Enabled = true;
                    txtExpiryDate.Visible = false;
                    if (clsVariables.giCurrConvertFlag == 2)
                    {
                        PopulateDataLotShareConverter();
                    }
                    // Expiry dates need a chosen exchange.
                    if (cboExchange.Text != "")
                        PopulateExpiry();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "cboMktType_SelectedIndexChanged", ex, "",
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        #endregion All common functions

        /// <summary>
        /// Validates the contract and quantity, passes a snapshot to the order entry window, then
        /// closes this one. Acts only in modes 1 and 2 with gstrAFI.
        /// </summary>
        private void btnGenOi_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                // The snapshot is filled field by field below. Fields on branches that are not
                // taken keep their defaults.
                CurrConverterOISnapShot pQueryOISnapShot = new CurrConverterOISnapShot();
                string strToken = string.Empty;
                string strInstrument = string.Empty;
                string strExpDate = string.Empty;
                if (clsVariables.giCurrConvertFlag == 1 || clsVariables.giCurrConvertFlag == 2)
                {
                    if (clsVariables.gstrAFI == true)
                    {
                        // strToken is used only for the non-empty tests in the lot validation
                        // branches.
                        strToken = txtSecurityId.Text;
                        strInstrument = cboInstrument.Text;
                        DateTime dtExp;
                        // Both expiry sources are normalised to dd/MM/yyyy; unparsable text
                        // becomes "01/01/0001".
                        if (cboMktType.Text != "SS")
                        {
                            strExpDate = txtExpiryDate.Text;
                            DateTime.TryParse(strExpDate, out dtExp);
                            strExpDate = dtExp.Day.ToString("00") + "/" + dtExp.Month.ToString("00") + "/" +
                                dtExp.Year.ToString("0000");
                        }
                        else
                        {
                            strExpDate = cboExpiryDate.Text;
                            DateTime.TryParse(strExpDate, out dtExp);
                            // The year is padded to four digits here, while btnGetPrice_Click
                            // prints it without padding.
                            strExpDate = dtExp.Day.ToString("00") + "/" + dtExp.Month.ToString("00") + "/" +
                                dtExp.Year.ToString("0000");
                        }

                        #region MKTLOT validation
                        DataRow drLotSize;
                        DataTable dtLotSize;
                        //validate Instrument Type
                        if (strInstrument == "EQUITY")
                        {
                            //validate security id
                            drLotSize = clsBALCommon.gobjclsCurrencyConverter.GetCurrConGenOI(cboInstrument.Text,
                                txtSecurityId.Text, cboExchange.Text);

                            // A null row means no match. The user sees "Invalid Security", and
                            // nothing is handed to order entry.
                            if (drLotSize != null)
                            {
                                mintLotSize = clsBALCommon.gobjclsFunction.ConvertToInt(drLotSize["MKT_LOT"]
                                    .ToString());
                            }
                            else
                            {
                                lblErrorMsg.Text = "Invalid Security";
                                if (txtSecurityId.Visible)
                                    txtSecurityId.Focus();
                                return;
                            }
                        }
                        else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[strInstrument.Trim()] && strToken != "" &&
                            cboOptionType.Text != "")
                        {
                            // Reached for an option that has a security id and an option type. The
                            // lookup uses the normalised expiry, not the strike or the option
                            // type.
                            drLotSize = clsBALCommon.gobjclsCurrencyConverter.GetSecExchMapGenOI(cboInstrument.Text,
                                txtSecurityId.Text, strExpDate, cboExchange.Text);

                            if (drLotSize != null)
                            {
                                mintLotSize = clsBALCommon.gobjclsFunction.ConvertToInt(drLotSize["MKT_LOT"]
                                    .ToString());
                            }
                            else
                            {
                                lblErrorMsg.Text = "Invalid Security";
                                if (txtSecurityId.Visible)
                                    txtSecurityId.Focus();
                                return;
                            }
                        }
                        else if (clsBALCommon.gobjclsVariable.coll_FUTURES[strInstrument.Trim()] && strToken != "" &&
                            strExpDate != "")
                        {
                            //condition for Future Normal validation
                            if (cboMktType.Text == "NL")
                            {
                                //validate combination of token and expiry date
                                drLotSize = clsBALCommon.gobjclsCurrencyConverter.GetSecExchMapGenOI(cboInstrument.Text,
                                    txtSecurityId.Text, strExpDate, cboExchange.Text);

                                // Futures under "NL" are matched by token and expiry. A null row
                                // stops the hand-off.
                                if (drLotSize != null)
                                {
                                    mintLotSize = clsBALCommon.gobjclsFunction.ConvertToInt(drLotSize["MKT_LOT"]
                                        .ToString());
                                }
                                else
                                {
                                    lblErrorMsg.Text = "Invalid Security";
                                    if (txtSecurityId.Visible)
                                        txtSecurityId.Focus();
                                    return;
                                }
                            }
                            //condition for spread Calender and Standard Spread
                            else if (cboMktType.Text == "SS")
                            {
                                //validate Combination of Security 1, Security 2 and Expiry Date
                                dtLotSize = clsBALCommon.gobjclsCurrencyConverter.GetMarketLotQueryResultSS(
                                    cboInstrument.Text, txtSecurityId.Text, cboExpiryDate.Text);
                                // A null table skips the lot update with no message. Only an empty
                                // table is refused.
                                if (dtLotSize != null)
                                {
                                    if (dtLotSize.Rows.Count > 0)
                                    {
                                        drLotSize = dtLotSize.Rows[0];
                                        // The spread lot comes from SCM_MINIMUM_LOTQTY1 in the
                                        // first row.
                                        mintLotSize = clsBALCommon.gobjclsFunction.ConvertToInt(
                                            drLotSize["SCM_MINIMUM_LOTQTY1"].ToString());
                                    }
                                    else
                                    {
                                        lblErrorMsg.Text = "Invalid Security";
                                        if (txtSecurityId.Visible)
                                            txtSecurityId.Focus();
                                        return;
                                    }
                                }
                            }
                        }
                        #endregion MKTLOT validation

                        // Mode 2 also needs the source box for the chosen direction filled.
                        if (clsVariables.giCurrConvertFlag == 2)
                        {
                            //Condition 1: Lot to Share for DOllar
                            if (cboConvert.SelectedIndex == 0)
                            {
                                // Only empty text is refused here. A value of 0 is caught only in
                                // btnConvert_Click.
                                if (txtDollarValue.Text == string.Empty)
                                {
                                    lblErrorMsg.Text = "Enter the no of Lots";
                                    txtRupeeValue.Text = "";
                                    txtDollarValue.Focus();
                                    return;
                                }
                            }
                            //Condition 2: Share to LOt for Rupee
                            else if (cboConvert.SelectedIndex == 1)
                            {
                                if (txtRupeeValue.Text == string.Empty)
                                {
                                    lblErrorMsg.Text = "Enter the no of Shares";
                                    txtDollarValue.Text = "";
                                    txtRupeeValue.Focus();
                                    return;
                                }
                            }
                        }

                        // Quantity must be a non-empty, non-zero multiple of the lot shown in
                        // txtNormalLot. That box is what is read here, not mintLotSize. Example:
                        // with a lot of 50, a quantity of 175 leaves 25 and is refused; 150
                        // passes.
                        if (txtQty.Text == "0" || txtQty.Text == string.Empty)
                        {
                            lblErrorMsg.Text = "Qty should be greater than Zero";
                            return;
                        }
                        // An empty or zero lot box refuses the order. This also keeps the modulo
                        // below from dividing by zero.
                        if (txtNormalLot.Text == string.Empty || txtNormalLot.Text == "0")
                        {
                            lblErrorMsg.Text = "Quantity is not a proper Lot";
                            return;
                        }
                        // The lot box is filled by btnGetPrice_Click, by
                        // txtSecurityId_TextChanged, or in mode 2 by btnConvert_Click.
                        if (clsBALCommon.gobjclsFunction.ConvertToInt(txtQty.Text)
                            % clsBALCommon.gobjclsFunction.ConvertToInt(txtNormalLot.Text) != 0)
                        {
                            lblErrorMsg.Text = "Quantity is not a proper Lot";
                            return;
                        }

                        // Condition to avoid Open Interest Functionality When Normal Order Window is opened already
                        if (clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction != null &&
                            clsMain.gobjFrmMdi.gobjfrmNewOrderInstruction.Visible)
                        {
                            // Returns silently, with no message, while a new order window is open
                            // and visible. This form stays open.
                            return;
                        }
                        // Set before ShowNewOIInstructionCurrConverter, so the value is already in
                        // place when that call runs.
                        clsBALCommon.gobjclsVariable.OIValues = clsConstantsEnums.EnumOIValues.CURR_CONVERTOR;

                        // The market type and exchange go into the snapshot as displayed.
                        pQueryOISnapShot.MkType = cboMktType.Text;
                        pQueryOISnapShot.ExchId = cboExchange.Text;

                        // Only the first letter of the buy/sell text is used. An empty text makes
                        // Substring throw; the catch logs it and the order window does not open.
                        if (cboBuySell.Text.Substring(0, 1) == "B")
                            pQueryOISnapShot.BuySell = "B";
                        else if (cboBuySell.Text.Substring(0, 1) == "S")
                            pQueryOISnapShot.BuySell = "S";

                        pQueryOISnapShot.Instrument = cboInstrument.Text;

                        if (cboInstrument.Text == "EQUITY")
                        {
                            // Equity carries a security id only when an equity segment is enabled;
                            // otherwise SecId stays unset.
                            if (clsVariables.gblnNSE == true || clsVariables.gblnBSE == true)
                                pQueryOISnapShot.SecId = txtSecurityId.Text;
                        }
                        if (cboInstrument.Text != "EQUITY")
                        {
                            // Non-equity details are passed only when an NSE or BSE derivatives
                            // segment is enabled.
                            if (clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true)
                            {
                                pQueryOISnapShot.Instrument = cboInstrument.Text;
                                pQueryOISnapShot.SecId = txtSecurityId.Text;

                                if (cboMktType.Text == "NL")
                                {
                                    // "NL" passes the masked box text trimmed, not the dd/MM/yyyy
                                    // form built above.
                                    pQueryOISnapShot.OIExpDate1 = txtExpiryDate.Text.Trim();
                                    pQueryOISnapShot.OIExpDate2 = string.Empty;
                                }
                                else if (cboMktType.Text == "SS")
                                {
                                    // A spread needs both leg expiries. The first is passed as
                                    // returned, and the second is reformatted to dd-MMM-yyyy.
                                    DataTable lDtInst = clsBALCommon.gobjclsFunction.getExpiryDatesForSpread(
                                        txtSecurityId.Text,
                                        cboInstrument.Text,
                                        cboExpiryDate.Text, true);

                                    if (lDtInst != null && lDtInst.Rows.Count > 0)
                                    {
                                        pQueryOISnapShot.OIExpDate1 = lDtInst.Rows[0][0].ToString();
                                        pQueryOISnapShot.OIExpDate2 = Convert.ToDateTime(lDtInst.Rows[0][1].ToString())
                                            .ToString("dd-MMM-yyyy").ToString();
                                    }
                                }
                                // Strike and option type are passed only for instruments that
                                // coll_OPTIONS marks true.
                                if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text.Trim()])
                                {
                                    pQueryOISnapShot.StrikePrice = txtStrikePrice.Text == string.Empty
                                        ? ""
                                        : txtStrikePrice.Text;
                                    pQueryOISnapShot.OptType = cboOptionType.Text;
                                }
                            }
                        }
                        // The quantity goes on as typed; the checks above have already required it
                        // to be a lot multiple.
                        pQueryOISnapShot.Quatity = txtQty.Text;
                        // The MDI opens order entry with this snapshot.
                        clsMain.gobjFrmMdi.ShowNewOIInstructionCurrConverter(pQueryOISnapShot);
                        // Closes only after the order entry window has the snapshot.
                        UnloadForm();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "btnGenOi_Click", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// In mode 3 the button reads "Show": it validates the contract and sends the open interest
        /// query with the security id returned. In other modes the first press enters ratio edit
        /// and the second cancels it, restoring the last applied ratio. Apply is handled in
        /// ConversionDollarRupee.
        /// </summary>
        private void btnEditRatio_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                if (clsVariables.giCurrConvertFlag == 3)
                {
                    //validate the details
                    string strSecId = string.Empty;
                    // ValidateSecurity returns the id to query through strSecId. The expiry comes
                    // from txtExpiryDate, because mode 3 offers only "NL".
                    if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSecurityId.Text.Trim(), cboInstrument.Text,
                        txtExpiryDate.Text, cboOptionType.Text, txtStrikePrice.Text.Trim(), cboExchange.Text, ref strSecId))
                    {
                        // The message depends on whether a security id was entered at all.
                        if (txtSecurityId.Text.Trim() == string.Empty)
                            lblErrorMsg.Text = "Select a valid Contract";
                        else
                            lblErrorMsg.Text = "Invalid Contract descriptor";
                        txtSecurityId.Focus();
                        return;
                    }

                    // The captions are reset now, so old values disappear before the reply
                    // arrives. The reply handler resets them again.
                    lblOpenInterest.Text = clsBALCommon.gobjclsFunction.GetResourceString(
                        "frmCurrencyConverter_lblOpenInterest");
                    lblCurrentInterest.Text = clsBALCommon.gobjclsFunction.GetResourceString(
                        "frmCurrencyConverter_lblCurrentInterest");
                    lblDifference.Text = clsBALCommon.gobjclsFunction.GetResourceString(
                        "frmCurrencyConverter_lblDifference");
                    sendOpenInterestQueryReq(strSecId);
                }
                else
                {
                    // The ratio box is enabled on both presses, and the cancel branch below
                    // disables it again.
                    if (txtRatioValue.Enabled == false)
                        txtRatioValue.Enabled = true;
                    if (mboolEditflg == false)
                    {
                        // Entering edit clears and locks both value boxes and the direction, so
                        // only the ratio can change.
                        txtDollarValue.Text = "";
                        txtRupeeValue.Text = "";
                        txtDollarValue.Enabled = false;
                        txtRupeeValue.Enabled = false;
                        cboConvert.Enabled = false;
                        txtRatioValue.Enabled = true;
                        txtRatioValue.Focus();
                        btnConvert.Text = "Apply";
                        btnEditRatio.Text = "Cancel";
                        mboolEditflg = true;
                    }
                    else
                    {
                        // Cancel enables both value boxes, then SetTextFocus disables the one the
                        // current direction does not use.
                        txtDollarValue.Enabled = true;
                        txtRupeeValue.Enabled = true;
                        cboConvert.Enabled = true;
                        txtRatioValue.Text = mdblRatio.ToString();
                        txtRatioValue.Enabled = false;
                        mboolEditflg = false;
                        btnConvert.Text = "Convert";
                        btnEditRatio.Text = "Edit Ratio";
                        SetTextFocus();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "btnEditRatio_Click", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Uses sequence number 0 and a 12-character security id field, unlike the price request.
        /// </summary>
        private void sendOpenInterestQueryReq(String token)
        {
            try
            {
                SEC_HEADER_REQ pobjRequest = new SEC_HEADER_REQ();
                //Send Request
                pobjRequest.IntReqHeader.ExcgId = cboExchange.Text.PadRight(6).ToCharArray();
                // The segment always comes from GetSegment for the trimmed instrument. There is no
                // separate equity case as in SendMBPReq.
                pobjRequest.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[
                    cboInstrument.Text.Trim()].PadRight(1).ToCharArray();
                pobjRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.
                    EnumInternalTranscode.INT_DRV_OPEN_INTEREST_REQ);
                // The length comes from the SEC_HEADER_REQ layout.
                pobjRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(pobjRequest);
                // Convert.ToInt32 throws on a non-numeric login id; the catch logs it and nothing
                // is sent.
                pobjRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                pobjRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType)
                    .ToCharArray();
                pobjRequest.IntReqHeader.SeqNo = 0;
                // PadRight never shortens a string, so an id longer than 12 characters keeps its
                // full length.
                pobjRequest.c_SecurityId = token.PadRight(12).ToCharArray();
                // As in SendMBPReq, Twiddle runs after every field is set and before RawSerialize.
                pobjRequest.Twiddle();
                byte[] bytStrcut = clsBALCommon.RawSerialize(pobjRequest);
                clsMain.gobjFrmMdi.SendDataToOrs(bytStrcut);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "sendOpenInterestQueryReq", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Mode 1 converts currency, then derives a lot-rounded share quantity from the rupee value
        /// and the last traded price. Mode 2 converts between lots and shares.
        /// </summary>
        private void btnConvert_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                double dblRatio = 0;
                double dblDollarVal;
                double dblRupeeVal;
                if (clsVariables.giCurrConvertFlag == 1)
                {
                    // In edit mode, ConversionDollarRupee applies the ratio and returns true, so
                    // the steps below also run after Apply.
                    if (ConversionDollarRupee() == false)
                        return;

                    // These steps end edit mode after Apply, and they leave the state unchanged
                    // after a plain convert.
                    cboConvert.Enabled = true;
                    dblRatio = clsBALCommon.gobjclsFunction.ConvertToDouble(txtRatioValue.Text);
                    // The ratio in the box becomes the session ratio on every convert, not only
                    // after Apply.
                    clsBALCommon.gobjclsLogin.CurrRatio = dblRatio;
                    txtRatioValue.Enabled = false;
                    mboolEditflg = false;
                    // The quantity is cleared before it is derived again, so a missing price
                    // leaves it empty.
                    txtQty.Text = "";

                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text) == 0)
                    {
                        txtQty.Text = "";
                    }
                    else
                    {
                        double lblRupeesValues = clsBALCommon.gobjclsFunction.ConvertToDouble(txtRupeeValue.Text);
                        double lblLtpValues = clsBALCommon.gobjclsFunction.ConvertToDouble(txtLtp.Text);
                        // Shares the rupee value buys at the last traded price. For example,
                        // 100,000 rupees at 250 give 400.
                        double dblQty = lblRupeesValues / lblLtpValues;
                        // A quantity is written only when the rupee value and the price are
                        // non-zero and a lot is shown.
                        if (lblRupeesValues != 0 && lblLtpValues != 0 && txtNormalLot.Text != "")
                        {
                            // A value below one share's price still yields one full lot.
                            if (lblRupeesValues < lblLtpValues)
                            {
                                txtQty.Text = mintLotSize.ToString();
                            }
                            else if (dblQty != 0)
                            {
                                // The quantity can be fractional here. For example, 100,000 rupees
                                // at 300 give 333.33, which the rounding step below reduces.
                                txtQty.Text = dblQty.ToString();
                            }
                            else
                            {
                                txtQty.Text = dblQty.ToString();
                            }
                        }
                    }

                    // Rounds down to a whole number of lots. For example, 400 shares with a lot of
                    // 75 leave 25, giving 375.
                    if (txtQty.Text != "")
                    {
                        // For example, 333.33 at a lot of 50 leaves a remainder of 33.33, so 300
                        // remains.
                        double dblMod = clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text) % mintLotSize;
                        if (dblMod != 0)
                        {
                            txtQty.Text = Convert.ToString(
                                clsBALCommon.gobjclsFunction.ConvertToDouble(txtQty.Text) - dblMod);
                        }
                    }
                }
                else if (clsVariables.giCurrConvertFlag == 2)
                {
                    if (ConversionLotShare() == false)
                        return;
                    // In mode 2 the ratio box holds the market lot. ConversionLotShare fills it
                    // when it was empty.
                    dblRatio = clsBALCommon.gobjclsFunction.ConvertToDouble(txtRatioValue.Text);
                    // The lot box mirrors the market lot so btnGenOi_Click can check the quantity
                    // against it.
                    txtNormalLot.Text = dblRatio.ToString();
                    if (cboConvert.SelectedIndex == 0)
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtDollarValue.Text) == 0)
                        {
                            lblErrorMsg.Text = "Enter Valid No of Lots";
                            txtDollarValue.Focus();
                            return;
                        }
                        // Lots to shares: 4 lots at a market lot of 50 give 200 shares.
                        dblDollarVal = dblRatio * clsBALCommon.gobjclsFunction.ConvertToDouble(txtDollarValue.Text);
                        if (dblDollarVal > MaxValue2)
                        {
                            lblErrorMsg.Text = "The No of Lots are too Large";
                            txtDollarValue.Focus();
                            return;
                        }

                        txtRupeeValue.Text = dblDollarVal.ToString();
                    }
                    else if (cboConvert.SelectedIndex == 1)
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtRupeeValue.Text) == 0)
                        {
                            lblErrorMsg.Text = "Enter Valid No of Shares";
                            txtRupeeValue.Focus();
                            return;
                        }
                        // Shares must be at least one lot and an exact multiple of it. For
                        // example, 200 at a lot of 50 give 4 lots; 230 is refused.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtRupeeValue.Text) < dblRatio)
                        {
                            lblErrorMsg.Text = "No of Shares are less than Mkt Lot";
                            txtRupeeValue.Focus();
                            return;
                        }
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtRupeeValue.Text) % dblRatio != 0)
                        {
                            lblErrorMsg.Text = "Qty is not proper for Lot size";
                            txtRupeeValue.Focus();
                            return;
                        }

                        // The multiple check above makes this division exact, so the lot count is
                        // a whole number.
                        dblRupeeVal = clsBALCommon.gobjclsFunction.ConvertToDouble(txtRupeeValue.Text) / dblRatio;
                        if (dblRupeeVal > MaxValue1)
                        {
                            lblErrorMsg.Text = "The No of Shares is too Large";
                            txtRupeeValue.Focus();
                            return;
                        }
                        txtDollarValue.Text = dblRupeeVal.ToString();
                    }
                    // In both directions, the share count becomes the order quantity.
                    txtQty.Text =
                        clsBALCommon.gobjclsFunction.ConvertToDouble(txtRupeeValue.Text).ToString();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "btnConvert_Click", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Returns false when the input is refused. Outside edit, it converts using the ratio in
        /// the box. In edit, it checks and applies the typed ratio, then resets the boxes without
        /// converting.
        /// </summary>
        private bool ConversionDollarRupee()
        {
            try
            {
                if (mboolEditflg == false)
                {
                    // The ratio is read from the box on every convert, so the value last applied
                    // or loaded is the one used.
                    mdblRatio = clsBALCommon.gobjclsFunction.ConvertToDouble(txtRatioValue.Text);
                    if (cboConvert.SelectedIndex == 0)
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtDollarValue.Text) == 0)
                        {
                            lblErrorMsg.Text = "Enter valid no of Dollars";
                            txtDollarValue.Focus();
                            return false;
                        }

                        // Dollars to rupees: 100 at a ratio of 83.25 give 8,325.00.
                        double Dollar = mdblRatio * clsBALCommon.gobjclsFunction.ConvertToDouble(txtDollarValue.Text);
                        if (Dollar > MaxValue2)
                        {
                            lblErrorMsg.Text = "No of Dollars too large";
                            txtDollarValue.Focus();
                            return false;
                        }
                        // The rupee result is written through Moneyformat with argument 2.
                        txtRupeeValue.Text = clsBALCommon.gobjclsFunction.Moneyformat(Dollar.ToString(), 2);
                    }
                    else if (cboConvert.SelectedIndex == 1)
                    {
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtRupeeValue.Text) == 0)
                        {
                            lblErrorMsg.Text = "Enter valid no of Rupees";
                            txtRupeeValue.Focus();
                            return false;
                        }
                        // A ratio of 0 makes this quotient infinite. It then exceeds the bound and
                        // is refused as too large.
                        if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtRupeeValue.Text) / mdblRatio >
                            MaxValue1)
                        {
                            lblErrorMsg.Text = "No of Rupees too large";
                            txtRupeeValue.Focus();
                            return false;
                        }

                        // Rupees to dollars. For example, 8,325 rupees at a ratio of 83.25 give
                        // 100.
                        txtDollarValue.Text =
                            clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(clsBALCommon.gobjclsFunction.
                            ConvertToDouble(txtRupeeValue.Text) / mdblRatio), 2);
                    }
                }
                else if (mboolEditflg)
                {
                    // A zero ratio is refused. An accepted ratio also becomes the session ratio.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(txtRatioValue.Text) == 0)
                    {
                        lblErrorMsg.Text = "Enter valid Ratio";
                        txtRatioValue.Focus();
                        return false;
                    }
                    else
                    {
                        // After Apply the direction combo is usable again. The value boxes are
                        // reset below without converting.
                        cboConvert.Enabled = true;
                        btnConvert.Text = "Convert";
                        btnEditRatio.Text = "Edit Ratio";
                        mdblRatio = clsBALCommon.gobjclsFunction.ConvertToDouble(txtRatioValue.Text);
                        clsBALCommon.gobjclsLogin.CurrRatio = mdblRatio;
                        // For the two mode 1 directions, this block does the same as SetTextFocus.
                        if (mdblRatio != -1)
                        {
                            if (cboConvert.Text == "Dollar to Rupee")
                            {
                                txtDollarValue.Text = "";
                                txtRupeeValue.Text = "";
                                txtDollarValue.Enabled = true;
                                txtRupeeValue.Enabled = false;
                                txtDollarValue.Focus();
                            }
                            else if (cboConvert.Text == "Rupee to Dollar")
                            {
                                txtDollarValue.Text = "";
                                txtRupeeValue.Text = "";
                                txtRupeeValue.Enabled = true;
                                txtDollarValue.Enabled = false;
                                if (mdblRatio != 0)
                                    txtRupeeValue.Focus();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "ConversionDollarRupee", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
            // Reached after the try or the catch, so a logged exception still returns true.
            return true;
        }

        /// <summary>
        /// Validates the contract for the current market type. When the ratio box is empty, it
        /// loads mdblRatio from the contract's lot. Returns false when validation fails with the
        /// security box visible, or when no spread lot is found.
        /// </summary>
        private bool ConversionLotShare()
        {
            try
            {
                // dblLotShare stays 0 and is passed to ValidateSecurity as the quantity.
                double dblLotShare = 0;
                string rejectReason;
                bool bValid;
                string strSecId = string.Empty;
                if (cboMktType.Text == "NL")
                {
                    // "NL" validates with the raw expiry text, while btnGetPrice_Click reformats
                    // it first.
                    mdrSecDtls = clsBALCommon.gobjclsValidation.ValidateSecurity(
                        "", cboExchange.Text, txtSecurityId.Text,
                        cboInstrument.Text, txtExpiryDate.Text, cboOptionType.Text,
                        clsBALCommon.gobjclsFunction.ConvertToDouble(
                            txtStrikePrice.Text), clsBALCommon.gobjclsFunction.ConvertToLong(dblLotShare.ToString()),
                        out bValid, out rejectReason);
                    if (!bValid)
                    {
                        lblErrorMsg.Text = rejectReason;
                        txtSecurityId.Focus();
                        return false;
                    }
                }
                else if (cboMktType.Text == "SS")
                {
                    // "SS" validates the spread leg through ValidateSpreadSecurity, with empty
                    // strike and option type.
                    if (!clsBALCommon.gobjclsFunction.ValidateSpreadSecurity(txtSecurityId.Text, cboInstrument.Text,
                        cboExpiryDate.Text, "", "", cboExchange.Text, ref strSecId))
                    {
                        lblErrorMsg.Text = "Invalid Security";
                        if (txtSecurityId.Text == "")
                            lblErrorMsg.Text = "Select a valid Contract";
                        else
                            lblErrorMsg.Text = "Invalid Contract descriptor";
                        if (txtSecurityId.Visible)
                        {
                            txtSecurityId.Focus();
                            return false;
                        }
                    }
                }
                // The lot is looked up only when the ratio box is empty. A lot already shown, for
                // example from PopulateRatioValue, is kept.
                if (txtRatioValue.Text == "")
                {
                    if (cboMktType.Text == "NL")
                    {
                        // For "NL" the lot is the MKT_LOT column of the row just validated.
                        mdblRatio = clsBALCommon.gobjclsFunction.ConvertToDouble(mdrSecDtls["MKT_LOT"].ToString());
                    }
                    else if (cboMktType.Text == "SS")
                    {
                        DataTable dtLotSize =
                            clsBALCommon.gobjclsCurrencyConverter.GetMarketLotQueryResultSS(
                                cboInstrument.Text, txtSecurityId.Text, cboExpiryDate.Text);
                        if (dtLotSize.Rows.Count > 0)
                        {
                            mdblRatio = clsBALCommon.gobjclsFunction.ConvertToDouble(
                                dtLotSize.Rows[0]["SCM_MINIMUM_LOTQTY1"].ToString());
                        }
                        else
                        {
                            // No spread row makes this method return false without showing a
                            // message.
                            return false;
                        }
                    }
                    // The loaded lot is shown, so the next convert skips the lookup.
                    txtRatioValue.Text = mdblRatio.ToString();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "ConversionLotShare", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
            return true;
        }

        /// <summary>
        /// Clears the contract fields and enables only what the instrument class uses. Equity has
        /// no expiry, strike or option type; futures have an expiry; anything else is treated as an
        /// option and has its option types reloaded.
        /// </summary>
        private void cboInstrument_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                // Clearing the security id also raises txtSecurityId_TextChanged.
                txtSecurityId.Text = "";
                txtQty.Text = "";
                txtStrikePrice.Text = "";
                // Equity has no expiry, strike or option type, so all of those fields are locked.
                if (cboInstrument.Text == "EQUITY")
                {
                    lblExpDate.Enabled = false;
                    cboExpiryDate.Enabled = false;
                    txtExpiryDate.Enabled = false;
                    lblStrikePrice.Enabled = false;
                    txtStrikePrice.Enabled = false;
                    txtStrikePrice.Text = "";
                    lblOptionType.Enabled = false;
                    cboOptionType.Enabled = false;
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text])
                {
                    lblExpDate.Enabled = true;
                    cboExpiryDate.Enabled = true;
                    txtExpiryDate.Enabled = true;
                    lblStrikePrice.Enabled = false;
                    lblOptionType.Enabled = false;
                    cboOptionType.Enabled = false;
                }
                else
                {
                    lblExpDate.Enabled = true;
                    cboExpiryDate.Enabled = true;
                    txtExpiryDate.Enabled = true;
                    lblStrikePrice.Enabled = true;
                    txtStrikePrice.Enabled = true;
                    lblOptionType.Enabled = true;
                    cboOptionType.Enabled = true;
                    // The option type text is cleared before PopulateOptionType refills the list.
                    cboOptionType.Text = "";
                    cboOptionType.Enabled = true;
                    PopulateOptionType();
                }
                // The currency ratio does not depend on the instrument, so mode 1 keeps it. In the
                // other modes the box held the previous contract's market lot.
                if (clsVariables.giCurrConvertFlag != 1)
                {
                    txtRatioValue.Text = "";
                }
                if (clsVariables.giCurrConvertFlag == 1)
                {
                    txtRatioValue.Enabled = true;
                    // Mode 1 runs SetTextFocus again, which clears both value boxes for the new
                    // instrument.
                    SetTextFocus();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "cboInstrument_SelectedIndexChanged", ex, "",
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        private void cboExchange_SelectedIndexChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                if (cboExchange.Text != null)
                {
                    // Mode 1 uses the general instrument list; the other modes use the list
                    // filtered by market type.
                    if (clsVariables.giCurrConvertFlag == 1)
                    {
                        // Mode 1 fills the instrument list through the shared PopulateInstrument
                        // call.
                        PopulateInstrumentTypeCurrencyConverter();
                    }
                    else
                    {
                        PopulateInstrumentTypeLotShareConverter();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "cboExchange_SelectedIndexChanged", ex, "",
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Any edit of the security id invalidates the price and lot of the previous contract. In
        /// mode 1 with gstrAFI, the lot is looked up again per instrument class; in mode 2, the
        /// converted values and the ratio are cleared.
        /// </summary>
        private void txtSecurityId_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                string strToken = string.Empty;
                txtSecurityId.Text.ToUpper();
                strToken = txtSecurityId.Text;

                if (clsVariables.giCurrConvertFlag == 1 && clsVariables.gstrAFI == true)
                {
                    // Price, lot and lot size from the previous contract are cleared before the
                    // new lookup.
                    txtLtp.Text = "";
                    txtNormalLot.Text = "";
                    mintLotSize = 0;
                    // Re-enables Get Price after btnGetPrice_Click disabled it.
                    btnGetPrice.Enabled = true;
                    DataRow drLotSize;
                    // These are the same lot lookups as in btnGenOi_Click, but they use the raw
                    // expiry text rather than a normalised one.
                    if (cboInstrument.Text == "EQUITY")
                    {
                        drLotSize = clsBALCommon.gobjclsCurrencyConverter.GetCurrConGenOI(cboInstrument.Text,
                            txtSecurityId.Text, cboExchange.Text);
                        if (drLotSize != null)
                        {
                            mintLotSize = clsBALCommon.gobjclsFunction.ConvertToInt(drLotSize["MKT_LOT"].ToString());
                        }
                        else
                        {
                            mintLotSize = 0;
                            lblErrorMsg.Text = "Invalid Security";
                            return;
                        }
                    }
                    else if (
                        clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstrument.Text] && strToken != "" &&
                        cboOptionType.Text != "")
                    {
                        drLotSize = clsBALCommon.gobjclsCurrencyConverter.GetSecExchMapGenOI(cboInstrument.Text,
                            txtSecurityId.Text, txtExpiryDate.Text, cboExchange.Text);

                        if (drLotSize != null)
                        {
                            mintLotSize = clsBALCommon.gobjclsFunction.ConvertToInt(drLotSize["MKT_LOT"].ToString());
                        }
                        else
                        {
                            mintLotSize = 0;
                            lblErrorMsg.Text = "Invalid Security";
                            return;
                        }
                    }
                    else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstrument.Text] && strToken != "" &&
                        txtExpiryDate.Text != "")
                    {
                        // A future under "NL" needs a token and an expiry before the lookup runs.
                        if (cboMktType.Text == "NL")
                        {
                            drLotSize = clsBALCommon.gobjclsCurrencyConverter.GetSecExchMapGenOI(cboInstrument.Text,
                                txtSecurityId.Text, txtExpiryDate.Text, cboExchange.Text);
                            if (drLotSize != null)
                            {
                                mintLotSize = clsBALCommon.gobjclsFunction.ConvertToInt(drLotSize["MKT_LOT"].ToString());
                            }
                            else
                            {
                                mintLotSize = 0;
                                lblErrorMsg.Text = "Invalid Security";
                                return;
                            }
                        }
                        else if (cboMktType.Text == "SS")
                        {
                            drLotSize =
                                clsBALCommon.gobjclsCurrencyConverter.GetMarketLotQueryResultSS(cboInstrument.Text,
                                txtSecurityId.Text, cboExpiryDate.Text).Rows[0];
                            if (drLotSize != null)
                            {
                                mintLotSize = clsBALCommon.gobjclsFunction.ConvertToInt(
                                    drLotSize["SCM_MINIMUM_LOTQTY1"].ToString());
                            }
                            else
                            {
                                mintLotSize = 0;
                                lblErrorMsg.Text = "Invalid Security";
                                return;
                            }
                        }
                    }
                    // A lot of 0 leaves the lot box as cleared above.
                    if (mintLotSize != 0)
                    {
                        txtNormalLot.Text = mintLotSize.ToString();
                    }
                    // The lot box stays read-only, and only code writes it.
                    txtNormalLot.Enabled = false;
                }
                if (clsVariables.giCurrConvertFlag == 2)
                {
                    txtDollarValue.Text = "";
                    txtRupeeValue.Text = "";
                    txtRatioValue.Text = "";
                }
                // With "SS", each edit reloads the expiry list for the typed id.
                if (cboMktType.Text == "SS")
                {
                    PopulateExpiry();
                }
                // The early returns above skip this line, so "Invalid Security" stays shown.
                lblErrorMsg.Text = "";
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmPreviousTrades", "txtSecurityId_TextChanged", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.RED,
                    string.Empty, clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// In mode 1 with gstrAFI, typing a rupee value for a chosen contract that has no price
        /// shows a message and clears the dollar box.
        /// </summary>
        private void txtRupeeValue_TextChanged(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                if (clsVariables.gstrAFI == true && clsVariables.giCurrConvertFlag == 1 && txtSecurityId.Text != "" &&
                    txtLtp.Text == "" && txtRupeeValue.Text != "" && clsVariables.giCurrConvertFlag != 2)
                {
                    lblErrorMsg.Text = "LTP cannot be blank";
                    // The dollar box is cleared, not the rupee box, so the rupee text the user
                    // typed stays.
                    txtDollarValue.Text = "";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "txtRupeeValue_TextChanged", ex, "",
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// KeyPreview lets Escape reach the form from any control. It closes the form only while
        /// Exit is enabled.
        /// </summary>
        private void frmCurrencyConvert_KeyDown(System.Object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            try
            {
                if (btnExit.Enabled && eventArgs.KeyCode == Keys.Escape)
                {
                    // Escape goes through UnloadForm, so the socket handlers are detached just as
                    // they are for Exit.
                    UnloadForm();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "frmCurrencyConvert_KeyDown", ex, "",
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Clearing the box raises this event again. The cleared text fails the non-empty test, so
        /// it stops after one extra pass.
        /// </summary>
        private void txtDollarVal_TextChange(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                if (clsVariables.gstrAFI == true && clsVariables.giCurrConvertFlag == 1 && txtSecurityId.Text != "" &&
                    txtLtp.Text == "" && txtDollarValue.Text != "" && clsVariables.giCurrConvertFlag != 2)
                {
                    lblErrorMsg.Text = "LTP cannot be blank";
                    // Clearing blocks any dollar input until a price is present.
                    txtDollarValue.Text = "";
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "txtDollarVal_TextChange", ex, "",
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        private void txtLtp_Enter(object eventSender, System.EventArgs eventArgs)
        {
            // Selecting all the text on entry lets a newly typed price replace the old one at
            // once.
            txtLtp.SelectAll();
        }

        /// <summary>
        /// Accepts only digits, '.' and backspace. Once the text holds a '.', a second '.' is
        /// refused, and so is any key once two decimals exist. Decimals are counted in the whole
        /// text, not at the caret: with "12.34", every digit is refused until one is deleted.
        /// Backspace is always let through.
        /// </summary>
        private void txtLtp_KeyPress(object eventSender, System.Windows.Forms.KeyPressEventArgs eventArgs)
        {
            try
            {
                // Character codes 48 to 57 are the digits, 46 is '.', and 8 is backspace.
                if ((Strings.Asc(eventArgs.KeyChar) >= 48 && Strings.Asc(eventArgs.KeyChar) <= 57)
                    || (Strings.Asc(eventArgs.KeyChar) == 46 || Strings.Asc(eventArgs.KeyChar) == 8))
                {
                    if (txtLtp.Text.Contains("."))
                    {
                        if (eventArgs.KeyChar == '.')
                        {
                            Interaction.Beep();
                            eventArgs.Handled = true;
                        }
                        // Takes the part after the first dot. "12.3" has one decimal, so another
                        // digit is still accepted.
                        if (txtLtp.Text.Split(Convert.ToChar("."))[1].Length >= 2)
                        {
                            Interaction.Beep();
                            eventArgs.Handled = true;
                        }
                        // Backspace overrides the refusal set by either check above.
                        if (eventArgs.KeyChar == 8)
                        {
                            eventArgs.Handled = false;
                        }
                    }
                }
                else
                {
                    // Any other key beeps and is dropped.
                    Interaction.Beep();
                    eventArgs.Handled = true;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "txtLtp_KeyPress", ex, "",
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Fills the form from a market watch row. Setting each combo's text raises its
        /// SelectedIndexChanged, and a change of instrument clears the security id and quantity. So
        /// market type, exchange and instrument must be set before the security id.
        /// </summary>
        public void GetQuerySnapShot(MarketWatchSnapShot lobjMarketWatchSnapShot)
        {
            try
            {
                string strToken = string.Empty;
                string strSegment = string.Empty;

                // cboMktType is a drop-down list, so text that matches none of its items leaves
                // the selection unchanged.
                cboMktType.Text = lobjMarketWatchSnapShot.MktType;
                cboExchange.Text = lobjMarketWatchSnapShot.ExchID;
                // The instrument is set before the security id, because
                // cboInstrument_SelectedIndexChanged clears txtSecurityId.
                cboInstrument.Text = lobjMarketWatchSnapShot.InstrumentType;
                txtSecurityId.Text = lobjMarketWatchSnapShot.SecurityName;
                if (lobjMarketWatchSnapShot.InstrumentType != "EQUITY")
                {
                    if (cboMktType.Text == "NL")
                    {
                        txtExpiryDate.Text = lobjMarketWatchSnapShot.ExpiryDate;
                    }
                    else
                    {
                        cboExpiryDate.Text = lobjMarketWatchSnapShot.ExpiryDate;
                    }
                    txtStrikePrice.Text = lobjMarketWatchSnapShot.StrikePrice;
                    cboOptionType.Text = lobjMarketWatchSnapShot.OptionType;
                }
                if (clsVariables.giCurrConvertFlag == 1)
                {
                    // The market watch price fills the LTP box directly, so no price request is
                    // needed.
                    txtLtp.Text = lobjMarketWatchSnapShot.LTP.ToString();
                    // A price of 0 is shown as blank, so the "LTP cannot be blank" rule applies.
                    if (txtLtp.Text == "0")
                        txtLtp.Text = "";
                    btnConvert.Enabled = true;
                }

                if (clsVariables.giCurrConvertFlag == 2)
                {
                    if (lobjMarketWatchSnapShot.InstrumentType != "EQUITY")
                    {
                        if (cboMktType.Text == "NL")
                        {
                            txtExpiryDate.Text = lobjMarketWatchSnapShot.ExpiryDate;
                        }
                        else
                        {
                            cboExpiryDate.Text = lobjMarketWatchSnapShot.ExpiryDate;
                        }
                    }
                    strToken = lobjMarketWatchSnapShot.SecurityID;
                    // Mode 2 with "NL" refuses equities and loads the market lot from the security
                    // id and the instrument's segment. Setting the security id above has already
                    // cleared the ratio box, so the lot set here is kept.
                    if (cboMktType.Text == "NL")
                    {
                        if (lobjMarketWatchSnapShot.InstrumentType != "EQUITY")
                        {
                            // For non-equity rows, the segment comes from GetSegment for the
                            // snapshot's instrument.
                            strSegment = clsBALCommon.gobjclsVariable.GetSegment[lobjMarketWatchSnapShot.InstrumentType];
                        }
                        else
                        {
                            txtSecurityId.Text = string.Empty;
                            lblErrorMsg.Text = "Equity Scrips not allowed";
                            return;
                        }

                        // GetMktLot takes the market watch security id, the exchange and the
                        // segment, and its result is written as text.
                        txtRatioValue.Text = clsBALCommon.gobjclsFunction.GetMktLot(strToken, cboExchange.Text,
                            strSegment).ToString();
                    }
                    else if (cboMktType.Text == "SS")
                    {
                        DataRow drLotSize = clsBALCommon.gobjclsCurrencyConverter.GetMarketLotQueryResultSS(
                            cboInstrument.Text, txtSecurityId.Text, cboExpiryDate.Text).Rows[0];
                        if (drLotSize != null)
                        {
                            txtRatioValue.Text = clsBALCommon.gobjclsFunction.ConvertToInt(
                                drLotSize["SCM_MINIMUM_LOTQTY1"].ToString()).ToString();
                        }
                        else
                        {
                            lblErrorMsg.Text = "Invalid Security";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "GetQuerySnapShot", ex, "",
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Fills the form from an order book row. Exchange "ALL" is replaced by the user's
        /// exchange. The instrument is set before the security id and quantity because changing it
        /// clears both.
        /// </summary>
        public void GetQueryOrderSnapshot(BlotterSnapShot lobjBlotterSnapShot)
        {
            try
            {
                string strToken = string.Empty;
                string strSegment = string.Empty;
                cboExchange.Text = lobjBlotterSnapShot.Exchange == "ALL" ? clsBALCommon.gobjclsVariable.UserExchange : lobjBlotterSnapShot.Exchange;
                // Here the market type is set after the exchange, the reverse of the order in
                // GetQuerySnapShot.
                cboMktType.Text = lobjBlotterSnapShot.MktType;
                cboInstrument.Text = lobjBlotterSnapShot.InstrumentType;
                // Only the first letter of the side is used; anything not starting with B becomes
                // "Sell".
                cboBuySell.Text = lobjBlotterSnapShot.Side.Substring(0, 1) == "B" ? "Buy" : "Sell";
                txtSecurityId.Text = lobjBlotterSnapShot.SecurityName;
                txtQty.Text = lobjBlotterSnapShot.Quantity.ToString();
                if (lobjBlotterSnapShot.InstrumentType != "EQUITY")
                {
                    if (cboMktType.Text == "NL")
                    {
                        txtExpiryDate.Text = lobjBlotterSnapShot.ExpiryDate;
                    }
                    else
                    {
                        cboExpiryDate.Text = lobjBlotterSnapShot.ExpiryDate;
                    }
                    txtStrikePrice.Text = lobjBlotterSnapShot.StrikePrice.ToString();
                    cboOptionType.Text = lobjBlotterSnapShot.OptionType;
                }
                if (clsVariables.giCurrConvertFlag == 1)
                {
                    // Any exchange other than NSE takes the BSE price.
                    if (lobjBlotterSnapShot.Exchange == "NSE")
                    {
                        txtLtp.Text = lobjBlotterSnapShot.NSELTP.ToString();
                    }
                    else
                    {
                        txtLtp.Text = lobjBlotterSnapShot.BSELTP.ToString();
                    }
                    if (txtLtp.Text == "0")
                        txtLtp.Text = "";
                    btnConvert.Enabled = true;
                }
                if (clsVariables.giCurrConvertFlag == 2)
                {
                    DataRow drLotSize;
                    if (cboMktType.Text == "NL")
                    {
                        if (lobjBlotterSnapShot.InstrumentType != "EQUITY")
                        {
                            // Segment "D" is used for every non-equity row. GetMktLot returning 0
                            // is treated as an invalid security.
                            strSegment = "D";
                        }
                        else
                        {
                            txtSecurityId.Text = string.Empty;
                            lblErrorMsg.Text = "Equity Scrips not allowed";
                            return;
                        }
                        strToken = lobjBlotterSnapShot.SecurityId;
                        txtRatioValue.Text = clsBALCommon.gobjclsFunction.GetMktLot(strToken, cboExchange.Text,
                            strSegment).ToString();
                        if (txtRatioValue.Text == "0")
                        {
                            lblErrorMsg.Text = "Invalid Security";
                            return;
                        }
                    }
                    else if (cboMktType.Text == "SS")
                    {
                        drLotSize = clsBALCommon.gobjclsCurrencyConverter.GetMarketLotQueryResultSS(
                            cboInstrument.Text, txtSecurityId.Text, cboExpiryDate.Text).Rows[0];
                        if (drLotSize != null)
                        {
                            // The spread lot is written as the raw column text. GetQuerySnapShot
                            // converts it to int first.
                            txtRatioValue.Text = drLotSize["SCM_MINIMUM_LOTQTY1"].ToString();
                        }
                        else
                        {
                            lblErrorMsg.Text = "Invalid Security";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "GetQueryOrderSnapshot", ex, "",
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        private void btnExit_Click(System.Object eventSender, System.EventArgs eventArgs)
        {
            try
            {
                // Exit and Escape both close the form through UnloadForm.
                UnloadForm();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "btnExit_Click", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Unsubscribes first so no socket response reaches a closing form, releases the form from
        /// the MDI, then closes it. FormClosing also clears the MDI reference.
        /// </summary>
        public void UnloadForm()
        {
            try
            {
                UnSubscribeEvents();
                // Brings this form's window to the foreground before it is released and closed.
                clsUICommon.Win32Helper.SetForegroundWindow(Handle);
                // The MDI releases this form before Close runs.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
                clsMain.gobjFrmMdi.gobjfrmCurrencyConvert = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "UnloadForm", ex, "", clsConstantsEnums.EnumCriticality.ERROR,
                    clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Moving the mouse over the error message clears it.
        /// </summary>
        private void lblErrorMsg_MouseMove(System.Object eventSender, System.Windows.Forms.MouseEventArgs eventArgs)
        {
            lblErrorMsg.Text = string.Empty;
        }

        private void txtDollarValue_KeyUp(object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            try
            {
                if (txtDollarValue.Text != "0")
                {
                    // Same shorthand as txtQty_KeyDown, but on KeyUp, after the letter's KeyPress.
                    // For example, "5" followed by T becomes "5000".
                    int value;
                    int.TryParse(txtDollarValue.Text, out value);
                    if (value != 0)
                    {
                        switch (eventArgs.KeyCode)
                        {
                            case Keys.L:
                                // MaxLength limits only typing, so "1234567" followed by M gives
                                // 13 digits in this 12-character box.
                                txtDollarValue.Text = txtDollarValue.Text + "00000";
                                txtDollarValue.Select(txtDollarValue.Text.Length, txtDollarValue.Text.Length);
                                break;

                            case Keys.M:
                                txtDollarValue.Text = txtDollarValue.Text + "000000";
                                txtDollarValue.Select(txtDollarValue.Text.Length, txtDollarValue.Text.Length);
                                break;

                            case Keys.T:
                                txtDollarValue.Text = txtDollarValue.Text + "000";
                                txtDollarValue.Select(txtDollarValue.Text.Length, txtDollarValue.Text.Length);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "txtDollarValue_KeyUp", ex, "",
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        private void txtRupeeValue_KeyUp(object eventSender, System.Windows.Forms.KeyEventArgs eventArgs)
        {
            try
            {
                if (txtRupeeValue.Text != "0")
                {
                    // Same shorthand for the rupee or share box. For example, "7" followed by M
                    // becomes "7000000".
                    int value;
                    int.TryParse(txtRupeeValue.Text, out value);
                    if (value != 0)
                    {
                        switch (eventArgs.KeyCode)
                        {
                            case Keys.L:
                                txtRupeeValue.Text = txtRupeeValue.Text + "00000";
                                txtRupeeValue.Select(txtRupeeValue.Text.Length, txtRupeeValue.Text.Length);
                                break;

                            case Keys.M:
                                txtRupeeValue.Text = txtRupeeValue.Text + "000000";
                                txtRupeeValue.Select(txtRupeeValue.Text.Length, txtRupeeValue.Text.Length);
                                break;

                            case Keys.T:
                                txtRupeeValue.Text = txtRupeeValue.Text + "000";
                                txtRupeeValue.Select(txtRupeeValue.Text.Length, txtRupeeValue.Text.Length);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERRORLOG,
                    "frmCurrencyConvert", "txtRupeeValue_KeyUp", ex, "",
                    clsConstantsEnums.EnumCriticality.ERROR, clsConstantsEnums.EnumRespOutputColor.RED, "",
                    clsConstantsEnums.EnumRequestType.TRADE_REQ);
            }
        }

        /// <summary>
        /// Runs however the form is closed, so the MDI reference is dropped even when UnloadForm is
        /// not used.
        /// </summary>
        private void frmCurrencyConvert_FormClosing(object eventSender, FormClosingEventArgs eventArgs)
        {
            clsMain.gobjFrmMdi.gobjfrmCurrencyConvert = null;
        }

        /// <summary>
        /// Records this form as the application's active form each time it is activated.
        /// </summary>
        private void frmCurrencyConvert_Activated(object eventSender, System.EventArgs eventArgs)
        {
            clsBALCommon.gobjclsVariable.ActiveForm = this;
        }
        #region " Windows Form Designer generated code "

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer. The base
            // class then disposes the form and its controls.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMktType = new System.Windows.Forms.Label();
            this.lblExch = new System.Windows.Forms.Label();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblOptionType = new System.Windows.Forms.Label();
            this.lblLtp = new System.Windows.Forms.Label();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.cboMktType = new System.Windows.Forms.ComboBox();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.cboInstrument = new System.Windows.Forms.ComboBox();
            this.cboOptionType = new System.Windows.Forms.ComboBox();
            this.txtSecurityId = new System.Windows.Forms.TextBox();
            this.cboExpiryDate = new System.Windows.Forms.ComboBox();
            this.txtStrikePrice = new System.Windows.Forms.TextBox();
            this.txtLtp = new System.Windows.Forms.TextBox();
            this.cboBuySell = new System.Windows.Forms.ComboBox();
            this.lblConvert = new System.Windows.Forms.Label();
            this.lblDollar = new System.Windows.Forms.Label();
            this.lblRupee = new System.Windows.Forms.Label();
            this.lblRatio = new System.Windows.Forms.Label();
            this.cboConvert = new System.Windows.Forms.ComboBox();
            this.txtDollarValue = new System.Windows.Forms.TextBox();
            this.txtRupeeValue = new System.Windows.Forms.TextBox();
            this.lblConvertRatio = new System.Windows.Forms.Label();
            this.txtRatioValue = new System.Windows.Forms.TextBox();
            this.lblRs = new System.Windows.Forms.Label();
            this.btnGetPrice = new System.Windows.Forms.Button();
            this.txtNormalLot = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.btnConvert = new System.Windows.Forms.Button();
            this.btnGenOi = new System.Windows.Forms.Button();
            this.btnEditRatio = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblErrorMsg = new System.Windows.Forms.Label();
            this.lblNormalLot = new System.Windows.Forms.Label();
            this.txtExpiryDate = new System.Windows.Forms.MaskedTextBox();
            this.lblOpenInterest = new System.Windows.Forms.Label();
            this.lblCurrentInterest = new System.Windows.Forms.Label();
            this.lblDifference = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMktType
            // 
            this.lblMktType.AutoSize = true;
            this.lblMktType.Location = new System.Drawing.Point(3, 2);
            this.lblMktType.Name = "lblMktType";
            this.lblMktType.Size = new System.Drawing.Size(27, 13);
            this.lblMktType.TabIndex = 0;
            this.lblMktType.Text = "Mkt";
            this.lblMktType.AutoSize = true;
            // 
            // lblExch
            // 
            this.lblExch.AutoSize = true;
            this.lblExch.Location = new System.Drawing.Point(63, 2);
            this.lblExch.Name = "lblExch";
            this.lblExch.Size = new System.Drawing.Size(34, 13);
            this.lblExch.TabIndex = 1;
            this.lblExch.Text = "Exch";
            this.lblExch.AutoSize = true;
            // 
            // lblInstrument
            // 
            this.lblInstrument.AutoSize = true;
            this.lblInstrument.Location = new System.Drawing.Point(126, 2);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(70, 13);
            this.lblInstrument.TabIndex = 2;
            this.lblInstrument.Text = "Instrument";
            this.lblInstrument.AutoSize = true;
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(210, 2);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.TabIndex = 3;
            this.lblSymbol.Text = "Symbol";
            this.lblSymbol.AutoSize = true;
            // 
            // lblExpDate
            // 
            this.lblExpDate.AutoSize = true;
            this.lblExpDate.Location = new System.Drawing.Point(306, 2);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(74, 13);
            this.lblExpDate.TabIndex = 4;
            this.lblExpDate.Text = "Expiry Date";
            this.lblExpDate.AutoSize = true;
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Location = new System.Drawing.Point(398, 2);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(73, 13);
            this.lblStrikePrice.TabIndex = 5;
            this.lblStrikePrice.Text = "Strike Price";
            this.lblStrikePrice.AutoSize = true;
            // 
            // lblOptionType
            // 
            this.lblOptionType.AutoSize = true;
            this.lblOptionType.Location = new System.Drawing.Point(472, 2);
            this.lblOptionType.Name = "lblOptionType";
            this.lblOptionType.Size = new System.Drawing.Size(27, 13);
            this.lblOptionType.TabIndex = 6;
            this.lblOptionType.Text = "Opt";
            this.lblOptionType.AutoSize = true;
            // 
            // lblLtp
            // 
            this.lblLtp.AutoSize = true;
            this.lblLtp.Location = new System.Drawing.Point(518, 2);
            this.lblLtp.Name = "lblLtp";
            this.lblLtp.Size = new System.Drawing.Size(27, 13);
            this.lblLtp.TabIndex = 7;
            this.lblLtp.Text = "LTP";
            this.lblLtp.AutoSize = true;
            // 
            // lblBuySell
            // 
            this.lblBuySell.AutoSize = true;
            this.lblBuySell.Location = new System.Drawing.Point(577, 2);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(28, 13);
            this.lblBuySell.TabIndex = 8;
            this.lblBuySell.Text = "B/S";
            this.lblBuySell.AutoSize = true;
            // 
            // cboMktType
            // 
            this.cboMktType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMktType.FormattingEnabled = true;
            this.cboMktType.Location = new System.Drawing.Point(6, 19);
            this.cboMktType.Name = "cboMktType";
            this.cboMktType.Size = new System.Drawing.Size(58, 21);
            this.cboMktType.TabIndex = 9;
            this.cboMktType.SelectedIndexChanged += new System.EventHandler(this.cboMktType_SelectedIndexChanged);
            // 
            // cboExchange
            // 
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(66, 19);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(58, 21);
            this.cboExchange.TabIndex = 10;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // cboInstrument
            // 
            this.cboInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstrument.FormattingEnabled = true;
            this.cboInstrument.Location = new System.Drawing.Point(127, 19);
            this.cboInstrument.Name = "cboInstrument";
            this.cboInstrument.Size = new System.Drawing.Size(84, 21);
            this.cboInstrument.TabIndex = 11;
            this.cboInstrument.SelectedIndexChanged += new System.EventHandler(this.cboInstrument_SelectedIndexChanged);
            // 
            // cboOptionType
            // 
            this.cboOptionType.BackColor = System.Drawing.SystemColors.Window;
            this.cboOptionType.FormattingEnabled = true;
            this.cboOptionType.Location = new System.Drawing.Point(472, 19);
            this.cboOptionType.Name = "cboOptionType";
            this.cboOptionType.Size = new System.Drawing.Size(47, 21);
            this.cboOptionType.TabIndex = 16;
            // 
            // txtSecurityId
            // 
            this.txtSecurityId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecurityId.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtSecurityId.Location = new System.Drawing.Point(213, 19);
            this.txtSecurityId.MaxLength = 30;
            this.txtSecurityId.Name = "txtSecurityId";
            this.txtSecurityId.Size = new System.Drawing.Size(93, 20);
            this.txtSecurityId.TabIndex = 12;
            this.txtSecurityId.TextChanged += new System.EventHandler(this.txtSecurityId_TextChanged);
            this.txtSecurityId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSecurityId_KeyDown);
            this.txtSecurityId.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSecurityId_MouseDoubleClick);
            // 
            // cboExpiryDate
            // 
            this.cboExpiryDate.FormattingEnabled = true;
            this.cboExpiryDate.Location = new System.Drawing.Point(308, 19);
            this.cboExpiryDate.Name = "cboExpiryDate";
            this.cboExpiryDate.Size = new System.Drawing.Size(90, 21);
            this.cboExpiryDate.TabIndex = 14;
            // 
            // txtStrikePrice
            // 
            this.txtStrikePrice.BackColor = System.Drawing.SystemColors.Window;
            this.txtStrikePrice.Location = new System.Drawing.Point(400, 19);
            this.txtStrikePrice.MaxLength = 10;
            this.txtStrikePrice.Name = "txtStrikePrice";
            this.txtStrikePrice.Size = new System.Drawing.Size(70, 21);
            this.txtStrikePrice.TabIndex = 15;
            this.txtStrikePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLtp
            // 
            this.txtLtp.BackColor = System.Drawing.Color.White;
            this.txtLtp.Location = new System.Drawing.Point(521, 19);
            this.txtLtp.MaxLength = 10;
            this.txtLtp.Name = "txtLtp";
            this.txtLtp.Size = new System.Drawing.Size(56, 21);
            this.txtLtp.TabIndex = 17;
            this.txtLtp.Enter += new System.EventHandler(this.txtLtp_Enter);
            this.txtLtp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtLtp_KeyPress);
            // 
            // cboBuySell
            // 
            this.cboBuySell.FormattingEnabled = true;
            this.cboBuySell.Location = new System.Drawing.Point(579, 19);
            this.cboBuySell.Name = "cboBuySell";
            this.cboBuySell.Size = new System.Drawing.Size(56, 21);
            this.cboBuySell.TabIndex = 18;
            // 
            // lblConvert
            // 
            this.lblConvert.AutoSize = true;
            this.lblConvert.Location = new System.Drawing.Point(8, 4);
            this.lblConvert.Name = "lblConvert";
            this.lblConvert.Size = new System.Drawing.Size(53, 13);
            this.lblConvert.TabIndex = 19;
            this.lblConvert.Text = "Convert";
            this.lblConvert.AutoSize = true;
            // 
            // lblDollar
            // 
            this.lblDollar.AutoSize = true;
            this.lblDollar.Location = new System.Drawing.Point(135, 4);
            this.lblDollar.Name = "lblDollar";
            this.lblDollar.Size = new System.Drawing.Size(41, 13);
            this.lblDollar.TabIndex = 20;
            this.lblDollar.Text = "Dollar";
            this.lblDollar.AutoSize = true;
            // 
            // lblRupee
            // 
            this.lblRupee.AutoSize = true;
            this.lblRupee.Location = new System.Drawing.Point(229, 4);
            this.lblRupee.Name = "lblRupee";
            this.lblRupee.Size = new System.Drawing.Size(43, 13);
            this.lblRupee.TabIndex = 21;
            this.lblRupee.Text = "Rupee";
            this.lblRupee.AutoSize = true;
            // 
            // lblRatio
            // 
            this.lblRatio.AutoSize = true;
            this.lblRatio.Location = new System.Drawing.Point(365, 4);
            this.lblRatio.Name = "lblRatio";
            this.lblRatio.Size = new System.Drawing.Size(36, 13);
            this.lblRatio.TabIndex = 22;
            this.lblRatio.Text = "Ratio";
            this.lblRatio.AutoSize = true;
            // 
            // cboConvert
            // 
            this.cboConvert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboConvert.FormattingEnabled = true;
            this.cboConvert.Location = new System.Drawing.Point(3, 20);
            this.cboConvert.Name = "cboConvert";
            this.cboConvert.Size = new System.Drawing.Size(129, 21);
            this.cboConvert.TabIndex = 23;
            this.cboConvert.SelectedIndexChanged += new System.EventHandler(this.cboConvert_SelectedIndexChanged);
            // 
            // txtDollarValue
            // 
            this.txtDollarValue.Location = new System.Drawing.Point(138, 20);
            this.txtDollarValue.MaxLength = 12;
            this.txtDollarValue.Name = "txtDollarValue";
            this.txtDollarValue.Size = new System.Drawing.Size(88, 21);
            this.txtDollarValue.TabIndex = 24;
            this.txtDollarValue.TextChanged += new System.EventHandler(this.txtDollarVal_TextChange);
            this.txtDollarValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtDollarValue_KeyUp);
            // 
            // txtRupeeValue
            // 
            this.txtRupeeValue.Location = new System.Drawing.Point(232, 20);
            this.txtRupeeValue.MaxLength = 15;
            this.txtRupeeValue.Name = "txtRupeeValue";
            this.txtRupeeValue.Size = new System.Drawing.Size(94, 21);
            this.txtRupeeValue.TabIndex = 26;
            this.txtRupeeValue.TextChanged += new System.EventHandler(this.txtRupeeValue_TextChanged);
            this.txtRupeeValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRupeeValue_KeyUp);
            // 
            // lblConvertRatio
            // 
            this.lblConvertRatio.AutoSize = true;
            this.lblConvertRatio.Location = new System.Drawing.Point(332, 23);
            this.lblConvertRatio.Name = "lblConvertRatio";
            this.lblConvertRatio.Size = new System.Drawing.Size(30, 13);
            this.lblConvertRatio.TabIndex = 27;
            this.lblConvertRatio.Text = "1$=";
            // 
            // txtRatioValue
            // 
            this.txtRatioValue.Location = new System.Drawing.Point(368, 20);
            this.txtRatioValue.MaxLength = 6;
            this.txtRatioValue.Name = "txtRatioValue";
            this.txtRatioValue.Size = new System.Drawing.Size(72, 21);
            this.txtRatioValue.TabIndex = 28;
            // 
            // lblRs
            // 
            this.lblRs.AutoSize = true;
            this.lblRs.Location = new System.Drawing.Point(446, 23);
            this.lblRs.Name = "lblRs";
            this.lblRs.Size = new System.Drawing.Size(49, 13);
            this.lblRs.TabIndex = 29;
            this.lblRs.Text = "Rupees";
            this.lblRs.AutoSize = true;
            // 
            // btnGetPrice
            // 
            this.btnGetPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGetPrice.Location = new System.Drawing.Point(527, 15);
            this.btnGetPrice.Name = "btnGetPrice";
            this.btnGetPrice.Size = new System.Drawing.Size(75, 23);
            this.btnGetPrice.TabIndex = 30;
            this.btnGetPrice.Text = "Get &Price";
            this.btnGetPrice.UseVisualStyleBackColor = true;
            this.btnGetPrice.Click += new System.EventHandler(this.btnGetPrice_Click);
            // 
            // txtNormalLot
            // 
            this.txtNormalLot.Location = new System.Drawing.Point(80, 108);
            this.txtNormalLot.MaxLength = 5;
            this.txtNormalLot.Name = "txtNormalLot";
            this.txtNormalLot.Size = new System.Drawing.Size(68, 21);
            this.txtNormalLot.TabIndex = 34;
            // 
            // lblQty
            // 
            this.lblQty.AutoSize = true;
            this.lblQty.Location = new System.Drawing.Point(3, 93);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(27, 13);
            this.lblQty.TabIndex = 31;
            this.lblQty.Text = "Qty";
            this.lblQty.AutoSize = true;
            // 
            // txtQty
            // 
            this.txtQty.Location = new System.Drawing.Point(9, 108);
            this.txtQty.MaxLength = 10;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(68, 21);
            this.txtQty.TabIndex = 33;
            this.txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQty_KeyDown);
            // 
            // btnConvert
            // 
            this.btnConvert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConvert.Location = new System.Drawing.Point(317, 107);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new System.Drawing.Size(75, 23);
            this.btnConvert.TabIndex = 35;
            this.btnConvert.Text = "&Convert";
            this.btnConvert.UseVisualStyleBackColor = true;
            this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
            // 
            // btnGenOi
            // 
            this.btnGenOi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGenOi.Location = new System.Drawing.Point(398, 107);
            this.btnGenOi.Name = "btnGenOi";
            this.btnGenOi.Size = new System.Drawing.Size(75, 23);
            this.btnGenOi.TabIndex = 36;
            this.btnGenOi.Text = "&Gen OI";
            this.btnGenOi.UseVisualStyleBackColor = true;
            this.btnGenOi.Click += new System.EventHandler(this.btnGenOi_Click);
            // 
            // btnEditRatio
            // 
            this.btnEditRatio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditRatio.Location = new System.Drawing.Point(479, 107);
            this.btnEditRatio.Name = "btnEditRatio";
            this.btnEditRatio.Size = new System.Drawing.Size(75, 23);
            this.btnEditRatio.TabIndex = 37;
            this.btnEditRatio.Text = "&EditRatio";
            this.btnEditRatio.UseVisualStyleBackColor = true;
            this.btnEditRatio.Click += new System.EventHandler(this.btnEditRatio_Click);
            // 
            // btnExit
            // 
            this.btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExit.Location = new System.Drawing.Point(560, 107);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 38;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblErrorMsg
            // 
            this.lblErrorMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrorMsg.Location = new System.Drawing.Point(154, 96);
            this.lblErrorMsg.Name = "lblErrorMsg";
            this.lblErrorMsg.Size = new System.Drawing.Size(158, 33);
            this.lblErrorMsg.TabIndex = 37;
            this.lblErrorMsg.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblErrorMsg_MouseMove);
            // 
            // lblNormalLot
            // 
            this.lblNormalLot.AutoSize = true;
            this.lblNormalLot.Location = new System.Drawing.Point(77, 93);
            this.lblNormalLot.Name = "lblNormalLot";
            this.lblNormalLot.Size = new System.Drawing.Size(48, 13);
            this.lblNormalLot.TabIndex = 32;
            this.lblNormalLot.Text = "LotSize";
            this.lblNormalLot.AutoSize = true;
            // 
            // txtExpiryDate
            // 
            this.txtExpiryDate.BackColor = System.Drawing.SystemColors.Window;
            this.txtExpiryDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtExpiryDate.Location = new System.Drawing.Point(308, 19);
            this.txtExpiryDate.Name = "txtExpiryDate";
            this.txtExpiryDate.ReadOnly = true;
            this.txtExpiryDate.Size = new System.Drawing.Size(90, 21);
            this.txtExpiryDate.TabIndex = 13;
            this.txtExpiryDate.ValidatingType = typeof(System.DateTime);
            // 
            // lblOpenInterest
            // 
            this.lblOpenInterest.AutoSize = true;
            this.lblOpenInterest.BackColor = System.Drawing.Color.Transparent;
            this.lblOpenInterest.Location = new System.Drawing.Point(3, 18);
            this.lblOpenInterest.Name = "lblOpenInterest";
            this.lblOpenInterest.Size = new System.Drawing.Size(0, 13);
            this.lblOpenInterest.TabIndex = 39;
            // 
            // lblCurrentInterest
            // 
            this.lblCurrentInterest.AutoSize = true;
            this.lblCurrentInterest.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrentInterest.Location = new System.Drawing.Point(358, 18);
            this.lblCurrentInterest.Name = "lblCurrentInterest";
            this.lblCurrentInterest.Size = new System.Drawing.Size(0, 13);
            this.lblCurrentInterest.TabIndex = 40;
            // 
            // lblDifference
            // 
            this.lblDifference.AutoSize = true;
            this.lblDifference.BackColor = System.Drawing.Color.Transparent;
            this.lblDifference.Location = new System.Drawing.Point(6, 80);
            this.lblDifference.Name = "lblDifference";
            this.lblDifference.Size = new System.Drawing.Size(0, 13);
            this.lblDifference.TabIndex = 41;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtRatioValue);
            this.panel1.Controls.Add(this.cboConvert);
            this.panel1.Controls.Add(this.lblCurrentInterest);
            this.panel1.Controls.Add(this.lblOpenInterest);
            this.panel1.Controls.Add(this.btnGetPrice);
            this.panel1.Controls.Add(this.lblConvertRatio);
            this.panel1.Controls.Add(this.txtRupeeValue);
            this.panel1.Controls.Add(this.txtDollarValue);
            this.panel1.Controls.Add(this.lblRatio);
            this.panel1.Controls.Add(this.lblRupee);
            this.panel1.Controls.Add(this.lblDollar);
            this.panel1.Controls.Add(this.lblConvert);
            this.panel1.Controls.Add(this.lblRs);
            this.panel1.Location = new System.Drawing.Point(6, 42);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(629, 51);
            this.panel1.TabIndex = 42;
            // 
            // frmCurrencyConvert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.ClientSize = new System.Drawing.Size(651, 138);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblDifference);
            this.Controls.Add(this.lblErrorMsg);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnEditRatio);
            this.Controls.Add(this.btnGenOi);
            this.Controls.Add(this.btnConvert);
            this.Controls.Add(this.txtNormalLot);
            this.Controls.Add(this.cboBuySell);
            this.Controls.Add(this.txtLtp);
            this.Controls.Add(this.txtStrikePrice);
            this.Controls.Add(this.txtSecurityId);
            this.Controls.Add(this.cboOptionType);
            this.Controls.Add(this.cboInstrument);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.cboMktType);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.lblNormalLot);
            this.Controls.Add(this.lblBuySell);
            this.Controls.Add(this.lblLtp);
            this.Controls.Add(this.lblOptionType);
            this.Controls.Add(this.lblStrikePrice);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.lblInstrument);
            this.Controls.Add(this.lblExch);
            this.Controls.Add(this.lblMktType);
            this.Controls.Add(this.cboExpiryDate);
            this.Controls.Add(this.txtExpiryDate);
            this.Controls.Add(this.lblExpDate);
            this.Controls.Add(this.txtQty);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCurrencyConvert";
            this.ShowInTaskbar = false;
            this.Text = "CurrencyConverter";
            this.Activated += new System.EventHandler(this.frmCurrencyConvert_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmCurrencyConvert_FormClosing);
            this.Load += new System.EventHandler(this.frmCurrencyConvert_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCurrencyConvert_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion " Windows Form Designer generated code "

        /// <summary>
        /// The signature matches the socket handlers, so Invoke can call them back on the UI
        /// thread.
        /// </summary>
        public delegate void DelegateForCrossThrading(byte[] pRelayDataReceived);
        /// <summary>
        /// The four MBP handlers use this delegate to Invoke themselves on the UI thread, and its
        /// signature matches theirs.
        /// </summary>
        private delegate void PopulateMBPResp(byte[] pRelayDataReceived);
    }
}
