/*
 * Declares the state held by the main MDI form. This includes a socket-layer reference and a
 * static broadcast queue, five thread-pool timers, and running totals and string arrays for
 * building reports. It also holds one reference per child form type, query-name constants, and a
 * progress flag for each downloaded file, alongside the designer-created menu, toolbar, status and
 * timer controls. Three Win32 imports set the system clock and read the time of the last user
 * input. Every field starts at its C# default or at the initializer shown, so object references
 * are null, counters and totals are zero, and every download flag is NotStarted until something
 * assigns it.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using EvtaNo;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using TormeDex;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.FenreNor;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using TraderWorkstation.Forms;
using System.ComponentModel;
using static RaldeVia.BRAVERELDataAccessLayer.clsConstants;
using System.Windows.Forms;
using RaldeVia.DrataVex;
using RaldeVia.BRAVERELComponentLayer.ClockControl;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : System.Windows.Forms.Form
    {
        private bool fromMenuClick;
        /// <summary>
        /// Public, so any code holding the form can read or overwrite it directly; as a double it
        /// is 0.0 until a value is stored.
        /// </summary>
        public double BestPriceBSEEQ;
        /// <summary>
        /// Starts false; the two Point fields below start at (0,0), because new Point() sets both X
        /// and Y to zero.
        /// </summary>
        private bool dragging = false;
        private Point dragCursorPoint = new Point();
        private Point dragFormPoint = new Point();
        public Int32 lsportcntr = 0; //GSTARTC2235
        private Int32 _serialnoTrdAlloc = 0; //for Get Trade Allocation issue
        /// <summary>
        /// Public and explicitly false, so sound stays off until some caller sets it to true.
        /// </summary>
        public bool soundEnabled = false; //added on 12-08-2019 for LOW PRIO
        /// <summary>
        /// No access modifier, so the field is private to frmMDI; it stays null until a
        /// socket-layer object is assigned, and any member access before then throws
        /// NullReferenceException.
        /// </summary>
        clsBBSockLayer mobjBBSocketLayer;
        /// <summary>
        /// Static, so a single queue is shared by every frmMDI instance and can be reached as
        /// frmMDI.mobjBCastQ without a form reference; it outlives any one form and stays null
        /// until assigned.
        /// </summary>
        public static BCastQ mobjBCastQ;
        /// <summary>
        /// Private int, 0 until changed.
        /// </summary>
        private int mintHolderCount = 0;

        /// <summary>
        /// refreshQueryOMSId and refreshOMSId are public doubles starting at 0, so other classes
        /// can set them; refreshBookOrderNo below is private and also starts at 0.
        /// </summary>
        public double refreshQueryOMSId = 0;
        public double refreshOMSId = 0;
        private double refreshBookOrderNo = 0;
        public int clientQueryOrdTypeFilter;//0=clientOrdbk,1=DelvPayin,2=DelvPayout,3=OtherStock

        /// <summary>
        /// Explicitly set to EN_INT_TRANSCD_NONE, so a comparison against NONE holds until another
        /// transcode is stored here.
        /// </summary>
        private clsConstantsEnums.EnumInternalTranscode lnQryTranscode = clsConstantsEnums.EnumInternalTranscode.EN_INT_TRANSCD_NONE;

        /// <summary>
        /// Four ints declared in one statement; all are 0 until assigned.
        /// </summary>
        private int _top, _width, _left, _height;

        private new const string _blank = "";
        /// <summary>
        /// mintkeyStartcount and mintTotalRecCount are private ints with no initializer, so both
        /// start at 0.
        /// </summary>
        int mintkeyStartcount;
        int mintTotalRecCount;

        /// <summary>
        /// Eleven view flags run from here through _isGraph, all false at start; only _isSnapQuote
        /// is public, so it is the only one that code outside frmMDI can read or set.
        /// </summary>
        bool _isDepthChain = false;
        bool _isDepthBar = false;
        bool _isMBO = false;
        bool _isMBP = false;
        public bool _isSnapQuote = false;
        bool _isSimMBP = false;
        bool _isCumMBP = false;
        bool _isConsolMBP = false;
        bool _isVWAPCalc = false;
        bool _isAlgoOrderBlotter = false;
        bool _isGraph = false;
        /// <summary>
        /// The field initializer creates this dialog when the form is constructed, before the
        /// constructor body runs, so one OpenFileDialog object exists for the life of the form
        /// unless the field is replaced.
        /// </summary>
        OpenFileDialog _ofdMarketWatch = new OpenFileDialog();

        /// <summary>
        /// MdiClient is the Windows Forms control that makes up an MDI parent's client area and
        /// hosts its child windows; this field stays null until a reference is stored in it.
        /// </summary>
        private MdiClient ctlMDI;

        /// <summary>
        /// The process id starts at 0, and the handle below starts at (IntPtr)0, which equals
        /// IntPtr.Zero.
        /// </summary>
        int ClockProcessId = 0;
        IntPtr ClockProcessHandle = (IntPtr)0;

        /// <summary>
        /// Public DataTable, explicitly null, so any reader must check for null before touching
        /// Rows or Columns.
        /// </summary>
        public DataTable gdtCtclCertificate = null;
        /// <summary>
        /// Public flag, false at start; the three private fields below also start at false, false
        /// and 0.
        /// </summary>
        public bool _isSkip = false;
        private bool isFocusOntoolStrip = false;
        private bool enableDisableMenusAfterClientAuth = false;
        int trackMsgDisplayed = 0;
        /// <summary>
        /// System.Threading.Timer callbacks run on thread-pool threads, not the UI thread, so any
        /// control access inside them has to go through Invoke or BeginInvoke. Holding each timer
        /// in a field keeps it referenced, because a Threading.Timer with no reference left can be
        /// garbage collected and stop firing.
        /// </summary>
        System.Threading.Timer tmrThreadingKeepAlive;
        System.Threading.Timer tmrThreadingKeepAliveResp;
        System.Threading.Timer tmrThreadingKeepAliveSelectiveResp;
        System.Threading.Timer tmrThreadingTrackReconnectCalled;
        /// <summary>
        /// All five threading timers are null until created; calling Change or Dispose on one of
        /// them before that throws NullReferenceException.
        /// </summary>
        System.Threading.Timer tmrThreadingTimer;

        #region QueyBothPickFiles - Variable declaration

        /// <summary>
        /// Running totals; the explicit zero initializers on these three match the default that the
        /// other numeric fields in this region already get.
        /// </summary>
        private double ldTotalQty = 0;
        private double ldTotalValue = 0;
        private int liTotalRecs = 0;
        /// <summary>
        /// Report counters are ints defaulting to 0, while the matching string arrays below stay
        /// null until allocated, so an array must exist before a counter can index into it.
        /// </summary>
        int ReportCounter;
        //NSE
        int ReportCounterNSE;
        //BSE
        int ReportCounterBSE;

        /// <summary>
        /// Counters with Sl, Au and Ol suffixes follow the same pattern as ReportCounterNSE and
        /// ReportCounterBSE, each starting at 0.
        /// </summary>
        int ReportCounterNSESl;
        int ReportCounterBSESl;

        int ReportCounterNSEAu;

        int ReportCounterNSEOl;
        int ReportCounterALL;

        /// <summary>
        /// Every report array is null until assigned; reading Length or any element before
        /// allocation throws NullReferenceException.
        /// </summary>
        string[] Report;
        string[] ReportNSE;
        string[] ReportBSE;

        /// <summary>
        /// The Sl, Ol and Au array pairs repeat the NSE/BSE split used by ReportNSE and ReportBSE.
        /// </summary>
        string[] ReportNSESl;
        string[] ReportBSESl;

        string[] ReportNSEOl;
        string[] ReportBSEOl;

        string[] ReportNSEAu;
        string[] ReportBSEAu;


        /// <summary>
        /// ReportALL and the three ReportALL...Str arrays gather the same suffix groups under one
        /// ALL set; all four are null until assigned.
        /// </summary>
        string[] ReportALL;
        string[] ReportALLSlStr;
        string[] ReportALLOlStr;
        string[] ReportALLAuStr;
        //NSE
        private double ldTotalBuyQty;
        /// <summary>
        /// Each total set has eight doubles: buy and sell quantity, buy and sell value, net
        /// quantity and value, and gross quantity and value. The unsuffixed set sits under the NSE
        /// comment, and all eight start at 0.0.
        /// </summary>
        private double ldTotalSellQty;
        private double ldTotalBuyValue;
        private double ldTotalSellValue;
        /// <summary>
        /// Being double rather than decimal, these totals carry binary rounding when summed; for
        /// example, 0.1 + 0.2 yields 0.30000000000000004, so displayed values depend on how they
        /// are formatted.
        /// </summary>
        private double ldNetQty;
        private double ldNetValue;
        private double ldGrossQty;
        private double ldGrossValue;
        //BSE
        private double ldTotalBuyQtyBse;
        /// <summary>
        /// The Bse set under the BSE comment has the same eight-field layout as the NSE set above,
        /// each field starting at 0.0.
        /// </summary>
        private double ldTotalSellQtyBse;
        private double ldTotalBuyValueBse;
        private double ldTotalSellValueBse;
        private double ldNetQtyBse;
        private double ldNetValueBse;
        private double ldGrossQtyBse;
        private double ldGrossValueBse;

        /// <summary>
        /// Same eight-field layout for the Bse set tagged Sl.
        /// </summary>
        private double ldTotalBuyQtyBseSl;
        private double ldTotalSellQtyBseSl;
        private double ldTotalBuyValueBseSl;
        private double ldTotalSellValueBseSl;
        private double ldNetQtyBseSl;
        private double ldNetValueBseSl;
        private double ldGrossQtyBseSl;
        private double ldGrossValueBseSl;



        /// <summary>
        /// Same eight-field layout for the Bse set tagged Au.
        /// </summary>
        private double ldTotalBuyQtyBseAu;
        private double ldTotalSellQtyBseAu;
        private double ldTotalBuyValueBseAu;
        private double ldTotalSellValueBseAu;
        private double ldNetQtyBseAu;
        private double ldNetValueBseAu;
        private double ldGrossQtyBseAu;
        private double ldGrossValueBseAu;

        /// <summary>
        /// Same eight-field layout for the Bse set tagged Ol.
        /// </summary>
        private double ldTotalBuyQtyBseOl;
        private double ldTotalSellQtyBseOl;
        private double ldTotalBuyValueBseOl;
        private double ldTotalSellValueBseOl;
        private double ldNetQtyBseOl;
        private double ldNetValueBseOl;
        private double ldGrossQtyBseOl;
        private double ldGrossValueBseOl;

        /// <summary>
        /// Unprefixed Ol set, matching the NSE-side naming of the first set, with the same eight
        /// fields.
        /// </summary>
        private double ldTotalBuyQtyOl;
        private double ldTotalSellQtyOl;
        private double ldTotalBuyValueOl;
        private double ldTotalSellValueOl;
        private double ldNetQtyOl;
        private double ldNetValueOl;
        private double ldGrossQtyOl;
        private double ldGrossValueOl;

        /// <summary>
        /// Unprefixed Au set with the same eight fields, all 0.0 at start.
        /// </summary>
        private double ldTotalBuyQtyAu;
        private double ldTotalSellQtyAu;
        private double ldTotalBuyValueAu;
        private double ldTotalSellValueAu;
        private double ldNetQtyAu;
        private double ldNetValueAu;
        private double ldGrossQtyAu;
        private double ldGrossValueAu;

        /// <summary>
        /// Unprefixed Sl set; this is the last of the eight total sets in the region.
        /// </summary>
        private double ldTotalBuyQtySl;
        private double ldTotalSellQtySl;
        private double ldTotalBuyValueSl;
        private double ldTotalSellValueSl;
        private double ldNetQtySl;
        private double ldNetValueSl;
        private double ldGrossQtySl;
        private double ldGrossValueSl;

        /// <summary>
        /// Static and public, so a single flag is shared by all frmMDI instances and can be read as
        /// frmMDI.Remoteflag; it starts false.
        /// </summary>
        public static bool Remoteflag = false;
        /// <summary>
        /// A string and, below, two string arrays, all null until assigned.
        /// </summary>
        private string lstempBseNse;

        private string[] laRecordsBseNse;

        private string[] laRecordsBseNse1;
        /// <summary>
        /// Three private ints starting at 0.
        /// </summary>
        int td_OrderTradeNo = 0;
        int olog_OrderTradeNo = 0;
        int DNP_Exchange = 0;//GSTARTC2235

        /// <summary>
        /// Copied from clsConstants.DECIMAL_TO_ONE when the form is constructed; if that member is
        /// not const, later changes to it are not seen by this field.
        /// </summary>
        int ldDecOne = RaldeVia.BRAVERELDataAccessLayer.clsConstants.DECIMAL_TO_ONE;


        /// <summary>
        /// A Thread is a foreground thread unless IsBackground is set to true, and a running
        /// foreground thread keeps the process alive after the main form closes; this field is null
        /// until a thread is created.
        /// </summary>
        private Thread GenReport;

        /// <summary>
        /// Three size ints starting at 0.
        /// </summary>
        int liMaxRecordSize = 0;
        int liRecordSize = 0;
        int liReportArraySize = 0;

        #endregion

        #region Singleton Form Declaration

        /// <summary>
        /// Each child-form field in this region holds at most one reference of its form type and is
        /// null until assigned. A form that has been closed and disposed is still referenced here
        /// until the field is reset, so IsDisposed distinguishes it from a live window.
        /// </summary>
        private frmStatusScreen _frmStatusScreen;

        /// <summary>
        /// The explicit null here and on the next field matches the default that every other form
        /// field already has.
        /// </summary>
        private frmFundPayout _frmFundPayout = null;

        private frmFundPayoutBook _frmFundPayoutBook = null;

        private frmSysLock _frmSysLock;

        private frmDepthChain _frmDepthChain;

        private frmDepthBar _frmDepthBar;

        /// <summary>
        /// Public, unlike most form fields, so code outside frmMDI can read or replace this
        /// calculator window reference.
        /// </summary>
        public frmIndexCalculator _frmIndexCalculator;

        private frmNetPosition _frmNetPosition;

        private frmMask _frmMask;

        private frmList _frmList;

        private frmClientList _frmClientList;

        private frmCustodianList _frmCustodianList;

        private frmSegmentSelection _frmSegmentSelection;

        private frmSecurityList _frmSecurityList;

        private frmChart _frmChart;

        private frmNewOrderInstruction _frmNewOrderInstruction;

        private frmMarketWatch _frmMarketWatch;

        private frmOrderEntry _frmOrderEntry;

        private frmOrderEntryDrv _frmOrderEntryDrv;

        private frmCumMBP _frmCumMBP;

        private frmConsolMBP _frmConsolMBP;

        private frmAddMulSecurity _frmAddMulSecurity;

        private frmChangePassword _frmChangePassword;

        private frmSpreadSecList _frmSpreadSecurityList;

        private frmClientQuery _frmClientQuery;

        private frmSpreadClientQuery _frmSpreadClientQuery;

        private frmSystemMessages _frmSystemMessages;

        private frmBulkOrderEntry _frmBulkOrderEntry;

        private frmCreateBasket _frmCreateBasket;

        private frmCreateRetailBasket _frmCreateRetailBasket;

        private frmUploadOrders _frmUploadOrders;

        private frmViewOffLog _frmViewOffLog;

        private frmIndInq _frmIndInq;

        private frmAlerts _frmAlerts;

        private frmAlertQuery _frmAlertQuery;

        private frmAlertPopup _frmAlertPopup;

        private frmCurrencyConvert _frmCurrencyConvert;

        private frmActivityLog _frmActivityLog;

        private frmPreviousTrades _frmPreviousTrades;

        private frmPendingOrders _frmPendingOrder;

        private frmPendingTrades _frmPendingTrades;

        private frmFinancialCalculator _frmFinancialCalculator;

        private frmSpreadOrderEntry _frmSpreadOrderEntry;

        private frmBasketOrdEntry _frmBasketOrdEntry;

        private frmAddPortfolio _frmAddPortfolio;

        private frmBasketDetails _frmBasketDetails;

        private frmBasketBackOut _frmBasketBackOut;

        private frmMLBPosition _frmMlbPosition;

        private frmDirectSend _frmDirectSend;

        private frmTrdModify _frmTrdModify;

        private frmOIActivityLog _frmOIActivityLog;

        private frmCaption _frmCaption;

        private frmPriceWarning _frmPriceWarning;

        private frmOBDecPlaces _frmOBDec;

        private frmBulkClientCodeCorrection _frmBulkClientCodeCorr;

        private frmSelectSeries _frmSelectSeries;

        private frmSecInfo _frmSecInfo;

        private frmSecDet _frmSecDtl;

        private frmBhavCopyDetails _frmBhavCopy;

        private frmVWAPCalculator _frmVWAPCalculator;

        private frmFixDirect _frmFixDirect;

        private frmAllSystemMessages _frmAllSystemMessages;

        private frmTradesDone _frmTradesDone;

        private frmPortfolioMaster _frmPortfolioMaster;

        private frmdlrClientInfo _frmDlrClientInfo;

        private frmILActivateQuery _frmILActivityQuery;

        private frmBulkOIOrderSend _frmBulkOIOrderSend;

        private frmBulkOIOrdMsgForm _frmBulkOIOrdMsgForm;

        private frmOfflineOrderLog _frmOfflineOrderLog;

        private frmAlgoOrderBlotter _frmAlgoOrderBlotter;

        private frmOpenInterestLimits _frmOpenInterestLimits;

        private frmHeatMap _frmHeatMap;

        private frmOIInbox _frmOIInbox;

        private frmOIInboxShowDetails _frmOIInboxShowDetails;

        private frmAlgoPreferences _frmAlgoPreferences;

        private frmBlotter _frmBlotter;

        private frmOIModifyList _frmOIModList;


        private frmOIQuery _frmOIQuery;

        private frmLoading _frmLoading;

        private frmMultiOrdCreate _frmMultiOrdCreate;

        private frmPortfolioOrderEntry _frmPortfolioOrderEntry;

        private frmReconnect _frmReconnect;

        private frmDecimal _frmDecimal;

        //Added for Sliced To Trade
        private frmTradeAllocation _frmTradeAllocation;

        /// <summary>
        /// The fields from _frmTradeAllocation through _frmSimultaneousOrderEntry sit under the
        /// sliced-to-trade comment and follow the same null-until-assigned rule.
        /// </summary>
        private frmMultiOrdSend _frmMultiOrdSend;

        private frmClientWiseAllocation _frmClientWiseAllocation;

        private frmModCanSlicedOrder _frmModCanSlicedOrder;

        private frmSimultaneousOrderEntry _frmSimultaneousOrderEntry;

        //End of addition

        private frmFilter _frmFilter;

        private frmOITradeAllocation _frmOITradeAllocation;

        private frmLinkingOI _frmLinkingOI;


        private frmBulkOrderCreate _frmBulkOrderCreate;

        private frmOptionCalculator _frmOptionCalculator;

        private frmManualFills _frmManualFills;

        private frmFillDetails _frmFillDetails;

        private frmMessageBox _frmMessageBox;

        private frmAlgoOrderCreater _frmAlgoOrderCreater;

        private frmBulkAlgoOrderCreater _frmBulkAlgoOrderCreater;

        private frmAlgoCashFutureArbitrage _frmAlgoCashFutureArbitrage;

        private frmAlgoSwitch _frmAlgoSwitch;

        private frmMktByPrice _frmMktByPrice;

        private frmMBP _frmMBP;

        /// <summary>
        /// Public like _frmIndexCalculator, so outside code can reach this window directly.
        /// </summary>
        public frmMktByOrder _frmMktByOrder;

        private frmMktByOrderQuery _frmMktByOrderQuery;


        //added frmPreferences in singleton form control on 22/08/2007, when singleton only available
        private frmPreferences _frmPreferences;

        private frmMBPQuery _frmMBPQuery;

        private frmMarketStatus _frmMarketStatus;

        private frmUpdateRequest _frmUpdateRequest;

        private frmOIPopup _frmOiPopup;

        private frmBcastStatus _frmBcastStatus;

        private frmClock _frmClock;

        private frmToolTip _frmToolTip;

        private frmBulkAssign _frmBulkAssign;

        private frmMarketMovement _frmMarketMovement;

        private frmDealerList _frmDealerList;

        private frmUnreadMessages _frmUnreadMessages;

        private frmTopGainersLosers _frmTopGainersLosers;

        private frmPreOpenSecurityMaster _frmPreOpenSecurityMaster;

        private frmShortMktByPrice _frmShortMktByPrice;

        private frmCollateralSecList _frmCollateralSecList;

        /// <summary>
        /// Starts as an empty string rather than null, so string methods can be called on it
        /// without a null check.
        /// </summary>
        string _OIModifiedForDSA = "";
        /// <summary>
        /// isLoadedForFixAlgo is private and false at start; PopulateControlsForDSA below is public
        /// and also false.
        /// </summary>
        bool isLoadedForFixAlgo = false;

        public bool PopulateControlsForDSA = false;
        private frmAlgoActivityLog _frmAlgoActivityLog;

        private frmClientAuthentication _frmClientAuthentication;

        private frmClientAuthSuccess _frmClientAuthSuccess;

        private frmUploadLogsOrDB _frmUploadLogsDB;

        private frmUtilizationLink _frmUtilizationLink;

        private frmViewLimits _frmViewLimits;

        private frmObligation _frmObligation;

        private frmSecurityDetails _frmSecurityDetails;

        private frmFundTransfer _frmFundTransfer;

        private frmGetBankBalance _frmGetBankBalance;

        private frmDematBalance _frmDematBalance;

        private frmStockDetails _frmStockDetails;

        private frmPutCallParity _frmPutCallParity;

        private frmAdhocHoldRelease _frmAdhocHoldRelease;

        private frmDOB _frmDOB;

        private frmGTDOrderDetails _frmGTD;

        private frmProxyDetails _frmProxyDetails;

        private frmConvertPrevPositions _frmConvertPrevPositions;

        private frmSORExchPref _frmSORExchPref;

        private frmPortfolioInterface _frmPortfolioInterface;

        /// <summary>
        /// Fields ending in MF form a group of their own; they are private and null until assigned,
        /// like the rest.
        /// </summary>
        private frmMKTWatch _frmMKTWatchMF;

        private frmOrderEntryMF _frmOrderEntryMF;

        private frmSchemeDistributor _frmSchemeDistributorMF;

        private frmSchemeList _frmSchemeListMF;

        private frmQuery _frmQueryMF;

        private frmPendingOrdersMF _frmPendingOrdersMF;

        private frmSelectList _frmSelectListMF;

        private frmActivityBook _frmActivityBookMF;

        private frmSearchResult _frmSearchResultMF;

        private frmPlaceRequest _frmPlaceRequestMF;

        private frmMFDOrderEntry _frmMFDOrderEntryMF;

        private frmSIPSWPOrderEntry _frmSIPSWPOrderEntryMF;

        private frmMFSIPSWPOrderEntry _frmMFESIPSWPOrderEntry;

        private frmSIPSWPQuery _frmSIPSWPQueryMF;

        private frmSIPSWPbook _frmSIPSWPbookMF;

        /// <summary>
        /// Has the same type, frmQuery, as _frmQueryMF, so two windows of that type can be
        /// referenced at once through these two fields.
        /// </summary>
        private frmQuery _frmQuery;

        private frmSIPSWPViewDetails _frmSIPSWPViewDetailsMF;

        private frmQueryUnitHolding _frmQueryUnitHoldingMF;

        private frmUnitHolding _frmUnitHoldingMF;

        private frmSwitchOrder _frmSwitchOrderMF;

        private frmSwitchOrderQuery _frmSwitchOrderQueryMF;

        private frmSwitchOrderBook _frmSwitchOrderBookMF;

        private frmSwitchActivityBook _frmSwitchActivityBookMF;

        private frmSTPOrderEntry _frmSTPOrderEntryMF;

        private frmSTPOrderQuery _frmSTPOrderQueryMF;

        private frmSTPOrderBook _frmSTPOrderBookMF;

        private frmSTPViewDetails _frmSTPViewDetailsMF;

        private frmClientListMF _frmClientListMF;

        private frmAddMultipleSchemes _frmAddMultipleSchemesMF;

        private frmNFOFMP _frmNFOFMPMF;

        private frmMFSchemeList _frmMFSchemeList;

        private frmFATCA _frmFatca;

        private frmGTDOrderBook _frmGTDOrderBook;

        private frmOfferToBuy _frmOfferToBuy;

        private frmOfferToBuyOrderBook _frmOfferToBuyOrderBook;

        private frmOfferToBuyQuery _frmOfferToBuyQuery;

        private frmOfferToBuyOrderEntry _frmOfferToBuyOrderEntry;

        private frmOfferActivityBook _frmOfferActivityBook;

        private frmOfferToBuyViewLimits _frmOfferToBuyViewLimits;


        /// <summary>
        /// Starts at BNCSConstants.gsMskSymbol, as do _SecondHolder and _ThirdHolder, so each holds
        /// that symbol until replaced.
        /// </summary>
        private string _UnitHold_Servlet = BNCSConstants.gsMskSymbol;



        //Added for BSE Change
        private string _SecondHolder = BNCSConstants.gsMskSymbol;
        /// <summary>
        /// Same initial value as _SecondHolder.
        /// </summary>
        private string _ThirdHolder = BNCSConstants.gsMskSymbol;




































        #endregion

        #region Constructor Variable Constants

        #region Query Constants

        /// <summary>
        /// Private consts are substituted into each use at compile time and cannot change at run
        /// time; the E, D and C variants give the ORDERS, DRV_ORDERS and CDX_ORDERS names.
        /// </summary>
        private const string _clientMaster = "CLIENT_MASTER";
        private const string _ordersTradesE = "ORDERS";
        private const string _ordersTradesD = "DRV_ORDERS";
        private const string _ordersTradesC = "CDX_ORDERS";
        private const string _securityMaster = "SECURITY_EXCH_MAP";
        private const string _spreadMaster = "SPREAD_CMB_MASTER";
        private const string _tradeAllocs = "TRD_ALLOCS";
        private const string _drvPositions = "DRV_POSITIONS";
        // Added For MLB Position
        private const string _MLBPositions = "MLB_POSITIONS";


        /// <summary>
        /// _equSecurityMaster and _drvSecurityMaster are mixed-case, unlike the upper-case names
        /// around them, so any comparison against them has to use the exact case written here.
        /// </summary>
        private const string _portfolioMaster = "PORTFOLIO_MASTER";
        private const string _equSecurityMaster = "EquSecurityMaster";
        private const string _drvSecurityMaster = "DrvSecurityMaster";
        private const string _pendingDrvOrders = "PENDING_DRV_ORDERS";
        // Added for CDX
        private const string _pendingCdxOrders = "PENDING_CDX_ORDERS";
        /// <summary>
        /// Pending-order names come in three forms: PENDING_ORDERS, PENDING_DRV_ORDERS and
        /// PENDING_CDX_ORDERS.
        /// </summary>
        private const string _pendingOrders = "PENDING_ORDERS";

        #endregion

        #endregion

        #region DownloadStatus - Auto Update from FTP Server
        //MarketData
        public DownladStatus mblnVWAPEqOIDone = DownladStatus.NotStarted;//added on 09-04-2013 for Auto Download VWAP Calculator
        /// <summary>
        /// Every DownladStatus field starts at NotStarted, so each download reads as not begun
        /// until it is moved to another state; fields marked public can be read and advanced from
        /// outside frmMDI.
        /// </summary>
        public DownladStatus mblnVWAPDrvOIDone = DownladStatus.NotStarted;//added on 09-04-2013 for Auto Download VWAP Calculator
        public DownladStatus mblnMarketData = DownladStatus.NotStarted;

        //Order
        public DownladStatus mblnNseEqOrdFTPDone = DownladStatus.NotStarted;
        /// <summary>
        /// Equity order FTP flags for each exchange; the Drv pairs below follow the same NSE/BSE
        /// split.
        /// </summary>
        public DownladStatus mblnBseEqOrdFTPDone = DownladStatus.NotStarted;

        public DownladStatus mblnNseDrvOrdFTPDone = DownladStatus.NotStarted;
        public DownladStatus mblnBseDrvOrdFTPDone = DownladStatus.NotStarted;

        public DownladStatus mblnNseDrvOrdDone = DownladStatus.NotStarted;
        public DownladStatus mblnBseDrvOrdDone = DownladStatus.NotStarted;

        public DownladStatus mblnSystemMsgDone = DownladStatus.NotStarted;//added on 04-04-2008 for Auto Download System Messages
        public DownladStatus mblnGrabOIDone = DownladStatus.NotStarted;//addedd on 13-05-2008 for Auto Download System Messages file
        public DownladStatus mblnSysMsgDone = DownladStatus.NotStarted;//addedd on 14-04-2008 for Auto Download System Messages(.txt) file;
        //Added on 25/03/2008 for DontKnow Messages
        public DownladStatus mblnDontKnowMsgDone = DownladStatus.NotStarted;

        //Create counters to keep track of daily exchange excess consumption. Don't download excess files if
        //BOTH NseDrvExces and BseDrvExcess counters are greater than 1.
        //Added on 03-04-2010
        private DownladStatus mblnNseDrvExcsDone = DownladStatus.NotStarted;
        /// <summary>
        /// mblnNseDrvExcsDone and mblnBseDrvExcsDone are private, so only frmMDI itself can change
        /// them.
        /// </summary>
        private DownladStatus mblnBseDrvExcsDone = DownladStatus.NotStarted;

        //Added on 06-05-2010 for mitigating REREAD=Y Let us move the EQ Order Satus Download Before the Order Book Status Download
        public DownladStatus mblnNseEqOrdDone = DownladStatus.NotStarted;
        /// <summary>
        /// Public order-status and OI flags from here through mblnDrvOIJnDone, each with an Eq or
        /// Drv variant.
        /// </summary>
        public DownladStatus mblnBseEqOrdDone = DownladStatus.NotStarted;
        public DownladStatus mblnEqAlgoOIDone = DownladStatus.NotStarted;
        public DownladStatus mblnDrvAlgoOIDone = DownladStatus.NotStarted;
        public DownladStatus mblnEqOIDone = DownladStatus.NotStarted;
        public DownladStatus mblnDrvOIDone = DownladStatus.NotStarted;
        public DownladStatus mblnEqOIJnDone = DownladStatus.NotStarted;
        public DownladStatus mblnDrvOIJnDone = DownladStatus.NotStarted;
        /// <summary>
        /// The six basket fields are private, unlike the public order-status fields above them.
        /// </summary>
        private DownladStatus mblnEqBskOrdBook = DownladStatus.NotStarted;
        private DownladStatus mblnDrvBskOrdBook = DownladStatus.NotStarted;
        private DownladStatus mblnEqBskMst = DownladStatus.NotStarted;
        private DownladStatus mblnDrvBskMst = DownladStatus.NotStarted;
        private DownladStatus mblnEqBskDtls = DownladStatus.NotStarted;
        private DownladStatus mblnDrvBskDtls = DownladStatus.NotStarted;

        //Added for trackReserved Orders Downloaded--START
        public DownladStatus mblnMcxCmdOrdFTPDone = DownladStatus.NotStarted;
        /// <summary>
        /// Commodity order FTP flags, one for each of the two exchange prefixes shown.
        /// </summary>
        public DownladStatus mblnNcdexCmdOrdFTPDone = DownladStatus.NotStarted;

        //Added for Trade Sharing
        public DownladStatus mblnNseCDXOrdFTPDone = DownladStatus.NotStarted;
        /// <summary>
        /// CDX order FTP flags, split NSE/BSE like the equity and derivative ones.
        /// </summary>
        public DownladStatus mblnBseCDXOrdFTPDone = DownladStatus.NotStarted;

        //Added for MF
        public DownladStatus mblnMFSchemeMasterFTPDone = DownladStatus.NotStarted;
        /// <summary>
        /// Mutual-fund master-file flags; all eight are public and start at NotStarted.
        /// </summary>
        public DownladStatus mblnObligationsFTPDone = DownladStatus.NotStarted;
        public DownladStatus mblnAMCMasterFTPDone = DownladStatus.NotStarted;
        public DownladStatus mblnExchSeriesOperationTimeFTPDone = DownladStatus.NotStarted;
        public DownladStatus mblnSIPParametersFTPDone = DownladStatus.NotStarted;
        public DownladStatus mblnShemeMasterFTPDone = DownladStatus.NotStarted;
        public DownladStatus mblnSIPMasterFTPDone = DownladStatus.NotStarted;
        public DownladStatus mblnSchemeSwitchMasterFTPDone = DownladStatus.NotStarted;

        //Added for trackReserved Orders Downloaded--END

        //Added for Sequence check before populating orders--START
        public DownladStatus mblnNseFileDrvOrdDone = DownladStatus.NotStarted;
        /// <summary>
        /// Per-file order flags split by segment and exchange, from NSE/BSE Drv to Mcx/NCdex Cmd.
        /// </summary>
        public DownladStatus mblnBseFileDrvOrdDone = DownladStatus.NotStarted;

        public DownladStatus mblnNseFileEqOrdDone = DownladStatus.NotStarted;
        public DownladStatus mblnBseFileEqOrdDone = DownladStatus.NotStarted;

        public DownladStatus mblnNseFileCdxOrdDone = DownladStatus.NotStarted;
        public DownladStatus mblnBseFileCdxOrdDone = DownladStatus.NotStarted;

        public DownladStatus mblnMcxFileCmdOrdDone = DownladStatus.NotStarted;
        public DownladStatus mblnNCdexFileCmdOrdDone = DownladStatus.NotStarted;
        /// <summary>
        /// Plain bool rather than a DownladStatus, starting false.
        /// </summary>
        private bool isSlicingPopulationCompleted = false;//added on 18-12-2017

        //Added for Sequence check before populating orders--END

        int isShowProgress = 0;
        /// <summary>
        /// isShowProgress above has no modifier, so it is private and starts at 0;
        /// liPacketsReceived also starts at 0.
        /// </summary>
        private int liPacketsReceived;
        #endregion

        #region Win Designer generated code - Declaration

        /// <summary>
        /// Standard Windows Forms designer container for non-visual components; null until
        /// assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip mnuMainMenu;

        #region Menu Items - Declaration
        private System.Windows.Forms.ToolStripMenuItem mnuAccess;
        /// <summary>
        /// System.Windows.Forms.Timer raises Tick on the UI thread through the message loop, so its
        /// handlers can use controls directly, unlike the Threading timers declared earlier.
        /// </summary>
        private System.Windows.Forms.Timer tmr_Logon;
        private System.Windows.Forms.Timer tmrMWLoginReq;
        private System.Windows.Forms.ToolStripMenuItem mnuMarketView;
        private System.Windows.Forms.ToolStripMenuItem mnuCommon;
        private System.Windows.Forms.ToolStripMenuItem mnuSecurityList;
        private System.Windows.Forms.ToolStripMenuItem mnuClientList;
        private System.Windows.Forms.ToolStripMenuItem mnuCustodianList;
        private System.Windows.Forms.ToolStripMenuItem mnuMktByPrice;
        private System.Windows.Forms.ToolStripMenuItem mnuOrders;
        private System.Windows.Forms.ToolStripMenuItem mnuBuy;
        private System.Windows.Forms.ToolStripMenuItem mnuSell;
        private System.Windows.Forms.ToolStripMenuItem mnuDepthChain;
        private System.Windows.Forms.ToolStripMenuItem mnuMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem mnuNewScreen;
        private System.Windows.Forms.ToolStripMenuItem mnuOpenMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem mnuAddModSecurity;
        private System.Windows.Forms.ToolStripMenuItem mnuAddMultipleSecurities;
        private System.Windows.Forms.ToolStripMenuItem mnuCustomizeMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem mnuSaveMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem mnuRenameScreen;
        private System.Windows.Forms.ToolStripMenuItem mnuNewOrderInstruction;
        private System.Windows.Forms.ToolStripMenuItem mnuCumMBP;
        private System.Windows.Forms.ToolStripMenuItem mnuDepthBar;
        private System.Windows.Forms.ToolStripMenuItem mnuConsolMBP;
        private System.Windows.Forms.ToolStripMenuItem mnuChangePassword;
        private System.Windows.Forms.ToolStripMenuItem mnuSystemLock;
        private System.Windows.Forms.ToolStripMenuItem mnuQueries;
        private System.Windows.Forms.ToolStripMenuItem mnuPendingOrders;
        private System.Windows.Forms.ToolStripMenuItem mnuPreviousTrades;
        private System.Windows.Forms.ToolStripMenuItem mnuBulkOrderEntry;
        private System.Windows.Forms.ToolStripMenuItem mnuMultipleIndexInquiry;
        private System.Windows.Forms.ToolStripMenuItem mnuUploadOrders;
        private System.Windows.Forms.ToolStripMenuItem mnuSetAlert;
        private System.Windows.Forms.ToolStripMenuItem mnuModifyCancelAlert;
        private System.Windows.Forms.ToolStripMenuItem mnuCreateBasket;
        private System.Windows.Forms.ToolStripMenuItem mnuUtilities;
        private System.Windows.Forms.ToolStripMenuItem mnuCurrencyConverter;
        private System.Windows.Forms.ToolStripMenuItem mnuLotShareConverter;
        private System.Windows.Forms.ToolStripMenuItem mnuFinancialCalculator;
        private System.Windows.Forms.ToolStripMenuItem mnuSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdateMktStatus;
        private System.Windows.Forms.ToolStripMenuItem mnuUpdateRequest;
        private System.Windows.Forms.ToolStripMenuItem mnuSpreadOrderEntry;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuActivityLog;
        private System.Windows.Forms.ToolStripMenuItem mnuPortfolioOrderEntry;
        private System.Windows.Forms.ToolStripMenuItem mnuBasketOrderEntry;
        private System.Windows.Forms.ToolStripMenuItem mnuReconnect;
        private System.Windows.Forms.ToolStripMenuItem mnuBasketBackOut;
        //Added for Sliced to Trade
        private System.Windows.Forms.ToolStripMenuItem mnuTradeAllocation;
        /// <summary>
        /// The member name is spelled exactly as shown, so any reference to it must match that
        /// spelling.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem mnuBulkOrderMoidificationCancellation;
        private System.Windows.Forms.ToolStripMenuItem mnuNetPosition;
        private System.Windows.Forms.ToolStripMenuItem mnuExpiditedOrderEntry;
        //END of Addition for Sliced to Trade
        private System.Windows.Forms.Timer tmr_BestPriceReq;
        #endregion

        #region ToolStrip - Declaration
        /// <summary>
        /// Toolbar buttons are private and null until assigned.
        /// </summary>
        private System.Windows.Forms.ToolStrip tsLogOn;
        private System.Windows.Forms.ToolStripButton tsbBuy;
        private System.Windows.Forms.ToolStripButton tsbSell;
        private System.Windows.Forms.ToolStripButton tsbPendingOrders;
        private System.Windows.Forms.ToolStripButton tsbMktWatch;
        private System.Windows.Forms.ToolStripButton tsbMktbyPrice;
        private System.Windows.Forms.ToolStripButton tsbActivityLog;
        private System.Windows.Forms.ToolStripButton tsbPreviousTrades;
        private System.Windows.Forms.ToolStripButton tsbNetPosition;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tsbPreferences;
        private System.Windows.Forms.ToolStripButton tsbExit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton tsbSysLock;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripMenuItem mnuIndex;
        private System.Windows.Forms.ToolStripMenuItem mnuOMSTradeAllocation;
        /// <summary>
        /// Each index slot is a combo box, a text box and an indicator button; tscbInquiry and
        /// tsbIndicator have the suffixes 1 and 2 for the second and third slots, with tslIndex,
        /// tslIndex1 and tslIndex2 as the text boxes.
        /// </summary>
        private ToolStrip tsIndex;
        private ToolStripComboBox tscbInquiry;
        private ToolStripButton tsbIndicator;
        private ToolStripComboBox tscbInquiry1;
        private ToolStripButton tsbIndicator1;
        private ToolStripMenuItem mnuMarketByOrder;
        private ToolStripLabel tslConnectionStatus;
        private ToolStripLabel tslIsConnected;
        private ToolStripMenuItem mnuSimultaneousOrderEntry;
        private ToolStripMenuItem mnuBulkClientCodeCorrection;
        private ToolStripMenuItem mnuPreferences;
        private ToolStripMenuItem mnuEnableToolbar;
        private ToolStripMenuItem mnuMarketMovement;
        private ToolStripMenuItem mnuOptionCalculator;
        /// <summary>
        /// internal, so any class in the same assembly can show or hide this picture box; most
        /// other controls here are private.
        /// </summary>
        internal PictureBox picNewOIIndicator;
        private GroupBox gbExchange;
        private Label lblDMA;
        private Label lblfix;
        private Label lblbsedrv;
        private Label lblbseeq;
        private Label lblnsedrv;
        private Label lblnseeq;
        /// <summary>
        /// The context menu and its two sound items are also internal, so classes in the same
        /// assembly can enable or disable them.
        /// </summary>
        internal System.Windows.Forms.ContextMenuStrip cmsMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem mnuStartSoundAlert;
        internal System.Windows.Forms.ToolStripMenuItem mnuStopSoundAlert;
        private ToolStripMenuItem mnuAlgoPreferences;
        private ToolStripMenuItem mnuMasterView;
        private ToolStripMenuItem mnuSecurityBhavCopy;
        private ToolStripMenuItem mnuUploadOrderInstructions;
        #endregion

        private ToolStripMenuItem mnuVWAPCalculator;
        private ToolStripMenuItem mnuDmaOrderBook;
        private ToolStripTextBox tslIndex;
        private ToolStripTextBox tslIndex1;
        private ToolStripMenuItem mnuMessages;
        private ToolStripMenuItem mnuSecurity;
        private ToolStripMenuItem mnuReports;
        private ToolStripMenuItem mnuPortfolioMaster;
        private ToolStripMenuItem mnuDealerClientDetails;
        private ToolStripStatusLabel tslblMessage;
        private StatusStrip statusStrip1;
        private ToolStripMenuItem mnuShowILSeries;
        private ToolStripMenuItem mnuOpenInterestLimits;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel tsslObdavioBancs;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripMenuItem mnuHeatMap;
        private ToolStripMenuItem mnuIndexCalculator;
        private ToolStripMenuItem mnuWindows;
        private ToolStripMenuItem mnuDontKnowMessages;
        private ToolStripMenuItem mnuShortMBP;
        private ToolStripMenuItem mnuTopGainersLosers;
        private ToolStripMenuItem mnuPreOpenSecurityMaster;
        /// <summary>
        /// tmrBenchMarking and tmrSoundBeep below are Windows Forms timers as well, so their Tick
        /// handlers also run on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer tmrBenchMarking;
        private ToolStripMenuItem mnuHelpMenu;
        private ToolStripMenuItem mnuHelpTopics;
        private System.Windows.Forms.Timer tmrSoundBeep;
        private ToolStripMenuItem mnuClientAuthentication;
        private ToolStripMenuItem mnuViewLimits;
        private ToolStripMenuItem mnuadhocHoldRelease;
        private ToolStripMenuItem mnuDematBalance;
        private ToolStripMenuItem mnuMutualFunds;
        private ToolStripMenuItem mnuMFOrderEntry;
        private ToolStripMenuItem mnuMarketwatchMF;
        private ToolStripMenuItem mnuHoldRel;
        private ToolStripMenuItem mnuPlaceRequest;
        private ToolStripMenuItem mnuUnitHolding;
        private ToolStripMenuItem mnuETF;
        private ToolStripMenuItem mnuNewWatch;
        private ToolStripMenuItem mnuQueryMF;
        private ToolStripMenuItem mnuOrderQuery;
        private ToolStripMenuItem mnuSIPSWPQuery;
        private ToolStripMenuItem mnuSwitchOrderBookQuery;
        private ToolStripMenuItem mnuSTPOrderBookQuery;
        private ToolStripMenuItem mnuNFOFMPList;
        private ToolStripMenuItem mnuCollateral;
        private ToolStripMenuItem mnuSimultaneousAcrossExch;
        private ToolStripMenuItem mnuSimultaneousSameExch;
        private ToolStripMenuItem mnuStockDetails;
        private ToolStripMenuItem mnuEquitySIP;
        private ToolStripMenuItem mnuCreateSIP;
        private ToolStripMenuItem mnuSIPReqBook;
        private ToolStripMenuItem mnuCoverOrder;
        private ToolStripMenuItem mnuCashProjection;
        private ToolStripMenuItem mnuShareProjection;
        private ToolStripMenuItem mnuOpenPositions;
        private ToolStripMenuItem mnuCostOfCarry;
        private ToolStripMenuItem mnuOverdraft;
        private ToolStripMenuItem mnuOpenInterestQuery;
        private ToolStripMenuItem mnuPutCallParity;
        private ToolStripMenuItem mnuSIPStockList;
        private ToolStripMenuItem mnuDisconnectReconnectStreamer;
        private ToolStripMenuItem mnuSnapQuote;
        private ToolStripMenuItem mnuTileVertical;
        private ToolStripMenuItem mnuTileHorizontal;
        private ToolStripMenuItem mnuCascade;
        private ToolStripMenuItem mnuCoverOpenPositions;
        private ToolStripMenuItem mnuCashFlow;
        private ToolStripMenuItem mnuDividendQuery;
        private ToolStripMenuItem mnuSchemeList;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread and raises ProgressChanged and
        /// RunWorkerCompleted through the synchronization context that was current when
        /// RunWorkerAsync was called, which is the UI thread when it is started from there;
        /// touching controls inside DoWork still needs Invoke.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwFtpWorker;
        private ToolStripMenuItem mnuLoginIPOT;
        private ToolStripMenuItem mnuFATCA;
        private System.Windows.Forms.ToolStripButton tsbAddSecurity;
        private ToolStripMenuItem mnuRecoveQueries;
        private ToolStripMenuItem mnuFundTransfer;
        private ToolStripMenuItem mnuGetBankBalance;
        private ToolStripMenuItem mnuUploadOrLogs;
        private ToolStripButton tsbOpenPosition;
        private ToolStripMenuItem mnuGTDOrderBook;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton3;
        private ToolStripComboBox tscbInquiry2;
        private ToolStripTextBox tslIndex2;
        private ToolStripButton tsbIndicator2;
        private ToolStripMenuItem mnuSORPreferredExch;
        private ToolStripMenuItem mnuRegisterSip;
        private ToolStripMenuItem mnuWebLinks;
        private ToolStripMenuItem mnuNSEIndia;
        private ToolStripMenuItem mnuBSEIndia;
        private ToolStripMenuItem mnuSEBIIndia;
        private ToolStripMenuItem mnuChart;
        private ToolStripMenuItem mnuHistorical;
        private ToolStripMenuItem mnuIntraday;
        private ToolStripMenuItem mnuOfferToBuy;
        private ToolStripMenuItem mnuOfferList;
        private ToolStripMenuItem mnuOtbPlaceOrder;
        private ToolStripMenuItem mnuOtbOrderBook;
        private ToolStripMenuItem mnuOtbDemat;
        private ToolStripMenuItem mnuOtbViewLimits;
        private ToolStripMenuItem mnuOtbAdhocHoldRel;
        /// <summary>
        /// Another BackgroundWorker, with the same threading rules as bwFtpWorker.
        /// </summary>
        private BackgroundWorker bwMFFtp;
        private ToolStripMenuItem mnuClearHistoricalData;
        private ToolStripMenuItem mnuPortfolio;
        private ToolStripMenuItem mnuQuickSIP;
        private ToolStripMenuItem mnuCreateQuickSIPRequest;
        private ToolStripMenuItem mnuQuickSIPReqBook;
        private ToolStripMenuItem mnufundPayout;
        private ToolStripMenuItem mnuRequestPayout;
        private ToolStripMenuItem mnuPayoutBook;
        private ToolStripMenuItem mnuClientRetailBasket;
        private ToolStripMenuItem mnuOptrReports;
        private ToolStripMenuItem mnuOptrOrdConfirmation;
        private ToolStripMenuItem mnuoptrtradeconfirmation;
        private ToolStripMenuItem mnuOptrNetPosition;
        private ToolStripMenuItem mnuDormantClients;
        private ToolStripMenuItem mnuResearchCalls;
        /// <summary>
        /// bwResearchCalls and bwResearchCallFileDownload are two more BackgroundWorkers with the
        /// same DoWork-off-UI-thread rule.
        /// </summary>
        private BackgroundWorker bwResearchCalls;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton tsbResearchCalls;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbSecList;
        private BackgroundWorker bwResearchCallFileDownload;
        private ToolStripMenuItem mnuMandateReg;
        private ToolStripMenuItem mandateStatusQueryToolStripMenuItem;
        private ToolStripMenuItem mnuFATCATerms;
        private ToolStripMenuItem mnuCheckUpdate;
        private ToolStripMenuItem mnuChangeLog;
        private ToolStripMenuItem mnuFreezeUnfreeze;
        private ToolStripMenuItem mnuAccountStatus;
        private ToolStripMenuItem mnuFreezeAccount;
        private ToolStripMenuItem mnuUnfreezeAccount;
        #endregion
        #region Clock - User32.dll Imports
        /// <summary>
        /// SetLocalTime interprets its argument as local time and returns zero on failure.
        /// SetLastError = true lets Marshal.GetLastWin32Error read the failure code. Windows
        /// requires the SE_SYSTEMTIME_NAME privilege for this call, and the struct passed by ref
        /// must match the Win32 SYSTEMTIME layout of eight 16-bit fields.
        /// </summary>
        [DllImportAttribute("kernel32.dll", SetLastError = true)]
        public static extern int SetLocalTime(ref RaldeVia.MiraVex.clsLogin.SystemTime lpSystemTime);
        /// <summary>
        /// SetSystemTime interprets its argument as UTC, so passing the same SystemTime value here
        /// and to SetLocalTime gives clocks that differ by the local UTC offset. This import does
        /// not set SetLastError, so GetLastWin32Error is not meaningful after it.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern uint SetSystemTime(ref RaldeVia.MiraVex.clsLogin.SystemTime lpSystemTime);
        /// <summary>
        /// GetLastInputInfo requires the size field of the Win32 LASTINPUTINFO structure to be set
        /// to the structure's size before the call. It fills the time field with the tick count of
        /// the last keyboard or mouse input in the session, so idle time is the current tick count
        /// minus that value; for example, 50000 minus 20000 is 30000 ms idle.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool GetLastInputInfo(ref RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.LASTINPUTINFO plii);
        #endregion
    }
}
