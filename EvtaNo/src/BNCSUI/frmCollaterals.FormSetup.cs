/*
 * Builds and wires up a collateral form: a double-buffered window style, the constructors that
 * keep the socket layer, resource-driven captions, and a Load sequence that positions and sizes
 * the window. Load also attaches key handlers and six socket-layer response handlers, configures
 * two spread grids and fills the segment choices. SetFormSize switches among four window layouts
 * by adding the heights of the group boxes to be shown, and toggles the withdrawal and release
 * panels in the same slot. Client selection goes through one client list form shared on the MDI
 * form: ShowClientList opens or reuses it and registers SetClient, which copies the chosen id back
 * and discards the shared instance. Every method catches its own exceptions and logs them, so a
 * failure in one setup step does not stop the form from opening.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;


namespace EvtaNo.BNCSUI
{
    public partial class frmCollaterals
       : System.Windows.Forms.Form
    {
        /// <summary>
        /// Adds an extended window style when the handle is created, so Windows paints the form and
        /// its child controls together with double buffering, which cuts flicker when the grids and
        /// group boxes redraw.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            // The debugger steps over this getter, and under code access security the caller must
            // hold unmanaged-code permission, because the value goes straight into native window
            // creation.
            [System.Diagnostics.DebuggerHidden()]
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                // Starts from the base parameters and only ORs in one more flag, so the styles
                // already set by the base form are kept.
                System.Windows.Forms.CreateParams createParams = base.CreateParams;
                createParams.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return createParams;
            }
        }

        #region   Decalaration

        /// <summary>
        /// The socket layer that SubscribeEvents attaches to and UnSubscribeEvents detaches from;
        /// only the second constructor sets it.
        /// </summary>
        private clsSocketLayer mobjSocketLayer;
               

        private int rowNumber;
        /// <summary>
        /// Each of these string constants holds a value equal to its own name.
        /// </summary>
        private const string SecurityID = "SecurityID";
        private const string CollQuantity = "CollQuantity";
        private const string BOSCollQuantity = "BOSCollQuantity";
        private const string HoldQuantityAvailable = "HoldQuantityAvailable";
        private const string CollPercentage = "CollPercentage";
        private const string CollLimit = "CollLimit";
        private const string CollSellQuantity = "CollSellQuantity";
        private const string CollAvailableQuantity = "CollAvailableQuantity";
        private const string FreeQuantity = "FreeQuantity";
        private const string ReleasableQuantity = "ReleasableQuantity";
        private const string WithdrawableQuantity = "WithdrawableQuantity";
        private const string Selection = "Selection";
        private const string DPName = "DPName";
        private const string DPID = "DPID";
        private const string DPAccountNo = "DPAccountNo";
        private const string ISIN = "ISIN";
        private string strategy = string.Empty;
        private string clientType = String.Empty;
        private double totalLimit;
        private string securityId = string.Empty;
        private const string TotalHoldQuantity = "TotalHoldQuantity";
        private const string QuantityToRelease = "QuantityToRelease";
        private string strategySegment = String.Empty;
        private string strategyExchange = string.Empty;

        private const string WithheldLimit = "WithheldLimit";
        private const string WithheldSoldQty = "WithheldSoldQty";
        private short OrderSequenceNo = 0;
        /// <summary>
        /// ColSeg is the one constant here whose value, "Segment", differs from its name.
        /// </summary>
        private const string ColSeg = "Segment";
        private long RandomTokenGen = 0;
        private bool tokenRecieved = false;
        /// <summary>
        /// Both number cell types are created with the form, but their decimal places and upper
        /// limits are only set in InitializeSpread.
        /// </summary>
        FarPoint.Win.Spread.CellType.NumberCellType EquityNoFormat = new FarPoint.Win.Spread.CellType.NumberCellType();
        FarPoint.Win.Spread.CellType.NumberCellType MFNoFormat = new FarPoint.Win.Spread.CellType.NumberCellType();

        private bool isEquUnpledgeSelected = false;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbCollateral;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnCollaterals;
        private System.Windows.Forms.TextBox txtSecurityId;
        private System.Windows.Forms.Label lblSecurityId;
        private System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.Label lblClientId;
        private System.Windows.Forms.Label lblErrorMsg;
        private System.Windows.Forms.GroupBox gbCollateralDetails;
        private System.Windows.Forms.Button btnCollRelease;
        private System.Windows.Forms.Button btnCollCancel;
        private System.Windows.Forms.Button btnCollWithdrawl;
        private FarPoint.Win.Spread.FpSpread fpsCollDetails;
        private FarPoint.Win.Spread.SheetView fpsCollDetails_Sheet;
        private System.Windows.Forms.TextBox txtAvailCollLimit;
        private System.Windows.Forms.Label lblAvailCollLimit;
        private System.Windows.Forms.TextBox txtTotalCollLimit;
        private System.Windows.Forms.Label lblTotalCollLimit;
        private System.Windows.Forms.GroupBox gbCollWithdrawl;
        private System.Windows.Forms.TextBox txtCollQuantity;
        private System.Windows.Forms.Label lblCollQuantity;
        private System.Windows.Forms.TextBox txtCollWithdrawlQuantity;
        private System.Windows.Forms.Label lblCollWithdrawlQuantity;
        private System.Windows.Forms.TextBox txtCollWithdrawlSecurityId;
        private System.Windows.Forms.Label lblCollWithdrawlSecurityId;
        private System.Windows.Forms.Button btnCollWithdrawlCancel;
        private System.Windows.Forms.Button btnCollWithdrawlSubmit;
        private System.Windows.Forms.Label lblCollErrorMsg;
        private System.Windows.Forms.GroupBox gbCollateralRelease;
        private System.Windows.Forms.Label lblCollReleaseErrorMsg;
        private FarPoint.Win.Spread.FpSpread fpsCollReleaseDetails;
        private FarPoint.Win.Spread.SheetView fpsCollReleaseDetails_Sheet;
        private System.Windows.Forms.Button btnCollReleaseCancel;
        private System.Windows.Forms.Button btnCollReleaseSubmit;
        private System.Windows.Forms.Timer tmrCollateral;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.ComboBox cboSegment;
        private System.Windows.Forms.Label lblSegment;
        #endregion


        /// <summary>
        /// Creates the form without a socket layer, so mobjSocketLayer stays null and the later
        /// SubscribeEvents call throws inside its own catch and attaches no response handlers.
        /// </summary>
        public frmCollaterals()
        {
            try
            {
                // InitializeComponent must run first, because InitializeResources writes captions
                // into the controls it creates.
                InitializeComponent();
                InitializeResources();
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller still gets a form object,
                // possibly with controls missing or captions not localized.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "frmCollaterals()", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }

        public frmCollaterals(clsSocketLayer ObjsocketLayer)
        {
            try
            {
                // The socket layer is stored before any control exists, so it is already in place
                // when the Load handler subscribes to its events.
                mobjSocketLayer = ObjsocketLayer;
                InitializeComponent();
                InitializeResources();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "frmCollaterals(clsSocketLayer ObjsocketLayer)", ex,
                   string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                   clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }

        /// <summary>
        /// Applies the shared fixed-window form settings, then loads each caption from a resource
        /// key built as the form name, an underscore, and the control name.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // GetFormSettings takes its form by ref, which needs a variable rather than the
                // this reference, hence the local copy.
                System.Windows.Forms.Form form = this;
                clsUICommon.GetFormSettings(ref form, clsConstantsEnums.EnumFormWindowType.Fixed);
                // The window title uses the bare form name as its key; the other keys add the
                // control name to it.
                this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals");
                lblClientId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_lblClientId");
                lblSecurityId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_lblSecurityId");
                lblTotalCollLimit.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_lblTotalCollLimit");
                lblAvailCollLimit.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_lblAvailCollLimit");
                lblCollWithdrawlSecurityId.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_lblCollWithdrawlSecurityId");
                lblCollQuantity.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_lblCollQuantity");
                lblCollWithdrawlQuantity.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_lblCollWithdrawlQuantity");
                btnCollaterals.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_btnCollaterals");
                btnClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_btnClose");
                btnCollRelease.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_btnCollRelease");
                btnCollWithdrawl.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_btnCollWithdrawl");
                btnCollCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_btnCollCancel");
                btnCollWithdrawlSubmit.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_btnCollWithdrawlSubmit");
                btnCollWithdrawlCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_btnCollWithdrawlCancel");
                btnCollReleaseSubmit.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_btnCollReleaseSubmit");
                btnCollReleaseCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmCollaterals_btnCollReleaseCancel");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "InitializeResources", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }

        #region Events
        /// <summary>
        /// Handles form load event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmCollaterals_Load(object sender, EventArgs e)
        {
            try
            {
                // The order matters: the window is positioned and shrunk to its collapsed layout
                // first, handlers are attached before the grids and segment list are set up, and
                // the read-only boxes are disabled last.
                SetFormPosition();
                // Layout 0 shows only the top query group, so the form opens with just the client,
                // security and segment inputs visible.
                SetFormSize(0);
                SubscribeEventHandlers();
                SubscribeEvents();
                InitializeSpread();
                PopulateSegment();
                // Limit and withdrawal display boxes are disabled, so the user can read them but
                // cannot type into them.
                txtTotalCollLimit.Enabled = false;
                txtAvailCollLimit.Enabled = false;
                txtCollWithdrawlSecurityId.Enabled = false;
                txtCollQuantity.Enabled = false;
                // The timer interval is 20000 milliseconds, that is 20 seconds; this line sets
                // only the interval and does not start the timer.
                tmrCollateral.Interval = 20000;
                // For the operator user type, the client id is fixed to the logged-in client from
                // global state and the box is disabled, so that user cannot query another client.
                if (clsVariables.gstrUserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                {
                    txtClientId.Text = clsVariables.gstrClientId;
                    txtClientId.Enabled = false;
                }
                // Only for these two organisation values is the password label and box passed to
                // enable_disablePassword, with both flags false.
                if (clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "FENSANOR")
                {
                    clsBALCommon.gobjclsFunction.enable_disablePassword(ref lblPassword, ref txtPassword, false, false);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "frmCollaterals_Load", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }



        /// <summary>
        /// Adds three segment choices and selects index 0, so "Non-MF" is the default until the
        /// user picks another.
        /// </summary>
        private void PopulateSegment()
        {
            try
            {
                // AddRange appends to whatever items are already there, so calling this twice
                // would list each choice twice.
                cboSegment.Items.AddRange(new object[] {
                    "Non-MF",
                    "MF",
                    "ALL"});

                cboSegment.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "PopulateSegment", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }

        /// <summary>
        /// Set the form position
        /// </summary>
        private void SetFormPosition()
        {
            try
            {
                // Places the window on the right-hand side through the shared settings manager.
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.Right);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "SetFormPosition", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }

        /// <summary>
        /// Set the form size
        /// </summary>
        private void SetFormSize(int size)
        {
            try
            {
                // Each layout adds the heights of the groups to be shown plus a fixed margin; for
                // example, with gbCollateral 100 pixels high, layout 0 gives 140, and with a 200
                // pixel details group and a 15 pixel error label, layout 1 gives 360. Any other
                // value changes nothing.
                switch (size)
                {
                    case 0:
                        this.Height = gbCollateral.Height + 40;
                        break;
                    case 1:
                        this.Height = gbCollateral.Height + gbCollateralDetails.Height + lblCollErrorMsg.Height + 45;
                        break;
                    // Layout 2 stacks the withdrawal group under the details and hides the release
                    // group, so only one of the two action panels is visible.
                    case 2:
                        this.Height = gbCollateral.Height + gbCollateralDetails.Height + lblCollErrorMsg.Height + gbCollWithdrawl.Height + 45;
                        gbCollWithdrawl.Visible = true;
                        gbCollateralRelease.Visible = false;
                        break;
                    case 3:
                        this.Height = gbCollateral.Height + gbCollateralDetails.Height + lblCollErrorMsg.Height + gbCollateralRelease.Height + 45;
                        gbCollWithdrawl.Visible = false;
                        gbCollateralRelease.Visible = true;
                        // The release group is moved to the withdrawal group's Top, so both panels
                        // use the same slot and the height sum for layout 3 matches the one panel
                        // that is visible.
                        gbCollateralRelease.Top = gbCollWithdrawl.Top;
                        break;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "SetFormSize", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }


        /// <summary>
        /// Subscribe Form event handlers
        /// </summary>
        private void SubscribeEventHandlers()
        {
            try
            {
                // The client id box gets the shared alphanumeric-and-space key filter, while both
                // quantity boxes share the KeyPressEvent handler.
                txtClientId.KeyPress += new KeyPressEventHandler(clsBALCommon.gobjclsFunction.KeyPressAplhaNumericSpace);
                txtCollQuantity.KeyPress += new KeyPressEventHandler(KeyPressEvent);
                txtCollWithdrawlQuantity.KeyPress += new KeyPressEventHandler(KeyPressEvent);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "SubscribeEventHandlers", ex,
                   string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                   clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }
        /// <summary>
        /// Subscribe form events
        /// </summary>
        private void SubscribeEvents()
        {
            try
            {
                // Attaches one handler to each of six socket-layer response events; if
                // mobjSocketLayer is null, the first line throws and none of the six is attached.
                mobjSocketLayer.TC_INT_VIEW_COLL_MRG_DTLS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_VIEW_COLL_MRG_DTLS_RESP_Received);
                mobjSocketLayer.TC_INT_VIEW_REL_QTY_DTLS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_VIEW_REL_QTY_DTLS_RESP_Received);
                mobjSocketLayer.TC_INT_COLL_WITHDRAW_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_COLL_WITHDRAW_RESP_Received);
                mobjSocketLayer.TC_INT_COM_VIEW_COLL_MRG_DTLS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_COM_VIEW_COLL_MRG_DTLS_RESP_Received);
                mobjSocketLayer.TC_INT_COM_VIEW_REL_QTY_DTLS_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_COM_VIEW_REL_QTY_DTLS_RESP_Received);
                mobjSocketLayer.TC_INT_COM_COLL_WITHDRAW_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_COM_COLL_WITHDRAW_RESP_Received);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "SubscribeEvents", ex,
                   string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                   clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }

        private void UnSubscribeEvents()
        {
            try
            {
                // Removing with a fresh delegate works, because delegates compare equal by target
                // and method; removing a handler that was never added leaves the event unchanged.
                mobjSocketLayer.TC_INT_VIEW_COLL_MRG_DTLS_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_VIEW_COLL_MRG_DTLS_RESP_Received);
                mobjSocketLayer.TC_INT_VIEW_REL_QTY_DTLS_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_VIEW_REL_QTY_DTLS_RESP_Received);
                mobjSocketLayer.TC_INT_COLL_WITHDRAW_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_COLL_WITHDRAW_RESP_Received);
                mobjSocketLayer.TC_INT_COM_VIEW_COLL_MRG_DTLS_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_COM_VIEW_COLL_MRG_DTLS_RESP_Received);
                mobjSocketLayer.TC_INT_COM_VIEW_REL_QTY_DTLS_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_COM_VIEW_REL_QTY_DTLS_RESP_Received);
                mobjSocketLayer.TC_INT_COM_COLL_WITHDRAW_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_COM_COLL_WITHDRAW_RESP_Received);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "UnSubscribeEvents", ex,
                   string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                   clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }
        /// <summary>
        /// Initialize Spread
        /// </summary>
        public void InitializeSpread()
        {
            try
            {
             
                //Equity
                SettingsManager.LoadFarPointColumnSettting(fpsCollDetails_Sheet, "CollateralDetails");
                // Column order is fixed on both grids after their saved column settings are loaded
                // under the keys "CollateralDetails" and "CollateralReleaseDetails".
                fpsCollDetails.AllowColumnMove = false;

                //Collateral Release
                SettingsManager.LoadFarPointColumnSettting(fpsCollReleaseDetails_Sheet, "CollateralReleaseDetails");
                fpsCollReleaseDetails.AllowColumnMove = false;
                // The release grid works in row mode with single selection, so a click selects
                // exactly one whole row.
                fpsCollReleaseDetails_Sheet.SelectionPolicy = SelectionPolicy.Single;
                fpsCollReleaseDetails_Sheet.SelectionUnit = SelectionUnit.Row;
                fpsCollReleaseDetails_Sheet.OperationMode = OperationMode.RowMode;

                // Equity quantities are whole numbers up to 99999999999, while MF quantities allow
                // three decimal places up to 99999999999.999.
                EquityNoFormat.DecimalPlaces = 0;
                EquityNoFormat.MaximumValue = 99999999999;
                MFNoFormat.DecimalPlaces = 3;
                MFNoFormat.MaximumValue = 99999999999.999;

                // The two-index column indexer covers columns 1 through 7 inclusive, so these
                // seven release-grid columns are locked while column 0 and any column after 7 keep
                // their own Locked setting.
                fpsCollReleaseDetails_Sheet.Columns[1, 7].Locked = true;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "InitializeSpread", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }

        private void txtClientId_Enter(object sender, EventArgs e)
        {
            try
            {
                // Selecting the whole text on entry lets the next keystroke replace the old client
                // id instead of appending to it.
                txtClientId.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "txtClientId_Enter", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }

        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The error message and the stored strategy are both cleared on any edit, so
                // nothing obtained for the previous client carries over to the new one.
                lblErrorMsg.Text = string.Empty;
                strategy = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "txtClientId_TextChanged", ex,
                   string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                   clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }

        private void txtClientId_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Releasing the Down arrow opens the client list, as double-clicking the box does.
                if (e.KeyCode == Keys.Down)
                {
                    ShowClientList();
                }

                //key after combination is a part of first parameter 'e'.
                if (e.Shift || e.KeyCode == Keys.ShiftKey)
                {
                    // With Shift held or just released, the list opens if F7 is the released key
                    // or if GetKeyState returns either of the two values checked for F7, so the
                    // order in which the two keys are released does not matter.
                    if (e.KeyCode == Keys.F7 || clsFunctions.GetKeyState((int)Keys.F7) == -(127) || clsFunctions.GetKeyState((int)Keys.F7) == -(128))
                    {
                        ShowClientList();
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from key handling are logged at LOW rather than MEDIUM criticality.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "txtClientId_KeyUp", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }

        private void txtClientId_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-clicking is the third way to open the client list, besides the Down arrow
                // and Shift+F7.
                ShowClientList();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "txtClientId_DoubleClick", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }

        private void ShowClientList()
        {
            try
            {
                // Only one client list exists, held on the MDI form; it is created here when
                // absent and otherwise reused, so several forms share the same list window.
                if (clsMain.gobjFrmMdi.gobjfrmClientList == null)
                {
                    // The new list is owned by the MDI form and tagged with this form's enum, so
                    // SetClient can tell that a selection was meant for this form.
                    clsMain.gobjFrmMdi.gobjfrmClientList = new frmClientList();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Owner = clsMain.gobjFrmMdi;
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmCollaterals;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    // The current text is passed in before Show, so the list opens with the typed
                    // client id already in place.
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.Show();
                }
                else
                {
                    // On reuse, the id and the form tag are overwritten, so the list now answers
                    // this form even if another form opened it. Each reuse adds another SetClient
                    // subscription to the existing list.
                    clsMain.gobjFrmMdi.gobjfrmClientList.ClientId = txtClientId.Text.Trim();
                    clsMain.gobjFrmMdi.gobjfrmClientList.enumForm = clsConstantsEnums.EnumForms.frmCollaterals;
                    clsMain.gobjFrmMdi.gobjfrmClientList.SetClientSent += new frmClientList.SetClient(SetClient);
                    clsMain.gobjFrmMdi.gobjfrmClientList.Activate();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "ShowClientList", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }

        /// <summary>
        /// Copies the client picked in the shared list into this form, then closes the list and
        /// clears the shared reference, so the next ShowClientList builds a new one.
        /// </summary>
        private void SetClient(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // A callback tagged for another form is ignored, and the null check means repeated
                // invocations after the list has been cleared do nothing.
                if (penumForm == clsConstantsEnums.EnumForms.frmCollaterals && clsMain.gobjFrmMdi.gobjfrmClientList != null)
                {
                    // Setting the text raises TextChanged, which clears the error message and the
                    // stored strategy for the newly chosen client.
                    txtClientId.Text = clsMain.gobjFrmMdi.gobjfrmClientList.ClientId;
                    clsMain.gobjFrmMdi.gobjfrmClientList.Close();
                    // The reference is cleared after Close, so ShowClientList sees null next time
                    // and takes the creation path.
                    clsMain.gobjFrmMdi.gobjfrmClientList = null;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "SetClient", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }

        private void txtSecurityId_Enter(object sender, EventArgs e)
        {
            try
            {
                // As with the client id box, the whole security id is selected on entry so typing
                // replaces it.
                txtSecurityId.SelectAll();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "frmCollaterals", "txtSecurityId_Enter", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.MEDIUM, clsConstantsEnums.EnumRespOutputColor.RED, string.Empty,
                    clsConstantsEnums.EnumRequestType.GENERIC);
            }
        }

        
        #endregion

        # region Collateral Details
        #endregion


        #region Collateral Widthdrawl
        #endregion

        #region Collateral Release
        #endregion

    }
}
