/*
 * Shows the interval-by-interval market movement of one security and its day summary. The user
 * picks an exchange, an instrument type, a symbol and, for derivatives, an expiry, strike and
 * option type. RefreshData validates that pick and sends two requests through the shared socket
 * layer. Answers arrive as socket events and are moved onto the UI thread: summary answers fill
 * the price, quantity and open-interest boxes, a header answer sizes DSMMData, and data answers
 * append to it through currentRecord until a packet marked 'T' makes FillData copy the buffer into
 * the grid. The header must come before its data packets, because only a header allocates the
 * buffer, and the inputs stay locked from sending until a handler calls EnableControls. Changing
 * the exchange rebuilds the instrument list, changing the instrument resets the inputs and grid
 * layout, changing the symbol clears the figures, and the screen contents can be saved as a CSV
 * file.
 */
#region Namespace Inclusions

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.IO.Compression;
using RKLib.ExportData;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using BroadcastStructures = RaldeVia.DrataVex.BcastLib.BroadcastStructures;

#endregion

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// The form does not create its socket layers. It receives them in the constructor and only
    /// adds and removes handlers on the command layer's events. UnloadForm and FormClosing both set
    /// the MDI form's gobjfrmMarketMovement field back to null.
    /// </summary>
    public class frmMarketMovement : Form
    {
        /// <summary>
        /// ChartSettings replaces this worker with a new instance on each run, so the instance
        /// created here has no handlers attached. PrepareChart and bw_DoWork act on whichever
        /// instance the field holds at that moment.
        /// </summary>
        private BackgroundWorker _bw = new BackgroundWorker();
        /// <summary>
        /// bw_DoWork copies the four connection settings below from the login object on a worker
        /// thread. After that they are available to the completion handler on the UI thread.
        /// </summary>
        private string mstrFTPServer;
        private string mstrFTPLoginId;
        private string mstrFTPPassword;
        private string mstrFTPPath;
        /// <summary>
        /// ShowGraph sets this from the token id that ValidateSecurity returns, and bw_DoWork then
        /// copies it into lstrLocalFileName.
        /// </summary>
        private string pstrFileName;
        /// <summary>
        /// bw_DoWork builds this from the application's FTP directory plus a trailing backslash, so
        /// a file name can be appended directly.
        /// </summary>
        private string mstrLocalFilePath;
        private string lstrLocalFileName;
        /// <summary>
        /// bw_RunWorkerCompleted clears the status message only when this list holds at least one
        /// entry.
        /// </summary>
        private List<double> mListLTP = new List<double>();
        private List<double> mListLTT = new List<double>();
        private List<double> mListLTQ = new List<double>();

        /// <summary>
        /// This supplies the six response events the form handles. The caller provides it and other
        /// parts of the application share it, so the handlers must be removed from it before the
        /// form goes away.
        /// </summary>
        private clsSocketLayer mobjSocket;
        private clsBcastHandlerLayer mobjBroadCastSocket;

        /// <summary>
        /// This buffers per-interval records assembled from data packets. It stays null until a
        /// header with ErrorId 0 arrives and is set to null again by RefreshData.
        /// </summary>
        private InteractiveStructure.DSMM_SEC_MVMT_RESP[] DSMMData;
        /// <summary>
        /// This holds the next free slot in DSMMData, which is also the number of records received
        /// so far.
        /// </summary>
        private int currentRecord;
        /// <summary>
        /// ValidateSecurity fills this, and it is sent as securityID for derivatives and used as
        /// the chart file name.
        /// </summary>
        private string mstrTokenId;
        /// <summary>
        /// InitializeExportDataTable builds this once, and PopulateExportData empties and refills
        /// it on every save, so its rows always reflect the screen at the moment of saving.
        /// </summary>
        private DataTable dtExportData;

        #region Constants

        /// <summary>
        /// Grid columns are looked up by these names in cboInstType_SelectedIndexChanged and
        /// FillData. Each name must match a column of the sheet after InitializeSpread, or those
        /// handlers fail and log the exception.
        /// </summary>
        private const string Interval = "Interval";
        private const string BuyQty = "BuyQty";
        private const string SellQty = "SellQty";
        private const string TradeQty = "TradeQty";
        private const string HighPrice = "HighPrice";
        private const string LowPrice = "LowPrice";
        private const string LTP = "LTP";
        private const string OpenInt = "OpenInterest";
        private const string ChangeInOI = "ChangeOI";
        private const string ATP = "ATP";

        #endregion

        /// <summary>
        /// This is set when a chart is asked for before the grid has rows, and cleared by FillData.
        /// </summary>
        private bool isbuttonGraphClicked = false;

        #region Controls

        /// <summary>
        /// This is the designer container. The chart timer is created with it, so Dispose releases
        /// the timer through this container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox txtStrikePrice;
        private System.Windows.Forms.ComboBox cboOption;
        internal ComboBoxEx cboExchange;
        internal TextBoxEx txtSymbol;
        private System.Windows.Forms.MaskedTextBox txtExpiryDt;
        public ComboBoxEx cboInstType;
        internal System.Windows.Forms.Label lblInstrument;
        internal System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Label lblOption;
        internal System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblExpiry;
        private System.Windows.Forms.Button btnShow;
        internal System.Windows.Forms.TextBox txtClose;
        internal System.Windows.Forms.TextBox txtHighOpenInt;
        internal System.Windows.Forms.TextBox txtTotalTradeQty;
        internal System.Windows.Forms.TextBox txtCurOpenInt;
        internal System.Windows.Forms.TextBox txtATP;
        internal System.Windows.Forms.TextBox txtLTP;
        internal System.Windows.Forms.TextBox txtLowOpenInt;
        internal System.Windows.Forms.TextBox txtOpen;
        internal System.Windows.Forms.TextBox txtLow;
        internal System.Windows.Forms.TextBox txtTotalSellQty;
        internal System.Windows.Forms.TextBox txtHigh;
        internal System.Windows.Forms.TextBox txtTotalBuyQty;
        internal System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblTotalSellQty;
        internal System.Windows.Forms.Label lblCurOpenInt;
        internal System.Windows.Forms.Label lblHighOpenInt;
        internal System.Windows.Forms.Label lblTotBuyQty;
        internal System.Windows.Forms.Label lblLowOpenInt;
        internal System.Windows.Forms.Label lblOpen;
        internal System.Windows.Forms.Label lblTotalTradeQty;
        internal System.Windows.Forms.Label lblATP;
        internal System.Windows.Forms.Label lblLTP;
        internal System.Windows.Forms.Label lblHigh;
        internal System.Windows.Forms.Label lblLow;
        internal System.Windows.Forms.GroupBox gbControlBox;
        internal System.Windows.Forms.GroupBox gbData;
        /// <summary>
        /// The grid has ten columns. Seven are always shown, and ATP, Open Int and Change in OI are
        /// hidden for EQUITY. FillData writes cells by looking up column names, while
        /// PopulateExportData reads them by column index.
        /// </summary>
        internal FarPoint.Win.Spread.FpSpread fpsMktMovement;
        internal FarPoint.Win.Spread.SheetView fpsMktMovement_Sheet;
        private System.Windows.Forms.Button btnSaveToExcel;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnShowGraph;
        private System.Windows.Forms.Label lblErrMsg;
        private System.Windows.Forms.Panel pnlChart;
        /// <summary>
        /// PrepareChart turns this timer off before it restarts the worker, and
        /// bw_RunWorkerCompleted turns it on again only after a successful run.
        /// </summary>
        private System.Windows.Forms.Timer tmrChart;

        #endregion

        /// <summary>
        /// Windows reads these parameters once, when the form's window handle is created. The value
        /// is not read again on each paint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Demand throws SecurityException when the caller lacks unmanaged-code permission,
                // and then the handle is not created with this style.
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams lobjCreateParams = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED style. It makes the window and its
                // children paint double-buffered, which cuts flicker when many boxes update at
                // once.
                lobjCreateParams.ExStyle = lobjCreateParams.ExStyle | 0x02000000;
                return lobjCreateParams;
            }
        }

        #region Constructor

        /// <summary>
        /// The two layers are taken as given and are not replaced or disposed here.
        /// InitializeResources, InitializeSpread and InitializeExportDataTable catch and log their
        /// own exceptions, so a failure inside one of them does not stop the next step.
        /// InitializeComponent and SubscribeEvents have no catch of their own.
        /// </summary>
        public frmMarketMovement(clsSocketLayer mobjSocket, clsBcastHandlerLayer mobjBroadCastSocket)
        {
            try
            {
                // The parameters have the same names as the fields, so the this. prefix is what
                // reaches the fields. Without it each parameter would be assigned to itself and
                // both fields would stay null.
                this.mobjSocket = mobjSocket;
                this.mobjBroadCastSocket = mobjBroadCastSocket;

                // InitializeComponent must run first because the steps that follow set text, sheet
                // settings and handlers on the controls it creates.
                InitializeComponent();
                // This replaces the designer's fixed captions with strings from the resource table
                // and applies the shared tool-window form settings.
                InitializeResources();
                // Column settings are loaded here, before any handler looks a column up by name.
                InitializeSpread();
                // The export table must exist before btnSaveToExcel_Click calls
                // PopulateExportData, because that method clears and refills this table rather
                // than creating one.
                InitializeExportDataTable();
                // Subscribing last means no socket response can reach a handler before the
                // controls and the export table exist. If an earlier step throws, the exception is
                // logged, the subscription is skipped, and the form is still constructed.
                SubscribeEvents();
            }

            catch (Exception Ex)
            {
                // Every catch in this form logs through LogInformation with the form name, a
                // method label and the exception, and then swallows the exception. A failing step
                // therefore leaves the form open in whatever state it had reached.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement", 
                                                    "frmMarketMovement", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High, 
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        #endregion

        #region Initialize Class Variables
        /// <summary>
        /// This runs once from the constructor. It must come after InitializeComponent because it
        /// writes to labels and buttons that the designer creates.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // GetFormSettings takes its form argument by ref, and this cannot be passed by
                // ref, so a local variable holding the same reference is passed instead. If the
                // callee assigned a different form to that variable, this form would not change.
                Form lfrmForm = this;
                clsUICommon.GetFormSettings(ref lfrmForm, clsConstantsEnums.EnumFormWindowType.ToolWindow);
                // Each control's resource key is the form name, an underscore, and the control
                // name. The window title uses the bare form name as its key.
                this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMarketMovement");
                lblExchange.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMarketMovement_lblExchange");
                lblInstrument.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMarketMovement_lblInstrument");
                lblSymbol.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMarketMovement_lblSymbol");
                lblExpiry.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMarketMovement_lblExpiry");
                lblStrikePrice.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMarketMovement_lblStrikePrice");
                lblOption.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMarketMovement_lblOption");
                btnShow.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMarketMovement_btnShow");
                btnShowGraph.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMarketMovement_btnShowGraph");
                btnSaveToExcel.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMarketMovement_btnSaveToExcel");
                btnClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmMarketMovement_btnClose");
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "InitializeResources", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// The constructor calls this once after InitializeComponent, when the sheet already
        /// exists.
        /// </summary>
        public void InitializeSpread()
        {
            try
            {
                // This applies the column settings stored under the key MarketMovement to the
                // sheet, before the two grid options below are set.
                SettingsManager.LoadFarPointColumnSettting(fpsMktMovement_Sheet, "MarketMovement");
                // Fixed column positions keep PopulateExportData's index reads, 0 to 6, lined up
                // with the Interval to LTP columns that FillData fills by name.
                fpsMktMovement.AllowColumnMove = false;
                // This overrides the designer's Never policy, so a horizontal scroll bar appears
                // when the visible columns are wider than the 649-pixel grid.
                fpsMktMovement.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "InitializeSpread", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This creates the seven-column table that every CSV export is built in.
        /// </summary>
        public void InitializeExportDataTable()
        {
            try
            {
                // The seven columns are added with empty names, so DataTable gives them the
                // default names Column1 to Column7. Every row in PopulateExportData supplies
                // exactly seven values, and ExportDetails selects indexes 0 to 6.
                dtExportData = new DataTable();
                dtExportData.Columns.Add("");
                dtExportData.Columns.Add("");
                dtExportData.Columns.Add("");
                dtExportData.Columns.Add("");
                dtExportData.Columns.Add("");
                dtExportData.Columns.Add("");
                dtExportData.Columns.Add("");

            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "InitializeExportDataTable", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        private void SubscribeEvents()
        {
            // Six responses are handled: header, data and summary, each for derivatives and for
            // equity. Each header and data pair shares DSMMData and currentRecord.
            mobjSocket.TC_INT_DRV_HEADER_DSMM_SEC_MVMT_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_HEADER_DSMM_SEC_MVMT_RESP);
            mobjSocket.TC_INT_DRV_DATA_DSMM_SEC_MVMT_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_DATA_DSMM_SEC_MVMT_RESP);
            mobjSocket.TC_INT_DRV_MWC_SEC_MVMT_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_MWC_SEC_MVMT_RESP);
            mobjSocket.TC_INT_EQU_MWC_SEC_MVMT_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MWC_SEC_MVMT_RESP);
            mobjSocket.TC_INT_EQU_HEADER_ESMM_SEC_MVMT_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_HEADER_ESMM_SEC_MVMT_RESP);
            mobjSocket.TC_INT_EQU_DATA_DSMM_SEC_MVMT_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_DATA_DSMM_SEC_MVMT_RESP);
        }

        /// <summary>
        /// UnloadForm calls this first, before the form is released from the MDI form and closed.
        /// </summary>
        private void UnSubscribeEvents()
        {
            // Removing with new delegate instances works because delegates compare equal on target
            // and method. The list must name the same six events as SubscribeEvents.
            mobjSocket.TC_INT_DRV_HEADER_DSMM_SEC_MVMT_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_HEADER_DSMM_SEC_MVMT_RESP);
            mobjSocket.TC_INT_DRV_DATA_DSMM_SEC_MVMT_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_DATA_DSMM_SEC_MVMT_RESP);
            mobjSocket.TC_INT_DRV_MWC_SEC_MVMT_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_MWC_SEC_MVMT_RESP);
            mobjSocket.TC_INT_EQU_MWC_SEC_MVMT_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MWC_SEC_MVMT_RESP);
            mobjSocket.TC_INT_EQU_HEADER_ESMM_SEC_MVMT_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_HEADER_ESMM_SEC_MVMT_RESP);
            mobjSocket.TC_INT_EQU_DATA_DSMM_SEC_MVMT_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_DATA_DSMM_SEC_MVMT_RESP);
        }

        #endregion

        #region Form Events

        /// <summary>
        /// This runs when the form is first shown, after the constructor has built the controls and
        /// subscribed to the socket events.
        /// </summary>
        private void frmMarketMovement_Load(object sender, EventArgs e)
        {
            try
            {
                // Placement is handed to the settings manager with the default position.
                SetFormPosition();
                // PopulateData fills the exchange and instrument lists and empties the inputs.
                PopulateData();

                // In the starting state a request can be sent at once, and the chart panel is
                // hidden.
                btnShow.Enabled = true;
                this.pnlChart.Visible = false;
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "frmMarketMovement", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        private void SetFormPosition()
        {
            SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.FormDefaultPosition);
        }

        /// <summary>
        /// A chart request with an empty symbol is refused. With an empty grid, the request is only
        /// recorded as pending so that FillData can replay it.
        /// </summary>
        private void btnShowGraph_Click(object sender, EventArgs e)
        {
            // An empty symbol also clears the figures and the grid through ClearTextBox, so no old
            // numbers stay next to the error message.
            if (txtSymbol.Text == string.Empty)
            {
                txtSymbol.Focus();
                lblErrMsg.Text = "Please enter the symbol";
                ClearTextBox();
                return;
            }

            try
            {
                // NonEmptyRowCount counts only rows that hold data, so the five blank placeholder
                // rows that RefreshData creates count as empty.
                if (fpsMktMovement_Sheet.NonEmptyRowCount <= 0)
                {
                    lblErrMsg.Text = "Graph data is loading....";
                    // This only records that a chart was asked for before any rows arrived.
                    // FillData consumes the flag once the data is in the grid.
                    isbuttonGraphClicked = true;
                }
               
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "frmMarketMovement", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This saves the current figures and grid rows to a CSV file the user chooses. Nothing is
        /// saved when the symbol is empty or the dialog is cancelled.
        /// </summary>
        private void btnSaveToExcel_Click(object sender, EventArgs e)
        {            
            if (txtSymbol.Text == string.Empty)
            {
                txtSymbol.Focus();
                lblErrMsg.Text = "Please enter the symbol";
                ClearTextBox();
                return;
            }

            try
            {
                // The dialog offers only .csv files and proposes Security Movement as the file
                // name.
                SaveFileDialog dlgSaveFile = new SaveFileDialog();
                string file_name = string.Empty;
                dlgSaveFile.Filter = "csv(*.csv)|*.csv";
                dlgSaveFile.FileName = "Security Movement";                
                // Cancelling the dialog returns before the export table is touched.
                if (dlgSaveFile.ShowDialog() == DialogResult.OK)
                    file_name = dlgSaveFile.FileName;
                else
                    return;

                // The export is built from the screen, that is the text boxes and grid cells, and
                // not from DSMMData. The CSV therefore carries the same formatted values the user
                // sees.
                PopulateExportData();
                Export pobj_Export = new Export("Win");
                // Indexes 0 to 6 select all seven columns. The header array puts the title in the
                // third column, and the table is written as CSV to the chosen path.
                pobj_Export.ExportDetails(dtExportData, new int[] { 0, 1, 2, 3, 4, 5,6 }
                                                ,new string[]{"","","SECURITY MOVEMENT DATA","","","","" }
                                , Export.ExportFormat.CSV, file_name);
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "frmMarketMovement", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// btnShow is also the AcceptButton, so Enter sends the request too.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            // A click and Enter on the form both go through RefreshData, which validates the
            // inputs before anything is sent.
            RefreshData();
        }

        /// <summary>
        /// Choosing another exchange rebuilds the instrument list. That rebuild selects the first
        /// instrument, which in turn resets the symbol and the detail inputs.
        /// </summary>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                PopulateInstrument();
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "frmMarketMovement", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This fires both for the user's picks and for the SelectedIndex and Text assignments in
        /// PopulateInstrument and PopulateData. It therefore also runs while the form is being
        /// filled from a snapshot or from the security picker.
        /// </summary>
        private void cboInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // EQUITY is matched by text first. Other types are classified by lookup in
                // coll_FUTURES and then coll_OPTIONS. Every branch empties the symbol, which
                // through txtSymbol_TextChanged also clears the figures and the grid.
                if (cboInstType.Text == "EQUITY")
                {
                    txtSymbol.Text = "";
                    lblExpiry.Enabled = false;
                    txtExpiryDt.Text = "";
                    txtExpiryDt.Enabled = false;
                    lblStrikePrice.Enabled = false;
                    txtStrikePrice.Text = "";
                    txtStrikePrice.Enabled = false;
                    lblOption.Enabled = false;
                    // The option list is emptied for equity, so an option type from an earlier
                    // selection is not passed to ValidateSecurity or written to the export.
                    cboOption.Items.Clear();
                    cboOption.Enabled = false;
                    // The equity widths add up to 628 across seven visible columns. That is close
                    // to the 649-pixel grid, because the last three columns are hidden for this
                    // type.
                    fpsMktMovement_Sheet.Columns[Interval].Width = 87;
                    fpsMktMovement_Sheet.Columns[BuyQty].Width = 80;
                    fpsMktMovement_Sheet.Columns[SellQty].Width = 80;
                    fpsMktMovement_Sheet.Columns[TradeQty].Width = 93;
                    fpsMktMovement_Sheet.Columns[HighPrice].Width = 99;
                    fpsMktMovement_Sheet.Columns[LowPrice].Width = 95;
                    fpsMktMovement_Sheet.Columns[LTP].Width = 94;
                    
                    // Hidden columns stay in the sheet, so the by-name lookups in FillData still
                    // find them.
                    fpsMktMovement_Sheet.Columns[ATP].Visible = false;
                    fpsMktMovement_Sheet.Columns[OpenInt].Visible = false;
                    fpsMktMovement_Sheet.Columns[ChangeInOI].Visible = false;
                    // The open-interest labels and boxes are hidden along with the matching grid
                    // columns.
                    lblCurOpenInt.Visible = false;
                    txtCurOpenInt.Visible = false;
                    lblHighOpenInt.Visible = false;
                    txtHighOpenInt.Visible = false;
                    lblLowOpenInt.Visible = false;
                    txtLowOpenInt.Visible = false;
                    
                }
                else if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstType.Text] == true)
                {
                    txtSymbol.Text = "";
                    // Futures need an expiry but no strike price or option type.
                    lblExpiry.Enabled = true;
                    txtExpiryDt.Text = "";
                    txtExpiryDt.Enabled = true;
                    lblStrikePrice.Enabled = false;
                    txtStrikePrice.Text = "";
                    txtStrikePrice.Enabled = false;
                    lblOption.Enabled = false;
                    cboOption.Items.Clear();
                    cboOption.Enabled = false;

                    // The derivative widths add up to 433, which leaves about 216 pixels for the
                    // ATP, Open Int and Change in OI columns shown below.
                    fpsMktMovement_Sheet.Columns[Interval].Width = 60;
                    fpsMktMovement_Sheet.Columns[BuyQty].Width = 53;
                    fpsMktMovement_Sheet.Columns[SellQty].Width = 53;
                    fpsMktMovement_Sheet.Columns[TradeQty].Width = 66;
                    fpsMktMovement_Sheet.Columns[HighPrice].Width = 70;
                    fpsMktMovement_Sheet.Columns[LowPrice].Width = 66;
                    fpsMktMovement_Sheet.Columns[LTP].Width = 65;                   

                    fpsMktMovement_Sheet.Columns[ATP].Visible = true;
                    fpsMktMovement_Sheet.Columns[OpenInt].Visible = true;
                    fpsMktMovement_Sheet.Columns[ChangeInOI].Visible = true;
                    lblCurOpenInt.Visible = true;
                    txtCurOpenInt.Visible = true;
                    lblHighOpenInt.Visible = true;
                    txtHighOpenInt.Visible = true;
                    lblLowOpenInt.Visible = true;
                    txtLowOpenInt.Visible = true;
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstType.Text] == true)
                {
                    txtSymbol.Text = "";
                    // Options need all three: an expiry, a strike price and an option type.
                    lblExpiry.Enabled = true;
                    txtExpiryDt.Text = "";
                    txtExpiryDt.Enabled = true;
                    lblStrikePrice.Enabled = true;
                    txtStrikePrice.Text = "";
                    txtStrikePrice.Enabled = true;
                    lblOption.Enabled = true;
                    cboOption.Enabled = true;
                    // Options fill cboOption from the masters for the current exchange and
                    // instrument. Futures and equity only empty it.
                    PopulateOptionType();
                    
                    // The derivative widths add up to 433, which leaves about 216 pixels for the
                    // ATP, Open Int and Change in OI columns shown below.
                    fpsMktMovement_Sheet.Columns[Interval].Width = 60;
                    fpsMktMovement_Sheet.Columns[BuyQty].Width = 53;
                    fpsMktMovement_Sheet.Columns[SellQty].Width = 53;
                    fpsMktMovement_Sheet.Columns[TradeQty].Width = 66;
                    fpsMktMovement_Sheet.Columns[HighPrice].Width = 70;
                    fpsMktMovement_Sheet.Columns[LowPrice].Width = 66;
                    fpsMktMovement_Sheet.Columns[LTP].Width = 65;

                    fpsMktMovement_Sheet.Columns[ATP].Visible = true;
                    fpsMktMovement_Sheet.Columns[OpenInt].Visible = true;
                    fpsMktMovement_Sheet.Columns[ChangeInOI].Visible = true;
                    lblCurOpenInt.Visible = true;
                    txtCurOpenInt.Visible = true;
                    lblHighOpenInt.Visible = true;
                    txtHighOpenInt.Visible = true;
                    lblLowOpenInt.Visible = true;
                    txtLowOpenInt.Visible = true;  
                    
                }
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "frmMarketMovement", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// Escape closes the form through the same path as the Close button, which the designer
        /// also sets as the CancelButton.
        /// </summary>
        private void frmMarketMovement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                UnloadForm();
            }
        }

        /// <summary>
        /// Double-clicking the symbol opens the shared security picker, just as Shift+F7 does.
        /// </summary>
        private void txtSymbol_DoubleClick(object sender, EventArgs e)
        {
            ShowSecurityList();
        }
        /// <summary>
        /// This opens the application-wide security picker, loaded with this form's exchange,
        /// symbol, instrument type and expiry. The chosen security comes back through
        /// SetSecurityDataSent.
        /// </summary>
        private void ShowSecurityList()
        {
            try
            {
                // One security list instance is shared through the MDI form. It is created once,
                // owned by the MDI form, and reused afterwards.
                if (clsMain.gobjFrmMdi.gobjfrmSecurityList == null)
                {
                    clsMain.gobjFrmMdi.gobjfrmSecurityList = new frmSecurityList();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Owner = clsMain.gobjFrmMdi;
                    // enumForm tells the shared list which form asked. SetSecurityDataSent ignores
                    // callbacks meant for other forms.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.MarketMovement;
                    // The callback is added on every open. SetSecurityDataSent removes it again
                    // after a pick.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    // These values tell the picker which securities to list. Each is assigned once
                    // when the picker opens, so later edits on this form do not reach the picker.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstType.Text.ToString();

                    // An expiry is passed only for non-equity types.
                    if (cboInstType.Text.ToString() != "EQUITY")
                    {
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = txtExpiryDt.Text;
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstType.Text.ToString();
                    }

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                }
                else
                {
                    // The picker may last have served another form, so its target form and
                    // callback are set again each time it is reused.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.enumForm = clsConstantsEnums.EnumForms.MarketMovement;
                    // Removing before adding keeps a single subscription. Removing a handler that
                    // is not attached does nothing, and without the removal a second open would
                    // attach a second handler and run the callback twice.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent += new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange = cboExchange.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol = txtSymbol.Text.ToString();
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.InstType = cboInstType.Text.ToString();

                    if (cboInstType.Text.ToString() != "EQUITY")
                    {
                        // For non-equity types the expiry box is enabled again before the picker
                        // is shown.
                        txtExpiryDt.Enabled = true;
                        clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry = txtExpiryDt.Text;
                    }

                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Show();
                    // A reused list is reloaded with the new exchange, symbol and type after it is
                    // shown.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.LoadForm();
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "ShowSecurityList", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This copies the picked security into this form's inputs and then detaches from the
        /// picker. It does not send a request, so btnShow still has to be pressed.
        /// </summary>
        private void SetSecurityDataSent(clsConstantsEnums.EnumForms penumForm)
        {
            try
            {
                // This acts only when the callback names this form and the shared list still
                // exists.
                if (penumForm == clsConstantsEnums.EnumForms.MarketMovement && clsMain.gobjFrmMdi.gobjfrmSecurityList != null)
                {
                    // Setting the exchange rebuilds the instrument list when it differs, and
                    // setting the symbol clears the figures shown.
                    cboExchange.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Exchange;
                    txtSymbol.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Symbol;

                    // If the exchange changed above, the instrument list was rebuilt with its
                    // first entry selected. This test and the one below then check that entry, not
                    // a type chosen inside the picker.
                    if (cboInstType.Text.ToString() != "EQUITY")
                    {
                        txtExpiryDt.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.Expiry.ToString();
                    }

                    // This is a substring test, so any instrument type containing "OPT", OPTFUT
                    // included, takes a strike and an option type.
                    if (cboInstType.Text.ToString().Contains("OPT"))
                    {
                        txtStrikePrice.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.StrikePrice.ToString();
                        cboOption.Text = clsMain.gobjFrmMdi.gobjfrmSecurityList.OptionType;
                    }
                    // Removing with a new delegate finds the one added in ShowSecurityList,
                    // because delegates compare equal on target and method.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.SetSecurityDataSent -= new frmSecurityList.SetSecurityData(SetSecurityDataSent);
                    // The list is hidden rather than closed so the same instance can be reused.
                    clsMain.gobjFrmMdi.gobjfrmSecurityList.Hide();
                }
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "SetSecurityDataSent", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        #endregion

        #region Populate Data

        /// <summary>
        /// This is used on load. It builds both lists and leaves the symbol, expiry and strike
        /// empty.
        /// </summary>
        public void PopulateData()
        {
            try
            {
                // PopulateExchange already rebuilds the instruments through the exchange selection
                // change. The next call rebuilds them once more for the same exchange.
                PopulateExchange();
                PopulateInstrument();

                // The inputs are emptied after the lists are built, because building the lists can
                // also change them.
                txtSymbol.Text = string.Empty;
                txtExpiryDt.Text = string.Empty;
                txtStrikePrice.Text = string.Empty;
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "PopulateData", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This prefills the inputs from a market watch row. It only fills them and does not send a
        /// request.
        /// </summary>
        public void PopulateData(MarketWatchSnapShot lobjMktWatchSnapShot)
        {
            try
            {
                PopulateExchange();
                PopulateInstrument();

                // Order matters here. The exchange is set first because changing it rebuilds the
                // instrument list. The instrument type comes next because its change handler
                // empties the symbol, expiry and strike. The fields are filled only after that.
                cboExchange.Text = lobjMktWatchSnapShot.ExchID;
                cboInstType.Text = lobjMktWatchSnapShot.InstrumentType;

                if (lobjMktWatchSnapShot.InstrumentType.Trim() == "EQUITY")
                {
                    // Both branches set the symbol. Only non-equity rows also take the expiry.
                    txtSymbol.Text = lobjMktWatchSnapShot.SecurityName.Trim();
                }
                else
                {
                    txtSymbol.Text = lobjMktWatchSnapShot.SecurityName.Trim();
                    txtExpiryDt.Text = lobjMktWatchSnapShot.ExpiryDate.Trim();

                    // Only option types also take a strike price and option type. The cboOption
                    // list has already been filled by the instrument change handler above.
                    if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lobjMktWatchSnapShot.InstrumentType.Trim()] == true)
                    {
                        txtStrikePrice.Text = lobjMktWatchSnapShot.StrikePrice;
                        cboOption.Text = lobjMktWatchSnapShot.OptionType.Trim();
                    }
                }
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                            "PopulateData", Ex, "",
                            clsConstantsEnums.EnumCriticality.High,
                            clsConstantsEnums.EnumRespOutputColor.Green, "",
                            clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This prefills from a blotter row in the same order. It checks SecurityName for null
        /// before any Trim call on it.
        /// </summary>
        public void PopulateData(BlotterSnapShot lobjBlotterSnapShot)
        {
            try
            {
                PopulateExchange();
                PopulateInstrument();

                // Order matters here. The exchange is set first because changing it rebuilds the
                // instrument list. The instrument type comes next because its change handler
                // empties the symbol, expiry and strike. The fields are filled only after that.
                cboExchange.Text = lobjBlotterSnapShot.Exchange;
                cboInstType.Text = lobjBlotterSnapShot.InstrumentType;

                // A blotter row with a null SecurityName sets only the exchange and the instrument
                // type.
                if (lobjBlotterSnapShot.SecurityName != null)
                {
                    if (lobjBlotterSnapShot.InstrumentType.Trim() == "EQUITY")
                    {
                        txtSymbol.Text = lobjBlotterSnapShot.SecurityName.Trim();
                    }
                    else
                    {
                        txtSymbol.Text = lobjBlotterSnapShot.SecurityName.Trim();
                        txtExpiryDt.Text = lobjBlotterSnapShot.ExpiryDate.Trim();

                        if (clsBALCommon.gobjclsVariable.coll_OPTIONS[lobjBlotterSnapShot.InstrumentType.Trim()] == true)
                        {
                            // The blotter's strike price goes through ToString, while the market
                            // watch snapshot's strike is assigned directly as text.
                            txtStrikePrice.Text = lobjBlotterSnapShot.StrikePrice.ToString();
                            cboOption.Text = lobjBlotterSnapShot.OptionType.Trim();
                        }
                    }
                }
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "PopulateData", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This lists the exchanges enabled for the current login and selects the first one, which
        /// cascades into the instrument list.
        /// </summary>
        private void PopulateExchange()
        {
            try
            {
                // Clearing leaves nothing selected. Setting index 0 below is then always a change
                // and always raises SelectedIndexChanged, even when the same exchange ends up
                // selected as before.
                cboExchange.Items.Clear();

                // NSE is listed when any one of its three flags is set.
                if (clsVariables.gblnNSE == true || clsVariables.gblnNSEDrv == true || clsVariables.gblnNSECdx == true)
                {
                    cboExchange.Items.Add("NSE");
                }

                // Each of the other three exchanges depends on a single flag.
                if (clsVariables.gblnBSE == true)
                {
                    cboExchange.Items.Add("BSE");
                }

                if (clsVariables.gblnMCXCmd == true)
                {
                    cboExchange.Items.Add("MCX");
                }

                if (clsVariables.gblnNCDEXCmd == true)
                {
                    cboExchange.Items.Add("NCDEX");
                }

                // cboExchange is sorted, so index 0 is the alphabetically first exchange; with BSE
                // and NSE both enabled it is BSE. Setting the index fires SelectedIndexChanged,
                // which calls PopulateInstrument. If no exchange flag is set, the list is empty
                // and this line throws ArgumentOutOfRangeException, which is logged.
                cboExchange.SelectedIndex = 0;
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "PopulateExchange", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This rebuilds the instrument list for the exchange currently shown in cboExchange and
        /// selects its first entry.
        /// </summary>
        private void PopulateInstrument()
        {
            try
            {
                // PopulateInstrumentType takes the combo by ref as object, so a local object
                // reference to the same combo is passed in.
                object lcboInstType = cboInstType;
                // Clearing first means each call below appends to an empty list, and setting index
                // 0 afterwards always counts as a selection change.
                cboInstType.Items.Clear();

                if (cboExchange.Text == "NSE")
                {
                    // For this exchange up to three groups are appended, each only when its own
                    // flag is set: equity first, then two derivative groups. Each call passes a
                    // type name and a one-letter code.
                    if (clsVariables.gblnNSE == true)
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref lcboInstType, "EQUITY", "ALL");
                    }
                    if (clsVariables.gblnNSEDrv == true)
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref lcboInstType, "FUT", "D");
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref lcboInstType, "OPT", "D");
                    }

                    if (clsVariables.gblnNSECdx == true)
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref lcboInstType, "FUT", "F");
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref lcboInstType, "OPT", "F");
                    }
                }
                else if (cboExchange.Text == "BSE")
                {
                    if (clsVariables.gblnBSE == true)
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref lcboInstType, "EQUITY", "ALL");
                    }
                }
                else if (cboExchange.Text == "MCX")
                {
                    if (clsVariables.gblnMCXCmd == true)
                    {
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref lcboInstType, "FUT", "G");
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref lcboInstType, "OPT", "G");
                    }
                }
                else if (cboExchange.Text == "NCDEX")
                {
                    if (clsVariables.gblnNCDEXCmd == true)
                    {
                        // Because SetSecurityDataSent treats any type containing "OPT" as an
                        // option, "OPTFUT" also receives a strike price and option type there.
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref lcboInstType, "OPTFUT", "G");
                        clsBALCommon.gobjclsFunction.PopulateInstrumentType(ref lcboInstType, "FUTCOM", "G");
                    }
                }
                // Setting the index fires cboInstType_SelectedIndexChanged, which resets the
                // symbol, expiry, strike and option for the first type. An empty list makes this
                // line throw, and the exception is logged.
                cboInstType.SelectedIndex = 0;
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "PopulateInstrument", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This fills the option type list from the masters for the current exchange and
        /// instrument, and selects the first value.
        /// </summary>
        private void PopulateOptionType()
        {
            try
            {
                cboOption.Items.Clear();
                // Single quotes are doubled so each value stays inside its SQL literal, so O'X
                // becomes O''X.
                DataTable ldt_OptionType = clsBALCommon.gobjclsFunction.ExecuteReaderMasters("select distinct OPTION_TYPE from SECURITY_EXCH_MAP where SEM_EXM_EXCH_ID = '" + cboExchange.Text.Replace("'", "''") + "' and INSTRUMENT_NAME = '" + cboInstType.Text.Replace("'", "''") + "'");

                // A null table leaves the list empty, because the Clear above has already removed
                // the earlier values.
                if (ldt_OptionType != null)
                {
                    for (int i = 0; i < ldt_OptionType.Rows.Count; i++)
                    {
                        // Values are added in the order the query returns them. The combo does no
                        // sorting of its own.
                        cboOption.Items.Add(ldt_OptionType.Rows[i]["OPTION_TYPE"].ToString());
                    }

                    // An option type is selected only when the query returned rows. With no rows,
                    // cboOption stays empty with nothing selected.
                    if (cboOption.Items.Count != 0)
                    {
                        cboOption.SelectedIndex = 0;
                    }
                }
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "PopulateOptionType", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This builds the CSV content in dtExportData from the current inputs, summary boxes and
        /// grid. It uses pairs of header and value rows, each seven cells wide.
        /// </summary>
        private void PopulateExportData()
        {
            try
            {
                // Clear removes the rows but keeps the seven columns, so each save starts from an
                // empty table.
                dtExportData.Clear();
                // Empty rows separate the blocks. The layout is: blank, security header, security
                // values, blank, price header, price values, blank, quantity header, quantity
                // values, blank, grid header, then the grid rows.
                dtExportData.Rows.Add();
                // The header row names six fields. The seventh cell stays empty so that every row
                // fills all seven columns.
                dtExportData.Rows.Add(new object[] { "Exchange", "Instrument", "Symbol","Expiry Date", "Strike Price", "Option Type" ,""});
                // For EQUITY the expiry, strike and option cells are written as "--". Those inputs
                // are disabled and emptied for that type.
                if (cboInstType.Text == "EQUITY")
                {
                    dtExportData.Rows.Add(new object[] { cboExchange.Text, cboInstType.Text, txtSymbol.Text,
                                                          "--","--","--","" });
                }
                else
                {
                    dtExportData.Rows.Add(new object[] { cboExchange.Text, cboInstType.Text, txtSymbol.Text,
                                                 txtExpiryDt.Text,txtStrikePrice.Text,cboOption.Text,"" });
                }

                dtExportData.Rows.Add();
                // The ATP and LTP constants double as header text in the export, so renaming them
                // also changes the CSV.
                dtExportData.Rows.Add(new object[] { "Open", "Close", "High","Low", ATP, LTP,""});
                // Prices come from the text boxes, so the CSV carries the same decimal places as
                // the screen: four for segment F and two otherwise.
                dtExportData.Rows.Add(new object[] { txtOpen.Text, txtClose.Text, txtHigh.Text,
                                                      txtLow.Text,txtATP.Text , txtLTP.Text ,""});

                // An empty object array adds a row whose cells are all empty, the same as the
                // Rows.Add() call above.
                dtExportData.Rows.Add(new object[] { });                
                // The quantity header always includes the three open-interest titles, even for
                // EQUITY, where their values are written as --.
                dtExportData.Rows.Add(new object[] { "Tot Buy Ord Qty", "Tot Sell Ord Qty", "Tot Trade Qty",
                                                     "Cur Open Int","High Open Int","Low Open Int",""});
                if (cboInstType.Text == "EQUITY")
                {
                    dtExportData.Rows.Add(new object[] { txtTotalBuyQty.Text,txtTotalSellQty.Text,txtTotalTradeQty.Text,
                                                     "--","--","--","" });
                }
                else
                {
                    dtExportData.Rows.Add(new object[] { txtTotalBuyQty.Text,txtTotalSellQty.Text,txtTotalTradeQty.Text,
                                                     txtCurOpenInt.Text,txtHighOpenInt.Text,txtLowOpenInt.Text,"" });
                }

                dtExportData.Rows.Add(new object[] { });
                // Only the first seven grid columns, Interval to LTP, are exported. ATP, Open Int
                // and Change in OI, which are columns 7 to 9, do not appear in the CSV.
                dtExportData.Rows.Add(new object[] { fpsMktMovement_Sheet.ColumnHeader.Cells[0, 0].Text,
                                                      fpsMktMovement_Sheet.ColumnHeader.Cells[0, 1].Text, 
                                                      fpsMktMovement_Sheet.ColumnHeader.Cells[0, 2].Text,
                                                      fpsMktMovement_Sheet.ColumnHeader.Cells[0, 3].Text, 
                                                      fpsMktMovement_Sheet.ColumnHeader.Cells[0, 4].Text, 
                                                      fpsMktMovement_Sheet.ColumnHeader.Cells[0, 5].Text,
                                                      fpsMktMovement_Sheet.ColumnHeader.Cells[0, 6].Text});

                // NonEmptyRowCount bounds the loop, so the blank rows left by unfilled buffer
                // slots are not written.
                for (int i = 0; i < fpsMktMovement_Sheet.NonEmptyRowCount; i++)
                {
                    dtExportData.Rows.Add(new object[] { fpsMktMovement_Sheet.Cells[i, 0].Text, 
                                                          fpsMktMovement_Sheet.Cells[i, 1].Text, 
                                                          fpsMktMovement_Sheet.Cells[i, 2].Text,
                                                          fpsMktMovement_Sheet.Cells[i, 3].Text, 
                                                          fpsMktMovement_Sheet.Cells[i, 4].Text, 
                                                          fpsMktMovement_Sheet.Cells[i, 5].Text,
                                                          fpsMktMovement_Sheet.Cells[i, 6].Text});
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "PopulateExportData", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This re-enables the inputs after a response. Handlers may call it several times for one
        /// packet, and repeated calls leave the same state.
        /// </summary>
        private void EnableControls()
        {
            try
            {
                btnShow.Enabled = true;
                cboExchange.Enabled = true;
                cboInstType.Enabled = true;
                // Expiry, strike and option are enabled only for the types that use them, so an
                // equity selection keeps them disabled after a request.
                txtSymbol.Enabled = true;

                // The lookup order matches cboInstType_SelectedIndexChanged: futures first, then
                // options.
                if (clsBALCommon.gobjclsVariable.coll_FUTURES[cboInstType.Text] == true)
                {
                    txtExpiryDt.Enabled = true;
                }
                else if (clsBALCommon.gobjclsVariable.coll_OPTIONS[cboInstType.Text] == true)
                {
                    txtStrikePrice.Enabled = true;
                    txtExpiryDt.Enabled = true;
                    cboOption.Enabled = true;
                }
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "EnableControls", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This locks every input while a request is outstanding, so the selection cannot change
        /// between sending the request and filling the answer.
        /// </summary>
        private void DisableControls()
        {
            try
            {
                btnShow.Enabled = false;
                cboExchange.Enabled = false;
                cboInstType.Enabled = false;
                txtSymbol.Enabled = false;
                txtStrikePrice.Enabled = false;
                txtExpiryDt.Enabled = false;
                cboOption.Enabled = false;
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "DisableControls", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This empties every summary box and all grid cells. It is the common reset for symbol
        /// changes, failed checks and a summary answer with no records.
        /// </summary>
        private void ClearTextBox()
        {
            try
            {
                txtOpen.Text = string.Empty;
                txtClose.Text = string.Empty;
                txtHigh.Text = string.Empty;
                txtLow.Text = string.Empty;
                txtATP.Text = string.Empty;
                txtLTP.Text = string.Empty;
                txtTotalBuyQty.Text = string.Empty;
                txtTotalSellQty.Text = string.Empty;
                txtTotalTradeQty.Text = string.Empty;
                txtCurOpenInt.Text = string.Empty;
                txtHighOpenInt.Text = string.Empty;
                txtLowOpenInt.Text = string.Empty;
                // ClearRange with dataOnly true empties every cell of the sheet but keeps the
                // formatting and the row count.
                fpsMktMovement_Sheet.ClearRange(0, 0, fpsMktMovement_Sheet.RowCount, fpsMktMovement_Sheet.ColumnCount, true);
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "DisableControls", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This copies the first currentRecord entries of DSMMData into the grid, one row per
        /// interval, and then replays any pending chart request. It relies on a header with ErrorId
        /// 0 having allocated DSMMData for the current answer.
        /// </summary>
        private void FillData()
        {
            // This holds the previous row's open interest for the change column.
            int prevOpenInt = 0;
            try
            {
                if (DSMMData.Length != 0)
                {
                    // Seeding prevOpenInt with the first record's open interest makes the first
                    // row's change zero. For example, open interest 1000, 1050 and 1020 gives
                    // changes of 0, 50 and -30. When the buffer is empty, the seed stays 0 and no
                    // rows are filled.
                    prevOpenInt = DSMMData[0].ObjSecMvmt.OpenInt;
                }

                // The sheet gets one row for every slot, but the loop fills only the first
                // currentRecord rows. Slots that no packet filled stay as blank rows at the end,
                // and NonEmptyRowCount does not count them.
                fpsMktMovement_Sheet.RowCount = DSMMData.Length;

                for (int i = 0; i < currentRecord; i++)
                {
                    // DSMMTime is converted through ConvertToDateTime and shown as a short time in
                    // the current culture.
                    fpsMktMovement_Sheet.Cells[i, (fpsMktMovement_Sheet.Columns[Interval]).Index].Text = clsBALCommon.ConvertToDateTime(DSMMData[i].DSMMTime).ToShortTimeString();
                    // Quantities are stored as cell values, while the prices below are stored as
                    // already formatted text.
                    fpsMktMovement_Sheet.Cells[i, (fpsMktMovement_Sheet.Columns[BuyQty]).Index].Value = DSMMData[i].ObjSecMvmt.BuyQty;
                    fpsMktMovement_Sheet.Cells[i, (fpsMktMovement_Sheet.Columns[SellQty]).Index].Value = DSMMData[i].ObjSecMvmt.SellQty;
                    fpsMktMovement_Sheet.Cells[i, (fpsMktMovement_Sheet.Columns[TradeQty]).Index].Value = DSMMData[i].ObjSecMvmt.LastTraded_VolTradeQty;
                    // Grid prices always use two decimals, whatever the segment, unlike the
                    // summary boxes, which use four for "F".
                    fpsMktMovement_Sheet.Cells[i, (fpsMktMovement_Sheet.Columns[HighPrice]).Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(DSMMData[i].ObjSecMvmt.HighPrice.ToString(), 2);
                    fpsMktMovement_Sheet.Cells[i, (fpsMktMovement_Sheet.Columns[LowPrice]).Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(DSMMData[i].ObjSecMvmt.LowPrice.ToString(), 2);
                    
                    
                    fpsMktMovement_Sheet.Cells[i, (fpsMktMovement_Sheet.Columns[LTP]).Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(DSMMData[i].ObjSecMvmt.LastTradePrice.ToString(), 2);
                    
                    // For EQUITY the ATP, open interest and change cells stay empty, to match the
                    // columns hidden for EQUITY in cboInstType_SelectedIndexChanged. prevOpenInt
                    // is not advanced for equity rows.
                    if (cboInstType.Text != "EQUITY")
                    {
                        // ATP uses the same two-decimal formatting as the other grid prices.
                        fpsMktMovement_Sheet.Cells[i, (fpsMktMovement_Sheet.Columns[ATP]).Index].Text = clsBALCommon.gobjclsFunction.Moneyformat(DSMMData[i].ObjSecMvmt.AvgTradePrice.ToString(), 2);
                        fpsMktMovement_Sheet.Cells[i, (fpsMktMovement_Sheet.Columns[OpenInt]).Index].Text = DSMMData[i].ObjSecMvmt.OpenInt.ToString();
                        fpsMktMovement_Sheet.Cells[i, (fpsMktMovement_Sheet.Columns[ChangeInOI]).Index].Text = (DSMMData[i].ObjSecMvmt.OpenInt - prevOpenInt).ToString();
                        prevOpenInt = DSMMData[i].ObjSecMvmt.OpenInt;
                    }
                }

                // A chart click made while the grid was still empty is replayed here once. The
                // flag is cleared before PerformClick so the replayed click is not recorded as
                // pending again.
                if (isbuttonGraphClicked == true)
                {
                    lblErrMsg.Text = string.Empty;
                    isbuttonGraphClicked = false;
                    btnShowGraph.PerformClick();
                }
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "FillData", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }
        #endregion

        #region OR Events
        /// <summary>
        /// TCP handlers use this delegate to re-run themselves on the UI thread.
        /// </summary>
        delegate void MktMovementResponse(byte[] bytes);

        #region Response from TCP.
        /// <summary>
        /// This handles the header that opens a derivative movement answer. It checks the error
        /// code and, on success, resets the record count and allocates the buffer that the data
        /// packets fill.
        /// </summary>
        private void mobjSocket_TC_INT_DRV_HEADER_DSMM_SEC_MVMT_RESP(byte[] pRelayDataReceived)
        {
            try
            {
                // Socket events arrive on another thread. Invoke re-runs this handler on the UI
                // thread and blocks the socket thread until it finishes, so DSMMData,
                // currentRecord and the controls are only touched on the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MktMovementResponse(mobjSocket_TC_INT_DRV_HEADER_DSMM_SEC_MVMT_RESP), new object[] { pRelayDataReceived });
                    return;
                }

                InteractiveStructure.DSMM_HEADER_RESP Objmktdepthresp = new InteractiveStructure.DSMM_HEADER_RESP();
                // GetStructure builds the header from the raw bytes, and Twiddle is applied to it
                // before ErrorId or NoOfPackets is read.
                Objmktdepthresp = StructureFactory<InteractiveStructure.DSMM_HEADER_RESP>.GetStructure(pRelayDataReceived);

                Objmktdepthresp.Twiddle();

                // ErrorId 0 starts a new series, 5 is reported as no records, and any other value
                // is shown as a database error. In every case the controls are re-enabled below.
                if (Objmktdepthresp.intRespHeader.ErrorId == 0)
                {
                
                    currentRecord = 0;

                    // The buffer holds six records for each announced packet, so NoOfPackets 4
                    // gives 24 slots. The data handlers write into it from slot 0 upward and never
                    // grow it, so every record that follows this header must fit in that size.
                    // currentRecord is reset first so a new answer never continues the count of an
                    // earlier one.
                    DSMMData = new InteractiveStructure.DSMM_SEC_MVMT_RESP[Objmktdepthresp.NoOfPackets*6];
                }
                else if (Objmktdepthresp.intRespHeader.ErrorId == 5)
                {
                    // ErrorId 5 allocates no buffer, so DSMMData stays as RefreshData left it
                    // before sending.
                    lblErrMsg.Text = "No records found for Market Movement";
                    EnableControls();
                    
                }
                else
                {
                    // Any other error is reported in a message box, and again no buffer is
                    // allocated.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Database Error : Contact System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // This runs whatever the ErrorId, so once a header arrives the form is not left
                // locked by the DisableControls call at the end of RefreshData.
                EnableControls();
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement", 
                                                    "mobjSocket_TC_INT_DRV_HEADER_DSMM_SEC_MVMT_RESP", Ex, "", 
                                                    clsConstantsEnums.EnumCriticality.High, 
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This handles one data packet of a derivative answer. Its records are appended to
        /// DSMMData after those from earlier packets of the same answer.
        /// </summary>
        private void mobjSocket_TC_INT_DRV_DATA_DSMM_SEC_MVMT_RESP(byte[] pRelayDataReceived)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MktMovementResponse(mobjSocket_TC_INT_DRV_DATA_DSMM_SEC_MVMT_RESP), new object[] { pRelayDataReceived });
                    return;
                }

                InteractiveStructure.DSMM_DATA_RESP lobjmktdepthresp = new InteractiveStructure.DSMM_DATA_RESP();
                lobjmktdepthresp = StructureFactory<InteractiveStructure.DSMM_DATA_RESP>.GetStructure(pRelayDataReceived);
                // Twiddle runs before NoOfRec, ObjData and DataType are read.
                lobjmktdepthresp.Twiddle();

                // For example, a header announcing 3 packets gives 18 slots. Packets of 6, 6 and 3
                // records move currentRecord from 0 to 6, then 12, then 15. When the third packet
                // carries 'T', FillData sizes the grid to 18 rows and fills 15 of them.
                for (int i = 0; i < lobjmktdepthresp.NoOfRec; i++)
                {
                    // Each record goes into the next free slot. When the last packet arrives,
                    // currentRecord holds the total received, and FillData uses it as the number
                    // of rows to fill.
                    DSMMData[currentRecord] = lobjmktdepthresp.ObjData[i];
                    currentRecord++;
                }

                // Only the packet whose DataType starts with 'T' triggers FillData. Earlier
                // packets only add their records to DSMMData.
                if (lobjmktdepthresp.DataType[0] == 'T')
                {
                    FillData();
                    
                    EnableControls();
                }

                EnableControls();
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "mobjSocket_TC_INT_DRV_DATA_DSMM_SEC_MVMT_RESP", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This handles the derivative summary answer and fills the price, quantity and
        /// open-interest boxes.
        /// </summary>
        private void mobjSocket_TC_INT_DRV_MWC_SEC_MVMT_RESP(byte[] pRelayDataReceived)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MktMovementResponse(mobjSocket_TC_INT_DRV_MWC_SEC_MVMT_RESP),
                                new object[] { pRelayDataReceived });
                    return;
                }

                InteractiveStructure.MWC_SEC_MVMT_RESP Objmktdepthresp = new InteractiveStructure.MWC_SEC_MVMT_RESP();
                Objmktdepthresp = StructureFactory<InteractiveStructure.MWC_SEC_MVMT_RESP>.GetStructure(pRelayDataReceived);

                Objmktdepthresp.Twiddle();

                // ErrorId 5 clears every figure and the grid, then stops here. An ErrorId other
                // than 0 or 5 leaves the boxes as they were.
                if (Objmktdepthresp.intRespHeader.ErrorId == 5)
                {
                    lblErrMsg.Text = "No records found";
                    this.ClearTextBox();
                    return;
                }

                if (Objmktdepthresp.intRespHeader.ErrorId == 0)
                {
                    // Segment "F" shows the summary prices to four decimals. Every other segment
                    // uses two.
                    if (Objmktdepthresp.intRespHeader.Segment.ToString() == "F")
                    {

                        txtOpen.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.OpenPrice.ToString(), 4);
                        txtClose.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.ClosingPrice.ToString(), 4);
                        txtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.ObjMwc.HighPrice.ToString(), 4);
                        txtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.ObjMwc.LowPrice.ToString(), 4);
                        txtLTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.ObjMwc.LastTradePrice.ToString(), 4);
                        txtATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.ObjMwc.AvgTradePrice.ToString(), 4);
                    }
                    else
                    {
                        txtOpen.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.OpenPrice.ToString(), 2);
                        txtClose.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.ClosingPrice.ToString(), 2);
                        txtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.ObjMwc.HighPrice.ToString(), 2);
                        txtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.ObjMwc.LowPrice.ToString(), 2);
                        txtLTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.ObjMwc.LastTradePrice.ToString(), 2);
                        txtATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.ObjMwc.AvgTradePrice.ToString(), 2);
                    }

                    // Quantities and open interest are shown as plain numbers, without money
                    // formatting.
                    txtTotalBuyQty.Text = Objmktdepthresp.ObjMwc.BuyQty.ToString();
                    txtTotalSellQty.Text = Objmktdepthresp.ObjMwc.SellQty.ToString();
                    txtTotalTradeQty.Text = Objmktdepthresp.ObjMwc.LastTraded_VolTradeQty.ToString();
                    txtCurOpenInt.Text = Objmktdepthresp.ObjMwc.OpenInt.ToString();
                    // For MsgCode -6820 the high and low open-interest boxes are blanked instead
                    // of being filled from DayHigh and DayLow.
                    if (Objmktdepthresp.intRespHeader.MsgCode == -6820)
                    {
                        txtHighOpenInt.Text = string.Empty;
                        txtLowOpenInt.Text = string.Empty;
                    }
                    else
                    {
                        txtHighOpenInt.Text = Objmktdepthresp.DayHigh.ToString();
                        txtLowOpenInt.Text = Objmktdepthresp.DayLow.ToString();
                    }
                }

                // This is reached for ErrorId 0 and for codes other than 0 and 5. The ErrorId 5
                // path returns before this line, while the header and data handlers still call
                // EnableControls on their own.
                EnableControls();
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "mobjSocket_TC_INT_DRV_MWC_SEC_MVMT_RESP", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This handles the equity summary answer. It fills the same boxes as the derivative
        /// handler, including the open-interest boxes that are hidden for EQUITY.
        /// </summary>
        private void mobjSocket_TC_INT_EQU_MWC_SEC_MVMT_RESP(byte[] pRelayDataReceived)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MktMovementResponse(mobjSocket_TC_INT_EQU_MWC_SEC_MVMT_RESP),
                                new object[] { pRelayDataReceived });
                    return;
                }

                InteractiveStructure.MWC_SEC_MVMT_RESP Objmktdepthresp = new InteractiveStructure.MWC_SEC_MVMT_RESP();
                Objmktdepthresp = StructureFactory<InteractiveStructure.MWC_SEC_MVMT_RESP>.GetStructure(pRelayDataReceived);
                
                Objmktdepthresp.Twiddle();

                // ErrorId 5 clears every figure and the grid, then stops here. An ErrorId other
                // than 0 or 5 leaves the boxes as they were.
                if (Objmktdepthresp.intRespHeader.ErrorId == 5)
                {
                    lblErrMsg.Text = "No records found";
                    this.ClearTextBox();
                    return;
                }

                if (Objmktdepthresp.intRespHeader.ErrorId == 0)
                {
                    // The equity summary always uses two decimals, with no segment check.
                    txtOpen.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.OpenPrice.ToString(), 2);
                    txtClose.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.ClosingPrice.ToString(), 2);
                    txtHigh.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.ObjMwc.HighPrice.ToString(), 2);
                    txtLow.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.ObjMwc.LowPrice.ToString(), 2);
                    txtLTP.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.ObjMwc.LastTradePrice.ToString(), 2);
                    txtATP.Text = clsBALCommon.gobjclsFunction.Moneyformat(Objmktdepthresp.ObjMwc.AvgTradePrice.ToString(), 2);
                    txtTotalBuyQty.Text = Objmktdepthresp.ObjMwc.BuyQty.ToString();
                    txtTotalSellQty.Text = Objmktdepthresp.ObjMwc.SellQty.ToString();
                    txtTotalTradeQty.Text = Objmktdepthresp.ObjMwc.LastTraded_VolTradeQty.ToString();
                    txtCurOpenInt.Text = Objmktdepthresp.ObjMwc.OpenInt.ToString();
                    // This is the same message-code rule as in the derivative summary: -6820
                    // blanks the high and low open-interest boxes instead of filling them.
                    if (Objmktdepthresp.intRespHeader.MsgCode == -6820)
                    {
                        txtHighOpenInt.Text = string.Empty;
                        txtLowOpenInt.Text = string.Empty;
                    }
                    else
                    {
                        txtHighOpenInt.Text = Objmktdepthresp.DayHigh.ToString();
                        txtLowOpenInt.Text = Objmktdepthresp.DayLow.ToString();
                    }
                }

                EnableControls();
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "mobjSocket_TC_INT_EQU_MWC_SEC_MVMT_RESP", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This is the equity counterpart of the derivative header handler. It has the same
        /// error-code handling, sizing rule and UI-thread hand-off.
        /// </summary>
        private void mobjSocket_TC_INT_EQU_HEADER_ESMM_SEC_MVMT_RESP(byte[] pRelayDataReceived)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MktMovementResponse(mobjSocket_TC_INT_EQU_HEADER_ESMM_SEC_MVMT_RESP), new object[] { pRelayDataReceived });
                    return;
                }

                InteractiveStructure.DSMM_HEADER_RESP Objmktdepthresp = new InteractiveStructure.DSMM_HEADER_RESP();
                Objmktdepthresp = StructureFactory<InteractiveStructure.DSMM_HEADER_RESP>.GetStructure(pRelayDataReceived);
                
                Objmktdepthresp.Twiddle();

                if (Objmktdepthresp.intRespHeader.ErrorId == 0)
                {
                    currentRecord = 0;
                    // This follows the same sizing rule as the derivative header: six slots per
                    // packet, and writing restarts at slot 0. Any records still held from an
                    // earlier answer are discarded here.
                    DSMMData = new InteractiveStructure.DSMM_SEC_MVMT_RESP[Objmktdepthresp.NoOfPackets * 6];
                }
                else if (Objmktdepthresp.intRespHeader.ErrorId == 5)
                {
                    lblErrMsg.Text = "No records found for Market Movement";
                    EnableControls();
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Database Error : Contact System Administrator", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                EnableControls();
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "mobjSocket_TC_INT_EQU_HEADER_ESMM_SEC_MVMT_RESP", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This is the equity counterpart of the derivative data handler. It appends each packet's
        /// records at currentRecord and fills the grid on the packet marked 'T'.
        /// </summary>
        private void mobjSocket_TC_INT_EQU_DATA_DSMM_SEC_MVMT_RESP(byte[] pRelayDataReceived)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new MktMovementResponse(mobjSocket_TC_INT_EQU_DATA_DSMM_SEC_MVMT_RESP), new object[] { pRelayDataReceived });
                    return;
                }

                InteractiveStructure.DSMM_DATA_RESP lobjmktdepthresp = new InteractiveStructure.DSMM_DATA_RESP();
                lobjmktdepthresp = StructureFactory<InteractiveStructure.DSMM_DATA_RESP>.GetStructure(pRelayDataReceived);
                lobjmktdepthresp.Twiddle();
                // Equity records are only stored when a header has allocated a buffer. The 'T'
                // check below runs in either case.
                if (DSMMData != null)
                {
                    for (int i = 0; i < lobjmktdepthresp.NoOfRec; i++)
                    {
                        DSMMData[currentRecord] = lobjmktdepthresp.ObjData[i];
                        currentRecord++;
                    }

                }


                // For example, a single packet carrying 4 records with DataType 'T' puts them in
                // slots 0 to 3, and FillData runs at once.
                if (lobjmktdepthresp.DataType[0] == 'T')
                {
                    FillData();
                    
                    EnableControls();
                }

                EnableControls();
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "mobjSocket_TC_INT_EQU_DATA_DSMM_SEC_MVMT_RESP", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }
        #endregion

        #region Response From BC
        /// <summary>
        /// This delegate has the signature of UpdateFromNSEBroadcast, so that call can be queued
        /// onto the UI thread.
        /// </summary>
        delegate void BcastResponseNSE(BroadcastStructures.INT_MBP_BCAST lobjMBP);
        private void mobjBroadCastSocket_OnMBPBcastArrival(BroadcastStructures.INT_MBP_BCAST MBP)
        {
            UpdateFromNSEBroadcast(MBP);
        }

        private void UpdateFromNSEBroadcast(BroadcastStructures.INT_MBP_BCAST lobjMBP)
        {

            try
            {
                // Off the UI thread, the same method is queued with BeginInvoke. That returns at
                // once instead of waiting, unlike the Invoke calls in the TCP handlers.
                if (this.InvokeRequired)
                {
                    {
                        this.BeginInvoke(new BcastResponseNSE(UpdateFromNSEBroadcast), new object[] { lobjMBP });
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "UpdateFromNSEBroadcast", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }

        }

        #region BSE Bcast
        /// <summary>
        /// This delegate has the signature of UpdateFromBSEBroadcast and is used for the same
        /// BeginInvoke hand-off.
        /// </summary>
        delegate void BcastResponseBSE(BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE lobjMBP);
        private void mobjBroadCastSocket_OnMKTPICBcastArrival(BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE MKT_PIC)
        {
            UpdateFromBSEBroadcast(MKT_PIC);
        }
        private void UpdateFromBSEBroadcast(BroadcastStructures.INT_MKT_PIC_DETAIL_BCAST_BSE lobjMBP)
        {

            try
            {
                if (this.InvokeRequired)
                {
                    {
                        this.BeginInvoke(new BcastResponseBSE(UpdateFromBSEBroadcast), new object[] { lobjMBP });
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "UpdateFromBSEBroadcast", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }
            #endregion
        #endregion

        #endregion

        #region Order Routing
        /// <summary>
        /// This validates the inputs, fills one request structure, sends it twice with different
        /// transcodes, and then locks the inputs until a response arrives. It is public, and within
        /// this form only btnShow_Click calls it.
        /// </summary>
        public void RefreshData()
        {
            try
            {
                // Dropping the previous buffer before sending means records from an earlier answer
                // cannot be appended to the new one. A fresh buffer only appears when the next
                // header with ErrorId 0 arrives.
                DSMMData = null;
                // The structure starts with default field values, and only the fields set below
                // are changed before each send.
                InteractiveStructure.SUB_ARBIT_REQ objArbit_Req = new InteractiveStructure.SUB_ARBIT_REQ();
                lblErrMsg.Text = string.Empty;
                
                // Rows.Clear removes every row and its data before the grid is resized to five
                // placeholder rows.
                fpsMktMovement_Sheet.Rows.Clear();
                // The grid shows five empty rows while the answer is pending. FillData later
                // resizes it to the buffer length.
                fpsMktMovement_Sheet.RowCount = 5;

                // The grid is already emptied above, so a missing symbol or a failed validation
                // leaves the grid empty as well as the boxes.
                if (txtSymbol.Text == string.Empty)
                {
                    txtSymbol.Focus();
                    lblErrMsg.Text = "Please enter the symbol";
                    ClearTextBox();
                    return;
                }

                // ValidateSecurity fills mstrTokenId through ref. Derivative requests send that
                // token as securityID, while equity requests send the symbol text.
                if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSymbol.Text.Trim(), cboInstType.Text.Trim(),
                                                                   txtExpiryDt.Text.Trim(), cboOption.Text.Trim(),
                                                                   txtStrikePrice.Text.Trim(), cboExchange.Text.Trim(),
                                                                   ref mstrTokenId))
                {
                    txtSymbol.Focus();
                    // A failed check returns before anything is sent, so DisableControls is never
                    // reached and the inputs stay enabled.
                    lblErrMsg.Text = "Invalid Security";
                    ClearTextBox();
                    return;
                }

                // Two requests go out on the same structure. The first carries the arbitrage
                // start-range transcode, and the second carries the market-depth start range plus
                // 3. Their answers come back on the handlers registered in SubscribeEvents.
                if (cboInstType.Text == "EQUITY")
                {
                    // For equity, only the two exchange names tested here set the security and
                    // exchange fields. These are the only exchanges for which PopulateInstrument
                    // offers EQUITY.
                    if (cboExchange.Text == "BSE")
                    {
                        // These are fixed-width char fields. PadRight fills to the width but never
                        // truncates, so "ABC" becomes "ABC" followed by nine spaces. The symbol
                        // box's MaxLength of 10 keeps a symbol inside the 12 characters.
                        objArbit_Req.securityID = txtSymbol.Text.Trim().PadRight(12).ToCharArray();
                        // The exchange id field is six characters wide and the segment is one
                        // character, so PadRight(1) leaves a one-letter segment unchanged.
                        objArbit_Req.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        objArbit_Req.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (cboExchange.Text == "NSE")
                    {
                        objArbit_Req.securityID = txtSymbol.Text.Trim().PadRight(12).ToCharArray();
                        objArbit_Req.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        objArbit_Req.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }

                    // Convert.ToInt16 throws OverflowException if the enum value does not fit in a
                    // short. The catch then logs it before anything has been sent.
                    objArbit_Req.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_MW_EQU_ARBITRAGE_REQStartRange);
                }
                else
                {
                    if (cboExchange.Text == "BSE")
                    {
                        // Derivatives identify the security by the token from ValidateSecurity,
                        // padded to 12 characters in the same way as the equity symbol.
                        objArbit_Req.securityID = mstrTokenId.PadRight(12).ToCharArray();
                        objArbit_Req.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        // The segment letter comes from the GetSegment lookup, keyed by the
                        // trimmed instrument type.
                        objArbit_Req.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstType.Text.Trim()].PadRight(1).ToCharArray();

                    }
                    else if (cboExchange.Text == "NSE")
                    {
                        objArbit_Req.securityID = mstrTokenId.PadRight(12).ToCharArray();
                        objArbit_Req.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        objArbit_Req.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstType.Text.Trim()].PadRight(1).ToCharArray();

                    }
                    objArbit_Req.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_MW_DRV_ARBITRAGE_REQStartRange);
                }
                
                // The length is the marshalled size of the structure, narrowed to short. It is set
                // after the other fields have been filled.
                objArbit_Req.IntReqHeader.MsgLength = (short)(Marshal.SizeOf(objArbit_Req));
                objArbit_Req.IntReqHeader.SeqNo = 1010;
                // UserId passes through Int64 to Int32. A value above Int32.MaxValue throws
                // OverflowException, which the catch below logs, and then no request is sent.
                objArbit_Req.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(Convert.ToInt64(clsBALCommon.gobjclsLogin.UserId));
                objArbit_Req.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // The exchange name is repeated in ExchId1, padded to six characters, as well as
                // in the header's ExcgId.
                objArbit_Req.ExchId1 = cboExchange.Text.Trim().PadRight(6).ToCharArray();
                objArbit_Req.MktType = "NL".PadRight(5).ToCharArray();
                // Twiddle runs after every field is set and before RawSerialize, so the serialized
                // bytes come from the final field values.
                objArbit_Req.Twiddle();
                byte[] pObjDataToRelay = clsBALCommon.RawSerialize(objArbit_Req);
                // SendDataToOrs on the MDI form sends the bytes. Answers come back later through
                // the socket events, not as a return value.
                clsMain.gobjFrmMdi.SendDataToOrs(pObjDataToRelay);

                // The structure from the first request is reused. Every field written for the
                // first request is written again here before the second Twiddle and RawSerialize.
                if (cboInstType.Text == "EQUITY")
                {
                    if (cboExchange.Text == "BSE")
                    {
                        objArbit_Req.securityID = txtSymbol.Text.Trim().PadRight(12).ToCharArray();
                        objArbit_Req.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        objArbit_Req.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (cboExchange.Text == "NSE")
                    {
                        objArbit_Req.securityID = txtSymbol.Text.Trim().PadRight(12).ToCharArray();
                        objArbit_Req.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        objArbit_Req.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    objArbit_Req.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_MW_EQU_MKT_DEPTH_REQStartRange + 3);
                }
                else
                {
                    if (cboExchange.Text == "BSE")
                    {
                        objArbit_Req.securityID = mstrTokenId.PadRight(12).ToCharArray();
                        objArbit_Req.IntReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        // For BSE derivatives the second request fixes the segment to "D", while
                        // the first request took it from GetSegment. NSE uses the GetSegment
                        // lookup in both requests.
                        objArbit_Req.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (cboExchange.Text == "NSE")
                    {
                        objArbit_Req.securityID = mstrTokenId.PadRight(12).ToCharArray();
                        objArbit_Req.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        objArbit_Req.IntReqHeader.Segment = clsBALCommon.gobjclsVariable.GetSegment[cboInstType.Text.Trim()].PadRight(1).ToCharArray();

                    }
                    objArbit_Req.IntReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.INT_MW_DRV_MKT_DEPTH_REQStartRange + 3);
                }
                objArbit_Req.IntReqHeader.MsgLength = (short)(Marshal.SizeOf(objArbit_Req));
                objArbit_Req.IntReqHeader.SeqNo = 1010;
                objArbit_Req.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(Convert.ToInt64(clsBALCommon.gobjclsLogin.UserId));
                objArbit_Req.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                objArbit_Req.ExchId1 = cboExchange.Text.Trim().PadRight(6).ToCharArray();
                objArbit_Req.MktType = "NL".PadRight(5).ToCharArray();
                objArbit_Req.Twiddle();
                pObjDataToRelay = clsBALCommon.RawSerialize(objArbit_Req);
                clsMain.gobjFrmMdi.SendDataToOrs(pObjDataToRelay);
                // The inputs stay disabled until a response handler calls EnableControls.
                DisableControls();
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "RefreshData", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }
        #endregion

        #region Close Form
        /// <summary>
        /// This closes the form in a fixed order: remove the socket handlers, bring the window
        /// forward, release it from the MDI form, close it, and then clear the MDI reference.
        /// </summary>
        private void UnloadForm()
        {
            try
            {
                // Events are removed before closing so socket responses stop reaching this form
                // once it is gone.
                UnSubscribeEvents();
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                // ReleaseMyForm receives the form before Close, while the form is still open.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                this.Close();
                // The MDI reference is cleared after Close. FormClosing does the same for closes
                // that do not come through here.
                clsMain.gobjFrmMdi.gobjfrmMarketMovement = null;
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "UnloadForm", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            UnloadForm();
        }

        /// <summary>
        /// Shift+F7 in the symbol box opens the same picker as a double-click.
        /// </summary>
        private void txtSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift && e.KeyCode == Keys.F7)
            {
                ShowSecurityList();
            }
        }
        #endregion

        /// <summary>
        /// This validates the current inputs to get the token used as the chart file name. It then
        /// disables the chart button and starts the background worker.
        /// </summary>
        private void ShowGraph()
        {
            if (!clsBALCommon.gobjclsFunction.ValidateSecurity(txtSymbol.Text.Trim(), cboInstType.Text.Trim(),
                                                                  txtExpiryDt.Text.Trim(), cboOption.Text.Trim(),
                                                                  txtStrikePrice.Text.Trim(), cboExchange.Text.Trim(),
                                                                  ref mstrTokenId))
            {
                txtSymbol.Focus();
                // A failed check leaves the chart button enabled and the figures untouched,
                // whereas RefreshData also clears them on failure.
                lblErrMsg.Text = "Invalid Security";
                return;
            }
            else
            {
                // The token id from validation becomes the file name used for the chart.
                pstrFileName = mstrTokenId;
            }

            try
            {
                btnShowGraph.Enabled = false;
                ChartSettings();
            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "ShowGraph", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        /// <summary>
        /// This creates a new worker, attaches the work and completion handlers to it, and starts
        /// it.
        /// </summary>
        private void ChartSettings()
        {
            // A new worker replaces the field each time, and the handlers are attached to that new
            // instance only.
            _bw = new BackgroundWorker();

            // this allows our worker to report progress during work
            _bw.WorkerReportsProgress = true;

            // Cancellation support lets PrepareChart call CancelAsync and lets bw_DoWork see
            // CancellationPending.
            _bw.WorkerSupportsCancellation = true;
            _bw.DoWork += new DoWorkEventHandler(bw_DoWork);
            _bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            // RunWorkerAsync raises DoWork on a thread-pool thread and returns at once.
            _bw.RunWorkerAsync();
        }

        /// <summary>
        /// This stops the chart timer and runs the worker again, asking the running job to cancel
        /// first if it is still busy.
        /// </summary>
        private void PrepareChart()
        {
            try
            {
                if (_bw.IsBusy)
                { 
                    _bw.CancelAsync();
                }
                tmrChart.Enabled = false;
                _bw.RunWorkerAsync();
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "ShowGraph", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }

                
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cancellation is checked only once, on entry. Setting e.Cancel makes the completion
            // handler see Cancelled and return without plotting.
            if (_bw.CancellationPending)
            {
                e.Cancel = true;
                return;
            }
            // This runs on a worker thread and only copies settings into fields. The completion
            // handler reads them back on the UI thread.
            mstrFTPLoginId = clsBALCommon.gobjclsLogin.FTPLoginId;
            mstrFTPPassword = clsBALCommon.gobjclsLogin.FTPPassword;
            mstrFTPServer = clsBALCommon.gobjclsLogin.FTPServer;

            // The trailing slash and backslash let a file name be appended directly to the remote
            // path and to the local directory.
            mstrFTPPath = clsBALCommon.gobjclsLogin.TickFtpPath + "/";
            mstrLocalFilePath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\";
            lstrLocalFileName = pstrFileName;
        }

        /// <summary>
        /// This delegate matches bw_RunWorkerCompleted, so a completion raised off the UI thread
        /// can be posted back with BeginInvoke.
        /// </summary>
        delegate void GeneralEvent(object sender, RunWorkerCompletedEventArgs e);

        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // If the event is raised off the UI thread, it is posted back to the UI thread
                // before anything else runs.
                if (this.InvokeRequired)
                {
                    {
                        this.BeginInvoke(new GeneralEvent(bw_RunWorkerCompleted), new object[] { sender, e });
                    }
                    return;
                }

                // was it cancelled?
                if (e.Cancelled)
                {
                    return;
                }

                // was there an error?
                if (e.Error != null)
                {
                    return;
                }
                PlotChart();
                // The timer is restarted only on this success path. A cancelled or failed run
                // leaves it stopped, as PrepareChart left it.
                tmrChart.Enabled = true;
                // The message is cleared only once mListLTP holds entries.
                if (mListLTP.Count != 0)
                {
                    lblErrMsg.Text = string.Empty;
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "ShowGraph", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        private void PlotChart()
        {
        }

        private void frmMarketMovement_Activated(object sender, EventArgs e)
        {
            // This registers the form as the active one in shared state whenever it gains focus.
            clsBALCommon.gobjclsVariable.ActiveForm = this;
           
        }

        private void frmMarketMovement_MouseMove(object sender, MouseEventArgs e)
        {
            // The message clears on mouse move only while the chart button is enabled. ShowGraph
            // disables that button, so its messages stay visible while a chart is prepared.
            if (btnShowGraph.Enabled == true)
            {
                lblErrMsg.Text = string.Empty;
            }
        }

        /// <summary>
        /// This runs for every close, including the one UnloadForm starts, so on that path the
        /// reference is set to null twice.
        /// </summary>
        private void frmMarketMovement_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes that bypass UnloadForm still clear the MDI reference.
            clsMain.gobjFrmMdi.gobjfrmMarketMovement = null;
        }

        private void txtSymbol_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Any change to the symbol, typed or set by code, wipes the figures so they never
                // describe a different security. Assigning the same text again raises no
                // TextChanged.
                ClearTextBox();
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.frmStatusLogForm, "frmMarketMovement",
                                                    "txtSymbol_TextChanged", Ex, "",
                                                    clsConstantsEnums.EnumCriticality.High,
                                                    clsConstantsEnums.EnumRespOutputColor.Green, "",
                                                    clsConstantsEnums.EnumRequestType.Client);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// This disposes the designer container, which owns the chart timer, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer builds the controls here. Key settings include a sheet of 10 columns and 6
        /// rows, a sorted exchange list, and an upper-case symbol box limited to 10 characters.
        /// btnShow is the AcceptButton and btnClose the CancelButton. The chart button and chart
        /// panel start hidden. The form's Load, Activated, FormClosing, KeyDown and MouseMove
        /// events are wired to this form's handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
            this.txtStrikePrice = new System.Windows.Forms.TextBox();
            this.cboOption = new System.Windows.Forms.ComboBox();
            this.cboExchange = new ComboBoxEx();
            this.txtSymbol = new TextBoxEx();
            this.txtExpiryDt = new System.Windows.Forms.MaskedTextBox();
            this.cboInstType = new ComboBoxEx();
            this.lblInstrument = new System.Windows.Forms.Label();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblOption = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblStrikePrice = new System.Windows.Forms.Label();
            this.lblExpiry = new System.Windows.Forms.Label();
            this.btnShow = new System.Windows.Forms.Button();
            this.txtClose = new System.Windows.Forms.TextBox();
            this.txtHighOpenInt = new System.Windows.Forms.TextBox();
            this.txtTotalTradeQty = new System.Windows.Forms.TextBox();
            this.txtCurOpenInt = new System.Windows.Forms.TextBox();
            this.txtATP = new System.Windows.Forms.TextBox();
            this.txtLTP = new System.Windows.Forms.TextBox();
            this.txtLowOpenInt = new System.Windows.Forms.TextBox();
            this.txtOpen = new System.Windows.Forms.TextBox();
            this.txtLow = new System.Windows.Forms.TextBox();
            this.txtTotalSellQty = new System.Windows.Forms.TextBox();
            this.txtHigh = new System.Windows.Forms.TextBox();
            this.txtTotalBuyQty = new System.Windows.Forms.TextBox();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblTotalSellQty = new System.Windows.Forms.Label();
            this.lblCurOpenInt = new System.Windows.Forms.Label();
            this.lblHighOpenInt = new System.Windows.Forms.Label();
            this.lblTotBuyQty = new System.Windows.Forms.Label();
            this.lblLowOpenInt = new System.Windows.Forms.Label();
            this.lblOpen = new System.Windows.Forms.Label();
            this.lblTotalTradeQty = new System.Windows.Forms.Label();
            this.lblATP = new System.Windows.Forms.Label();
            this.lblLTP = new System.Windows.Forms.Label();
            this.lblHigh = new System.Windows.Forms.Label();
            this.lblLow = new System.Windows.Forms.Label();
            this.gbControlBox = new System.Windows.Forms.GroupBox();
            this.gbData = new System.Windows.Forms.GroupBox();
            this.fpsMktMovement = new FarPoint.Win.Spread.FpSpread();
            this.fpsMktMovement_Sheet = new FarPoint.Win.Spread.SheetView();
            this.btnSaveToExcel = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnShowGraph = new System.Windows.Forms.Button();
            this.lblErrMsg = new System.Windows.Forms.Label();
            this.pnlChart = new System.Windows.Forms.Panel();
            this.tmrChart = new System.Windows.Forms.Timer(this.components);
            this.gbControlBox.SuspendLayout();
            this.gbData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsMktMovement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsMktMovement_Sheet)).BeginInit();
            this.SuspendLayout();
            // 
            // txtStrikePrice
            // 
            this.txtStrikePrice.Location = new System.Drawing.Point(389, 26);
            this.txtStrikePrice.Name = "txtStrikePrice";
            this.txtStrikePrice.Size = new System.Drawing.Size(102, 21);
            this.txtStrikePrice.TabIndex = 4;
            this.txtStrikePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cboOption
            // 
            this.cboOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOption.FormattingEnabled = true;
            this.cboOption.Location = new System.Drawing.Point(496, 26);
            this.cboOption.Name = "cboOption";
            this.cboOption.Size = new System.Drawing.Size(55, 21);
            this.cboOption.TabIndex = 5;
            // 
            // cboExchange
            // 
            this.cboExchange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cboExchange.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(6, 26);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(59, 21);
            this.cboExchange.Sorted = true;
            this.cboExchange.TabIndex = 0;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // txtSymbol
            // 
            this.txtSymbol.AcceptsTab = true;
            this.txtSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSymbol.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.txtSymbol.Location = new System.Drawing.Point(174, 26);
            this.txtSymbol.MaxLength = 10;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(111, 21);
            this.txtSymbol.TabIndex = 2;
            this.txtSymbol.TextChanged += new System.EventHandler(this.txtSymbol_TextChanged);
            this.txtSymbol.DoubleClick += new System.EventHandler(this.txtSymbol_DoubleClick);
            this.txtSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSymbol_KeyDown);
            // 
            // txtExpiryDt
            // 
            this.txtExpiryDt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtExpiryDt.Location = new System.Drawing.Point(290, 26);
            this.txtExpiryDt.Name = "txtExpiryDt";
            this.txtExpiryDt.Size = new System.Drawing.Size(94, 21);
            this.txtExpiryDt.TabIndex = 3;
            // 
            // cboInstType
            // 
            this.cboInstType.BackColor = System.Drawing.SystemColors.Window;
            this.cboInstType.BackColorDisabled = System.Drawing.Color.Gainsboro;
            this.cboInstType.Cursor = System.Windows.Forms.Cursors.Default;
            this.cboInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInstType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboInstType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboInstType.ForeColorDisabled = System.Drawing.SystemColors.ControlText;
            this.cboInstType.Location = new System.Drawing.Point(70, 26);
            this.cboInstType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboInstType.Name = "cboInstType";
            this.cboInstType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboInstType.Size = new System.Drawing.Size(99, 21);
            this.cboInstType.TabIndex = 1;
            this.cboInstType.SelectedIndexChanged += new System.EventHandler(this.cboInstType_SelectedIndexChanged);
            // 
            // lblInstrument
            // 
            this.lblInstrument.AutoSize = true;
            this.lblInstrument.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstrument.Location = new System.Drawing.Point(72, 10);
            this.lblInstrument.Name = "lblInstrument";
            this.lblInstrument.Size = new System.Drawing.Size(70, 13);
            this.lblInstrument.TabIndex = 19;
            this.lblInstrument.Text = "Instrument";
            this.lblInstrument.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(9, 10);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(34, 13);
            this.lblExchange.TabIndex = 15;
            this.lblExchange.Text = "Exch";
            this.lblExchange.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblOption
            // 
            this.lblOption.AutoSize = true;
            this.lblOption.Location = new System.Drawing.Point(499, 10);
            this.lblOption.Name = "lblOption";
            this.lblOption.Size = new System.Drawing.Size(44, 13);
            this.lblOption.TabIndex = 27;
            this.lblOption.Text = "Option";
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblSymbol.Location = new System.Drawing.Point(177, 10);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.TabIndex = 21;
            this.lblSymbol.Text = "Symbol";
            this.lblSymbol.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblStrikePrice
            // 
            this.lblStrikePrice.AutoSize = true;
            this.lblStrikePrice.Location = new System.Drawing.Point(392, 10);
            this.lblStrikePrice.Name = "lblStrikePrice";
            this.lblStrikePrice.Size = new System.Drawing.Size(56, 13);
            this.lblStrikePrice.TabIndex = 25;
            this.lblStrikePrice.Text = "Str Price";
            // 
            // lblExpiry
            // 
            this.lblExpiry.AutoSize = true;
            this.lblExpiry.Location = new System.Drawing.Point(293, 10);
            this.lblExpiry.Name = "lblExpiry";
            this.lblExpiry.Size = new System.Drawing.Size(43, 13);
            this.lblExpiry.TabIndex = 23;
            this.lblExpiry.Text = "Expiry";
            // 
            // btnShow
            // 
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new System.Drawing.Point(557, 20);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(82, 23);
            this.btnShow.TabIndex = 6;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // txtClose
            // 
            this.txtClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClose.Location = new System.Drawing.Point(112, 24);
            this.txtClose.Name = "txtClose";
            this.txtClose.ReadOnly = true;
            this.txtClose.Size = new System.Drawing.Size(101, 21);
            this.txtClose.TabIndex = 301;
            this.txtClose.TabStop = false;
            this.txtClose.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHighOpenInt
            // 
            this.txtHighOpenInt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHighOpenInt.Location = new System.Drawing.Point(433, 63);
            this.txtHighOpenInt.Name = "txtHighOpenInt";
            this.txtHighOpenInt.ReadOnly = true;
            this.txtHighOpenInt.Size = new System.Drawing.Size(101, 21);
            this.txtHighOpenInt.TabIndex = 299;
            this.txtHighOpenInt.TabStop = false;
            this.txtHighOpenInt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalTradeQty
            // 
            this.txtTotalTradeQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalTradeQty.Location = new System.Drawing.Point(219, 63);
            this.txtTotalTradeQty.Name = "txtTotalTradeQty";
            this.txtTotalTradeQty.ReadOnly = true;
            this.txtTotalTradeQty.Size = new System.Drawing.Size(101, 21);
            this.txtTotalTradeQty.TabIndex = 293;
            this.txtTotalTradeQty.TabStop = false;
            this.txtTotalTradeQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCurOpenInt
            // 
            this.txtCurOpenInt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurOpenInt.Location = new System.Drawing.Point(326, 63);
            this.txtCurOpenInt.Name = "txtCurOpenInt";
            this.txtCurOpenInt.ReadOnly = true;
            this.txtCurOpenInt.Size = new System.Drawing.Size(101, 21);
            this.txtCurOpenInt.TabIndex = 298;
            this.txtCurOpenInt.TabStop = false;
            this.txtCurOpenInt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtATP
            // 
            this.txtATP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtATP.Location = new System.Drawing.Point(433, 24);
            this.txtATP.Name = "txtATP";
            this.txtATP.ReadOnly = true;
            this.txtATP.Size = new System.Drawing.Size(101, 21);
            this.txtATP.TabIndex = 291;
            this.txtATP.TabStop = false;
            this.txtATP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLTP
            // 
            this.txtLTP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLTP.Location = new System.Drawing.Point(540, 24);
            this.txtLTP.Name = "txtLTP";
            this.txtLTP.ReadOnly = true;
            this.txtLTP.Size = new System.Drawing.Size(101, 21);
            this.txtLTP.TabIndex = 292;
            this.txtLTP.TabStop = false;
            this.txtLTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLowOpenInt
            // 
            this.txtLowOpenInt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLowOpenInt.Location = new System.Drawing.Point(540, 63);
            this.txtLowOpenInt.Name = "txtLowOpenInt";
            this.txtLowOpenInt.ReadOnly = true;
            this.txtLowOpenInt.Size = new System.Drawing.Size(101, 21);
            this.txtLowOpenInt.TabIndex = 295;
            this.txtLowOpenInt.TabStop = false;
            this.txtLowOpenInt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOpen
            // 
            this.txtOpen.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOpen.Location = new System.Drawing.Point(5, 24);
            this.txtOpen.Name = "txtOpen";
            this.txtOpen.ReadOnly = true;
            this.txtOpen.Size = new System.Drawing.Size(101, 21);
            this.txtOpen.TabIndex = 282;
            this.txtOpen.TabStop = false;
            this.txtOpen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtLow
            // 
            this.txtLow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLow.Location = new System.Drawing.Point(326, 24);
            this.txtLow.Name = "txtLow";
            this.txtLow.ReadOnly = true;
            this.txtLow.Size = new System.Drawing.Size(101, 21);
            this.txtLow.TabIndex = 283;
            this.txtLow.TabStop = false;
            this.txtLow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalSellQty
            // 
            this.txtTotalSellQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalSellQty.Location = new System.Drawing.Point(112, 63);
            this.txtTotalSellQty.Name = "txtTotalSellQty";
            this.txtTotalSellQty.ReadOnly = true;
            this.txtTotalSellQty.Size = new System.Drawing.Size(101, 21);
            this.txtTotalSellQty.TabIndex = 281;
            this.txtTotalSellQty.TabStop = false;
            this.txtTotalSellQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtHigh
            // 
            this.txtHigh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHigh.Location = new System.Drawing.Point(219, 24);
            this.txtHigh.Name = "txtHigh";
            this.txtHigh.ReadOnly = true;
            this.txtHigh.Size = new System.Drawing.Size(101, 21);
            this.txtHigh.TabIndex = 290;
            this.txtHigh.TabStop = false;
            this.txtHigh.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalBuyQty
            // 
            this.txtTotalBuyQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalBuyQty.Location = new System.Drawing.Point(5, 63);
            this.txtTotalBuyQty.Name = "txtTotalBuyQty";
            this.txtTotalBuyQty.ReadOnly = true;
            this.txtTotalBuyQty.Size = new System.Drawing.Size(101, 21);
            this.txtTotalBuyQty.TabIndex = 280;
            this.txtTotalBuyQty.TabStop = false;
            this.txtTotalBuyQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblClose
            // 
            this.lblClose.AutoSize = true;
            this.lblClose.BackColor = System.Drawing.Color.Transparent;
            this.lblClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClose.ForeColor = System.Drawing.Color.Black;
            this.lblClose.Location = new System.Drawing.Point(116, 8);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(39, 13);
            this.lblClose.TabIndex = 302;
            this.lblClose.Text = "Close";
            // 
            // lblTotalSellQty
            // 
            this.lblTotalSellQty.AutoSize = true;
            this.lblTotalSellQty.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalSellQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalSellQty.ForeColor = System.Drawing.Color.Black;
            this.lblTotalSellQty.Location = new System.Drawing.Point(115, 48);
            this.lblTotalSellQty.Name = "lblTotalSellQty";
            this.lblTotalSellQty.Size = new System.Drawing.Size(78, 13);
            this.lblTotalSellQty.TabIndex = 300;
            this.lblTotalSellQty.Text = "Tot. Sell Ord";
            // 
            // lblCurOpenInt
            // 
            this.lblCurOpenInt.AutoSize = true;
            this.lblCurOpenInt.BackColor = System.Drawing.Color.Transparent;
            this.lblCurOpenInt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurOpenInt.ForeColor = System.Drawing.Color.Black;
            this.lblCurOpenInt.Location = new System.Drawing.Point(329, 48);
            this.lblCurOpenInt.Name = "lblCurOpenInt";
            this.lblCurOpenInt.Size = new System.Drawing.Size(82, 13);
            this.lblCurOpenInt.TabIndex = 297;
            this.lblCurOpenInt.Text = "Cur Open Int";
            // 
            // lblHighOpenInt
            // 
            this.lblHighOpenInt.AutoSize = true;
            this.lblHighOpenInt.BackColor = System.Drawing.Color.Transparent;
            this.lblHighOpenInt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHighOpenInt.ForeColor = System.Drawing.Color.Black;
            this.lblHighOpenInt.Location = new System.Drawing.Point(436, 48);
            this.lblHighOpenInt.Name = "lblHighOpenInt";
            this.lblHighOpenInt.Size = new System.Drawing.Size(86, 13);
            this.lblHighOpenInt.TabIndex = 296;
            this.lblHighOpenInt.Text = "High Open Int";
            // 
            // lblTotBuyQty
            // 
            this.lblTotBuyQty.AutoSize = true;
            this.lblTotBuyQty.BackColor = System.Drawing.Color.Transparent;
            this.lblTotBuyQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotBuyQty.ForeColor = System.Drawing.Color.Black;
            this.lblTotBuyQty.Location = new System.Drawing.Point(8, 48);
            this.lblTotBuyQty.Name = "lblTotBuyQty";
            this.lblTotBuyQty.Size = new System.Drawing.Size(79, 13);
            this.lblTotBuyQty.TabIndex = 279;
            this.lblTotBuyQty.Text = "Tot. Buy Ord";
            // 
            // lblLowOpenInt
            // 
            this.lblLowOpenInt.AutoSize = true;
            this.lblLowOpenInt.BackColor = System.Drawing.Color.Transparent;
            this.lblLowOpenInt.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLowOpenInt.ForeColor = System.Drawing.Color.Black;
            this.lblLowOpenInt.Location = new System.Drawing.Point(543, 47);
            this.lblLowOpenInt.Name = "lblLowOpenInt";
            this.lblLowOpenInt.Size = new System.Drawing.Size(83, 13);
            this.lblLowOpenInt.TabIndex = 294;
            this.lblLowOpenInt.Text = "Low Open Int";
            // 
            // lblOpen
            // 
            this.lblOpen.AutoSize = true;
            this.lblOpen.BackColor = System.Drawing.Color.Transparent;
            this.lblOpen.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpen.ForeColor = System.Drawing.Color.Black;
            this.lblOpen.Location = new System.Drawing.Point(8, 8);
            this.lblOpen.Name = "lblOpen";
            this.lblOpen.Size = new System.Drawing.Size(37, 13);
            this.lblOpen.TabIndex = 284;
            this.lblOpen.Text = "Open";
            // 
            // lblTotalTradeQty
            // 
            this.lblTotalTradeQty.AutoSize = true;
            this.lblTotalTradeQty.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalTradeQty.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalTradeQty.ForeColor = System.Drawing.Color.Black;
            this.lblTotalTradeQty.Location = new System.Drawing.Point(222, 48);
            this.lblTotalTradeQty.Name = "lblTotalTradeQty";
            this.lblTotalTradeQty.Size = new System.Drawing.Size(74, 13);
            this.lblTotalTradeQty.TabIndex = 289;
            this.lblTotalTradeQty.Text = "Tot. Trd Qty";
            // 
            // lblATP
            // 
            this.lblATP.AutoSize = true;
            this.lblATP.BackColor = System.Drawing.Color.Transparent;
            this.lblATP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblATP.ForeColor = System.Drawing.Color.Black;
            this.lblATP.Location = new System.Drawing.Point(436, 8);
            this.lblATP.Name = "lblATP";
            this.lblATP.Size = new System.Drawing.Size(28, 13);
            this.lblATP.TabIndex = 288;
            this.lblATP.Text = "ATP";
            // 
            // lblLTP
            // 
            this.lblLTP.AutoSize = true;
            this.lblLTP.BackColor = System.Drawing.Color.Transparent;
            this.lblLTP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLTP.ForeColor = System.Drawing.Color.Black;
            this.lblLTP.Location = new System.Drawing.Point(543, 8);
            this.lblLTP.Name = "lblLTP";
            this.lblLTP.Size = new System.Drawing.Size(26, 13);
            this.lblLTP.TabIndex = 287;
            this.lblLTP.Text = "LTP";
            // 
            // lblHigh
            // 
            this.lblHigh.AutoSize = true;
            this.lblHigh.BackColor = System.Drawing.Color.Transparent;
            this.lblHigh.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHigh.ForeColor = System.Drawing.Color.Black;
            this.lblHigh.Location = new System.Drawing.Point(222, 8);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(32, 13);
            this.lblHigh.TabIndex = 286;
            this.lblHigh.Text = "High";
            // 
            // lblLow
            // 
            this.lblLow.AutoSize = true;
            this.lblLow.BackColor = System.Drawing.Color.Transparent;
            this.lblLow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLow.ForeColor = System.Drawing.Color.Black;
            this.lblLow.Location = new System.Drawing.Point(329, 8);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(29, 13);
            this.lblLow.TabIndex = 285;
            this.lblLow.Text = "Low";
            // 
            // gbControlBox
            // 
            this.gbControlBox.Controls.Add(this.cboExchange);
            this.gbControlBox.Controls.Add(this.cboInstType);
            this.gbControlBox.Controls.Add(this.txtExpiryDt);
            this.gbControlBox.Controls.Add(this.txtSymbol);
            this.gbControlBox.Controls.Add(this.cboOption);
            this.gbControlBox.Controls.Add(this.txtStrikePrice);
            this.gbControlBox.Controls.Add(this.btnShow);
            this.gbControlBox.Controls.Add(this.lblExpiry);
            this.gbControlBox.Controls.Add(this.lblStrikePrice);
            this.gbControlBox.Controls.Add(this.lblSymbol);
            this.gbControlBox.Controls.Add(this.lblOption);
            this.gbControlBox.Controls.Add(this.lblExchange);
            this.gbControlBox.Controls.Add(this.lblInstrument);
            this.gbControlBox.Location = new System.Drawing.Point(4, -2);
            this.gbControlBox.Name = "gbControlBox";
            this.gbControlBox.Size = new System.Drawing.Size(649, 53);
            this.gbControlBox.TabIndex = 0;
            this.gbControlBox.TabStop = false;
            // 
            // gbData
            // 
            this.gbData.Controls.Add(this.txtClose);
            this.gbData.Controls.Add(this.txtHighOpenInt);
            this.gbData.Controls.Add(this.txtTotalTradeQty);
            this.gbData.Controls.Add(this.txtCurOpenInt);
            this.gbData.Controls.Add(this.txtATP);
            this.gbData.Controls.Add(this.txtLTP);
            this.gbData.Controls.Add(this.txtLowOpenInt);
            this.gbData.Controls.Add(this.txtOpen);
            this.gbData.Controls.Add(this.txtLow);
            this.gbData.Controls.Add(this.txtTotalSellQty);
            this.gbData.Controls.Add(this.txtHigh);
            this.gbData.Controls.Add(this.txtTotalBuyQty);
            this.gbData.Controls.Add(this.lblLow);
            this.gbData.Controls.Add(this.lblHigh);
            this.gbData.Controls.Add(this.lblLTP);
            this.gbData.Controls.Add(this.lblATP);
            this.gbData.Controls.Add(this.lblOpen);
            this.gbData.Controls.Add(this.lblClose);
            this.gbData.Controls.Add(this.lblTotalTradeQty);
            this.gbData.Controls.Add(this.lblLowOpenInt);
            this.gbData.Controls.Add(this.lblTotBuyQty);
            this.gbData.Controls.Add(this.lblHighOpenInt);
            this.gbData.Controls.Add(this.lblCurOpenInt);
            this.gbData.Controls.Add(this.lblTotalSellQty);
            this.gbData.Location = new System.Drawing.Point(4, 48);
            this.gbData.Name = "gbData";
            this.gbData.Size = new System.Drawing.Size(649, 91);
            this.gbData.TabIndex = 1;
            this.gbData.TabStop = false;
            // 
            // fpsMktMovement
            // 
            this.fpsMktMovement.AccessibleDescription = "fpsMktMovement, Sheet1, Row 0, Column 0, ";
            this.fpsMktMovement.BackColor = System.Drawing.SystemColors.Control;
            this.fpsMktMovement.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpsMktMovement.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpsMktMovement.Location = new System.Drawing.Point(4, 143);
            this.fpsMktMovement.Name = "fpsMktMovement";
            this.fpsMktMovement.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fpsMktMovement.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpsMktMovement_Sheet});
            this.fpsMktMovement.Size = new System.Drawing.Size(649, 111);
            this.fpsMktMovement.TabIndex = 2;
            this.fpsMktMovement.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            // 
            // fpsMktMovement_Sheet
            // 
            this.fpsMktMovement_Sheet.Reset();
            this.fpsMktMovement_Sheet.SheetName = "Sheet1";
            this.fpsMktMovement_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpsMktMovement_Sheet.ColumnCount = 10;
            this.fpsMktMovement_Sheet.RowCount = 6;
            this.fpsMktMovement_Sheet.ColumnHeader.Cells.Get(0, 0).Value = "Interval";
            this.fpsMktMovement_Sheet.ColumnHeader.Cells.Get(0, 1).Value = "Buy Qty";
            this.fpsMktMovement_Sheet.ColumnHeader.Cells.Get(0, 2).Value = "Sell Qty";
            this.fpsMktMovement_Sheet.ColumnHeader.Cells.Get(0, 3).Value = "Trade Qty";
            this.fpsMktMovement_Sheet.ColumnHeader.Cells.Get(0, 4).Value = "High Price";
            this.fpsMktMovement_Sheet.ColumnHeader.Cells.Get(0, 5).Value = "Low Price";
            this.fpsMktMovement_Sheet.ColumnHeader.Cells.Get(0, 6).Value = "LTP";
            this.fpsMktMovement_Sheet.ColumnHeader.Cells.Get(0, 7).Value = "ATP";
            this.fpsMktMovement_Sheet.ColumnHeader.Cells.Get(0, 8).Value = "Open Int";
            this.fpsMktMovement_Sheet.ColumnHeader.Cells.Get(0, 9).Value = "Change in OI";
            this.fpsMktMovement_Sheet.Columns.Get(0).CellType = textCellType1;
            this.fpsMktMovement_Sheet.Columns.Get(0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpsMktMovement_Sheet.Columns.Get(0).Label = "Interval";
            this.fpsMktMovement_Sheet.Columns.Get(0).Width = 80F;
            this.fpsMktMovement_Sheet.Columns.Get(1).CellType = textCellType2;
            this.fpsMktMovement_Sheet.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktMovement_Sheet.Columns.Get(1).Label = "Buy Qty";
            this.fpsMktMovement_Sheet.Columns.Get(1).Width = 75F;
            this.fpsMktMovement_Sheet.Columns.Get(2).CellType = textCellType3;
            this.fpsMktMovement_Sheet.Columns.Get(2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktMovement_Sheet.Columns.Get(2).Label = "Sell Qty";
            this.fpsMktMovement_Sheet.Columns.Get(2).Width = 75F;
            this.fpsMktMovement_Sheet.Columns.Get(3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktMovement_Sheet.Columns.Get(3).Label = "Trade Qty";
            this.fpsMktMovement_Sheet.Columns.Get(3).Width = 75F;
            this.fpsMktMovement_Sheet.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktMovement_Sheet.Columns.Get(4).Label = "High Price";
            this.fpsMktMovement_Sheet.Columns.Get(4).Width = 70F;
            this.fpsMktMovement_Sheet.Columns.Get(5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktMovement_Sheet.Columns.Get(5).Label = "Low Price";
            this.fpsMktMovement_Sheet.Columns.Get(5).Width = 70F;
            this.fpsMktMovement_Sheet.Columns.Get(6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpsMktMovement_Sheet.Columns.Get(6).Label = "LTP";
            this.fpsMktMovement_Sheet.Columns.Get(6).Width = 70F;
            this.fpsMktMovement_Sheet.RowHeader.Columns.Default.Resizable = false;
            this.fpsMktMovement_Sheet.RowHeader.Visible = false;
            this.fpsMktMovement_Sheet.Rows.Default.Height = 18F;
            this.fpsMktMovement_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // btnSaveToExcel
            // 
            this.btnSaveToExcel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSaveToExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveToExcel.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnSaveToExcel.Location = new System.Drawing.Point(503, 258);
            this.btnSaveToExcel.Name = "btnSaveToExcel";
            this.btnSaveToExcel.Size = new System.Drawing.Size(68, 23);
            this.btnSaveToExcel.TabIndex = 4;
            this.btnSaveToExcel.Text = "S&ave";
            this.btnSaveToExcel.UseVisualStyleBackColor = true;
            this.btnSaveToExcel.Click += new System.EventHandler(this.btnSaveToExcel_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnClose.Location = new System.Drawing.Point(578, 258);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(68, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Clos&e";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnShowGraph
            // 
            this.btnShowGraph.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnShowGraph.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShowGraph.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.btnShowGraph.Location = new System.Drawing.Point(428, 258);
            this.btnShowGraph.Name = "btnShowGraph";
            this.btnShowGraph.Size = new System.Drawing.Size(68, 23);
            this.btnShowGraph.TabIndex = 3;
            this.btnShowGraph.Text = "&Chart";
            this.btnShowGraph.UseVisualStyleBackColor = true;
            this.btnShowGraph.Visible = false;
            this.btnShowGraph.Click += new System.EventHandler(this.btnShowGraph_Click);
            // 
            // lblErrMsg
            // 
            this.lblErrMsg.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblErrMsg.ForeColor = System.Drawing.Color.Red;
            this.lblErrMsg.Location = new System.Drawing.Point(8, 258);
            this.lblErrMsg.Name = "lblErrMsg";
            this.lblErrMsg.Size = new System.Drawing.Size(392, 23);
            this.lblErrMsg.TabIndex = 309;
            this.lblErrMsg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlChart
            // 
            this.pnlChart.Location = new System.Drawing.Point(0, 0);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new System.Drawing.Size(200, 100);
            this.pnlChart.TabIndex = 0;
            this.pnlChart.Visible = false;
            // 
            // frmMarketMovement
            // 
            this.AcceptButton = this.btnShow;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(655, 284);
            this.ControlBox = false;
            this.Controls.Add(this.pnlChart);
            this.Controls.Add(this.lblErrMsg);
            this.Controls.Add(this.btnShowGraph);
            this.Controls.Add(this.btnSaveToExcel);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.fpsMktMovement);
            this.Controls.Add(this.gbControlBox);
            this.Controls.Add(this.gbData);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMarketMovement";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Security Movement";
            this.Activated += new System.EventHandler(this.frmMarketMovement_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMarketMovement_FormClosing);
            this.Load += new System.EventHandler(this.frmMarketMovement_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMarketMovement_KeyDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMarketMovement_MouseMove);
            this.gbControlBox.ResumeLayout(false);
            this.gbControlBox.PerformLayout();
            this.gbData.ResumeLayout(false);
            this.gbData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpsMktMovement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpsMktMovement_Sheet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
