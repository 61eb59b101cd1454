/*
 * Holds the filter settings and result tables for client order, trade and net-position queries,
 * and builds SQL text from them. Callers set properties such as BookType, Instrument, OptType,
 * ExpDt, FromTime, ToTime, OMSType and InternalRefID, then call the part-query methods. Those
 * methods append WHERE fragments to private StringBuilder fields that the instance keeps between
 * calls. The constructor chosen by query kind decides which buy/sell DataTables and default views
 * it creates. Lookup methods paste their arguments into SQL text, passing most string values
 * through SqlQuote. They hand that text to the shared clsBALCommon database object and return its
 * DataTable or store its scalar count.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Summary description for clsClientQueries.
    /// </summary>
    public partial class clsClientQueries
    {
        #region Variable Declaration
        /// <summary>
        /// These are backing fields for the plain get/set properties below. No setter checks or
        /// converts its value, so the query methods see whatever the caller stored, including null.
        /// </summary>
        private string _algoNonalgo;
        private int _transcode;
        private string _securityID;
        private string _clientID;
        private string _bookType;
        private string _bookID;
        private string _omsType;
        private string _fromTime;
        private string _toTime;
        private string _errMsg;
        private string _exchange;
        private string _proCli;
        /// <summary>
        /// _internalRefID is a double and is written into SQL with ToString, so a whole value such
        /// as 1234 appears as 1234 in the fragment built by getOIRefId.
        /// </summary>
        private double _internalRefID;
        /// <summary>
        /// _prodID and _instrID are single chars, so an unset one holds '\0'.
        /// </summary>
        private char _prodID;
        private string _instrument;
        private char _instrID;
        private string _symbol;
        private string _expDt;
        private double _strikePrice;
        private string _optType;
        private string _product;
        private string _segment;
        private string _clientStatus;
        /// <summary>
        /// Backing field for the OrderNumberPending property.
        /// </summary>
        private string OrderNumber;

        /// <summary>
        /// This query kind is stored only through the OrderStatus property. It is separate from the
        /// kind passed to the constructor, which the constructor does not keep.
        /// </summary>
        private clsConstantsEnums.EnumQueries _orderStatus;
        private string _savedOrderStatus;
        private string _orderStatusNetPos;

        //ADO Objects
        private DataTable _dtQryData;
        /// <summary>
        /// Each DataTable here is paired with a DataView. The constructor assigns the view as its
        /// table's DefaultView, so a filter or sort set on the view acts on that table's rows.
        /// </summary>
        private DataView _qryView;
        private string _buysellInd;
        private DataTable _dtBuyPendOrd;
        private DataView _dvBuyPendOrd;
        private DataTable _dtBuyActivityLog;
        /// <summary>
        /// _dvBuyActivityLog is public, unlike its siblings, so it can be read or replaced directly
        /// as well as through BuyActivityLog.
        /// </summary>
        public DataView _dvBuyActivityLog;
        private DataTable _dtSellActivityLog;
        private DataView _dvSellActivityLog;
        private DataTable _dtSellPendOrd;
        private DataView _dvSellPendOrd;
        private DataTable _dtBuyPendTrade;
        private DataTable _dtSellPendTrade;
        private DataView _dvBuyPendTrade;
        private DataView _dvSellPendTrade;
        private DataTable _dtNetPosition;
        private DataView _dvNetPosition;
        /// <summary>
        /// Sort expressions are held for the buy and sell sides and are read and written through
        /// sortlist and sortlistSell.
        /// </summary>
        string _sortlist;
        string _sortlistSell;
        private int _orderTypeFilter;
        /// <summary>
        /// Public running totals for quantities, values and pending-order VWAPs; each starts at
        /// zero on a new instance.
        /// </summary>
        public long TotGrossQty = 0, TotNetQuantity = 0, TotBuyQty = 0;
        public double TotGrossValue = 0, TotNetValue = 0, TotBuyVal = 0;
        public double TotPendingBuyVWAP = 0, TotPendingSellVWAP = 0;
        public long TotBuyQtyPendingOrders = 0;
        public double TotBuyValPendingOrders = 0;
        public long TotSellQtyPendingOrders = 0;
        public double TotSellValPendingOrders = 0;
        public long TotSellQty = 0;
        public double TotSellVal = 0;
        private string QrydrvPosition;
        /// <summary>
        /// getCountQuery writes these per-segment row counts. A count keeps its earlier value
        /// whenever its scalar query returns null.
        /// </summary>
        private int count_equ_records;
        private int count_drv_records;
        private int count_cdx_records;
        private int count_cmd_records;
        /// <summary>
        /// Column names for pending-order tables. Several share their text with the net-position
        /// names below; for example, colPendORD_EXCH_ID and colNetORD_EXCH_ID are both ORD_EXCH_ID,
        /// so either constant selects the same column.
        /// </summary>
        public const string colPendORD_EXCH_ID = "ORD_EXCH_ID";
        public const string colPendORD_CLIENT_ID = "ORD_CLIENT_ID";
        public const string colPendORD_productid = "ORD_PRODUCTID";
        public const string colPendORD_sem_smst_security_id = "ORD_SEM_SMST_SECURITY_ID";
        public const string colPendORD_INSTRUMENT = "INSTRUMENT";
        public const string colPendORD_SYMBOL = "SYMBOL";
        public const string colPendORD_OPTION_TYPE = "OPTION_TYPE";
        public const string colPendORD_EXPIRY_DATE = "EXPIRY_DATE";
        public const string colPendORD_STRIKE_PRICE = "STRIKE_PRICE";
        public const string colPendORD_BTM_BOOK_TYPE = "ORD_BTM_BOOK_TYPE";
        public const string colPendORD_QTY_ORIGINAL = "ORD_QTY_ORIGINAL";
        public const string colPendORD_QTY_REMAINING = "ORD_QTY_REMAINING";
        public const string colPendORD_ORDER_PRICE = "ORD_ORDER_PRICE";
        public const string colPendORD_TRIGGER_PRICE = "ORD_TRIGGER_PRICE";
        public const string colPendORD_REMARKS = "ORD_REMARKS";
        public const string colPendORD_QTY_DISC_REMAINING = "ORD_QTY_DISC_REMAINING";
        public const string colPendORD_ORDER_TIME = "ORD_ORDER_TIME";
        public const string colPendORD_INTERNALREFID = "ORD_INTERNALREFID";
        public const string colPendORD_ORDER_NO = "ORD_ORDER_NO";
        public const string colPendORD_STATUS = "ORD_STATUS";
        public const string colPendORD_SERIAL_NO = "ORD_SERIAL_NO";
        public const string colPendORD_QTY_DISC = "ORD_QTY_DISC";
        public const string colPendORD_MULTI_FACTOR = "MULTIPLIER_FACTOR";
        public const string colPendORD_OPEN_CLOSE = "ORD_OPEN_CLOSE";
        public const string colPendORD_COVER_UNCOVER = "ORD_COVER_UNCOVER";
        public const string colPendORD_MKT_FLG = "ORD_MKT_FLG";
        public const string colPendORD_GTC_FLG = "ORD_GTC_FLG";
        public const string colPendORD_ACC_CODE = "ORD_ACC_CODE";
        public const string colPendORD_CLIENT_SETTLEMENT_TYPE = "ORD_CLIENT_SETTLEMENT_TYPE";
        public const string colPendEXCH_ORD_ORDER_NO = "EXCH_ORD_ORDER_NO";
        public const string colPendORD_ALGO_FLAG = "ORD_ALGO_FLAG";
        public const string colPendORD_LAST_UPDT_TIME = "LAST_UPDT_TIME";
        public const string colPendORD_ORDERTYPE_COL = "ORD_ORDERTYPE_COL";
        public const string colPendAON_MF_COl = "AON_MF_COl";
        public const string colPendORD_MINFILL_FLG = "MINFILL_FLG";
        public const string colPendORD_STOP_LOSS_FLG_COL = "ORD_STOP_LOSS_FLG_COL";
        public const string colPendORD_ORD_PRO_CLIENT_COL = "ORD_PRO_CLIENT_COL";
        public const string colPendORD_BUY_SELL_IND = "ORD_BUY_SELL_IND";
        /// <summary>
        /// This holds the same text as colPendORD_MINFILL_FLG, so both constants name the one
        /// column MINFILL_FLG.
        /// </summary>
        public const string colPendORD_SETT_TYPE_FLG_COL = "MINFILL_FLG";
        public const string colPendORD_GT_DAY_COL = "ORD_GT_DAY_COL";
        public const string colPendORD_DQ_FLG_COL = "ORD_DQ_FLG_COL";
        public const string colPendORD_SETTLER_COL = "ORD_SETTLER_COL";
        public const string colPendORD_PARTICIPANT_TYPE_COL = "ORD_PARTICIPANT_TYPE_COL";
        public const string colPendORD_EPM_EM_ENTITY_ID_COL = "ORD_EPM_EM_ENTITY_ID_COL";
        public const string colPendORD_COUNTER_BROKER_CODE_COL = "ORD_COUNTER_BROKER_CODE_COL";
        public const string colPendORD_MKT_TYPE_ORD_COL = "ORD_MKT_TYPE_ORD_COL";
        public const string colPendORD_LEG_NO = "ORD_LEG_NO";
        public const string colPendORD_GT_DATE_COL = "ORD_GOOD_TILL_DATE";
        public const string colPendORD_SOR_REFID = "ORD_SOR_REFID";
        /// <summary>
        /// The constant is named TOTAL_TRADED but its text is TODAY_TRADED, and column lookups go
        /// by the text.
        /// </summary>
        public const string colPendTOTAL_TRADED = "TODAY_TRADED";
        public const string colPendPREVIOUS_TRADED = "PREVIOUS_TRADED";
        public const string colPendORD_PLACEMENT_DATE = "ORD_PLACEMENT_DATE";
        public const string colPendOFFLINEONLINE = "OFFLINE_ONLINE";
        public const string colPendMODIFYFLAG = "MODIFY_FLAG";
        public const string colPendCANCELFLAG = "CANCEL_FLAG";
        public const string colEmarginDate = "EMARGIN_DATE";
        public const string colPendORD_LTP = "LTP";
        //Net Position
        public const string colNetORD_EXCH_ID = "ORD_EXCH_ID";
        public const string colNetORD_CLIENT_ID = "ORD_CLIENT_ID";
        public const string colNetORD_BTM_BOOK_TYPE = "ORD_BTM_BOOK_TYPE";
        public const string colNetORD_sem_smst_security_id = "ORD_SEM_SMST_SECURITY_ID";
        public const string colNetBUY_QTY_ORIGINAL = "buy_qty";
        public const string colNetORD_BUY_VALUE = "buy_value";
        public const string colNetBUY_AVG_PRICE = "BUY_AVGPRICE";
        public const string colNetSELL_QTY = "sell_qty";
        public const string colNetORD_SELL_VALUE = "sell_value";
        public const string colNetSELL_AVG_PRICE = "SELL_AVGPRICE";
        public const string colNet_QTY = "NETQTY";
        public const string colNet_VALUE = "NETVALUE";
        public const string colNet_AVG_PRICE = "NETAVGPRICE";
        public const string colNet_GROSS_QTY = "GROSSQTY";
        public const string colNet_GROSS_VALUE = "GROSSVALUE";
        public const string colNet_ORD_INSTRUMENT = "INSTRUMENT";
        public const string colNet_SYMBOL = "SYMBOL";
        public const string colNetORD_EXPIRY_DATE = "EXPDATE";
        public const string colNetORD_STRIKE_PRICE = "STRIKEPRICE";
        public const string colNetORD_OPTION_TYPE = "OPTIONTYPE";
        public const string colNetORD_MKT_TYPE_ORD_COL = "MKT_TYPE_ORD_COL";
        public const string colNet_M2M = "M2M";
        public const string colNetORD_SETT_TYPE_ORD_COL = "ORD_CLIENT_SETTLEMENT_TYPE";
        public const string colNet_LAST_TRADED_PRICE = "LastTradedPrice";
        public const string colNet_PRODUCTID = "ORD_PRODUCTID";
        #endregion Variable Declaration

        #region Properties
        public string AlgoNonalgo
        {
            //ADO
            get { return _algoNonalgo; }
            set { _algoNonalgo = value; }
        }
        public int Transcode
        {
            //ADO
            get { return _transcode; }
            set { _transcode = value; }
        }
        public string SecurityID
        {
            //ADO
            get { return _securityID; }
            set { _securityID = value; }
        }
        public string ClientID
        {
            //ADO
            get { return _clientID; }
            set { _clientID = value; }
        }
        public string BookType
        {
            //ADO
            get { return _bookType; }
            set { _bookType = value; }
        }
        public string BookID
        {
            //ADO
            get { return _bookID; }
            set { _bookID = value; }
        }
        public string OMSType
        {
            //ADO
            get { return _omsType; }
            set { _omsType = value; }
        }
        public string FromTime
        {
            //ADO
            get { return _fromTime; }
            set { _fromTime = value; }
        }
        public string ToTime
        {
            //ADO
            get { return _toTime; }
            set { _toTime = value; }
        }
        public string ErrMsg
        {
            //ADO
            get { return _errMsg; }
            set { _errMsg = value; }
        }
        public string Exchange
        {
            //ADO
            get { return _exchange; }
            set { _exchange = value; }
        }
        public string ProCli
        {
            //ADO
            get { return _proCli; }
            set { _proCli = value; }
        }
        public double InternalRefID
        {
            //ADO
            get { return _internalRefID; }
            set { _internalRefID = value; }
        }
        public char ProdID
        {
            //ADO
            get { return _prodID; }
            set { _prodID = value; }
        }
        public string Instrument
        {
            //ADO
            get { return _instrument; }
            set { _instrument = value; }
        }
        public char InstrID
        {
            //ADO
            get { return _instrID; }
            set { _instrID = value; }
        }
        public string Symbol
        {
            //ADO
            get { return _symbol; }
            set { _symbol = value; }
        }
        public string ExpDt
        {
            //ADO
            get { return _expDt; }
            set { _expDt = value; }
        }
        public double StrikePrice
        {
            //ADO
            get { return _strikePrice; }
            set { _strikePrice = value; }
        }
        public string OptType
        {
            //ADO
            get { return _optType; }
            set { _optType = value; }
        }
        public string Product
        {
            //ADO
            get { return _product; }
            set { _product = value; }
        }
        public string Segment
        {
            //ADO
            get { return _segment; }
            set { _segment = value; }
        }
        public string ClientStatus
        {
            //ADO
            get { return _clientStatus; }
            set { _clientStatus = value; }
        }
        public string OrderNumberPending
        {
            //ADO
            get { return OrderNumber; }
            set { OrderNumber = value; }
        }
        public clsConstantsEnums.EnumQueries OrderStatus
        {
            get { return _orderStatus; }
            set { _orderStatus = value; }
        }
        public string SavedOrderStatus
        {
            get { return _savedOrderStatus; }
            set { _savedOrderStatus = value; }
        }
        public string OrderStatusNetPos
        {
            get { return _orderStatusNetPos; }
            set { _orderStatusNetPos = value; }
        }
        public DataTable QryData
        {
            //ADO
            get { return _dtQryData; }
            set { _dtQryData = value; }
        }
        public DataView QryView
        {
            //ADO
            get { return _qryView; }
            set { _qryView = value; }
        }
        public string BuySellInd
        {
            //ADO
            get { return _buysellInd; }
            set { _buysellInd = value; }
        }
        public DataTable DtBuyPendOrd
        {
            //ADO
            get { return _dtBuyPendOrd; }
            set { _dtBuyPendOrd = value; }
        }
        public DataView BuyPendOrd
        {
            //ADO
            get { return _dvBuyPendOrd; }
            set { _dvBuyPendOrd = value; }
        }
        public DataTable DtBuyActivityLog
        {
            //ADO
            get { return _dtBuyActivityLog; }
            set { _dtBuyActivityLog = value; }
        }
        public DataView BuyActivityLog
        {
            //ADO
            get { return _dvBuyActivityLog; }
            set { _dvBuyActivityLog = value; }
        }
        public DataTable DtSellActivityLog
        {
            //ADO
            get { return _dtSellActivityLog; }
            set { _dtSellActivityLog = value; }
        }
        public DataView SellActivityLog
        {
            //ADO
            get { return _dvSellActivityLog; }
            set { _dvSellActivityLog = value; }
        }
        public DataTable DtSellPendOrd
        {
            //ADO
            get { return _dtSellPendOrd; }
            set { _dtSellPendOrd = value; }
        }
        public DataView SellPendOrd
        {
            //ADO
            get { return _dvSellPendOrd; }
            set { _dvSellPendOrd = value; }
        }
        public DataTable DtBuyPendTrade
        {
            //ADO
            get { return _dtBuyPendTrade; }
            set { _dtBuyPendTrade = value; }
        }
        public DataTable DtSellPendTrade
        {
            //ADO
            get { return _dtSellPendTrade; }
            set { _dtSellPendTrade = value; }
        }
        public DataView BuyPendTrade
        {
            //ADO
            get { return _dvBuyPendTrade; }
            set { _dvBuyPendTrade = value; }
        }
        public DataView SellPendTrade
        {
            get { return _dvSellPendTrade; }
            set { _dvSellPendTrade = value; }
        }
        /// <summary>
        /// dtNetPos and NetPosition expose the table and view created by the NET_POSITION
        /// constructor branch. On an instance built for another kind, both stay null until set.
        /// </summary>
        public DataTable dtNetPos
        {
            get { return _dtNetPosition; }
            set { _dtNetPosition = value; }
        }
        public DataView NetPosition
        {
            get { return _dvNetPosition; }
            set { _dvNetPosition = value; }
        }

        public string sortlist
        {
            get { return _sortlist; }
            set { _sortlist = value; }
        }
        public string sortlistSell
        {
            get { return _sortlistSell; }
            set { _sortlistSell = value; }
        }
        /*0- buy/sell Open 1 - buy/sell close  2 - Internal trades*/
        public int orderTypeFilter
        {
            //ADO
            get { return _orderTypeFilter; }
            set { _orderTypeFilter = value; }
        }
        /// <summary>
        /// Backing field for IsBooleanPendingTrade; it is false until set.
        /// </summary>
        private bool isBooleanPendingTrade;
        public bool IsBooleanPendingTrade
        {
            //ADO
            get { return isBooleanPendingTrade; }
            set { isBooleanPendingTrade = value; }
        }
        /// <summary>
        /// Backed by _ViewDetails, declared just below, which is false until set.
        /// </summary>
        public bool ViewDetails
        {
            //ADO
            get { return _ViewDetails; }
            set { _ViewDetails = value; }
        }
        private bool _ViewDetails;
        private string rmks;
        #endregion Properties

        #region Additional properties

        /// <summary>
        /// These net-position filter values start as empty strings rather than null, so callers can
        /// compare them with "" without a null check.
        /// </summary>
        private string _NetPosClientID = string.Empty;
        public string NetPosClientID
        {
            get { return _NetPosClientID; }
            set { _NetPosClientID = value; }
        }
        private string _NetPosProductID = string.Empty;
        public string NetPosProductID
        {
            get { return _NetPosProductID; }
            set { _NetPosProductID = value; }
        }
        /// <summary>
        /// Like the NetPos fields, qrysortlist starts as an empty string.
        /// </summary>
        private string _qrysortlist = string.Empty;
        public string qrysortlist
        {
            get { return _qrysortlist; }
            set { _qrysortlist = value; }
        }
        private string _NetPosSecurityID = string.Empty;
        public string NetPosSecurityID
        {
            get { return _NetPosSecurityID; }
            set { _NetPosSecurityID = value; }
        }
        private string _NetPosOptType = string.Empty;
        public string NetPosOptType
        {
            get { return _NetPosOptType; }
            set { _NetPosOptType = value; }
        }
        private string _NetPosExpDt = string.Empty;
        public string NetPosExpDt
        {
            get { return _NetPosExpDt; }
            set { _NetPosExpDt = value; }
        }
        private string _NetPosStkPrc = string.Empty;
        public string NetPosStkPrc
        {
            get { return _NetPosStkPrc; }
            set { _NetPosStkPrc = value; }
        }

        /// <summary>
        /// Unlike the NetPos fields, _offlineOnlineStatus starts as null.
        /// </summary>
        private string _offlineOnlineStatus;
        public string offlineOnlineStatus
        {
            get { return _offlineOnlineStatus; }
            set { _offlineOnlineStatus = value; }
        }
        #endregion Additional properties

        #region Methods
        /*This function is to check the input fields entered by user*/
        public bool ValidateQryInput()
        {
            // The try body just returns true. The catch path logs the exception to the LOGTWS log
            // through gobjclsFunction.LogException and returns false.
            try
            {
                return true;
            }
            catch (System.Exception e)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, e);
                return false;
            }
        }
        #endregion
        /// <summary>
        /// Query-fragment state shared by the methods below; the strings and builders all start
        /// empty. getOIRefId and GetPartQueriesNetPositionDeriavative replace whereCondOI and
        /// otherWhereCondDeriavative with new builders on every call. PositionCond,
        /// lswhrcondeq_time and lswhrconddrv_time are only appended to, so their clauses add up
        /// across calls on one instance.
        /// </summary>
        private string statusCond = "";
        private string whereCond = "";
        private StringBuilder otherWhereCond = new StringBuilder();
        private StringBuilder otherWhereCondDeriavative = new StringBuilder();
        private StringBuilder otherWhereCondCurrency = new StringBuilder();
        private StringBuilder otherWhereCondCommodity = new StringBuilder();
        private StringBuilder PositionCond = new StringBuilder();
        private StringBuilder Mlbpositioncond = new StringBuilder();
        private StringBuilder whereCondOI = new StringBuilder();
        private StringBuilder lAlgoWhereCond = new StringBuilder();
        private StringBuilder lswhrcondeq_time = new StringBuilder();
        private StringBuilder lswhrconddrv_time = new StringBuilder();
        /// <summary>
        /// GetPartQueriesNetPositionDeriavative overwrites bookTypeCond only when BookType is not
        /// ALL; otherwise it keeps its previous text.
        /// </summary>
        private string secCond = "", bookCond = "", bookTypeCond = "";
        private string finalQuery = string.Empty;
        /// <summary>
        /// Leaves every table and view null; use the query-kind constructor when the buy/sell views
        /// are needed.
        /// </summary>
        public clsClientQueries()
        {
        }
        /// <summary>
        /// Function constructor
        /// </summary>
        /// <param name="query"></param>
        public clsClientQueries(clsConstantsEnums.EnumQueries query)
        {
            // Each branch creates only the tables its query kind needs and binds the matching
            // views. ACTIVITY_LOG gets the two activity logs, PREVIOUS_TRADES the pending-trade
            // tables and NET_POSITION the single net-position table. PENDING_TRADE gets both the
            // pending-order and pending-trade tables, and any other kind gets the pending-order
            // tables. Tables not created stay null, so a view belonging to another kind reads as
            // null.
            if (query == clsConstantsEnums.EnumQueries.ACTIVITY_LOG)
            {
                _dtBuyActivityLog = new DataTable();
                _dtSellActivityLog = new DataTable();
                BuyActivityLog = _dtBuyActivityLog.DefaultView;
                SellActivityLog = _dtSellActivityLog.DefaultView;
            }
            else if (query == clsConstantsEnums.EnumQueries.PREVIOUS_TRADES)
            {
                _dtBuyPendTrade = new DataTable();
                _dtSellPendTrade = new DataTable();
                BuyPendTrade = _dtBuyPendTrade.DefaultView;
                SellPendTrade = _dtSellPendTrade.DefaultView;
            }
            else if (query == clsConstantsEnums.EnumQueries.NET_POSITION)
            {
                _dtNetPosition = new DataTable();
                NetPosition = _dtNetPosition.DefaultView;
            }
            else if (query == clsConstantsEnums.EnumQueries.PENDING_TRADE)
            {
                _dtBuyPendOrd = new DataTable();
                _dtSellPendOrd = new DataTable();
                BuyPendOrd = _dtBuyPendOrd.DefaultView;
                SellPendOrd = _dtSellPendOrd.DefaultView;

                _dtBuyPendTrade = new DataTable();
                _dtSellPendTrade = new DataTable();
                BuyPendTrade = _dtBuyPendTrade.DefaultView;
                SellPendTrade = _dtSellPendTrade.DefaultView;
            }
            else
            {
                _dtBuyPendOrd = new DataTable();
                _dtSellPendOrd = new DataTable();
                BuyPendOrd = _dtBuyPendOrd.DefaultView;
                SellPendOrd = _dtSellPendOrd.DefaultView;
            }
        }
        /// <summary>
        /// Escapes single quotes in a value pasted into a query literal
        /// </summary>
        private static string SqlQuote(string value)
        {
            // A null value stays null. Each single quote is doubled, so a'b becomes a''b inside a
            // '...' literal. Other characters, including the LIKE wildcards % and _, pass through
            // unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// To check time fields entered by user
        /// </summary>
        private void getTimeFormat()
        {
            // An empty FromTime returns before parsing. Otherwise both times are parsed before the
            // "00.00.00" checks run, so FromTime and ToTime must each hold text Convert.ToDateTime
            // accepts even when that bound is meant to be open; an unparseable value throws here.
            if (FromTime == "")
            {
                return;
            }
            long lFromTime = clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(FromTime));
            long lToTime = clsBALCommon.gobjclsFunction.GetUnixDate(Convert.ToDateTime(ToTime));
            // Which clause gets added depends on which bound is "00.00.00". With neither, the
            // clause is BETWEEN from and to; with only ToTime, it is >= from; with only FromTime,
            // it is <= to; with both, nothing is added. The bounds are the values returned by
            // GetUnixDate.
            if (FromTime != "00.00.00" && ToTime != "00.00.00" && FromTime != "")
            {
                lswhrcondeq_time.Append(" and a.LAST_UPDT_TIME between " + lFromTime.ToString() + " and " + lToTime.ToString());
            }
            else if (FromTime != "00.00.00" && ToTime == "00.00.00" && FromTime != "")
            {
                lswhrcondeq_time.Append(" and a.LAST_UPDT_TIME >= " + lFromTime.ToString());
            }
            else if (FromTime == "00.00.00" && ToTime != "00.00.00" && FromTime != "")
            {
                lswhrcondeq_time.Append(" and a.LAST_UPDT_TIME <= " + lToTime.ToString());
            }
            // The same choice runs again for the derivative builder, so one call leaves both
            // builders holding identical text, and a second call on the same instance appends
            // another copy to each.
            if (FromTime != "00.00.00" && ToTime != "00.00.00" && FromTime != "")
            {
                lswhrconddrv_time.Append(" and a.LAST_UPDT_TIME between " + lFromTime.ToString() + " and " + lToTime.ToString());
            }
            else if (FromTime != "00.00.00" && ToTime == "00.00.00" && FromTime != "")
            {
                lswhrconddrv_time.Append(" and a.LAST_UPDT_TIME >= " + lFromTime.ToString());
            }
            else if (FromTime == "00.00.00" && ToTime != "00.00.00" && FromTime != "")
            {
                lswhrconddrv_time.Append(" and a.LAST_UPDT_TIME <= " + lToTime.ToString());
            }
        }
        /// <summary>
        /// Returns one row per internal security id. Each row holds the exchange token, instrument
        /// details, and the BSE and NSE identifier, Reuters and Bloomberg codes side by side.
        /// </summary>
        public DataTable getDetailsSecList()
        {
            // The query reads SECURITY_EXCH_MAP rows for the NSE, BSE, MCX and NCDEX exchanges
            // only.
            StringBuilder sbSecList = new StringBuilder();
            sbSecList.Append(" Select Token,Instrument,Symbol,Expiry_Date,Strike_Price,OptType,Asset,EXCHANGE,Internal_ID,");
            sbSecList.Append(" MAX(BSE_Id_Scrip_Grp) BSE_Id_Scrip_Grp,");
            sbSecList.Append(" MAX(NSE_Sym_Series) NSE_Sym_Series,");
            sbSecList.Append(" MAX(BSE_Reuters) BSE_Reuters,");
            sbSecList.Append(" MAX(NSE_Reuters) NSE_Reuters,");
            sbSecList.Append(" MAX(BSE_Bloomberg) BSE_Bloomberg,");
            sbSecList.Append(" MAX(NSE_Bloomberg) NSE_Bloomberg,Security_Name from");
            sbSecList.Append(" (select s.sem_exch_security_id as Token,s.instrument_name as Instrument,s.symbol as Symbol,");
            sbSecList.Append(" s.expiry_date as Expiry_Date,s.strike_price as Strike_Price,s.option_type as OptType,");
            sbSecList.Append(" s.sem_asset_token as Asset,sem_exm_exch_id as EXCHANGE,s.SEM_SMST_SECURITY_ID as Internal_ID,");
            // Each CASE copies a code into the BSE or NSE column only for rows of that exchange
            // and yields '' otherwise, so one exchange's row fills only half of these columns.
            sbSecList.Append(" Case when SEM_EXM_EXCH_ID='BSE' then SEM_EXCH_IDENT");
            sbSecList.Append(" else '' end as BSE_Id_Scrip_Grp, ");
            sbSecList.Append(" Case when SEM_EXM_EXCH_ID='NSE' then SEM_EXCH_IDENT");
            sbSecList.Append(" else '' end as NSE_Sym_Series,");
            sbSecList.Append(" Case when SEM_EXM_EXCH_ID='BSE' then SEM_REUTERS_CODE");
            sbSecList.Append(" else '' end  as BSE_Reuters, ");
            sbSecList.Append(" Case  when SEM_EXM_EXCH_ID='NSE' then SEM_REUTERS_CODE");
            sbSecList.Append(" else '' end  as NSE_Reuters, ");
            sbSecList.Append(" Case  when SEM_EXM_EXCH_ID='BSE' then SEM_BLOOMBERG_CODE");
            sbSecList.Append(" else '' end  as BSE_Bloomberg, ");
            sbSecList.Append(" Case  when SEM_EXM_EXCH_ID='NSE' then SEM_BLOOMBERG_CODE");
            sbSecList.Append(" else '' end  as NSE_Bloomberg, ");
            sbSecList.Append(" SMST_SECURITY_NAME as Security_Name");
            // Grouping by Internal_ID folds the rows of a security listed on several exchanges
            // into one row. MAX keeps the non-blank code from each exchange's row, because ''
            // sorts below any non-empty text. Token, Instrument and the other columns outside MAX
            // take their values from one row of the group.
            sbSecList.Append(" From SECURITY_EXCH_MAP s where  s.sem_exm_exch_id in ('NSE', 'BSE','MCX','NCDEX')) group by Internal_ID");
            string strSecList = sbSecList.ToString();
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(strSecList);
        }
        /// <summary>
        /// Looks up client master rows by entity-id prefix and by whether the client type is blank.
        /// </summary>
        public DataTable getClientListDet(string clientid, string clientType)
        {
            string strClientType = string.Empty;
            // A clientType of DP selects clients whose CM_CLIENT_TYPE is empty. Any other value,
            // including null, selects clients with a non-empty type.
            if (clientType == "DP")
            {
                strClientType = "=''";
            }
            else
            {
                strClientType = "!=''";
            }
            string strClntList = string.Empty;

            // clientid is matched as a prefix, so an empty clientid lists every client and a % or
            // _ in it widens the match. The type comparison is followed directly by AND, as in
            // =''AND, which still parses because the closing quote ends the literal. Only rows
            // with em_acc_type B are returned, ordered by entity id.
            strClntList = "Select * from Client_master where cm_entity_id like '" + SqlQuote(clientid) + "%' and  CM_CLIENT_TYPE " + strClientType + "AND em_acc_type ='B' ORDER BY CM_ENTITY_ID ASC ";

            return clsBALCommon.gobjSqlLiteDB.ExecuteReader(strClntList);
        }
        /// <summary>
        /// Returns the trade status and transcode of rows in the given orders table for one
        /// exchange trade number and side.
        /// </summary>
        public DataTable getOrdDrvOrders(string tableName, double lTrdNo, string buySell)
        {
            string strOrdPendTrd = string.Empty;
            // tableName goes into the text as given, without SqlQuote, so it must be a bare table
            // name. Only rows with trade status E, the given trade number and the given buy/sell
            // indicator are read.
            strOrdPendTrd = "SELECT ORD_TRADE_STATUS,ORD_TRADE_TRANSCODE FROM " + tableName + " WHERE ORD_TRADE_STATUS = 'E' AND ORD_TRD_EXCH_TRADE_NO = " + lTrdNo.ToString() + " AND ORD_BUY_SELL_IND = '" + SqlQuote(buySell) + "' ";
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("PrevTrdCodeTypeCorrection", strOrdPendTrd);
        }
        public DataTable getDetailsOrdInstruction(double lOINumber)
        {
            string strOrdInstruct = string.Empty;
            // The subquery picks the highest OIB_SL_NO among Dealing rows of the same instruction
            // id, so only the latest Dealing entry's source flag and dealer id come back. An
            // instruction with no Dealing row yields no rows.
            strOrdInstruct = "select OIB_SOURCE_FLAG,OIB_DEALER_ID from order_instruction OO where OIB_INT_ORDINSTRUCT_ID    = " + lOINumber.ToString() + " and OIB_STATUS='Dealing' and OIB_SL_NO=(select max(OIB_SL_NO) from ORDER_INSTRUCTION OS where OS.OIB_INT_ORDINSTRUCT_ID = OO.OIB_INT_ORDINSTRUCT_ID and OS.OIB_STATUS = 'Dealing' )";
            return clsBALCommon.gobjSqlLiteDB.ExecuteReader("OrdInstruction", strOrdInstruct);
        }
        public DataTable GetOptTyp(string inst, string exch)
        {
            DataTable objdt;
            // Whatever exch holds, this first check looks only at the NSE entry in the instrument
            // master, for an instrument that allows option types.
            string strOption = "select INS_STRIKE_PRICE_ALLOWED,INS_OPTION_TYPE_ALLOWED from INSTRUMENT_MASTER  " +
                " where INS_INSTRUMENT_ID = '" + SqlQuote(inst) + "' and INS_EXCH_ID like 'NSE' and ins_option_type_allowed = 'Y' ";
            objdt = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("IsOptType", strOption);
            // When that check finds a row, objdt is replaced with the distinct option types listed
            // for the given exchange and instrument. Otherwise the caller gets back the first
            // result, which has no rows.
            if (objdt.Rows.Count > 0)
            {
                strOption = "select distinct option_type from security_exch_map where SEM_EXM_EXCH_ID = '" + SqlQuote(exch) + "' and INSTRUMENT_NAME = '" + SqlQuote(inst) + "'";
                objdt = clsBALCommon.gobjclsFunction.CommonDatabaseQueryMasters(strOption);
            }
            return objdt;
        }
        /// <summary>
        /// Counts the previous trades of each segment for the given side
        /// </summary>
        /// <param name="lsBuySell">Query to value from viewpendingtrade OR previous orders</param>
        public void getCountQuery(string lsBuySell)
        {
            //Equity
            object objEquScalar;
            object objDrvScalar, objCDXScalar, objCMDScalar;
            // One parameter array holds the side value and is passed by ref to all four scalar
            // calls, where it is bound to @lsBuySell.
            object[] objValues = new object[]{
				lsBuySell
			};
            // Rows with ORD_TRD_SERIAL_NO above 0 are the ones counted. The count is the first
            // column and the 'EQTY' label the second.
            objEquScalar = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetCountPreviousTrades", "select COUNT(*) as count , 'EQTY' as seg from ORDERS as a where ORD_TRD_SERIAL_NO > 0 and a.ORD_BUY_SELL_IND = @lsBuySell ", ref objValues);
            if (objEquScalar != null)
            {
                count_equ_records = Convert.ToInt32(objEquScalar);
            }

            //Derivative
            objDrvScalar = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetDrvCountPreviousTrades", "select COUNT(*) as count from DRV_ORDERS a,SECURITY_EXCH_MAP  b where ORD_TRD_SERIAL_NO > 0 " +
               " and  b.sem_smst_security_id= a.ord_sem_smst_security_id and b.SEM_DERIVATIVE_FLG='Y'  and a.ORD_BUY_SELL_IND =@lsBuySell ", ref objValues);
            if (objDrvScalar != null)
            {
                count_drv_records = Convert.ToInt32(objDrvScalar);
            }
            // The derivative, currency and commodity counts join SECURITY_EXCH_MAP. They keep only
            // securities whose SEM_DERIVATIVE_FLG is Y for DRV_ORDERS, F for CDX_ORDERS and X for
            // CMD_ORDERS. An order whose security is missing from the map or carries another flag
            // is not counted.
            objCDXScalar = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetCdxCountPreviousTrades", "select COUNT(*) as count from CDX_ORDERS a,SECURITY_EXCH_MAP  b where ORD_TRD_SERIAL_NO > 0 " +
              " and  b.sem_smst_security_id= a.ord_sem_smst_security_id and b.SEM_DERIVATIVE_FLG='F'  and a.ORD_BUY_SELL_IND =@lsBuySell ", ref objValues);
            if (objCDXScalar != null)
            {
                count_cdx_records = Convert.ToInt32(objCDXScalar);
            }
            objCMDScalar = clsBALCommon.gobjSqlLiteDB.ExecuteScalar("mstrGetCmdCountPreviousTrades", "select COUNT(*) as count from CMD_ORDERS a,SECURITY_EXCH_MAP  b where ORD_TRD_SERIAL_NO > 0 " +
                              " and  b.sem_smst_security_id= a.ord_sem_smst_security_id and b.SEM_DERIVATIVE_FLG='X'  and a.ORD_BUY_SELL_IND =@lsBuySell ", ref objValues);
            if (objCMDScalar != null)
            {
                count_cmd_records = Convert.ToInt32(objCMDScalar);
            }
        }
        /// <summary>
        /// Builds the internal-reference filter in whereCondOI from OMSType and InternalRefID.
        /// </summary>
        public void getOIRefId()
        {
            // The builder is new on each call, so only the latest OMSType and InternalRefID take
            // effect.
            whereCondOI = new StringBuilder();
            if (OMSType == "OMS")
            {
                // For OMS, an InternalRefID of 0 selects every order with a non-zero reference,
                // while a non-zero value such as 77 selects ORD_InternalRefId = 77. Non-OMS keeps
                // only rows with reference 0. Any other OMSType, including null, leaves the
                // builder empty, so no filter is added.
                if (InternalRefID == 0)
                {
                    whereCondOI.Append(" and ORD_InternalRefId !=  " + InternalRefID.ToString());
                }
                else
                {
                    whereCondOI.Append(" and ORD_InternalRefId = " + InternalRefID.ToString());
                }
            }
            else if (OMSType == "Non-OMS")
            {
                whereCondOI.Append(" and ORD_InternalRefId = 0 ");
            }
        }
        /// <summary>
        /// Builds derivative net-position filters from the current properties into
        /// otherWhereCondDeriavative and partly into PositionCond, so BookType, Instrument,
        /// OptType, StrikePrice and ExpDt must be set first.
        /// </summary>
        public void GetPartQueriesNetPositionDeriavative()
        {
            // otherWhereCondDeriavative is rebuilt on each call, but PositionCond is not cleared,
            // so repeated calls append further copies of the clauses to it.
            otherWhereCondDeriavative = new StringBuilder();
            // BookType ALL adds no book filter. A null BookType is not ALL, so it adds
            // ord_btm_book_type = '', because SqlQuote returns null and string concatenation turns
            // that into empty text.
            if (BookType != "ALL")
            {
                bookTypeCond = " and ord_btm_book_type = '" + SqlQuote(BookType) + "' ";
                otherWhereCondDeriavative.Append(bookTypeCond);
            }
            // Option and strike filters apply only when the coll_OPTIONS entry for the trimmed
            // Instrument is true; a null Instrument throws at Trim.
            if (clsBALCommon.gobjclsVariable.coll_OPTIONS[Instrument.Trim()])
            {
                // An empty or ALL OptType adds nothing. Other text is matched with LIKE, so % or _
                // in it act as wildcards, and a null OptType yields OPTION_TYPE like ''.
                if ((OptType != "") && (OptType != "ALL") && (OptType != string.Empty))
                {
                    otherWhereCondDeriavative.Append(" and OPTION_TYPE like '" + SqlQuote(OptType) + "'");
                }
                // Only a non-zero StrikePrice adds a filter. The value is written with
                // double.ToString, so 250.5 gives STRIKE_PRICE = 250.5.
                if (((StrikePrice).ToString() != "") && (StrikePrice != 0))
                {
                    otherWhereCondDeriavative.Append(" and STRIKE_PRICE = " + (StrikePrice).ToString());
                }
            }
            if (ExpDt != null)
            {
                // An ExpDt that is empty, one space or six spaces adds no expiry filter; any other
                // text must parse with Convert.ToDateTime or the call throws. The time part is
                // dropped and the date is written day/month/year with two-digit day and month. For
                // example, day 5 of month 3 gives 05/03 followed by the four-digit year.
                if ((ExpDt != "      ") && (ExpDt.Length != 0) && (ExpDt != " "))
                {
                    DateTime dtExp;
                    DateTime tempDT = Convert.ToDateTime(ExpDt);

                    DateTime tt = tempDT.Date;


                    dtExp = tt;
                    dtExp = tt;

                    otherWhereCondDeriavative.Append(" and EXPIRY_DATE = '" + dtExp.Day.ToString("00") + "/" + dtExp.Month.ToString("00") + "/" + dtExp.Year.ToString() + "'");
                }
                // While ExpDt is non-null, everything in otherWhereCondDeriavative so far (the
                // book type, option, strike and expiry clauses) is copied into PositionCond. A
                // null ExpDt copies none of them, so PositionCond then gets only the instrument
                // clause below.
                PositionCond.Append(otherWhereCondDeriavative);
            }

            // The instrument clause is appended to both builders after that copy, so PositionCond
            // receives it once per call rather than twice.
            if (Instrument != "ALL")
            {
                otherWhereCondDeriavative.Append(" and b.INSTRUMENT_NAME = '" + SqlQuote(Instrument) + "'");
                PositionCond.Append(" and b.INSTRUMENT_NAME = '" + SqlQuote(Instrument) + "'");
            }
        }

    }
}
