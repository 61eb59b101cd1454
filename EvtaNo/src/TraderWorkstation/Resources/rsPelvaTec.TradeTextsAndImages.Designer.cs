namespace TraderWorkstation.Resources {
    internal partial class rsPelvaTec {
        
        internal static string frmTopGainersLoosers_StrPrice {
            get {
                return ResourceManager.GetString("frmTopGainersLoosers_StrPrice", resourceCulture);
            }
        }
        
        internal static string frmTopGainersLoosers_Symbol {
            get {
                return ResourceManager.GetString("frmTopGainersLoosers_Symbol", resourceCulture);
            }
        }
        
        internal static string frmTopGainersLoosers_Volume {
            get {
                return ResourceManager.GetString("frmTopGainersLoosers_Volume", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_AllocQty {
            get {
                return ResourceManager.GetString("frmTradeAllocation_AllocQty", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_ATP {
            get {
                return ResourceManager.GetString("frmTradeAllocation_ATP", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_btnAllocate {
            get {
                return ResourceManager.GetString("frmTradeAllocation_btnAllocate", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_btnCancel {
            get {
                return ResourceManager.GetString("frmTradeAllocation_btnCancel", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_btnOK {
            get {
                return ResourceManager.GetString("frmTradeAllocation_btnOK", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_btnRefresh {
            get {
                return ResourceManager.GetString("frmTradeAllocation_btnRefresh", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_btnShow {
            get {
                return ResourceManager.GetString("frmTradeAllocation_btnShow", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_CHARGE_PCT {
            get {
                return ResourceManager.GetString("frmTradeAllocation_CHARGE_PCT", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_chkClientwise {
            get {
                return ResourceManager.GetString("frmTradeAllocation_chkClientwise", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_chkSchemeWise {
            get {
                return ResourceManager.GetString("frmTradeAllocation_chkSchemeWise", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_ClientId {
            get {
                return ResourceManager.GetString("frmTradeAllocation_ClientId", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_Exch {
            get {
                return ResourceManager.GetString("frmTradeAllocation_Exch", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_Exch_Order_Number {
            get {
                return ResourceManager.GetString("frmTradeAllocation_Exch_Order_Number", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_gbInTotal {
            get {
                return ResourceManager.GetString("frmTradeAllocation_gbInTotal", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_IncWAP {
            get {
                return ResourceManager.GetString("frmTradeAllocation_IncWAP", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_lblAllocatedQty {
            get {
                return ResourceManager.GetString("frmTradeAllocation_lblAllocatedQty", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_lblBuySell {
            get {
                return ResourceManager.GetString("frmTradeAllocation_lblBuySell", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_lblClientId {
            get {
                return ResourceManager.GetString("frmTradeAllocation_lblClientId", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_lblExch {
            get {
                return ResourceManager.GetString("frmTradeAllocation_lblExch", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_lblExpDate {
            get {
                return ResourceManager.GetString("frmTradeAllocation_lblExpDate", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_lblInstrument {
            get {
                return ResourceManager.GetString("frmTradeAllocation_lblInstrument", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_lblOINo {
            get {
                return ResourceManager.GetString("frmTradeAllocation_lblOINo", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_lblOMS {
            get {
                return ResourceManager.GetString("frmTradeAllocation_lblOMS", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_lblOpt {
            get {
                return ResourceManager.GetString("frmTradeAllocation_lblOpt", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_lblProCli {
            get {
                return ResourceManager.GetString("frmTradeAllocation_lblProCli", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_lblSavedQty {
            get {
                return ResourceManager.GetString("frmTradeAllocation_lblSavedQty", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_lblSecurityId {
            get {
                return ResourceManager.GetString("frmTradeAllocation_lblSecurityId", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_lblStrPrice {
            get {
                return ResourceManager.GetString("frmTradeAllocation_lblStrPrice", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_lblTradedQty {
            get {
                return ResourceManager.GetString("frmTradeAllocation_lblTradedQty", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_lblUnallocatedQty {
            get {
                return ResourceManager.GetString("frmTradeAllocation_lblUnallocatedQty", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_Oi {
            get {
                return ResourceManager.GetString("frmTradeAllocation_Oi", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_OrdNo {
            get {
                return ResourceManager.GetString("frmTradeAllocation_OrdNo", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_OrdQty {
            get {
                return ResourceManager.GetString("frmTradeAllocation_OrdQty", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_Product {
            get {
                return ResourceManager.GetString("frmTradeAllocation_Product", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_SavedQty {
            get {
                return ResourceManager.GetString("frmTradeAllocation_SavedQty", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_SecID {
            get {
                return ResourceManager.GetString("frmTradeAllocation_SecID", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_Side {
            get {
                return ResourceManager.GetString("frmTradeAllocation_Side", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_Symbol {
            get {
                return ResourceManager.GetString("frmTradeAllocation_Symbol", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_TransitQty {
            get {
                return ResourceManager.GetString("frmTradeAllocation_TransitQty", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_TrdQty {
            get {
                return ResourceManager.GetString("frmTradeAllocation_TrdQty", resourceCulture);
            }
        }
        
        internal static string frmTradeAllocation_UnallocQty {
            get {
                return ResourceManager.GetString("frmTradeAllocation_UnallocQty", resourceCulture);
            }
        }
        
        internal static string frmTradesDone {
            get {
                return ResourceManager.GetString("frmTradesDone", resourceCulture);
            }
        }
        
        internal static string frmTradesDone_btnExit {
            get {
                return ResourceManager.GetString("frmTradesDone_btnExit", resourceCulture);
            }
        }
        
        internal static string frmTradesDone_btnSearch {
            get {
                return ResourceManager.GetString("frmTradesDone_btnSearch", resourceCulture);
            }
        }
        
        internal static string frmTradesDone_btnShow {
            get {
                return ResourceManager.GetString("frmTradesDone_btnShow", resourceCulture);
            }
        }
        
        internal static string frmTradesDone_gbExchange {
            get {
                return ResourceManager.GetString("frmTradesDone_gbExchange", resourceCulture);
            }
        }
        
        internal static string frmTradesDone_lblBookType {
            get {
                return ResourceManager.GetString("frmTradesDone_lblBookType", resourceCulture);
            }
        }
        
        internal static string frmTradesDone_lblReportType {
            get {
                return ResourceManager.GetString("frmTradesDone_lblReportType", resourceCulture);
            }
        }
        
        internal static string frmTradesDone_lblSegment {
            get {
                return ResourceManager.GetString("frmTradesDone_lblSegment", resourceCulture);
            }
        }
        
        internal static string frmTradesDone_lblShowIn {
            get {
                return ResourceManager.GetString("frmTradesDone_lblShowIn", resourceCulture);
            }
        }
        
        internal static string frmTradesDone_lblSortBy {
            get {
                return ResourceManager.GetString("frmTradesDone_lblSortBy", resourceCulture);
            }
        }
        
        internal static string frmTradesDone_rdoAll {
            get {
                return ResourceManager.GetString("frmTradesDone_rdoAll", resourceCulture);
            }
        }
        
        internal static string frmTradesDone_rdoBSE {
            get {
                return ResourceManager.GetString("frmTradesDone_rdoBSE", resourceCulture);
            }
        }
        
        internal static string frmTradesDone_rdoNSE {
            get {
                return ResourceManager.GetString("frmTradesDone_rdoNSE", resourceCulture);
            }
        }
        
        internal static string frmTrailingOrdDetails_ORD_DATE_TIME {
            get {
                return ResourceManager.GetString("frmTrailingOrdDetails_ORD_DATE_TIME", resourceCulture);
            }
        }
        
        internal static string frmTrailingOrdDetails_ORD_LTP {
            get {
                return ResourceManager.GetString("frmTrailingOrdDetails_ORD_LTP", resourceCulture);
            }
        }
        
        internal static string frmTrailingOrdDetails_ORD_TRL_REC_TYPE {
            get {
                return ResourceManager.GetString("frmTrailingOrdDetails_ORD_TRL_REC_TYPE", resourceCulture);
            }
        }
        
        internal static string frmTrailingOrdDetails_ORD_TRL_TRG_PRICE {
            get {
                return ResourceManager.GetString("frmTrailingOrdDetails_ORD_TRL_TRG_PRICE", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_btnClose {
            get {
                return ResourceManager.GetString("frmTrdModify_btnClose", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_btnOk {
            get {
                return ResourceManager.GetString("frmTrdModify_btnOk", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblBuySell {
            get {
                return ResourceManager.GetString("frmTrdModify_lblBuySell", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblClientId {
            get {
                return ResourceManager.GetString("frmTrdModify_lblClientId", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblCoverUncover {
            get {
                return ResourceManager.GetString("frmTrdModify_lblCoverUncover", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblExch {
            get {
                return ResourceManager.GetString("frmTrdModify_lblExch", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblExchOrdNo {
            get {
                return ResourceManager.GetString("frmTrdModify_lblExchOrdNo", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblExpdate {
            get {
                return ResourceManager.GetString("frmTrdModify_lblExpdate", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblInstr {
            get {
                return ResourceManager.GetString("frmTrdModify_lblInstr", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblMktType {
            get {
                return ResourceManager.GetString("frmTrdModify_lblMktType", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblNewClientId {
            get {
                return ResourceManager.GetString("frmTrdModify_lblNewClientId", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblNewSettler {
            get {
                return ResourceManager.GetString("frmTrdModify_lblNewSettler", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblOpenClose {
            get {
                return ResourceManager.GetString("frmTrdModify_lblOpenClose", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblOptType {
            get {
                return ResourceManager.GetString("frmTrdModify_lblOptType", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblOrdNo {
            get {
                return ResourceManager.GetString("frmTrdModify_lblOrdNo", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblSettler {
            get {
                return ResourceManager.GetString("frmTrdModify_lblSettler", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblStrikePrice {
            get {
                return ResourceManager.GetString("frmTrdModify_lblStrikePrice", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblSymbol {
            get {
                return ResourceManager.GetString("frmTrdModify_lblSymbol", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblTrdNo {
            get {
                return ResourceManager.GetString("frmTrdModify_lblTrdNo", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblTrdPrice {
            get {
                return ResourceManager.GetString("frmTrdModify_lblTrdPrice", resourceCulture);
            }
        }
        
        internal static string frmTrdModify_lblTrdQty {
            get {
                return ResourceManager.GetString("frmTrdModify_lblTrdQty", resourceCulture);
            }
        }
        
        internal static string frmTWAP {
            get {
                return ResourceManager.GetString("frmTWAP", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblAgressiveness {
            get {
                return ResourceManager.GetString("frmTWAP_lblAgressiveness", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblClientId {
            get {
                return ResourceManager.GetString("frmTWAP_lblClientId", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblCustId {
            get {
                return ResourceManager.GetString("frmTWAP_lblCustId", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblEndTime {
            get {
                return ResourceManager.GetString("frmTWAP_lblEndTime", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblExchnage {
            get {
                return ResourceManager.GetString("frmTWAP_lblExchnage", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblInstrumentType {
            get {
                return ResourceManager.GetString("frmTWAP_lblInstrumentType", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblLimitPrice {
            get {
                return ResourceManager.GetString("frmTWAP_lblLimitPrice", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblMaxOrdQty {
            get {
                return ResourceManager.GetString("frmTWAP_lblMaxOrdQty", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblMaxPercOfMktVol {
            get {
                return ResourceManager.GetString("frmTWAP_lblMaxPercOfMktVol", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblOrderSentToExchange {
            get {
                return ResourceManager.GetString("frmTWAP_lblOrderSentToExchange", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblOrdType {
            get {
                return ResourceManager.GetString("frmTWAP_lblOrdType", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblQuantity {
            get {
                return ResourceManager.GetString("frmTWAP_lblQuantity", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblRandomness {
            get {
                return ResourceManager.GetString("frmTWAP_lblRandomness", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblRefPriceType {
            get {
                return ResourceManager.GetString("frmTWAP_lblRefPriceType", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblSide {
            get {
                return ResourceManager.GetString("frmTWAP_lblSide", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblSliceInterval {
            get {
                return ResourceManager.GetString("frmTWAP_lblSliceInterval", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblStartTime {
            get {
                return ResourceManager.GetString("frmTWAP_lblStartTime", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblSubSliceInterval {
            get {
                return ResourceManager.GetString("frmTWAP_lblSubSliceInterval", resourceCulture);
            }
        }
        
        internal static string frmTWAP_lblSymbol {
            get {
                return ResourceManager.GetString("frmTWAP_lblSymbol", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_AMC {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_AMC", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_DivReinv {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_DivReinv", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_FolioNo {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_FolioNo", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_FreeQuantity {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_FreeQuantity", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_LastNAV {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_LastNAV", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_LastNAVdate {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_LastNAVdate", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_LockedQuantity {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_LockedQuantity", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_PurchVal {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_PurchVal", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_Scheme {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_Scheme", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_SchemeNameUnit {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_SchemeNameUnit", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_SettlementType {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_SettlementType", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_TotalValue {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_TotalValue", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_Units {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_Units", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_UnrealizedGL {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_UnrealizedGL", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_UnrealizedGLValue {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_UnrealizedGLValue", resourceCulture);
            }
        }
        
        internal static string frmUnitHolding_col_UtilizedUnits {
            get {
                return ResourceManager.GetString("frmUnitHolding_col_UtilizedUnits", resourceCulture);
            }
        }
        
        internal static string frmUpdateRequest_btnClose {
            get {
                return ResourceManager.GetString("frmUpdateRequest_btnClose", resourceCulture);
            }
        }
        
        internal static string frmUpdateRequest_btnUpdate {
            get {
                return ResourceManager.GetString("frmUpdateRequest_btnUpdate", resourceCulture);
            }
        }
        
        internal static string frmUploadOrders_btnClose {
            get {
                return ResourceManager.GetString("frmUploadOrders_btnClose", resourceCulture);
            }
        }
        
        internal static string frmUploadOrders_btnOfflineUpload {
            get {
                return ResourceManager.GetString("frmUploadOrders_btnOfflineUpload", resourceCulture);
            }
        }
        
        internal static string frmUploadOrders_btnUploadOrders {
            get {
                return ResourceManager.GetString("frmUploadOrders_btnUploadOrders", resourceCulture);
            }
        }
        
        internal static string frmUploadOrders_btnViewLog {
            get {
                return ResourceManager.GetString("frmUploadOrders_btnViewLog", resourceCulture);
            }
        }
        
        internal static string frmUploadOrders_btnViewOffLog {
            get {
                return ResourceManager.GetString("frmUploadOrders_btnViewOffLog", resourceCulture);
            }
        }
        
        internal static string frmUploadOrders_btnViewOrders {
            get {
                return ResourceManager.GetString("frmUploadOrders_btnViewOrders", resourceCulture);
            }
        }
        
        internal static string frmUploadOrders_btnViewPortfolio {
            get {
                return ResourceManager.GetString("frmUploadOrders_btnViewPortfolio", resourceCulture);
            }
        }
        
        internal static string frmUploadOrders_grpFileUplaod {
            get {
                return ResourceManager.GetString("frmUploadOrders_grpFileUplaod", resourceCulture);
            }
        }
        
        internal static string frmUploadOrders_rdoBSEEQ {
            get {
                return ResourceManager.GetString("frmUploadOrders_rdoBSEEQ", resourceCulture);
            }
        }
        
        internal static string frmUploadOrders_rdoDRVSPREAD {
            get {
                return ResourceManager.GetString("frmUploadOrders_rdoDRVSPREAD", resourceCulture);
            }
        }
        
        internal static string frmUploadOrders_rdoNSEDRV {
            get {
                return ResourceManager.GetString("frmUploadOrders_rdoNSEDRV", resourceCulture);
            }
        }
        
        internal static string frmUploadOrders_rdoNSEEQ {
            get {
                return ResourceManager.GetString("frmUploadOrders_rdoNSEEQ", resourceCulture);
            }
        }
        
        internal static string frmUtilization_ADDITIONAL_MARGIN {
            get {
                return ResourceManager.GetString("frmUtilization_ADDITIONAL_MARGIN", resourceCulture);
            }
        }
        
        internal static string frmUtilization_PRIME_MARGIN {
            get {
                return ResourceManager.GetString("frmUtilization_PRIME_MARGIN", resourceCulture);
            }
        }
        
        internal static string frmUtilization_TOTAL_EXP_MARGIN {
            get {
                return ResourceManager.GetString("frmUtilization_TOTAL_EXP_MARGIN", resourceCulture);
            }
        }
        
        internal static string frmUtilization_TOTAL_MARGIN {
            get {
                return ResourceManager.GetString("frmUtilization_TOTAL_MARGIN", resourceCulture);
            }
        }
        
        internal static string frmViewOffLog {
            get {
                return ResourceManager.GetString("frmViewOffLog", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator {
            get {
                return ResourceManager.GetString("frmVWAPCalculator", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_btnExit {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_btnExit", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_btnRefresh {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_btnRefresh", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_BuyPrice {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_BuyPrice", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_BuyQty {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_BuyQty", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_Exchange {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_Exchange", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_lblBuyStatus {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_lblBuyStatus", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_lblBuyVWAP {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_lblBuyVWAP", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_lblClientID {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_lblClientID", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_lblExchange {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_lblExchange", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_lblExpiry {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_lblExpiry", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_lblInstrument {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_lblInstrument", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_lblMktType {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_lblMktType", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_lblMktVWAP {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_lblMktVWAP", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_lblOption {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_lblOption", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_lblSellStatus {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_lblSellStatus", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_lblSellVWAP {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_lblSellVWAP", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_lblStrikePrice {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_lblStrikePrice", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_lblSymbol {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_lblSymbol", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_Order {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_Order", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_rdoMktVWAP {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_rdoMktVWAP", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_rdoUserVWAP {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_rdoUserVWAP", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_SellPrice {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_SellPrice", resourceCulture);
            }
        }
        
        internal static string frmVWAPCalculator_SellQty {
            get {
                return ResourceManager.GetString("frmVWAPCalculator_SellQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap frozen_order {
            get {
                object obj = ResourceManager.GetObject("frozen_order", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Full_message_display {
            get {
                object obj = ResourceManager.GetObject("Full_message_display", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap fund_balance1 {
            get {
                object obj = ResourceManager.GetObject("fund_balance1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap fund_transfer {
            get {
                object obj = ResourceManager.GetObject("fund_transfer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap general {
            get {
                object obj = ResourceManager.GetObject("general", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap generate_multiple_orders {
            get {
                object obj = ResourceManager.GetObject("generate_multiple_orders", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap GenerateMultipleOrders {
            get {
                object obj = ResourceManager.GetObject("GenerateMultipleOrders", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap hdr {
            get {
                object obj = ResourceManager.GetObject("hdr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap header_image {
            get {
                object obj = ResourceManager.GetObject("header_image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap heat_map {
            get {
                object obj = ResourceManager.GetObject("heat_map", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap HeatMap {
            get {
                object obj = ResourceManager.GetObject("HeatMap", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Help {
            get {
                object obj = ResourceManager.GetObject("Help", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap hide {
            get {
                object obj = ResourceManager.GetObject("hide", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap hide_row {
            get {
                object obj = ResourceManager.GetObject("hide_row", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap HideRow {
            get {
                object obj = ResourceManager.GetObject("HideRow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DALTAZA {
            get {
                object obj = ResourceManager.GetObject("DALTAZA", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Iceberg {
            get {
                object obj = ResourceManager.GetObject("Iceberg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Img_bg {
            get {
                object obj = ResourceManager.GetObject("Img_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Img_Bg1 {
            get {
                object obj = ResourceManager.GetObject("Img_Bg1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Img_bg2 {
            get {
                object obj = ResourceManager.GetObject("Img_bg2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap img_btn {
            get {
                object obj = ResourceManager.GetObject("img_btn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NORBENO_Logo_Belratro_Santo {
            get {
                object obj = ResourceManager.GetObject("NORBENO_Logo_Belratro_Santo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NORBENO_ProductLogo {
            get {
                object obj = ResourceManager.GetObject("NORBENO_ProductLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
