namespace TraderWorkstation.Resources {
    internal partial class rsPelvaTec {
        
        internal static string frmPendOrd_ORD_TRAIL_AMOUNT {
            get {
                return ResourceManager.GetString("frmPendOrd_ORD_TRAIL_AMOUNT", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_ORD_TRAIL_PRICE {
            get {
                return ResourceManager.GetString("frmPendOrd_ORD_TRAIL_PRICE", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_ORD_TRL_AT_MKT_FLAG {
            get {
                return ResourceManager.GetString("frmPendOrd_ORD_TRL_AT_MKT_FLAG", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_ORD_TRL_ORD_REFID {
            get {
                return ResourceManager.GetString("frmPendOrd_ORD_TRL_ORD_REFID", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_OrdNo {
            get {
                return ResourceManager.GetString("frmPendOrd_OrdNo", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_Pdt {
            get {
                return ResourceManager.GetString("frmPendOrd_Pdt", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_Price {
            get {
                return ResourceManager.GetString("frmPendOrd_Price", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_Qty {
            get {
                return ResourceManager.GetString("frmPendOrd_Qty", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_Remarks {
            get {
                return ResourceManager.GetString("frmPendOrd_Remarks", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_RemDiscQty {
            get {
                return ResourceManager.GetString("frmPendOrd_RemDiscQty", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_RemQty {
            get {
                return ResourceManager.GetString("frmPendOrd_RemQty", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_SecID {
            get {
                return ResourceManager.GetString("frmPendOrd_SecID", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_SettType {
            get {
                return ResourceManager.GetString("frmPendOrd_SettType", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_SLNo {
            get {
                return ResourceManager.GetString("frmPendOrd_SLNo", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_SOR_RefId {
            get {
                return ResourceManager.GetString("frmPendOrd_SOR_RefId", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_Source {
            get {
                return ResourceManager.GetString("frmPendOrd_Source", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_Status {
            get {
                return ResourceManager.GetString("frmPendOrd_Status", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_StkPrc {
            get {
                return ResourceManager.GetString("frmPendOrd_StkPrc", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_Symbol {
            get {
                return ResourceManager.GetString("frmPendOrd_Symbol", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_Time {
            get {
                return ResourceManager.GetString("frmPendOrd_Time", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_TrgPrc {
            get {
                return ResourceManager.GetString("frmPendOrd_TrgPrc", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_User {
            get {
                return ResourceManager.GetString("frmPendOrd_User", resourceCulture);
            }
        }
        
        internal static string frmPendOrd_UV {
            get {
                return ResourceManager.GetString("frmPendOrd_UV", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster {
            get {
                return ResourceManager.GetString("frmPortfolioMaster", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_btnAddPortfolio {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_btnAddPortfolio", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_btnAddSecurity {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_btnAddSecurity", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_btnAddToMktWatch {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_btnAddToMktWatch", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_btnBack {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_btnBack", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_btnDropPortfolio {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_btnDropPortfolio", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_btnDropSecurity {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_btnDropSecurity", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_btnExit {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_btnExit", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_btnSave {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_btnSave", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_DerivativeFlafrmPortfolioMaster_DerivativeFla {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_DerivativeFlafrmPortfolioMaster_DerivativeFla", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_Exchange {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_Exchange", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_ExpiryDate {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_ExpiryDate", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_gbEditPortfolio {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_gbEditPortfolio", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_gbPortfolio {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_gbPortfolio", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_gbSecurites {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_gbSecurites", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_Instrument {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_Instrument", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_lblExchange {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_lblExchange", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_lblExpiryDt {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_lblExpiryDt", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_lblInstrument {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_lblInstrument", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_lblOptionType {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_lblOptionType", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_lblPortfolio {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_lblPortfolio", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_lblStrikePrice {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_lblStrikePrice", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_lblSymbol {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_lblSymbol", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_OptionType {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_OptionType", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_SecurityID {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_SecurityID", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_StrikePrice {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_StrikePrice", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_Symbol {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_Symbol", resourceCulture);
            }
        }
        
        internal static string frmPortfolioMaster_WatchGroupID {
            get {
                return ResourceManager.GetString("frmPortfolioMaster_WatchGroupID", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_btnCalSave {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_btnCalSave", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_btnCalView {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_btnCalView", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_btnClear {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_btnClear", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_btnExit {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_btnExit", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_chkMktOrder {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_chkMktOrder", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_chkMProt {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_chkMProt", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_lblBuySell {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_lblBuySell", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_lblClientId {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_lblClientId", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_lblExch {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_lblExch", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_lblMRV {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_lblMRV", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_lblOrderType {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_lblOrderType", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_lblParticipant {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_lblParticipant", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_lblPortfolio {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_lblPortfolio", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_lblProCli {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_lblProCli", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_lblSetType {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_lblSetType", resourceCulture);
            }
        }
        
        internal static string frmPortfolioOrderEntry_lblValueInRsLacs {
            get {
                return ResourceManager.GetString("frmPortfolioOrderEntry_lblValueInRsLacs", resourceCulture);
            }
        }
        
        internal static string frmPOV {
            get {
                return ResourceManager.GetString("frmPOV", resourceCulture);
            }
        }
        
        internal static string frmPOV__lblTargetPercVolume {
            get {
                return ResourceManager.GetString("frmPOV__lblTargetPercVolume", resourceCulture);
            }
        }
        
        internal static string frmPOV_btnCancel {
            get {
                return ResourceManager.GetString("frmPOV_btnCancel", resourceCulture);
            }
        }
        
        internal static string frmPOV_btnSubmit {
            get {
                return ResourceManager.GetString("frmPOV_btnSubmit", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblAgressionLevel {
            get {
                return ResourceManager.GetString("frmPOV_lblAgressionLevel", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblAgressiveness {
            get {
                return ResourceManager.GetString("frmPOV_lblAgressiveness", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblAutoMonitoringInterval {
            get {
                return ResourceManager.GetString("frmPOV_lblAutoMonitoringInterval", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblClientId {
            get {
                return ResourceManager.GetString("frmPOV_lblClientId", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblCustId {
            get {
                return ResourceManager.GetString("frmPOV_lblCustId", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblEndTime {
            get {
                return ResourceManager.GetString("frmPOV_lblEndTime", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblExBulkTradeQty {
            get {
                return ResourceManager.GetString("frmPOV_lblExBulkTradeQty", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblExchange {
            get {
                return ResourceManager.GetString("frmPOV_lblExchange", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblInstrumentType {
            get {
                return ResourceManager.GetString("frmPOV_lblInstrumentType", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblLimitPrice {
            get {
                return ResourceManager.GetString("frmPOV_lblLimitPrice", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblMaxNoOfOrderModifications {
            get {
                return ResourceManager.GetString("frmPOV_lblMaxNoOfOrderModifications", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblMaxSliceQty {
            get {
                return ResourceManager.GetString("frmPOV_lblMaxSliceQty", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblOrderType {
            get {
                return ResourceManager.GetString("frmPOV_lblOrderType", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblOrdType {
            get {
                return ResourceManager.GetString("frmPOV_lblOrdType", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblQuantity {
            get {
                return ResourceManager.GetString("frmPOV_lblQuantity", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblRandomness {
            get {
                return ResourceManager.GetString("frmPOV_lblRandomness", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblSide {
            get {
                return ResourceManager.GetString("frmPOV_lblSide", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblSliceInterval {
            get {
                return ResourceManager.GetString("frmPOV_lblSliceInterval", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblStartTime {
            get {
                return ResourceManager.GetString("frmPOV_lblStartTime", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblSymbol {
            get {
                return ResourceManager.GetString("frmPOV_lblSymbol", resourceCulture);
            }
        }
        
        internal static string frmPOV_lblTargetExchange {
            get {
                return ResourceManager.GetString("frmPOV_lblTargetExchange", resourceCulture);
            }
        }
        
        internal static string frmPreferences_AvailPrice {
            get {
                return ResourceManager.GetString("frmPreferences_AvailPrice", resourceCulture);
            }
        }
        
        internal static string frmPreferences_btnApply {
            get {
                return ResourceManager.GetString("frmPreferences_btnApply", resourceCulture);
            }
        }
        
        internal static string frmPreferences_btnCancel {
            get {
                return ResourceManager.GetString("frmPreferences_btnCancel", resourceCulture);
            }
        }
        
        internal static string frmPreferences_btnClear {
            get {
                return ResourceManager.GetString("frmPreferences_btnClear", resourceCulture);
            }
        }
        
        internal static string frmPreferences_btnClock {
            get {
                return ResourceManager.GetString("frmPreferences_btnClock", resourceCulture);
            }
        }
        
        internal static string frmPreferences_btnExchTime {
            get {
                return ResourceManager.GetString("frmPreferences_btnExchTime", resourceCulture);
            }
        }
        
        internal static string frmPreferences_btnHideClock {
            get {
                return ResourceManager.GetString("frmPreferences_btnHideClock", resourceCulture);
            }
        }
        
        internal static string frmPreferences_btnHideExchTime {
            get {
                return ResourceManager.GetString("frmPreferences_btnHideExchTime", resourceCulture);
            }
        }
        
        internal static string frmPreferences_btnHideTicker {
            get {
                return ResourceManager.GetString("frmPreferences_btnHideTicker", resourceCulture);
            }
        }
        
        internal static string frmPreferences_btnLoad {
            get {
                return ResourceManager.GetString("frmPreferences_btnLoad", resourceCulture);
            }
        }
        
        internal static string frmPreferences_btnOk {
            get {
                return ResourceManager.GetString("frmPreferences_btnOk", resourceCulture);
            }
        }
        
        internal static string frmPreferences_btnResetColor {
            get {
                return ResourceManager.GetString("frmPreferences_btnResetColor", resourceCulture);
            }
        }
        
        internal static string frmPreferences_btnTicker {
            get {
                return ResourceManager.GetString("frmPreferences_btnTicker", resourceCulture);
            }
        }
        
        internal static string frmPreferences_btnToolBar {
            get {
                return ResourceManager.GetString("frmPreferences_btnToolBar", resourceCulture);
            }
        }
        
        internal static string frmPreferences_btnToolBarHide {
            get {
                return ResourceManager.GetString("frmPreferences_btnToolBarHide", resourceCulture);
            }
        }
        
        internal static string frmPreferences_chkApplyToAll {
            get {
                return ResourceManager.GetString("frmPreferences_chkApplyToAll", resourceCulture);
            }
        }
        
        internal static string frmPreferences_chkAutorefresh {
            get {
                return ResourceManager.GetString("frmPreferences_chkAutorefresh", resourceCulture);
            }
        }
        
        internal static string frmPreferences_chkAutoUpdateMasters {
            get {
                return ResourceManager.GetString("frmPreferences_chkAutoUpdateMasters", resourceCulture);
            }
        }
        
        internal static string frmPreferences_chkClock {
            get {
                return ResourceManager.GetString("frmPreferences_chkClock", resourceCulture);
            }
        }
        
        internal static string frmPreferences_chkConfOrder {
            get {
                return ResourceManager.GetString("frmPreferences_chkConfOrder", resourceCulture);
            }
        }
        
        internal static string frmPreferences_chkDecimal {
            get {
                return ResourceManager.GetString("frmPreferences_chkDecimal", resourceCulture);
            }
        }
        
        internal static string frmPreferences_chkDiscQty {
            get {
                return ResourceManager.GetString("frmPreferences_chkDiscQty", resourceCulture);
            }
        }
        
        internal static string frmPreferences_chkMktWtchSort {
            get {
                return ResourceManager.GetString("frmPreferences_chkMktWtchSort", resourceCulture);
            }
        }
        
        internal static string frmPreferences_chkPrcWarn {
            get {
                return ResourceManager.GetString("frmPreferences_chkPrcWarn", resourceCulture);
            }
        }
        
        internal static string frmPreferences_chkTicker {
            get {
                return ResourceManager.GetString("frmPreferences_chkTicker", resourceCulture);
            }
        }
        
        internal static string frmPreferences_DecimalPrecision {
            get {
                return ResourceManager.GetString("frmPreferences_DecimalPrecision", resourceCulture);
            }
        }
        
        internal static string frmPreferences_DefOrderPrice {
            get {
                return ResourceManager.GetString("frmPreferences_DefOrderPrice", resourceCulture);
            }
        }
        
        internal static string frmPreferences_DefPrefLang {
            get {
                return ResourceManager.GetString("frmPreferences_DefPrefLang", resourceCulture);
            }
        }
        
        internal static string frmPreferences_grpDisplaySettings {
            get {
                return ResourceManager.GetString("frmPreferences_grpDisplaySettings", resourceCulture);
            }
        }
        
        internal static string frmPreferences_grpOrdQty {
            get {
                return ResourceManager.GetString("frmPreferences_grpOrdQty", resourceCulture);
            }
        }
        
        internal static string frmPreferences_grpPreview {
            get {
                return ResourceManager.GetString("frmPreferences_grpPreview", resourceCulture);
            }
        }
        
        internal static string frmPreferences_grpSelectedItem {
            get {
                return ResourceManager.GetString("frmPreferences_grpSelectedItem", resourceCulture);
            }
        }
        
        internal static string frmPreferences_lblActLog {
            get {
                return ResourceManager.GetString("frmPreferences_lblActLog", resourceCulture);
            }
        }
        
        internal static string frmPreferences_lblAppBack {
            get {
                return ResourceManager.GetString("frmPreferences_lblAppBack", resourceCulture);
            }
        }
        
        internal static string frmPreferences_lblAppBackColorSet_Tag {
            get {
                return ResourceManager.GetString("frmPreferences_lblAppBackColorSet_Tag", resourceCulture);
            }
        }
        
        internal static string frmPreferences_lblBackPicture {
            get {
                return ResourceManager.GetString("frmPreferences_lblBackPicture", resourceCulture);
            }
        }
        
        internal static string frmPreferences_lblBulkPending {
            get { return ResourceManager.GetString("frmPreferences_lblBulkPending", resourceCulture); }
        }
        
        internal static string frmPreferences_lblBulkPending1 {
            get { return ResourceManager.GetString("frmPreferences_lblBulkPending1", resourceCulture); }
        }
        
        internal static string frmPreferences_lblBuy {
            get { return ResourceManager.GetString("frmPreferences_lblBuy", resourceCulture); }
        }
        
        internal static string frmPreferences_lblBuyColor {
            get { return ResourceManager.GetString("frmPreferences_lblBuyColor", resourceCulture); }
        }
        
        internal static string frmPreferences_lblClientId {
            get { return ResourceManager.GetString("frmPreferences_lblClientId", resourceCulture); }
        }
        
        internal static string frmPreferences_lblClientType {
            get { return ResourceManager.GetString("frmPreferences_lblClientType", resourceCulture); }
        }
        
        internal static string frmPreferences_lblCross {
            get { return ResourceManager.GetString("frmPreferences_lblCross", resourceCulture); }
        }
        
        internal static string frmPreferences_lblCrossColor {
            get { return ResourceManager.GetString("frmPreferences_lblCrossColor", resourceCulture); }
        }
        
        internal static string frmPreferences_lblExchange {
            get { return ResourceManager.GetString("frmPreferences_lblExchange", resourceCulture); }
        }
        
        internal static string frmPreferences_lblExtNo {
            get { return ResourceManager.GetString("frmPreferences_lblExtNo", resourceCulture); }
        }
        
        internal static string frmPreferences_lblFillOrKill_Text {
            get { return ResourceManager.GetString("frmPreferences_lblFillOrKill_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_lblFromMarketWatch {
            get { return ResourceManager.GetString("frmPreferences_lblFromMarketWatch", resourceCulture); }
        }
        
        internal static string frmPreferences_lblFromMktWatchdata {
            get { return ResourceManager.GetString("frmPreferences_lblFromMktWatchdata", resourceCulture); }
        }
        
        internal static string frmPreferences_lblFromOtherform {
            get { return ResourceManager.GetString("frmPreferences_lblFromOtherform", resourceCulture); }
        }
        
        internal static string frmPreferences_lblInstrument {
            get { return ResourceManager.GetString("frmPreferences_lblInstrument", resourceCulture); }
        }
        
        internal static string frmPreferences_lblMBO {
            get { return ResourceManager.GetString("frmPreferences_lblMBO", resourceCulture); }
        }
        
        internal static string frmPreferences_lblMBP {
            get { return ResourceManager.GetString("frmPreferences_lblMBP", resourceCulture); }
        }
        
        internal static string frmPreferences_lblMBP1 {
            get { return ResourceManager.GetString("frmPreferences_lblMBP1", resourceCulture); }
        }
        
        internal static string frmPreferences_lblMBPSummary {
            get { return ResourceManager.GetString("frmPreferences_lblMBPSummary", resourceCulture); }
        }
        
        internal static string frmPreferences_lblMI {
            get { return ResourceManager.GetString("frmPreferences_lblMI", resourceCulture); }
        }
        
        internal static string frmPreferences_lblMktHigh {
            get { return ResourceManager.GetString("frmPreferences_lblMktHigh", resourceCulture); }
        }
        
        internal static string frmPreferences_lblMktLow {
            get { return ResourceManager.GetString("frmPreferences_lblMktLow", resourceCulture); }
        }
        
        internal static string frmPreferences_lblMktWtch {
            get { return ResourceManager.GetString("frmPreferences_lblMktWtch", resourceCulture); }
        }
        
        internal static string frmPreferences_lblMWSelect {
            get { return ResourceManager.GetString("frmPreferences_lblMWSelect", resourceCulture); }
        }
        
        internal static string frmPreferences_lblNetPos {
            get { return ResourceManager.GetString("frmPreferences_lblNetPos", resourceCulture); }
        }
        
        internal static string frmPreferences_lblNetPos1 {
            get { return ResourceManager.GetString("frmPreferences_lblNetPos1", resourceCulture); }
        }
        
        internal static string frmPreferences_lblPending {
            get { return ResourceManager.GetString("frmPreferences_lblPending", resourceCulture); }
        }
        
        internal static string frmPreferences_lblPerWarn {
            get { return ResourceManager.GetString("frmPreferences_lblPerWarn", resourceCulture); }
        }
        
        internal static string frmPreferences_lblPrefferedLanguage {
            get { return ResourceManager.GetString("frmPreferences_lblPrefferedLanguage", resourceCulture); }
        }
        
        internal static string frmPreferences_lblProduct {
            get { return ResourceManager.GetString("frmPreferences_lblProduct", resourceCulture); }
        }
        
        internal static string frmPreferences_lblPrvTrd {
            get { return ResourceManager.GetString("frmPreferences_lblPrvTrd", resourceCulture); }
        }
        
        internal static string frmPreferences_lblSell {
            get { return ResourceManager.GetString("frmPreferences_lblSell", resourceCulture); }
        }
        
        internal static string frmPreferences_lblSellColor {
            get { return ResourceManager.GetString("frmPreferences_lblSellColor", resourceCulture); }
        }
        
        internal static string frmPreferences_lblTickSize {
            get { return ResourceManager.GetString("frmPreferences_lblTickSize", resourceCulture); }
        }
        
        internal static string frmPreferences_LoadDefSett {
            get { return ResourceManager.GetString("frmPreferences_LoadDefSett", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_btnApplyAll_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_btnApplyAll_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_btnDefFontColor_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_btnDefFontColor_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_btnDefMWSetting_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_btnDefMWSetting_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_btnFontColor_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_btnFontColor_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_btnFontColorApply_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_btnFontColorApply_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_btnSetFonts_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_btnSetFonts_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_btnShowBackColor_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_btnShowBackColor_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_chkEnableAutoSort_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_chkEnableAutoSort_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_chkHGrid_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_chkHGrid_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_chklstbxColumns_ATP_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_ATP_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_chklstbxColumns_BuyPrice_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_BuyPrice_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_chklstbxColumns_BuyQuantity_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_BuyQuantity_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_chklstbxColumns_ExchangeID_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_ExchangeID_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_chklstbxColumns_ExchangeName_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_ExchangeName_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_chklstbxColumns_HighPrice_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_HighPrice_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_chklstbxColumns_LowPrice_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_LowPrice_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_chklstbxColumns_LTP_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_LTP_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_chklstbxColumns_LTQ_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_LTQ_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_chklstbxColumns_NetChange_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_NetChange_Text", resourceCulture); }
        }
        
        internal static string frmPreferences_MktWatch_chklstbxColumns_PreviousClose_Text {
            get { return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_PreviousClose_Text", resourceCulture); }
        }
    }
}
