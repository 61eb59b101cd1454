namespace TraderWorkstation.Resources {
    internal partial class rsPelvaTec {
        
        internal static string frmSecurityList_SecName {
            get {
                return ResourceManager.GetString("frmSecurityList_SecName", resourceCulture);
            }
        }
        
        internal static string frmSecurityList_SemAssetToken {
            get {
                return ResourceManager.GetString("frmSecurityList_SemAssetToken", resourceCulture);
            }
        }
        
        internal static string frmSecurityList_SemDivExDate {
            get {
                return ResourceManager.GetString("frmSecurityList_SemDivExDate", resourceCulture);
            }
        }
        
        internal static string frmSecurityList_SemDivRecDate {
            get {
                return ResourceManager.GetString("frmSecurityList_SemDivRecDate", resourceCulture);
            }
        }
        
        internal static string frmSecurityList_SemExchIdent {
            get {
                return ResourceManager.GetString("frmSecurityList_SemExchIdent", resourceCulture);
            }
        }
        
        internal static string frmSecurityList_SemExmExchId {
            get {
                return ResourceManager.GetString("frmSecurityList_SemExmExchId", resourceCulture);
            }
        }
        
        internal static string frmSecurityList_SemReutersCode {
            get {
                return ResourceManager.GetString("frmSecurityList_SemReutersCode", resourceCulture);
            }
        }
        
        internal static string frmSecurityList_Series {
            get {
                return ResourceManager.GetString("frmSecurityList_Series", resourceCulture);
            }
        }
        
        internal static string frmSecurityList_SettPrice {
            get {
                return ResourceManager.GetString("frmSecurityList_SettPrice", resourceCulture);
            }
        }
        
        internal static string frmSecurityList_SmstSecName {
            get {
                return ResourceManager.GetString("frmSecurityList_SmstSecName", resourceCulture);
            }
        }
        
        internal static string frmSecurityList_StrikePrice {
            get {
                return ResourceManager.GetString("frmSecurityList_StrikePrice", resourceCulture);
            }
        }
        
        internal static string frmSecurityList_Symbol {
            get {
                return ResourceManager.GetString("frmSecurityList_Symbol", resourceCulture);
            }
        }
        
        internal static string frmSecurityList_Volatility {
            get {
                return ResourceManager.GetString("frmSecurityList_Volatility", resourceCulture);
            }
        }
        
        internal static string frmSegmentSelection {
            get {
                return ResourceManager.GetString("frmSegmentSelection", resourceCulture);
            }
        }
        
        internal static string frmSegmentSelection_btnCancel {
            get {
                return ResourceManager.GetString("frmSegmentSelection_btnCancel", resourceCulture);
            }
        }
        
        internal static string frmSegmentSelection_btnOk {
            get {
                return ResourceManager.GetString("frmSegmentSelection_btnOk", resourceCulture);
            }
        }
        
        internal static string frmSelectSeries_Comment {
            get {
                return ResourceManager.GetString("frmSelectSeries_Comment", resourceCulture);
            }
        }
        
        internal static string frmSelectSeries_exch {
            get {
                return ResourceManager.GetString("frmSelectSeries_exch", resourceCulture);
            }
        }
        
        internal static string frmSelectSeries_security {
            get {
                return ResourceManager.GetString("frmSelectSeries_security", resourceCulture);
            }
        }
        
        internal static string frmSelectSeries_series {
            get {
                return ResourceManager.GetString("frmSelectSeries_series", resourceCulture);
            }
        }
        
        internal static string frmShareProjection_LowerBuyQty {
            get {
                return ResourceManager.GetString("frmShareProjection_LowerBuyQty", resourceCulture);
            }
        }
        
        internal static string frmShareProjection_LowerISSold {
            get {
                return ResourceManager.GetString("frmShareProjection_LowerISSold", resourceCulture);
            }
        }
        
        internal static string frmShareProjection_LowerNetQty {
            get {
                return ResourceManager.GetString("frmShareProjection_LowerNetQty", resourceCulture);
            }
        }
        
        internal static string frmShareProjection_LowerScrip {
            get {
                return ResourceManager.GetString("frmShareProjection_LowerScrip", resourceCulture);
            }
        }
        
        internal static string frmShareProjection_LowerSellQty {
            get {
                return ResourceManager.GetString("frmShareProjection_LowerSellQty", resourceCulture);
            }
        }
        
        internal static string frmShareProjection_LowerTrans {
            get {
                return ResourceManager.GetString("frmShareProjection_LowerTrans", resourceCulture);
            }
        }
        
        internal static string frmShareProjection_UpperDuedate {
            get {
                return ResourceManager.GetString("frmShareProjection_UpperDuedate", resourceCulture);
            }
        }
        
        internal static string frmShareProjection_UpperExchange {
            get {
                return ResourceManager.GetString("frmShareProjection_UpperExchange", resourceCulture);
            }
        }
        
        internal static string frmShareProjection_UpperISQty {
            get {
                return ResourceManager.GetString("frmShareProjection_UpperISQty", resourceCulture);
            }
        }
        
        internal static string frmShareProjection_UpperProduct {
            get {
                return ResourceManager.GetString("frmShareProjection_UpperProduct", resourceCulture);
            }
        }
        
        internal static string frmShareProjection_UpperQty {
            get {
                return ResourceManager.GetString("frmShareProjection_UpperQty", resourceCulture);
            }
        }
        
        internal static string frmShareProjection_UpperScripCode {
            get {
                return ResourceManager.GetString("frmShareProjection_UpperScripCode", resourceCulture);
            }
        }
        
        internal static string frmShareProjection_UpperSettlement {
            get {
                return ResourceManager.GetString("frmShareProjection_UpperSettlement", resourceCulture);
            }
        }
        
        internal static string frmShareProjection_UpperSettlementType {
            get {
                return ResourceManager.GetString("frmShareProjection_UpperSettlementType", resourceCulture);
            }
        }
        
        internal static string frmShareProjection_UpperTrans {
            get {
                return ResourceManager.GetString("frmShareProjection_UpperTrans", resourceCulture);
            }
        }
        
        internal static string frmSIPList_CompanyName {
            get {
                return ResourceManager.GetString("frmSIPList_CompanyName", resourceCulture);
            }
        }
        
        internal static string frmSIPList_Exchange {
            get {
                return ResourceManager.GetString("frmSIPList_Exchange", resourceCulture);
            }
        }
        
        internal static string frmSIPList_Symbol {
            get {
                return ResourceManager.GetString("frmSIPList_Symbol", resourceCulture);
            }
        }
        
        internal static string frmSIPRequest_Action {
            get {
                return ResourceManager.GetString("frmSIPRequest_Action", resourceCulture);
            }
        }
        
        internal static string frmSIPRequest_Company {
            get {
                return ResourceManager.GetString("frmSIPRequest_Company", resourceCulture);
            }
        }
        
        internal static string frmSIPRequest_Exchange {
            get {
                return ResourceManager.GetString("frmSIPRequest_Exchange", resourceCulture);
            }
        }
        
        internal static string frmSIPRequest_LTP {
            get {
                return ResourceManager.GetString("frmSIPRequest_LTP", resourceCulture);
            }
        }
        
        internal static string frmSIPRequest_NewScrip {
            get {
                return ResourceManager.GetString("frmSIPRequest_NewScrip", resourceCulture);
            }
        }
        
        internal static string frmSIPRequest_Old {
            get {
                return ResourceManager.GetString("frmSIPRequest_Old", resourceCulture);
            }
        }
        
        internal static string frmSIPRequest_QtyValue {
            get {
                return ResourceManager.GetString("frmSIPRequest_QtyValue", resourceCulture);
            }
        }
        
        internal static string frmSIPRequest_RefNo {
            get {
                return ResourceManager.GetString("frmSIPRequest_RefNo", resourceCulture);
            }
        }
        
        internal static string frmSIPRequest_Symbol {
            get {
                return ResourceManager.GetString("frmSIPRequest_Symbol", resourceCulture);
            }
        }
        
        internal static string frmSIPRequest_TotalValue {
            get {
                return ResourceManager.GetString("frmSIPRequest_TotalValue", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestBook_Date {
            get {
                return ResourceManager.GetString("frmSIPRequestBook_Date", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestBook_EndDate {
            get {
                return ResourceManager.GetString("frmSIPRequestBook_EndDate", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestBook_Facilitator {
            get {
                return ResourceManager.GetString("frmSIPRequestBook_Facilitator", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestBook_Frequency {
            get {
                return ResourceManager.GetString("frmSIPRequestBook_Frequency", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestBook_NextDate {
            get {
                return ResourceManager.GetString("frmSIPRequestBook_NextDate", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestBook_Period {
            get {
                return ResourceManager.GetString("frmSIPRequestBook_Period", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestBook_RefNo {
            get {
                return ResourceManager.GetString("frmSIPRequestBook_RefNo", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestBook_SettType {
            get {
                return ResourceManager.GetString("frmSIPRequestBook_SettType", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestBook_SIPName {
            get {
                return ResourceManager.GetString("frmSIPRequestBook_SIPName", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestBook_StartDate {
            get {
                return ResourceManager.GetString("frmSIPRequestBook_StartDate", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestBook_Status {
            get {
                return ResourceManager.GetString("frmSIPRequestBook_Status", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestBook_Type {
            get {
                return ResourceManager.GetString("frmSIPRequestBook_Type", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestBook_UpperCap {
            get {
                return ResourceManager.GetString("frmSIPRequestBook_UpperCap", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestDetails_Action {
            get {
                return ResourceManager.GetString("frmSIPRequestDetails_Action", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestDetails_Company {
            get {
                return ResourceManager.GetString("frmSIPRequestDetails_Company", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestDetails_Exchange {
            get {
                return ResourceManager.GetString("frmSIPRequestDetails_Exchange", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestDetails_LTP {
            get {
                return ResourceManager.GetString("frmSIPRequestDetails_LTP", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestDetails_QtyValue {
            get {
                return ResourceManager.GetString("frmSIPRequestDetails_QtyValue", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestDetails_RefNo {
            get {
                return ResourceManager.GetString("frmSIPRequestDetails_RefNo", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestDetails_SINo {
            get {
                return ResourceManager.GetString("frmSIPRequestDetails_SINo", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestDetails_Symbol {
            get {
                return ResourceManager.GetString("frmSIPRequestDetails_Symbol", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_BasketName {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_BasketName", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_Changes {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_Changes", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_DateTime {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_DateTime", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_Exch {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_Exch", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_ExchOrdNo {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_ExchOrdNo", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_Frequency {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_Frequency", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_IntrOrdNo {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_IntrOrdNo", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_OperationDate {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_OperationDate", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_Period {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_Period", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_QtyValue {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_QtyValue", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_RefNo {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_RefNo", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_Remark {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_Remark", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_SIPType {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_SIPType", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_StartDate {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_StartDate", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_Status {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_Status", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_Symbol {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_Symbol", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_TrailID {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_TrailID", resourceCulture);
            }
        }
        
        internal static string frmSIPRequestOrders_UpperCap {
            get {
                return ResourceManager.GetString("frmSIPRequestOrders_UpperCap", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_Amount {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_Amount", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_Datetime {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_Datetime", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_Frequency {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_Frequency", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_Mode {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_Mode", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_NavValue {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_NavValue", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_OrderNo {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_OrderNo", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_Period {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_Period", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_Remarks {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_Remarks", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_SchemeId {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_SchemeId", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_SchemeName {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_SchemeName", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_SipRefId {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_SipRefId", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_SipStstaus {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_SipStstaus", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_SipType {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_SipType", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_StartDate {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_StartDate", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_SwpRefId {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_SwpRefId", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_SwpType {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_SwpType", resourceCulture);
            }
        }
        
        internal static string frmSIPSWPViewDetails_Units {
            get {
                return ResourceManager.GetString("frmSIPSWPViewDetails_Units", resourceCulture);
            }
        }
        
        internal static string frmSnapQuote_ATP {
            get {
                return ResourceManager.GetString("frmSnapQuote_ATP", resourceCulture);
            }
        }
        
        internal static string frmSnapQuote_BUY_PRICE {
            get {
                return ResourceManager.GetString("frmSnapQuote_BUY_PRICE", resourceCulture);
            }
        }
        
        internal static string frmSnapQuote_BUY_QTY {
            get {
                return ResourceManager.GetString("frmSnapQuote_BUY_QTY", resourceCulture);
            }
        }
        
        internal static string frmSnapQuote_EXCH {
            get {
                return ResourceManager.GetString("frmSnapQuote_EXCH", resourceCulture);
            }
        }
        
        internal static string frmSnapQuote_LTP {
            get {
                return ResourceManager.GetString("frmSnapQuote_LTP", resourceCulture);
            }
        }
        
        internal static string frmSnapQuote_NET_CHANGE {
            get {
                return ResourceManager.GetString("frmSnapQuote_NET_CHANGE", resourceCulture);
            }
        }
        
        internal static string frmSnapQuote_SELL_PRICE {
            get {
                return ResourceManager.GetString("frmSnapQuote_SELL_PRICE", resourceCulture);
            }
        }
        
        internal static string frmSnapQuote_SELL_QTY {
            get {
                return ResourceManager.GetString("frmSnapQuote_SELL_QTY", resourceCulture);
            }
        }
        
        internal static string frmSpreadPendOrd_Price {
            get {
                return ResourceManager.GetString("frmSpreadPendOrd_Price", resourceCulture);
            }
        }
        
        internal static string frmSpreadSecList_ExpDt1 {
            get {
                return ResourceManager.GetString("frmSpreadSecList_ExpDt1", resourceCulture);
            }
        }
        
        internal static string frmSpreadSecList_ExpDt2 {
            get {
                return ResourceManager.GetString("frmSpreadSecList_ExpDt2", resourceCulture);
            }
        }
        
        internal static string frmSpreadSecList_Inst {
            get {
                return ResourceManager.GetString("frmSpreadSecList_Inst", resourceCulture);
            }
        }
        
        internal static string frmSpreadSecList_Opt {
            get {
                return ResourceManager.GetString("frmSpreadSecList_Opt", resourceCulture);
            }
        }
        
        internal static string frmSpreadSecList_StkPrc {
            get {
                return ResourceManager.GetString("frmSpreadSecList_StkPrc", resourceCulture);
            }
        }
        
        internal static string frmSpreadSecList_Symbol {
            get {
                return ResourceManager.GetString("frmSpreadSecList_Symbol", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SOR_ALLOWED {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SOR_ALLOWED", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_COLLATERALFLAG {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_COLLATERALFLAG", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_COLLATERALFLAG1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_COLLATERALFLAG1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_COLLATERALPCT {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_COLLATERALPCT", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_COLLATERALPCT1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_COLLATERALPCT1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_EXCHANGE {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_EXCHANGE", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_EXCHANGE1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_EXCHANGE1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_INSTRUMENT {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_INSTRUMENT", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_INSTRUMENT1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_INSTRUMENT1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_INTERSETTLEMENT {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_INTERSETTLEMENT", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_INTERSETTLEMENT1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_INTERSETTLEMENT1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_INTRADAY {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_INTRADAY", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_INTRADAY1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_INTRADAY1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_INTRADAYPER {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_INTRADAYPER", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_INTRADAYPER1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_INTRADAYPER1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_MARGIN {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_MARGIN", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_MARGIN1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_MARGIN1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_MARGINALLOWED {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_MARGINALLOWED", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_MARGINALLOWED1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_MARGINALLOWED1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_MARGINPLUS {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_MARGINPLUS", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_MARGINPLUS1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_MARGINPLUS1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_MARGINPLUSPER {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_MARGINPLUSPER", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_MARGINPLUSPER1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_MARGINPLUSPER1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_MLB {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_MLB", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_MLB1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_MLB1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_NRI {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_NRI", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_NRI1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_NRI1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_SECURITYID {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_SECURITYID", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_SECURITYID1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_SECURITYID1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_SECURITYNAME {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_SECURITYNAME", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_SECURITYNAME1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_SECURITYNAME1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_SHORTSELL {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_SHORTSELL", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_SHORTSELL1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_SHORTSELL1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_SPOT {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_SPOT", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_SPOT1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_SPOT1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_STATUS {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_STATUS", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_STATUS1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_STATUS1", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_T2 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_T2", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_T21 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_T21", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_T2PER {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_T2PER", resourceCulture);
            }
        }
        
        internal static string frmStockDetails_COL_SPR_T2PER1 {
            get {
                return ResourceManager.GetString("frmStockDetails_COL_SPR_T2PER1", resourceCulture);
            }
        }
        
        internal static string frmsysLock_CorrectPwd {
            get {
                return ResourceManager.GetString("frmsysLock_CorrectPwd", resourceCulture);
            }
        }
        
        internal static string frmSystemMessages_Action {
            get {
                return ResourceManager.GetString("frmSystemMessages_Action", resourceCulture);
            }
        }
        
        internal static string frmSystemMessages_AlgoStatus {
            get {
                return ResourceManager.GetString("frmSystemMessages_AlgoStatus", resourceCulture);
            }
        }
        
        internal static string frmSystemMessages_Client {
            get {
                return ResourceManager.GetString("frmSystemMessages_Client", resourceCulture);
            }
        }
        
        internal static string frmSystemMessages_Exch {
            get {
                return ResourceManager.GetString("frmSystemMessages_Exch", resourceCulture);
            }
        }
        
        internal static string frmSystemMessages_Instrument {
            get {
                return ResourceManager.GetString("frmSystemMessages_Instrument", resourceCulture);
            }
        }
        
        internal static string frmSystemMessages_Price {
            get {
                return ResourceManager.GetString("frmSystemMessages_Price", resourceCulture);
            }
        }
        
        internal static string frmSystemMessages_Qty {
            get {
                return ResourceManager.GetString("frmSystemMessages_Qty", resourceCulture);
            }
        }
        
        internal static string frmSystemMessages_Status {
            get {
                return ResourceManager.GetString("frmSystemMessages_Status", resourceCulture);
            }
        }
        
        internal static string frmSystemMessages_Symbol {
            get {
                return ResourceManager.GetString("frmSystemMessages_Symbol", resourceCulture);
            }
        }
        
        internal static string frmSystemMessages_Time {
            get {
                return ResourceManager.GetString("frmSystemMessages_Time", resourceCulture);
            }
        }
        
        internal static string frmTopGainersLoosers_Atp {
            get {
                return ResourceManager.GetString("frmTopGainersLoosers_Atp", resourceCulture);
            }
        }
        
        internal static string frmTopGainersLoosers_Close {
            get {
                return ResourceManager.GetString("frmTopGainersLoosers_Close", resourceCulture);
            }
        }
        
        internal static string frmTopGainersLoosers_ExpDate {
            get {
                return ResourceManager.GetString("frmTopGainersLoosers_ExpDate", resourceCulture);
            }
        }
        
        internal static string frmTopGainersLoosers_High {
            get {
                return ResourceManager.GetString("frmTopGainersLoosers_High", resourceCulture);
            }
        }
        
        internal static string frmTopGainersLoosers_Instrument {
            get {
                return ResourceManager.GetString("frmTopGainersLoosers_Instrument", resourceCulture);
            }
        }
        
        internal static string frmTopGainersLoosers_Low {
            get {
                return ResourceManager.GetString("frmTopGainersLoosers_Low", resourceCulture);
            }
        }
        
        internal static string frmTopGainersLoosers_Ltp {
            get {
                return ResourceManager.GetString("frmTopGainersLoosers_Ltp", resourceCulture);
            }
        }
        
        internal static string frmTopGainersLoosers_NoofLot {
            get {
                return ResourceManager.GetString("frmTopGainersLoosers_NoofLot", resourceCulture);
            }
        }
        
        internal static string frmTopGainersLoosers_Open {
            get {
                return ResourceManager.GetString("frmTopGainersLoosers_Open", resourceCulture);
            }
        }
        
        internal static string frmTopGainersLoosers_OpenInterest {
            get {
                return ResourceManager.GetString("frmTopGainersLoosers_OpenInterest", resourceCulture);
            }
        }
        
        internal static string frmTopGainersLoosers_OptType {
            get {
                return ResourceManager.GetString("frmTopGainersLoosers_OptType", resourceCulture);
            }
        }
        
        internal static string frmTopGainersLoosers_PctChange {
            get {
                return ResourceManager.GetString("frmTopGainersLoosers_PctChange", resourceCulture);
            }
        }
    }
}
