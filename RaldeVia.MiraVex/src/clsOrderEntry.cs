/*
 * Holds the data for one order as it is entered, modified or uploaded. Private fields are grouped
 * by order kind: upload data, standard order data, trailing (BO/CO) data, internet data, and the
 * two spread legs. Each field sits behind a get/set property that stores and returns the value
 * with no checks or conversions, so callers must keep related properties such as DiscQty and
 * DisclosedQty in step. The constructor sets defaults for a plain day order before any caller or
 * XmlSerializer fills in values. Two events use the validation delegate types declared next to the
 * enums; each carries a message and the field that failed.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using TormeDex;
using System.Xml.Serialization;

namespace RaldeVia.MiraVex
{
    [Serializable]
    public partial class clsOrderEntry
    {
        #region Private Variables

        #region OI Specific
        /// <summary>
        /// A char field that is never assigned holds '\0', not a space or a letter. Any test of
        /// OrdStatus against a letter fails until the property is set, because the constructor does
        /// not set it.
        /// </summary>
        private char _ordStatus;
        private string _orderEntryDate;
        /// <summary>
        /// Int32 and double fields in this region are not set by the constructor, so each one
        /// starts at 0 on a new instance until a caller assigns it.
        /// </summary>
        private Int32 _userId;
        private Int32 _settlemnetDays;
        private Int32 _competitorPeriod;
        private Int32 _solicitorPeriod;
        private string _bseNoticeNum;
        private string _bseDelvFlag;
        private string _origin;
        private char _portFolioFlag;
        private char _portFolioFlagRev;
        /// <summary>
        /// The upload quantities are doubles, separate from the Int32 OrdQty, TotQty, DiscQty and
        /// QtyFillToday fields. No property converts between the two sets, so filling one set
        /// leaves the other at whatever it held before, 0 on a new instance.
        /// </summary>
        private double _qtyOriginalInDoubleUploadOrders;
        private double _qtyRemInDoubleUploadOrd;
        private double _discQtyInDoubleUploadOrd;
        private double _qtyFillTodayUploadOrd;
        /// <summary>
        /// The leg number is a char. Leg 1 is therefore the character '1', not the integer 1, and
        /// comparing it with a number compares the character code: '1' equals 49.
        /// </summary>
        private char _legNoUploadOrd;
        private double _spreadPriceDiffUploadOrd;
        private string _settlemntTypeUploadOrd;
        /// <summary>
        /// The upload AON flag is an Int32, while AONFlg is a string that the constructor sets to
        /// "0". The two are stored apart and nothing copies one into the other.
        /// </summary>
        private Int32 _aonFlagUploadOrd;
        private double _minFillQtyInDoubleUploadOrd;
        private double _mktCAP;
        private double _transactionValue;
        private double _ltp;
        /// <summary>
        /// The sequence number is a plain int that starts at 0. Nothing in this class increments
        /// it.
        /// </summary>
        private int _seqNumber;
        #endregion

        #region Standard Control
        /// <summary>
        /// Transcode is a raw Int32, separate from the enum-typed CommTransCode used for spread and
        /// combination orders. Setting one does not change the other.
        /// </summary>
        private Int32 _transcode;
        /// <summary>
        /// SecurityID holds the first or only leg's security id as a string, and SecurityID2 holds
        /// the second leg's. Both are null until set.
        /// </summary>
        private string _securityID;
        private string _securityID2;
        private string _entityID;
        private string _clientID;
        private string _proCli;
        private string _custID;
        private string _settler;
        /// <summary>
        /// OrderNo and ExchOrderNo are 64-bit, so they can hold order numbers above the Int32 limit
        /// of 2,147,483,647.
        /// </summary>
        private long _orderNo;
        private long _exOrderNo;
        /// <summary>
        /// SerialNo and SerialNo2 are Int16, so they can hold values only up to 32,767. The
        /// constructor sets SerialNo to 1 but leaves SerialNo2 at 0.
        /// </summary>
        private Int16 _serialNo;
        private Int16 _serialNo2;
        /// <summary>
        /// UV and OC are chars that the constructor sets to the character '0'. The leg copies UV1,
        /// OC1, UV2 and OC2 are not set and stay '\0'.
        /// </summary>
        private char _uv;
        private char _oc;
        private string _accCode;
        private string _bookType;
        private string _sprdBookType;
        private string _mktType;
        /// <summary>
        /// The order's buy/sell side is a char that stays '\0' until set. The per-leg sides in the
        /// spread region are separate fields that nothing here copies from it.
        /// </summary>
        private Char _buySellIndicator;
        private string _exchange;
        /// <summary>
        /// The disclosed quantity is stored twice: once as the string DisclosedQty and once as the
        /// Int32 DiscQty. Neither setter updates the other, so code that fills one must fill the
        /// other if both are read later.
        /// </summary>
        private string _disclosedQty;
        private Int32 _discQty;
        private Int32 _discQtyRem;
        /// <summary>
        /// Remaining, ordered, total and filled quantities are separate Int32 fields. No property
        /// here derives one from another; for example, setting QtyFillToday does not lower
        /// TotQtyRem.
        /// </summary>
        private Int32 _totQtyRem;
        private Int32 _ordQty;
        private Int32 _totQty;
        private Int32 _qtyFillToday;
        private Int32 _minFillQty;
        /// <summary>
        /// OrdPrice holds the single-leg price. The spread leg prices Leg1OrdPrice and
        /// Leg2OrdPrice, and the trailing Leg2Price, are distinct doubles.
        /// </summary>
        private double _ordPrice;
        private double _trgPrice;
        /// <summary>
        /// The good-till date is a string, separate from the Int16 GoodTillDays count. The
        /// constructor sets only the count, to 0, and leaves the date null.
        /// </summary>
        private string _goodTillDt;
        /// <summary>
        /// The order flags in this group are strings, not bools. The constructor sets AONFlg,
        /// IOCFlg, GTCFlg, DayFlg, StopLossFlg and DQFlg. The rest, such as MFFlg and MKTFlg, start
        /// as null.
        /// </summary>
        private string _mfFlg;
        private string _aonFlg;
        private string _iocFlg;
        private string _gtcFlg;
        private string _dayFlg;
        private string _stopLossFlg;
        /// <summary>
        /// Starts as an empty string rather than null, so string comparisons on MITFlg work before
        /// it is set.
        /// </summary>
        private string _mitFlg = string.Empty;
        private Int16 _goodTillDays;
        private string _participantType;
        private string _participantCode;
        /// <summary>
        /// SourceFlg is a char that starts as '\0' because the constructor does not set it.
        /// </summary>
        private char _sourceFlg;
        private string _buyBackFlg;
        private string _carryFwdFlg;
        private string _giveUpFlg;
        private string _d2c1Flg;
        private string _dqFlg;
        private string _mktFlg;
        private string _retailFiFlg;
        /// <summary>
        /// The internal reference id is a double, so its integer values are exact only up to 2^53,
        /// which is 9,007,199,254,740,992.
        /// </summary>
        private double _internalRefID;
        /// <summary>
        /// Reserved is set by the constructor to four spaces. A caller that assigns a shorter or
        /// longer string changes that width, because the setter does not pad or trim.
        /// </summary>
        private string _reserved;
        /// <summary>
        /// The basket order number is a double, which the constructor sets to 0. Like
        /// InternalRefID, it keeps whole numbers exactly only up to 2^53.
        /// </summary>
        private double _basketOrdNo;
        /// <summary>
        /// ProdID is a single char and Product is a free string. They are stored apart and nothing
        /// keeps them in step.
        /// </summary>
        private char _prodID;
        /// <summary>
        /// The order session type is a char that the constructor sets to 'N'.
        /// </summary>
        private char _ordSessType;
        private char _secSeriesInd;

        /// <summary>
        /// AuctionNo is an int, and the constructor sets it to 0.
        /// </summary>
        private int _auctionNo;
        private char _handleInst;

        /// <summary>
        /// Market protection is held in three separate fields: the Int16 percentage MProtPctg, the
        /// double Mprot and the bool IsMProtEnabled. None of the setters updates the others.
        /// </summary>
        private Int16 _mprotPctg;
        private Int16 _caClientType;
        private Int16 _settType;
        /// <summary>
        /// DrvFlag is a char that stays '\0' until a caller sets it, because the constructor leaves
        /// it alone.
        /// </summary>
        private char _drvFlag;
        private string _instrument;
        /// <summary>
        /// The instrument is stored both as the char InstrID and as the string Instrument, with no
        /// link between them.
        /// </summary>
        private char _instrID;
        private string _symbol;
        /// <summary>
        /// Series, both expiry dates and both option types start as empty strings, so a
        /// non-derivative order has non-null values in these fields.
        /// </summary>
        private string _series = string.Empty;
        private string _expDt = string.Empty;
        private string _expDt2 = string.Empty;
        /// <summary>
        /// The strike prices stay 0 when never set, for example on an order that is not an option.
        /// </summary>
        private double _strikePrice;
        private double _strikePrice2;
        private string _optType = string.Empty;
        private string _optType2 = string.Empty;
        private bool _isMProtEnabled;
        private double _mprot;
        /// <summary>
        /// The order type exists in three forms: the string OrdType, the Int16 ATOrderType and the
        /// string AtOrdType. Each is a separate field.
        /// </summary>
        private string _ordType;
        /// <summary>
        /// The exchange client id, the client id and the customer id are three independent strings.
        /// The validation enums give each its own code: ClientID, ExchClientID and CustID.
        /// </summary>
        private string _exchClientID;
        private string _product;

        /// <summary>
        /// OINo is a 64-bit number that starts at 0.
        /// </summary>
        private long _oiNo;
        /// <summary>
        /// Starts empty so that ErrMsg reads as "no error" until a message is set.
        /// </summary>
        private string _errMsg = string.Empty;
        private string _remarks;
        /// <summary>
        /// Retain and BuyBackOrder are bools that start false. The string BuyBackFlg is stored
        /// apart from BuyBackOrder.
        /// </summary>
        private bool _retain;
        private bool _buyBackOrder;

        private string _session;
        private string _segment;
        private string _cbrokerCode;
        /// <summary>
        /// The order time is kept as a string. This class does not parse or format it.
        /// </summary>
        private string _orderTime;

        /// <summary>
        /// The BSE and NSE settlers are kept apart from the general Settler string. Setting one
        /// does not fill the others.
        /// </summary>
        private string _bseSettler;
        private string _nseSettler;
        private string _terms;

        /// <summary>
        /// MFQty is an int stored separately from the Int32 MinFillQty and from the string MFFlg. A
        /// caller must set each one it needs.
        /// </summary>
        private int _mfQty;
        /// <summary>
        /// The two bulk-entry bools start false on a new instance.
        /// </summary>
        private bool _isBulkOrderEntry;
        private bool _isBulkPFEntry;

        #endregion

        #region BO/CO Orders
        /// <summary>
        /// ATOrderType is an Int16. The string AtOrdType in the spread region is a different field
        /// with no link to it.
        /// </summary>
        private Int16 _ATOrderType;
        /// <summary>
        /// Leg2Price belongs to trailing orders and is distinct from Leg2OrdPrice, which holds the
        /// spread leg 2 price.
        /// </summary>
        private double _leg2Price;
        private double _trailPrice;
        private double _trailAmt;
        private double _bookProfit;
        /// <summary>
        /// An enum field defaults to its zero value, so a new order's TrailingOrderMode is
        /// EnumOrderMode.Add. That compares equal to the aliases New, NEW, NORMAL and NewOrder, and
        /// not to None, which is 25.
        /// </summary>
        private EnumOrderMode _trailingOrderMode;
        /// <summary>
        /// The trailing order reference is a double, exact for whole numbers up to 2^53.
        /// </summary>
        private double _TrailingOrderRefID;
        /// <summary>
        /// The trail-at-market flag is a char that stays '\0' until set.
        /// </summary>
        private char _TrlAtMktFlag;

        #endregion

        #region Symbol/Internet/CRM
        private string _basketType;
        /// <summary>
        /// The SOR indicator and the FE provider are chars that stay '\0' until set.
        /// </summary>
        private char _sorIndicator;
        private string _squareOffType;
        private int _sorRefId;

        private string _subChannel;
        /// <summary>
        /// The user IP address and the external reference number are stored as given. The setters
        /// do not check their format.
        /// </summary>
        private string _userIpAddr;
        private string _extReferenceNo;
        private char _feProvider;
        private int _handShakingNo;
        /// <summary>
        /// The e-margin date is held as a double. This class does no date conversion on it.
        /// </summary>
        private double _eMarginDate;
        #endregion

        #region Spread/COM Order
        /// <summary>
        /// The two spread or combination legs are held as separate field sets ending in 1 and 2;
        /// keep each leg's fields matched when one side is changed.
        /// </summary>
        private DataRow _tokenID1;
        /// <summary>
        /// The leg 1 buy/sell side, UV and OC are independent of the single-leg BuySellIndicator,
        /// UV and OC. Setting the order's side does not set the legs.
        /// </summary>
        private char _buySellIndicator1;
        private char _uv1;
        private char _oc1;

        ///Leg 2 Data
        private char _buySellIndicator2;
        private char _uv2;
        private char _oc2;
        private DataRow _tokenID2;

        ///Common fields for Spread & Com Orders
        private Int32 _spreadFlag;
        /// <summary>
        /// The combination order type is an Int16, and the price difference and total quantity are
        /// doubles. All three start at 0.
        /// </summary>
        private Int16 _commOrdType;
        private double _commPriceDiff;
        private double _commTotQty;
        /// <summary>
        /// The combination transcode is typed by an enum from clsConstantsEnums and starts at that
        /// enum's zero value.
        /// </summary>
        private clsConstantsEnums.EnumInternalTranscode _commTransCode;

        /// <summary>
        /// The per-leg market flags are chars, while Leg1MKTFlg and Leg2MKTFlg are strings. The two
        /// sets are separate storage.
        /// </summary>
        private Char _mktFlg1;
        private Char _mktFlg2;

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// An event is null until a handler is added, so code that raises InvalidOrderEntry must
        /// check for null first. Its codes come from EnumOrderValidation.
        /// </summary>
        public event InvalidEntry InvalidOrderEntry;
        /// <summary>
        /// This event passes EnumCovOrderValidation codes, which are numbered differently from
        /// EnumOrderValidation: DiscQty is 11 here but 9 in the other enum. Casting a code from one
        /// enum to the other names a different field.
        /// </summary>
        public event InvalidCovEntry InvalidCovOrderEntry;

        #endregion

        #region Public Variables

        /// <summary>
        /// The input mode in which the order is entered.
        /// </summary>
        private EnumOrderMode _orderMode;
        /// <summary>
        /// A new order's mode is the zero value, Add. Every alias set equal to Add, such as New,
        /// NEW and REGULAR_ORD, reads as the same mode, while None is 25.
        /// </summary>
        public EnumOrderMode orderMode
        {
            get { return _orderMode; }
            set { _orderMode = value; }
        }

        /// <summary>
        /// The equity/security buy sell data 
        /// </summary>
        private DataRow _drSecDtls;
        /// <summary>
        /// DataRow has no public parameterless constructor, so XmlSerializer cannot handle it;
        /// XmlIgnore leaves this row out of XML output.
        /// </summary>
        [XmlIgnore]
        public DataRow SecDtls
        {
            get { return _drSecDtls; }
            set { _drSecDtls = value; }
        }

        /// <summary>
        /// The client details used in creating the order entry.
        /// </summary>
        private DataRow _drClientDtls;
        /// <summary>
        /// Excluded from XML serialization for the same reason as SecDtls.
        /// </summary>
        [XmlIgnore]
        public DataRow ClientDtls
        {
            get { return _drClientDtls; }
            set { _drClientDtls = value; }
        }

        #region Equity Order Entry
        /// <summary>
        /// The price type is a string that stays null until set. The legs have their own
        /// Leg1PriceType and Leg2PriceType.
        /// </summary>
        private string _priceType;
        /// <summary>
        /// The price type entered.
        /// </summary>
        public string PriceType
        {
            get { return _priceType; }
            set { _priceType = value; }
        }

        /// <summary>
        /// The market lot for the security.
        /// </summary>
        private int _mktLot;
        /// <summary>
        /// The market lot starts at 0. This class never checks quantities against it.
        /// </summary>
        public int MktLot
        {
            get { return _mktLot; }
            set { _mktLot = value; }
        }

        #endregion

        /// <summary>
        /// Fields from SpreadOrder and COMOrder.
        /// </summary>
        /// 
        #region SpreadOrder & COMOrder

        public string ErrMsg
        {
            get { return _errMsg; }
            set { _errMsg = value; }
        }

        #endregion

        /// <summary>
        /// The per-leg price types are independent strings. Setting PriceType does not fill them.
        /// </summary>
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
        /// The leg prices are doubles that start at 0, apart from OrdPrice.
        /// </summary>
        private double _leg1ordPrice;
        public double Leg1OrdPrice
        {
            get { return _leg1ordPrice; }
            set { _leg1ordPrice = value; }
        }

        private double _leg2ordPrice;
        public double Leg2OrdPrice
        {
            get { return _leg2ordPrice; }
            set { _leg2ordPrice = value; }
        }

        /// <summary>
        /// AtOrdType is a string, unrelated in storage to the Int16 ATOrderType.
        /// </summary>
        private string _AtOrdType;
        public string AtOrdType
        {
            get { return _AtOrdType; }
            set { _AtOrdType = value; }
        }

        /// <summary>
        /// The per-leg day flags are not set by the constructor, so they start null. This differs
        /// from DayFlg, which starts as "1".
        /// </summary>
        private string _day1Flg;
        public string Day1Flg
        {
            get { return _day1Flg; }
            set { _day1Flg = value; }
        }

        private string _day2Flg;
        public string Day2Flg
        {
            get { return _day2Flg; }
            set { _day2Flg = value; }
        }

        /// <summary>
        /// The per-leg IOC flags start null, unlike IOCFlg, which starts as "0".
        /// </summary>
        private string _IOC1Flg;
        public string IOC1Flg
        {
            get { return _IOC1Flg; }
            set { _IOC1Flg = value; }
        }

        private string _IOC2Flg;
        public string IOC2Flg
        {
            get { return _IOC2Flg; }
            set { _IOC2Flg = value; }
        }

        /// <summary>
        /// The per-leg market protection percentages are Int16, like MProtPctg, and start at 0.
        /// </summary>
        private Int16 _leg1MProtPctg;
        public Int16 Leg1MProtPctg
        {
            get { return _leg1MProtPctg; }
            set { _leg1MProtPctg = value; }
        }

        private Int16 _leg2MProtPctg;
        public Int16 Leg2MProtPctg
        {
            get { return _leg2MProtPctg; }
            set { _leg2MProtPctg = value; }
        }

        /// <summary>
        /// These string leg market flags exist alongside the char MKTFlg1 and MKTFlg2. Nothing
        /// keeps the two forms in step.
        /// </summary>
        private string _Leg1MKTFlg;
        public string Leg1MKTFlg
        {
            get { return _Leg1MKTFlg; }
            set { _Leg1MKTFlg = value; }
        }

        private string _Leg2MKTFlg;
        public string Leg2MKTFlg
        {
            get { return _Leg2MKTFlg; }
            set { _Leg2MKTFlg = value; }
        }

        /// <summary>
        /// The per-leg stop-loss flags start null, unlike StopLossFlg, which starts as "0".
        /// </summary>
        private string _StopLoss1Flg;
        public string StopLoss1Flg
        {
            get { return _StopLoss1Flg; }
            set { _StopLoss1Flg = value; }
        }

        private string _StopLoss2Flg;
        public string StopLoss2Flg
        {
            get { return _StopLoss2Flg; }
            set { _StopLoss2Flg = value; }
        }

        /// <summary>
        /// Book1Type and Book2Type are separate from BookType and SprdBookType, so four book type
        /// strings can hold different values.
        /// </summary>
        private string _Book1Type;
        public string Book1Type
        {
            get { return _Book1Type; }
            set { _Book1Type = value; }
        }

        private string _Book2Type;
        public string Book2Type
        {
            get { return _Book2Type; }
            set { _Book2Type = value; }
        }

        #endregion

        #region Property defination

        #region OI Specific

        public char OrdStatus
        {
            get
            {
                return _ordStatus;
            }
            set
            {
                _ordStatus = value;
            }
        }

        public string OrderEntryDate
        {
            get
            {
                return _orderEntryDate;
            }
            set
            {
                _orderEntryDate = value;
            }
        }

        public Int32 UserId
        {
            // UserId stores the value as given, and it is 0 on a new instance.
            get
            {
                return _userId;
            }

            set
            {
                _userId = value;
            }
        }

        public Int32 SettlemnetDays
        {
            get
            {
                return _settlemnetDays;
            }

            set
            {
                _settlemnetDays = value;
            }
        }

        public Int32 CompetitorPeriod
        {
            get
            {
                return _competitorPeriod;
            }

            set
            {
                _competitorPeriod = value;
            }
        }

        public Int32 SolicitorPeriod
        {
            get
            {
                return _solicitorPeriod;
            }

            set
            {
                _solicitorPeriod = value;
            }
        }

        public string BseNoticeNum
        {
            get
            {
                return _bseNoticeNum;
            }

            set
            {
                _bseNoticeNum = value;
            }
        }

        public string BseDelvFlag
        {
            get
            {
                return _bseDelvFlag;
            }

            set
            {
                _bseDelvFlag = value;
            }
        }

        public string Origin
        {
            get
            {
                return _origin;
            }

            set
            {
                _origin = value;
            }
        }

        public char PortFolioFlag
        {
            get
            {
                return _portFolioFlag;
            }

            set
            {
                _portFolioFlag = value;
            }
        }

        public char PortFolioFlagRev
        {
            get
            {
                return _portFolioFlagRev;
            }

            set
            {
                _portFolioFlagRev = value;
            }
        }

        /// <summary>
        /// This getter returns the upload original quantity with no rounding. A fractional value
        /// set here stays fractional.
        /// </summary>
        public double QtyOriginalInDoubleUploadOrders
        {
            get
            {
                return _qtyOriginalInDoubleUploadOrders;
            }

            set
            {
                _qtyOriginalInDoubleUploadOrders = value;
            }
        }

        public double QtyRemInDoubleUploadOrd
        {
            get
            {
                return _qtyRemInDoubleUploadOrd;
            }

            set
            {
                _qtyRemInDoubleUploadOrd = value;
            }
        }

        public double DiscQtyInDoubleUploadOrd
        {
            get
            {
                return _discQtyInDoubleUploadOrd;
            }

            set
            {
                _discQtyInDoubleUploadOrd = value;
            }
        }

        public double QtyFillTodayUploadOrd
        {
            get
            {
                return _qtyFillTodayUploadOrd;
            }

            set
            {
                _qtyFillTodayUploadOrd = value;
            }
        }

        public char LegNoUploadOrd
        {
            get
            {
                return _legNoUploadOrd;
            }

            set
            {
                _legNoUploadOrd = value;
            }
        }

        public double SpreadPriceDiffUploadOrd
        {
            get
            {
                return _spreadPriceDiffUploadOrd;
            }

            set
            {
                _spreadPriceDiffUploadOrd = value;
            }
        }

        public string SettlemntTypeUploadOrd
        {
            get
            {
                return _settlemntTypeUploadOrd;
            }

            set
            {
                _settlemntTypeUploadOrd = value;
            }
        }

        public Int32 AonFlagUploadOrd
        {
            get
            {
                return _aonFlagUploadOrd;
            }
            set
            {
                _aonFlagUploadOrd = value;
            }
        }

        public double MinFillQtyInDoubleUploadOrd
        {
            get
            {
                return _minFillQtyInDoubleUploadOrd;
            }

            set
            {
                _minFillQtyInDoubleUploadOrd = value;
            }
        }

        public double MktCAP
        {
            get
            {
                return _mktCAP;
            }

            set
            {
                _mktCAP = value;
            }
        }

        public double TransactionValue
        {
            get
            {
                return _transactionValue;
            }

            set
            {
                _transactionValue = value;
            }
        }

        public double Ltp
        {
            get
            {
                return _ltp;
            }

            set
            {
                _ltp = value;
            }
        }

        public int SeqNumber
        {
            get
            {
                return _seqNumber;
            }

            set
            {
                _seqNumber = value;
            }
        }

        #endregion

        #region Common

        /// <summary>
        /// Transcode is returned unchanged, and it is 0 on a new instance.
        /// </summary>
        public Int32 Transcode
        {
            get
            {
                return _transcode;
            }

            set
            {
                _transcode = value;
            }
        }

        public string SecurityID
        {
            get
            {
                return _securityID;
            }

            set
            {
                _securityID = value;
            }
        }

        public string SecurityID2
        {
            get
            {
                return _securityID2;
            }

            set
            {
                _securityID2 = value;
            }
        }

        public string EntityID
        {
            get
            {
                return _entityID;
            }

            set
            {
                _entityID = value;
            }
        }

        public string ClientID
        {
            get
            {
                return _clientID;
            }

            set
            {
                _clientID = value;
            }
        }

        public string ProCli
        {
            get
            {
                return _proCli;
            }

            set
            {
                _proCli = value;
            }
        }

        public string CustID
        {
            get
            {
                return _custID;
            }

            set
            {
                _custID = value;
            }
        }

        public string Settler
        {
            get
            {
                return _settler;
            }

            set
            {
                _settler = value;
            }
        }

        /// <summary>
        /// OrderNo is 0 after construction, which the constructor sets.
        /// </summary>
        public Int64 OrderNo
        {
            get
            {
                return _orderNo;
            }

            set
            {
                _orderNo = value;
            }
        }

        public Int64 ExchOrderNo
        {
            get
            {
                return _exOrderNo;
            }

            set
            {
                _exOrderNo = value;
            }
        }

        public Int16 SerialNo
        {
            get
            {
                return _serialNo;
            }

            set
            {
                _serialNo = value;
            }
        }

        public Int16 SerialNo2
        {
            get
            {
                return _serialNo2;
            }

            set
            {
                _serialNo2 = value;
            }
        }

        public char UV
        {
            get
            {
                return _uv;
            }

            set
            {
                _uv = value;
            }
        }

        public char OC
        {
            get
            {
                return _oc;
            }

            set
            {
                _oc = value;
            }
        }

        public string AccCode
        {
            get
            {
                return _accCode;
            }

            set
            {
                _accCode = value;
            }
        }

        /// <summary>
        /// BookType is read and written directly. SprdBookType, Book1Type and Book2Type each need
        /// their own assignment.
        /// </summary>
        public string BookType
        {
            get
            {
                return _bookType;
            }

            set
            {
                _bookType = value;
            }
        }

        public string SprdBookType
        {
            get
            {
                return _sprdBookType;
            }

            set
            {
                _sprdBookType = value;
            }
        }

        public string MktType
        {
            get
            {
                return _mktType;
            }

            set
            {
                _mktType = value;
            }
        }

        /// <summary>
        /// BuySellIndicator returns '\0' until set, so callers reading it before assignment get no
        /// side.
        /// </summary>
        public char BuySellIndicator
        {
            get
            {
                return _buySellIndicator;
            }

            set
            {
                _buySellIndicator = value;
            }
        }

        public string Exchange
        {
            get
            {
                return _exchange;
            }

            set
            {
                _exchange = value;
            }
        }

        /// <summary>
        /// This string quantity is not parsed. DiscQty keeps its own numeric value.
        /// </summary>
        public string DisclosedQty
        {
            get
            {
                return _disclosedQty;
            }

            set
            {
                _disclosedQty = value;
            }
        }

        public Int32 DiscQty
        {
            get
            {
                return _discQty;
            }

            set
            {
                _discQty = value;
            }
        }

        public Int32 DiscQtyRem
        {
            get
            {
                return _discQtyRem;
            }

            set
            {
                _discQtyRem = value;
            }
        }

        public Int32 TotQtyRem
        {
            get
            {
                return _totQtyRem;
            }

            set
            {
                _totQtyRem = value;
            }
        }

        public Int32 OrdQty
        {
            get
            {
                return _ordQty;
            }

            set
            {
                _ordQty = value;
            }
        }

        public Int32 TotQty
        {
            get
            {
                return _totQty;
            }

            set
            {
                _totQty = value;
            }
        }

        public Int32 QtyFillToday
        {
            get
            {
                return _qtyFillToday;
            }

            set
            {
                _qtyFillToday = value;
            }
        }

        public Int32 MinFillQty
        {
            get
            {
                return _minFillQty;
            }

            set
            {
                _minFillQty = value;
            }
        }

        /// <summary>
        /// OrdPrice returns the stored double with no rounding to a tick size.
        /// </summary>
        public double OrdPrice
        {
            get
            {
                return _ordPrice;
            }

            set
            {
                _ordPrice = value;
            }
        }

        public double TrgPrice
        {
            get
            {
                return _trgPrice;
            }

            set
            {
                _trgPrice = value;
            }
        }

        public string GoodTillDt
        {
            get
            {
                return _goodTillDt;
            }

            set
            {
                _goodTillDt = value;
            }
        }

        public string MFFlg
        {
            get
            {
                return _mfFlg;
            }

            set
            {
                _mfFlg = value;
            }
        }

        public string AONFlg
        {
            get
            {
                return _aonFlg;
            }

            set
            {
                _aonFlg = value;
            }
        }

        public string IOCFlg
        {
            get
            {
                return _iocFlg;
            }

            set
            {
                _iocFlg = value;
            }
        }

        public string GTCFlg
        {
            get
            {
                return _gtcFlg;
            }

            set
            {
                _gtcFlg = value;
            }
        }

        public string DayFlg
        {
            get
            {
                return _dayFlg;
            }

            set
            {
                _dayFlg = value;
            }
        }

        public string StopLossFlg
        {
            get
            {
                return _stopLossFlg;
            }

            set
            {
                _stopLossFlg = value;
            }
        }

        public string MITFlg
        {
            get
            {
                return _mitFlg;
            }

            set
            {
                _mitFlg = value;
            }
        }

        /// <summary>
        /// GoodTillDays is an Int16, so it accepts values only up to 32,767. The constructor sets
        /// it to 0.
        /// </summary>
        public Int16 GoodTillDays
        {
            get
            {
                return _goodTillDays;
            }

            set
            {
                _goodTillDays = value;
            }
        }

        public string ParticipantType
        {
            get
            {
                return _participantType;
            }

            set
            {
                _participantType = value;
            }
        }

        public string ParticipantCode
        {
            get
            {
                return _participantCode;
            }

            set
            {
                _participantCode = value;
            }
        }

        /// <summary>
        /// SourceFlg reads back exactly the char that was last assigned.
        /// </summary>
        public char SourceFlg
        {
            get
            {
                return _sourceFlg;
            }

            set
            {
                _sourceFlg = value;
            }
        }

        public string BuyBackFlg
        {
            get
            {
                return _buyBackFlg;
            }

            set
            {
                _buyBackFlg = value;
            }
        }

        public string CarryFwdFlg
        {
            get
            {
                return _carryFwdFlg;
            }

            set
            {
                _carryFwdFlg = value;
            }
        }

        public string GiveUpFlg
        {
            get
            {
                return _giveUpFlg;
            }

            set
            {
                _giveUpFlg = value;
            }
        }

        public string D2C1Flg
        {
            get
            {
                return _d2c1Flg;
            }

            set
            {
                _d2c1Flg = value;
            }
        }

        public string DQFlg
        {
            get
            {
                return _dqFlg;
            }

            set
            {
                _dqFlg = value;
            }
        }

        public string MKTFlg
        {
            get
            {
                return _mktFlg;
            }

            set
            {
                _mktFlg = value;
            }
        }

        public string RetailFiFlg
        {
            get
            {
                return _retailFiFlg;
            }

            set
            {
                _retailFiFlg = value;
            }
        }

        public double InternalRefID
        {
            get
            {
                return _internalRefID;
            }

            set
            {
                _internalRefID = value;
            }
        }

        public string Reserved
        {
            get
            {
                return _reserved;
            }

            set
            {
                _reserved = value;
            }
        }

        /// <summary>
        /// BasketOrdNo is set to 0 by the constructor.
        /// </summary>
        public double BasketOrdNo
        {
            get
            {
                return _basketOrdNo;
            }

            set
            {
                _basketOrdNo = value;
            }
        }

        public char ProdID
        {
            get
            {
                return _prodID;
            }

            set
            {
                _prodID = value;
            }
        }

        public char OrdSessType
        {
            get
            {
                return _ordSessType;
            }

            set
            {
                _ordSessType = value;
            }
        }

        public char SecSeriesInd
        {
            get
            {
                return _secSeriesInd;
            }

            set
            {
                _secSeriesInd = value;
            }
        }

        /// <summary>
        /// AuctionNo is set to 0 by the constructor and changes only when a caller assigns it.
        /// </summary>
        public int AuctionNo
        {
            get
            {
                return _auctionNo;
            }

            set
            {
                _auctionNo = value;
            }
        }

        public char HandleInst
        {
            get
            {
                return _handleInst;
            }

            set
            {
                _handleInst = value;
            }
        }

        /// <summary>
        /// Setting MProtPctg does not switch IsMProtEnabled on. The two are independent.
        /// </summary>
        public Int16 MProtPctg
        {
            get
            {
                return _mprotPctg;
            }

            set
            {
                _mprotPctg = value;
            }
        }

        public Int16 CAClientType
        {
            get
            {
                return _caClientType;
            }

            set
            {
                _caClientType = value;
            }
        }

        public Int16 SettType
        {
            get
            {
                return _settType;
            }

            set
            {
                _settType = value;
            }
        }

        public char DrvFlag
        {
            get
            {
                return _drvFlag;
            }

            set
            {
                _drvFlag = value;
            }
        }

        public string Instrument
        {
            get
            {
                return _instrument;
            }

            set
            {
                _instrument = value;
            }
        }

        public char InstrID
        {
            get
            {
                return _instrID;
            }

            set
            {
                _instrID = value;
            }
        }

        public string Symbol
        {
            get
            {
                return _symbol;
            }

            set
            {
                _symbol = value;
            }
        }

        public string Series
        {
            get
            {
                return _series;
            }

            set
            {
                _series = value;
            }
        }

        public string ExpDt
        {
            get
            {
                return _expDt;
            }

            set
            {
                _expDt = value;
            }
        }

        public string ExpDt2
        {
            get
            {
                return _expDt2;
            }

            set
            {
                _expDt2 = value;
            }
        }

        /// <summary>
        /// StrikePrice and StrikePrice2 are plain doubles that start at 0.
        /// </summary>
        public double StrikePrice
        {
            get
            {
                return _strikePrice;
            }

            set
            {
                _strikePrice = value;
            }
        }

        public double StrikePrice2
        {
            get
            {
                return _strikePrice2;
            }

            set
            {
                _strikePrice2 = value;
            }
        }

        public string OptType
        {
            get
            {
                return _optType;
            }

            set
            {
                _optType = value;
            }
        }

        public string OptType2
        {
            get
            {
                return _optType2;
            }

            set
            {
                _optType2 = value;
            }
        }

        public bool IsMProtEnabled
        {
            get
            {
                return _isMProtEnabled;
            }

            set
            {
                _isMProtEnabled = value;
            }
        }

        public double Mprot
        {
            get
            {
                return _mprot;
            }

            set
            {
                _mprot = value;
            }
        }

        public string OrdType
        {
            get
            {
                return _ordType;
            }

            set
            {
                _ordType = value;
            }
        }

        /// <summary>
        /// ExchClientID is stored apart from ClientID and CustID.
        /// </summary>
        public string ExchClientID
        {
            get
            {
                return _exchClientID;
            }

            set
            {
                _exchClientID = value;
            }
        }

        public string Product
        {
            get
            {
                return _product;
            }

            set
            {
                _product = value;
            }
        }

        public long OINo
        {
            get
            {
                return _oiNo;
            }

            set
            {
                _oiNo = value;
            }
        }

        public string Remarks
        {
            get
            {
                return _remarks;
            }

            set
            {
                _remarks = value;
            }
        }

        /// <summary>
        /// Retain reads false until a caller sets it.
        /// </summary>
        public bool Retain
        {
            get
            {
                return _retain;
            }

            set
            {
                _retain = value;
            }
        }

        public bool BuyBackOrder
        {
            get
            {
                return _buyBackOrder;
            }

            set
            {
                _buyBackOrder = value;
            }
        }

        public string Session
        {
            get
            {
                return _session;
            }

            set
            {
                _session = value;
            }
        }

        public string Segment
        {
            get
            {
                return _segment;
            }

            set
            {
                _segment = value;
            }
        }

        public string CBrokerCode
        {
            get
            {
                return _cbrokerCode;
            }

            set
            {
                _cbrokerCode = value;
            }
        }

        public string OrderTime
        {
            get
            {
                return _orderTime;
            }

            set
            {
                _orderTime = value;
            }
        }

        public string BseSettler
        {
            get
            {
                return _bseSettler;
            }

            set
            {
                _bseSettler = value;
            }
        }

        public string NseSettler
        {
            get
            {
                return _nseSettler;
            }

            set
            {
                _nseSettler = value;
            }
        }

        public string Terms
        {
            get
            {
                return _terms;
            }

            set
            {
                _terms = value;
            }
        }

        /// <summary>
        /// MFQty is unrelated in storage to MinFillQty.
        /// </summary>
        public int MFQty
        {
            get
            {
                return _mfQty;
            }

            set
            {
                _mfQty = value;
            }
        }

        public bool IsBulkOrderEntry
        {
            get
            {
                return _isBulkOrderEntry;
            }

            set
            {
                _isBulkOrderEntry = value;
            }
        }

        public bool IsBulkPFEntry
        {
            get
            {
                return _isBulkPFEntry;
            }

            set
            {
                _isBulkPFEntry = value;
            }
        }
        #endregion

        #region BO/CO Orders

        public Int16 ATOrderType
        {
            get
            {
                return _ATOrderType;
            }

            set
            {
                _ATOrderType = value;
            }
        }

        public double Leg2Price
        {
            get
            {
                return _leg2Price;
            }

            set
            {
                _leg2Price = value;
            }
        }

        public double TrailPrice
        {
            get
            {
                return _trailPrice;
            }

            set
            {
                _trailPrice = value;
            }
        }

        public double TrailAmt
        {
            get
            {
                return _trailAmt;
            }

            set
            {
                _trailAmt = value;
            }
        }

        public double BookProfit
        {
            get
            {
                return _bookProfit;
            }

            set
            {
                _bookProfit = value;
            }
        }

        /// <summary>
        /// TrailingOrderMode defaults to Add, the zero value of EnumOrderMode.
        /// </summary>
        public EnumOrderMode TrailingOrderMode
        {
            get
            {
                return _trailingOrderMode;
            }

            set
            {
                _trailingOrderMode = value;
            }
        }

        public double TrailingOrderRefID
        {
            get
            {
                return _TrailingOrderRefID;
            }

            set
            {
                _TrailingOrderRefID = value;
            }
        }

        public char TrlAtMktFlag
        {
            get
            {
                return _TrlAtMktFlag;
            }

            set
            {
                _TrlAtMktFlag = value;
            }
        }
        #endregion

        #region Symbol/Internet/CRM
        public string basketType
        {
            get
            {
                return _basketType;
            }

            set
            {
                _basketType = value;
            }
        }

        public char sorIndicator
        {
            get
            {
                return _sorIndicator;
            }

            set
            {
                _sorIndicator = value;
            }
        }

        public string squareOffType
        {
            get
            {
                return _squareOffType;
            }

            set
            {
                _squareOffType = value;
            }
        }

        public int sorRefId
        {
            get
            {
                return _sorRefId;
            }

            set
            {
                _sorRefId = value;
            }
        }

        public string subChannel
        {
            get
            {
                return _subChannel;
            }

            set
            {
                _subChannel = value;
            }
        }

        public string userIpAddr
        {
            get
            {
                return _userIpAddr;
            }

            set
            {
                _userIpAddr = value;
            }
        }

        public string extReferenceNo
        {
            get
            {
                return _extReferenceNo;
            }

            set
            {
                _extReferenceNo = value;
            }
        }

        public char feProvider
        {
            get
            {
                return _feProvider;
            }

            set
            {
                _feProvider = value;
            }
        }

        public Int32 handShakingNo
        {
            get
            {
                return _handShakingNo;
            }

            set
            {
                _handShakingNo = value;
            }
        }

        public double eMarginDate
        {
            get
            {
                return _eMarginDate;
            }

            set
            {
                _eMarginDate = value;
            }
        }

        #endregion

        #region Spread/COM Orders
        /// <summary>
        /// The token rows for both legs are excluded from XML output, so they must be set again
        /// after an order is read back from XML.
        /// </summary>
        [XmlIgnore]
        public DataRow TokenID1
        {
            get
            {
                return _tokenID1;
            }

            set
            {
                _tokenID1 = value;
            }
        }

        public char BuySellIndicator1
        {
            get
            {
                return _buySellIndicator1;
            }

            set
            {
                _buySellIndicator1 = value;
            }
        }

        public char UV1
        {
            get
            {
                return _uv1;
            }

            set
            {
                _uv1 = value;
            }
        }

        public char OC1
        {
            get
            {
                return _oc1;
            }

            set
            {
                _oc1 = value;
            }
        }

        public char BuySellIndicator2
        {
            get
            {
                return _buySellIndicator2;
            }

            set
            {
                _buySellIndicator2 = value;
            }
        }

        public char UV2
        {
            get
            {
                return _uv2;
            }

            set
            {
                _uv2 = value;
            }
        }

        public char OC2
        {
            get
            {
                return _oc2;
            }

            set
            {
                _oc2 = value;
            }
        }

        [XmlIgnore]
        public DataRow TokenID2
        {
            get
            {
                return _tokenID2;
            }

            set
            {
                _tokenID2 = value;
            }
        }

        /// <summary>
        /// SpreadFlag returns the raw integer. Callers match it against EnumSpreadFlag values by
        /// casting.
        /// </summary>
        public Int32 SpreadFlag
        {
            get
            {
                return _spreadFlag;
            }

            set
            {
                _spreadFlag = value;
            }
        }

        public Int16 CommOrdType
        {
            get
            {
                return _commOrdType;
            }

            set
            {
                _commOrdType = value;
            }
        }

        public double CommPriceDiff
        {
            get
            {
                return _commPriceDiff;
            }

            set
            {
                _commPriceDiff = value;
            }
        }

        public double CommTotQty
        {
            get
            {
                return _commTotQty;
            }

            set
            {
                _commTotQty = value;
            }
        }

        /// <summary>
        /// CommTransCode is returned as the stored enum value.
        /// </summary>
        public clsConstantsEnums.EnumInternalTranscode CommTransCode
        {
            get
            {
                return _commTransCode;
            }

            set
            {
                _commTransCode = value;
            }
        }

        /// <summary>
        /// MKTFlg1 and MKTFlg2 read '\0' until set.
        /// </summary>
        public char MKTFlg1
        {
            get
            {
                return _mktFlg1;
            }

            set
            {
                _mktFlg1 = value;
            }
        }

        public char MKTFlg2
        {
            get
            {
                return _mktFlg2;
            }

            set
            {
                _mktFlg2 = value;
            }
        }

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Sets a plain day order as the default: all time-in-force and stop-loss flags are "0"
        /// except DayFlg, which is "1"; the flags are strings, so compare them with "0" and "1",
        /// not with bool.
        /// </summary>
        public clsOrderEntry()
        {
            // XmlSerializer runs this constructor before it sets properties from XML, so these
            // defaults survive only for properties that the XML does not contain.
            AONFlg = "0";
            IOCFlg = "0";
            GTCFlg = "0";
            DayFlg = "1";
            StopLossFlg = "0";

            // AuctionNo, GoodTillDays and TrgPrice start at zero, so a new order carries no
            // auction number, no good-till-days count and no trigger price.
            AuctionNo = 0;
            // OrdSessType 'N' and ParticipantType "S" are the defaults every new order carries
            // until they are set otherwise.
            OrdSessType = 'N';
            // ParticipantCode is the string "0", not null, on a new order.
            ParticipantCode = "0";
            GoodTillDays = 0;
            TrgPrice = 0;
            ParticipantType = "S";
            // SerialNo starts at 1 and OrderNo at 0, so a new entry holds no order number.
            SerialNo = 1;
            OrderNo = 0;
            // These are the character '0', not '\0'. Code that tests UV or OC against '0' matches
            // a new order, while the leg fields UV1, OC1, UV2 and OC2 still hold '\0'.
            UV = '0';
            OC = '0';
            // BasketOrdNo starts at 0 on a new order.
            BasketOrdNo = 0;
            // DQFlg starts as "0". The other string flags set nowhere in this constructor, such as
            // MFFlg, MKTFlg, CarryFwdFlg, GiveUpFlg, D2C1Flg and RetailFiFlg, stay null.
            DQFlg = "0";
            // Reserved is four spaces, not empty, so code that reads it as a fixed-width field
            // gets its full length.
            Reserved = "    ";
        }
        #endregion

        #region Function Definations

        /// <summary>
        /// Always returns false, so a caller that checks it never treats the derivative order entry
        /// form as visible.
        /// </summary>
        public bool DrvOEFormVisible()
        {
            // The result uses no field of the order, so it is the same for every instance.
            return false;
        }

        #endregion
    }
}
