namespace TraderWorkstation.Resources {
    using System;
    
    
    internal partial class rsPelvaTec {

        internal static System.Drawing.Bitmap NORBENO_screen_bg {
            get {
                object obj = ResourceManager.GetObject("NORBENO_screen_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Imgproductlabel {
            get {
                object obj = ResourceManager.GetObject("Imgproductlabel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Index {
            get {
                object obj = ResourceManager.GetObject("Index", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap index_graphs {
            get {
                object obj = ResourceManager.GetObject("index_graphs", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap IndexCalculator {
            get {
                object obj = ResourceManager.GetObject("IndexCalculator", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string INITIALISING {
            get {
                return ResourceManager.GetString("INITIALISING", resourceCulture);
            }
        }
        
        internal static string INITIALISING_APPLICATION {
            get {
                return ResourceManager.GetString("INITIALISING_APPLICATION", resourceCulture);
            }
        }
        
        internal static string INITIALISING_APPLICATION_SETTING {
            get {
                return ResourceManager.GetString("INITIALISING_APPLICATION_SETTING", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap INR_Symbol {
            get {
                object obj = ResourceManager.GetObject("INR_Symbol", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string INTERACTIVE_UNAVAILABLE {
            get {
                return ResourceManager.GetString("INTERACTIVE_UNAVAILABLE", resourceCulture);
            }
        }
        
        internal static string INTERACTIVE_UNAVAILABLE1 {
            get {
                return ResourceManager.GetString("INTERACTIVE_UNAVAILABLE1", resourceCulture);
            }
        }
        
        internal static string INVALID_FTP_PARAMETER {
            get {
                return ResourceManager.GetString("INVALID_FTP_PARAMETER", resourceCulture);
            }
        }
        
        internal static string INVALID_USER_ID {
            get {
                return ResourceManager.GetString("INVALID_USER_ID", resourceCulture);
            }
        }
        
        internal static string LastUpdateTime {
            get {
                return ResourceManager.GetString("LastUpdateTime", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Left1 {
            get {
                object obj = ResourceManager.GetObject("Left1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Limits {
            get {
                object obj = ResourceManager.GetObject("Limits", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap liquidation {
            get {
                object obj = ResourceManager.GetObject("liquidation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap loading14 {
            get {
                object obj = ResourceManager.GetObject("loading14", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap loading2 {
            get {
                object obj = ResourceManager.GetObject("loading2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LOCATE_PUBLIC_KEY {
            get {
                return ResourceManager.GetString("LOCATE_PUBLIC_KEY", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap LockWorkStation {
            get {
                object obj = ResourceManager.GetObject("LockWorkStation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string LOGIN_ERROR {
            get {
                return ResourceManager.GetString("LOGIN_ERROR", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap login_left_strip {
            get {
                object obj = ResourceManager.GetObject("login_left_strip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap login_left_strip_1 {
            get {
                object obj = ResourceManager.GetObject("login_left_strip_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap login_mid_strip {
            get {
                object obj = ResourceManager.GetObject("login_mid_strip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap login_mid_strip_1 {
            get {
                object obj = ResourceManager.GetObject("login_mid_strip_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap login_right_strip {
            get {
                object obj = ResourceManager.GetObject("login_right_strip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap login_right_strip_1 {
            get {
                object obj = ResourceManager.GetObject("login_right_strip_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Logo_EldeDex {
            get {
                object obj = ResourceManager.GetObject("Logo_EldeDex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap LotShareConverter {
            get {
                object obj = ResourceManager.GetObject("LotShareConverter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Margin_Account_details {
            get {
                object obj = ResourceManager.GetObject("Margin_Account_details", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Margin_Alert {
            get {
                object obj = ResourceManager.GetObject("Margin_Alert", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap market_view {
            get {
                object obj = ResourceManager.GetObject("market_view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap market_watch {
            get {
                object obj = ResourceManager.GetObject("market_watch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MarketByOrder {
            get {
                object obj = ResourceManager.GetObject("MarketByOrder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MarketByPrice {
            get {
                object obj = ResourceManager.GetObject("MarketByPrice", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MarketMovement {
            get {
                object obj = ResourceManager.GetObject("MarketMovement", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MarketWatch {
            get {
                object obj = ResourceManager.GetObject("MarketWatch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MasterView {
            get {
                object obj = ResourceManager.GetObject("MasterView", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MBO {
            get {
                object obj = ResourceManager.GetObject("MBO", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MBP {
            get {
                object obj = ResourceManager.GetObject("MBP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Messages {
            get {
                object obj = ResourceManager.GetObject("Messages", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MFOrderEntry {
            get {
                object obj = ResourceManager.GetObject("MFOrderEntry", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MFPlaceRequest {
            get {
                object obj = ResourceManager.GetObject("MFPlaceRequest", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MFQuery {
            get {
                object obj = ResourceManager.GetObject("MFQuery", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MFUnitHolding {
            get {
                object obj = ResourceManager.GetObject("MFUnitHolding", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap mkt_order {
            get {
                object obj = ResourceManager.GetObject("mkt_order", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon MktWtchIcon {
            get {
                object obj = ResourceManager.GetObject("MktWtchIcon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modified {
            get {
                object obj = ResourceManager.GetObject("modified", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Modify {
            get {
                object obj = ResourceManager.GetObject("Modify", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modify_algo {
            get {
                object obj = ResourceManager.GetObject("modify_algo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Modify_cancel {
            get {
                object obj = ResourceManager.GetObject("Modify_cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modify_cancel1 {
            get {
                object obj = ResourceManager.GetObject("modify_cancel1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap modify_trade {
            get {
                object obj = ResourceManager.GetObject("modify_trade", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ModifyCancelAlerts {
            get {
                object obj = ResourceManager.GetObject("ModifyCancelAlerts", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ModifyCancelSlicedOrders {
            get {
                object obj = ResourceManager.GetObject("ModifyCancelSlicedOrders", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ModifyReopenOI {
            get {
                object obj = ResourceManager.GetObject("ModifyReopenOI", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MsgCipherLenErr {
            get {
                return ResourceManager.GetString("MsgCipherLenErr", resourceCulture);
            }
        }
        
        internal static string MsgDecCipTxtErr {
            get {
                return ResourceManager.GetString("MsgDecCipTxtErr", resourceCulture);
            }
        }
        
        internal static string MsgDllNotFound {
            get {
                return ResourceManager.GetString("MsgDllNotFound", resourceCulture);
            }
        }
        
        internal static string MsgEncInpTxtErr {
            get {
                return ResourceManager.GetString("MsgEncInpTxtErr", resourceCulture);
            }
        }
        
        internal static string MsgFileAppConfig {
            get {
                return ResourceManager.GetString("MsgFileAppConfig", resourceCulture);
            }
        }
        
        internal static string MsgFileAppSettings {
            get {
                return ResourceManager.GetString("MsgFileAppSettings", resourceCulture);
            }
        }
        
        internal static string MsgFileAttributeMaster {
            get {
                return ResourceManager.GetString("MsgFileAttributeMaster", resourceCulture);
            }
        }
        
        internal static string MsgFileExchOrdDtlsRule {
            get {
                return ResourceManager.GetString("MsgFileExchOrdDtlsRule", resourceCulture);
            }
        }
        
        internal static string MsgFileFatcaHtml {
            get {
                return ResourceManager.GetString("MsgFileFatcaHtml", resourceCulture);
            }
        }
        
        internal static string MsgFileIni {
            get {
                return ResourceManager.GetString("MsgFileIni", resourceCulture);
            }
        }
        
        internal static string MsgFileNotFound {
            get {
                return ResourceManager.GetString("MsgFileNotFound", resourceCulture);
            }
        }
        
        internal static string MsgFileOrder_DTLS {
            get {
                return ResourceManager.GetString("MsgFileOrder_DTLS", resourceCulture);
            }
        }
        
        internal static string MsgFileSIPTerms {
            get {
                return ResourceManager.GetString("MsgFileSIPTerms", resourceCulture);
            }
        }
        
        internal static string MsgFileSLICE_DB {
            get {
                return ResourceManager.GetString("MsgFileSLICE_DB", resourceCulture);
            }
        }
        
        internal static string MsgFileSqlliteExe {
            get {
                return ResourceManager.GetString("MsgFileSqlliteExe", resourceCulture);
            }
        }
        
        internal static string MsgFileSwitchTerms {
            get {
                return ResourceManager.GetString("MsgFileSwitchTerms", resourceCulture);
            }
        }
        
        internal static string MsgFileSYSMSG_DB {
            get {
                return ResourceManager.GetString("MsgFileSYSMSG_DB", resourceCulture);
            }
        }
        
        internal static string MsgFileTWS_DB {
            get {
                return ResourceManager.GetString("MsgFileTWS_DB", resourceCulture);
            }
        }
        
        internal static string MsgFileTWS_IDX_SCRIPT {
            get {
                return ResourceManager.GetString("MsgFileTWS_IDX_SCRIPT", resourceCulture);
            }
        }
        
        internal static string MsgFileTWS_INITDB {
            get {
                return ResourceManager.GetString("MsgFileTWS_INITDB", resourceCulture);
            }
        }
        
        internal static string MsgImpPubKeyErr {
            get {
                return ResourceManager.GetString("MsgImpPubKeyErr", resourceCulture);
            }
        }
        
        internal static string MsgImpPvtKeyErr {
            get {
                return ResourceManager.GetString("MsgImpPvtKeyErr", resourceCulture);
            }
        }
        
        internal static string MsgKeyGenErr {
            get {
                return ResourceManager.GetString("MsgKeyGenErr", resourceCulture);
            }
        }
        
        internal static string MsgOpenPubKeyErr {
            get {
                return ResourceManager.GetString("MsgOpenPubKeyErr", resourceCulture);
            }
        }
        
        internal static string MsgOpenPvtKeyErr {
            get {
                return ResourceManager.GetString("MsgOpenPvtKeyErr", resourceCulture);
            }
        }
        
        internal static string MsgTryReinstallApp {
            get {
                return ResourceManager.GetString("MsgTryReinstallApp", resourceCulture);
            }
        }
        
        internal static string MsgWrPrvKeyErr {
            get {
                return ResourceManager.GetString("MsgWrPrvKeyErr", resourceCulture);
            }
        }
        
        internal static string MsgWrPubKeyErr {
            get {
                return ResourceManager.GetString("MsgWrPubKeyErr", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap MultipleIndexInquiry {
            get {
                object obj = ResourceManager.GetObject("MultipleIndexInquiry", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NAVWatch {
            get {
                object obj = ResourceManager.GetObject("NAVWatch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NAVWatchlist {
            get {
                object obj = ResourceManager.GetObject("NAVWatchlist", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap net_position1 {
            get {
                object obj = ResourceManager.GetObject("net_position1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NetPosition {
            get {
                object obj = ResourceManager.GetObject("NetPosition", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NEW_FRONTEND_VERSION {
            get {
                return ResourceManager.GetString("NEW_FRONTEND_VERSION", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap new_mkt_watch {
            get {
                object obj = ResourceManager.GetObject("new_mkt_watch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap New_OI {
            get {
                object obj = ResourceManager.GetObject("New_OI", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap new5 {
            get {
                object obj = ResourceManager.GetObject("new5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewMktWatch {
            get {
                object obj = ResourceManager.GetObject("NewMktWatch", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NewOrderIsntruction {
            get {
                object obj = ResourceManager.GetObject("NewOrderIsntruction", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap news_broadcast {
            get {
                object obj = ResourceManager.GetObject("news_broadcast", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap NFOList {
            get {
                object obj = ResourceManager.GetObject("NFOList", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NO_DETAILS_ERROR {
            get {
                return ResourceManager.GetString("NO_DETAILS_ERROR", resourceCulture);
            }
        }
        
        internal static string NO_EMP_DETAILS {
            get {
                return ResourceManager.GetString("NO_EMP_DETAILS", resourceCulture);
            }
        }
        
        internal static string NO_RELAY_PORT {
            get {
                return ResourceManager.GetString("NO_RELAY_PORT", resourceCulture);
            }
        }
        
        internal static string NO_TRADE_PRIV {
            get {
                return ResourceManager.GetString("NO_TRADE_PRIV", resourceCulture);
            }
        }
        
        internal static string NO_TRADING {
            get {
                return ResourceManager.GetString("NO_TRADING", resourceCulture);
            }
        }
        
        internal static string NODATAFOUND_ERRMSG {
            get {
                return ResourceManager.GetString("NODATAFOUND_ERRMSG", resourceCulture);
            }
        }
        
        internal static string NOT_SUPPOSED_TO_LOGIN {
            get {
                return ResourceManager.GetString("NOT_SUPPOSED_TO_LOGIN", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap nse {
            get {
                object obj = ResourceManager.GetObject("nse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NSEDRV {
            get {
                return ResourceManager.GetString("NSEDRV", resourceCulture);
            }
        }
        
        internal static string NSEEQ {
            get {
                return ResourceManager.GetString("NSEEQ", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap oi {
            get {
                object obj = ResourceManager.GetObject("oi", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OI_Details_DsalesTraderId {
            get {
                return ResourceManager.GetString("OI_Details_DsalesTraderId", resourceCulture);
            }
        }
        
        internal static string OI_Details_salesTraderId {
            get {
                return ResourceManager.GetString("OI_Details_salesTraderId", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap oi1 {
            get {
                object obj = ResourceManager.GetObject("oi1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap OIDetails {
            get {
                object obj = ResourceManager.GetObject("OIDetails", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OIMULTIORDSEND_BuySell {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_BuySell", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_Exchange {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_Exchange", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_EXPIRYDATE {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_EXPIRYDATE", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_INSTRUMENT {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_INSTRUMENT", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_MKTPROT {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_MKTPROT", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OC {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OC", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OINUMBER {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OINUMBER", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OPTTYPE {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OPTTYPE", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_ORDERTYPE {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_ORDERTYPE", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_AON_FLG {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_AON_FLG", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_AUCTION_NO {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_AUCTION_NO", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_BTM_BOOK_TYPE {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_BTM_BOOK_TYPE", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_BTM_EMM_MKT_TYPE {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_BTM_EMM_MKT_TYPE", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_CLIENT_ID {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_CLIENT_ID", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_COUNTER_BROKER_CODE {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_COUNTER_BROKER_CODE", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_GOOD_TILL_DATE {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_GOOD_TILL_DATE", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_GOOD_TILL_DAYS {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_GOOD_TILL_DAYS", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_MIN_FILL_FLG {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_MIN_FILL_FLG", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_ORDER_LIMIT_PRICE {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_ORDER_LIMIT_PRICE", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_ORDER_TIME {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_ORDER_TIME", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_ORDER_TIME_SEC {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_ORDER_TIME_SEC", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_PRO_CLIENT {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_PRO_CLIENT", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_PRODUCT_ID {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_PRODUCT_ID", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_QTY_DISC {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_QTY_DISC", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_REMARKS {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_REMARKS", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_SERIAL_NO {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_SERIAL_NO", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_Settlement_Type {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_Settlement_Type", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_SETTLER {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_SETTLER", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_SLICE_TYPE {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_SLICE_TYPE", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_OS_SOURCE_FLG {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_OS_SOURCE_FLG", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_PRICE {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_PRICE", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_QUANTITY {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_QUANTITY", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_SECURITYID {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_SECURITYID", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_STRIKEPRICE {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_STRIKEPRICE", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_SYMBOL {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_SYMBOL", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_TOKEN {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_TOKEN", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_TRIGGERPRICE {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_TRIGGERPRICE", resourceCulture);
            }
        }
        
        internal static string OIMULTIORDSEND_UV {
            get {
                return ResourceManager.GetString("OIMULTIORDSEND_UV", resourceCulture);
            }
        }
        
        internal static string OINUMBER {
            get {
                return ResourceManager.GetString("OINUMBER", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_CM_NAME_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_CM_NAME_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_EXPIRY_DATE_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_EXPIRY_DATE_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_INSTRUMENT_NAME_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_INSTRUMENT_NAME_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_OPTION_TYPE_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_OPTION_TYPE_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_AON_FLG_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_AON_FLG_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_BTM_BOOK_TYPE_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_BTM_BOOK_TYPE_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_BUY_SELL_IND_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_BUY_SELL_IND_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_CLIENT_ID_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_CLIENT_ID_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_COVER_UNCOVER_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_COVER_UNCOVER_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_DISC_QTY_FLG {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_DISC_QTY_FLG", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_EXCH_ID_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_EXCH_ID_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_GOOD_TILL_DATE_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_GOOD_TILL_DATE_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_INTERNALREFID_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_INTERNALREFID_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_OPEN_CLOSE_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_OPEN_CLOSE_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_ORDER_NO_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_ORDER_NO_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_ORDER_PRICE_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_ORDER_PRICE_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_ORDER_TIME_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_ORDER_TIME_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_ORDER_TYPE_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_ORDER_TYPE_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_ORIGIN_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_ORIGIN_TEXT", resourceCulture);
            }
        }
        
        internal static string OIQUERYPEN_ORD_PRODUCTID_TEXT {
            get {
                return ResourceManager.GetString("OIQUERYPEN_ORD_PRODUCTID_TEXT", resourceCulture);
            }
        }
    }
}
