/*
 * Shows a market-by-price depth window: a six-row, three-column FarPoint grid in blue for buy and
 * one in red for sell, text boxes for price statistics, and combo boxes for choosing exchange,
 * market type, instrument and contract. The constructor stores the request socket and broadcast
 * handler, builds the controls, loads localized captions and the grid layout, then attaches
 * handlers for MBP responses and broadcasts; UnSubscribeEvents detaches the same set. Broadcast
 * callbacks can arrive off the UI thread and are re-posted with BeginInvoke before any control is
 * touched. Load fills the exchange and market-type lists, and UnSubscribeBcastEvents releases the
 * token held in msSecID through the streamer or the broadcast handler, depending on broadcast
 * mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RaldeVia;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.BRAVERELComponentLayer;
using System.Security.Cryptography;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using EvtaNo.BNCSUI;
using System.Threading;

using RKLib.ExportData;


namespace EvtaNo.BNCSUI
{
    public partial class frmMBP : Form
    {
        #region Properties

        /// <summary>
        /// Adds WS_EX_COMPOSITED to the window's extended style, so Windows paints the form and all
        /// its child controls double-buffered, bottom to top; this cuts flicker when many grid
        /// cells and text boxes are redrawn for each incoming tick.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Code-access demand for unmanaged-code permission; if a caller in the stack lacks
                // it, a SecurityException is thrown and the window style is never built.
                new System.Security.Permissions.SecurityPermission
                    (System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // OR keeps every style bit the base class set and only adds the composited flag.
                cp.ExStyle |= 0x02000000;   //Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        #endregion

        #region Private Variables

        private string mstrSelExch;
        private string mstrSelInst;
        private string mstrSelSymb;
        private string mstrSelExpDt;
        private string mstrSelOpt;
        private string mstrSelSec;
        private string mstrNSEExchSecID;
        private string mstrBSEExchSecID;
        private string mstrMCXIntSecID;
        private string mstrNCDEXIntSecID;
        private string mstrMCXExchSecID;
        private string mstrNCDEXExchSecID;

        /// <summary>
        /// proCli, minLot, dtexpiryDates, gsServerDate, isSpread and the other order and price
        /// fields below are not read or written by the methods in this file.
        /// </summary>
        private string proCli;
        private int minLot;
        private DataTable dtexpiryDates;
        private string _TokenId = string.Empty;
        private string gsServerDate = string.Empty;
        private bool isSpread = false;
        /// <summary>
        /// Count of decimal places for prices, starting at 2.
        /// </summary>
        private short mintDecimalCount = 2;
        /// <summary>
        /// msSecID, msExchId, msInstId and msMktType identify the token this window registered for
        /// broadcasts; UnSubscribeBcastEvents passes them back to release it, and an empty msSecID
        /// means there is nothing to release.
        /// </summary>
        private string msSecID = string.Empty;
        private string msExchId = string.Empty;
        private string msInstId = string.Empty;
        private string msSide = string.Empty;
        private string msLimitPrice = string.Empty;
        private string msOrderOutQty = string.Empty;
        private string msNSESpotPrice = string.Empty;
        /// <summary>
        /// RTF colour-table entries, pure blue for buy and pure red for sell, matching the fore
        /// colours GetFarSpreadSettings gives the buy and sell columns.
        /// </summary>
        private string buyString = "\\red0\\green0\\blue255";
        private string sellString = "\\red255\\green0\\blue0";


        /// <summary>
        /// Request/response connection whose six MBP response events are wired in SubscribeEvents;
        /// it is passed in by the caller, not created here.
        /// </summary>
        private clsSocketLayer mobjSocket;
        /// <summary>
        /// Broadcast source for live MBP, market-picture, asset and spread updates, also used to
        /// drop a token when the streamer is not in use.
        /// </summary>
        private clsBcastHandlerLayer mobjBroadCastSocket;

        private MarketWatchSnapShot mktSnapShot;
        private BlotterSnapShot blotterSnapShot;
        private BlotterQuantity blotterQty;
        private OrderSnapshot orderSnapShot;
        private GraphSnapShot gSnapShot;
        /// <summary>
        /// Equals the index of the last of the six grid rows, the one GetFarSpreadSettings makes
        /// bold.
        /// </summary>
        private const Int16 RowsTotal = 5;
        private string marketType;
        private string msMktType = string.Empty;

        /// <summary>
        /// Holds typed search text; tmrSearchBufferReset is the timer declared for clearing it.
        /// </summary>
        private string mstrSearchBuffer = string.Empty;

        #endregion

        #region Controls

        private IContainer components;
        private TextBox txtLTP;
        private TextBox txtHigh;
        private TextBox txtLow;
        private TextBox txtATP;
        private Label lblExch;
        private Label lblMkt;
        private Label lblInstrument;
        private Label lblSymbol;
        private Label lblExpDt;
        private Label lblOpt;
        private Label lblStrikePrice;
        private Label lblHigh;
        private Label lblLow;
        private Label lblATP;
        private Label lblLTP;
        private FarPoint.Win.Spread.FpSpread fpBuy;
        private FarPoint.Win.Spread.SheetView fpBuy_Sheet1;
        private FarPoint.Win.Spread.FpSpread fpSell;
        private FarPoint.Win.Spread.SheetView fpSell_Sheet1;
        private TextBox txtTotalBuyQty;
        private TextBox txtTotalTrededVol;
        private TextBox txtTotalSellQty;
        private Label lblTotalBuy;
        private Label lblVolume;
        private Label lblTotalSell;
        private Button btnQuery;
        private Button btnClose;
        private Label lblLTQ;
        private Label lblPercentChange;
        private TextBox txtPercentChange;
        private TextBox txtLTQ;
        private Label lblCircuitLmt;
        private TextBox txtCirLmtHigh;
        private TextBox txtClientId;
        private TextBox txt52WeekHigh;
        private Label lblPrvClose;
        private Label lbl52WeekHigh;
        private Label lbl52WeekLow;
        private Label lblClient;
        private Button btnRefresh;
        private Label lblOpen;
        private TextBox txtOpen;
        private TextBox txtPrevClose;
        private TextBox txt52WeekLow;
        private Label lblErrMsg;
        private Label lblInternalRefId;
        private TextBox txtIntRefId;
        private TextBox txtCirLmtLow;
        private Label lblBuyCarryCost;
        private Label lblBob;
        private Label lblSellCarryCost;
        private Label lblCOC;
        internal TextBox txtLastTrdTime;
        internal Label lblLTTime;
        private ComboBox cboExchId;
        private ComboBox cboMktTyp;
        private TextBox txtSymbol;
        private ComboBox cboCombExpDt;
        private ComboBox cboInst;
        private ComboBox cboOptType;
        internal ComboBox cboStrikePrice;
        private Button btnOk;
        private System.Windows.Forms.Timer tmrSearchBufferReset;
        private TextBox txtTERLow;
        private TextBox txtTERHigh;
        private Label lblTER;
        internal TextBox txtTotalTrdValue;
        internal Label lblTTValue;

        #endregion

        #region Public Properties

        /// <summary>
        /// Reference of Market Watch SnapShot object
        /// </summary>
        public MarketWatchSnapShot MktSnapShot
        {
            get { return mktSnapShot; }
            set { mktSnapShot = value; }
        }

        /// <summary>
        /// Reference of Order SnapShot object
        /// </summary>
        public OrderSnapshot OrderSnapshot
        {
            get { return orderSnapShot; }
            set { orderSnapShot = value; }
        }

        /// <summary>
        /// Reference of Graph SnapShot object
        /// </summary>
        public GraphSnapShot GraphSnapshot
        {
            get { return gSnapShot; }
            set { gSnapShot = value; }
        }

        /// <summary>
        /// Reference of Blotter SnapShot object
        /// </summary>
        public BlotterSnapShot BlotterSnapShot
        {
            get { return blotterSnapShot; }
            set { blotterSnapShot = value; }
        }

        /// <summary>
        /// Reference of Blotter Quantity object
        /// </summary>
        public BlotterQuantity BlotterQty
        {
            get { return blotterQty; }
            set { blotterQty = value; }
        }

        #endregion

        #region Events

        public event frmMDI.PopulateOrderFromMBP MBP_TO_ORDERS;

        #endregion

        /// <summary>
        /// Created anew each time UnSubscribeBcastEvents takes the streamer path, so it holds no
        /// state between calls.
        /// </summary>
        clsStreamerBCast mobjStreamerBCast;

        #region Constructor

        /// <summary>
        /// Creates new Instance of frmMBP
        /// </summary>
        public frmMBP(clsSocketLayer mobjSocket, clsBcastHandlerLayer mobjBroadCastSocket)
        {
            // Both layers must be stored before SubscribeEvents runs, since it attaches handlers
            // to them.
            this.mobjSocket = mobjSocket;
            this.mobjBroadCastSocket = mobjBroadCastSocket;
            // Must come first among the setup calls: InitializeResources and InitializeSpread
            // write to controls that only exist after the designer code runs.
            InitializeComponent();
            InitializeResources();
            // Runs before the combos are filled in Load, so the segment lookup in
            // GetFarSpreadSettings sees cboInst's text as it stands right after construction.
            InitializeSpread();
            // Handlers are attached from the constructor, not from Load, so responses can reach
            // the form as soon as it exists; UnSubscribeEvents has to be called to detach them.
            SubscribeEvents();
        }

        #endregion

  

        #region Private Methods

        /// <summary>
        /// Initilaizes the resources
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // Copied to a local because GetFormSettings takes a ref parameter and 'this'
                // cannot be passed by ref.
                Form pobjForm = this;
                // Applies the stored window settings for a single-instance MDI child before any
                // caption is set.
                clsUICommon.GetFormSettings(ref pobjForm, clsConstantsEnums.EnumFormWindowType.MDISingleInstanceChild);
                // Every caption comes from the shared resource manager under a key made of the
                // form name plus the control name; an exception on any line skips the captions
                // after it, but is only logged, so construction still finishes.
                this.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP");
                btnClose.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_btnClose");
                btnQuery.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_btnQuery");
                btnRefresh.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_btnRefresh");
                lblExch.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblExch");
                lblMkt.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblMkt");
                lblInstrument.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblInstrument");
                lblSymbol.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblSymbol");

                lblExpDt.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblExpDt");
                lblOpt.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblOpt");
                lblStrikePrice.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblStrikePrice");
                lblOpen.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblOpen");
                lblHigh.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblHigh");
                lblLow.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblLow");
                lblPercentChange.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblPercentChange");
                lblATP.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblATP");
                lblLTP.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblLTP");
                lblLTQ.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblLTQ");
                lblCircuitLmt.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblCircuitLmt");

                lblClient.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblClient");
                lblInternalRefId.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblInternalRefId");
                lblPrvClose.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblPrvClose");
                lbl52WeekHigh.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lbl52WeekHigh");
                lbl52WeekLow.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lbl52WeekLow");

                lblTotalBuy.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblTotalBuy");
                lblVolume.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblVolume");
                lblTotalSell.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblTotalSell");
                lblLTTime.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmMBP_lblLTTime");
            }
            catch (Exception ex)
            {
                // Logged at Info level and swallowed, so a resource problem leaves default
                // designer text rather than failing the form.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmMBP", "InitializeResources", ex, "", clsConstantsEnums.EnumCriticality.Info, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.AppRequest);
            }
        }

        private void InitializeSpread()
        {
            try
            {
                // The settings XML must be loaded before the per-grid column settings are read
                // from it.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);

                // Column settings are keyed by name, "MBPBuy" and "MBPSell", so each grid keeps
                // its own saved layout.
                SettingsManager.LoadFarPointColumnSettting(fpBuy_Sheet1, "MBPBuy");
                SettingsManager.LoadFarPointColumnSettting(fpSell_Sheet1, "MBPSell");

                // Locks each grid against user rearrangement after its saved layout is applied.
                LoadMBPSettings(ref fpBuy);
                LoadMBPSettings(ref fpSell);

                // Runs last so its fixed six-row, three-column layout and colours override
                // anything the saved settings set.
                GetFarSpreadSettings();


                new FarPoint.Win.Spread.CellType.RichTextCellType();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmMBP", "InitializeSpread", ex, "", clsConstantsEnums.EnumCriticality.Info, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.AppRequest);
            }
        }

        /// <summary>
        /// Turns off column and row moving, drag-drop, undo and column resizing so the depth grids
        /// keep a fixed shape; a null grid is ignored. The ref parameter is never reassigned.
        /// </summary>
        public void LoadMBPSettings(ref FarPoint.Win.Spread.FpSpread grid)
        {
            try
            {
                if (grid == null) return;

                grid.AllowColumnMove = false;
                grid.AllowRowMove = false;
                grid.AllowDragDrop = false;
                grid.AllowUndo = false;
                // Affects only the first sheet, which must exist or the exception is logged.
                grid.Sheets[0].Columns.Default.Resizable = false;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmMBP", "LoadMBPSettings", ex, "", clsConstantsEnums.EnumCriticality.Info, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.AppRequest);
            }
        }

        private void GetFarSpreadSettings()
        {
            try
            {
                // Inserts six rows at the top so that row index 5 exists before its cells are
                // styled below; RowCount is then forced to exactly 6 further down.
                fpBuy_Sheet1.Rows.Add(0, 6);
                // The buy grid bolds columns 1 and 2 of its last row, while the sell grid bolds
                // columns 0 and 1, so the two grids are styled as mirror images.
                fpBuy_Sheet1.Cells[5, 1].Font = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold, this.Font.Unit);
                fpBuy_Sheet1.Cells[5, 2].Font = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold, this.Font.Unit);

                fpSell_Sheet1.Rows.Add(0, 6);
                fpSell_Sheet1.Cells[5, 0].Font = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold, this.Font.Unit);
                fpSell_Sheet1.Cells[5, 1].Font = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold, this.Font.Unit);

                // Setting RowCount after the insert trims or pads to six rows whatever the saved
                // settings held; for example nine rows after loading plus the inserted six would
                // be cut back to six.
                fpBuy_Sheet1.RowCount = 6;
                fpBuy_Sheet1.ColumnCount = 3;
                fpBuy_Sheet1.Columns[0].ForeColor = Color.Blue;
                fpBuy_Sheet1.Columns[1].ForeColor = Color.Blue;
                fpBuy_Sheet1.Columns[2].ForeColor = Color.Blue;
                fpBuy.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

                fpSell_Sheet1.RowCount = 6;
                fpSell_Sheet1.ColumnCount = 3;
                fpSell_Sheet1.Columns[0].ForeColor = Color.Red;
                fpSell_Sheet1.Columns[1].ForeColor = Color.Red;
                fpSell_Sheet1.Columns[2].ForeColor = Color.Red;
                fpSell.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

                // The instrument text is looked up in the shared segment map; an instrument that
                // is not in the map keeps the default cell types.
                if (clsBALCommon.gobjclsVariable.GetSegment.ContainsKey(cboInst.Text))
                {
                    string mcode = clsBALCommon.gobjclsVariable.GetSegment[cboInst.Text];

                    // For segment codes "F" and "C", all three columns of both grids switch to
                    // rich-text cells, so a cell can render RTF such as the colour strings in
                    // buyString and sellString.
                    if (mcode == "F" || mcode == "C")
                    {
                        fpBuy_Sheet1.Columns[0].CellType = new FarPoint.Win.Spread.CellType.RichTextCellType();
                        fpBuy_Sheet1.Columns[1].CellType = new FarPoint.Win.Spread.CellType.RichTextCellType();
                        fpBuy_Sheet1.Columns[2].CellType = new FarPoint.Win.Spread.CellType.RichTextCellType();
                        fpSell_Sheet1.Columns[0].CellType = new FarPoint.Win.Spread.CellType.RichTextCellType();
                        fpSell_Sheet1.Columns[1].CellType = new FarPoint.Win.Spread.CellType.RichTextCellType();
                        fpSell_Sheet1.Columns[2].CellType = new FarPoint.Win.Spread.CellType.RichTextCellType();
                    }

                }


            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmMBP", "GetFarSpreadSettings", ex, "", clsConstantsEnums.EnumCriticality.Info, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.AppRequest);
            }
        }

        /// <summary>
        /// This Method Subscribe the Events
        /// </summary>
        private void SubscribeEvents()
        {
            // Each response event gets its own handler; the two "_NEW" variants are separate
            // events from their older counterparts.
            mobjSocket.TC_INT_DRV_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_MBP_RESP);
            mobjSocket.TC_INT_DRV_MBP_RESP_NEW += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_MBP_RESP_NEW);
            mobjSocket.TC_INT_CMD_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_CMD_MBP_RESP);
            mobjSocket.TC_INT_EQU_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
            mobjSocket.TC_INT_EQU_MBP_RESP_NEW += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
            mobjSocket.TC_INT_DRV_SPREAD_MBP_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP);
            // The broadcast events deliver typed structures rather than raw data, each with its
            // own delegate type.
            mobjBroadCastSocket.OnMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);
            mobjBroadCastSocket.OnMKTPICBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);
            mobjBroadCastSocket.OnSpreadMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_SPREAD_BCAST_EventHandler(mobjBroadCastSocket_OnSpreadMBPBcastArrival);

            mobjBroadCastSocket.OnMBPAssetBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPAssetBcastArrival);
            // CDX spread broadcasts are routed to the same handler as ordinary spread broadcasts,
            // so both are filtered by the NSE check inside it.
            mobjBroadCastSocket.OnCDXSpreadMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_SPREAD_BCAST_EventHandler(mobjBroadCastSocket_OnSpreadMBPBcastArrival);
        }

        /// <summary>
        /// The method will be called on receiving spread bbcast
        /// </summary>
        /// <param name="MBP"></param>
        private void mobjBroadCastSocket_OnSpreadMBPBcastArrival(INT_SPREAD_MBP_BCAST MBP)
        {
            try
            {
                string glngTkn = string.Empty;

                // Ignores the broadcast unless the MDI still holds a live, undisposed MBP window,
                // so late broadcasts after closing do not touch disposed controls.
                if (clsMain.gobjFrmMdi.gobjfrmMBP != null && !clsMain.gobjFrmMdi.gobjfrmMBP.IsDisposed)
                {
                    // Broadcasts arrive on a non-UI thread; the handler re-posts itself to the UI
                    // thread and returns at once, and on the second pass InvokeRequired is false
                    // so execution continues below.
                    if (this.InvokeRequired)
                    {
                        // BeginInvoke queues the call without blocking the broadcast thread.
                        this.BeginInvoke(new ORSSprResp(mobjBroadCastSocket_OnSpreadMBPBcastArrival), new object[] { MBP });
                        return;
                    }
                    glngTkn = (MBP.SpreadMbpInfo[0].Token1.ToString() + "-" + MBP.SpreadMbpInfo[0].Token2.ToString());
                    // Only applies the update when the header exchange is NSE and the exchange
                    // combo also shows NSE; any other exchange, or NSE while another exchange is
                    // selected, is dropped.
                    if (MBP.bHeader.ExchID.Trim() == "NSE" && MBP.bHeader.ExchID.Trim() == cboExchId.Text)
                    {
                        UpdateFromNSESpreadBroadcast(MBP);
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmMBP", "mobjBroadCastSocket_OnSpreadMBPBcastArrival", ex, "", clsConstantsEnums.EnumCriticality.Info, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.AppRequest);
            }
        }

        /// <summary>
        /// This Method unsubscribes the Events
        /// </summary>
        private void UnSubscribeEvents()
        {
            // Removing a newly created delegate works because delegates compare equal when target
            // and method match, so these lines detach exactly what SubscribeEvents attached,
            // including the shared spread handler on both spread events.
            mobjSocket.TC_INT_DRV_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_MBP_RESP);
            mobjSocket.TC_INT_DRV_MBP_RESP_NEW -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_MBP_RESP_NEW);
            mobjSocket.TC_INT_CMD_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_CMD_MBP_RESP);
            mobjSocket.TC_INT_EQU_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP);
            mobjSocket.TC_INT_EQU_MBP_RESP_NEW -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_EQU_MBP_RESP_NEW);
            mobjSocket.TC_INT_DRV_SPREAD_MBP_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_DRV_SPREAD_MBP_RESP);
            mobjBroadCastSocket.OnMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPBcastArrival);
            mobjBroadCastSocket.OnMKTPICBcastArrival -= new clsBcastHandlerLayer.TC_EQU_BSE_MARKET_PIC_BCAST_EventHandler(mobjBroadCastSocket_OnMKTPICBcastArrival);
            mobjBroadCastSocket.OnSpreadMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_SPREAD_BCAST_EventHandler(mobjBroadCastSocket_OnSpreadMBPBcastArrival);
            mobjBroadCastSocket.OnMBPAssetBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadCastSocket_OnMBPAssetBcastArrival);
            mobjBroadCastSocket.OnCDXSpreadMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_SPREAD_BCAST_EventHandler(mobjBroadCastSocket_OnSpreadMBPBcastArrival);
        }

        /// <summary>
        /// Unsubscribe broadcast events
        /// </summary>
        private void UnSubscribeBcastEvents()
        {
            try
            {
                // An empty msSecID means no token was registered, so no unregister request is
                // sent.
                if (msSecID != "")
                {
                    // In UDP multicast and shared-memory modes tokens are held by an external
                    // streamer, so the release has to be sent to it as a request packet; in any
                    // other mode the broadcast handler keeps the token list itself.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.UdpMulticast || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.SharedMemory)
                    {
                        mobjStreamerBCast = new clsStreamerBCast();
                        byte[] bInput = null;
                        // Builds the unregister packet from exchange, security, instrument and
                        // market type; the market type is only needed on this path.
                        bInput = mobjStreamerBCast.UnRegTokenIdFromStreamer(msExchId, msSecID, msInstId, msMktType);
                        // The packet is sent through the MDI form, which owns the streamer
                        // connection.
                        clsMain.gobjFrmMdi.SendDataToStreamer(bInput);
                    }
                    else
                    {
                        // Drops the token from the in-process broadcast handler, which takes no
                        // market type.
                        mobjBroadCastSocket.RemoveTokenIdFromBcast(msExchId, msSecID, msInstId);
                    }

                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ApplicationLog, "frmMktByPrice", "UnSubscribeBcastEvents", ex, "", clsConstantsEnums.EnumCriticality.Info, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.AppRequest);
            }
        }

        /// <summary>
        /// On Form Load is invoked the first populates the Exchange
        /// </summary>
        private void frmMBP_Load(object sender, EventArgs e)
        {
            // Positioning runs before the lists are filled.
            SetPosition();
            PopulateData();
            // Attached on Load, which runs once per form instance, so the lost-focus handler is
            // not added twice.
            LostFocus += new EventHandler(frmMBP_LostFocus);
            // Client id and internal reference fields, with their labels, are shown only when the
            // AFI flag is set and hidden in every other case.
            if (clsVariables.gstrAFI)
            {
                lblClient.Visible = true;
                txtClientId.Visible = true;
                lblInternalRefId.Visible = true;
                txtIntRefId.Visible = true;
            }
            else
            {
                lblClient.Visible = false;
                txtClientId.Visible = false;
                lblInternalRefId.Visible = false;
                txtIntRefId.Visible = false;
            }
        }

        /// <summary>
        /// To Populates the Security Details
        /// </summary>
        private void PopulateData()
        {
            // Exchanges are filled before market types.
            PopulateExch();
            PopulateMKTType();
        }
        /// <summary>
        /// Populates the exchange details
        /// </summary>
        private void PopulateExch()
        {
            // Boxed into an object variable because PopulateExchange takes a ref object and a
            // typed ComboBox cannot be passed there directly.
            object boundControl = cboExchId;
            clsBALCommon.gobjclsFunction.PopulateExchange(ref boundControl, false);
            // Picks the second entry when the list has at least two; with zero or one item the
            // selection is left as the fill call set it. For example, with three exchanges listed,
            // index 1, the second, is selected.
            if (cboExchId.Items.Count >= 2)
            {
                cboExchId.SelectedIndex = 1;
            }
        }
        #endregion    
    }
}
