namespace TraderWorkstation.Resources {
    internal partial class rsPelvaTec {
        
        internal static string frmBulkOISendOrder_LimitPrice {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_LimitPrice", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_MktProt {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_MktProt", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_MktType {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_MktType", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_OptType {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_OptType", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_OrdQty {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_OrdQty", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_Price {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_Price", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_ProCli {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_ProCli", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_Product {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_Product", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_Remarks {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_Remarks", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_SecId {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_SecId", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_SerNo {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_SerNo", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_Settler {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_Settler", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_SourceFlag {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_SourceFlag", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_StrikePrice {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_StrikePrice", resourceCulture);
            }
        }
        
        internal static string frmBulkOISendOrder_Symbol {
            get {
                return ResourceManager.GetString("frmBulkOISendOrder_Symbol", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_AON {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_AON", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_Book {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_Book", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_btnAdd {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_btnAdd", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_btnClose {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_btnClose", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_btnOrdCancel {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_btnOrdCancel", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_btnOrdModify {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_btnOrdModify", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_btnSave {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_btnSave", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_btnSend {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_btnSend", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_BuySell {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_BuySell", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_ClientID {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_ClientID", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_CounterBroker {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_CounterBroker", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_CustId {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_CustId", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_DiscQty {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_DiscQty", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_DrvFlag {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_DrvFlag", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_ErrorMsg {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_ErrorMsg", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_Exch {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_Exch", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_ExpDate {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_ExpDate", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_grpSegment {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_grpSegment", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_grpSortBy {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_grpSortBy", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_GTDays {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_GTDays", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_GTDt {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_GTDt", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_Instrument {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_Instrument", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_lblBuySell {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_lblBuySell", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_lblExch {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_lblExch", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_LegNo {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_LegNo", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_MFQty {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_MFQty", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_Mkt {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_Mkt", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_MProt {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_MProt", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_OC {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_OC", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_Opt {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_Opt", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_OrderQty {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_OrderQty", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_OrderTime {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_OrderTime", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_OrdLeg {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_OrdLeg", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_OrdType {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_OrdType", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_Price {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_Price", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_Pro_Client {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_Pro_Client", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_Product {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_Product", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_rdoBoth {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_rdoBoth", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_rdoClient {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_rdoClient", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_rdoDerivative {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_rdoDerivative", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_rdoEquity {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_rdoEquity", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_rdoSymbol {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_rdoSymbol", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_Remarks {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_Remarks", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_SecurityID {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_SecurityID", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_Select {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_Select", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_SerialNo {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_SerialNo", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_Series {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_Series", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_Session {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_Session", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_Settlement_Type {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_Settlement_Type", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_Settler {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_Settler", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_SrNo {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_SrNo", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_StrPrice {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_StrPrice", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_Symbol {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_Symbol", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_TrgPrice {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_TrgPrice", resourceCulture);
            }
        }
        
        internal static string frmBulkOrderEntry_UV {
            get {
                return ResourceManager.GetString("frmBulkOrderEntry_UV", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_LowerBuyQty {
            get {
                return ResourceManager.GetString("frmCashProjection_LowerBuyQty", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_LowerBuyVal {
            get {
                return ResourceManager.GetString("frmCashProjection_LowerBuyVal", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_LowerNetVal {
            get {
                return ResourceManager.GetString("frmCashProjection_LowerNetVal", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_LowerScrip {
            get {
                return ResourceManager.GetString("frmCashProjection_LowerScrip", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_LowerSellQty {
            get {
                return ResourceManager.GetString("frmCashProjection_LowerSellQty", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_LowerSellVal {
            get {
                return ResourceManager.GetString("frmCashProjection_LowerSellVal", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_LowerTrans {
            get {
                return ResourceManager.GetString("frmCashProjection_LowerTrans", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_UpperAmount {
            get {
                return ResourceManager.GetString("frmCashProjection_UpperAmount", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_UpperDuedate {
            get {
                return ResourceManager.GetString("frmCashProjection_UpperDuedate", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_UpperExchange {
            get {
                return ResourceManager.GetString("frmCashProjection_UpperExchange", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_UpperExercise {
            get {
                return ResourceManager.GetString("frmCashProjection_UpperExercise", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_UpperProduct {
            get {
                return ResourceManager.GetString("frmCashProjection_UpperProduct", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_UpperSegment {
            get {
                return ResourceManager.GetString("frmCashProjection_UpperSegment", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_UpperSettlement {
            get {
                return ResourceManager.GetString("frmCashProjection_UpperSettlement", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_UpperSettlementType {
            get {
                return ResourceManager.GetString("frmCashProjection_UpperSettlementType", resourceCulture);
            }
        }
        
        internal static string frmCashProjection_UpperTrans {
            get {
                return ResourceManager.GetString("frmCashProjection_UpperTrans", resourceCulture);
            }
        }
        
        internal static string frmChangePassword_btnCancel {
            get {
                return ResourceManager.GetString("frmChangePassword_btnCancel", resourceCulture);
            }
        }
        
        internal static string frmChangePassword_btnOk {
            get {
                return ResourceManager.GetString("frmChangePassword_btnOk", resourceCulture);
            }
        }
        
        internal static string frmChangePassword_Error0 {
            get {
                return ResourceManager.GetString("frmChangePassword_Error0", resourceCulture);
            }
        }
        
        internal static string frmChangePassword_Error5 {
            get {
                return ResourceManager.GetString("frmChangePassword_Error5", resourceCulture);
            }
        }
        
        internal static string frmChangePassword_ErrorElse {
            get {
                return ResourceManager.GetString("frmChangePassword_ErrorElse", resourceCulture);
            }
        }
        
        internal static string frmChangePassword_lblConfirmPassword {
            get {
                return ResourceManager.GetString("frmChangePassword_lblConfirmPassword", resourceCulture);
            }
        }
        
        internal static string frmChangePassword_lblNewPassword {
            get {
                return ResourceManager.GetString("frmChangePassword_lblNewPassword", resourceCulture);
            }
        }
        
        internal static string frmChangePassword_lblOldPassword {
            get {
                return ResourceManager.GetString("frmChangePassword_lblOldPassword", resourceCulture);
            }
        }
        
        internal static string frmChangePwd_2TimesPerDay {
            get {
                return ResourceManager.GetString("frmChangePwd_2TimesPerDay", resourceCulture);
            }
        }
        
        internal static string frmChangePwd_dbProb {
            get {
                return ResourceManager.GetString("frmChangePwd_dbProb", resourceCulture);
            }
        }
        
        internal static string frmChart {
            get {
                return ResourceManager.GetString("frmChart", resourceCulture);
            }
        }
        
        internal static string frmClientList_ClientId {
            get {
                return ResourceManager.GetString("frmClientList_ClientId", resourceCulture);
            }
        }
        
        internal static string frmClientList_ClientName {
            get {
                return ResourceManager.GetString("frmClientList_ClientName", resourceCulture);
            }
        }
        
        internal static string frmClientList_ClientRelManager {
            get {
                return ResourceManager.GetString("frmClientList_ClientRelManager", resourceCulture);
            }
        }
        
        internal static string frmClientList_ClientType {
            get {
                return ResourceManager.GetString("frmClientList_ClientType", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_BuySell {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_BuySell", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_CompanyName {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_CompanyName", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_DiscQuantity {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_DiscQuantity", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_EMarginDate {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_EMarginDate", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_Exchange {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_Exchange", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_ExpiryDate {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_ExpiryDate", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_Instrument {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_Instrument", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_Leg2ExpiryDate {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_Leg2ExpiryDate", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_Leg2SecurityId {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_Leg2SecurityId", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_Option {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_Option", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_OrderAllowed {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_OrderAllowed", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_OrderType {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_OrderType", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_Price {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_Price", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_Product {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_Product", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_Quantity {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_Quantity", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_SecurityId {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_SecurityId", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_Segment {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_Segment", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_SerialNo {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_SerialNo", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_SpreadIndicator {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_SpreadIndicator", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_StrikePrice {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_StrikePrice", resourceCulture);
            }
        }
        
        internal static string frmClientOrderBasket_TriggerPrice {
            get {
                return ResourceManager.GetString("frmClientOrderBasket_TriggerPrice", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblBook {
            get {
                return ResourceManager.GetString("frmClientQuery_lblBook", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblBookId {
            get {
                return ResourceManager.GetString("frmClientQuery_lblBookId", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblClientId {
            get {
                return ResourceManager.GetString("frmClientQuery_lblClientId", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblClientType {
            get {
                return ResourceManager.GetString("frmClientQuery_lblClientType", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblExch {
            get {
                return ResourceManager.GetString("frmClientQuery_lblExch", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblExpDate {
            get {
                return ResourceManager.GetString("frmClientQuery_lblExpDate", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblInstrument {
            get {
                return ResourceManager.GetString("frmClientQuery_lblInstrument", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblIntRefId {
            get {
                return ResourceManager.GetString("frmClientQuery_lblIntRefId", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblOMS {
            get {
                return ResourceManager.GetString("frmClientQuery_lblOMS", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblOpt {
            get {
                return ResourceManager.GetString("frmClientQuery_lblOpt", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblOrderStatus {
            get {
                return ResourceManager.GetString("frmClientQuery_lblOrderStatus", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblProCli {
            get {
                return ResourceManager.GetString("frmClientQuery_lblProCli", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblProductId {
            get {
                return ResourceManager.GetString("frmClientQuery_lblProductId", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblSegment {
            get {
                return ResourceManager.GetString("frmClientQuery_lblSegment", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblStatus {
            get {
                return ResourceManager.GetString("frmClientQuery_lblStatus", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblStrPrice {
            get {
                return ResourceManager.GetString("frmClientQuery_lblStrPrice", resourceCulture);
            }
        }
        
        internal static string frmClientQuery_lblSymbol {
            get {
                return ResourceManager.GetString("frmClientQuery_lblSymbol", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_btnAddClient {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_btnAddClient", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_btnCancel {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_btnCancel", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_btnDone {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_btnDone", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_btnReport {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_btnReport", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_btnSendAsIs {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_btnSendAsIs", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_lblAllocatedQty {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_lblAllocatedQty", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_lblClientLower {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_lblClientLower", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_lblClientUpper {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_lblClientUpper", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_lblIncWAP {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_lblIncWAP", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_lblReportedQty {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_lblReportedQty", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_lblTradedQty {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_lblTradedQty", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_lblTransitQty {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_lblTransitQty", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_lblUnallocatedQty {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_lblUnallocatedQty", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_lblVWAP {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_lblVWAP", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_lblWAP {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_lblWAP", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_rdoPercentage {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_rdoPercentage", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAlloc_rdoQuantity {
            get {
                return ResourceManager.GetString("frmClientWiseAlloc_rdoQuantity", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_Alloc_Time {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_Alloc_Time", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_AllocQty {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_AllocQty", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_Brok_per {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_Brok_per", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_btnAddClient {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_btnAddClient", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_btnCancel {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_btnCancel", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_btnDone {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_btnDone", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_btnReport {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_btnReport", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_btnSendAsIs {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_btnSendAsIs", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_BuySellInd {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_BuySellInd", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_ClientID {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_ClientID", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_DealerID {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_DealerID", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_Exch_Order_Number {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_Exch_Order_Number", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_Exchange {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_Exchange", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_Inc_WAP {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_Inc_WAP", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_lblAllocatedQty {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_lblAllocatedQty", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_lblClientID {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_lblClientID", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_lblIncWAP {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_lblIncWAP", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_lblReportedQty {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_lblReportedQty", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_lblTradedQty {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_lblTradedQty", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_lblTransitQty {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_lblTransitQty", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_lblUnallocatedQty {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_lblUnallocatedQty", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_lblVWAP {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_lblVWAP", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_lblWAP {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_lblWAP", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_NEW_ClientID {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_NEW_ClientID", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_OI {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_OI", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_OLD_ClientID {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_OLD_ClientID", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_OrdNo {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_OrdNo", resourceCulture);
            }
        }
        
        internal static string frmClientWiseAllocation_Per_Alloc {
            get {
                return ResourceManager.GetString("frmClientWiseAllocation_Per_Alloc", resourceCulture);
            }
        }
    }
}
