namespace TraderWorkstation.Resources {
    internal partial class rsPelvaTec {

        internal static string frmCumMBP_AskPrice {
            get {
                return ResourceManager.GetString("frmCumMBP_AskPrice", resourceCulture);
            }
        }

        internal static string frmCumMBP_AskQty {
            get {
                return ResourceManager.GetString("frmCumMBP_AskQty", resourceCulture);
            }
        }

        internal static string frmCumMBP_BidPrice {
            get {
                return ResourceManager.GetString("frmCumMBP_BidPrice", resourceCulture);
            }
        }

        internal static string frmCumMBP_BidQty {
            get {
                return ResourceManager.GetString("frmCumMBP_BidQty", resourceCulture);
            }
        }

        internal static string frmCumMBP_CumQty {
            get {
                return ResourceManager.GetString("frmCumMBP_CumQty", resourceCulture);
            }
        }

        internal static string frmCumMBP_FormName {
            get {
                return ResourceManager.GetString("frmCumMBP_FormName", resourceCulture);
            }
        }

        internal static string frmCumMBP_lblATP {
            get {
                return ResourceManager.GetString("frmCumMBP_lblATP", resourceCulture);
            }
        }

        internal static string frmCumMBP_lblCkt {
            get {
                return ResourceManager.GetString("frmCumMBP_lblCkt", resourceCulture);
            }
        }

        internal static string frmCumMBP_lblClose {
            get {
                return ResourceManager.GetString("frmCumMBP_lblClose", resourceCulture);
            }
        }

        internal static string frmCumMBP_lblHigh {
            get {
                return ResourceManager.GetString("frmCumMBP_lblHigh", resourceCulture);
            }
        }

        internal static string frmCumMBP_lblLow {
            get {
                return ResourceManager.GetString("frmCumMBP_lblLow", resourceCulture);
            }
        }

        internal static string frmCumMBP_lblLtp {
            get {
                return ResourceManager.GetString("frmCumMBP_lblLtp", resourceCulture);
            }
        }

        internal static string frmCumMBP_lblLtq {
            get {
                return ResourceManager.GetString("frmCumMBP_lblLtq", resourceCulture);
            }
        }

        internal static string frmCumMBP_lblOpen {
            get {
                return ResourceManager.GetString("frmCumMBP_lblOpen", resourceCulture);
            }
        }

        internal static string frmCumMBP_lblPchange {
            get {
                return ResourceManager.GetString("frmCumMBP_lblPchange", resourceCulture);
            }
        }

        internal static string frmCumMBP_VWAP {
            get {
                return ResourceManager.GetString("frmCumMBP_VWAP", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_btnConvert {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_btnConvert", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_btnEditRatio {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_btnEditRatio", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_btnExit {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_btnExit", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_btnGenOi {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_btnGenOi", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_btnGetPrice {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_btnGetPrice", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_CurrencyConverter {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_CurrencyConverter", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblBuySell {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblBuySell", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblConvert {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblConvert", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblConvertRatio {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblConvertRatio", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblCurrentInterest {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblCurrentInterest", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblDifference {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblDifference", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblDollar {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblDollar", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblExch {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblExch", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblExpDate {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblExpDate", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblInstrument {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblInstrument", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblLtp {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblLtp", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblMktType {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblMktType", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblNormalLot {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblNormalLot", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblOpenInterest {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblOpenInterest", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblOptionType {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblOptionType", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblQty {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblQty", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblRatio {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblRatio", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblRs {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblRs", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblRupee {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblRupee", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblStrikePrice {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblStrikePrice", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_lblSymbol {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_lblSymbol", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_LotShareCoverter {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_LotShareCoverter", resourceCulture);
            }
        }

        internal static string frmCurrencyConverter_OpenInterestQuery {
            get {
                return ResourceManager.GetString("frmCurrencyConverter_OpenInterestQuery", resourceCulture);
            }
        }

        internal static string frmCustList_CustId {
            get {
                return ResourceManager.GetString("frmCustList_CustId", resourceCulture);
            }
        }

        internal static string frmCustList_CustName {
            get {
                return ResourceManager.GetString("frmCustList_CustName", resourceCulture);
            }
        }

        internal static string frmDealerList_DealerId {
            get {
                return ResourceManager.GetString("frmDealerList_DealerId", resourceCulture);
            }
        }

        internal static string frmDealerList_DealerName {
            get {
                return ResourceManager.GetString("frmDealerList_DealerName", resourceCulture);
            }
        }

        internal static string frmDealerList_DealerType {
            get {
                return ResourceManager.GetString("frmDealerList_DealerType", resourceCulture);
            }
        }

        internal static string frmDecimal_btnCancel {
            get {
                return ResourceManager.GetString("frmDecimal_btnCancel", resourceCulture);
            }
        }

        internal static string frmDecimal_btnOk {
            get {
                return ResourceManager.GetString("frmDecimal_btnOk", resourceCulture);
            }
        }

        internal static string frmDecimal_gbExDetails {
            get {
                return ResourceManager.GetString("frmDecimal_gbExDetails", resourceCulture);
            }
        }

        internal static string frmDecimal_gbOIDetails {
            get {
                return ResourceManager.GetString("frmDecimal_gbOIDetails", resourceCulture);
            }
        }

        internal static string frmDecimal_gbSelectSeries {
            get {
                return ResourceManager.GetString("frmDecimal_gbSelectSeries", resourceCulture);
            }
        }

        internal static string frmDecimal_lblClientId {
            get {
                return ResourceManager.GetString("frmDecimal_lblClientId", resourceCulture);
            }
        }

        internal static string frmDecimal_lblMin {
            get {
                return ResourceManager.GetString("frmDecimal_lblMin", resourceCulture);
            }
        }

        internal static string frmDecimal_lblOINumber {
            get {
                return ResourceManager.GetString("frmDecimal_lblOINumber", resourceCulture);
            }
        }

        internal static string frmDecimal_lblSecurityId {
            get {
                return ResourceManager.GetString("frmDecimal_lblSecurityId", resourceCulture);
            }
        }

        internal static string frmDecimal_rdoEOD {
            get {
                return ResourceManager.GetString("frmDecimal_rdoEOD", resourceCulture);
            }
        }

        internal static string frmDecimal_rdoEQ {
            get {
                return ResourceManager.GetString("frmDecimal_rdoEQ", resourceCulture);
            }
        }

        internal static string frmDecimal_rdoIL {
            get {
                return ResourceManager.GetString("frmDecimal_rdoIL", resourceCulture);
            }
        }

        internal static string frmDecimal_rdoRealTime {
            get {
                return ResourceManager.GetString("frmDecimal_rdoRealTime", resourceCulture);
            }
        }

        internal static string frmDecimal_rdoUserInterval {
            get {
                return ResourceManager.GetString("frmDecimal_rdoUserInterval", resourceCulture);
            }
        }

        internal static string frmDecimal_text {
            get {
                return ResourceManager.GetString("frmDecimal_text", resourceCulture);
            }
        }

        internal static string frmDematBalance_Availqty {
            get {
                return ResourceManager.GetString("frmDematBalance_Availqty", resourceCulture);
            }
        }

        internal static string frmDematBalance_CompName {
            get {
                return ResourceManager.GetString("frmDematBalance_CompName", resourceCulture);
            }
        }

        internal static string frmDematBalance_dbLTPvalue {
            get {
                return ResourceManager.GetString("frmDematBalance_dbLTPvalue", resourceCulture);
            }
        }

        internal static string frmDematBalance_dbValuation {
            get {
                return ResourceManager.GetString("frmDematBalance_dbValuation", resourceCulture);
            }
        }

        internal static string frmDematBalance_DpAccNo {
            get {
                return ResourceManager.GetString("frmDematBalance_DpAccNo", resourceCulture);
            }
        }

        internal static string frmDematBalance_DPId {
            get {
                return ResourceManager.GetString("frmDematBalance_DPId", resourceCulture);
            }
        }

        internal static string frmDematBalance_FreeBal {
            get {
                return ResourceManager.GetString("frmDematBalance_FreeBal", resourceCulture);
            }
        }

        internal static string frmDematBalance_HoldType {
            get {
                return ResourceManager.GetString("frmDematBalance_HoldType", resourceCulture);
            }
        }

        internal static string frmDematBalance_ISIN {
            get {
                return ResourceManager.GetString("frmDematBalance_ISIN", resourceCulture);
            }
        }

        internal static string frmDematBalance_ltpnav {
            get {
                return ResourceManager.GetString("frmDematBalance_ltpnav", resourceCulture);
            }
        }

        internal static string frmDematBalance_NetHold {
            get {
                return ResourceManager.GetString("frmDematBalance_NetHold", resourceCulture);
            }
        }

        internal static string frmDematBalance_NPHoldType {
            get {
                return ResourceManager.GetString("frmDematBalance_NPHoldType", resourceCulture);
            }
        }

        internal static string frmDematBalance_NPQtyToBeHeld {
            get {
                return ResourceManager.GetString("frmDematBalance_NPQtyToBeHeld", resourceCulture);
            }
        }

        internal static string frmDematBalance_NPsegtype {
            get {
                return ResourceManager.GetString("frmDematBalance_NPsegtype", resourceCulture);
            }
        }

        internal static string frmDematBalance_NPSerialNo {
            get {
                return ResourceManager.GetString("frmDematBalance_NPSerialNo", resourceCulture);
            }
        }

        internal static string frmDematBalance_OnHold {
            get {
                return ResourceManager.GetString("frmDematBalance_OnHold", resourceCulture);
            }
        }

        internal static string frmDematBalance_QtyToBeHeld {
            get {
                return ResourceManager.GetString("frmDematBalance_QtyToBeHeld", resourceCulture);
            }
        }

        internal static string frmDematBalance_QtyToBeRel {
            get {
                return ResourceManager.GetString("frmDematBalance_QtyToBeRel", resourceCulture);
            }
        }

        internal static string frmDematBalance_Releasable {
            get {
                return ResourceManager.GetString("frmDematBalance_Releasable", resourceCulture);
            }
        }

        internal static string frmDematBalance_segtype {
            get {
                return ResourceManager.GetString("frmDematBalance_segtype", resourceCulture);
            }
        }

        internal static string frmDematBalance_SerialNo {
            get {
                return ResourceManager.GetString("frmDematBalance_SerialNo", resourceCulture);
            }
        }

        internal static string frmDematBalance_Symbol {
            get {
                return ResourceManager.GetString("frmDematBalance_Symbol", resourceCulture);
            }
        }

        internal static string frmDematBalance_UnderProcess {
            get {
                return ResourceManager.GetString("frmDematBalance_UnderProcess", resourceCulture);
            }
        }

        internal static string frmDepthBar_FormName {
            get {
                return ResourceManager.GetString("frmDepthBar_FormName", resourceCulture);
            }
        }

        internal static string frmDepthBar_lblAsk {
            get {
                return ResourceManager.GetString("frmDepthBar_lblAsk", resourceCulture);
            }
        }

        internal static string frmDepthBar_lblBid {
            get {
                return ResourceManager.GetString("frmDepthBar_lblBid", resourceCulture);
            }
        }

        internal static string frmDepthBar_lblExch {
            get {
                return ResourceManager.GetString("frmDepthBar_lblExch", resourceCulture);
            }
        }

        internal static string frmDepthBar_lblLtp {
            get {
                return ResourceManager.GetString("frmDepthBar_lblLtp", resourceCulture);
            }
        }

        internal static string frmDepthBar_lblLtq {
            get {
                return ResourceManager.GetString("frmDepthBar_lblLtq", resourceCulture);
            }
        }

        internal static string frmDepthBar_lblSec {
            get {
                return ResourceManager.GetString("frmDepthBar_lblSec", resourceCulture);
            }
        }

        internal static string frmDepthBar_lblShowDetails {
            get {
                return ResourceManager.GetString("frmDepthBar_lblShowDetails", resourceCulture);
            }
        }

        internal static string frmDepthBar_lbltoralBid_qty {
            get {
                return ResourceManager.GetString("frmDepthBar_lbltoralBid_qty", resourceCulture);
            }
        }

        internal static string frmDepthBar_lbltotalAsk_qty {
            get {
                return ResourceManager.GetString("frmDepthBar_lbltotalAsk_qty", resourceCulture);
            }
        }

        internal static string frmDepthBar_lbltotalBid_qty {
            get {
                return ResourceManager.GetString("frmDepthBar_lbltotalBid_qty", resourceCulture);
            }
        }

        internal static string frmDepthChain {
            get {
                return ResourceManager.GetString("frmDepthChain", resourceCulture);
            }
        }

        internal static string frmDepthChain_AskQty {
            get {
                return ResourceManager.GetString("frmDepthChain_AskQty", resourceCulture);
            }
        }

        internal static string frmDepthChain_BidQty {
            get {
                return ResourceManager.GetString("frmDepthChain_BidQty", resourceCulture);
            }
        }

        internal static string frmDepthChain_lblCkt {
            get {
                return ResourceManager.GetString("frmDepthChain_lblCkt", resourceCulture);
            }
        }

        internal static string frmDepthChain_lblClose {
            get {
                return ResourceManager.GetString("frmDepthChain_lblClose", resourceCulture);
            }
        }

        internal static string frmDepthChain_lblExch {
            get {
                return ResourceManager.GetString("frmDepthChain_lblExch", resourceCulture);
            }
        }

        internal static string frmDepthChain_lblHigh {
            get {
                return ResourceManager.GetString("frmDepthChain_lblHigh", resourceCulture);
            }
        }

        internal static string frmDepthChain_lblLow {
            get {
                return ResourceManager.GetString("frmDepthChain_lblLow", resourceCulture);
            }
        }

        internal static string frmDepthChain_lblLtpLtq {
            get {
                return ResourceManager.GetString("frmDepthChain_lblLtpLtq", resourceCulture);
            }
        }

        internal static string frmDepthChain_lblOpen {
            get {
                return ResourceManager.GetString("frmDepthChain_lblOpen", resourceCulture);
            }
        }

        internal static string frmDepthChain_lblPchange {
            get {
                return ResourceManager.GetString("frmDepthChain_lblPchange", resourceCulture);
            }
        }

        internal static string frmDepthChain_lblSec {
            get {
                return ResourceManager.GetString("frmDepthChain_lblSec", resourceCulture);
            }
        }

        internal static string frmDepthChain_Price {
            get {
                return ResourceManager.GetString("frmDepthChain_Price", resourceCulture);
            }
        }

        internal static string frmDlrClientInfo_Balance {
            get {
                return ResourceManager.GetString("frmDlrClientInfo_Balance", resourceCulture);
            }
        }

        internal static string frmDlrClientInfo_BalancePerc {
            get {
                return ResourceManager.GetString("frmDlrClientInfo_BalancePerc", resourceCulture);
            }
        }

        internal static string frmDlrClientInfo_CNCLimit {
            get {
                return ResourceManager.GetString("frmDlrClientInfo_CNCLimit", resourceCulture);
            }
        }

        internal static string frmDlrClientInfo_Exch {
            get {
                return ResourceManager.GetString("frmDlrClientInfo_Exch", resourceCulture);
            }
        }

        internal static string frmDlrClientInfo_Exposure {
            get {
                return ResourceManager.GetString("frmDlrClientInfo_Exposure", resourceCulture);
            }
        }

        internal static string frmDlrClientInfo_ExposurePerc {
            get {
                return ResourceManager.GetString("frmDlrClientInfo_ExposurePerc", resourceCulture);
            }
        }

        internal static string frmDlrClientInfo_Limit {
            get {
                return ResourceManager.GetString("frmDlrClientInfo_Limit", resourceCulture);
            }
        }

        internal static string frmDlrClientInfo_LimitBal {
            get {
                return ResourceManager.GetString("frmDlrClientInfo_LimitBal", resourceCulture);
            }
        }

        internal static string frmDlrClientInfo_LimitPerc {
            get {
                return ResourceManager.GetString("frmDlrClientInfo_LimitPerc", resourceCulture);
            }
        }

        internal static string frmDlrClientInfo_LimitSett {
            get {
                return ResourceManager.GetString("frmDlrClientInfo_LimitSett", resourceCulture);
            }
        }

        internal static string frmDlrClientInfo_MarginLimit {
            get {
                return ResourceManager.GetString("frmDlrClientInfo_MarginLimit", resourceCulture);
            }
        }

        internal static string frmDlrClientInfo_Seg {
            get {
                return ResourceManager.GetString("frmDlrClientInfo_Seg", resourceCulture);
            }
        }

        internal static string frmDlrClientInfo_Settlement {
            get {
                return ResourceManager.GetString("frmDlrClientInfo_Settlement", resourceCulture);
            }
        }

        internal static string frmDormantClient_ArchivedIndicator {
            get {
                return ResourceManager.GetString("frmDormantClient_ArchivedIndicator", resourceCulture);
            }
        }

        internal static string frmDormantClient_ClientID {
            get {
                return ResourceManager.GetString("frmDormantClient_ClientID", resourceCulture);
            }
        }

        internal static string frmDormantClient_ClientName {
            get {
                return ResourceManager.GetString("frmDormantClient_ClientName", resourceCulture);
            }
        }

        internal static string frmDormantClient_ControllerID {
            get {
                return ResourceManager.GetString("frmDormantClient_ControllerID", resourceCulture);
            }
        }

        internal static string frmDTUtilizationInterestLimits_lblUnderlying {
            get {
                return ResourceManager.GetString("frmDTUtilizationInterestLimits_lblUnderlying", resourceCulture);
            }
        }

        internal static string frmFillDetails_btnNo {
            get {
                return ResourceManager.GetString("frmFillDetails_btnNo", resourceCulture);
            }
        }

        internal static string frmFillDetails_btnYes {
            get {
                return ResourceManager.GetString("frmFillDetails_btnYes", resourceCulture);
            }
        }

        internal static string frmFillDetails_gbFillDetails {
            get {
                return ResourceManager.GetString("frmFillDetails_gbFillDetails", resourceCulture);
            }
        }

        internal static string frmFillDetails_lblBSE {
            get {
                return ResourceManager.GetString("frmFillDetails_lblBSE", resourceCulture);
            }
        }

        internal static string frmFillDetails_lblCurrentFilledPrice {
            get {
                return ResourceManager.GetString("frmFillDetails_lblCurrentFilledPrice", resourceCulture);
            }
        }

        internal static string frmFillDetails_lblCurrentFilledQty {
            get {
                return ResourceManager.GetString("frmFillDetails_lblCurrentFilledQty", resourceCulture);
            }
        }

        internal static string frmFillDetails_lblNSE {
            get {
                return ResourceManager.GetString("frmFillDetails_lblNSE", resourceCulture);
            }
        }

        internal static string frmFillDetails_lblPrevAveragePrice {
            get {
                return ResourceManager.GetString("frmFillDetails_lblPrevAveragePrice", resourceCulture);
            }
        }

        internal static string frmFillDetails_lblPrevFilledQty {
            get {
                return ResourceManager.GetString("frmFillDetails_lblPrevFilledQty", resourceCulture);
            }
        }

        internal static string frmFilter_btnClose_Text {
            get {
                return ResourceManager.GetString("frmFilter_btnClose_Text", resourceCulture);
            }
        }

        internal static string frmFilter_btnDefault_Text {
            get {
                return ResourceManager.GetString("frmFilter_btnDefault_Text", resourceCulture);
            }
        }

        internal static string frmFilter_btnHide_Text {
            get {
                return ResourceManager.GetString("frmFilter_btnHide_Text", resourceCulture);
            }
        }

        internal static string frmFilter_btnSaveFilter_Text {
            get {
                return ResourceManager.GetString("frmFilter_btnSaveFilter_Text", resourceCulture);
            }
        }

        internal static string frmFilter_btnShow_Text {
            get {
                return ResourceManager.GetString("frmFilter_btnShow_Text", resourceCulture);
            }
        }

        internal static string frmFilter_lblbSelectedClient_Text {
            get {
                return ResourceManager.GetString("frmFilter_lblbSelectedClient_Text", resourceCulture);
            }
        }

        internal static string frmFilter_lblSelecedtSide_Text {
            get {
                return ResourceManager.GetString("frmFilter_lblSelecedtSide_Text", resourceCulture);
            }
        }

        internal static string frmFilter_lblSelectClient_Text {
            get {
                return ResourceManager.GetString("frmFilter_lblSelectClient_Text", resourceCulture);
            }
        }

        internal static string frmFilter_lblSelectedStatus_Text {
            get {
                return ResourceManager.GetString("frmFilter_lblSelectedStatus_Text", resourceCulture);
            }
        }

        internal static string frmFilter_lblSelectedStock_Text {
            get {
                return ResourceManager.GetString("frmFilter_lblSelectedStock_Text", resourceCulture);
            }
        }

        internal static string frmFilter_lblSelectSide_Text {
            get {
                return ResourceManager.GetString("frmFilter_lblSelectSide_Text", resourceCulture);
            }
        }

        internal static string frmFilter_lblSelectStatus_Text {
            get {
                return ResourceManager.GetString("frmFilter_lblSelectStatus_Text", resourceCulture);
            }
        }

        internal static string frmFilter_lblSelectStock_Text {
            get {
                return ResourceManager.GetString("frmFilter_lblSelectStock_Text", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_btnCalculate {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_btnCalculate", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_btnExit {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_btnExit", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_btnRefresh {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_btnRefresh", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_FinancialCalculator {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_FinancialCalculator", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblBuyCommission {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblBuyCommission", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblBuyCommissionRate {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblBuyCommissionRate", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblBuyPrice {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblBuyPrice", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblBuyStampDuty {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblBuyStampDuty", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblDecimals {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblDecimals", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblPayableAmount {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblPayableAmount", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblPercentage {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblPercentage", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblProfitLoss {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblProfitLoss", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblQty {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblQty", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblReceivableAmount {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblReceivableAmount", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblSellCommission {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblSellCommission", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblSellCommissionRate {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblSellCommissionRate", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblSellPrice {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblSellPrice", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblSellStampDuty {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblSellStampDuty", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblServicetax {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblServicetax", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblStampDuty {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblStampDuty", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_lblTurnoverTax {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_lblTurnoverTax", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_rdoCalcBuySellPrice {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_rdoCalcBuySellPrice", resourceCulture);
            }
        }

        internal static string frmFinancialCalculator_rdoCalcProfitLoss {
            get {
                return ResourceManager.GetString("frmFinancialCalculator_rdoCalcProfitLoss", resourceCulture);
            }
        }

        internal static string frmFixDirect_AVG_PRICE {
            get {
                return ResourceManager.GetString("frmFixDirect_AVG_PRICE", resourceCulture);
            }
        }

        internal static string frmFixDirect_CHKBOX {
            get {
                return ResourceManager.GetString("frmFixDirect_CHKBOX", resourceCulture);
            }
        }

        internal static string frmFixDirect_CLIENT_ID {
            get {
                return ResourceManager.GetString("frmFixDirect_CLIENT_ID", resourceCulture);
            }
        }

        internal static string frmFixDirect_CLNAME {
            get {
                return ResourceManager.GetString("frmFixDirect_CLNAME", resourceCulture);
            }
        }

        internal static string frmFixDirect_EXEC_QTY {
            get {
                return ResourceManager.GetString("frmFixDirect_EXEC_QTY", resourceCulture);
            }
        }

        internal static string frmFixDirect_INSTRUCT {
            get {
                return ResourceManager.GetString("frmFixDirect_INSTRUCT", resourceCulture);
            }
        }

        internal static string frmFixDirect_INTORD {
            get {
                return ResourceManager.GetString("frmFixDirect_INTORD", resourceCulture);
            }
        }

        internal static string frmFixDirect_LMT_PRICE {
            get {
                return ResourceManager.GetString("frmFixDirect_LMT_PRICE", resourceCulture);
            }
        }

        internal static string frmFixDirect_OISOURCE {
            get {
                return ResourceManager.GetString("frmFixDirect_OISOURCE", resourceCulture);
            }
        }

        internal static string frmFixDirect_OMS_ID {
            get {
                return ResourceManager.GetString("frmFixDirect_OMS_ID", resourceCulture);
            }
        }

        internal static string frmFixDirect_ORD_TYPE {
            get {
                return ResourceManager.GetString("frmFixDirect_ORD_TYPE", resourceCulture);
            }
        }

        internal static string frmFixDirect_ORDER_RECEIPT_TIME {
            get {
                return ResourceManager.GetString("frmFixDirect_ORDER_RECEIPT_TIME", resourceCulture);
            }
        }

        internal static string frmFixDirect_OUT_AT_EXCH {
            get {
                return ResourceManager.GetString("frmFixDirect_OUT_AT_EXCH", resourceCulture);
            }
        }

        internal static string frmFixDirect_QTY {
            get {
                return ResourceManager.GetString("frmFixDirect_QTY", resourceCulture);
            }
        }

        internal static string frmFixDirect_S {
            get {
                return ResourceManager.GetString("frmFixDirect_S", resourceCulture);
            }
        }

        internal static string frmFixDirect_SEC_NAME {
            get {
                return ResourceManager.GetString("frmFixDirect_SEC_NAME", resourceCulture);
            }
        }
    }
}
