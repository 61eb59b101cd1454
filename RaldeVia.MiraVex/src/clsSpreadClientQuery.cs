using System;
using System.Data;
using System.Text;

namespace RaldeVia.MiraVex
{
    public partial class clsSpreadClientQuery
    {
        // Class for the data source of the clients' order book and activity log.  In fact, there are 2 data sources here, one being 
        // the order book (SpreadBuyPendOrd or SpreadSellPendOrd) and the other being the clients' Activity Log (SpreadBuyActivityLog or SpreadSellActivityLog).
        //Private Variables
        private string rmks;
        /// <summary>
        /// The pending and traded totals below are public fields that this class never resets.
        /// </summary>
        public long TotSellQtyPendingOrders;
        public long TotBuyQtyPendingOrders;
        public double TotBuyValPendingOrders;
        public double TotSellValPendingOrders;
        public long TotBuyQty;
        public double TotBuyVal;
        public long TotSellQty;
        public double TotSellVal;
        public double TotPendingBuyVWAP;
        public double TotPendingSellVWAP;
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
        private double _internalRefID;
        private char _prodID;
        private string _instrument;
        private char _instrID;
        private string _symbol;
        private string _expDt1;
        private string _expDt2;
        private string _combexpDt;
        private string _spreadType;
        private double _strikePrice;
        private string _sortlist;
        private string _optType;
        private string _product;
        private string _segment;
        private string _clientStatus;
        /// <summary>
        /// Kept as the enum; SavedOrderStatus holds a separate string form.
        /// </summary>
        private clsConstantsEnums.EnumQueries _orderStatus;
        private DataTable _dtSpreadSellActivityLog;
        private DataView _dvSpreadSellActivityLog;
        private DataTable _dtSpreadBuyActivityLog;
        private DataView _dvSpreadBuyActivityLog;
        private DataTable _dtSpreadSellPendOrd;
        private DataView _dvSpreadSellPendOrd;
        private DataTable _dtSpreadBuyPendOrd;
        private DataView _dvSpreadBuyPendOrd;
        private DataTable _dtSpreadBuyPendTrade;
        private DataTable _dtSpreadSellPendTrade;
        private DataView _dvSellPendTrade;
        private DataView _dvBuyPendTrade;
        /// <summary>
        /// Filled by getCountQuery; a query that returns null leaves the previous count in place.
        /// </summary>
        private Int32 count_drv_records;
        private Int32 count_cdx_records;
        public long TotGrossQty;
        public double TotGrossValue;
        public long TotNetQuantity;
        public double TotNetValue;

        /// <summary>
        /// These condition fragments start as empty strings so they can be joined into a query even
        /// when the matching filter is not set.
        /// </summary>
        private string statusCond = string.Empty;
        private string whereCond = string.Empty;
        /// <summary>
        /// Rebuilt from scratch on each GetPartQueriesForTrades call so conditions from an earlier
        /// call are not repeated.
        /// </summary>
        private StringBuilder otherWhereCond = new StringBuilder();
        private string secCond = string.Empty;
        private string lsWhrcond_exprdate = string.Empty;
        private string lsWhrcond_exprdate1 = string.Empty;
        private string lsWhrcond_exprdate2 = string.Empty;
        private string lsCondForCountQuery = string.Empty;
        private StringBuilder lswhrcondeq_time = new StringBuilder();
        private StringBuilder lswhrconddrv_time = new StringBuilder();
        private string lsCDXWhrcond_exprdate = string.Empty;
        private string lsCDXWhrcond_exprdate2 = string.Empty;
        /// <summary>
        /// bookCond and bookTypeCond are only reassigned when their filter applies, so they keep a
        /// value from an earlier call otherwise.
        /// </summary>
        private string bookCond = string.Empty;
        private string bookTypeCond = string.Empty;

        private string _savedOrderStatus;
        private StringBuilder whereCondOI = new StringBuilder();
        private StringBuilder otherWhereCondDeriavative = new StringBuilder();
        private StringBuilder lAlgoWhereCond = new StringBuilder();
        private StringBuilder PositionCond = new StringBuilder();
        private StringBuilder Mlbpositioncond = new StringBuilder();
        private DataTable _dtNetPosition;
        private DataView _dvNetPosition;
        private string _expDt;
        private string _orderStatusNetPos;
        private string OrderNumber;
       
        //Queries for master tables
        public const string mstrSpreadSecurityList = " select SCM_INSTRUMENT_NAME1,SCM_SYMBOL1, SCM_EXPIRY_DATE1, SCM_EXPIRY_DATE2,SCM_STRIKE_PRICE1,SCM_OPTION_TYPE1 from spread_cmb_master";
        public const string mstrClientMaster = "Select CM_CLIENT_TYPE from Client_Master where CM_ENTITY_ID=@clientId ";

        /// <summary>
        /// Keeps the last built previous-trades query; GetPreviousTradeWholeQuery returns it
        /// unchanged for segment "E".
        /// </summary>
        private string finalQuery = string.Empty;

        private string QrydrvPosition;

        #region "Column of SpreadPendOrder DataTable "
        /// <summary>
        /// Column names of the spread pending-order table; the expiry, strike and symbol columns
        /// come from the spread combination master with SCM_ prefixes.
        /// </summary>
        public const string colSpreadPendORD_EXCH_ID = "ORD_EXCH_ID";
        public const string colSpreadPendORD_CLIENT_ID = "ORD_CLIENT_ID";
        public const string colSpreadPendORD_productid = "ORD_PRODUCTID";
        public const string colSpreadPendORD_sem_smst_security_id = "ORD_SEM_SMST_SECURITY_ID";
        public const string colSpreadPendORD_INSTRUMENT = "SCM_INSTRUMENT_NAME1";
        public const string colSpreadPendORD_INSTRUMENT2 = "SCM_INSTRUMENT_NAME2";
        public const string colSpreadPendORD_SYMBOL = "SCM_SYMBOL1"; 
        public const string colSpreadPendORD_SYMBOL2 = "SCM_SYMBOL2"; 
        public const string colSpreadPendORD_OPTION_TYPE = "SCM_OPTION_TYPE1";
        public const string colSpreadPendORD_EXPIRY_DATE1 = "SCM_EXPIRY_DATE1";
        public const string colSpreadPendORD_EXPIRY_DATE2 = "SCM_EXPIRY_DATE2";
        /// <summary>
        /// Combined expiry of both legs, separate from the per-leg expiry columns above.
        /// </summary>
        public const string colSpreadPendORD_EXPIRY_DATE = "SCM_COMB_EXP";
        public const string colSpreadPendORD_STRIKE_PRICE = "SCM_STRIKE_PRICE1";
        public const string colSpreadPendORD_BTM_BOOK_TYPE = "ORD_BTM_BOOK_TYPE";
        public const string colSpreadPendORD_QTY_ORIGINAL = "ORD_QTY_ORIGINAL";
        public const string colSpreadPendORD_QTY_REMAINING = "ORD_QTY_REMAINING";
        /// <summary>
        /// The order price column maps to the spread price difference, not the price of a single
        /// leg.
        /// </summary>
        public const string colSpreadPendORD_ORDER_PRICE = "ORD_SPREAD_PRICE_DIFF";
        public const string colSpreadPendORD_TRIGGER_PRICE = "ORD_TRIGGER_PRICE";
        public const string colSpreadPendORD_REMARKS = "ORD_REMARKS";
        public const string colSpreadPendORD_QTY_DISC_REMAINING = "ORD_QTY_DISC_REMAINING";
        public const string colSpreadPendORD_ORDER_TIME = "ORD_ORDER_TIME";
        public const string colSpreadPendORD_INTERNALREFID = "ORD_INTERNALREFID";
        public const string colSpreadPendORD_ORDER_NO = "ORD_ORDER_NO";
        public const string colSpreadPendORD_STATUS = "ORD_STATUS";
        public const string colSpreadPendORD_SERIAL_NO = "ORD_SERIAL_NO";
        public const string colSpreadPendORD_QTY_DISC = "ORD_QTY_DISC";
        public const string colSpreadPendORD_OPEN_CLOSE = "ORD_OPEN_CLOSE";
        public const string colSpreadPendORD_COVER_UNCOVER = "ORD_COVER_UNCOVER";
        public const string colSpreadPendORD_MKT_FLG = "ORD_MKT_FLG";
        public const string colSpreadPendORD_ACC_CODE = "ORD_ACC_CODE";
        public const string colSpreadPendORD_CLIENT_SETTLEMENT_TYPE =  "ORD_CLIENT_SETTLEMENT_TYPE";

        #endregion "Column of SpreadPendOrder DataTable "


        #region "Properties "

        public DataTable DtSpreadSellActivityLog
        {
            get { return this._dtSpreadSellActivityLog; }
            set { this._dtSpreadSellActivityLog = value; }
        }
        public DataTable DtSpreadBuyActivityLog
        {
            get { return this._dtSpreadBuyActivityLog; }
            set { this._dtSpreadBuyActivityLog = value; }
        }

        public DataTable DtSpreadSellPendOrd
        {
            get { return this._dtSpreadSellPendOrd; }
            set { this._dtSpreadSellPendOrd = value; }
        }
        public DataTable DtSpreadBuyPendOrd
        {
            get { return this._dtSpreadBuyPendOrd; }
            set { this._dtSpreadBuyPendOrd = value; }
        }

        public DataTable DtSpreadBuyPendTrade
        {
            get { return this._dtSpreadBuyPendTrade; }
            set { this._dtSpreadBuyPendTrade = value; }
        }

        public DataTable DtSpreadSellPendTrade
        {
            get { return this._dtSpreadSellPendTrade; }
            set { this._dtSpreadSellPendTrade = value; }
        }

        /// <summary>
        /// Gets or sets the Transaction Code.
        /// </summary>
        /// <value><c>TransactionCode</c>Transaction Code.</value>
        public int Transcode
        {
            get { return _transcode; }
            set { _transcode = value; }
        }

        /// <summary>
        /// Gets or sets the security ID.
        /// </summary>
        /// <value><c>SecurityID</c>security ID.</value>
        public string SecurityID
        {
            get { return _securityID; }
            set { _securityID = value; }
        }

        /// <summary>
        /// Gets or sets the client ID.
        /// </summary>
        /// <value><c>ClientID</c>client ID.</value>
        public string ClientID
        {
            get { return _clientID; }
            set { _clientID = value; }
        }

        /// <summary>
        /// Gets or sets the book type.
        /// </summary>
        /// <value><c>BookType</c> of the order.</value>
        public string BookType
        {
            get { return _bookType; }
            set { _bookType = value; }
        }

        /// <summary>
        /// Gets or sets the book ID.
        /// </summary>
        /// <value><c>BookID</c> of the client.</value>
        public string BookID
        {
            get { return _bookID; }
            set { _bookID = value; }
        }

        /// <summary>
        /// Gets or sets the type of the OMS i.e. originating order type.
        /// </summary>
        /// <value><c>OMSType</c> of the order.</value>
        public string OMSType
        {
            get { return _omsType; }
            set { _omsType = value; }
        }

        /// <summary>
        /// Gets or sets the time from which the search has to be made.
        /// </summary>
        /// <value><c>FromTime</c> of the log.</value>
        public string FromTime
        {
            get { return _fromTime; }
            set { _fromTime = value; }
        }

        /// <summary>
        /// Gets or sets the time to which the search has to be made.
        /// </summary>
        /// <value><c>ToTime</c> of order.</value>
        public string ToTime
        {
            get { return _toTime; }
            set { _toTime = value; }
        }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <value><c>ErrMsg</c>error message</value>
        public string ErrMsg
        {
            get { return _errMsg; }
            set { _errMsg = value; }
        }

        /// <summary>
        /// Gets or sets the exchange.
        /// </summary>
        /// <value><c>Exchange</c>Exchange.</value>
        public string Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }

        /// <summary>
        /// Gets or sets pro/cli/.
        /// </summary>
        /// <value><c>ProCli</c>Pro/cli.</value>
        public string ProCli
        {
            get { return _proCli; }
            set { _proCli = value; }
        }

        /// <summary>
        /// Gets or sets the internal reference ID.
        /// </summary>
        /// <value><c>InternalRefID</c>InternalRefID.</value>
        public double InternalRefID
        {
            get { return _internalRefID; }
            set { _internalRefID = value; }
        }

        /// <summary>
        /// Gets or sets the product ID.
        /// </summary>
        /// <value><c>ProdID</c>Product .</value>
        public char ProdID
        {
            get { return _prodID; }
            set { _prodID = value; }
        }

        /// <summary>
        /// Gets or sets the instrument id.
        /// </summary>
        /// <value><c>Instrument</c>Instrument.</value>
        public string Instrument
        {
            get { return _instrument; }
            set { _instrument = value; }
        }

        /// <summary>
        /// Gets or sets the instrument ID.
        /// </summary>
        /// <value><c>InstrID</c>Instrument ID .</value>
        public char InstrID
        {
            get { return _instrID; }
            set { _instrID = value; }
        }

        /// <summary>
        /// Gets or sets the symbol.
        /// </summary>
        /// <value><c>Symbol</c>Symbol.</value>
        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }

        /// <summary>
        /// Gets or sets the expiry date frist leg.
        /// </summary>
        /// <value><c>ExpDt</c>First Leg of Exp Date.</value>
        public string ExpDt1
        {
            get { return _expDt1; }
            set { _expDt1 = value; }
        }

        /// <summary>
        /// Gets or sets the expiry date second leg.
        /// </summary>
        /// <value><c>ExpDt</c>Second Leg of Exp Date.</value>
        public string ExpDt2
        {
            get { return _expDt2; }
            set { _expDt2 = value; }
        }

        /// <summary>
        /// Gets or sets the combine expiry date
        /// </summary>
        /// <value><c>ExpDt</c>Combine Leg of Exp Date.</value>
        public string CombExpDt
        {
            get { return _combexpDt; }
            set { _combexpDt = value; }
        }


        /// <summary>
        /// Gets or sets the strategy type.
        /// </summary>
        /// <value><c>StrategyType</c>strategy type.</value>
        public string SpreadType
        {
            get { return _spreadType; }
            set { _spreadType = value; }
        }

        /// <summary>
        /// Gets or sets the strike price.
        /// </summary>
        /// <value><c>StrikePrice</c>strike price.</value>
        public double StrikePrice
        {
            get { return _strikePrice; }
            set { _strikePrice = value; }
        }

        /// <summary>
        /// Gets or sets the option type.
        /// </summary>
        /// <value><c>OptType</c>option type.</value>
        public string OptType
        {
            get { return _optType; }
            set { _optType = value; }
        }


        /// <summary>
        /// Gets or sets the product.
        /// </summary>
        /// <value><c>Product</c>product.</value>
        public string Product
        {
            get { return _product; }
            set { _product = value; }
        }

        /// <summary>
        /// Gets or sets the segment.
        /// </summary>
        /// <value><c>Segment</c>segment.</value>
        public string Segment
        {
            get { return _segment; }
            set { _segment = value; }
        }


        /// <summary>
        /// Gets or sets the status of the client.
        /// </summary>
        /// <value><c>ClientStatus</c>Status of the client.</value>
        public string ClientStatus
        {
            get { return _clientStatus; }
            set { _clientStatus = value; }
        }

        /// <summary>
        /// Gets or sets the order status.
        /// </summary>
        /// <value><c>OrderStatus</c>Status of the order.</value>
        public clsConstantsEnums.EnumQueries OrderStatus
        {
            get { return _orderStatus; }
            set { _orderStatus = value; }
        }

        /// <summary>
        /// Gets or sets the order status in debug mode
        /// </summary>
        /// <value><c>SavedOrderStatus</c> in Debug Mode.</value>
        public string SavedOrderStatus
        {
            get { return _savedOrderStatus; }
            set { _savedOrderStatus = value; }
        }

        /// <summary>
        /// Gets or sets the clients' buy orders' data in order pad.
        /// </summary>
        /// <value><c>SpreadBuyPendOrd</c>Buy Pending orders for the client.</value>
        public DataView SpreadBuyPendOrd
        {
            get { return this._dvSpreadBuyPendOrd; }
            set { this._dvSpreadBuyPendOrd = value; }
        }

        /// <summary>
        /// Gets or sets the clients' sell orders' data in order pad
        /// </summary>
        /// <value><c>SpreadSellPendOrd</c>Sell Pending orders for the client.</value>
        public DataView SpreadSellPendOrd
        {
            get { return this._dvSpreadSellPendOrd; }
            set { this._dvSpreadSellPendOrd = value; }
        }

        /// <summary>
        /// Gets or sets the clients' buy orders' data in Activity log.
        /// </summary>
        /// <value><c>SpreadBuyActivityLog</c>Business layer variable.</value>
        public DataView SpreadBuyActivityLog
        {
            get { return this._dvSpreadBuyActivityLog; }
            set { this._dvSpreadBuyActivityLog = value; }
        }

        /// <summary>
        /// Gets or sets the clients' sell orders' data in Activity log.
        /// </summary>
        /// <value><c>SpreadSellActivityLog</c>Business layer variable.</value>
        public DataView SpreadSellActivityLog
        {
            get { return this._dvSpreadSellActivityLog; }
            set { _dvSpreadSellActivityLog = value; }
        }

        /// <summary>
        /// Gets or sets the clients' buy orders' data of Previous Trades in Trade Book.
        /// </summary>
        /// <value><c>_dvBuyPendTrade</c>Business layer variable.</value>
        public DataView BuyPendTrade
        {
            get { return this._dvBuyPendTrade; }
            set { this._dvBuyPendTrade = value; }
        }

        /// <summary>
        /// Gets or sets the clients' sell orders' data of Previous Trades in Trade Book.
        /// </summary>
        /// <value><c>_dvSellPendTrade</c>Business layer variable.</value>
        public DataView SellPendTrade
        {
            get { return this._dvSellPendTrade; }
            set { this._dvSellPendTrade = value; }
        }

        /// <summary>
        /// Gets or sets the sort list.
        /// </summary>
        /// <value><c>sortlist</c>BRAVEREL.Data.Layer variable.</value>
        public string sortlist
        {
            get { return _sortlist; }
            set { _sortlist = value; }
        }
        #endregion "Properties "


        /// <summary>
        /// Gets or sets the  net position.
        /// </summary>
        /// <value><c>_dtNetPosition</c>Business layer variable.</value>
        public DataTable dtNetPos
        {
            get { return _dtNetPosition; }
            set { _dtNetPosition = value; }
        }

        /// <summary>
        /// Gets or sets the net position.
        /// </summary>
        /// <value><c>_dvNetPosition</c>Business layer variable.</value>
        public DataView NetPosition
        {
            get { return _dvNetPosition; }
            set { _dvNetPosition = value; }
        }

        /// <summary>
        /// Gets or sets the expiry date.
        /// </summary>
        /// <value><c>ExpDt</c>Expiry Date.</value>
        public string ExpDt
        {
            get { return _expDt; }
            set { _expDt = value; }
        }



        /// <summary>
        /// Gets or sets the order status net position.
        /// </summary>
        /// <value><c>OrderStatusNetPos</c>Status of the order.</value>
        public string OrderStatusNetPos
        {
            get { return _orderStatusNetPos; }
            set { _orderStatusNetPos = value; }
        }

        /// <summary>
        /// Wraps the OrderNumber field, which has the same name a property would usually take.
        /// </summary>
        public string OrderNumber1
        {
            get { return OrderNumber; }
            set { OrderNumber = value; }
        }

        /// <summary>
        /// The parameterless constructor creates no tables, so every DataTable and DataView
        /// property stays null until assigned.
        /// </summary>
        public clsSpreadClientQuery()
        {
        }

        /// <summary>
        /// Creates the data sources needed for the given query.
        /// </summary>
        /// <param name="query">takes the kind of query.</param>
        public clsSpreadClientQuery(clsConstantsEnums.EnumQueries query)
        {
            // Only the tables and views for the chosen query kind are created; the rest stay null,
            // so an instance built for one query kind cannot be used to fill another kind's views.
            if (query == clsConstantsEnums.EnumQueries.ACTIVITY_LOG)
            {
                // Each view is the table's DefaultView, so rows loaded into the table later appear
                // in the bound view without rebinding.
                _dtSpreadBuyActivityLog = new DataTable();
                _dtSpreadSellActivityLog = new DataTable();
                SpreadBuyActivityLog = _dtSpreadBuyActivityLog.DefaultView;
                SpreadSellActivityLog = _dtSpreadSellActivityLog.DefaultView;
            }
            else if (query == clsConstantsEnums.EnumQueries.PREVIOUS_TRADES)
            {
                _dtSpreadBuyPendTrade = new DataTable();
                _dtSpreadSellPendTrade = new DataTable();
                BuyPendTrade = _dtSpreadBuyPendTrade.DefaultView;
                SellPendTrade = _dtSpreadSellPendTrade.DefaultView;
            }
            else if (query == clsConstantsEnums.EnumQueries.NET_POSITION)
            {
                _dtNetPosition = new DataTable();
                NetPosition = _dtNetPosition.DefaultView;
            }
            else
            {
                // Any query kind other than activity log, previous trades or net position gets the
                // pending order book tables.
                _dtSpreadBuyPendOrd = new DataTable();
                _dtSpreadSellPendOrd = new DataTable();
                SpreadBuyPendOrd = _dtSpreadBuyPendOrd.DefaultView;
                SpreadSellPendOrd = _dtSpreadSellPendOrd.DefaultView;
            }
        }

    }
}
