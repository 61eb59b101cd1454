/*
 * Declares data carriers for order, blotter, algo, query, payout and SIP data, along with the
 * delegates and one interface that pass them around. Apart from the enum, the interface and the
 * delegates, each type here is a mutable struct with public fields and no logic. Assigning or
 * passing one therefore copies all its fields, and a handler that edits its parameter changes only
 * its own copy. Strings, arrays and byte buffers are reference fields, so a copy shares them with
 * the original. The same identifiers appear as double in some structs (OIB_ID, OINumber) and as
 * string in others (OINo, OMSId), so moving data between structs needs explicit conversion.
 */
using System;
namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Groups an algo blotter row's status, strategy and order numbers. The OI, child and ML
    /// numbers are doubles, which hold whole-number IDs exactly only up to 2^53.
    /// </summary>
    public struct AlgoBlotterSnapShot
    {
        public string Status;
        public int StrategyID;
        public string StrategyName;
        public double OINumber;
        public double ChildOINumber1;
        public double ChildOINumber2;
        public double MLOrderNumber;
        public string Exchange;
        public string Segment;
        /// <summary>
        /// HandleInst is an int here, a string in BULK_ALGO_DATA and a char in OrderSnapshot, so it
        /// must be converted when copied between them.
        /// </summary>
        public int HandleInst;
    }

    /// <summary>
    /// Holds one last traded price per exchange. A field that was never set reads 0, which cannot
    /// be told apart from a real price of zero.
    /// </summary>
    public struct ALGO_LTP_SNAPSHOT
    {
        public double NSELTP;
        public double BSELTP;
    }

    /// <summary>
    /// One audit entry for an order. Quantity and Price are doubles, while TranscationTime and
    /// TriggerPrice are strings, so the trigger price has to be parsed before any arithmetic.
    /// </summary>
    public struct AuditTrialDetail
    {
        public double OINumber;
        public int SerialNumber;
        public int Transcode;
        public string ClordID;
        public string OrderType;
        public string ClientId;
        public string Status;
        public double Quantity;
        public double Price;
        public string Currency;
        public string TranscationTime;
        public string Transcat;
        public string DealingInstrucion;
        public string DealerId;
        public string SalesTraderId;
        public string DSalesTraderId;
        public string TriggerPrice;
        public string SeriesId;
    }

    /// <summary>
    /// Gathers the sizing inputs for bulk algo orders on one blotter row in a single value: the
    /// quantity split by exchange, slice bounds, tick, lot and freeze sizes, and the series for
    /// each exchange.
    /// </summary>
    public struct BULK_ALGO_DATA
    {
        public int BlotterRowNum;
        public double OINum;
        public string ClientId;
        public string HandleInst;
        public string OmsId;
        public string SecurityId;
        public string Instrument;
        public string buysell;
        /// <summary>
        /// OIQty sits beside OIQtyNSE and OIQtyBSE, but nothing here ties them together, so
        /// whatever fills the struct must set each one consistently.
        /// </summary>
        public double OIQty;
        public double OIQtyNSE;
        public double OIQtyBSE;
        /// <summary>
        /// Nothing in the struct checks that MinAlgoOrderQty does not exceed MaxAlgoOrderQty.
        /// </summary>
        public double MaxAlgoOrderQty;
        public double MinAlgoOrderQty;
        public string exch;
        public string OrdType;
        public double LimitPrice;
        public double RefPrice;
        public double TickSize;
        public double MktLot;
        public double FreezeQty;
        public bool GenStatus;
        public string seriesNSE;
        public string seriesBSE;
    }

    /// <summary>
    /// Wraps a single bank code. The struct itself can never be null, but a default value has a
    /// null BankCode.
    /// </summary>
    public struct BankComboDataForTooltip
    {
        public string BankCode;
    }

    /// <summary>
    /// Best bid, best ask and last price for each exchange, stored with the row's OIB_ID. Side and
    /// InstrumentType are strings here, while BlotterDetail keeps Side as a char.
    /// </summary>
    public struct BlotterBestBidAskValues
    {
        public double OIB_ID;
        public string Side;
        public string InstrumentType;
        public double NSEBidPrice;
        public double NSEAskPrice;
        public double BSEBidPrice;
        public double BSEAskPrice;
        public double NSELTP;
        public double BSELTP;
    }

    /// <summary>
    /// Pairs an OI number with a slicing flag. In a default value IsSliced is false.
    /// </summary>
    public struct BlotterCollections
    {
        public double OInumber;
        public bool IsSliced;
    }

    /// <summary>
    /// Carries an outcome (IsSuccessful with ErrorMessage) and a separate flag saying whether
    /// Status needs to be applied. Both flags default to false.
    /// </summary>
    public struct BlotterDFD
    {
        public double OIB_ID;
        public string Status;
        public bool IsSuccessful;
        public bool IsStatusUpateNecessary;
        public string ErrorMessage;
    }

    /// <summary>
    /// The quantity snapshot passed to UpdateOIFromOrders handlers. Because it is a struct, each
    /// handler receives its own copy.
    /// </summary>
    public struct BlotterData
    {
        public double OIB_ID;
        public double Quantity;
        public double PreQuantity;
        public double NseOutQuantity;
        public double BseOutQuantity;
        public double TotalExecutedQuantiy;
        public double AveragePrice;
    }

    /// <summary>
    /// Values for a row tooltip. The field here is spelled status in lower case, unlike Status
    /// elsewhere, and C# names are case-sensitive, so any code that maps fields by name must match
    /// this spelling exactly.
    /// </summary>
    public struct BlotterDataForTooltip
    {
        public double OriginalQuantity;
        public double OutStandingQuantity;
        public double ExecutedQuantity;
        public string status;
        public double AveragePrice;
        public string ClientName;
        public string SecurityName;
        public double NSEBuyPrice;
        public double NSESellPrice;
        public double NSELTP;
        public string DealingInstrucion;
        public double OIB_ID;
    }

    /// <summary>
    /// Full detail of one blotter row, covering identity, instrument, per-exchange quantities, VWAP
    /// and display text. LimitPrice is a string while TriggerPrice and StrikePrice are doubles. The
    /// VWAP dates and times are also strings, so each group needs its own conversion.
    /// </summary>
    public struct BlotterDetail
    {
        public double OIB_ID;
        public string OMS_ID;
        public double Trancode;
        public string Status;
        public int DealerId;
        public string ClientId;
        public string ClientName;
        public string Product;
        /// <summary>
        /// Side holds a single char, and SideText holds its display text. In a default value, Side
        /// is '\0'.
        /// </summary>
        public char Side;
        public string SideText;
        public string SecurityID;
        public string SecurityName;
        public string Instrument;
        public string ExpDate;
        public string OptionType;
        public double StrikePrice;
        public string NSETokenId;
        public string BSETokenId;
        public string MktType;
        public string TokenId;
        public double Quantity;
        public double PreQuantity;
        public string OrderType;
        public string OrderTypeText;
        public string LimitPrice;
        public double TriggerPrice;
        public double NSEBaseVolume;
        public double BSEBaseVolume;
        public double NSEBaseAvgPrice;
        public double BSEBaseAvgPrice;
        public double NSEVwapPrice;
        public double BSEVwapPrice;
        public double AllVwapPrice;
        public string OrderReceiptTime;
        public string DealingInstruction;
        /// <summary>
        /// Outstanding quantity is kept as a total and again for each exchange. Nothing here keeps
        /// NseOutQuantity plus BseOutQuantity equal to OutstandingQuantity.
        /// </summary>
        public double OutstandingQuantity;
        public double NseOutQuantity;
        public double BseOutQuantity;
        public double ExecutedQty;
        public double TotalOutAtExchange;
        public double AveragePrice;
        public double TotalExecutedQuantiy;
        /// <summary>
        /// LotSize is an int while the lot counts are doubles. If a quantity is divided by a
        /// LotSize of 0 in double arithmetic, the result is infinity or NaN rather than an
        /// exception.
        /// </summary>
        public int LotSize;
        public double ExecutedLot;
        public double OriginalLot;
        public double OutStandingLot;
        public string VwapType;
        public string VwapStartDate;
        public string VwapStartTime;
        public string VwapEndTime;
        public string D2; //Discretionary Indicator
        public string CarryForward;
        public string Exchange;
        public string Source;
        public string SourceText;
        public bool UpdateQuantity;
        public bool IsStatusConstant;
        public double NSEStopVolume;
        public double BSEStopVolume;
        public string FixAlgoOI;
    }

    /// <summary>
    /// Repeats the BlotterDetail layout without NSEStopVolume, BSEStopVolume and FixAlgoOI. It adds
    /// SecurityID1, D2C1Flag, retailFIFlag, ClientType, the NSECust, NSEDrvCust, BSECust and
    /// BSEDrvCust codes, discQty, FreezeQty and comboExpiryDate. As a separate type it cannot be
    /// assigned from a BlotterDetail, so fields must be copied one at a time.
    /// </summary>
    public struct BlotterDetailForBulkSlicing
    {
        public double OIB_ID;
        public string OMS_ID;
        public double Trancode;
        public string Status;
        public int DealerId;
        public string ClientId;
        public string ClientName;
        public string Product;
        public char Side;
        public string SideText;
        public string SecurityID;
        public string SecurityID1;
        public string SecurityName;
        public string Instrument;
        public string ExpDate;
        public string OptionType;
        public double StrikePrice;
        public string NSETokenId;
        public string BSETokenId;
        public string MktType;
        public string TokenId;
        public double Quantity;
        public double PreQuantity;
        public string OrderType;
        public string OrderTypeText;
        public string LimitPrice;
        public double TriggerPrice;
        public double NSEBaseVolume;
        public double BSEBaseVolume;
        public double NSEBaseAvgPrice;
        public double BSEBaseAvgPrice;
        public double NSEVwapPrice;
        public double BSEVwapPrice;
        public double AllVwapPrice;
        public string OrderReceiptTime;
        public string DealingInstruction;
        public double OutstandingQuantity;
        public double NseOutQuantity;
        public double BseOutQuantity;
        public double ExecutedQty;
        public double TotalOutAtExchange;
        public double AveragePrice;
        public double TotalExecutedQuantiy;
        public int LotSize;
        public double ExecutedLot;
        public double OriginalLot;
        public double OutStandingLot;
        public string VwapType;
        public string VwapStartDate;
        public string VwapStartTime;
        public string VwapEndTime;
        public string D2; //Discretionary Indicator
        public string CarryForward;
        public string Exchange;
        public string Source;
        public string SourceText;
        public bool UpdateQuantity;
        public bool IsStatusConstant;
        public string D2C1Flag;
        public string retailFIFlag;
        public string ClientType;
        public string NSECust;
        public string NSEDrvCust;
        public string BSECust;
        public string BSEDrvCust;
        /// <summary>
        /// Both quantities default to 0 when left unset.
        /// </summary>
        public double discQty;
        public double FreezeQty;
        public string comboExpiryDate;
    }

    /// <summary>
    /// A quantity-and-status view of one row: original, previous, executed and outstanding amounts,
    /// per-exchange base volumes and the lot size.
    /// </summary>
    public struct BlotterQuantity
    {
        public double OIB_ID;
        public double OriginalQuantity;
        public double PreviousQuantity;
        public double NseOutQuantity;
        public double BseOutQuantity;
        public double ExecutedQuantity;
        public double OutStandingQuantity;
        public string status;
        public int LotSize;
        public double NSEBaseVolume;
        public double BSEBaseVolume;
    }

    /// <summary>
    /// Outstanding quantity and per-exchange volumes for one row, stored under its OIB_ID.
    /// </summary>
    public struct BlotterSliceData
    {
        public double OIB_ID;
        public double OutStandingQuantity;
        public double NseOutQuantity;
        public double BseOutQuantity;
        public double NSEVolume;
        public double BSEVolume;
    }

    /// <summary>
    /// Market depth for each exchange combined with order fields. Buy and sell quantities and
    /// traded volume are int, so they cannot hold more than 2,147,483,647, although Quantity here
    /// is a double.
    /// </summary>
    public struct BlotterSnapShot
    {
        public double OIB_ID;
        public int DealerID;
        public string OIB_CLIENT_ID;
        public string Product;
        public string Source;
        public string SecurityName;
        public string SecurityId;
        public string InstrumentType;
        public string ExpiryDate;

        public double StrikePrice;
        public string OptionType;

        public int NSEBuyQuantity;
        public double NSEBuyPrice;
        public double NSESellPrice;

        public int NSESellQuantity;
        public double NSELTP;
        public int NSEVolumeTraded;

        public int BSEBuyQuantity;
        public double BSEBuyPrice;
        public double BSESellPrice;
        public int BSESellQuantity;
        public double BSELTP;
        public int BSEVolumeTraded;

        public string OIB_PRODUCT;
        public string OIB_DEALING_INSTRUCTION;
        public string MktType;
        public string Exchange;
        public double Quantity;
        public double Price;
        public string OIType;
        public string OrderReceiptTime;
        public string VwapType;
        public string CarryForward;
        public string Side;
        public string Status;
        public string Token;
        public string ClordId;
        public string OrderType;
        /// <summary>
        /// D2 is an int here but a string in BlotterDetail, so it must be converted when moving
        /// between the two.
        /// </summary>
        public int D2;
        public double TriggerPrice;
        public double AvgTradedPrice;
        public string FixAlgoStatus;
    }

    /// <summary>
    /// Update instructions for one blotter row, and the parameter type of PickFromQ. In a default
    /// value every bool flag is false, including IsStatusUpdatedReq, SkipStatusUpdate, SetStatus,
    /// DeleteRow, IsSecurityChanged, AddToVwapCollection, UpdateQuantity and
    /// IsRaiseRejectRequestreq.
    /// </summary>
    public struct BlotterUpdatedDetails
    {
        public double OIB_ID;
        public int SerialNumber; // used during Reject Request
        public string OMS_ID;
        public string ClientId;
        public int DealerId;
        public int D2; //Discretionary Indicator
        public string Status;
        public bool IsStatusUpdatedReq;
        public bool SkipStatusUpdate;
        public bool SetStatus;
        public bool DeleteRow;
        /// <summary>
        /// In a default value CTcode holds the enum value 0, whether or not a member has that
        /// value.
        /// </summary>
        public clsConstantsEnums.EnumInternalTranscode CTcode;
        public string HandleInstruction;
        public string SpreadIndicator;
        public string SecurityID;
        public bool IsSecurityChanged;
        public bool AddToVwapCollection;
        public double NSEBaseVolume;
        public double BSEBaseVolume;
        public double NSEBaseAvgPrice;
        public double BSEBaseAvgPrice;
        public bool UpdateQuantity;
        public double Quantity;
        public string OrderType;
        public bool IsRaiseRejectRequestreq;
    }

    /// <summary>
    /// Text-style and visibility flags paired with a row number. Every flag starts false.
    /// </summary>
    public struct Blottersettings
    {
        public int OIB_ROWNO;
        public bool OIB_BOLD;
        public bool OIB_ITALIC;
        public bool OIB_UNDERLINE;
        public bool OIB_STRIKEOUT;
        public bool OIB_HIDE;
    }

    /// <summary>
    /// Query filters, all strings except orderTypeFilter, which is an int defaulting to 0.
    /// OrdersQuerySnapShot declares the same fields in the same order, but the two are distinct
    /// types and cannot be assigned to one another.
    /// </summary>
    public struct ClientQueryDetails
    {
        public string Exch;
        public string Segment;
        public string Instrument;
        public string Book;
        public string symbol;
        public string expiryDate;
        public string Opt;
        public string clientType;
        public string bookId;
        public string ProductId;
        public string OMSId;
        public string OrderStatus;
        public string IntRefId;
        public string StrPrice;
        public string ClientId;
        public string OnOffMktStatus;
        public int orderTypeFilter;
    }

    /// <summary>
    /// The spread variant of the query filters. It has two expiry dates, SpreadType and procli, and
    /// it has no OnOffMktStatus or orderTypeFilter.
    /// </summary>
    public struct ClientSpreadQueryDetails
    {
        public string Exch;
        public string Segment;
        public string Instrument;
        public string Book;
        public string SpreadType;
        public string symbol;
        public string expiryDate1;
        public string expiryDate2;
        public string Opt;
        public string clientType;
        public string bookId;
        public string ProductId;
        public string OMSId;
        public string OrderStatus;
        public string IntRefId;
        public string StrPrice;
        public string ClientId;
        public string procli;
    }

    /// <summary>
    /// Every field is a string, including StrikePrice and Quatity. A null or non-numeric value
    /// therefore surfaces only when a receiver parses it.
    /// </summary>
    public struct CurrConverterOISnapShot
    {
        public string MkType;
        public string ExchId;
        public string BuySell;
        public string Instrument;
        public string SecId;
        public string StrikePrice;
        public string OptType;
        public string Quatity;
        public string OIExpDate1;
        public string OIExpDate2;
    }

    /// <summary>
    /// Each upper-case member is an alias, so FUNDAMENTAL equals FundamentalCalls (0) and TECHNICAL
    /// equals TechnicalCalls (1). Because each value has two names, ToString may return either one,
    /// and Enum.GetNames lists four names for only two values.
    /// </summary>
    public enum ResearchCallType
    {
        FundamentalCalls, TechnicalCalls,
        FUNDAMENTAL = FundamentalCalls,
        TECHNICAL = TechnicalCalls,
    }

    /// <summary>
    /// Handlers receive BlotterUpdatedDetails by value, so changes a handler makes to its parameter
    /// do not reach the caller.
    /// </summary>
    public delegate void PickFromQ(BlotterUpdatedDetails blotterUpdatedDetail);

    /// <summary>
    /// Holds instrument identity for a graph as strings only, including StrikePrice.
    /// </summary>
    public struct GraphSnapShot
    {
        public string SecurityName;
        public string ScripName;
        public string InstrumentType;
        public string ExpiryDate;
        public string StrikePrice;
        public string OptionType;
        public string ExchID;
        public string SecurityID;
        public string Side;
    }

    /// <summary>
    /// Contract for an order: Validate returns a pass or fail result, and SendOrderRequest returns
    /// the request as a byte array. The interface does not force Validate to run before
    /// SendOrderRequest, so callers choose the order.
    /// </summary>
    public interface IOrders
    {
        bool Validate();
        byte[] SendOrderRequest();
    }

    /// <summary>
    /// One log record. FileName is an enum value, not a path. Ex holds the exception object itself,
    /// so the record keeps that exception alive for as long as the record is held.
    /// </summary>
    public struct LogStructure
    {
        public string MethodName;
        public clsConstantsEnums.EnumLogFOR FileName;
        public clsConstantsEnums.EnumAlgoType AlgoType;
        public clsConstantsEnums.EnumAlgoMessageType AlgoMessgeType;
        public string Source;
        public string Message;
        public System.Exception Ex;
        public string RequestString;
        public clsConstantsEnums.EnumCriticality Criticality;
        public clsConstantsEnums.EnumRespOutputColor RespColor;
        public string ActionToBeTaken;
        public clsConstantsEnums.EnumRequestType RequestType;
    }

    /// <summary>
    /// Holds the previous and new quantity and price for each exchange side by side. For example,
    /// NseQuantityPrevious 100 and NseQuantity 150 show a change of 50.
    /// </summary>
    public struct ManualFills
    {
        public double OIB_ID;
        public double NseQuantityPrevious;
        public double BseQuantityPrevious;
        public double NsePricePrevious;
        public double BsePricePrevious;
        public double NseQuantity;
        public double BseQuantity;
        public double NsePrice;
        public double BsePrice;
        public string Exchange;
        public string Instrument;
    }

    /// <summary>
    /// Every field is a string, including cumQty and both VWAP values, so any numeric use needs
    /// parsing.
    /// </summary>
    public struct MBPSnapshot
    {
        public string cumQty;
        public string VWAP;//fetch
        public string VWAP1;//fetch
        public string exchID;
        public string security;
        public string clientId;
        public string internalRefId;
        public string instrument;
        public string mktTyp;
        public string proCli;
        public string orderTyp;
        public string expDt1;
        public string expDt2;
        public string optTyp;
        public string strikePrc;
        public string side;
    }

    /// <summary>
    /// Two OI numbers, two child OI numbers and a multi-leg order number stored as doubles, with
    /// quantity, algo strategy, parameter and message.
    /// </summary>
    public struct MultiLegSnapShot
    {
        public string AlgoStrategy;
        public double OINo1;
        public double OINo2;
        public double ChildOINo1;
        public double ChildOINo2;
        public double MLOrderNo;
        public double Qty;
        public string Parameter;
        public string Message;
    }

    /// <summary>
    /// Every field is a string, including Qty, Price and Amt.
    /// </summary>
    public struct OfferOrderSnapShot
    {
        public string CompanyName;
        public string OfferType;
        public string OfferStatus;
        public string ClientId;
        public string DpId;
        public string DpAcc;
        public string DpDetails;
        public string Sett;
        public string Qty;
        public string Price;
        public string Amt;
        public string FaciCode;
        public string Remarks;
        public string ExchNum;
        public string IntOrdNo;
        public string Serial;
        public string SecurityId;
        public string PayIn;
    }

    /// <summary>
    /// Numeric limits are typed: MinShares and Lot are int (Int32 is the same type) and the amounts
    /// and prices are double. Dates, times and allowance fields are strings. Nothing here checks
    /// that MinAmt does not exceed MaxAmt.
    /// </summary>
    public struct OfferPlaceRequestParams
    {
        public int MinShares;
        public string StartDate;
        public string EndDate;
        public double MinAmt;
        public double MaxAmt;
        public double FloorPrice;
        public Int32 Lot;
        public double Tick;
        public string CutOffTime;
        public string LastCutOffTime;
        public string offerType;
        public string IssueType;
        public string UpperQtyModify;
        public string LowerQtyModify;
        public string CancelledAllowed;
        public string NriAllowed;
        public string Status;
        public string LastDayModAllowed;
        public string LastDayCanAllowed;
        public string SettlementDate;
        public string UpperPriceModify;
        public string LowerPriceModify;
        public string RecordDate;
    }

    /// <summary>
    /// Order entry values. Its fields from buySell through settType match SnapQuoteSnapshot in name
    /// and order, and the fields from OrderNo onward are typed numbers and chars rather than
    /// strings.
    /// </summary>
    public struct OrderSnapshot
    {
        public string buySell;
        public string exch;
        public string book;
        public string oc;
        public string uv;
        public string instrument;
        public string securityId;
        public string symbol;
        public string expDt;
        public string strPrice;
        public string opt;
        public string quantity;
        public string DQQty;
        public string DQQtyRem;
        public string price;
        public string price1;
        public string mProt;
        public string trgPrice;
        public string ordType;
        public string proCli;
        public string clientId;
        public string product;
        public string custId;
        public string mktType;
        public string remark;
        public string OINo;
        /// <summary>
        /// A default value leaves HandleInst as '\0'.
        /// </summary>
        public char HandleInst;
        public string allQuantity;
        public string productID;
        public bool isblockDeal;
        public string side;
        public string settType;

        public string GdTDt; //In dd-MMM-000 Format
        public string session; //In HH:mm:ss Format

        public string SourceFlg;

        //These fields will get populates with srcSRcNormalOrder
        public double OrderNo;
        /// <summary>
        /// SerialNo and ATOrderType are short, so their largest value is 32,767.
        /// </summary>
        public short SerialNo;
        public double Leg2Price;

        public double TrailPrice;
        public double TrailAmt;
        public double BookProfit;
        public short ATOrderType;
        public double TrailingOrderRefID;
        /// <summary>
        /// A default value leaves TrlAtMktFlag as '\0'.
        /// </summary>
        public char TrlAtMktFlag;
    }

    public struct OrdersQuerySnapShot
    {
        public string Exch;
        public string Segment;
        public string Instrument;
        public string Book;
        public string symbol;
        public string expiryDate;
        public string Opt;
        public string clientType;
        public string bookId;
        public string ProductId;
        public string OMSId;
        public string OrderStatus;
        public string IntRefId;
        public string StrPrice;
        public string ClientId;
        public string OnOffMktStatus;
        public int orderTypeFilter;
    }

    /// <summary>
    /// Amount, data and code are all kept as strings.
    /// </summary>
    public struct PayoutAmount
    {
        public string amount;
        public string data;
        public string code;
    }

    public struct PayoutBook
    {
        public string dateTime;
        public string entityId;
        public string channel;
        public string userId;
        public string amountReq;
        public string totalAmt;
        public string status;
        public string message;
    }

    /// <summary>
    /// bookData is null in a default value, and iterating a null array throws
    /// NullReferenceException, so readers need to check it first.
    /// </summary>
    public struct PayoutBookMaster
    {
        public PayoutBook[] bookData;
        public string code;
    }

    /// <summary>
    /// OMSId and requestOrderNo are doubles here, although OMSId is a string in the query structs.
    /// </summary>
    public struct PendingOrdersSnapShot
    {
        public clsConstantsEnums.EnumInternalTranscode lnQryTcode;
        public string Exch;
        public string Book;
        public string ClientId;
        public string Segment;
        public string Product;
        public string ordstatus;
        public string OnOffMktStatus;
        public double OMSId;
        public string exchseg;
        public double requestOrderNo;
        public string Instrument;
        public int orderTypeFilter;
    }

    /// <summary>
    /// Every trade field, including Quantity, Price and the trade numbers, is a string.
    /// </summary>
    public struct PreviousTradesSnapShot
    {
        public string ClientId;
        public string Exch;
        public string Symbol;
        public string Instr;
        public string ExpDate;
        public string StrikePrice;
        public string OptType;
        public string OC;
        public string UV;
        public string MktType;
        public string Quantity;
        public string Price;
        public string Book;
        public string TrdNo;
        public string ExchOrdNo;
        public string Settler;
        public string ClientType;
        public string TrdProductId;
        public string TrdSerialNo;
        public string BuySellInd;
        public string ProCli;
    }

    /// <summary>
    /// Query filters as strings, including OINo.
    /// </summary>
    public struct QuerySnapShot
    {
        public string Exch;
        public string Segment;
        public string instrument;
        public string book;
        public string symbol;
        public string status;
        public string proCli;
        public string clientId;
        public string bookId;
        public string Productid;
        public string OrderStatus;
        public string omsNonOms;
        public string OINo;
    }

    /// <summary>
    /// Contains every field of SIPParameters and adds template, step-up, security, default date,
    /// amount, minimum amount, exchange, minimum tenure and LTP fields. Because it is a separate
    /// type, values must be copied field by field.
    /// </summary>
    public struct QuickSIPParameters
    {
        public string TemplateName;
        public string BasketName;
        public double BasketRefID;
        public string FacilitatorCode;
        public string SIPType;
        public string OrderType;
        public string ProductId;
        public string SettType;
        public string StartDate;
        public string EndDate;
        public string NextDate;
        public string CreatedDate;
        public string Frequency;
        public int Period;
        public double UpperCap;
        public string Status;
        public string ClientId;
        /// <summary>
        /// When the struct is copied, the copy shares this array, so an element changed through one
        /// copy is visible through the other.
        /// </summary>
        public LTPValues[] ltpValues;
        public int SteupUp;
        public string SecurityId;
        public int DefaultDate;
        public double Amount;
        public double MinimumAmount;
        public string Exchange;
        public int MinimumTenure;
        public double LTP;
    }

    public struct SIPParameters
    {
        public string BasketName;
        public double BasketRefID;
        public string FacilitatorCode;
        public string SIPType;
        public string OrderType;
        public string ProductId;
        public string SettType;
        public string StartDate;
        public string EndDate;
        public string NextDate;
        public string CreatedDate;
        public string Frequency;
        public int Period;
        public double UpperCap;
        public string Status;
        public string ClientId;
        public LTPValues[] ltpValues;
    }

    /// <summary>
    /// One priced line of a SIP basket. LTP and QtyValue are doubles, while RefCount and Action are
    /// strings.
    /// </summary>
    public struct LTPValues
    {
        public string RefCount;
        public string Exchange;
        public string Security;
        public double LTP;
        public string Action;
        public double QtyValue;
    }

    public struct SnapQuoteSnapshot
    {
        public string buySell;
        public string exch;
        public string book;
        public string oc;
        public string uv;
        public string instrument;
        public string securityId;
        public string symbol;
        public string expDt;
        public string strPrice;
        public string opt;
        public string quantity;
        public string DQQty;
        public string DQQtyRem;
        public string price;
        public string price1;
        public string mProt;
        public string trgPrice;
        public string ordType;
        public string proCli;
        public string clientId;
        public string product;
        public string custId;
        public string mktType;
        public string remark;
        public string OINo;
        public char HandleInst;
        public string allQuantity;
        public string productID;
        public bool isblockDeal;
        public string side;
        public string settType;
    }

    /// <summary>
    /// Pairs an internal transcode with the received bytes and a segment char. Copying the struct
    /// copies the array reference, not the bytes, so both copies see the same buffer.
    /// </summary>
    public struct SysMsgEntry
    {
        public clsConstantsEnums.EnumInternalTranscode transcode;
        public byte[] pbyteReceived;
        public char Segment;
    }

    /// <summary>
    /// Two flags, both false in a default value.
    /// </summary>
    public struct TrackPopulation
    {
        public bool isPopulated;
        public bool isFiltered;
    }

    // Delegates
    public delegate void UpdateCoverOpenPosition(clsConstantsEnums.AutoRefreshParameters autoRef);

    /// <summary>
    /// Same pairing as SysMsgEntry but without Segment. Its byte array is likewise shared between
    /// copies.
    /// </summary>
    public struct dbEntry
    {
        public clsConstantsEnums.EnumInternalTranscode transcode;
        public byte[] pbyteReceived;
    }

    /// <summary>
    /// Handlers receive BlotterData by value.
    /// </summary>
    public delegate void UpdateOIFromOrders(BlotterData oiData);

    /// <summary>
    /// UpdateOpenPosition, UpdateCoverOpenPosition and UpdateSelOrders share one signature but are
    /// distinct delegate types, so an instance of one cannot be assigned to a variable of another.
    /// </summary>
    public delegate void UpdateOpenPosition(clsConstantsEnums.AutoRefreshParameters autoRef);

    public delegate void UpdateOrders();

    public delegate void UpdateSelOrders(clsConstantsEnums.AutoRefreshParameters autoRef);

    public delegate void UploadFile();

    /// <summary>
    /// RejectReq is passed by value, so a handler's changes stay local to it.
    /// </summary>
    public delegate void RejectRequest(RejectReq RejectRequest);

    public delegate void SendAcceptRejectRequest(AcceptRejectRequest AccRejReq);

    /// <summary>
    /// Reject outcome for one request, identified by SerialNumber and OINumber. isAccepted defaults
    /// to false.
    /// </summary>
    public struct RejectReq
    {
        public bool isAccepted;
        public int SerialNumber;
        public double OINumber;
    }

    /// <summary>
    /// Accept or reject outcome with a status string. isAccepted defaults to false.
    /// </summary>
    public struct AcceptRejectRequest
    {
        public bool isAccepted;
        public string Status;
    }
}
