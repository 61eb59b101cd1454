/*
 * Shows a client's net positions in a FarPoint spread, with separate buy and sell spreads below it
 * on a panel. A constructor stores the interactive socket (and, in the two-argument form, the
 * broadcast handler layer), runs the designer's InitializeComponent, and then InitializeResources
 * sets the captions. On Load the form subscribes to the order-update events, the socket responses
 * (LTP and MLB net position, order cancel and modify per segment, errors, market watch) and the
 * broadcast arrivals. It then loads the saved settings and column layout, builds the shared number
 * cell type, picks which buttons show, and formats the grid through InitializeSpread,
 * InitializeForeColor and SetPosition. Last, it starts the auto-refresh timer. Fields declared
 * here hold the selected row's details and the buy/sell selection flags shared by the handlers.
 */
using System.Collections.Generic;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using EvtaNo.BNCSUI;
using RaldeVia.DrataVex.BcastLib;
using NSEStructDeclaration = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using System.Linq;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Collections.Concurrent;

namespace EvtaNo.BNCSUI
{
    public partial class frmNetPosition : System.Windows.Forms.Form
    {
        #region Variable Declaration

        RaldeVia.MiraVex.clsSpreadClientQuery mobjQuerySpread;
        clsSocketLayer mobjSocket;
        RaldeVia.MiraVex.clsStreamerBCast mobjStreamerBCast;
        clsBcastHandlerLayer mobjBroadCastSocket;
        /// <summary>
        /// These selection fields start as null, while the ms... strings below start as empty
        /// strings, so any emptiness test on them has to accept both.
        /// </summary>
        string mstrSelExch = null;
        string mstrSelInst = null;
        string mstrSelSymb = null;
        string mstrSelExpDt = null;
        string mstrSelOpt = null;
        string mstrSelSec = null;
        string msSecID = string.Empty;
        string msExchId = string.Empty;
        string msInstId = string.Empty;
        string msSide = string.Empty;
        string _TokenId = string.Empty;
        string msMktType = string.Empty;
        //Variable to hold the Security ID of an NSE
        string mstrNSEIntSecID = null;
        //Variable to hold the Security ID of a BSE scrip
        string mstrBSEIntSecID = null;
        //Variable to hold the Security ID of a SEBI-Approved scrip in NSE
        string mstrNSEExchSecID = null;
        //Variable to hold the Security ID of a SEBI-Approved scrip in BSE
        string mstrBSEExchSecID = null;
        private string lsExchange = string.Empty;
        private string lsInstrument = string.Empty;
        private string lsSegment = string.Empty;
        /// <summary>
        /// Unlike the other ls... strings, the market type starts as "NL" rather than empty.
        /// </summary>
        private string lsMarketType = "NL";
        private string marketType = null;
        /// <summary>
        /// Created with the form, so these tables are never null, even before any query has filled
        /// them.
        /// </summary>
        private DataTable dtRemoteTable = new DataTable();
        private string lstrExchange = string.Empty;
        private string lstrClientId = string.Empty;
        private string lstrInstrument = string.Empty;
        private string lstrSecurityId = string.Empty;
        private string lstrProductId = string.Empty;
        private string lstrBuyQty = string.Empty;
        private string lstrSymbol = string.Empty;
        private string lstrSellQty = string.Empty;
        private string lstrExpiryDt = string.Empty;
        private string sql = string.Empty;
        private string lsChannel = string.Empty;
        private string lsBuySell = string.Empty;
        private string bookType = string.Empty;
        private string lsClientId = string.Empty;
        private string lsStrikePrice = string.Empty;
        private string lsOptType = string.Empty;
        private string lsSett = string.Empty;
        private string ldQty = string.Empty;
        const string mOI = "TCSID(OMSID)";
        const double gWaitTime = 100000000;
        private bool isAutoRefreshOn;
        private int noOfResreceivedInM2M;
        private int noOfResSentInM2M;
        /// <summary>
        /// Stays null until an MLB net position response is stored, so readers must allow for a
        /// missing array.
        /// </summary>
        private NSEStructDeclaration.INT_MLB_NET_POSITIONS_RESP[] ArrNetPositionmlbresp;
        private PendingOrdersSnapShot PendingRefreshOrders;
        private OrdersQuerySnapShot QuerySnapshot;
        /// <summary>
        /// The designer wires SelectionChanged on both the buy and sell spreads; these flags record
        /// which of the two sheets holds the current selection.
        /// </summary>
        private bool buySheetSelected;
        private bool sellSheetSelected;
        private DataTable dtPendingOrders = new DataTable();
        private string SortingList = string.Empty;
        //Column indexes of the net position spread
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
        /// <summary>
        /// The list skips indices 15, 18, 21, 22 and 24. InitializeSpread also labels columns
        /// through other constants (net quantity, book type, M2M, settlement type, book number), so
        /// check those before giving an index a new meaning.
        /// </summary>
        private const int frmNetPosition_mnCOL_NET_NETVALUE = 16;
        private const int frmNetPosition_mnCOL_NET_NETAVGPRICE = 17;
        private const int frmNetPosition_mnCOL_NET_GROSSQTY = 19;
        private const int frmNetPosition_mnCOL_NET_GROSSVALUE = 20;
        /// <summary>
        /// Index 23 is labelled "M2M" but hidden in InitializeSpread, and it is separate from the
        /// visible M2M column reached through frmNetPosition_mnCOL_NET_M2M.
        /// </summary>
        private const int frmNetPosition_mnCOL = 23;
        private const int frmNetPosition_mnCOL_NET_MUL_FACTOR = 25;
        private const int frmNetPosition_mnCOL_LTP = 28;
        #endregion
        /// <summary>
        /// Backing field for MobjBroadcastSocketLayer; Load subscribes through both the property
        /// and this field, and both refer to the same object.
        /// </summary>
        private clsBcastHandlerLayer mobjBroadcastSocketLayer;
        /// <summary>
        /// InitializeComponent must run before InitializeResources, because InitializeResources
        /// writes Text on label and button instances that InitializeComponent creates; reversing
        /// them would dereference null controls.
        /// </summary>
        public frmNetPosition(clsSocketLayer pobjSocket)
        {
            mobjSocket = pobjSocket;
            this.InitializeComponent();
            InitializeResources();
            
        }

        /// <summary>
        /// Besides the socket, this overload keeps the broadcast handler layer and creates a fresh
        /// streamer for this form instance, before building the controls.
        /// </summary>
        public frmNetPosition(clsSocketLayer pobjSocket,clsBcastHandlerLayer mobjBroadCastSocket )
        {
            mobjSocket = pobjSocket;
            MobjBroadcastSocketLayer = mobjBroadCastSocket;
            mobjStreamerBCastSocket = new clsStreamerBCast();
            this.InitializeComponent();
            InitializeResources();
           
            
        }
        public EvtaNo.BNCSUI.clsBcastHandlerLayer MobjBroadcastSocketLayer { get => mobjBroadcastSocketLayer; set => mobjBroadcastSocketLayer = value; }

        /// <summary>
        /// This streamer field is the one the two-argument constructor fills; it is distinct from
        /// mobjStreamerBCast declared among the fields above.
        /// </summary>
        RaldeVia.MiraVex.clsStreamerBCast mobjStreamerBCastSocket;
        public RaldeVia.MiraVex.clsStreamerBCast MobjStreamerBCastSocket { get => mobjStreamerBCastSocket; set => mobjStreamerBCastSocket = value; }

        /// <summary>
        /// Both token lists start empty with each form instance and are not shared with other
        /// forms.
        /// </summary>
        List<string> BCastNetPosSubList = new List<string>();
        List<string> lstSentBcastSubToken = new List<string>();

        /// <summary>
        /// The current and previous LTP values are kept in two separate string-keyed dictionaries,
        /// both empty when the form is created.
        /// </summary>
        private Dictionary<string, double> dictM2MLtpValuesNetPos = new Dictionary<string, double>();
        Dictionary<string, double> dictOLDM2MLtpValuesNetPos = new Dictionary<string, double>();
        private RaldeVia.MiraVex.clsClientQueries lobjQuery = new RaldeVia.MiraVex.clsClientQueries();

        private Dictionary<string, List<int>> SecList = new Dictionary<string, List<int>>();

        #region Form Events
        /// <summary>
        /// Read by WinForms when the window handle is created. Demand throws a SecurityException if
        /// the calling code lacks the unmanaged-code permission, which stops handle creation. The
        /// composited style makes Windows paint the form and its children bottom-to-top with double
        /// buffering, which reduces flicker while the spreads repaint.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                // The style is OR-ed into the base parameters so the extended styles the base form
                // already asked for are kept.
                CreateParams _createParam = base.CreateParams;
                _createParam.ExStyle |= 0x02000000; // Turn on WS_EX_COMPOSITED
                return _createParam;
            }
        }

        /// <summary>
        /// Applies the form settings and loads the captions from the resource file.
        /// </summary>
        private void InitializeResources()
        {
            // GetFormSettings takes the form by ref, and C# cannot pass "this" by ref, so a local
            // copy of the reference is passed instead.
            Form lobjForm = this;
            clsUICommon.GetFormSettings(ref lobjForm, clsConstantsEnums.EnumFormWindowType.CHILD);
            // Each caption comes from the resource key "frmNetPosition_" plus the control name.
            // Only these fourteen controls are covered; the other buttons and labels keep the text
            // applied from the designer resources.
            lblBuyQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNetPosition_lblBuyQty");
            lblBuyValue.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNetPosition_lblBuyValue");
            lblSellQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNetPosition_lblSellQty");
            lblSellValue.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNetPosition_lblSellValue");
            lblNetQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNetPosition_lblNetQty");
            lblNetValue.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNetPosition_lblNetValue");
            lblNetAvgRate.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNetPosition_lblNetAvgRate");
            lblGrossQty.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNetPosition_lblGrossQty");
            lblGrossValue.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNetPosition_lblGrossValue");
            btnClose.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNetPosition_btnClose");
            btnMlbDetails.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNetPosition_btnMlbDetails");
            btnQuery.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNetPosition_btnQuery");
            btnRefresh.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNetPosition_btnRefresh");
            btnSquareOff.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmNetPosition_btnSquareOff");
        }

        /// <summary>
        /// Event is used to Initialize the Interactive Data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmNetPosition_Load(object sender, System.EventArgs e)
        {
            // Any exception during setup is logged as critical and swallowed. The form still
            // opens, with only the steps that finished before the throw in effect.
            try
            {
                // DbUpdate's events are reached through the type, so these subscriptions keep this
                // form referenced by them until each one is removed with -=.
                RaldeVia.MiraVex.DbUpdate.UpdatedOrders += new RaldeVia.MiraVex.UpdateOrders(UpdateForm);
                RaldeVia.MiraVex.DbUpdate.UpdatedSelOrders += new RaldeVia.MiraVex.UpdateSelOrders(UpdateSelForm);
                //Assinging BroadCast handler objects to the common class instnaces of the socket and broadcast socket layer.
                mobjSocket.TC_INT_LTP_NETPOSITION_RESP += new clsSocketLayer.DataReceivedEventHandler(mobjMatrixSock_TC_INT_LTP_NETPOSITION_RESP);
                // The MLB net position reply comes as a header event followed by record events,
                // and each has its own handler.
                mobjSocket.TC_INT_MLB_NETPOS_RESP_HDR_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_MLB_NETPOS_RESP_HDR_Recieved);
                mobjSocket.TC_INT_MLB_NETPOS_RESP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_MLB_NETPOS_RESP_Recieved);
                // Cancel responses arrive on separate events per segment (equity, derivative,
                // currency), but the form handles each of them.
                this.mobjSocket.TC_INT_NETPOSITION_EQU_ORDER_CANCEL_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_NETPOSITION_EQU_ORDER_CANCEL_RSP_Recieved);
                this.mobjSocket.TC_INT_NETPOSITION_DRV_ORDER_CANCEL_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_NETPOSITION_DRV_ORDER_CANCEL_RSP_Recieved);
                this.mobjSocket.TC_INT_NETPOSITION_CDX_ORDER_CANCEL_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_NETPOSITION_CDX_ORDER_CANCEL_RSP_Recieved);
                //Function to recieve the error messages from the Interactive Server
                this.mobjSocket.TC_INT_ERROR_RSP_Received += new clsSocketLayer.DataReceivedEventHandler(this.mobjMatrixSock_TC_INT_ERROR_RSP_Received);
                this.mobjSocket.TC_INT_NETPOSITION_EQU_ORDER_MOD_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_NETPOSITION_EQU_ORDER_MOD_RSP_Recieved);
                this.mobjSocket.TC_INT_NETPOSITION_DRV_ORDER_MOD_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_NETPOSITION_DRV_ORDER_MOD_RSP_Recieved);
                this.mobjSocket.TC_INT_NETPOSITION_CDX_ORDER_MOD_RSP_Recieved += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_NETPOSITION_CDX_ORDER_MOD_RSP_Recieved);
                // The MBP and MBP-asset arrivals (this line and the one three lines down) both
                // feed the same handler, so it has to accept either kind of packet.
                MobjBroadcastSocketLayer.OnMBPBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMBPBcastArrival);
                MobjBroadcastSocketLayer.OnMKTWatchBSEBcastArrival += new clsBcastHandlerLayer.TC_EQU_BSE_MKTPIC_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTBSEPICBcastArrival);
                this.MobjBroadcastSocketLayer.OnMKTWatchBcastArrival += new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTBcastArrival);
                MobjBroadcastSocketLayer.OnMBPAssetBcastArrival += new clsBcastHandlerLayer.TC_MBP_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMBPBcastArrival);
                this.mobjBroadcastSocketLayer.OnMKTWatchCdxBcastArrival += new clsBcastHandlerLayer.TC_MKT_BCAST_EventHandler(mobjBroadcastSocketLayer_OnMKTWatchCdxBcastArrival);
                // Two market-watch response events are subscribed, each with its own handler.
                this.mobjSocket.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received);
                this.mobjSocket.TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW += new clsSocketLayer.DataReceivedEventHandler(mobjSocketLayer_TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW);

				//Load Setting Xml file to initialize net position setting
				const string mstrfmOpenOrders = "NetPosition";
                // The settings file must be loaded before the FarPoint column settings below are
                // applied to the net position sheet.
                SettingsManager.LoadSettings(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath);
				//Define doublecelltype with user preferece setting value

				clsBALCommon.doubleCellTypeWithUserPrefDec = new NumberCellType();
				// A new cell type is assigned to this clsBALCommon member each time a net position
				// form loads. Its range is -99,999,999,999,999 to 99,999,999,999,999, and its
				// decimal places come from the user's net position preference.
				clsBALCommon.doubleCellTypeWithUserPrefDec.MinimumValue = -99999999999999;
				clsBALCommon.doubleCellTypeWithUserPrefDec.MaximumValue = 99999999999999;
				clsBALCommon.doubleCellTypeWithUserPrefDec.DecimalPlaces = clsBALCommon.gobjclsVariable.UserDeimalPrcNetPosition;

				//LoadColumns Setting
				SettingsManager.LoadFarPointColumnSettting(fpNetPosition_Sheet1, mstrfmOpenOrders);

                // Column moving is turned off, so users cannot drag the net position columns into
                // a different order at run time.
                fpNetPosition.AllowColumnMove = false;
                btnMlbDetails.Visible = false;
                // Exactly one square-off button is shown: the single square-off when the remote
                // flag is set, and the bulk square-off otherwise.
                if (clsVariables.gbRemoteFlag)
                {
                    btnSquareOff.Visible = true;
                    btnBulkSquareOff.Visible = false;
                }
                else
                {
                    btnSquareOff.Visible = false;
                    btnBulkSquareOff.Visible = true;
                }
               
                // The MLB details button is enabled only when NSE or BSE is active, the product is
                // "ML" and the reference ID is "Cumm" or "ALL". Its visibility was already set to
                // false above; this block changes only Enabled.
                if (clsVariables.gblnNSE || clsVariables.gblnBSE)
                {
                    if (clsVariables.gstrNetProductmlb == "ML")
                    {
                        if (clsVariables.gstrNetRefIDmlb == "Cumm" || clsVariables.gstrNetRefIDmlb == "ALL")
                        {
                            btnMlbDetails.Enabled = true;
                        }
                    }

                }
                // When interoperability is off, the view-details button is hidden and disabled.
                if (!clsBALCommon.gobjclsVariable.Interoperability)
                {
                    btnViewDetails.Enabled = false;
                    btnViewDetails.Visible = false;
                }

                // Runs whatever the interoperability setting is, so the view-details button always
                // starts disabled here, even when it is visible.
                btnViewDetails.Enabled = false;

                // The spread labels and visibility are set first, then the column colours, then
                // SetPosition runs.
                InitializeSpread();
                InitializeForeColor();
                SetPosition();

                // The designer gives this timer a 120000 ms interval, so its first tick comes two
                // minutes after load. The 400 ms and 1000 ms net position timers are not started
                // here.
                tmrAutoRefresh.Start();


            }
            catch (System.Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_TRADER_LOG, "Net Position", "frmNetPosition_Load", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.COLOR_BLACK, "", clsConstantsEnums.EnumRequestType.INTERACTIVE);
            }
        }


        /// <summary>
        /// Function to initialize the Spread with column names
        /// </summary>
        private void InitializeSpread()
        {
            // The literals 0 and 1 match the exchange and client ID constants, so the labels line
            // up with those columns.
            fpNetPosition_Sheet1.Columns[0].Label = "Exch";
            fpNetPosition_Sheet1.Columns[1].Label = "Client ID";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_PRODUCT_ID].Label = "Product";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SECURITY_ID].Label = "Security ID";
            // The security ID column keeps its label and values but is hidden from view.
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SECURITY_ID].Visible = false;
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_INSTRUMENT].Label = "Instrument";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SYMBOL].Label = "Symbol";
            // Option type, expiry date and strike price are labelled for NSE derivatives, BSE
            // derivatives or NSE currency and are hidden otherwise.
            if (clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true || clsVariables.gblnNSECdx == true)
            {
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_OPTIONTYPE].Label = "Opt Type";
            }
            else
            {
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_OPTIONTYPE].Visible = false;
            }
            if (clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true || clsVariables.gblnNSECdx == true)
            {
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_EXPIRYDATE].Label = "Exp Dt";
            }
            else
            {
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_EXPIRYDATE].Visible = false;
            }
            if (clsVariables.gblnNSEDrv == true || clsVariables.gblnBSEDrv == true || clsVariables.gblnNSECdx == true)
            {
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_STRIKEPRICE].Label = "Strike Price";
            }
            else
            {
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_STRIKEPRICE].Visible = false;
            }
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BUY_VALUE].Label = "Buy Value";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BUY_QTY].Label = "Buy Qty";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BUY_AVGPRICE].Label = "Avg Buy Price";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SELL_AVGPRICE].Label = "Avg Sell price";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SELL_QTY].Label = "Sell Qty";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SELL_VALUE].Label = "Sell Value";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_NETQTY].Label = "NetQty";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_NETVALUE].Label = "NetValue";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_NETAVGPRICE].Label = "AvgNetPrice";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_TYPE].Label = "Bk";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_GROSSQTY].Label = "Gross Qty";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_GROSSVALUE].Label = "Gross Value";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_M2M].Label = "M2M";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_M2M].Visible = true;
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_ORD_SETTLEMENT_TYPE].Label = "Settlement Type";
            // Index 23 gets the same "M2M" caption as the visible M2M column but stays hidden, so
            // two columns share that label.
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL].Label = "M2M";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL].Visible = false;
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_NO].Label = "ExchClientid";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_MUL_FACTOR].Label = "Multiplier Factor";
            fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_LTP].Label = "LTP";
            if ((clsVariables.gblnNSEDrv == false && clsVariables.gblnBSEDrv == false
                && clsVariables.gblnNSECdx == false))
            {
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_EXPIRYDATE].Visible = false;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_OPTIONTYPE].Visible = false;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_STRIKEPRICE].Visible = false;

            }
            // A single lowered GridLine instance is assigned to the column headers of all three
            // sheets.
            GridLine vgridselladp;
            vgridselladp = new GridLine(GridLineType.Lowered);
            fpNetPosition_Sheet1.ColumnHeader.VerticalGridLine = vgridselladp;
            fpNetPosition_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.On;
            fpBuySpread_Sheet1.ColumnHeader.VerticalGridLine = vgridselladp;
            fpBuySpread_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.On;
            fpSellSpread_Sheet1.ColumnHeader.VerticalGridLine = vgridselladp;
            fpSellSpread_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.On;
        }

        /// <summary>
        /// Colours whole columns: the descriptive columns are black, the buy value, quantity and
        /// average price columns are blue, and the sell ones are red. Per-cell colours set
        /// elsewhere override these column defaults.
        /// </summary>
        private void InitializeForeColor()
        {
            try
            {
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_EXCHANGE].ForeColor = Color.Black;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_CLIENT_ID].ForeColor = Color.Black;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_PRODUCT_ID].ForeColor = Color.Black;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SECURITY_ID].ForeColor = Color.Black;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_INSTRUMENT].ForeColor = Color.Black;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_OPTIONTYPE].ForeColor = Color.Black;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_EXPIRYDATE].ForeColor = Color.Black;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_STRIKEPRICE].ForeColor = Color.Black;
                // The buy average price is set to black here and to blue a few lines below; the
                // later assignment wins, so the column shows blue.
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BUY_AVGPRICE].ForeColor = Color.Black;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_TYPE].ForeColor = Color.Black;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_GROSSQTY].ForeColor = Color.Black;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_GROSSVALUE].ForeColor = Color.Black;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_M2M].ForeColor = Color.Black;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_ORD_SETTLEMENT_TYPE].ForeColor = Color.Black;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL].ForeColor = Color.Black;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BOOK_NO].ForeColor = Color.Black;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SYMBOL].ForeColor = Color.Black;
                //Assigning ForeColor to Columns
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BUY_VALUE].ForeColor = Color.Blue;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BUY_QTY].ForeColor = Color.Blue;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_BUY_AVGPRICE].ForeColor = Color.Blue;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SELL_AVGPRICE].ForeColor = Color.Red;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SELL_QTY].ForeColor = Color.Red;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_SELL_VALUE].ForeColor = Color.Red;
                fpNetPosition_Sheet1.Columns[frmNetPosition_mnCOL_NET_MUL_FACTOR].ForeColor = Color.Black;



            }
            catch (System.Exception ex)
            {
                // Colour failures are logged as critical and swallowed, so Load continues to
                // SetPosition and the timer start even if colouring stopped partway.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.CLIENT_TRADER_LOG, "Net Position", "InitializeForeColor", ex, "", clsConstantsEnums.EnumCriticality.CRITICAL, clsConstantsEnums.EnumRespOutputColor.COLOR_BLACK, "", clsConstantsEnums.EnumRequestType.INTERACTIVE);
            }
        }
        #endregion

    }
}
