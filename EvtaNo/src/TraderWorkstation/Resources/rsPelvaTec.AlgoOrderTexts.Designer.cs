namespace TraderWorkstation.Resources {
    internal partial class rsPelvaTec {
        
        internal static string frmAlgoCashFutureArbitrage_lblROFactorOfLeg2 {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblROFactorOfLeg2", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblROMaxDisclosedQtyBuy {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblROMaxDisclosedQtyBuy", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblROMaxDisclosedQtySell {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblROMaxDisclosedQtySell", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblROMinTargetPriceDiff {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblROMinTargetPriceDiff", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblROMktProtPct {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblROMktProtPct", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblROQtyCap {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblROQtyCap", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblROStartTime {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblROStartTime", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblROSymbol {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblROSymbol", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblROTargetDiffType {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblROTargetDiffType", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblROTargetPriceDiff {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblROTargetPriceDiff", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblROTickSize {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblROTickSize", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblROTotalQtyBuy {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblROTotalQtyBuy", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblROTotalQtySell {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblROTotalQtySell", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblROWaitTime {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblROWaitTime", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblSellExpiry {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblSellExpiry", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblStartTime {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblStartTime", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblSymbol {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblSymbol", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblTargetDiffType {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblTargetDiffType", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblTargetPriceDiff {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblTargetPriceDiff", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblThresholdQty {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblThresholdQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblTickSize {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblTickSize", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblTotalQty {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblTotalQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblVisibleCashQty {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblVisibleCashQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_lblWaitTime {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_lblWaitTime", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_LongRoll {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_LongRoll", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_ReverseCashArb {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_ReverseCashArb", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_ShortRoll {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_ShortRoll", resourceCulture);
            }
        }
        
        internal static string frmAlgoCashFutureArbitrage_Time {
            get {
                return ResourceManager.GetString("frmAlgoCashFutureArbitrage_Time", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_AlgoStatus {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_AlgoStatus", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_AveragePrice {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_AveragePrice", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_BSEOutQty {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_BSEOutQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_btnCancel {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_btnCancel", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_btnClose {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_btnClose", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_btnModify {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_btnModify", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_btnRefresh {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_btnRefresh", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_btnView {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_btnView", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_CarryForward {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_CarryForward", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_ChildOINumber1 {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_ChildOINumber1", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_ChildOINumber2 {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_ChildOINumber2", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_ClientID {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_ClientID", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_ClientName {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_ClientName", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_D2 {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_D2", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_DealerId {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_DealerId", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_ExchangeId {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_ExchangeId", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_ExecutedLot {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_ExecutedLot", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_ExecutedQty {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_ExecutedQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_ExecutedQtyPer {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_ExecutedQtyPer", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_ExpiryDate {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_ExpiryDate", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_Instrument {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_Instrument", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_lblTotalTradedQty {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_lblTotalTradedQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_LimitPrice {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_LimitPrice", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_MKTType {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_MKTType", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_MLOrderNo {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_MLOrderNo", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_NSEOutQty {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_NSEOutQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_OptionType {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_OptionType", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_OrderQuantity {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_OrderQuantity", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_OrderType {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_OrderType", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_OrdLot {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_OrdLot", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_OrdOutQty {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_OrdOutQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_OriginalLot {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_OriginalLot", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_OutStandingLot {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_OutStandingLot", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_OutStandingQty {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_OutStandingQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_PreviousQuantity {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_PreviousQuantity", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_ProductId {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_ProductId", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_SecurityName {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_SecurityName", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_Side {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_Side", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_Source {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_Source", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_SourceText {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_SourceText", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_Status {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_Status", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_StrategyID {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_StrategyID", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_StrikePrice {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_StrikePrice", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_TokenId {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_TokenId", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderBlotter_TotalOutAtExchange {
            get {
                return ResourceManager.GetString("frmAlgoOrderBlotter_TotalOutAtExchange", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_btnCancel {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_btnCancel", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_btnCreate {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_btnCreate", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_chkIcebergRandomnessFlag {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_chkIcebergRandomnessFlag", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_chkPOVRandomness {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_chkPOVRandomness", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_chkRollOverTime {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_chkRollOverTime", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_chkVWAPQtyRandomness {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_chkVWAPQtyRandomness", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_chkVWAPTimeRandomness {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_chkVWAPTimeRandomness", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_gbExchangeAll {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_gbExchangeAll", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_gbIcebergMandatory {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_gbIcebergMandatory", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_gbIcebergNonMandatory {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_gbIcebergNonMandatory", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_gbPOVMandatory {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_gbPOVMandatory", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_gbPOVNonMandatory {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_gbPOVNonMandatory", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_gbRollOverTime {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_gbRollOverTime", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_gbTWAPMandatory {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_gbTWAPMandatory", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_gbVWAPMandatory {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_gbVWAPMandatory", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_gbVWAPNonMandatory {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_gbVWAPNonMandatory", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblBSEQty {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblBSEQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblExchAllQtyPer {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblExchAllQtyPer", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblExchange {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblExchange", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblIcebergAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblIcebergAggressionMonitoringInterval", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblIcebergMaxDisclosedQty {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblIcebergMaxDisclosedQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblIcebergMaxOrdQtyPer {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblIcebergMaxOrdQtyPer", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblIcebergMaxPerVolume {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblIcebergMaxPerVolume", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblIcebergMinDisclosedQty {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblIcebergMinDisclosedQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblIcebergMinOrdQtyPer {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblIcebergMinOrdQtyPer", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblIcebergMktProtPct {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblIcebergMktProtPct", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblIcebergRefPriceLevel {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblIcebergRefPriceLevel", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblIcebergRefPriceType {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblIcebergRefPriceType", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblIcebergSliceInterval {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblIcebergSliceInterval", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblIcebergTickSize {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblIcebergTickSize", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblIcebergVolAtExch {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblIcebergVolAtExch", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblInst {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblInst", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblLimitPrice {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblLimitPrice", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblNSEQty {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblNSEQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblOMSID {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblOMSID", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblOrderType {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblOrderType", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblPOVAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblPOVAggressionMonitoringInterval", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblPOVAggressiveness {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblPOVAggressiveness", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblPOVAgressivenessLevel {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblPOVAgressivenessLevel", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblPOVBulkTrdQtyToBeExcluded {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblPOVBulkTrdQtyToBeExcluded", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblPOVMaxOrderQty {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblPOVMaxOrderQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblPOVMaxOrdQtyPer {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblPOVMaxOrdQtyPer", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblPOVMktProtPct {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblPOVMktProtPct", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblPOVSliceInterval {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblPOVSliceInterval", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblPOVTargetPerVolume {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblPOVTargetPerVolume", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblPOVTickSize {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblPOVTickSize", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblPOVVolAtExch {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblPOVVolAtExch", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblROEndTime {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblROEndTime", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblROStartTime {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblROStartTime", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblSide {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblSide", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblSymbol {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblSymbol", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblTargetVWAP {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblTargetVWAP", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblTargetVWAPPrice {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblTargetVWAPPrice", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblTotalQty {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblTotalQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblTWAPMktProtPct {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblTWAPMktProtPct", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblTWAPSliceInterval {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblTWAPSliceInterval", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblTWAPVolAtExch {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblTWAPVolAtExch", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblVWAPAggressionMonitoringInterval {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblVWAPAggressionMonitoringInterval", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblVWAPAggressiveness {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblVWAPAggressiveness", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblVWAPMaxOrderQty {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblVWAPMaxOrderQty", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblVWAPMaxOrdQtyPer {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblVWAPMaxOrdQtyPer", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblVWAPMaxPerVolume {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblVWAPMaxPerVolume", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblVWAPMktProtPct {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblVWAPMktProtPct", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblVWAPRefPriceLevel {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblVWAPRefPriceLevel", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblVWAPSliceInterval {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblVWAPSliceInterval", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblVWAPSubSliceInterval {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblVWAPSubSliceInterval", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblVWAPTickSize {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblVWAPTickSize", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_lblVWAPVolAtExch {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_lblVWAPVolAtExch", resourceCulture);
            }
        }
        
        internal static string frmAlgoOrderCreator_panel1 {
            get {
                return ResourceManager.GetString("frmAlgoOrderCreator_panel1", resourceCulture);
            }
        }
        
        internal static string frmAlgoPreferences {
            get {
                return ResourceManager.GetString("frmAlgoPreferences", resourceCulture);
            }
        }
        
        internal static string frmAlgoPreferences_btnApply {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_btnApply", resourceCulture);
            }
        }
        
        internal static string frmAlgoPreferences_btnCancel {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_btnCancel", resourceCulture);
            }
        }
        
        internal static string frmAlgoPreferences_chkAlgoAutoRefresh {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_chkAlgoAutoRefresh", resourceCulture);
            }
        }
        
        internal static string frmAlgoPreferences_chkIcebergRandomness {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_chkIcebergRandomness", resourceCulture);
            }
        }
        
        internal static string frmAlgoPreferences_chkLiquidate {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_chkLiquidate", resourceCulture);
            }
        }
        
        internal static string frmAlgoPreferences_chkPOVRandomness {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_chkPOVRandomness", resourceCulture);
            }
        }
        
        internal static string frmAlgoPreferences_chkROStrictPriceDiff {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_chkROStrictPriceDiff", resourceCulture);
            }
        }
        
        internal static string frmAlgoPreferences_chkStrictPriceDiff {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_chkStrictPriceDiff", resourceCulture);
            }
        }
        
        internal static string frmAlgoPreferences_chkTWAPRandomness {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_chkTWAPRandomness", resourceCulture);
            }
        }
        
        internal static string frmAlgoPreferences_chkVWAPQtyRandomness {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_chkVWAPQtyRandomness", resourceCulture);
            }
        }
        
        internal static string frmAlgoPreferences_chkVWAPTimeRandomness {
            get {
                return ResourceManager.GetString("frmAlgoPreferences_chkVWAPTimeRandomness", resourceCulture);
            }
        }
    }
}
