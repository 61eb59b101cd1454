/*
 * Holds the state of a Windows Forms window whose controls are declared in its designer half: a
 * socket-layer object passed to the constructor, grid and basket bookkeeping fields, and a long
 * block of public get/set properties describing one order. The constructor stores the socket
 * object first and then runs four setup calls in a fixed order, so each of them can already read
 * mobjSocket. Every property here is a plain pass-through to its own backing field, with no
 * validation, change notification or link to any control. Values therefore change only when
 * outside code or other members of the class assign them. The CreateParams override turns on
 * composited painting for the whole window.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Security.Policy;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmCreateRetailBasket : Form
    {
        /// <summary>
        /// Starts null and is assigned only in the constructor; it holds the reference the caller
        /// passed, so the form and its creator share one socket-layer object rather than separate
        /// copies.
        /// </summary>
        private clsSocketLayer mobjSocket = null;
        /// <summary>
        /// Integer counters that start at zero with the form; nothing in this class resets them, so
        /// they keep their values for the form's lifetime unless other members change them.
        /// </summary>
        private int mintGridRowCounter = 0;
        private int minLot = 0;
        /// <summary>
        /// Kept as a double, so whole numbers stay exact only up to 2^53 (9,007,199,254,740,992);
        /// larger identifiers would lose their low digits.
        /// </summary>
        private double basketIdCreated = 0;

        /// <summary>
        /// Both flags start false for each new form instance and are never set by the constructor.
        /// </summary>
        private bool isHoldAlreadyPlaced = false;
        private bool tokenRecieved = false;

        /// <summary>
        /// Starts at 0.0 and is stored separately from the string and array shortfall fields below;
        /// assigning one does not update the others.
        /// </summary>
        private double fundShortfall = 0.0;
        /// <summary>
        /// Maps string keys to int values and starts empty. Adding a key that is already present
        /// throws ArgumentException, while assigning through the indexer replaces the old value, so
        /// callers must pick one style deliberately.
        /// </summary>
        private Dictionary<string, int> tokenId2rowMap = new Dictionary<string, int>();
        /// <summary>
        /// Both arrays are null until assigned, unlike the string fields nearby that start as
        /// string.Empty, so code reading their Length before assignment would throw
        /// NullReferenceException.
        /// </summary>
        private string[] secShortfallArray;
        private string[] subSecShortfallArray;
        private string securityShortfall;
        /// <summary>
        /// Starts as string.Empty rather than null, as do most of the string fields that follow.
        /// </summary>
        private string settlementTypeCreated = string.Empty;
        private bool isResFromITS = false;

        private string isReqFrom = string.Empty;

        /// <summary>
        /// A short holds only -32768 to 32767; in the default unchecked context, incrementing past
        /// 32767 wraps to -32768 instead of throwing.
        /// </summary>
        private short OrderSequenceNo = 0;
        private long RandomTokenGen = 0;
        /// <summary>
        /// Created once when the form is constructed, so every use of lchkType within this instance
        /// refers to the same cell type object.
        /// </summary>
        private FarPoint.Win.Spread.CellType.CheckBoxCellType lchkType = new CheckBoxCellType();
        /// <summary>
        /// This run of string fields starts as string.Empty, so string operations on them before
        /// first assignment see zero length rather than null.
        /// </summary>
        private string mstrTokenId = string.Empty;
        private string proCliAtSelectedIndexChange = string.Empty;
        private string ExchAfterSelectedIndexChange = string.Empty;
        private string mstrBktType = string.Empty;
        private string mstrMultiLeg = string.Empty;
        private string mstrForUser = string.Empty;
        private string mstrClientSpec = string.Empty;
        private string shortFallType = string.Empty;
        private string mstrCreatedBy = string.Empty;
        private string mstrCreateDate = string.Empty;
        private string mstrUpdatedBy = string.Empty;
        private string mstrUpdateDate = string.Empty;
        private string mstrOrderType = string.Empty;
        private string mstrPublicBkt = string.Empty;
        /// <summary>
        /// The literal "" is the same value as string.Empty, so these two fields start out like the
        /// ones above.
        /// </summary>
        private string lstrFileName = "";
        private string lstrLocalFilePath = "";

        private string CliType = string.Empty;

        /// <summary>
        /// Defaults to false; it is read and written only through SaveButtonEnabled.
        /// </summary>
        private bool _saveButtonEnabled;

        /// <summary>
        /// Starts empty with the form; appended text accumulates for the form's lifetime unless the
        /// builder is cleared.
        /// </summary>
        StringBuilder LogString = new StringBuilder();

        /// <summary>
        /// The only flag in this block that starts true; the others default to false.
        /// </summary>
        private bool modifyValidate = true;

        /// <summary>
        /// Setting this only stores the value in _saveButtonEnabled; it does not enable or disable
        /// any button itself.
        /// </summary>
        public bool SaveButtonEnabled
        {
            get { return _saveButtonEnabled; }
            set { _saveButtonEnabled = value; }
        }


        /// <summary>
        /// The socket object is stored before InitializeComponent so that any of the four setup
        /// calls can use it. The calls then run in a fixed order: the designer's
        /// InitializeComponent, then InitializeResources, InitializeSpread and SubscribeEvents. An
        /// exception in any of them leaves the later ones unrun and the constructor fails.
        /// </summary>
        public frmCreateRetailBasket(clsSocketLayer pobjSocket)
        {
            mobjSocket = pobjSocket;
            InitializeComponent();
            InitializeResources();
            InitializeSpread();
            SubscribeEvents();
        }

        /// <summary>
        /// Windows reads CreateParams when it creates the window handle, so this change applies
        /// from the moment the handle exists. WS_EX_COMPOSITED makes Windows paint the window and
        /// all its child controls bottom-to-top into one off-screen buffer, which reduces flicker
        /// when many controls redraw together.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // Under .NET Framework code access security, Demand walks the call stack and
                // throws SecurityException if any caller lacks the unmanaged-code permission,
                // before any style is changed.
                new System.Security.Permissions.SecurityPermission(
                    System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                // The base parameters are fetched first and the flag is ORed in, so existing
                // extended styles are kept; for example an ExStyle of 0x00000100 becomes
                // 0x02000100.
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED set
                return cp;
            }
        }
        
        /// <summary>
        /// These six flags all default to false and are grouped in pairs by name; setting one does
        /// not change its partner.
        /// </summary>
        private bool FiNseEq;
        private bool CliNseEq;
        private bool FiBseEq;
        private bool CliBseEq;
        private bool FiNseDrv;
        private bool CliNseDrv;
        /// <summary>
        /// A public field, not a property, so outside code can write it directly with no setter
        /// involved; it defaults to false.
        /// </summary>
        public bool spreadIndicator;
        #region [Order Properties] 

        /// <summary>
        /// Char-backed properties such as this default to '\0' until assigned, not to a space or
        /// any letter.
        /// </summary>
        char _ordStatus;
        public char OrdStatus
        {
            get { return _ordStatus; }
            set { _ordStatus = value; }
        }

        /// <summary>
        /// String properties in this region without an initializer start null, not empty; callers
        /// that concatenate or compare them before assignment must allow for null.
        /// </summary>
        string _orderEntryDate;
        public string OrderEntryDate
        {
            get { return _orderEntryDate; }
            set { _orderEntryDate = value; }
        }

        int _userId;
        public int UserId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        int _settlemnetDays;
        public int SettlemnetDays
        {
            get { return _settlemnetDays; }
            set { _settlemnetDays = value; }
        }

        int _competitorPeriod;
        public int CompetitorPeriod
        {
            get { return _competitorPeriod; }
            set { _competitorPeriod = value; }
        }

        int _solicitorPeriod;
        public int SolicitorPeriod
        {
            get { return _solicitorPeriod; }
            set { _solicitorPeriod = value; }
        }

        string _bseNoticeNum;
        public string BseNoticeNum
        {
            get { return _bseNoticeNum; }
            set { _bseNoticeNum = value; }
        }

        string _bseDelvFlag;
        public string BseDelvFlag
        {
            get { return _bseDelvFlag; }
            set { _bseDelvFlag = value; }
        }

        string _origin;
        public string Origin
        {
            get { return _origin; }
            set { _origin = value; }
        }

        char _portFolioFlag;
        public char PortFolioFlag
        {
            get { return _portFolioFlag; }
            set { _portFolioFlag = value; }
        }

        char _portFolioFlagRev;
        public char PortFolioFlagRev
        {
            get { return _portFolioFlagRev; }
            set { _portFolioFlagRev = value; }
        }

        /// <summary>
        /// These upload-order quantities are doubles, while OrdQty, TotQty and DiscQty below are
        /// ints; nothing here converts between the two sets, so they can hold different values for
        /// the same order.
        /// </summary>
        double _qtyOriginalInDoubleUploadOrders;
        public double QtyOriginalInDoubleUploadOrders
        {
            get { return _qtyOriginalInDoubleUploadOrders; }
            set { _qtyOriginalInDoubleUploadOrders = value; }
        }

        double _qtyRemInDoubleUploadOrd;
        public double QtyRemInDoubleUploadOrd
        {
            get { return _qtyRemInDoubleUploadOrd; }
            set { _qtyRemInDoubleUploadOrd = value; }
        }

        double _discQtyInDoubleUploadOrd;
        public double DiscQtyInDoubleUploadOrd
        {
            get { return _discQtyInDoubleUploadOrd; }
            set { _discQtyInDoubleUploadOrd = value; }
        }

        double _qtyFillTodayUploadOrd;
        public double QtyFillTodayUploadOrd
        {
            get { return _qtyFillTodayUploadOrd; }
            set { _qtyFillTodayUploadOrd = value; }
        }

        char _legNoUploadOrd;
        public char LegNoUploadOrd
        {
            get { return _legNoUploadOrd; }
            set { _legNoUploadOrd = value; }
        }

        double _spreadPriceDiffUploadOrd;
        public double SpreadPriceDiffUploadOrd
        {
            get { return _spreadPriceDiffUploadOrd; }
            set { _spreadPriceDiffUploadOrd = value; }
        }

        string _settlemntTypeUploadOrd;
        public string SettlemntTypeUploadOrd
        {
            get { return _settlemntTypeUploadOrd; }
            set { _settlemntTypeUploadOrd = value; }
        }

        int _aonFlagUploadOrd;
        public int AonFlagUploadOrd
        {
            get { return _aonFlagUploadOrd; }
            set { _aonFlagUploadOrd = value; }
        }

        double _minFillQtyInDoubleUploadOrd;
        public double MinFillQtyInDoubleUploadOrd
        {
            get { return _minFillQtyInDoubleUploadOrd; }
            set { _minFillQtyInDoubleUploadOrd = value; }
        }

        double _mktCAP;
        public double MktCAP
        {
            get { return _mktCAP; }
            set { _mktCAP = value; }
        }

        double _transactionValue;
        public double TransactionValue
        {
            get { return _transactionValue; }
            set { _transactionValue = value; }
        }

        double _ltp;
        public double Ltp
        {
            get { return _ltp; }
            set { _ltp = value; }
        }

        int _seqNumber;
        public int SeqNumber
        {
            get { return _seqNumber; }
            set { _seqNumber = value; }
        }

        int _transcode;
        public int Transcode
        {
            get { return _transcode; }
            set { _transcode = value; }
        }

        string _securityID;
        public string SecurityID
        {
            get { return _securityID; }
            set { _securityID = value; }
        }

        string _securityID2;
        public string SecurityID2
        {
            get { return _securityID2; }
            set { _securityID2 = value; }
        }

        /// <summary>
        /// Initialised to string.Empty, so reading ErrMsg before anything sets it yields an empty
        /// string rather than null.
        /// </summary>
        string _errMsg = string.Empty;
        public string ErrMsg
        {
            get { return _errMsg; }
            set { _errMsg = value; }
        }

        string _entityID;
        public string EntityID
        {
            get { return _entityID; }
            set { _entityID = value; }
        }

        string _clientID;
        public string ClientID
        {
            get { return _clientID; }
            set { _clientID = value; }
        }

        string _proCli;
        public string ProCli
        {
            get { return _proCli; }
            set { _proCli = value; }
        }

        string _custID;
        public string CustID
        {
            get { return _custID; }
            set { _custID = value; }
        }

        /// <summary>
        /// Settler is stored independently of BseSettler and NseSettler further down; assigning one
        /// leaves the others unchanged.
        /// </summary>
        string _settler;

        public string Settler
        {
            get { return _settler; }
            set { _settler = value; }
        }

        long _orderNo;
        public long OrderNo
        {
            get { return _orderNo; }
            set { _orderNo = value; }
        }

        long _exOrderNo;
        public long ExchOrderNo
        {
            get { return _exOrderNo; }
            set { _exOrderNo = value; }
        }

        short _serialNo;
        public short SerialNo
        {
            get { return _serialNo; }
            set { _serialNo = value; }
        }

        short _serialNo2;
        public short SerialNo2
        {
            get { return _serialNo2; }
            set { _serialNo2 = value; }
        }

        char _uv;
        public char UV
        {
            get { return _uv; }
            set { _uv = value; }
        }

        char _oc;
        public char OC
        {
            get { return _oc; }
            set { _oc = value; }
        }

        string _accCode;
        public string AccCode
        {
            get { return _accCode; }
            set { _accCode = value; }
        }

        string _bookType;
        public string BookType
        {
            get { return _bookType; }
            set { _bookType = value; }
        }

        string _sprdBookType;
        public string SprdBookType
        {
            get { return _sprdBookType; }
            set { _sprdBookType = value; }
        }

        string _mktType;
        public string MktType
        {
            get { return _mktType; }
            set { _mktType = value; }
        }

        char _buySellIndicator;
        public char BuySellIndicator
        {
            get { return _buySellIndicator; }
            set { _buySellIndicator = value; }
        }

        string _exchange;
        public string Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }

        /// <summary>
        /// DisclosedQty (string) and DiscQty (int) are separate fields; setting one does not parse
        /// into or format the other.
        /// </summary>
        string _disclosedQty;
        public string DisclosedQty
        {
            get { return _disclosedQty; }
            set { _disclosedQty = value; }
        }

        int _discQty;
        public int DiscQty
        {
            get { return _discQty; }
            set { _discQty = value; }
        }

        int _discQtyRem;
        public int DiscQtyRem
        {
            get { return _discQtyRem; }
            set { _discQtyRem = value; }
        }

        /// <summary>
        /// TotQtyRem, OrdQty, TotQty and QtyFillToday are independent ints with no computed
        /// relation between them; any invariant such as remaining equalling total minus filled must
        /// be kept by the code that assigns them.
        /// </summary>
        int _totQtyRem;
        public int TotQtyRem
        {
            get { return _totQtyRem; }
            set { _totQtyRem = value; }
        }

        int _ordQty;
        public int OrdQty
        {
            get { return _ordQty; }
            set { _ordQty = value; }
        }

        int _totQty;
        public int TotQty
        {
            get { return _totQty; }
            set { _totQty = value; }
        }

        int _qtyFillToday;
        public int QtyFillToday
        {
            get { return _qtyFillToday; }
            set { _qtyFillToday = value; }
        }

        int _minFillQty;
        public int MinFillQty
        {
            get { return _minFillQty; }
            set { _minFillQty = value; }
        }

        /// <summary>
        /// Price fields default to 0.0, which cannot be told apart from a real zero price unless
        /// callers track whether a value was set.
        /// </summary>
        double _ordPrice;
        public double OrdPrice
        {
            get { return _ordPrice; }
            set { _ordPrice = value; }
        }

        double _trgPrice;
        public double TrgPrice
        {
            get { return _trgPrice; }
            set { _trgPrice = value; }
        }

        string _goodTillDt;
        public string GoodTillDt
        {
            get { return _goodTillDt; }
            set { _goodTillDt = value; }
        }

        string _mfFlg;
        public string MFFlg
        {
            get { return _mfFlg; }
            set { _mfFlg = value; }
        }

        string _aonFlg;
        public string AONFlg
        {
            get { return _aonFlg; }
            set { _aonFlg = value; }
        }

        string _iocFlg;
        public string IOCFlg
        {
            get { return _iocFlg; }
            set { _iocFlg = value; }
        }

        string _gtcFlg;
        public string GTCFlg
        {
            get { return _gtcFlg; }
            set { _gtcFlg = value; }
        }

        string _dayFlg;
        public string DayFlg
        {
            get { return _dayFlg; }
            set { _dayFlg = value; }
        }

        string _stopLossFlg;
        public string StopLossFlg
        {
            get { return _stopLossFlg; }
            set { _stopLossFlg = value; }
        }

        /// <summary>
        /// Unlike the other flag strings in this region, which start null, MITFlg starts as
        /// string.Empty.
        /// </summary>
        string _mitFlg = string.Empty;
        public string MITFlg
        {
            get { return _mitFlg; }
            set { _mitFlg = value; }
        }

        /// <summary>
        /// A short, so only values from -32768 to 32767 fit.
        /// </summary>
        short _goodTillDays;
        public short GoodTillDays
        {
            get { return _goodTillDays; }
            set { _goodTillDays = value; }
        }

        string _participantType;
        public string ParticipantType
        {
            get { return _participantType; }
            set { _participantType = value; }
        }

        string _participantCode;
        public string ParticipantCode
        {
            get { return _participantCode; }
            set { _participantCode = value; }
        }

        char _sourceFlg;
        public char SourceFlg
        {
            get { return _sourceFlg; }
            set { _sourceFlg = value; }
        }

        string _buyBackFlg;
        public string BuyBackFlg
        {
            get { return _buyBackFlg; }
            set { _buyBackFlg = value; }
        }

        string _carryFwdFlg;
        public string CarryFwdFlg
        {
            get { return _carryFwdFlg; }
            set { _carryFwdFlg = value; }
        }

        string _giveUpFlg;
        public string GiveUpFlg
        {
            get { return _giveUpFlg; }
            set { _giveUpFlg = value; }
        }

        string _d2c1Flg;
        public string D2C1Flg
        {
            get { return _d2c1Flg; }
            set { _d2c1Flg = value; }
        }

        string _dqFlg;
        public string DQFlg
        {
            get { return _dqFlg; }
            set { _dqFlg = value; }
        }

        string _mktFlg;
        public string MKTFlg
        {
            get { return _mktFlg; }
            set { _mktFlg = value; }
        }

        string _retailFiFlg;
        public string RetailFiFlg
        {
            get { return _retailFiFlg; }
            set { _retailFiFlg = value; }
        }

        /// <summary>
        /// Stored as a double, so identifiers above 2^53 cannot all be represented exactly.
        /// </summary>
        double _internalRefID;
        public double InternalRefID
        {
            get { return _internalRefID; }
            set { _internalRefID = value; }
        }

        string _reserved;
        public string Reserved
        {
            get { return _reserved; }
            set { _reserved = value; }
        }

        double _basketOrdNo;
        public double BasketOrdNo
        {
            get { return _basketOrdNo; }
            set { _basketOrdNo = value; }
        }

        char _prodID;
        public char ProdID
        {
            get { return _prodID; }
            set { _prodID = value; }
        }

        char _ordSessType;
        public char OrdSessType
        {
            get { return _ordSessType; }
            set { _ordSessType = value; }
        }

        char _secSeriesInd;
        public char SecSeriesInd
        {
            get { return _secSeriesInd; }
            set { _secSeriesInd = value; }
        }

        int _auctionNo;
        public int AuctionNo
        {
            get { return _auctionNo; }
            set { _auctionNo = value; }
        }

        char _handleInst;
        public char HandleInst
        {
            get { return _handleInst; }
            set { _handleInst = value; }
        }

        short _mprotPctg;
        public short MProtPctg
        {
            get { return _mprotPctg; }
            set { _mprotPctg = value; }
        }

        short _caClientType;
        public short CAClientType
        {
            get { return _caClientType; }
            set { _caClientType = value; }
        }

        short _settType;
        public short SettType
        {
            get { return _settType; }
            set { _settType = value; }
        }

        char _drvFlag;
        public char DrvFlag
        {
            get { return _drvFlag; }
            set { _drvFlag = value; }
        }

        string _instrument;
        public string Instrument
        {
            get { return _instrument; }
            set { _instrument = value; }
        }

        char _instrID;
        public char InstrID
        {
            get { return _instrID; }
            set { _instrID = value; }
        }

        string _symbol;
        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }

        /// <summary>
        /// Series, ExpDt, ExpDt2, OptType and OptType2 all start as string.Empty, while Symbol and
        /// Instrument above start null.
        /// </summary>
        string _series = string.Empty;
        public string Series
        {
            get { return _series; }
            set { _series = value; }
        }

        string _expDt = string.Empty;
        public string ExpDt
        {
            get { return _expDt; }
            set { _expDt = value; }
        }

        string _expDt2 = string.Empty;
        public string ExpDt2
        {
            get { return _expDt2; }
            set { _expDt2 = value; }
        }

        /// <summary>
        /// The second-leg values (StrikePrice2, OptType2, ExpDt2 and the numbered fields below) are
        /// stored alongside the first-leg ones with no link between them; filling leg one leaves
        /// leg two at its defaults.
        /// </summary>
        double _strikePrice;
        public double StrikePrice
        {
            get { return _strikePrice; }
            set { _strikePrice = value; }
        }

        double _strikePrice2;
        public double StrikePrice2
        {
            get { return _strikePrice2; }
            set { _strikePrice2 = value; }
        }

        string _optType = string.Empty;
        public string OptType
        {
            get { return _optType; }
            set { _optType = value; }
        }

        string _optType2 = string.Empty;
        public string OptType2
        {
            get { return _optType2; }
            set { _optType2 = value; }
        }

        /// <summary>
        /// Both default to false and 0.0 respectively, and setting Mprot does not switch
        /// IsMProtEnabled on.
        /// </summary>
        bool _isMProtEnabled;
        public bool IsMProtEnabled
        {
            get { return _isMProtEnabled; }
            set { _isMProtEnabled = value; }
        }

        double _mprot;
        public double Mprot
        {
            get { return _mprot; }
            set { _mprot = value; }
        }

        string _ordType;
        public string OrdType
        {
            get { return _ordType; }
            set { _ordType = value; }
        }

        string _exchClientID;
        public string ExchClientID
        {
            get { return _exchClientID; }
            set { _exchClientID = value; }
        }

        string _product;
        public string Product
        {
            get { return _product; }
            set { _product = value; }
        }

        long _oiNo;
        public long OINo
        {
            get { return _oiNo; }
            set { _oiNo = value; }
        }

        string _remarks;
        public string Remarks
        {
            get { return _remarks; }
            set { _remarks = value; }
        }

        bool _retain;
        public bool Retain
        {
            get { return _retain; }
            set { _retain = value; }
        }

        bool _buyBackOrder;
        public bool BuyBackOrder
        {
            get { return _buyBackOrder; }
            set { _buyBackOrder = value; }
        }

        string _session;
        public string Session
        {
            get { return _session; }
            set { _session = value; }
        }

        string _segment;
        public string Segment
        {
            get { return _segment; }
            set { _segment = value; }
        }

        string _cbrokerCode;
        public string CBrokerCode
        {
            get { return _cbrokerCode; }
            set { _cbrokerCode = value; }
        }

        string _orderTime;
        public string OrderTime
        {
            get { return _orderTime; }
            set { _orderTime = value; }
        }

        string _bseSettler;
        public string BseSettler
        {
            get { return _bseSettler; }
            set { _bseSettler = value; }
        }

        string _nseSettler;
        public string NseSettler
        {
            get { return _nseSettler; }
            set { _nseSettler = value; }
        }

        string _terms;
        public string Terms
        {
            get { return _terms; }
            set { _terms = value; }
        }

        int _mfQty;
        public int MFQty
        {
            get { return _mfQty; }
            set { _mfQty = value; }
        }

        bool _isBulkOrderEntry;
        public bool IsBulkOrderEntry
        {
            get { return _isBulkOrderEntry; }
            set { _isBulkOrderEntry = value; }
        }

        bool _isBulkPFEntry;
        public bool IsBulkPFEntry
        {
            get { return _isBulkPFEntry; }
            set { _isBulkPFEntry = value; }
        }

        /// <summary>
        /// XmlIgnore makes XmlSerializer skip this property; DataRow has no public parameterless
        /// constructor, so XmlSerializer could not rebuild it otherwise.
        /// </summary>
        DataRow _tokenID1;
        [System.Xml.Serialization.XmlIgnore]
        public DataRow TokenID1
        {
            get { return _tokenID1; }
            set { _tokenID1 = value; }
        }

        /// <summary>
        /// Per-leg copies of the buy/sell and related char settings; like other chars they start as
        /// '\0', and they are not derived from BuySellIndicator, UV or OC.
        /// </summary>
        char _buySellIndicator1;
        public char BuySellIndicator1
        {
            get { return _buySellIndicator1; }
            set { _buySellIndicator1 = value; }
        }

        char _uv1;
        public char UV1
        {
            get { return _uv1; }
            set { _uv1 = value; }
        }

        char _oc1;
        public char OC1
        {
            get { return _oc1; }
            set { _oc1 = value; }
        }

        char _buySellIndicator2;
        public char BuySellIndicator2
        {
            get { return _buySellIndicator2; }
            set { _buySellIndicator2 = value; }
        }

        char _uv2;
        public char UV2
        {
            get { return _uv2; }
            set { _uv2 = value; }
        }

        char _oc2;
        public char OC2
        {
            get { return _oc2; }
            set { _oc2 = value; }
        }

        DataRow _tokenID2;
        [System.Xml.Serialization.XmlIgnore]
        public DataRow TokenID2
        {
            get { return _tokenID2; }
            set { _tokenID2 = value; }
        }


        /// <summary>
        /// An int defaulting to 0; it is unrelated to the public spreadIndicator bool field.
        /// </summary>
        int _spreadFlag;
        public int SpreadFlag
        {
            get { return _spreadFlag; }
            set { _spreadFlag = value; }
        }

        short _commOrdType;
        public short CommOrdType
        {
            get { return _commOrdType; }
            set { _commOrdType = value; }
        }

        double _commPriceDiff;
        public double CommPriceDiff
        {
            get { return _commPriceDiff; }
            set { _commPriceDiff = value; }
        }

        double _commTotQty;
        public double CommTotQty
        {
            get { return _commTotQty; }
            set { _commTotQty = value; }
        }

        /// <summary>
        /// An enum field defaults to the underlying value 0 whether or not the enum declares a
        /// member with that value.
        /// </summary>
        clsConstantsEnums.EnumInternalTranscode _commTransCode;
        public clsConstantsEnums.EnumInternalTranscode CommTransCode
        {
            get { return _commTransCode; }
            set { _commTransCode = value; }
        }

        char _mktFlg1;
        public char MKTFlg1
        {
            get { return _mktFlg1; }
            set { _mktFlg1 = value; }
        }

        char _mktFlg2;
        public char MKTFlg2
        {
            get { return _mktFlg2; }
            set { _mktFlg2 = value; }
        }



        /// <summary>
        /// Named in lower camel case unlike the other properties; it wraps _orderMode, which starts
        /// at the enum's zero value.
        /// </summary>
        EnumOrderMode _orderMode;
        public EnumOrderMode orderMode
        {
            get { return _orderMode; }
            set { _orderMode = value; }
        }

        /// <summary>
        /// XmlIgnore keeps XmlSerializer from trying to handle the DataRow; both this and
        /// ClientDtls start null.
        /// </summary>
        DataRow _drSecDtls;
        [System.Xml.Serialization.XmlIgnore]
        public DataRow SecDtls
        {
            get { return _drSecDtls; }
            set { _drSecDtls = value; }
        }

        DataRow _drClientDtls;
        [System.Xml.Serialization.XmlIgnore]
        public DataRow ClientDtls
        {
            get { return _drClientDtls; }
            set { _drClientDtls = value; }
        }

        #endregion

        /// <summary>
        /// Both collections start empty with the form. The dictionary is keyed by double, so keys
        /// match only on exact equality, and adding a duplicate key with Add throws
        /// ArgumentException.
        /// </summary>
        private List<InteractiveStructure.BASKET_NAME_DETAILS> mlstBasketNameDetails = new List<InteractiveStructure.BASKET_NAME_DETAILS>();
        private Dictionary<double, char> mdictBasketNameDetails = new Dictionary<double, char>();
        #region [Population Variable]

        /// <summary>
        /// These three lists start empty, not null, so they can be enumerated or cleared before
        /// anything fills them.
        /// </summary>
        private List<InteractiveStructure.SUB_CLIENT_ORDER_BASKET_SEC_DETAILS_POPULATION> mlstBasketNameDetailsPopulation = new List<InteractiveStructure.SUB_CLIENT_ORDER_BASKET_SEC_DETAILS_POPULATION>();
        private List<InteractiveStructure.SUB_CLIENT_ORDER_BASKET_SEC_DETAILS> mlstBasketCreation = new List<InteractiveStructure.SUB_CLIENT_ORDER_BASKET_SEC_DETAILS>();
        private List<InteractiveStructure.CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP> mlstBasketDetailsPopulation = new List<InteractiveStructure.CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP>();

        #endregion

        /// <summary>
        /// Null until assigned, unlike the two leg price fields below that start at 0.0.
        /// </summary>
        private string _priceType;

        public string PriceType
        {
            get { return _priceType; }
            set { _priceType = value; }
        }
        /// <summary>
        /// Starts at 0 and keeps that value until something assigns MktLot.
        /// </summary>
        private int _mktLot = 0;

        public int MktLot
        {
            get { return _mktLot; }
            set { _mktLot = value; }
        }
        private string _leg1priceType;

        public string Leg1PriceType
        {
            get { return _leg1priceType; }
            set { _leg1priceType = value; }
        }
        private string _leg2priceType;

        public string Leg2PriceType
        {
            get { return _leg2priceType; }
            set { _leg2priceType = value; }
        }
        /// <summary>
        /// Both leg prices start at 0.0; setting OrdPrice does not change either of them.
        /// </summary>
        private double _leg1ordPrice = 0.0;

        public double Leg1OrdPrice
        {
            get { return _leg1ordPrice; }
            set { _leg1ordPrice = value; }
        }
        private double _leg2ordPrice = 0.0;

        public double Leg2OrdPrice
        {
            get { return _leg2ordPrice; }
            set { _leg2ordPrice = value; }
        }

        /// <summary>
        /// Null until assigned, separate from OrdType and mstrOrderType, which are not kept in step
        /// with it.
        /// </summary>
        private string _AtOrdType;

        public string AtOrdType
        {
            get { return _AtOrdType; }
            set { _AtOrdType = value; }
        }
        /// <summary>
        /// Private per-leg settings with no properties: the strings start null and the two shorts
        /// start at 0, so only members of this class can set them.
        /// </summary>
        private string _day1Flg;
        private string _day2Flg;
        private string _IOC1Flg;
        private string _IOC2Flg;
        private short _leg1MProtPctg = 0;
        private short _leg2MProtPctg = 0;
        private string _Leg1MKTFlg;
        private string _Leg2MKTFlg;
        private string _StopLoss1Flg;
        private string _StopLoss2Flg;
        private string _Book1Type;
        private string _Book2Type;


        /// <summary>
        /// Public fields of nested types without initializers; they hold their type's default value
        /// until outside code or this class assigns them.
        /// </summary>
        public RaldeVia.MiraVex.clsVariables.tempDataRow objTempDataRow;
        public RaldeVia.MiraVex.clsVariables.segmentForNRIClientOrderBasket objsegmentForNRIClientOrderBasket;

        /// <summary>
        /// Starts at 0 for each form instance.
        /// </summary>
        private int count = 0;

        /// <summary>
        /// Starts false for each form instance.
        /// </summary>
        private bool lostFocus = false;
    }
}
