/*
 * A Windows Forms dialog that gathers settings for bulk algorithmic orders. It has parameter
 * groups for VWAP, POV, TWAP and Iceberg, start and end time pickers, and a FarPoint grid with a
 * checkbox column for per-row results. The constructor that takes a socket layer stores it, then
 * builds the controls and replaces their captions with resource strings. On Load the form applies
 * saved grid settings, resets the checkboxes, sizes the grid, wires events including the socket
 * layer's two algo reject events, and centres itself on the MDI frame. PopulateCurrentTime fills
 * the time pickers from a strategy's configured window, pushed forward to the current exchange
 * time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Security.Permissions;


namespace EvtaNo.BNCSUI
{
    public partial class frmBulkAlgoOrderCreater : Form
    {
        /// <summary>
        /// A single checkbox cell type, set by InitializeSpread on header cell [0,0] so the first
        /// column's header can be ticked like its rows.
        /// </summary>
        private FarPoint.Win.Spread.CellType.CheckBoxCellType lchkType = new CheckBoxCellType();
        private int totalOrders = 0;
        /// <summary>
        /// Assigned only by the constructor that takes a socket layer. SubscribeEvents and
        /// UnSubscribeEvents both dereference it, so the parameterless constructor leaves them
        /// without a target.
        /// </summary>
        private readonly clsSocketLayer mobjSocketLayer;
        /// <summary>
        /// Starts as an empty list, not null, so code can add to it without creating it first.
        /// </summary>
        private List<BULK_ALGO_DATA> PrivarrAlgoBulkOrders = new List<BULK_ALGO_DATA>();
        private BULK_ALGO_DATA tempBulkAlgoData;
        /// <summary>
        /// Built in Load as a 24-hour "HH:mm:ss" cell type, which shows 14:05:09 rather than
        /// 2:05:09 PM.
        /// </summary>
        private DateTimeCellType _timeFormat;
        /// <summary>
        /// These strings are column keys. Load uses Columns[MaxQty] to reach a grid column by key
        /// rather than by position.
        /// </summary>
        private const string NSEQuantity = "NSEQuantity";
        private const string BSEQuantity = "BSEQuantity";
        private const string OINumber = "OINumber";
        private const string MaxQty = "MaxQuantity";
        private const string Price = "Price";
        private const string Tick = "Tick";
        private const string Remark = "Remarks";
        private const string OIAvailablQty = "OIAvailablQty";
        private const string Exch = "Exch";
        private const string ORD_BULK_CHECK = "ORD_BULK_CHECK";
        /// <summary>
        /// Holds a snapshot object of type ALGO_LTP_SNAPSHOT; nothing in this class assigns it.
        /// </summary>
        ALGO_LTP_SNAPSHOT algoVolumeSnapshot;
        private string TWAPAggression;
        /// <summary>
        /// Receives the top coordinate from SetFormPosition in Load and is then copied to Top;
        /// _left does the same for Left.
        /// </summary>
        private int _top;
        private int _left;

        /// <summary>
        /// Designer-created controls. InitializeResources overwrites the captions of many of them
        /// after InitializeComponent has created them.
        /// </summary>
        private IContainer components;
        private Panel panel1;
        private GroupBox gbVWAPNonMandatory;
        private Label lblVWAPMaxOrderQty;
        private ComboBox cboVWAPAggressiveness;
        private Label lblVWAPAggressiveness;
        private ComboBox cboVWAPRefPriceLevel;
        private Label lblVWAPRefPriceLevel;
        private TextBox txtVWAPAggressionMonitoringInterval;
        private TextBox txtVWAPTickSize;
        private Label lblVWAPTickSize;
        private TextBox txtVWAPMaxPerVolume;
        private ComboBox cboTargetVWAP;
        private Label label14;
        private CheckBox chkVWAPQtyRandomness;
        private TextBox txtVWAPQtyRandomness;
        private CheckBox chkVWAPTimeRandomness;
        private TextBox txtVWAPTimeRandomness;
        private Label lblVWAPAggressionMonitoringInterval;
        private TextBox txtTargetVWAP;
        private Label lblTargetVWAP;
        private TextBox txtVWAPMaxOrderQty;
        private Label lblVWAPMaxPerVolume;
        private Label lblTargetVWAPPrice;
        private GroupBox gbIcebergNonMandatory;
        private Label lblIcebergMaxPerVolume;
        private TextBox txtIcebergMaxPerVolume;
        private Label lblIcebergTickSize;
        private Label lblIcebergAggressionMonitoringInterval;
        private Label label5;
        private ComboBox cboIcebergRefPriceLevel;
        private CheckBox chkIcebergRandomnessFlag;
        private TextBox txtIcebergTicksize;
        private TextBox txtIcebergAggressionMonitoringInterval;
        private Label lblIcebergRefPriceLevel;
        private TextBox txtIcebergSliceInterval;
        private Label lblIcebergSliceInterval;
        private TextBox txtIcebergMinDisclosedQty;
        private Label lblIcebergMinDisclosedQty;
        private ComboBox cboIcebergRefPriceType;
        private Label lblIcebergRefPriceType;
        private GroupBox gbPOVNonMandatory;
        private TextBox txtPOVAggressionMonitoringInterval;
        private Label lblPOVTickSize;
        private Label lblPOVAggressionMonitoringInterval;
        private Label lblROTickSize;
        private ComboBox cboPOVRefPriceLevel;
        private CheckBox chkPOVRandomness;
        private TextBox txtPOVRandomness;
        private TextBox txtPOVBulkTrdQtyToBeExcluded;
        private Label lblPOVBulkTrdQtyToBeExcluded;
        private TextBox txtPOVTickSize;
        private Label lblPOVAgressivenessLevel;
        private TextBox txtPOVSliceInterval;
        private Label lblPOVSliceInterval;
        private TextBox txtPOVMaxOrderQty;
        private Label lblPOVMaxOrderQty;
        private ComboBox cboPOVAggressiveness;
        private Label lblPOVAggressiveness;
        private GroupBox gbTWAPNonMandatory;
        private TextBox txtTWAPMaxPerVolume;
        private Label lblTWAPMaxPerVolume;
        private TextBox txtTWAPAggressionMonitoringInterval;
        private Label lblTWAPTickSize;
        private Label lblTWAPAggressionMonitoringInterval;
        private Label label4;
        private ComboBox cboTWAPRefPriceLevel;
        private CheckBox chkTWAPRandomness;
        private TextBox txtTWAPRandomness;
        private TextBox txtTWAPTickSize;
        private Label lblRefPriceLevel;
        private TextBox txtTWAPMaxOrderQtyPer;
        private Label lblTWAPMaxOrderQty;
        private ComboBox cboTWAPRefPriceType;
        private Label lblTWAPRefPriceType;
        private Label lblAlgoOrderCreator;
        private GroupBox gbTime;
        private CheckBox chkRollOverTime;
        private Label lblStartTime;
        private Label lblEndTime;
        private Button btnSend;
        private Button btnCancel;
        private Button btnCreate;
        private System.Windows.Forms.Timer tmr_Unload;
        private GroupBox gbVWAPMandatory;
        private TextBox txtVWAPSubSliceInterval;
        private TextBox txtVWAPSliceInterval;
        private Label lblVWAPSliceInterval;
        private Label lblVWAPSubSliceInterval;
        private GroupBox gbPOVMandatory;
        private TextBox txtPOVTargetPerVolume;
        private Label lblPOVTargetPerVolume;
        private GroupBox gbTWAPMandatory;
        private TextBox txtTWAPSliceInterval;
        private Label lblTWAPSliceInterval;
        private TextBox txtBSE;
        private Label lblNSE;
        private Label lblBSE;
        private TextBox txtNSE;
        private CheckBox chkNonMandatory;
        private FpSpread fpsErrorReport;
        private SheetView fpsErrorReport_Sheet;
        private GroupBox gbIcebergMandatory;
        private TextBox txtIcebergMaxOrderQtyPer;
        private Label lblIcebergMaxDisclosedQty;
        private Label lblErrorMsg;
        private TextBox txtTWAPBulkTrdQtyToBeExcluded;
        private Label lblTwapBulkTrdQtyToBeExcluded;
        private TextBox txtICEBERGBulkTrdQtyToBeExcluded;
        private Label lblICEBERGBulkTrdQtyToBeExcluded;
        private Label lblIcebergMktProtPct;
        private TextBox txtIcebergMktProtPct;
        private Label lblTWAPMktProtPct;
        private TextBox txtTWAPMktProtPct;
        private ComboBox cboIcebergVolAtExch;
        private Label lblIcebergVolAtExch;
        private ComboBox cboPOVVolAtExch;
        private Label lblPOVVolAtExch;
        private ComboBox cboTWAPVolAtExch;
        private Label lblTWAPVolAtExch;
        private Label lblPOVMktProtPct;
        private TextBox txtPOVMktProtPct;
        private DateTimePickerEx dtEndTime;
        private DateTimePickerEx dtStartTime;

        /// <summary>
        /// Adds the WS_EX_COMPOSITED extended style, so Windows paints the form and all its child
        /// controls in one double-buffered pass, which reduces flicker across the many group boxes.
        /// The UnmanagedCode permission demand runs first, and it throws a SecurityException if a
        /// caller on the stack lacks that permission.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                new SecurityPermission(SecurityPermissionFlag.UnmanagedCode).Demand();

                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED

                return cp;
            }
        }
        /// <summary>
        /// Leaves mobjSocketLayer null. If Load then runs, SubscribeEvents throws, and Load's catch
        /// logs the exception and skips the positioning step.
        /// </summary>
        public frmBulkAlgoOrderCreater()
        {
            InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// The socket layer is stored before the controls are built, so it is available by the time
        /// Load subscribes to its events.
        /// </summary>
        public frmBulkAlgoOrderCreater(clsSocketLayer SocketLayer)
        {
            mobjSocketLayer = SocketLayer;
            InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// Reports the Cancel button's Enabled state as the "loaded" flag. It is the same as
        /// returning btnCancel.Enabled.
        /// </summary>
        public bool Is_form_loaded()
        {
            if (btnCancel.Enabled == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Makes the header cell [0,0] a checkbox and unticks it, then unticks column 0 of every
        /// row present when this runs. Load calls it before setting the row count to six, so the
        /// loop covers only the rows that exist at that moment. Any exception is logged to file
        /// with Error criticality and is not rethrown.
        /// </summary>
        public void InitializeSpread()
        {
            try
            {
                this.fpsErrorReport_Sheet.ColumnHeader.Cells[0, 0].CellType = lchkType;
                this.fpsErrorReport_Sheet.ColumnHeader.Cells[0, 0].Value = false;
                for (int i = 0; i < this.fpsErrorReport_Sheet.RowCount; i++)
                {
                    this.fpsErrorReport_Sheet.Cells[i, 0].Value = false;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.File, "frmBulkAlgoOrderCreator - InitializeSpread",
                    "frmBulkAlgoOrderCreator - InitializeSpread", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.Error, clsConstantsEnums.EnumRespOutputColor.NoColor,
                    string.Empty, clsConstantsEnums.EnumRequestType.ServerRequest);
            }
        }
        /// <summary>
        /// Must run after InitializeComponent because it writes to the controls that method
        /// creates. Each caption is looked up under the key "frmBulkAlgoOrderCreator_" plus the
        /// control name. The window title is the exception and uses the bare prefix as its key.
        /// </summary>
        private void InitializeResources()
        {
            Form frmObj = this;
            // GetFormSettings takes a Form by ref, and `this` cannot be passed by ref, so a local
            // variable carries the reference.
            clsUICommon.GetFormSettings(ref frmObj, clsConstantsEnums.EnumFormWindowType.Window);
            Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator");
            lblAlgoOrderCreator.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblAlgoOrderCreator");
            panel1.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_panel1");
            gbVWAPMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_gbVWAPMandatory");
            lblVWAPSliceInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblVWAPSliceInterval");
            lblVWAPSubSliceInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblVWAPSubSliceInterval");
            gbPOVMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_gbPOVMandatory");
            lblPOVTargetPerVolume.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblPOVTargetPerVolume");
            gbTWAPMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_gbTWAPMandatory");
            lblTWAPSliceInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblTWAPSliceInterval");
            gbTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_gbTime");
            chkRollOverTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_chkRollOverTime");
            lblStartTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblStartTime");
            lblEndTime.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblEndTime");
            chkNonMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_chkNonMandatory");
            lblNSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblNSE");
            lblBSE.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblBSE");
            btnCreate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_btnCreate");
            btnSend.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_btnSend");
            btnCancel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_btnCancel");
            gbTWAPNonMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_gbTWAPNonMandatory");
            lblTWAPRefPriceType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblTWAPRefPriceType");
            lblRefPriceLevel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblRefPriceLevel");
            lblTWAPMaxPerVolume.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblTWAPMaxPerVolume");
            chkTWAPRandomness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_chkTWAPRandomness");
            lblTWAPMaxOrderQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblTWAPMaxOrderQty");
            lblTWAPTickSize.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblTWAPTickSize");
            lblTWAPMktProtPct.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblTWAPMktProtPct");
            gbVWAPNonMandatory.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_gbVWAPNonMandatory");
            lblTargetVWAP.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblTargetVWAP");
            lblTargetVWAPPrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblTargetVWAPPrice");
            lblVWAPMaxPerVolume.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblVWAPMaxPerVolume");
            lblVWAPMaxOrderQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblVWAPMaxOrderQty");
            lblVWAPAggressiveness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblVWAPAggressiveness");
            lblVWAPRefPriceLevel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblVWAPRefPriceLevel");
            lblVWAPAggressionMonitoringInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblVWAPAggressionMonitoringInterval");
            lblVWAPTickSize.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblVWAPTickSize");
            chkVWAPTimeRandomness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_chkVWAPTimeRandomness");
            chkVWAPQtyRandomness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_chkVWAPQtyRandomness");
            lblIcebergMinDisclosedQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblIcebergMinDisclosedQty");
            lblIcebergSliceInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblIcebergSliceInterval");
            lblIcebergRefPriceType.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblIcebergRefPriceType");
            chkIcebergRandomnessFlag.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_chkIcebergRandomnessFlag");
            lblIcebergRefPriceLevel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblIcebergRefPriceLevel");
            lblIcebergMaxPerVolume.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblIcebergMaxPerVolume");
            lblIcebergMktProtPct.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblIcebergMktProtPct");
            lblPOVMaxOrderQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblPOVMaxOrderQty");
            lblPOVSliceInterval.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblPOVSliceInterval");
            lblPOVAggressiveness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblPOVAggressiveness");
            lblPOVAgressivenessLevel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblPOVAgressivenessLevel");
            lblPOVTickSize.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblPOVTickSize");
            chkPOVRandomness.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_chkPOVRandomness");
            lblPOVVolAtExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblPOVVolAtExch");
            lblTWAPVolAtExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblTWAPVolAtExch");
            lblIcebergVolAtExch.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblIcebergVolAtExch");
            lblPOVMktProtPct.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmBulkAlgoOrderCreator_lblPOVMktProtPct");
        }

        /// <summary>
        /// The order matters. The settings file is loaded before the "BulkAlgo" grid layout is
        /// applied, the checkboxes are reset before the grid is resized, and the form is positioned
        /// last. A failure at any step skips every later step, and the exception is logged as Fatal
        /// instead of closing the form.
        /// </summary>
        private void frmBulkAlgoOrderCreater_Load(object sender, EventArgs e)
        {

            try
            {
                // Loads the application settings XML from the configured path. The next call then
                // applies the column layout stored under "BulkAlgo" to the grid sheet.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
                SettingsManager.LoadFarPointColumnSettting(fpsErrorReport_Sheet, "BulkAlgo");
                InitializeSpread();
                // Fixes the grid at six rows. Rows added here come after InitializeSpread has run,
                // so its unticking loop did not touch them.
                fpsErrorReport_Sheet.Rows.Count = 6;
                _timeFormat = new DateTimeCellType
                {
                    DateTimeFormat = FarPoint.Win.Spread.CellType.DateTimeFormat.UserDefined,
                    UserDefinedFormat = "HH:mm:ss"
                };
                // Addresses the column through the MaxQuantity key, so the right alignment follows
                // that column wherever the loaded layout places it.
                fpsErrorReport_Sheet.Columns[MaxQty].HorizontalAlignment = CellHorizontalAlignment.Right;
                SubscribeEventHandlers();
                // Attaches the two algo reject handlers to the socket layer. This is the step that
                // needs the socket layer constructor.
                SubscribeEvents();
                PopulateControls();
                // Computes the position from this form's size and the MDI frame's size, so the
                // form is centred relative to the frame and not the screen. The results come back
                // through the out parameters.
                clsBALCommon.gobjclsFunction.SetFormPosition(this.Height, this.Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, clsConstantsEnums.EnumFormPosition.Center, out _top, out _left);

                this.Left = _left;
                this.Top = _top;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.File, "frmBulkAlgoCreator-Load",
                    "frmBulkAlgoCreator-Load", ex, string.Empty, clsConstantsEnums.EnumCriticality.Fatal,
                    clsConstantsEnums.EnumRespOutputColor.NoColor,
                    string.Empty, clsConstantsEnums.EnumRequestType.ServerRequest);
            }
        }


        /// <summary>
        /// Each call adds another copy of both handlers. Calling this twice without
        /// UnSubscribeEvents in between would run each handler twice for every reject.
        /// </summary>
        private void SubscribeEvents()
        {
            mobjSocketLayer.TC_INT_ALGO_REJECT_Received += mobjSocketLayer_TC_INT_ALGO_REJECT_Received;
            mobjSocketLayer.TC_INT_ALGO_INTERNAL_REJECT_Received += mobjSocketLayer_TC_INT_ALGO_INTERNAL_REJECT_Received;
        }
        /// <summary>
        /// Removing a handler that was never added does nothing, so this is harmless if
        /// SubscribeEvents did not run. It still throws if mobjSocketLayer is null.
        /// </summary>
        private void UnSubscribeEvents()
        {
            mobjSocketLayer.TC_INT_ALGO_REJECT_Received -= mobjSocketLayer_TC_INT_ALGO_REJECT_Received;
            mobjSocketLayer.TC_INT_ALGO_INTERNAL_REJECT_Received -= mobjSocketLayer_TC_INT_ALGO_INTERNAL_REJECT_Received;
        }
        /// <summary>
        /// Sets the start picker to the later of two times: the strategy's configured start
        /// (09:15:00 when none is configured) and the current time at the exchange in slot 0. It
        /// copies the strategy's end time only when one is configured. Any exception, including too
        /// few exchange entries, is logged as Fatal and leaves the pickers as they were.
        /// </summary>
        private void PopulateCurrentTime(string AlgoStrategies)
        {
            string startTime, endTime;
            DateTime dtStTime, dtCurTime;
            TimeSpan diff;
            int hours;
            int minutes;
            try
            {
                // Despite the variable name, DateTime.Now gives local time. Each exchange's
                // ExchOffset is added to it as seconds. ExchUserDetail must have entries up to
                // index 5, or the indexing throws before either picker changes.
                DateTime UTCTime = DateTime.Now;
                // TimeSpan.ToString() uses the constant format hh:mm:ss with fractional seconds
                // when they are present, for example "10:42:07.1234567". Only this slot-0 string
                // takes part in the comparisons below.
                string NSECurrentTime = UTCTime.AddSeconds(clsVariables.ExchUserDetail[0].ExchOffset).TimeOfDay.ToString();
                string NSEFOCurrentTime = UTCTime.AddSeconds(clsVariables.ExchUserDetail[1].ExchOffset).TimeOfDay.ToString();
                string MCXFOCurrentTime = UTCTime.AddSeconds(clsVariables.ExchUserDetail[4].ExchOffset).TimeOfDay.ToString();
                string NSXFOCurrentTime = UTCTime.AddSeconds(clsVariables.ExchUserDetail[5].ExchOffset).TimeOfDay.ToString();

                // An empty string from either lookup means the strategy has no configured time of
                // that kind.
                startTime = clsBALCommon.gobjclsAlgo.GetStartTime(AlgoStrategies);
                endTime = clsBALCommon.gobjclsAlgo.GetEndTime(AlgoStrategies);

                {
                    // With no configured start, the comparison uses a fixed 09:15:00 instead.
                    if (startTime == "")
                    {
                        // TryParse of a time-only string attaches today's date. Both values
                        // therefore share a date, and their difference is just the gap between the
                        // two times of day. If a parse fails, the out value is DateTime.MinValue.
                        DateTime.TryParse("09:15:00", out dtStTime);
                        DateTime.TryParse(NSECurrentTime, out dtCurTime);
                        diff = dtCurTime - dtStTime;
                        // Rebuilds the difference in seconds from its hour, minute and second
                        // components. For example, 10:42:07 minus 09:15:00 gives 1:27:07, which is
                        // 3600 + 1620 + 7 = 5227 seconds.
                        hours = (diff.Hours * 3600);
                        minutes = (diff.Minutes * 60);
                        // A positive total means the start time has already passed, so the picker
                        // gets the current exchange time. At 09:00:00 the total is -900 and the
                        // picker keeps 09:15:00. An exact match gives 0, which also keeps the
                        // default.
                        if ((diff.Seconds + hours + minutes) > 0)
                        {
                            dtStartTime.Text = NSECurrentTime;
                        }
                        else
                        {
                            dtStartTime.Text = "09:15:00";
                        }
                    }
                    else
                    {
                        // Runs the same comparison against the strategy's configured start. A
                        // start that is still ahead is kept as configured; one already passed is
                        // replaced by the current exchange time.
                        DateTime.TryParse(startTime, out dtStTime);
                        DateTime.TryParse(NSECurrentTime, out dtCurTime);
                        diff = dtCurTime - dtStTime;
                        hours = (diff.Hours * 3600);
                        minutes = (diff.Minutes * 60);
                        if ((diff.Seconds + hours + minutes) > 0)
                        {
                            dtStartTime.Text = NSECurrentTime;
                        }
                        else
                        {
                            dtStartTime.Text = startTime;
                        }
                    }
                    // With no configured end time, the end picker keeps whatever value it already
                    // had.
                    if (endTime != string.Empty)
                    {
                        dtEndTime.Text = endTime;
                    }
                }
            }
            catch (Exception ex)
            {
                // PopulateCurrentTime itself is given as the log's source name, with an empty
                // message. The method then returns normally.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.File, "frmBulkAlgoCreator-PopulateCurrentTime", string.Empty, ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.Fatal, clsConstantsEnums.EnumRespOutputColor.NoColor
                    , string.Empty, clsConstantsEnums.EnumRequestType.ServerRequest);
            }
        }

    }

}
