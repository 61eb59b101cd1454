/*
 * Shows net positions for one query in a spreadsheet grid, derives net, gross and average figures
 * through per-row formulas, and keeps a mark-to-market (M2M) value per row current from last
 * traded prices. Rows arrive either through a background worker that runs the query object's
 * net-position parts (local mode), or through PopulateD2C1NetPositions binding a filtered DataSet
 * table. After the rows are written, prices are seeded from market watch snapshots and later
 * updated by LTP replies to NetPosition_Multi_LTP_Req and by three broadcast events. All prices go
 * into one dictionary keyed by exchange, segment letter and security id, and each price update
 * ends in RefreshM2MRealTime, which rescans the grid.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Data;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using System.Runtime.InteropServices;
using RaldeVia.DrataVex.MarketWatch;

namespace EvtaNo.BNCSUI
{
    public partial class frmViewNetPositionDetails : Form
    {
        /// <summary>
        /// Source of the three broadcast price events. Only the five-argument constructor sets it,
        /// and Unsubscribe sets it back to null, so it is non-null only from construction until the
        /// form closes.
        /// </summary>
        private clsBcastHandlerLayer mobjBroadcastSocketLayer;

        /// <summary>
        /// Subscribe and Unsubscribe both go through this property. If a different layer is
        /// assigned after Load, Unsubscribe detaches from the new layer while the handlers stay
        /// attached to the old one.
        /// </summary>
        public clsBcastHandlerLayer MobjBroadcastSocketLayer
        {
            get { return mobjBroadcastSocketLayer; }
            set { mobjBroadcastSocketLayer = value; }
        }
        /// <summary>
        /// Price keys of the securities in the grid, built as exchange + segment letter + security
        /// id, so "NSE" + "E" + "1234" gives "NSEE1234". The broadcast handlers store a price only
        /// when its key is listed here. The completed handler and PopulateD2C1NetPositions add
        /// entries, and nothing in this class removes them, so keys from earlier results stay
        /// listed.
        /// </summary>
        List<string> SecList = new List<string>();
        List<string> BCastNetPosSubListViewDtls = new List<string>();
        /// <summary>
        /// Last traded price per key, in the same key format as SecList. The five-argument
        /// constructor replaces this with the caller's dictionary object, so prices written here
        /// are visible to the caller and the reverse. RefreshM2MRealTime reads it, and rows whose
        /// key is absent get no M2M value.
        /// </summary>
        Dictionary<string, double> dictM2MLtpValuesNetPos = new Dictionary<string, double>();

        private RaldeVia.MiraVex.clsStreamerBCast mobjStreamerBCast;

        /// <summary>
        /// Has the same signature as the LTP response handler, so that handler can re-enter itself
        /// on the UI thread through Control.Invoke.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);

        #region Constants

        /// <summary>
        /// Zero-based sheet column indexes. PopulateFormulae writes A1 formulas with fixed letters
        /// that assume these positions: J=9 buy value, K=10 buy qty, N=13 sell qty, O=14 sell
        /// value, P=15 net qty, Q=16 net value. If any of these indexes moves and the letters do
        /// not, the formulas read the wrong cells.
        /// </summary>
        private const int frmNetPosition_mnCOL_NET_EXCHANGE = 0;
        private const int frmNetPosition_mnCOL_NET_CLIENT_ID = 1;
        private const int frmNetPosition_mnCOL_NET_PRODUCT_ID = 2;
        private const int frmNetPosition_mnCOL_NET_SECURITY_ID = 3;
        private const int frmNetPosition_mnCOL_NET_INSTRUMENT = 4;
        private const int frmNetPosition_mnCOL_NET_SYMBOL = 5;
        private const int frmNetPosition_mnCOL_NET_OPTIONTYPE = 6;
        private const int frmNetPosition_mnCOL_NET_EXPIRYDATE = 7;
        private const int frmNetPosition_mnCOL_NET_STRIKEPRICE = 8;
        private const int frmNetPosition_mnCOL_NET_BUY_VALUE = 9;
        private const int frmNetPosition_mnCOL_NET_BUY_QTY = 10;
        private const int frmNetPosition_mnCOL_NET_BUY_AVGPRICE = 11;
        private const int frmNetPosition_mnCOL_NET_SELL_AVGPRICE = 12;
        private const int frmNetPosition_mnCOL_NET_SELL_QTY = 13;
        private const int frmNetPosition_mnCOL_NET_SELL_VALUE = 14;
        private const int frmNetPosition_mnCOL_NET_NETQTY = 15;
        private const int frmNetPosition_mnCOL_NET_NETVALUE = 16;
        private const int frmNetPosition_mnCOL_NET_NETAVGPRICE = 17;
        private const int frmNetPosition_mnCOL_NET_BOOK_TYPE = 18;
        private const int frmNetPosition_mnCOL_NET_GROSSQTY = 19;
        private const int frmNetPosition_mnCOL_NET_GROSSVALUE = 20;
        private const int frmNetPosition_mnCOL_NET_M2M = 21;
        private const int frmNetPosition_mnCOL_ORD_SETTLEMENT_TYPE = 22;
        /// <summary>
        /// Column 23 gets a second "M2M" label and is kept hidden by InitializeSpread. Live M2M
        /// figures are written to column 21.
        /// </summary>
        private const int frmNetPosition_mnCOL = 23;
        private const int frmNetPosition_mnCOL_NET_BOOK_NO = 24;
        private const int frmNetPosition_mnCOL_NET_MUL_FACTOR = 25;
        /// <summary>
        /// Hidden by InitializeSpread and not written in this class. Column 27, which
        /// PopulateSpread uses by number for the good-till value, has no constant.
        /// </summary>
        private const int frmNetposition_mnCOL_LTP = 28;

        /// <summary>
        /// Query object that supplies the client, product and security filters and, after the
        /// worker runs, the result table dtNetPos. PopulateNetPosition replaces it, and DoWork
        /// assigns it again from the worker argument, so both hold the same object.
        /// </summary>
        private clsClientQueries lmobjQuery;
        /// <summary>
        /// Counts LTP replies accepted by the response handler. NetPosition_Multi_LTP_Req resets
        /// this and the next counter to zero at the start of each request round.
        /// </summary>
        private int noOfResreceivedInM2M;
        /// <summary>
        /// Counts the request messages sent in the final flush of NetPosition_Multi_LTP_Req.
        /// Messages sent inside its loops when a batch of 20 fills are not counted here.
        /// </summary>
        private int noOfResSentInM2M;
        /// <summary>
        /// Socket layer that raises TC_INT_LTP_NETPOSITION_RESP. Subscribe and Unsubscribe
        /// dereference it, so it must be set before Load. The parameterless constructor does not
        /// set it.
        /// </summary>
        private clsSocketLayer mobjSocket;

        #endregion

        #region DefaultConstructorsAndMenuHandling

        /// <summary>
        /// Leaves the query, socket and broadcast layer all null. Under this constructor the first
        /// statement of Subscribe throws in Load, and Load's catch logs the exception before any
        /// grid setup runs.
        /// </summary>
        public frmViewNetPositionDetails()
        {
            this.InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// Sets the query and the socket but not the broadcast layer. In Load, Subscribe attaches
        /// the socket handler and then throws on the null broadcast layer. Load's catch logs this,
        /// and the remaining load steps do not run.
        /// </summary>
        public frmViewNetPositionDetails(clsClientQueries rmobjQuery, clsSocketLayer pobjSocket)
        {
            lmobjQuery = rmobjQuery;
            mobjSocket = pobjSocket;
            InitializeComponent();
            InitializeResources();
        }

        /// <summary>
        /// Stores the references it is given before the controls are built; the list and the
        /// dictionary are shared with the caller, not copied. Any failure here, including one
        /// inside InitializeComponent, is logged at low criticality, and the form object is still
        /// returned to the caller.
        /// </summary>
        public frmViewNetPositionDetails(clsClientQueries rmobjQuery, clsSocketLayer pobjSocket, List<string> BCastNetPosSubList, clsBcastHandlerLayer mobjBroadCastSocket, Dictionary<string, double> dictM2MLtpValuesNetPosDict)
        {
            try
            {
                lmobjQuery = rmobjQuery;
                mobjSocket = pobjSocket;
                BCastNetPosSubListViewDtls = BCastNetPosSubList;
                MobjBroadcastSocketLayer = mobjBroadCastSocket;
                dictM2MLtpValuesNetPos = dictM2MLtpValuesNetPosDict;
                InitializeComponent();
                InitializeResources();
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "Net Position", "Loading Grid Settings :", Ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Only the socket is set. The query and broadcast layer stay null, so Subscribe throws on
        /// the broadcast layer during Load and the grid is never set up.
        /// </summary>
        public frmViewNetPositionDetails(clsSocketLayer pobjSocket)
        {
            mobjSocket = pobjSocket;
            InitializeComponent();
            InitializeResources();

        }

        /// <summary>
        /// Runs its steps in a fixed order. Handlers are attached first. Then user settings and the
        /// shared number cell type are loaded, and the saved column layout is applied.
        /// InitializeSpread and InitializeForeColor run after that layout, so their labels,
        /// visibility and colours override it. Data is requested last. Any exception skips all
        /// remaining steps and is logged at high criticality.
        /// </summary>
        private void frmViewNetPositionDetails_Load(object sender, EventArgs e)
        {
            try
            {
                // The refresh button is both hidden and disabled, so btnRefresh_Click cannot be
                // triggered from this form's UI.
                btnRefresh.Enabled = false;
                btnRefresh.Visible = false;
                // Subscribing first means a price event can arrive before the grid has rows.
                // RefreshM2MRealTime then walks zero non-empty rows.
                Subscribe();

                // Settings are loaded from the application settings XML path before the column
                // layout call below reads them.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);

                // Replaces the shared number cell type stored on clsBALCommon with a new instance.
                // Its range is fourteen nines on either side of zero, and its decimal places
                // follow the user's net-position preference. Code that kept a reference to the
                // previous instance keeps that instance.
                clsBALCommon.doubleCellTypeWithUserPrefDec = new NumberCellType();
                clsBALCommon.doubleCellTypeWithUserPrefDec.MinimumValue = -99999999999999;
                clsBALCommon.doubleCellTypeWithUserPrefDec.MaximumValue = 99999999999999;
                clsBALCommon.doubleCellTypeWithUserPrefDec.DecimalPlaces = clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition;
                // The saved layout is loaded under the "NetPosition" key. The D2C1 path later
                // loads a separate "NetPositionD2C1" layout over the same sheet.
                SettingsManager.LoadFarPointColumnSettting(fpViewNetPosition_Sheet1, "NetPosition");
                // Column moves are turned off here and again in the completed handler. A moved
                // column would no longer sit at the index the constants and the formula letters
                // assume.
                this.fpViewNetPosition.AllowColumnMove = false;
                InitializeSpread();
                InitializeForeColor();
                //Centering to the parent in case if opened during D2C1 or ViewPos click
                SetPosition();
                // In local mode the query runs on the background worker. In remote mode a
                // TC_INT_NET_POSITION request is only sent, and this method fills nothing itself.
                if (clsBALCommon.gobjclsVariable.isRemote == false)
                {
                    PopulateNetPosition(lmobjQuery);
                }
                else
                {
                    PopulateRemoteNetPosition();
                }

            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "View Net Position Details", "frmViewNetPositionDetails_Load", Ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Sends a net-position query through the MDI form, using the query object's client id. The
        /// other arguments are fixed literals passed as they stand, and nothing here waits for a
        /// reply. Exceptions are passed unchanged to Load's catch.
        /// </summary>
        private void PopulateRemoteNetPosition()
        {
            try
            {
                clsMain.gobjFrmMdi.SendQueryRequest(clsConstantsEnums.EnumInternalTranscode.TC_INT_NET_POSITION, "ALL", "%", lmobjQuery.NetPosClientID, "Day", "ALL", "E",
                    "%", 0, "9110110", 0, 2);
            }
            catch (Exception)
            {

                throw;
            }
        }

        /// <summary>
        /// Attaches the LTP response handler and the three broadcast price handlers. Each += adds
        /// another delegate, so a second call would run every handler twice per event. Load is the
        /// only caller in this class. Any exception is rethrown to Load.
        /// </summary>
        private void Subscribe()
        {
            try
            {
                mobjSocket.TC_INT_LTP_NETPOSITION_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP);
                MobjBroadcastSocketLayer.OnMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMBPBcastArrival);
                MobjBroadcastSocketLayer.OnMKTWatchBSEBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MKTPIC_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival);
                MobjBroadcastSocketLayer.OnMKTWatchBcastArrival += new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTBcastArrival);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

        #region InitializeResources

        /// <summary>
        /// Applies the shared child-window form settings to this form. The helper takes the form by
        /// ref, which is why a local copy of the reference is passed. Failures are logged, not
        /// thrown, so construction carries on.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // The helper can reassign this local, but the form itself is not replaced by
                // anything it assigns.
                Form LocalFormName = this;
                clsUICommon.GetFormSettings(ref LocalFormName, clsConstantsEnums.EnumFormWindowType.ChildFormWindow);
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "View Net Position Details", "InitializeResources", Ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        #endregion

        #region InitializeSpread

        /// <summary>
        /// Sets the header label and visibility of each column by its index. Security id, both M2M
        /// columns and column 28 are hidden. Option type, expiry and strike are hidden unless one
        /// of the NSE derivative, BSE derivative or NSE currency flags is on; if one is on, they
        /// are labelled.
        /// </summary>
        private void InitializeSpread()
        {
            try
            {
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_EXCHANGE].Label = "Exch";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_CLIENT_ID].Label = "Client ID";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_PRODUCT_ID].Label = "Product";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SECURITY_ID].Label = "Security ID";
                // Security id is hidden but still filled. RefreshM2MRealTime reads it from the
                // cell text to build each row's price key.
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SECURITY_ID].Visible = false;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_INSTRUMENT].Label = "Instrument";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SYMBOL].Label = "Symbol";
                // Option type, expiry and strike apply only when NSE or BSE derivatives or NSE
                // currency is enabled; otherwise these columns are hidden.
                if ((clsVariables.gblnNSEDrv == false) && (clsVariables.gblnBSEDrv == false) && (clsVariables.gblnNSECdx == false))
                {
                    fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_OPTIONTYPE].Visible = false;
                }
                else
                {
                    fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_OPTIONTYPE].Label = "Opt Type";
                }
                if ((clsVariables.gblnNSEDrv == false) && (clsVariables.gblnBSEDrv == false) && (clsVariables.gblnNSECdx == false))
                {
                    fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_EXPIRYDATE].Visible = false;
                }
                else
                {
                    fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_EXPIRYDATE].Label = "Exp Dt";
                }
                if ((clsVariables.gblnNSEDrv == false) && (clsVariables.gblnBSEDrv == false) && (clsVariables.gblnNSECdx == false))
                {
                    fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_STRIKEPRICE].Visible = false;
                }
                else
                {
                    fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_STRIKEPRICE].Label = "Strike Price";
                }

                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BUY_VALUE].Label = "Buy Value";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BUY_QTY].Label = "Buy Qty";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Label = "Avg Buy Price";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Label = "Avg Sell price";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SELL_QTY].Label = "Sell Qty";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SELL_VALUE].Label = "Sell Value";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_NETQTY].Label = "NetQty";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_NETVALUE].Label = "NetValue";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_NETAVGPRICE].Label = "AvgNetPrice";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_TYPE].Label = "Bk";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_GROSSQTY].Label = "Gross Qty";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_GROSSVALUE].Label = "Gross Value";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_M2M].Label = "M2M";
                // The M2M column stays hidden even though RefreshM2MRealTime writes it. The
                // completed handler hides it again for "ALL" queries under the AFI flag.
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_M2M].Visible = false;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_ORD_SETTLEMENT_TYPE].Label = "Settlement Type";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL].Label = "M2M";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL].Visible = false;
                // Column 24 holds ord_acc_code. Under the AFI flag the completed handler relabels
                // it according to the query's ProCli value.
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_NO].Label = "ExchClientid";
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_MUL_FACTOR].Label = "Multiplier Factor";
                fpViewNetPosition_Sheet1.Columns[frmNetposition_mnCOL_LTP].Visible = false;

                if ((clsVariables.gblnNSEDrv == false) && (clsVariables.gblnBSEDrv == false) && (clsVariables.gblnNSECdx == false))
                {
                    fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_EXPIRYDATE].Visible = false;
                    fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_OPTIONTYPE].Visible = false;
                    fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_STRIKEPRICE].Visible = false;
                }

                // Header grid lines are drawn lowered, and visual styles are switched on for the
                // whole sheet after the column settings.
                GridLine columnGridLine = new GridLine(GridLineType.Lowered);
                fpViewNetPosition_Sheet1.ColumnHeader.VerticalGridLine = columnGridLine;
                fpViewNetPosition_Sheet1.VisualStyles = VisualStyles.On;
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "View Net Position Details", "InitializeSpread", Ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        #endregion

        #region InitializeForeColor

        /// <summary>
        /// Sets colours per column: descriptive columns black, buy columns blue, sell columns red.
        /// Buy average price is set black here and blue further down, and the later assignment
        /// stays. Failures are logged and do not stop Load.
        /// </summary>
        private void InitializeForeColor()
        {
            try
            {
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_EXCHANGE].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_CLIENT_ID].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_PRODUCT_ID].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SECURITY_ID].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_INSTRUMENT].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_OPTIONTYPE].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_EXPIRYDATE].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_STRIKEPRICE].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BUY_AVGPRICE].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_TYPE].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_GROSSQTY].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_GROSSVALUE].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_M2M].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_ORD_SETTLEMENT_TYPE].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_NO].ForeColor = System.Drawing.Color.Black;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SYMBOL].ForeColor = System.Drawing.Color.Black;

                // Buy columns are blue and sell columns red. PopulateFormulae later colours each
                // net quantity and net value cell red when negative and blue otherwise.
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BUY_VALUE].ForeColor = System.Drawing.Color.Blue;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BUY_QTY].ForeColor = System.Drawing.Color.Blue;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BUY_AVGPRICE].ForeColor = System.Drawing.Color.Blue;

                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SELL_AVGPRICE].ForeColor = System.Drawing.Color.Red;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SELL_QTY].ForeColor = System.Drawing.Color.Red;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SELL_VALUE].ForeColor = System.Drawing.Color.Red;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_MUL_FACTOR].ForeColor = System.Drawing.Color.Black;
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "View Net Position Details", "InitializeForeColor", Ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        #endregion

        #region Position

        /// <summary>
        /// Runs from Load after the grid setup. It centres the form on its parent through the
        /// settings helper and then sets StartPosition to CenterScreen. Failures are only logged.
        /// </summary>
        private void SetPosition()
        {
            try
            {
                SettingsManager.SetFormPosition(this, clsConstantsEnums.EnumFormPosition.PositionCentreToParent);
                this.StartPosition = FormStartPosition.CenterScreen;
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "View Net Position Details", "SetPosition", Ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        #endregion

        #region FormClosing

        /// <summary>
        /// Detaches every handler first, so no price or reply callback reaches the form while it is
        /// being torn down. The whole body is in one try block. If Unsubscribe throws, for example
        /// on a null broadcast layer, the MDI release, the global resets and Dispose are all
        /// skipped, and only a log entry is written.
        /// </summary>
        private void frmViewNetPositionDetails_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Unsubscribe();
                // Brings this form's window to the foreground through Win32 before it is released
                // from the MDI form.
                clsUICommon.Win32Helper.SetForegroundWindow(this.Handle);
                // The MDI form releases this form before its global reference is cleared on the
                // next line.
                clsMain.gobjFrmMdi.ReleaseMyForm(this);
                clsMain.gobjFrmMdi.gobjfrmViewNetPositionDetails = null;
                // The global ViewDetails flag is cleared on every close that gets this far.
                clsBALCommon.gobjclsVariable.ViewDetails = false;
                // Dispose runs inside the closing handler, so no code after this point may use the
                // form's controls.
                this.Dispose();
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "View Net Position Details", "frmViewNetPositionDetails_FormClosing", Ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Each -= with a new delegate for the same target and method removes the delegate
        /// Subscribe added. After the broadcast layer is set to null, a second call throws on the
        /// property, and that exception is rethrown to the caller.
        /// </summary>
        private void Unsubscribe()
        {
            try
            {
                mobjSocket.TC_INT_LTP_NETPOSITION_RESP -= new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP);
                MobjBroadcastSocketLayer.OnMBPBcastArrival -= new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMBPBcastArrival);
                MobjBroadcastSocketLayer.OnMKTWatchBSEBcastArrival -= new clsBcastHandlerLayer.TC_EQU_BSE_MKTPIC_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival);
                MobjBroadcastSocketLayer.OnMKTWatchBcastArrival -= new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTBcastArrival);
                // Clearing the reference here is why FormClosing must be the only path that
                // unsubscribes.
                MobjBroadcastSocketLayer = null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Refresh_Click

        /// <summary>
        /// Restarts the local query with the current query object. PopulateNetPosition ignores the
        /// call while the worker is still running.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                PopulateNetPosition(lmobjQuery);
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "View Net Position Details", "btnRefresh_Click", Ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        #endregion

        #region Close_Click

        /// <summary>
        /// Close raises FormClosing, which unsubscribes, releases and disposes the form before
        /// control returns here. The global reference is then cleared a second time.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
                clsMain.gobjFrmMdi.gobjfrmViewNetPositionDetails = null;
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "View Net Position Details", "btnClose_Click", Ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        #endregion

        #region BackGround Methods

        /// <summary>
        /// Runs on a thread-pool thread and must not touch controls. It takes the query object from
        /// the worker argument, chooses which part queries to build from its Segment, and leaves
        /// the result in dtNetPos. Exceptions are caught and logged here, so the completed handler
        /// always runs with no error set and reads whatever dtNetPos holds at that point.
        /// </summary>
        private void bwViewNetPositionDetails_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "View Net Position Details bwViewNetPositionDetails_DoWork ", " In bwViewNetPositionDetails_DoWork " + System.DateTime.Now.ToString());
                // The worker argument is the same object PopulateNetPosition stored, so this
                // assignment only repeats that reference on the worker thread.
                lmobjQuery = (clsClientQueries)e.Argument;

                // Sets a global marker naming the net-position query as the current one. Other
                // code can see this shared state while the worker runs.
                clsBALCommon.gobjclsVariable.Queries = clsConstantsEnums.EnumQueries.Q_NetPosition;
                // Segment "ALL" builds the base, derivative and currency parts. "D" builds base
                // plus derivative, and "F" builds base plus currency. Any other value, including
                // an empty one, builds only the base part. The comparisons are exact and
                // case-sensitive.
                if (lmobjQuery.Segment == "ALL")
                {
                    lmobjQuery.GetPartQueriesNetPosition();
                    lmobjQuery.GetPartQueriesNetPositionDeriavative();
                    lmobjQuery.GetPartQueriesNetPositionCurrency();
                }
                else if (lmobjQuery.Segment == "D")
                {
                    lmobjQuery.GetPartQueriesNetPosition();
                    lmobjQuery.GetPartQueriesNetPositionDeriavative();
                }
                else if (lmobjQuery.Segment == "F")
                {
                    lmobjQuery.GetPartQueriesNetPosition();
                    lmobjQuery.GetPartQueriesNetPositionCurrency();
                }
                else
                {
                    lmobjQuery.GetPartQueriesNetPosition();
                }
                // Once the parts are built, the OI reference id is fetched and
                // ShowResultsViewNetPosition runs last. The completed handler reads
                // lmobjQuery.dtNetPos after this returns.
                lmobjQuery.getOIRefId();
                lmobjQuery.ShowResultsViewNetPosition();
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "View Net Position Details", "bwViewNetPositionDetails_DoWork",Ex, string.Empty);
            }
        }

        /// <summary>
        /// Starts the local query unless the worker is busy; a busy worker drops the call with no
        /// message. SetTradeModflag and the query swap happen before the recover-queries check, so
        /// when gbRecoverQueries is true the query object is still replaced but no worker starts.
        /// </summary>
        public void PopulateNetPosition(clsClientQueries objQuery)
        {
            try
            {
                if (!bwViewNetPositionDetails.IsBusy)
                {
                    clsBALCommon.gobjclsFunction.SetTradeModflag();
                    lmobjQuery = objQuery;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "ViewNetPositionDetails", " In  PopulateNetPosition in Isbusy cheking clsVariables.gbRecoverQueries : " + clsVariables.gbRecoverQueries.ToString() + " " + System.DateTime.Now.ToString());
                    if (!clsVariables.gbRecoverQueries)
                    {
                        // The query object goes in as the worker argument, and DoWork casts it
                        // back to clsClientQueries.
                        bwViewNetPositionDetails.RunWorkerAsync(lmobjQuery);
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmViewNetPositionDetails", "PopulateNetPosition", Ex, string.Empty);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends. With zero rows it returns early, and the sheet
        /// keeps what it showed before. Otherwise it relabels columns under the AFI flag and fills
        /// the cells with PopulateSpread and then PopulateFormulae. Last, it seeds prices from the
        /// market watch so M2M can show before any broadcast arrives.
        /// </summary>
        private void bwViewNetPosition_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmViewNetPositionDetails bwfrmViewNetPosition_RunWorkerCompleted ", " In bwViewNetPosition_RunWorkerCompleted " + System.DateTime.Now.ToString());
                fpViewNetPosition.Enabled = true;
                // Turns off data-driven column sizing and cell types, so the data does not set
                // widths or cell types.
                fpViewNetPosition_Sheet1.DataAutoSizeColumns = false;
                fpViewNetPosition_Sheet1.DataAutoCellTypes = false;
                this.fpViewNetPosition.AllowColumnMove = false;

                // A null dtNetPos throws here. The catch logs it, and the sheet is left unchanged.
                if (lmobjQuery.dtNetPos.Rows.Count == 0)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "bwViewNetPosition_RunWorkerCompleted", "dtNetPos row count = 0");
                    return;
                }

                // With the AFI flag on, the ProCli value decides the labels. "CLI-PRO" shows the
                // book id in the client-id column and the client id in column 24. "CLI" and "FI"
                // keep the client id first and label column 24 as the exchange client id. "ALL"
                // hides the M2M column.
                if (clsVariables.gstrAFI == true)
                {
                    if (lmobjQuery.ProCli == "CLI-PRO")
                    {
                        fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_CLIENT_ID].Label = "BookId";
                        fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_NO].Label = "Cli Id";
                    }

                    if (lmobjQuery.ProCli == "CLI" || lmobjQuery.ProCli == "FI")
                    {
                        fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_CLIENT_ID].Label = "Cli Id";
                        fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_NO].Label = "ExchClientId";
                    }
                    if (lmobjQuery.ProCli == "ALL")
                    {
                        fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_M2M].Visible = false;
                    }
                }

                // PopulateSpread must run first, because PopulateFormulae reads the multiplier,
                // values and quantities from the cells PopulateSpread writes.
                PopulateSpread(lmobjQuery.dtNetPos);
                PopulateFormulae(lmobjQuery.dtNetPos);

                // Focus moves to the form and then to the grid, so keyboard input goes to the grid
                // once the data is shown.
                this.Focus();
                fpViewNetPosition.Focus();
                DataTable ldtobj = new DataTable();
                if (lmobjQuery.dtNetPos.Rows.Count > 0)
                {
                    ldtobj = lmobjQuery.dtNetPos;
                    for (int i = 0; i < ldtobj.Rows.Count; i++)
                    {
                               // Builds each row's price key from the exchange, the segment letter
                               // that GetSegment maps from the instrument name, and the security
                               // id. An instrument name missing from GetSegment throws, the outer
                               // catch logs it, and later rows get no key.
                               string ldecClientIndex = ldtobj.Rows[i]["ord_exch_id"].ToString().Trim() + clsBALCommon.gobjclsVariable.GetSegment[ldtobj.Rows[i]["instrument_name"].ToString()] + ldtobj.Rows[i]["ord_sem_smst_security_id"].ToString().Trim();
                        // The Contains check keeps SecList free of duplicates when several rows
                        // share a security or the same result is loaded again.
                        if (!SecList.Contains(ldecClientIndex))
                        {
                            SecList.Add(ldecClientIndex);
                        }
                    }
                    // Checks every key in SecList against the market-watch index, including keys
                    // left from earlier loads. For each key found, the snapshot's current LTP
                    // replaces any stored price.
                    foreach (string lstr in SecList)
                    {
                        if (clsVariables.dictM2MValuesMktWatch.ContainsKey(lstr))
                        {
                            // Reads the snapshot from whichever market watch form gobjMarketWatch
                            // currently refers to. NetPosition_Multi_LTP_Req reassigns that global
                            // while it walks the market watch forms.
                            MarketWatchSnapShot lobjMarketWatchSnapShot = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetDetailsOfRow(clsVariables.dictM2MValuesMktWatch[lstr]);
                            if (!dictM2MLtpValuesNetPos.ContainsKey(lstr))
                            {
                                dictM2MLtpValuesNetPos.Add(lstr, lobjMarketWatchSnapShot.LTP);
                            }
                            else
                            {
                                // Remove followed by Add overwrites the stored price, with the
                                // same result as assigning through the indexer.
                                dictM2MLtpValuesNetPos.Remove(lstr);
                                dictM2MLtpValuesNetPos.Add(lstr, lobjMarketWatchSnapShot.LTP);
                            }
                        }
                    }
                    // M2M is recomputed only when at least one price is known. Otherwise the M2M
                    // cells keep their previous text.
                    if (dictM2MLtpValuesNetPos.Count > 0)
                    {
                        RefreshM2MRealTime();
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "bwNetPosition_RunWorkerCompleted", "bwNetPosition_RunWorkerCompleted", Ex, string.Empty);
            }
        }

        /// <summary>
        /// Copies raw values from the result table into the sheet, one sheet row per table row at
        /// the same index. Sell quantity and sell value are stored with a leading minus sign, so
        /// the net formulas only need to add buy and sell. A failure on any row is logged and stops
        /// the remaining rows.
        /// </summary>
        private void PopulateSpread(DataTable ldtobj)
        {
            StringBuilder lstr = new StringBuilder();
            try
            {

                int i = 0;
                // The sheet is set to four rows and grows by one per data row, so three data rows
                // leave seven rows. Rows past the data stay empty, and RefreshM2MRealTime walks
                // only NonEmptyRowCount.
                fpViewNetPosition_Sheet1.RowCount = 4;
                for (i = 0; i < ldtobj.Rows.Count; i++)
                {
                    fpViewNetPosition_Sheet1.RowCount = fpViewNetPosition_Sheet1.RowCount + 1;
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_EXCHANGE].Value = ldtobj.Rows[i]["ord_exch_id"].ToString();
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_CLIENT_ID].Value = ldtobj.Rows[i]["ord_client_id"].ToString();
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_PRODUCT_ID].Value = ldtobj.Rows[i]["ord_productid"].ToString();
                    // Written to the hidden security-id column. RefreshM2MRealTime reads it back
                    // from there to build the price key.
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SECURITY_ID].Value = ldtobj.Rows[i]["ord_sem_smst_security_id"].ToString();
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_INSTRUMENT].Value = ldtobj.Rows[i]["instrument_name"].ToString();
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SYMBOL].Value = ldtobj.Rows[i]["symbol"].ToString();
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_OPTIONTYPE].Value = ldtobj.Rows[i]["option_type"].ToString();
                    // A non-empty expiry value has its spaces changed to dashes and the characters
                    // at positions 4 and 5 lower-cased. For a value shaped "dd MMM yyyy", the
                    // month's last two letters are lowered, giving "dd-Mmm-yyyy". A non-empty
                    // value shorter than six characters throws, which ends the fill for this and
                    // later rows.
                    if (ldtobj.Rows[i]["expiry_date"].ToString().Trim() != string.Empty)
                    {
                        char[] expirydate = ldtobj.Rows[i]["expiry_date"].ToString().Replace(' ', '-').ToCharArray();
                        expirydate[4] = char.ToLower(expirydate[4]);
                        expirydate[5] = char.ToLower(expirydate[5]);

                        // The adjusted characters are joined back into a string by the shared
                        // getString helper before they are written to the cell.
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_EXPIRYDATE].Value = clsBALCommon.gobjclsFunction.getString(expirydate);
                    }
                    else
                    {
                        // An empty or whitespace-only expiry value is copied unchanged, without
                        // the reshaping.
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_EXPIRYDATE].Value = ldtobj.Rows[i]["expiry_date"].ToString();
                    }

                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_STRIKEPRICE].Value = ldtobj.Rows[i]["strike_price"].ToString();
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_VALUE].Value = ldtobj.Rows[i]["buy_value"].ToString();
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_QTY].Value = ldtobj.Rows[i]["buy_qty"].ToString();
                    // The minus sign is added to the text as read, so a sell quantity of 5 is
                    // stored as "-5". PopulateFormulae then adds it to the buy quantity to get the
                    // net.
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_QTY].Value = "-" + ldtobj.Rows[i]["sell_qty"].ToString();
                    // Sell value gets the same prefix. A sell value of 800 is stored as "-800",
                    // which stays negative after scaling by the multiplier.
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Value = "-" + ldtobj.Rows[i]["sell_value"].ToString();
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BOOK_TYPE].Value = ldtobj.Rows[i]["ord_btm_book_type"].ToString();
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BOOK_NO].Value = ldtobj.Rows[i]["ord_acc_code"].ToString();
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_ORD_SETTLEMENT_TYPE].Value = ldtobj.Rows[i]["ORD_CLIENT_SETTLEMENT_TYPE"].ToString();
                    // The multiplier factor is stored as text. PopulateFormulae and
                    // RefreshM2MRealTime parse it back for every row.
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_MUL_FACTOR].Value = ldtobj.Rows[i]["MULTIPLIER_FACTOR"].ToString();
                    // The flag is read from the ORD_GTC_FLG column of the data row.
                    if (ldtobj.Rows[i]["ORD_GTC_FLG"].ToString().Trim() != "1")
                        fpViewNetPosition_Sheet1.Cells[i, 27].Value = "NA";
                    else
                        fpViewNetPosition_Sheet1.Cells[i, 27].Value = ldtobj.Rows[i]["ORD_GOOD_TILL_DATE"].ToString();
                }
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmNetPosition:RefreshM2MRealTime", lstr.ToString());
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmNetPosition", "PopulateSpread", Ex, string.Empty);
            }
        }

        /// <summary>
        /// Derives figures for each row from the raw cells PopulateSpread wrote. Values are scaled
        /// by the multiplier. Net and gross figures and average prices become A1 formulas for the
        /// row, where sheet row i is formula row i+1. Non-zero values are then reformatted. A
        /// second pass forces zero quantities to show "0" and removes average-price formulas that
        /// would divide by zero.
        /// </summary>
        private void PopulateFormulae(DataTable ldtobj)
        {
            int lintBuyQty = 0;
            int lintSellQty = 0;
            double ldblSellValue = 0;
            double ldblBuyValue = 0;
            double ldtbBuyValue = 0;
            double ldtbSellValue = 0;
            double ldblTotalNetValue = 0;
            int lintTotalNetQty = 0;
            double ldblTotalNetAvgPrice = 0;
            int lintGrossQty = 0;
            double ldblGrossValue = 0;
            // The multiplier starts at 1 but is read from each row's cell before use, so this
            // starting value never reaches a formula.
            double dblMulFactor = 1;
            double ldblActBuyvalue, ldblActSellValue;
            double ldblSellPrice;

            try
            {
                for (int i = 0; i < ldtobj.Rows.Count; i++)
                {
                    dblMulFactor = clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_MUL_FACTOR].Value.ToString());
                    // Scales the buy value by the multiplier and writes it back. With multiplier
                    // 2, a raw buy value of 500 becomes 1000. The average formula later divides by
                    // quantity times multiplier, so the multiplier cancels out of the average.
                    ldblActBuyvalue = (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_VALUE].Value.ToString()) * dblMulFactor);
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_VALUE].Value = ldblActBuyvalue.ToString();

                    // Sell value keeps its minus sign through scaling, so "-800" with multiplier 1
                    // stays -800.
                    ldblActSellValue = (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Value.ToString()) * dblMulFactor);
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Value = ldblActSellValue.ToString();

                    // Net quantity is the buy quantity plus the negative sell quantity. For sheet
                    // row 0 the formula is "K1+N1", so 10 bought and "-4" sold gives 6.
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Formula = "K" + (i + 1).ToString() + "+N" + (i + 1).ToString();

                    // Net value is the buy value plus the negative sell value. For sheet row 0 the
                    // formula is "J1+O1", so buying for 1000 and selling for 800 gives 200.
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETVALUE].Formula = "J" + (i + 1).ToString() + "+O" + (i + 1).ToString();

                    // Reads the net-value cell's text, so it depends on the formula just set
                    // having been evaluated. A zero net value shows "0" as the average instead of
                    // a division.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETVALUE].Text) != 0)
                    {
                        // Net average divides net value by net quantity times the multiplier,
                        // written into the formula as a literal. With net value 200, net quantity
                        // 6 and multiplier 1, "Q1/(P1*1)" gives about 33.33.
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETAVGPRICE].Formula = "Q" + (i + 1).ToString() + "/(P" + (i + 1).ToString() + "*" + dblMulFactor.ToString() + ")";
                    }
                    else
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETAVGPRICE].Text = "0";
                    }

                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_VALUE].Text) != 0)
                    {
                        // Buy average is "J1/(K1*m)", where m is the multiplier literal. A scaled
                        // buy value of 1000 over 5 units at multiplier 2 gives 1000 / 10 = 100.
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Formula = "J" + (i + 1).ToString() + "/(K" + (i + 1).ToString() + "*" + dblMulFactor.ToString() + ")";
                    }
                    else
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Text = "0";
                    }
                    // If the formula leaves the text empty, "0.00" is written so the later numeric
                    // tests find a value.
                    if (fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Text == string.Empty)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Text = "0.00";
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Text) != 0)
                    {
                        // Sell average is "O1/(N1*m)". Both cells are negative, so -800 over -4
                        // units at multiplier 1 gives a positive 200.
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Formula = "O" + (i + 1).ToString() + "/(N" + (i + 1).ToString() + "*" + dblMulFactor.ToString() + ")";
                    }
                    else
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Text = "0";
                    }
                    // Same fallback as for the buy average: empty text becomes "0.00".
                    if (fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Text == string.Empty)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Text = "0.00";
                    }


                    //Gross Qty
                    //Sell Qty can have minus sign
                    ldblSellPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_QTY].Value.ToString());
                    // The gross quantity formula refers to the buy-quantity cell but puts the
                    // absolute sell quantity in as a fixed number. With 10 bought and "-4" sold it
                    // becomes "K1+4", giving 14. A later change to the sell cell does not update
                    // it.
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_GROSSQTY].Formula = "K" + (i + 1).ToString() + "+" + Math.Abs(ldblSellPrice).ToString();

                    //Gross Value
                    //Sell Value can have minus sign
                    ldblSellValue = clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Value.ToString());
                    // Gross value works the same way, with the absolute sell value as a fixed
                    // number. Buying for 1000 and selling for -800 gives "J1+800", or 1800.
                    fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_GROSSVALUE].Formula = "J" + (i + 1).ToString() + "+" + Math.Abs(ldblSellValue).ToString();
                    //Total Buy Value
                    ldblBuyValue = clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_VALUE].Value.ToString());
                    // Totals across rows: buy and sell values are added as stored, with sell
                    // negative. Quantities are multiplied by the multiplier converted with
                    // Convert.ToInt32, which rounds halves to the even neighbour, so 2.5 counts as
                    // 2 and 3.5 as 4.
                    ldtbBuyValue = ldtbBuyValue + ldblBuyValue;
                    //Total BuyQty                 
                    lintBuyQty = lintBuyQty + Convert.ToInt32(dblMulFactor) * clsBALCommon.gobjclsFunction.ConvertToInt(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_QTY].Value.ToString());
                    //Total Sell Value
                    ldblSellValue = clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Value.ToString());
                    ldtbSellValue = ldtbSellValue + ldblSellValue;
                    //Total SellQty                   
                    lintSellQty = lintSellQty + Convert.ToInt32(dblMulFactor) * clsBALCommon.gobjclsFunction.ConvertToInt(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_QTY].Value.ToString());
                    //Total NetQty
                    lintTotalNetQty = lintTotalNetQty + Convert.ToInt32(dblMulFactor) * clsBALCommon.gobjclsFunction.ConvertToInt(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Value.ToString());

                    //Total Net Value
                    ldblTotalNetValue = ldblTotalNetValue + clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETVALUE].Value.ToString());
                    //Total GrossQty
                    lintGrossQty = lintGrossQty + Convert.ToInt32(dblMulFactor) * clsBALCommon.gobjclsFunction.ConvertToInt(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_GROSSQTY].Value.ToString());
                    //Total Gross Value
                    ldblGrossValue = ldblGrossValue + clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_GROSSVALUE].Value.ToString());
                    // Any average that evaluates to zero is shown as "0" before formatting, so the
                    // formatting steps below leave it alone.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETVALUE].Text) == 0)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETAVGPRICE].Text = "0";
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Text) == 0)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Text = "0";
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Text) == 0)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Text = "0";
                    }
                    //Formatting the Data
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_VALUE].Text) != 0)
                    {
                        // Each non-zero money cell is replaced by Moneyformat's output using the
                        // user's net-position decimal places. Zero cells keep "0", and quantity
                        // cells are not reformatted.
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_VALUE].Value = (clsBALCommon.gobjclsFunction.Moneyformat(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_VALUE].Value.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Text) != 0)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Value = (clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Value), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Text) != 0)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Value = (clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Value), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Text) != 0)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Value = (clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Value), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETVALUE].Text) != 0)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETVALUE].Value = (clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETVALUE].Value), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETAVGPRICE].Text) != 0)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETAVGPRICE].Value = (clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETAVGPRICE].Value), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_GROSSVALUE].Text) != 0)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_GROSSVALUE].Value = (clsBALCommon.gobjclsFunction.Moneyformat(Convert.ToString(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_GROSSVALUE].Value), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition));
                    }
                    // Colours each cell: a negative net quantity or net value is red, and zero or
                    // positive is blue. These per-cell colours take the place of the column
                    // colours set in InitializeForeColor.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Text) < 0)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].ForeColor = System.Drawing.Color.Blue;
                    }

                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETVALUE].Text) < 0)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETVALUE].ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETVALUE].ForeColor = System.Drawing.Color.Blue;
                    }

                    // Column 27, which holds either the good-till date or "NA", is drawn in black.
                    fpViewNetPosition_Sheet1.Cells[i, 27].ForeColor = System.Drawing.Color.Black;
                }
                // Runs after every row has been formatted. Zero sell value, sell quantity and buy
                // quantity are shown as "0". Where a quantity is zero, its average-price formula
                // is removed and "0" shown. A zero net quantity also clears the net quantity and
                // net average formulas, so a row with 5 bought and 5 sold shows 0 and 0 rather
                // than a division by zero.
                for (int i = 0; i < ldtobj.Rows.Count; i++)
                {
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Text) == 0)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Text = "0";

                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_QTY].Text) == 0)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_QTY].Text = "0";
                        // The formula must be removed before the text is set. Otherwise the sheet
                        // would recalculate it and overwrite the "0".
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Formula = null;
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Text = "0";
                    }
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_QTY].Text) == 0)
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_QTY].Text = "0";
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Formula = null;
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Text = "0";
                    }

                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Text) == 0)
                    {
                        // Removing the net-quantity formula leaves a fixed 0. The net-value
                        // formula on the same row stays in place.
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Formula = null;
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Text = "0";
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETAVGPRICE].Formula = null;
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETAVGPRICE].Text = "0";

                    }
                }


                // When the total net quantity is zero, the division is skipped, and the total net
                // value itself goes through the same format-and-parse step.
                if (lintTotalNetQty != 0)
                {
                    ldblTotalNetAvgPrice = (ldblTotalNetValue / lintTotalNetQty);
                    //Parse the string in the format specified in DB by SP_FormatDB to avoid the  mis match between the
                    //Net Position display and Order Entry Calculations
                    ldblTotalNetAvgPrice = (clsBALCommon.gobjclsFunction.ConvertToDouble(clsBALCommon.gobjclsFunction.Moneyformat(ldblTotalNetAvgPrice.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition).ToString()));

                }
                else
                {
                    ldblTotalNetAvgPrice = (clsBALCommon.gobjclsFunction.ConvertToDouble(clsBALCommon.gobjclsFunction.Moneyformat(ldblTotalNetValue.ToString(), clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition).ToString()));
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmNetPosition", "frmNetPosition_PopulateFormulae", Ex, string.Empty);
            }
        }

        /// <summary>
        /// The LTP worker does no work of its own. Its completion handler only recomputes M2M from
        /// the prices already cached.
        /// </summary>
        private void bwViewNetPosLTP_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
        }

        private void bwViewNetPosLTP_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            RefreshM2MRealTime();

        }

        /// <summary>
        /// Gets a last traded price for every row of the given table. If a row's key is in the
        /// market-watch index, the price comes from a matching market watch row. Otherwise the
        /// row's security is queued into one of four request messages: NSE segment E, BSE segment
        /// E, NSE segment D and NSE segment F. Market watch rows that do not match are queued the
        /// same way. Each message holds at most 20 securities; full ones are sent at once and the
        /// rest at the end. Prices arrive later through the response handler.
        /// </summary>
        public void NetPosition_Multi_LTP_Req(DataTable dtNetposition, bool blnD2C1)
        {
            // When the connection is flagged as lost, nothing is requested and the counters keep
            // their previous values.
            if (clsVariables.isConnectionLost)
            {
                return;
            }
            MarketWatchSnapShot lobjMarketWatchSnapShot = new MarketWatchSnapShot(); ;

            // Keys whose market watch row did not match the net-position row. After the main loop,
            // each one is requested from the server using the security id stored as its value.
            Dictionary<string, string> dictHeldEntriesForM2M = new Dictionary<string, string>();
            noOfResSentInM2M = 0;
            noOfResreceivedInM2M = 0;
            // Holds the name of the instrument column, which differs between D2C1 tables and local
            // result tables.
            string lstrInstrument = string.Empty;
            //Create NSE STructure
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ lstrctMultiLtpNSE = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
            // Each request message starts from a new zeroed buffer of the structure's marshalled
            // size and gets the same header: sequence number 1001, the login id, the user type,
            // the exchange padded to 24 characters, a one-character segment and the multi-security
            // LTP transaction code. The response handler accepts only replies with sequence number
            // 1001.
            lstrctMultiLtpNSE = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpNSE)]);
            lstrctMultiLtpNSE.IntReqHeader.SeqNo = 1001;
            // MsgLength is the marshalled size cast to Int16, so this header value is correct only
            // while the structure stays within the Int16 range.
            lstrctMultiLtpNSE.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpNSE);
            lstrctMultiLtpNSE.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            lstrctMultiLtpNSE.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
            lstrctMultiLtpNSE.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
            lstrctMultiLtpNSE.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
            lstrctMultiLtpNSE.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;
            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ lstrctMultiLtpBSE = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
            lstrctMultiLtpBSE = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpBSE)]);
            lstrctMultiLtpBSE.IntReqHeader.SeqNo = 1001;
            lstrctMultiLtpBSE.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpBSE);
            lstrctMultiLtpBSE.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            lstrctMultiLtpBSE.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
            lstrctMultiLtpBSE.IntReqHeader.ExcgId = ("BSE").PadRight(24).ToCharArray();
            lstrctMultiLtpBSE.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
            lstrctMultiLtpBSE.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;

            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ lstrctMultiLtpD = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
            lstrctMultiLtpD = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpD)]);
            lstrctMultiLtpD.IntReqHeader.SeqNo = 1001;
            lstrctMultiLtpD.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpD);
            lstrctMultiLtpD.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            lstrctMultiLtpD.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
            lstrctMultiLtpD.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
            lstrctMultiLtpD.IntReqHeader.Segment = ("D").PadRight(1).ToCharArray();
            lstrctMultiLtpD.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;

            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ lstrctMultiLtpF = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
            lstrctMultiLtpF = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpF)]);
            lstrctMultiLtpF.IntReqHeader.SeqNo = 1001;
            lstrctMultiLtpF.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpF);
            lstrctMultiLtpF.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
            lstrctMultiLtpF.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
            lstrctMultiLtpF.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
            lstrctMultiLtpF.IntReqHeader.Segment = ("F").PadRight(1).ToCharArray();
            lstrctMultiLtpF.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;

            try
            {
                Int16 sndNosE = 0;
                Int16 sndNosD = 0;
                Int16 sndNosF = 0;
                Int16 sndNosFBSE = 0;
                // D2C1 tables name the instrument column "INSTRUMENT", the same name
                // PopulateD2C1NetPositions reads. The local result table uses "instrument_name".
                if (blnD2C1)
                {
                    lstrInstrument = "INSTRUMENT";
                }
                else
                {
                    lstrInstrument = "instrument_name";
                }
                foreach (DataRow dr in dtNetposition.Rows)
                {
                    // Uses the same key format as SecList. If the instrument name is missing from
                    // GetSegment, this throws and the catch logs it. Batches already sent stay
                    // sent, but no partly filled message is sent.
                    string ldecClientIndex = dr["ord_exch_id"].ToString().Trim() + clsBALCommon.gobjclsVariable.GetSegment[dr[lstrInstrument].ToString()] + dr["ord_sem_smst_security_id"].ToString().Trim();
                    // When the key is in the market-watch index, the row is handled entirely by
                    // the market watch branch and then skipped with continue.
                    if (clsVariables.dictM2MValuesMktWatch.ContainsKey(ldecClientIndex))
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "dictM2MValuesMktWatch-ContainsKey " + ldecClientIndex);
                        // Tries every open market watch form in turn and sets the global
                        // gobjMarketWatch to each one. After this loop it refers to the last form
                        // enumerated.
                        foreach (KeyValuePair<string, System.Windows.Forms.Form> kvp in clsBALCommon.gobjclsVariable.gobjMarketWatchCollection)
                        {
                            if (clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsKey(kvp.Key.ToString()))
                            {
                                clsMain.gobjFrmMdi.gobjMarketWatch = (frmMarketWatch)clsBALCommon.gobjclsVariable.gobjMarketWatchCollection[kvp.Key.ToString()];
                                // The index value for the key is passed to every form as the row
                                // to read, so a form whose row at that place holds another
                                // security fails the match below.
                                lobjMarketWatchSnapShot = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetDetailsOfRow(clsVariables.dictM2MValuesMktWatch[ldecClientIndex]);
                                string lintSecID = string.Empty;
                                // A snapshot with no instrument type is skipped, so its key is
                                // neither priced nor held.
                                if (lobjMarketWatchSnapShot.InstrumentType != null)
                                {
                                    // For equity snapshots, the security name is compared with the
                                    // row's security id. For all other instruments, the snapshot's
                                    // security id is compared.
                                    if (lobjMarketWatchSnapShot.InstrumentType.Trim() == "EQUITY")
                                    {
                                        lintSecID = lobjMarketWatchSnapShot.SecurityName;
                                    }
                                    else
                                    {
                                        lintSecID = lobjMarketWatchSnapShot.SecurityID;
                                    }
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "before if clause-" + lintSecID + "-" + dr["ord_sem_smst_security_id"].ToString() + ", " + lobjMarketWatchSnapShot.InstrumentType + "-" + dr[lstrInstrument].ToString() + ", " + lobjMarketWatchSnapShot.ExchID + "-" + dr["ord_exch_id"].ToString());
                                    // A match needs the security id, instrument type and exchange
                                    // all equal after trimming. On a match, the snapshot's LTP is
                                    // stored and the key is taken off the held list.
                                    if (lintSecID.Trim() == dr["ord_sem_smst_security_id"].ToString().Trim() && lobjMarketWatchSnapShot.InstrumentType.Trim() == dr[lstrInstrument].ToString().Trim() && lobjMarketWatchSnapShot.ExchID.Trim() == dr["ord_exch_id"].ToString().Trim())
                                    {
                                        if (!dictM2MLtpValuesNetPos.ContainsKey(ldecClientIndex))
                                        {
                                            dictM2MLtpValuesNetPos.Add(ldecClientIndex, lobjMarketWatchSnapShot.LTP);
                                            if (dictHeldEntriesForM2M.ContainsKey(ldecClientIndex))
                                            {
                                                dictHeldEntriesForM2M.Remove(ldecClientIndex);
                                            }
                                        }
                                        else
                                        {
                                            dictM2MLtpValuesNetPos.Remove(ldecClientIndex);
                                            dictM2MLtpValuesNetPos.Add(ldecClientIndex, lobjMarketWatchSnapShot.LTP);
                                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "dictM2MLtpValuesNetPos-ContainsKey-after remove/add " + lintSecID + " " + ldecClientIndex + " " + lobjMarketWatchSnapShot.LTP.ToString());
                                            if (dictHeldEntriesForM2M.ContainsKey(ldecClientIndex))
                                            {
                                                dictHeldEntriesForM2M.Remove(ldecClientIndex);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "in else clause-" + lintSecID + "-" + dr["ord_sem_smst_security_id"].ToString() + ", " + lobjMarketWatchSnapShot.InstrumentType + "-" + dr[lstrInstrument].ToString() + ", " + lobjMarketWatchSnapShot.ExchID + "-" + dr["ord_exch_id"].ToString());
                                        // On a mismatch, the key is held for a server request. The
                                        // first security id stored for the key is kept, and later
                                        // mismatches do not overwrite it.
                                        if (!dictHeldEntriesForM2M.ContainsKey(ldecClientIndex))
                                        {
                                            dictHeldEntriesForM2M.Add(ldecClientIndex, dr["ord_sem_smst_security_id"].ToString().Trim());
                                        }
                                    }
                                }
                            }
                        }
                        // Keys found in the market-watch index never go straight into a batch.
                        // They reach the server only through the held list.
                        continue;
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "dictM2MValuesMktWatch-Not ContainsKey " + ldecClientIndex);
                        // With interoperability on, the security is checked against both exchanges
                        // and queued for each exchange where it is valid, so one row can produce
                        // both an NSE and a BSE request. Without it, the row's own exchange
                        // decides.
                        if (clsBALCommon.gobjclsVariable.Interoperability)
                        {
                            Boolean NseStockValidity = false;
                            Boolean BseStockValidity = false;
                            String LTPStockValidationMessage = String.Empty;
                            clsBALCommon.gobjclsValidation.ValidateEqSecurity(dr["ord_sem_smst_security_id"].ToString().Trim(), "NSE", 0, string.Empty, out  NseStockValidity, out  LTPStockValidationMessage);
                            clsBALCommon.gobjclsValidation.ValidateEqSecurity(dr["ord_sem_smst_security_id"].ToString().Trim(), "BSE", 0, string.Empty, out  BseStockValidity, out  LTPStockValidationMessage);
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmNetPosition", "Security ID: " + dr["ord_sem_smst_security_id"].ToString().Trim() + "NSE Validity : " + NseStockValidity.ToString());
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmNetPosition", "Security ID: " + dr["ord_sem_smst_security_id"].ToString().Trim() + "BSE Validity : " + BseStockValidity.ToString());
                            // BSE requests are built only for segment E, so BSE rows in other
                            // segments get no price request here.
                            if (BseStockValidity && clsBALCommon.gobjclsVariable.GetSegment[dr[lstrInstrument].ToString()] == "E")
                            {
                                // All four messages batch the same way. The full check comes
                                // before writing, so slots 0 to 19 are used, and a message is sent
                                // when a 21st entry arrives. For 45 NSE equity rows, messages of
                                // 20 go out at the 21st and 41st rows, and the last 5 go out after
                                // the loop, three messages in all.
                                if (sndNosFBSE == 20)
                                {
                                    lstrctMultiLtpBSE.NoOfRecords = sndNosFBSE;
                                    // Twiddle is applied to the whole structure just before
                                    // RawSerialize on every send path. The response handler
                                    // applies Twiddle to replies before it reads any field.
                                    lstrctMultiLtpBSE.Twiddle();
                                    byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpBSE);
                                    clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                                    sndNosFBSE = 0;
                                    // After a send, the message is rebuilt from scratch with the
                                    // same header, so no security from the previous batch carries
                                    // over.
                                    lstrctMultiLtpBSE = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                    lstrctMultiLtpBSE = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpBSE)]);
                                    lstrctMultiLtpBSE.IntReqHeader.SeqNo = 1001;
                                    lstrctMultiLtpBSE.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpBSE);
                                    lstrctMultiLtpBSE.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                    lstrctMultiLtpBSE.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                    lstrctMultiLtpBSE.IntReqHeader.ExcgId = ("BSE").PadRight(24).ToCharArray();
                                    lstrctMultiLtpBSE.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
                                    lstrctMultiLtpBSE.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;
                                }
                                // Each slot gets the market type "NL" padded to 5 characters and
                                // the security id padded to 12.
                                lstrctMultiLtpBSE.SecRequestInfo[sndNosFBSE].MktType = ("NL").PadRight(5).ToCharArray();
                                lstrctMultiLtpBSE.SecRequestInfo[sndNosFBSE].SecurityId = dr["ord_sem_smst_security_id"].ToString().PadRight(12).ToCharArray();
                                sndNosFBSE = (Int16)(sndNosFBSE + 1);
                            }
                            // NSE routing covers segments E, D and F. A segment letter outside
                            // these three is not requested.
                            if (NseStockValidity)
                            {
                                if (clsBALCommon.gobjclsVariable.GetSegment[dr[lstrInstrument].ToString()] == "E")
                                {
                                    //NSE Structure Sending
                                    if (sndNosE == 20)
                                    {
                                        lstrctMultiLtpNSE.NoOfRecords = sndNosE;
                                        lstrctMultiLtpNSE.Twiddle();
                                        byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpNSE);
                                        clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                                        sndNosE = 0;
                                        lstrctMultiLtpNSE = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                        lstrctMultiLtpNSE = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpNSE)]);
                                        lstrctMultiLtpNSE.IntReqHeader.SeqNo = 1001;
                                        lstrctMultiLtpNSE.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpNSE);
                                        lstrctMultiLtpNSE.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                        lstrctMultiLtpNSE.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                        lstrctMultiLtpNSE.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
                                        lstrctMultiLtpNSE.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
                                        lstrctMultiLtpNSE.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;
                                    }
                                    lstrctMultiLtpNSE.SecRequestInfo[sndNosE].MktType = ("NL").PadRight(5).ToCharArray();
                                    lstrctMultiLtpNSE.SecRequestInfo[sndNosE].SecurityId = dr["ord_sem_smst_security_id"].ToString().PadRight(12).ToCharArray();
                                    sndNosE = (Int16)(sndNosE + 1);
                                }
                                else if (clsBALCommon.gobjclsVariable.GetSegment[dr[lstrInstrument].ToString()] == "D")
                                {
                                    //NSE Structure Sending
                                    if (sndNosD == 20)
                                    {
                                        lstrctMultiLtpD.NoOfRecords = sndNosD;
                                        lstrctMultiLtpD.Twiddle();
                                        byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpD);
                                        clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                                        sndNosD = 0;
                                        lstrctMultiLtpD = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                        lstrctMultiLtpD = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpD)]);
                                        lstrctMultiLtpD.IntReqHeader.SeqNo = 1001;
                                        lstrctMultiLtpD.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpD);
                                        lstrctMultiLtpD.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                        lstrctMultiLtpD.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                        lstrctMultiLtpD.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
                                        lstrctMultiLtpD.IntReqHeader.Segment = ("D").PadRight(1).ToCharArray();
                                        lstrctMultiLtpD.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;
                                    }
                                    lstrctMultiLtpD.SecRequestInfo[sndNosD].MktType = ("NL").PadRight(5).ToCharArray();
                                    lstrctMultiLtpD.SecRequestInfo[sndNosD].SecurityId = dr["ord_sem_smst_security_id"].ToString().PadRight(12).ToCharArray();
                                    sndNosD = (Int16)(sndNosD + 1);
                                }
                                else if (clsBALCommon.gobjclsVariable.GetSegment[dr[lstrInstrument].ToString()] == "F")
                                {
                                    //NSE Structure Sending
                                    if (sndNosF == 20)
                                    {
                                        lstrctMultiLtpF.NoOfRecords = sndNosF;
                                        lstrctMultiLtpF.Twiddle();
                                        byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpF);
                                        clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                                        sndNosF = 0;
                                        lstrctMultiLtpF = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                        lstrctMultiLtpF = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpF)]);
                                        lstrctMultiLtpF.IntReqHeader.SeqNo = 1001;
                                        lstrctMultiLtpF.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpF);
                                        lstrctMultiLtpF.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                        lstrctMultiLtpF.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                        lstrctMultiLtpF.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
                                        lstrctMultiLtpF.IntReqHeader.Segment = ("F").PadRight(1).ToCharArray();
                                        lstrctMultiLtpF.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;
                                    }
                                    lstrctMultiLtpF.SecRequestInfo[sndNosF].MktType = ("NL").PadRight(5).ToCharArray();
                                    lstrctMultiLtpF.SecRequestInfo[sndNosF].SecurityId = dr["ord_sem_smst_security_id"].ToString().PadRight(12).ToCharArray();
                                    sndNosF = (Int16)(sndNosF + 1);
                                }

                            }

                        }

                        else if (dr["ord_exch_id"].ToString() == "BSE")
                        {
                            // Without interoperability, BSE rows are requested only in segment E,
                            // using the same batching as above.
                            if (clsBALCommon.gobjclsVariable.GetSegment[dr[lstrInstrument].ToString()] == "E")
                            {
                                if (sndNosFBSE == 20)
                                {
                                    lstrctMultiLtpBSE.NoOfRecords = sndNosFBSE;
                                    lstrctMultiLtpBSE.Twiddle();
                                    byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpBSE);
                                    clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                                    sndNosFBSE = 0;
                                    lstrctMultiLtpBSE = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                    lstrctMultiLtpBSE = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpBSE)]);
                                    lstrctMultiLtpBSE.IntReqHeader.SeqNo = 1001;
                                    lstrctMultiLtpBSE.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpBSE);
                                    lstrctMultiLtpBSE.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                    lstrctMultiLtpBSE.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                    lstrctMultiLtpBSE.IntReqHeader.ExcgId = ("BSE").PadRight(24).ToCharArray();
                                    lstrctMultiLtpBSE.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
                                    lstrctMultiLtpBSE.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;
                                }
                                lstrctMultiLtpBSE.SecRequestInfo[sndNosFBSE].MktType = ("NL").PadRight(5).ToCharArray();
                                lstrctMultiLtpBSE.SecRequestInfo[sndNosFBSE].SecurityId = dr["ord_sem_smst_security_id"].ToString().PadRight(12).ToCharArray();
                                sndNosFBSE = (Int16)(sndNosFBSE + 1);
                            }
                        }
                        else if (dr["ord_exch_id"].ToString() == "NSE")
                        {
                            // NSE rows go to the E, D or F message by segment letter, and any
                            // other letter is skipped.
                            if (clsBALCommon.gobjclsVariable.GetSegment[dr[lstrInstrument].ToString()] == "E")
                            {
                                //NSE Structure Sending
                                if (sndNosE == 20)
                                {
                                    lstrctMultiLtpNSE.NoOfRecords = sndNosE;
                                    lstrctMultiLtpNSE.Twiddle();
                                    byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpNSE);
                                    clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                                    sndNosE = 0;
                                    lstrctMultiLtpNSE = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                    lstrctMultiLtpNSE = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpNSE)]);
                                    lstrctMultiLtpNSE.IntReqHeader.SeqNo = 1001;
                                    lstrctMultiLtpNSE.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpNSE);
                                    lstrctMultiLtpNSE.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                    lstrctMultiLtpNSE.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                    lstrctMultiLtpNSE.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
                                    lstrctMultiLtpNSE.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
                                    lstrctMultiLtpNSE.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;
                                }
                                lstrctMultiLtpNSE.SecRequestInfo[sndNosE].MktType = ("NL").PadRight(5).ToCharArray();
                                lstrctMultiLtpNSE.SecRequestInfo[sndNosE].SecurityId = dr["ord_sem_smst_security_id"].ToString().PadRight(12).ToCharArray();
                                sndNosE = (Int16)(sndNosE + 1);
                            }
                            else if (clsBALCommon.gobjclsVariable.GetSegment[dr[lstrInstrument].ToString()] == "D")
                            {
                                //NSE Structure Sending
                                if (sndNosD == 20)
                                {
                                    lstrctMultiLtpD.NoOfRecords = sndNosD;
                                    lstrctMultiLtpD.Twiddle();
                                    byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpD);
                                    clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                                    sndNosD = 0;
                                    lstrctMultiLtpD = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                    lstrctMultiLtpD = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpD)]);
                                    lstrctMultiLtpD.IntReqHeader.SeqNo = 1001;
                                    lstrctMultiLtpD.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpD);
                                    lstrctMultiLtpD.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                    lstrctMultiLtpD.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                    lstrctMultiLtpD.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
                                    lstrctMultiLtpD.IntReqHeader.Segment = ("D").PadRight(1).ToCharArray();
                                    lstrctMultiLtpD.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;
                                }
                                lstrctMultiLtpD.SecRequestInfo[sndNosD].MktType = ("NL").PadRight(5).ToCharArray();
                                lstrctMultiLtpD.SecRequestInfo[sndNosD].SecurityId = dr["ord_sem_smst_security_id"].ToString().PadRight(12).ToCharArray();
                                sndNosD = (Int16)(sndNosD + 1);
                            }
                            else if (clsBALCommon.gobjclsVariable.GetSegment[dr[lstrInstrument].ToString()] == "F")
                            {
                                //NSE Structure Sending
                                if (sndNosF == 20)
                                {
                                    lstrctMultiLtpF.NoOfRecords = sndNosF;
                                    lstrctMultiLtpF.Twiddle();
                                    byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpF);
                                    clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                                    sndNosF = 0;
                                    lstrctMultiLtpF = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                    lstrctMultiLtpF = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpF)]);
                                    lstrctMultiLtpF.IntReqHeader.SeqNo = 1001;
                                    lstrctMultiLtpF.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpF);
                                    lstrctMultiLtpF.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                    lstrctMultiLtpF.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                    lstrctMultiLtpF.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
                                    lstrctMultiLtpF.IntReqHeader.Segment = ("F").PadRight(1).ToCharArray();
                                    lstrctMultiLtpF.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;
                                }
                                lstrctMultiLtpF.SecRequestInfo[sndNosF].MktType = ("NL").PadRight(5).ToCharArray();
                                lstrctMultiLtpF.SecRequestInfo[sndNosF].SecurityId = dr["ord_sem_smst_security_id"].ToString().PadRight(12).ToCharArray();
                                sndNosF = (Int16)(sndNosF + 1);
                            }
                        }
                    }
                }
                // Held keys are routed by the key text itself: characters 0 to 2 give the exchange
                // and character 3 the segment, so "NSEE1234" gives "NSE" and "E". A key of three
                // characters or fewer leaves both empty and is skipped.
                foreach (KeyValuePair<string, string> kvp in dictHeldEntriesForM2M)
                {
                    string lstrReqOrExch = string.Empty;
                    string lstrReqSegment = string.Empty;
                    if (kvp.Key.ToString().Length > 3)
                    {
                        lstrReqOrExch = kvp.Key.Substring(0, 3).Trim();
                        lstrReqSegment = kvp.Key.Substring(3, 1).Trim();
                    }
                    if (lstrReqOrExch == "BSE")
                    {
                        if (lstrReqSegment == "E")
                        {
                            if (sndNosFBSE == 20)
                            {
                                lstrctMultiLtpBSE.NoOfRecords = sndNosFBSE;
                                lstrctMultiLtpBSE.Twiddle();
                                byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpBSE);
                                clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                                sndNosFBSE = 0;
                                lstrctMultiLtpBSE = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                lstrctMultiLtpBSE = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpBSE)]);
                                lstrctMultiLtpBSE.IntReqHeader.SeqNo = 1001;
                                lstrctMultiLtpBSE.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpBSE);
                                lstrctMultiLtpBSE.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                lstrctMultiLtpBSE.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                lstrctMultiLtpBSE.IntReqHeader.ExcgId = ("BSE").PadRight(24).ToCharArray();
                                lstrctMultiLtpBSE.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
                                lstrctMultiLtpBSE.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;
                            }
                            lstrctMultiLtpBSE.SecRequestInfo[sndNosFBSE].MktType = ("NL").PadRight(5).ToCharArray();
                            // The held entry's value, the row's trimmed security id, is used as
                            // the id to request.
                            lstrctMultiLtpBSE.SecRequestInfo[sndNosFBSE].SecurityId = kvp.Value.ToString().PadRight(12).ToCharArray();
                            sndNosFBSE = (Int16)(sndNosFBSE + 1);
                        }
                    }
                    else if (lstrReqOrExch == "NSE")
                    {
                        if (lstrReqSegment == "E")
                        {
                            //NSE Structure Sending
                            if (sndNosE == 20)
                            {
                                lstrctMultiLtpNSE.NoOfRecords = sndNosE;
                                lstrctMultiLtpNSE.Twiddle();
                                byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpNSE);
                                clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                                sndNosE = 0;
                                lstrctMultiLtpNSE = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                lstrctMultiLtpNSE = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpNSE)]);
                                lstrctMultiLtpNSE.IntReqHeader.SeqNo = 1001;
                                lstrctMultiLtpNSE.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpNSE);
                                lstrctMultiLtpNSE.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                lstrctMultiLtpNSE.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                lstrctMultiLtpNSE.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
                                lstrctMultiLtpNSE.IntReqHeader.Segment = ("E").PadRight(1).ToCharArray();
                                lstrctMultiLtpNSE.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;
                            }
                            lstrctMultiLtpNSE.SecRequestInfo[sndNosE].MktType = ("NL").PadRight(5).ToCharArray();
                            lstrctMultiLtpNSE.SecRequestInfo[sndNosE].SecurityId = kvp.Value.ToString().PadRight(12).ToCharArray();
                            sndNosE = (Int16)(sndNosE + 1);
                        }
                        else if (lstrReqSegment == "D")
                        {
                            //NSE Structure Sending
                            if (sndNosD == 20)
                            {
                                lstrctMultiLtpD.NoOfRecords = sndNosD;
                                lstrctMultiLtpD.Twiddle();
                                byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpD);
                                clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                                sndNosD = 0;
                                lstrctMultiLtpD = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                lstrctMultiLtpD = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpD)]);
                                lstrctMultiLtpD.IntReqHeader.SeqNo = 1001;
                                lstrctMultiLtpD.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpD);
                                lstrctMultiLtpD.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                lstrctMultiLtpD.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                lstrctMultiLtpD.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
                                lstrctMultiLtpD.IntReqHeader.Segment = ("D").PadRight(1).ToCharArray();
                                lstrctMultiLtpD.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;
                            }
                            lstrctMultiLtpD.SecRequestInfo[sndNosD].MktType = ("NL").PadRight(5).ToCharArray();
                            lstrctMultiLtpD.SecRequestInfo[sndNosD].SecurityId = kvp.Value.ToString().PadRight(12).ToCharArray();
                            sndNosD = (Int16)(sndNosD + 1);
                        }
                        else if (lstrReqSegment == "F")
                        {
                            //NSE Structure Sending
                            if (sndNosF == 20)
                            {
                                lstrctMultiLtpF.NoOfRecords = sndNosF;
                                lstrctMultiLtpF.Twiddle();
                                byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpF);
                                clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                                sndNosF = 0;
                                lstrctMultiLtpF = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ();
                                lstrctMultiLtpF = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_REQ>.GetStructure(new byte[Marshal.SizeOf(lstrctMultiLtpF)]);
                                lstrctMultiLtpF.IntReqHeader.SeqNo = 1001;
                                lstrctMultiLtpF.IntReqHeader.MsgLength = (Int16)Marshal.SizeOf(lstrctMultiLtpF);
                                lstrctMultiLtpF.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                                lstrctMultiLtpF.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                                lstrctMultiLtpF.IntReqHeader.ExcgId = ("NSE").PadRight(24).ToCharArray();
                                lstrctMultiLtpF.IntReqHeader.Segment = ("F").PadRight(1).ToCharArray();
                                lstrctMultiLtpF.IntReqHeader.InternalTransCode = (short)clsConstantsEnums.EnumInternalTranscode.TC_INT_MULTI_SEC_LTP_REQ;
                            }
                            lstrctMultiLtpF.SecRequestInfo[sndNosF].MktType = ("NL").PadRight(5).ToCharArray();
                            lstrctMultiLtpF.SecRequestInfo[sndNosF].SecurityId = kvp.Value.ToString().PadRight(12).ToCharArray();
                            sndNosF = (Int16)(sndNosF + 1);
                        }
                    }
                }
                // Final flush: each message that holds any entries is sent and adds one to
                // noOfResSentInM2M.
                if (sndNosFBSE > 0)
                {
                    lstrctMultiLtpBSE.NoOfRecords = sndNosFBSE;
                    lstrctMultiLtpBSE.Twiddle();
                    byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpBSE);
                    clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                    noOfResSentInM2M++;
                }
                if (sndNosE > 0)
                {
                    lstrctMultiLtpNSE.NoOfRecords = sndNosE;
                    lstrctMultiLtpNSE.Twiddle();
                    byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpNSE);
                    clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                    noOfResSentInM2M++;
                }
                if (sndNosD > 0)
                {
                    lstrctMultiLtpD.NoOfRecords = sndNosD;
                    lstrctMultiLtpD.Twiddle();
                    byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpD);
                    clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                    noOfResSentInM2M++;
                }
                if (sndNosF > 0)
                {
                    lstrctMultiLtpF.NoOfRecords = sndNosF;
                    lstrctMultiLtpF.Twiddle();
                    byte[] bufNSE = clsBALCommon.RawSerialize(lstrctMultiLtpF);
                    clsMain.gobjFrmMdi.SendDataToOrs(bufNSE);
                    noOfResSentInM2M++;
                }
                // The counters are zero only if nothing was queued at all, because every send
                // inside the loops is followed by writing one entry. When no request went out, M2M
                // is recomputed now from the cached prices, if there are any.
                if (sndNosE == 0 && sndNosD == 0 && sndNosF == 0 && sndNosFBSE == 0)
                {
                    if (dictM2MLtpValuesNetPos.Count > 0)
                    {
                        RefreshM2MRealTime();
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmNetPosition-NetPosition_Multi_LTP_Req", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, string.Empty, clsConstantsEnums.EnumRequestType.None);
            }
        }

        #endregion

        #region CalculateM2M

        /// <summary>
        /// Recomputes the M2M cell of every non-empty row from the cached LTP as LTP × net quantity
        /// × multiplier − net value, formatted to two decimals. For example, LTP 105, net quantity
        /// 10, multiplier 1 and net value 1000 give 1050 − 1000 = 50. Each row's result and a
        /// running gross M2M go into a log text that is written once at the end.
        /// </summary>
        public void RefreshM2MRealTime()
        {
            double ldblTotalm2mNetpos = 0; double ldbl_mul_Factor = 0;
            StringBuilder lstr = new StringBuilder();
            try
            {
                lstr.AppendLine("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss:fffffff"));
                // Walks only non-empty rows. In the D2C1 path the rows come from the bound table,
                // so the same fixed column indexes must line up with that table's columns.
                for (int i = 0; i < fpViewNetPosition_Sheet1.NonEmptyRowCount; i++)
                {
                    double ldblltp = 0;
                   // The multiplier cell is parsed for every row. An empty cell in a non-empty row
                   // throws on Value.ToString() and ends the refresh.
                   ldbl_mul_Factor = clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_MUL_FACTOR].Value.ToString());
                    // Rebuilds the row key from the exchange, instrument and hidden security-id
                    // cells, matching the keys used when prices are stored. An instrument text
                    // missing from GetSegment throws and stops the refresh for that row and all
                    // later rows.
                    string ldeckey = fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_EXCHANGE].Text + clsBALCommon.gobjclsVariable.GetSegment[fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_INSTRUMENT].Text] + fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SECURITY_ID].Text;
                    // A row with no cached price keeps an LTP of 0, so the positive-price test
                    // below blanks its M2M.
                    if (dictM2MLtpValuesNetPos.ContainsKey(ldeckey))
                    {
                        ldblltp = clsBALCommon.gobjclsFunction.ConvertToDouble(dictM2MLtpValuesNetPos[ldeckey].ToString());
                        lstr.AppendLine(ldeckey + " LTP : " + ldblltp.ToString());
                    }
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "RefreshM2MRealTime -dictM2MLtpValuesNetPos-contains" + ldeckey);
                    // Rows whose buy value and sell value cells parse to the same number get a
                    // blank M2M and add nothing to the gross figure. A row with no trades on
                    // either side, where both are 0, takes this branch.
                    if (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_BUY_VALUE].Text) == clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_SELL_VALUE].Text))
                    {
                        fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_M2M].Text = "";
                    }
                    else
                    {
                        // A price is used only when it is positive, and the net quantity must be
                        // non-zero. Otherwise the cell is blanked, and the LTP and net quantity
                        // are added to the log text.
                        if (ldblltp > 0 && clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Text) != 0)
                        {
                            fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_M2M].Text = (clsBALCommon.gobjclsFunction.Moneyformat(((ldblltp * (clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Text) * ldbl_mul_Factor)) - clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETVALUE].Text)).ToString(), 2));
                        }
                        else
                        {
                            fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_M2M].Text = "";
                            lstr.AppendLine("LTP : " + ldblltp.ToString());
                            lstr.AppendLine("frmNetPosition_mnCOL_NET_NETQTY : " + clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_NETQTY].Text).ToString());
                        }
                        // Commas are removed from the M2M text before parsing, so formatted
                        // figures add correctly to the gross total.
                        ldblTotalm2mNetpos = ldblTotalm2mNetpos + clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_M2M].Text.Trim().Replace(",", string.Empty));
                        lstr.Append(Environment.NewLine + "M2M for keystring: " + ldeckey + " is: " + clsBALCommon.gobjclsFunction.ConvertToDouble(fpViewNetPosition_Sheet1.Cells[i, frmNetPosition_mnCOL_NET_M2M].Text.Trim().Replace(",", string.Empty)).ToString());
                        lstr.Append(" Gross M2M: " + ldblTotalm2mNetpos.ToString());
                    }
                }
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmNetPosition:RefreshM2MRealTime", lstr.ToString());
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmNetPosition", "CalculateM2MnetPosition", Ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Entry point for LTP replies, which may be raised off the UI thread. Off the UI thread,
        /// it returns at once if the form is hidden; otherwise it re-enters itself through Invoke,
        /// which waits until the UI thread has run it. On the UI thread it parses the reply, drops
        /// any whose sequence number is not 1001, counts it and stores its prices.
        /// </summary>
        private void mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP(byte[] data)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    // A hidden form drops the reply without marshalling it, so prices that arrive
                    // while the form is hidden are lost, not queued.
                    if (this != null && !this.Visible)
                        return;
                    this.Invoke(new ORSResp(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP), new object[] { data });
                    return;
                }
                RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_RESP ltpResp = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_RESP();
                // The reply bytes are turned into the response structure, and Twiddle runs before
                // any header field is read.
                ltpResp = RaldeVia.BRAVERELComponentLayer.InterLib.StructureFactory<RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_RESP>.GetStructure(data);
                ltpResp.Twiddle();
                // 1001 is the sequence number NetPosition_Multi_LTP_Req stamps on every request.
                // Replies with any other number are ignored and not counted.
                if (ltpResp.IntRespHeader.SeqNo != 1001)
                    return;
                noOfResreceivedInM2M++;
                CalculateM2MnetPosition(ltpResp);
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmNetPosition", "frmOrderEntry_mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP", Ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        /// <summary>
        /// Stores one price for each record of a reply, under the key exchange + segment + security
        /// id, each part trimmed. This is the same key shape RefreshM2MRealTime rebuilds from the
        /// grid. A price for a security not in the grid is stored but never read by this form. One
        /// grid refresh follows per reply, not per record.
        /// </summary>
        public void CalculateM2MnetPosition(RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.MULTI_SEC_LTP_RESP ltpResp)
        {
            try
            {
                String[] lstrSecID = new String[ltpResp.NoOfRecords];
                String[] lstrMktType = new String[ltpResp.NoOfRecords];
                string lstrnsebselclient = clsBALCommon.gobjclsFunction.getString(ltpResp.IntRespHeader.ExcgId);
                string lstrnsebselclientsegment = ltpResp.IntRespHeader.Segment.ToString();
                for (int irow = 0; irow < ltpResp.NoOfRecords; irow++)
                {
                    lstrSecID[irow] = clsBALCommon.gobjclsFunction.getString(ltpResp.SecResponseInfo[irow].SecurityId);
                    lstrMktType[irow] = clsBALCommon.gobjclsFunction.getString(ltpResp.SecResponseInfo[irow].MktType);
                    string ldecClientIndex = string.Empty;
                    // With exchange "NSE", segment "E" and id "1234", the key is "NSEE1234", the
                    // same as the grid's key for that row.
                    ldecClientIndex = lstrnsebselclient.Trim() + lstrnsebselclientsegment.Trim() + lstrSecID[irow].Trim();
                    if (!dictM2MLtpValuesNetPos.ContainsKey(ldecClientIndex))
                    {
                        dictM2MLtpValuesNetPos.Add(ldecClientIndex, ltpResp.SecResponseInfo[irow].LastTradedPrice);
                    }
                    else
                    {
                        dictM2MLtpValuesNetPos.Remove(ldecClientIndex);
                        dictM2MLtpValuesNetPos.Add(ldecClientIndex, ltpResp.SecResponseInfo[irow].LastTradedPrice);
                    }
                }
                // Runs after all records are stored, so a reply with 20 prices causes one grid
                // rescan.
                RefreshM2MRealTime();
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmNetPosition", "CalculateM2MnetPosition", Ex, "", clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "", clsConstantsEnums.EnumRequestType.None);
            }
        }

        #endregion

        #region  NetPositions for D2C1

        /// <summary>
        /// Shows the rows of the "NetPositions" table that match the query object's client, product
        /// and security ids. It binds them as the sheet's data source rather than writing cells one
        /// by one, then loads the "NetPositionD2C1" column layout and seeds prices the same way the
        /// local path does. Any failure is logged and leaves the sheet as far as it got.
        /// </summary>
        public void PopulateD2C1NetPositions(DataSet ldatasetOrdersReturn)
        {
            double ldtbD2C1Buyty = 0;
            double ldtbD2C1Sellqty = 0;
            double ldtbD2C1Buyvalue = 0;
            double ldtbD2C1SellValue = 0;
            double ldblBuyValue = 0;
            double ldblSellValue = 0;
            double ldblBuyQty = 0;
            double ldblSellQty = 0;
            double dblGrossQty_SellABS = 0;
            double dblGrossQty = 0;
            double ldblNetValue = 0;
            double ldtbD2C1NetValue = 0;
            double ldtbD2C1NetAvgPrice = 0;
            double ldblNetAvgPrice = 0;
            double ldtbD2C1GrossValue = 0;
            double dblGrossValue = 0;
            double ldblMulFactor1 = 1;
            double ldblMulFactor = 1;
            double ldblAvgNetPrice = 0;
            DataTable ldtbl = new DataTable();
            try
            {
                fpViewNetPosition_Sheet1.DataAutoSizeColumns = false;
                fpViewNetPosition_Sheet1.DataAutoCellTypes = false;
                DataTable dtNetpos = new DataTable();
                DataTable ldtb = new DataTable();
                dtNetpos = ldatasetOrdersReturn.Tables["NetPositions"];
                // The filter is a DataTable.Select expression built from the three ids, each in
                // single quotes. A null query object throws here and the catch logs it.
                DataRow[] drD2C1Pos = dtNetpos.Select("ORD_CLIENT_ID = '" + lmobjQuery.NetPosClientID + "' and ORD_PRODUCTID = '" + lmobjQuery.NetPosProductID + "' and ORD_SEM_SMST_SECURITY_ID = '" + lmobjQuery.NetPosSecurityID + "'");
                ldtb = clsMain.gobjFrmMdi.GetRemoteNetPositionTableStructure();
                foreach (DataRow dr in drD2C1Pos)
                {
                    // ImportRow copies each matched row into the remote table structure and leaves
                    // the source table unchanged.
                    ldtb.ImportRow(dr);
                }
                // Sums quantities scaled by the multiplier, values, gross figures and net average
                // prices into locals, reading the NetPositions table by index up to the number of
                // matched rows.
                for (int i = 0; i < ldtb.Rows.Count; i++)
                {
                    ldblMulFactor1 = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetpos.Rows[i]["MULTIPLIER_FACTOR"].ToString());
                    ldblMulFactor = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetpos.Rows[i]["MULTIPLIER_FACTOR"].ToString());
                    ldblBuyQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetpos.Rows[i]["buy_qty"].ToString());
                    ldtbD2C1Buyty = ldtbD2C1Buyty + (ldblBuyQty * ldblMulFactor1);
                    ldblSellQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetpos.Rows[i]["sell_qty"].ToString());
                    ldtbD2C1Sellqty = ldtbD2C1Sellqty + (ldblSellQty * ldblMulFactor);
                    ldblBuyValue = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetpos.Rows[i]["buy_value"].ToString());
                    ldtbD2C1Buyvalue = ldtbD2C1Buyvalue + ldblBuyValue;
                    ldblSellValue = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetpos.Rows[i]["sell_value"].ToString());
                    ldtbD2C1SellValue = ldtbD2C1SellValue + ldblSellValue;
                    ldblNetValue = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetpos.Rows[i]["NETVALUE"].ToString());
                    ldtbD2C1NetValue = ldtbD2C1NetValue + ldblNetValue;

                    dblGrossQty = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetpos.Rows[i]["GROSSQTY"].ToString());
                    dblGrossQty_SellABS = dblGrossQty_SellABS + dblGrossQty;
                    dblGrossValue = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetpos.Rows[i]["GROSSVALUE"].ToString());
                    ldtbD2C1GrossValue = ldtbD2C1GrossValue + dblGrossValue;
                    ldblNetAvgPrice = clsBALCommon.gobjclsFunction.ConvertToDouble(dtNetpos.Rows[i]["NETAVGPRICE"].ToString());
                    ldtbD2C1NetAvgPrice = ldtbD2C1NetAvgPrice + ldblNetAvgPrice;
                }
                // The average over scaled buy plus sell quantity is computed only when that sum is
                // non-zero; otherwise it stays 0.
                if ((ldtbD2C1Buyty + ldtbD2C1Sellqty) != 0)
                {
                    ldblAvgNetPrice = (ldtbD2C1NetValue / (ldtbD2C1Buyty + ldtbD2C1Sellqty));
                }
                // Binding replaces what the sheet showed before. PopulateFormulae does not run on
                // this path, so the net, gross and average figures shown are the bound table's own
                // values.
                fpViewNetPosition_Sheet1.DataSource = ldtb;
                // The D2C1 layout is loaded after binding. The visibility lines that follow then
                // override that layout for four columns.
                SettingsManager.LoadFarPointColumnSettting(fpViewNetPosition_Sheet1, "NetPositionD2C1");
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SECURITY_ID].Visible = false;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_MUL_FACTOR].Visible = true;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_NO].Visible = false;
                fpViewNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_M2M].Visible = false;
                DataTable ldtobj = new DataTable();
                if (ldtb.Rows.Count > 0)
                {
                    ldtobj = ldtb;
                    for (int i = 0; i < ldtobj.Rows.Count; i++)
                    {
                        // Builds keys from the "INSTRUMENT" column, the same name
                        // NetPosition_Multi_LTP_Req reads when blnD2C1 is true.
                        string ldecClientIndexPos = ldtobj.Rows[i]["ord_exch_id"].ToString().Trim() + clsBALCommon.gobjclsVariable.GetSegment[ldtobj.Rows[i]["INSTRUMENT"].ToString()] + ldtobj.Rows[i]["ord_sem_smst_security_id"].ToString().Trim();
                        if (!SecList.Contains(ldecClientIndexPos))
                        {
                            SecList.Add(ldecClientIndexPos);
                        }
                    }
                    foreach (string lstr in SecList)
                    {
                        if (clsVariables.dictM2MValuesMktWatch.ContainsKey(lstr))
                        {
                            MarketWatchSnapShot lobjMarketWatchSnapShot = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetDetailsOfRow(clsVariables.dictM2MValuesMktWatch[lstr]);
                            if (!dictM2MLtpValuesNetPos.ContainsKey(lstr))
                            {
                                dictM2MLtpValuesNetPos.Add(lstr, lobjMarketWatchSnapShot.LTP);
                            }
                            else
                            {
                                dictM2MLtpValuesNetPos.Remove(lstr);
                                dictM2MLtpValuesNetPos.Add(lstr, lobjMarketWatchSnapShot.LTP);
                            }
                        }
                    }
                    // As in the local path, M2M is recomputed only when at least one price is
                    // known.
                    if (dictM2MLtpValuesNetPos.Count > 0)
                    {
                        RefreshM2MRealTime();
                    }
                }

            }

            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmNetPositions", "frmNetPositions_PopulateD2C1NetPositions", Ex, string.Empty);
            }
        }

        #endregion

        #region BCAST Call Backs

        /// <summary>
        /// Handles a batch of market-by-price records. Each record's token is looked up in the
        /// security master, and columns 0, 1 and 6 of the first matching row give the security id,
        /// instrument and exchange that form the key. Only keys in SecList are stored, and M2M is
        /// recomputed after each matching record rather than once per batch.
        /// </summary>
        void mobjBroadcastSocketLayer_OnMBPBcastArrival(RaldeVia.DrataVex.BcastLib.BroadcastStructures.INT_MBP_BCAST MBP)
        {
            try
            {
                String[] strToken = new String[MBP.NoOfRecords];
                String[] strScripname = new String[MBP.NoOfRecords];
                for (int i = 0; i < MBP.NoOfRecords; i++)
                {
                    DataRow[] foundNseMW = null;
                    Double ldblLTP = MBP.MboMbpData[i].LastTradedPrice;
                    int lintToken = MBP.MboMbpData[i].Token_Id;
                    // The token is compared as text inside a DataTable.Select expression. If a
                    // token has no master row, foundNseMW is empty, the [0] index throws, and the
                    // catch abandons the rest of the batch.
                    foundNseMW = clsVariables.gdtSEMMaster.Select("SEM_EXCH_SECURITY_ID = '" + lintToken + "'");
                    String lstrsegment = foundNseMW[0][1].ToString();
                    String lstrnse_bse = foundNseMW[0][6].ToString();
                    strToken[i] = foundNseMW[0][0].ToString();
                    string keyindex = String.Empty;
                    keyindex = lstrnse_bse.Trim() + clsBALCommon.gobjclsVariable.GetSegment[lstrsegment.Trim()] + strToken[i].Trim();
                    // Prices for securities outside the grid are ignored, which keeps the
                    // dictionary limited to keys this form has listed.
                    if (SecList.Contains(keyindex))
                    {
                        if (!dictM2MLtpValuesNetPos.ContainsKey(keyindex))
                        {
                            dictM2MLtpValuesNetPos.Add(keyindex, ldblLTP);
                        }
                        else
                        {

                            dictM2MLtpValuesNetPos.Remove(keyindex);
                            dictM2MLtpValuesNetPos.Add(keyindex, ldblLTP);

                        }
                        // The dictionary has just received an entry, so this count test always
                        // passes and every matching record triggers a full rescan.
                        if (dictM2MLtpValuesNetPos.Count > 0)
                        {
                            RefreshM2MRealTime();
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmNetPosition", "mobjBroadcastSocketLayer_OnMBPBcastArrival", Ex, string.Empty);
            }
        }


        /// <summary>
        /// Does the same lookup and update as the market-by-price handler, for the BSE market
        /// picture broadcast.
        /// </summary>
        void mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival(INT_MKT_WATCH_DETAIL_BCAST_BSE MBP)
        {
            try
            {
                String[] strToken = new String[MBP.NoOfRecords];
                String[] strScripname = new String[MBP.NoOfRecords];
                for (int i = 0; i < MBP.NoOfRecords; i++)
                {
                    DataRow[] foundNseMW = null;
                    Double ldblLTP = MBP.MboMbpData[i].LastTradedPrice;
                    int lintToken = MBP.MboMbpData[i].Token_Id;
                    // An unknown token ends processing of the rest of this batch in the same way
                    // as in the market-by-price handler.
                    foundNseMW = clsVariables.gdtSEMMaster.Select("SEM_EXCH_SECURITY_ID = '" + lintToken + "'");
                    String lstrsegment = foundNseMW[0][1].ToString();
                    String lstrnse_bse = foundNseMW[0][6].ToString();
                    strToken[i] = foundNseMW[0][0].ToString();
                    string keyindex = String.Empty;
                    keyindex = lstrnse_bse.Trim() + clsBALCommon.gobjclsVariable.GetSegment[lstrsegment.Trim()] + strToken[i].Trim();
                    if (SecList.Contains(keyindex))
                    {

                        if (!dictM2MLtpValuesNetPos.ContainsKey(keyindex))
                        {
                            dictM2MLtpValuesNetPos.Add(keyindex, ldblLTP);
                        }
                        else
                        {
                            dictM2MLtpValuesNetPos.Remove(keyindex);
                            dictM2MLtpValuesNetPos.Add(keyindex, ldblLTP);

                        }
                        if (dictM2MLtpValuesNetPos.Count > 0)
                        {
                            RefreshM2MRealTime();
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmNetPosition", "mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival", Ex, string.Empty);
            }
        }


        /// <summary>
        /// Does the same lookup and update for the market watch broadcast, reading the records
        /// through MboMbpData as the other two handlers do.
        /// </summary>
        void mobjBroadcastSocketLayer_OnMKTBcastArrival(INT_MKT_BCAST MBP)
        {
            try
            {
                String[] strToken = new String[MBP.NoOfRecords];
                String[] strScripname = new String[MBP.NoOfRecords];
                for (int i = 0; i < MBP.NoOfRecords; i++)
                {
                    DataRow[] foundNseMW = null;
                    Double ldblLTP = MBP.MboMbpData[i].LastTradedPrice;
                    int lintToken = MBP.MboMbpData[i].Token_Id;
                    // Again, a token with no master row throws on the [0] index, and the remaining
                    // records of the batch are skipped.
                    foundNseMW = clsVariables.gdtSEMMaster.Select("SEM_EXCH_SECURITY_ID = '" + lintToken + "'");
                    String lstrsegment = foundNseMW[0][1].ToString();
                    String lstrnse_bse = foundNseMW[0][6].ToString();
                    strToken[i] = foundNseMW[0][0].ToString();
                    string keyindex = String.Empty;
                    keyindex = lstrnse_bse.Trim() + clsBALCommon.gobjclsVariable.GetSegment[lstrsegment.Trim()] + strToken[i].Trim();
                    if (SecList.Contains(keyindex))
                    {

                        if (!dictM2MLtpValuesNetPos.ContainsKey(keyindex))
                        {
                            dictM2MLtpValuesNetPos.Add(keyindex, ldblLTP);
                        }
                        else
                        {

                            dictM2MLtpValuesNetPos.Remove(keyindex);
                            dictM2MLtpValuesNetPos.Add(keyindex, ldblLTP);

                        }
                        // As in the other handlers, the grid is rescanned after each matching
                        // record, so a batch with several grid securities causes several rescans.
                        if (dictM2MLtpValuesNetPos.Count > 0)
                        {
                            RefreshM2MRealTime();
                        }
                    }
                }

            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LogFORException, "frmNetPosition", "mobjBroadcastSocketLayer_OnMKTBcastArrival", Ex, string.Empty);
            }
        }

        #endregion
    }
}
