namespace TraderWorkstation.Resources {
    internal partial class rsPelvaTec {
        
        internal static string OIQUERYPEN_ORD_QTY_DISC_REMAINING_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_QTY_DISC_REMAINING_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_QTY_ORIGINAL_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_QTY_ORIGINAL_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_QTY_REMAINING_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_QTY_REMAINING_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_REMARKKS_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_REMARKKS_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_SOURCE_FLG_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_SOURCE_FLG_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_STATUS_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_STATUS_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_TRIGGER_PRICE_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_TRIGGER_PRICE_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_STRIKE_PRICE_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_STRIKE_PRICE_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_SYMBOL_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_SYMBOL_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYSLICED_OS_BUY_SELL_IND_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYSLICED_OS_BUY_SELL_IND_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYSLICED_OS_CLIENT_ID_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYSLICED_OS_CLIENT_ID_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYSLICED_OS_EXCH_ID_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYSLICED_OS_EXCH_ID_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYSLICED_OS_EXPIRY_DATE_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYSLICED_OS_EXPIRY_DATE_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYSLICED_OS_INSTRUMENT_NAME_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYSLICED_OS_INSTRUMENT_NAME_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYSLICED_OS_InternalRefId_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYSLICED_OS_InternalRefId_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYSLICED_OS_OPTION_TYPE_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYSLICED_OS_OPTION_TYPE_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYSLICED_OS_ORDER_LIMIT_PRICE_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYSLICED_OS_ORDER_LIMIT_PRICE_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYSLICED_OS_ORDER_PRICE_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYSLICED_OS_ORDER_PRICE_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYSLICED_OS_ORDER_TIME_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYSLICED_OS_ORDER_TIME_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYSLICED_OS_QTY_ORIGINAL_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYSLICED_OS_QTY_ORIGINAL_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYSLICED_OS_SEM_SMST_SECURITY_ID_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYSLICED_OS_SEM_SMST_SECURITY_ID_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYSLICED_OS_SLICE_TYPE_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYSLICED_OS_SLICE_TYPE_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYSLICED_OS_STRIKE_PRICE_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYSLICED_OS_STRIKE_PRICE_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYSLICED_OS_SYMBOL_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYSLICED_OS_SYMBOL_TEXT", resourceCulture);
            }
        }
        
        internal static string OISLICING_DISCLOSEDQTY_TEXT {
            get {
                return ResourceManager.GetString("OISLICING_DISCLOSEDQTY_TEXT", resourceCulture);
            }
        }
        
        internal static string OISLICING_EXCHANGE_TEXT {
            get {
                return ResourceManager.GetString("OISLICING_EXCHANGE_TEXT", resourceCulture);
            }
        }
        
        internal static string OISLICING_LIMITPRICE_TEXT {
            get {
                return ResourceManager.GetString("OISLICING_LIMITPRICE_TEXT", resourceCulture);
            }
        }
        
        internal static string OISLICING_PRICE_TEXT {
            get {
                return ResourceManager.GetString("OISLICING_PRICE_TEXT", resourceCulture);
            }
        }
        
        internal static string OISLICING_QUANTITY_TEXT {
            get {
                return ResourceManager.GetString("OISLICING_QUANTITY_TEXT", resourceCulture);
            }
        }
        
        internal static string OISLICINGPRICE_ORDERTIME_TEXT {
            get {
                return ResourceManager.GetString("OISLICINGPRICE_ORDERTIME_TEXT", resourceCulture);
            }
        }
        
        internal static string OISLICINGPRICEVOLUME_INCQTYPER_TEXT {
            get {
                return ResourceManager.GetString("OISLICINGPRICEVOLUME_INCQTYPER_TEXT", resourceCulture);
            }
        }
        
        internal static string OISLICINGPRICEVOLUME_ORDERTIME_TEXT {
            get {
                return ResourceManager.GetString("OISLICINGPRICEVOLUME_ORDERTIME_TEXT", resourceCulture);
            }
        }
        
        internal static string OISLICINGPRICEVOLUME_TIMEINTERVAL_TEXT {
            get {
                return ResourceManager.GetString("OISLICINGPRICEVOLUME_TIMEINTERVAL_TEXT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap OMs_Trade_Allocation {
            get {
                object obj = ResourceManager.GetObject("OMs_Trade_Allocation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap OMSTradeAllocation {
            get {
                object obj = ResourceManager.GetObject("OMSTradeAllocation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap open_mkt_watch {
            get {
                object obj = ResourceManager.GetObject("open_mkt_watch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap OpenInterestLimits {
            get {
                object obj = ResourceManager.GetObject("OpenInterestLimits", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap OpenInterestQuery {
            get {
                object obj = ResourceManager.GetObject("OpenInterestQuery", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap OpenMktWatch {
            get {
                object obj = ResourceManager.GetObject("OpenMktWatch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap OpenPosition {
            get {
                object obj = ResourceManager.GetObject("OpenPosition", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap OptionCalculator {
            get {
                object obj = ResourceManager.GetObject("OptionCalculator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ORACLE_ERROR {
            get {
                return ResourceManager.GetString("ORACLE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap order_history {
            get {
                object obj = ResourceManager.GetObject("order_history", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap order_status_query {
            get {
                object obj = ResourceManager.GetObject("order_status_query", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OrderBlotter_AlgoAvgPrice {
            get {
                return ResourceManager.GetString("OrderBlotter_AlgoAvgPrice", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_AlgoStatusText {
            get {
                return ResourceManager.GetString("OrderBlotter_AlgoStatusText", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_AllIncrementalVol {
            get {
                return ResourceManager.GetString("OrderBlotter_AllIncrementalVol", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_AllIncrementalVolPer {
            get {
                return ResourceManager.GetString("OrderBlotter_AllIncrementalVolPer", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_AllVwap {
            get {
                return ResourceManager.GetString("OrderBlotter_AllVwap", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_AveragePrice {
            get {
                return ResourceManager.GetString("OrderBlotter_AveragePrice", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_BSEAskPrice {
            get {
                return ResourceManager.GetString("OrderBlotter_BSEAskPrice", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_BSEAskQuantity {
            get {
                return ResourceManager.GetString("OrderBlotter_BSEAskQuantity", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_BSEBaseVolume {
            get {
                return ResourceManager.GetString("OrderBlotter_BSEBaseVolume", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_BSEBidPrice {
            get {
                return ResourceManager.GetString("OrderBlotter_BSEBidPrice", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_BSEBidQuantity {
            get {
                return ResourceManager.GetString("OrderBlotter_BSEBidQuantity", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_BseIncrementalVol {
            get {
                return ResourceManager.GetString("OrderBlotter_BseIncrementalVol", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_BseIncrementalVolPer {
            get {
                return ResourceManager.GetString("OrderBlotter_BseIncrementalVolPer", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_BSELtp {
            get {
                return ResourceManager.GetString("OrderBlotter_BSELtp", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_BseOpenPrice {
            get {
                return ResourceManager.GetString("OrderBlotter_BseOpenPrice", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_BSEOutQty {
            get {
                return ResourceManager.GetString("OrderBlotter_BSEOutQty", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_BSEValue {
            get {
                return ResourceManager.GetString("OrderBlotter_BSEValue", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_BSEVolume {
            get {
                return ResourceManager.GetString("OrderBlotter_BSEVolume", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_BseVwap {
            get {
                return ResourceManager.GetString("OrderBlotter_BseVwap", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_CarryForward {
            get {
                return ResourceManager.GetString("OrderBlotter_CarryForward", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_ClientName {
            get {
                return ResourceManager.GetString("OrderBlotter_ClientName", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_D2 {
            get {
                return ResourceManager.GetString("OrderBlotter_D2", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_DealerId {
            get {
                return ResourceManager.GetString("OrderBlotter_DealerId", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_DealingInstruction {
            get {
                return ResourceManager.GetString("OrderBlotter_DealingInstruction", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_ExchangeId {
            get {
                return ResourceManager.GetString("OrderBlotter_ExchangeId", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_ExecutedLot {
            get {
                return ResourceManager.GetString("OrderBlotter_ExecutedLot", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_ExecutedQty {
            get {
                return ResourceManager.GetString("OrderBlotter_ExecutedQty", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_ExecutedQtyPer {
            get {
                return ResourceManager.GetString("OrderBlotter_ExecutedQtyPer", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_ExpiryDate {
            get {
                return ResourceManager.GetString("OrderBlotter_ExpiryDate", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_FixAlgoOI {
            get {
                return ResourceManager.GetString("OrderBlotter_FixAlgoOI", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_Instrument {
            get {
                return ResourceManager.GetString("OrderBlotter_Instrument", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_LimitPrice {
            get {
                return ResourceManager.GetString("OrderBlotter_LimitPrice", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_MKTType {
            get {
                return ResourceManager.GetString("OrderBlotter_MKTType", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_NSEAskPrice {
            get {
                return ResourceManager.GetString("OrderBlotter_NSEAskPrice", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_NSEAskQuantity {
            get {
                return ResourceManager.GetString("OrderBlotter_NSEAskQuantity", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_NSEBaseVolume {
            get {
                return ResourceManager.GetString("OrderBlotter_NSEBaseVolume", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_NSEBidPrice {
            get {
                return ResourceManager.GetString("OrderBlotter_NSEBidPrice", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_NSEBidQuantity {
            get {
                return ResourceManager.GetString("OrderBlotter_NSEBidQuantity", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_NseIncrementalVol {
            get {
                return ResourceManager.GetString("OrderBlotter_NseIncrementalVol", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_NseIncrementalVolPer {
            get {
                return ResourceManager.GetString("OrderBlotter_NseIncrementalVolPer", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_NSELtp {
            get {
                return ResourceManager.GetString("OrderBlotter_NSELtp", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_NseOpenPrice {
            get {
                return ResourceManager.GetString("OrderBlotter_NseOpenPrice", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_NSEOutQty {
            get {
                return ResourceManager.GetString("OrderBlotter_NSEOutQty", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_NSEValue {
            get {
                return ResourceManager.GetString("OrderBlotter_NSEValue", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_NSEVolume {
            get {
                return ResourceManager.GetString("OrderBlotter_NSEVolume", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_NseVwap {
            get {
                return ResourceManager.GetString("OrderBlotter_NseVwap", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_OIB_TIMEINFORCE {
            get {
                return ResourceManager.GetString("OrderBlotter_OIB_TIMEINFORCE", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_OIB_TRIGGER_PRICE {
            get {
                return ResourceManager.GetString("OrderBlotter_OIB_TRIGGER_PRICE", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_OINumber {
            get {
                return ResourceManager.GetString("OrderBlotter_OINumber", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_OMSId {
            get {
                return ResourceManager.GetString("OrderBlotter_OMSId", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_OptionType {
            get {
                return ResourceManager.GetString("OrderBlotter_OptionType", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_OrderQuantity {
            get {
                return ResourceManager.GetString("OrderBlotter_OrderQuantity", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_OrderReceiptTime {
            get {
                return ResourceManager.GetString("OrderBlotter_OrderReceiptTime", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_OrderType {
            get {
                return ResourceManager.GetString("OrderBlotter_OrderType", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_OrderTypeText {
            get {
                return ResourceManager.GetString("OrderBlotter_OrderTypeText", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_OrdLot {
            get {
                return ResourceManager.GetString("OrderBlotter_OrdLot", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_OrdOutQty {
            get {
                return ResourceManager.GetString("OrderBlotter_OrdOutQty", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_OriginalLot {
            get {
                return ResourceManager.GetString("OrderBlotter_OriginalLot", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_OutStandingLot {
            get {
                return ResourceManager.GetString("OrderBlotter_OutStandingLot", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_OutStandingQty {
            get {
                return ResourceManager.GetString("OrderBlotter_OutStandingQty", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_Picture {
            get {
                return ResourceManager.GetString("OrderBlotter_Picture", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_PreviousQuantity {
            get {
                return ResourceManager.GetString("OrderBlotter_PreviousQuantity", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_ProductId {
            get {
                return ResourceManager.GetString("OrderBlotter_ProductId", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_SecurityId {
            get {
                return ResourceManager.GetString("OrderBlotter_SecurityId", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_SecurityName {
            get {
                return ResourceManager.GetString("OrderBlotter_SecurityName", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_SideText {
            get {
                return ResourceManager.GetString("OrderBlotter_SideText", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_SourceText {
            get {
                return ResourceManager.GetString("OrderBlotter_SourceText", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_StatusText {
            get {
                return ResourceManager.GetString("OrderBlotter_StatusText", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_Strategy {
            get {
                return ResourceManager.GetString("OrderBlotter_Strategy", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_StrikePrice {
            get {
                return ResourceManager.GetString("OrderBlotter_StrikePrice", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_TokenId {
            get {
                return ResourceManager.GetString("OrderBlotter_TokenId", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_TotalOutAtExchange {
            get {
                return ResourceManager.GetString("OrderBlotter_TotalOutAtExchange", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_TotalPendingQuantity {
            get {
                return ResourceManager.GetString("OrderBlotter_TotalPendingQuantity", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_TotalTradedQuantity {
            get {
                return ResourceManager.GetString("OrderBlotter_TotalTradedQuantity", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_VwapEnd {
            get {
                return ResourceManager.GetString("OrderBlotter_VwapEnd", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_VwapStart {
            get {
                return ResourceManager.GetString("OrderBlotter_VwapStart", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_VwapStartDate {
            get {
                return ResourceManager.GetString("OrderBlotter_VwapStartDate", resourceCulture);
            }
        }
        
        internal static string OrderBlotter_VwapType {
            get {
                return ResourceManager.GetString("OrderBlotter_VwapType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap OrderCalculator {
            get {
                object obj = ResourceManager.GetObject("OrderCalculator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap OrderQuery {
            get {
                object obj = ResourceManager.GetObject("OrderQuery", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Orders_AveragePrice {
            get {
                return ResourceManager.GetString("Orders_AveragePrice", resourceCulture);
            }
        }
        
        internal static string Orders_ConfirmationTime {
            get {
                return ResourceManager.GetString("Orders_ConfirmationTime", resourceCulture);
            }
        }
        
        internal static string Orders_Exchange {
            get {
                return ResourceManager.GetString("Orders_Exchange", resourceCulture);
            }
        }
        
        internal static string Orders_ExchangeOrderNumber {
            get {
                return ResourceManager.GetString("Orders_ExchangeOrderNumber", resourceCulture);
            }
        }
        
        internal static string Orders_ParentOrderId {
            get {
                return ResourceManager.GetString("Orders_ParentOrderId", resourceCulture);
            }
        }
        
        internal static string Orders_Price {
            get {
                return ResourceManager.GetString("Orders_Price", resourceCulture);
            }
        }
        
        internal static string Orders_Quantity {
            get {
                return ResourceManager.GetString("Orders_Quantity", resourceCulture);
            }
        }
        
        internal static string Orders_StatusText {
            get {
                return ResourceManager.GetString("Orders_StatusText", resourceCulture);
            }
        }
        
        internal static string Orders_TotalPendingQuantity {
            get {
                return ResourceManager.GetString("Orders_TotalPendingQuantity", resourceCulture);
            }
        }
        
        internal static string Orders_TotalTradedQuantity {
            get {
                return ResourceManager.GetString("Orders_TotalTradedQuantity", resourceCulture);
            }
        }
        
        internal static string OrdertBlotter_ClientID {
            get {
                return ResourceManager.GetString("OrdertBlotter_ClientID", resourceCulture);
            }
        }
        
        internal static string OrdertBlotter_OIB_CURRENCY {
            get {
                return ResourceManager.GetString("OrdertBlotter_OIB_CURRENCY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap OrderTrade_message {
            get {
                object obj = ResourceManager.GetObject("OrderTrade_message", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OSM_END_DATE_Unix {
            get {
                return ResourceManager.GetString("OSM_END_DATE_Unix", resourceCulture);
            }
        }
        
        internal static string OSM_RECORD_DATE_Unix {
            get {
                return ResourceManager.GetString("OSM_RECORD_DATE_Unix", resourceCulture);
            }
        }
        
        internal static string OSM_SETTLEMENT_DATE {
            get {
                return ResourceManager.GetString("OSM_SETTLEMENT_DATE", resourceCulture);
            }
        }
        
        internal static string OSM_SETTLEMENT_DATE_Unix {
            get {
                return ResourceManager.GetString("OSM_SETTLEMENT_DATE_Unix", resourceCulture);
            }
        }
        
        internal static string OSM_START_DATE_Unix {
            get {
                return ResourceManager.GetString("OSM_START_DATE_Unix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Overdraft {
            get {
                object obj = ResourceManager.GetObject("Overdraft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PASSWORD_CHANGE_FIRST_LOGON {
            get {
                return ResourceManager.GetString("PASSWORD_CHANGE_FIRST_LOGON", resourceCulture);
            }
        }
        
        internal static string PASSWORD_EXPIRED {
            get {
                return ResourceManager.GetString("PASSWORD_EXPIRED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap pending {
            get {
                object obj = ResourceManager.GetObject("pending", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap PendingOrders {
            get {
                object obj = ResourceManager.GetObject("PendingOrders", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PLEASE_WAIT {
            get {
                return ResourceManager.GetString("PLEASE_WAIT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Portfolio {
            get {
                object obj = ResourceManager.GetObject("Portfolio", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Portfolio_Orders {
            get {
                object obj = ResourceManager.GetObject("Portfolio_Orders", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap portfolio_valuation1 {
            get {
                object obj = ResourceManager.GetObject("portfolio_valuation1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap PortfolioMaster {
            get {
                object obj = ResourceManager.GetObject("PortfolioMaster", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap PortfolioOrderEntry {
            get {
                object obj = ResourceManager.GetObject("PortfolioOrderEntry", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string POS_CUM_BUY_AMT {
            get {
                return ResourceManager.GetString("POS_CUM_BUY_AMT", resourceCulture);
            }
        }
        
        internal static string POS_CUM_BUY_QTY {
            get {
                return ResourceManager.GetString("POS_CUM_BUY_QTY", resourceCulture);
            }
        }
        
        internal static string POS_CUM_SELL_AMT {
            get {
                return ResourceManager.GetString("POS_CUM_SELL_AMT", resourceCulture);
            }
        }
        
        internal static string POS_CUM_SELL_QTY {
            get {
                return ResourceManager.GetString("POS_CUM_SELL_QTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap POV {
            get {
                object obj = ResourceManager.GetObject("POV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap PoweredByOBDAVIOSelneVan {
            get {
                object obj = ResourceManager.GetObject("PoweredByOBDAVIOSelneVan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Preferences {
            get {
                object obj = ResourceManager.GetObject("Preferences", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap PreOpenSecurityMaster {
            get {
                object obj = ResourceManager.GetObject("PreOpenSecurityMaster", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap PreviousTrades {
            get {
                object obj = ResourceManager.GetObject("PreviousTrades", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PROBLEM_PERSISTS {
            get {
                return ResourceManager.GetString("PROBLEM_PERSISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap productlabel2 {
            get {
                object obj = ResourceManager.GetObject("productlabel2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap productlabel2_1 {
            get {
                object obj = ResourceManager.GetObject("productlabel2_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ProductLogo {
            get {
                object obj = ResourceManager.GetObject("ProductLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap ProductLogo1 {
            get {
                object obj = ResourceManager.GetObject("ProductLogo1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PROGRESS_STOP {
            get {
                return ResourceManager.GetString("PROGRESS_STOP", resourceCulture);
            }
        }
        
        internal static string PUBLIC_KEY_ERROR {
            get {
                return ResourceManager.GetString("PUBLIC_KEY_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap PutCallParity {
            get {
                object obj = ResourceManager.GetObject("PutCallParity", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string QUANTITY {
            get {
                return ResourceManager.GetString("QUANTITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap query {
            get {
                object obj = ResourceManager.GetObject("query", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string QUIT_APPLICATION {
            get {
                return ResourceManager.GetString("QUIT_APPLICATION", resourceCulture);
            }
        }
        
        internal static string REACTIVATE_LOGIN {
            get {
                return ResourceManager.GetString("REACTIVATE_LOGIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap RealizedPL {
            get {
                object obj = ResourceManager.GetObject("RealizedPL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Reassigned {
            get {
                object obj = ResourceManager.GetObject("Reassigned", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized Systems.Drawing.Bitmap similar to (Bitmap).
        /// </summary>
        internal static System.Drawing.Bitmap Reconnect {
            get {
                object obj = ResourceManager.GetObject("Reconnect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
