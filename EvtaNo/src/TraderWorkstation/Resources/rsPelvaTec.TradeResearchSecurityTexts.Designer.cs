namespace TraderWorkstation.Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class rsPelvaTec {
        
        /// <summary>
        ///   Looks up a localized string similar to ScripName.
        /// </summary>
        internal static string frmPreferences_MktWatch_chklstbxColumns_ScripName_Text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_ScripName_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecurityID.
        /// </summary>
        internal static string frmPreferences_MktWatch_chklstbxColumns_SecurityId_Text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_SecurityId_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecurityName.
        /// </summary>
        internal static string frmPreferences_MktWatch_chklstbxColumns_SecurityName_Text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_SecurityName_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sell Price.
        /// </summary>
        internal static string frmPreferences_MktWatch_chklstbxColumns_SellPrice_Text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_SellPrice_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sell Quantity.
        /// </summary>
        internal static string frmPreferences_MktWatch_chklstbxColumns_SellQuantity_Text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_SellQuantity_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Buy.
        /// </summary>
        internal static string frmPreferences_MktWatch_chklstbxColumns_TotalBuy_Text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_TotalBuy_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Sell.
        /// </summary>
        internal static string frmPreferences_MktWatch_chklstbxColumns_TotalSell_Text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_TotalSell_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume Traded.
        /// </summary>
        internal static string frmPreferences_MktWatch_chklstbxColumns_VolumeTraded_Text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_chklstbxColumns_VolumeTraded_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vertical Bar.
        /// </summary>
        internal static string frmPreferences_MktWatch_chkVGrid_Text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_chkVGrid_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back Color.
        /// </summary>
        internal static string frmPreferences_MktWatch_gbxBackColor_Text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_gbxBackColor_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Font Color.
        /// </summary>
        internal static string frmPreferences_MktWatch_gbxFontColor_Text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_gbxFontColor_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grid Lines.
        /// </summary>
        internal static string frmPreferences_MktWatch_gbxGridLines_Text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_gbxGridLines_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Header Fonts.
        /// </summary>
        internal static string frmPreferences_MktWatch_gbxHeaderFonts_Text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_gbxHeaderFonts_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Screen Fonts.
        /// </summary>
        internal static string frmPreferences_MktWatch_gbxScreenFonts_Text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_gbxScreenFonts_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Single Market Watch Select.
        /// </summary>
        internal static string frmPreferences_MktWatch_gbxSingleMWSelect_Text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_gbxSingleMWSelect_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ascending.
        /// </summary>
        internal static string frmPreferences_MktWatch_rbtnAsc_text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_rbtnAsc_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Descending.
        /// </summary>
        internal static string frmPreferences_MktWatch_rbtnDec_text {
            get {
                return ResourceManager.GetString("frmPreferences_MktWatch_rbtnDec_text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ascending.
        /// </summary>
        internal static string frmPreferences_rbtnAsc {
            get {
                return ResourceManager.GetString("frmPreferences_rbtnAsc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available Lot.
        /// </summary>
        internal static string frmPreferences_rbtnAvailableLot {
            get {
                return ResourceManager.GetString("frmPreferences_rbtnAvailableLot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Back Color.
        /// </summary>
        internal static string frmPreferences_rbtnBackColor {
            get {
                return ResourceManager.GetString("frmPreferences_rbtnBackColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Descending.
        /// </summary>
        internal static string frmPreferences_rbtnDec {
            get {
                return ResourceManager.GetString("frmPreferences_rbtnDec", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fore Color.
        /// </summary>
        internal static string frmPreferences_rbtnForeColor {
            get {
                return ResourceManager.GetString("frmPreferences_rbtnForeColor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Min Lot.
        /// </summary>
        internal static string frmPreferences_rbtnMinLot {
            get {
                return ResourceManager.GetString("frmPreferences_rbtnMinLot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Lot.
        /// </summary>
        internal static string frmPreferences_rbtnNoLot {
            get {
                return ResourceManager.GetString("frmPreferences_rbtnNoLot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Time.
        /// </summary>
        internal static string frmPreferences_rdbCustom {
            get {
                return ResourceManager.GetString("frmPreferences_rdbCustom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Relative Time.
        /// </summary>
        internal static string frmPreferences_rdbRelative {
            get {
                return ResourceManager.GetString("frmPreferences_rdbRelative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save As Defaults.
        /// </summary>
        internal static string frmPreferences_SaveAsDefault {
            get {
                return ResourceManager.GetString("frmPreferences_SaveAsDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select Price Type.
        /// </summary>
        internal static string frmPreferences_selectPricetype {
            get {
                return ResourceManager.GetString("frmPreferences_selectPricetype", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to System lock out time.
        /// </summary>
        internal static string frmPreferences_SysLockOutTime {
            get {
                return ResourceManager.GetString("frmPreferences_SysLockOutTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Appearance.
        /// </summary>
        internal static string frmPreferences_tbPrefAppear {
            get {
                return ResourceManager.GetString("frmPreferences_tbPrefAppear", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Values.
        /// </summary>
        internal static string frmPreferences_tbPrefDfltVal {
            get {
                return ResourceManager.GetString("frmPreferences_tbPrefDfltVal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General.
        /// </summary>
        internal static string frmPreferences_tbPrefGeneral {
            get {
                return ResourceManager.GetString("frmPreferences_tbPrefGeneral", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hot Keys.
        /// </summary>
        internal static string frmPreferences_tbPrefHotKeys {
            get {
                return ResourceManager.GetString("frmPreferences_tbPrefHotKeys", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MktWatch.
        /// </summary>
        internal static string frmPreferences_tbPrefMktWtch {
            get {
                return ResourceManager.GetString("frmPreferences_tbPrefMktWtch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OrdEntry.
        /// </summary>
        internal static string frmPreferences_tbPrefOrdEntry {
            get {
                return ResourceManager.GetString("frmPreferences_tbPrefOrdEntry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Preferences.
        /// </summary>
        internal static string frmPreferences_Text {
            get {
                return ResourceManager.GetString("frmPreferences_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pre Open Master.
        /// </summary>
        internal static string frmPreOpenSecurityMaster {
            get {
                return ResourceManager.GetString("frmPreOpenSecurityMaster", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EXCHANGE ID.
        /// </summary>
        internal static string frmPreOpenSecurityMaster_EXCHID {
            get {
                return ResourceManager.GetString("frmPreOpenSecurityMaster_EXCHID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SECURITY.
        /// </summary>
        internal static string frmPreOpenSecurityMaster_SECURITY {
            get {
                return ResourceManager.GetString("frmPreOpenSecurityMaster_SECURITY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STATUS.
        /// </summary>
        internal static string frmPreOpenSecurityMaster_STATUS {
            get {
                return ResourceManager.GetString("frmPreOpenSecurityMaster_STATUS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Avg.Trd.Price.
        /// </summary>
        internal static string frmPreviousOpenPositionDetails_AvgTradePrice {
            get {
                return ResourceManager.GetString("frmPreviousOpenPositionDetails_AvgTradePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Date.
        /// </summary>
        internal static string frmPreviousOpenPositionDetails_Date {
            get {
                return ResourceManager.GetString("frmPreviousOpenPositionDetails_Date", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exch.
        /// </summary>
        internal static string frmPreviousOpenPositionDetails_Exch {
            get {
                return ResourceManager.GetString("frmPreviousOpenPositionDetails_Exch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Net Qty.
        /// </summary>
        internal static string frmPreviousOpenPositionDetails_NetQty {
            get {
                return ResourceManager.GetString("frmPreviousOpenPositionDetails_NetQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.Days.
        /// </summary>
        internal static string frmPreviousOpenPositionDetails_NoOfdays {
            get {
                return ResourceManager.GetString("frmPreviousOpenPositionDetails_NoOfdays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sq.Off Date.
        /// </summary>
        internal static string frmPreviousOpenPositionDetails_SqOffDate {
            get {
                return ResourceManager.GetString("frmPreviousOpenPositionDetails_SqOffDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LinkedOrdID.
        /// </summary>
        internal static string frmPrevOrd_OINo {
            get {
                return ResourceManager.GetString("frmPrevOrd_OINo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AccCode.
        /// </summary>
        internal static string frmPrevTrade_AccCode {
            get {
                return ResourceManager.GetString("frmPrevTrade_AccCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Booktype.
        /// </summary>
        internal static string frmPrevTrade_BookType {
            get {
                return ResourceManager.GetString("frmPrevTrade_BookType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BookType.
        /// </summary>
        internal static string frmPrevTrade_BTMBOOKTYPE {
            get {
                return ResourceManager.GetString("frmPrevTrade_BTMBOOKTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client.
        /// </summary>
        internal static string frmPrevTrade_Client {
            get {
                return ResourceManager.GetString("frmPrevTrade_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ClientType.
        /// </summary>
        internal static string frmPrevTrade_ClientType {
            get {
                return ResourceManager.GetString("frmPrevTrade_ClientType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exch.
        /// </summary>
        internal static string frmPrevTrade_Exch {
            get {
                return ResourceManager.GetString("frmPrevTrade_Exch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExchOrderNo.
        /// </summary>
        internal static string frmPrevTrade_ExchOrderNo {
            get {
                return ResourceManager.GetString("frmPrevTrade_ExchOrderNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExchTradeNo.
        /// </summary>
        internal static string frmPrevTrade_ExchTradeNo {
            get {
                return ResourceManager.GetString("frmPrevTrade_ExchTradeNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ExpDate.
        /// </summary>
        internal static string frmPrevTrade_ExpDt {
            get {
                return ResourceManager.GetString("frmPrevTrade_ExpDt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to GFlag.
        /// </summary>
        internal static string frmPrevTrade_GiveUpFlag {
            get {
                return ResourceManager.GetString("frmPrevTrade_GiveUpFlag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instrument.
        /// </summary>
        internal static string frmPrevTrade_Inst {
            get {
                return ResourceManager.GetString("frmPrevTrade_Inst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MKT_TYPE.
        /// </summary>
        internal static string frmPrevTrade_MKT_TYPE {
            get {
                return ResourceManager.GetString("frmPrevTrade_MKT_TYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OC.
        /// </summary>
        internal static string frmPrevTrade_OC {
            get {
                return ResourceManager.GetString("frmPrevTrade_OC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OINo.
        /// </summary>
        internal static string frmPrevTrade_OINo {
            get {
                return ResourceManager.GetString("frmPrevTrade_OINo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OptTy.
        /// </summary>
        internal static string frmPrevTrade_Opt {
            get {
                return ResourceManager.GetString("frmPrevTrade_Opt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OrderNo.
        /// </summary>
        internal static string frmPrevTrade_OrderNo {
            get {
                return ResourceManager.GetString("frmPrevTrade_OrderNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OrdSettler.
        /// </summary>
        internal static string frmPrevTrade_OrdSettler {
            get {
                return ResourceManager.GetString("frmPrevTrade_OrdSettler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pdt.
        /// </summary>
        internal static string frmPrevTrade_Pdt {
            get {
                return ResourceManager.GetString("frmPrevTrade_Pdt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SettType.
        /// </summary>
        internal static string frmPrevTrade_SettType {
            get {
                return ResourceManager.GetString("frmPrevTrade_SettType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SLNo.
        /// </summary>
        internal static string frmPrevTrade_SLNo {
            get {
                return ResourceManager.GetString("frmPrevTrade_SLNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecurityID.
        /// </summary>
        internal static string frmPrevTrade_SMSTSECID {
            get {
                return ResourceManager.GetString("frmPrevTrade_SMSTSECID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status.
        /// </summary>
        internal static string frmPrevTrade_Status {
            get {
                return ResourceManager.GetString("frmPrevTrade_Status", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to StkPrc.
        /// </summary>
        internal static string frmPrevTrade_StkPrc {
            get {
                return ResourceManager.GetString("frmPrevTrade_StkPrc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbol.
        /// </summary>
        internal static string frmPrevTrade_Symbol {
            get {
                return ResourceManager.GetString("frmPrevTrade_Symbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TradePrice.
        /// </summary>
        internal static string frmPrevTrade_TradePrice {
            get {
                return ResourceManager.GetString("frmPrevTrade_TradePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TradeQty.
        /// </summary>
        internal static string frmPrevTrade_TradeQty {
            get {
                return ResourceManager.GetString("frmPrevTrade_TradeQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TradeTime.
        /// </summary>
        internal static string frmPrevTrade_TradeTime {
            get {
                return ResourceManager.GetString("frmPrevTrade_TradeTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TrdTradePrice.
        /// </summary>
        internal static string frmPrevTrade_TrdTradePrice {
            get {
                return ResourceManager.GetString("frmPrevTrade_TrdTradePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        internal static string frmPrevTrade_User {
            get {
                return ResourceManager.GetString("frmPrevTrade_User", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to UV.
        /// </summary>
        internal static string frmPrevTrade_UV {
            get {
                return ResourceManager.GetString("frmPrevTrade_UV", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiry Date.
        /// </summary>
        internal static string frmPutCallParity_COL_EXPDTCOL {
            get {
                return ResourceManager.GetString("frmPutCallParity_COL_EXPDTCOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Option Type.
        /// </summary>
        internal static string frmPutCallParity_COL_OPTTYPCOL {
            get {
                return ResourceManager.GetString("frmPutCallParity_COL_OPTTYPCOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strike Price.
        /// </summary>
        internal static string frmPutCallParity_COL_STRPRICECOL {
            get {
                return ResourceManager.GetString("frmPutCallParity_COL_STRPRICECOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Underlying.
        /// </summary>
        internal static string frmPutCallParity_COL_SYMBOL {
            get {
                return ResourceManager.GetString("frmPutCallParity_COL_SYMBOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amount.
        /// </summary>
        internal static string frmQuickSIPTemplate_Amount {
            get {
                return ResourceManager.GetString("frmQuickSIPTemplate_Amount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Amount(Rs).
        /// </summary>
        internal static string frmQuickSIPTemplate_DefaultAmount {
            get {
                return ResourceManager.GetString("frmQuickSIPTemplate_DefaultAmount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default Date .
        /// </summary>
        internal static string frmQuickSIPTemplate_DefaultDate {
            get {
                return ResourceManager.GetString("frmQuickSIPTemplate_DefaultDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exchange.
        /// </summary>
        internal static string frmQuickSIPTemplate_Exchange {
            get {
                return ResourceManager.GetString("frmQuickSIPTemplate_Exchange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Frequency.
        /// </summary>
        internal static string frmQuickSIPTemplate_Frequency {
            get {
                return ResourceManager.GetString("frmQuickSIPTemplate_Frequency", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum Period(in months) .
        /// </summary>
        internal static string frmQuickSIPTemplate_MinimumPeriod {
            get {
                return ResourceManager.GetString("frmQuickSIPTemplate_MinimumPeriod", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        internal static string frmQuickSIPTemplate_Name {
            get {
                return ResourceManager.GetString("frmQuickSIPTemplate_Name", resourceCulture);
            }
        }
        
        internal static string frmQuickSIPTemplate_Name_Request {
            get {
                return ResourceManager.GetString("frmQuickSIPTemplate_Name_Request", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Period .
        /// </summary>
        internal static string frmQuickSIPTemplate_Period {
            get {
                return ResourceManager.GetString("frmQuickSIPTemplate_Period", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RefNo.
        /// </summary>
        internal static string frmQuickSIPTemplate_RefNo {
            get {
                return ResourceManager.GetString("frmQuickSIPTemplate_RefNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start Date .
        /// </summary>
        internal static string frmQuickSIPTemplate_StartDate {
            get {
                return ResourceManager.GetString("frmQuickSIPTemplate_StartDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % Step Up.
        /// </summary>
        internal static string frmQuickSIPTemplate_StepUp {
            get {
                return ResourceManager.GetString("frmQuickSIPTemplate_StepUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbol.
        /// </summary>
        internal static string frmQuickSIPTemplate_Symbol {
            get {
                return ResourceManager.GetString("frmQuickSIPTemplate_Symbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Type.
        /// </summary>
        internal static string frmQuickSIPTemplate_Type {
            get {
                return ResourceManager.GetString("frmQuickSIPTemplate_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reconnect.
        /// </summary>
        internal static string frmReconnect_btnReconnect {
            get {
                return ResourceManager.GetString("frmReconnect_btnReconnect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password.
        /// </summary>
        internal static string frmReconnect_lblPassword {
            get {
                return ResourceManager.GetString("frmReconnect_lblPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reconnect.
        /// </summary>
        internal static string frmReconnect_Text {
            get {
                return ResourceManager.GetString("frmReconnect_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call Status.
        /// </summary>
        internal static string frmResearchCalls_CallStatus {
            get {
                return ResourceManager.GetString("frmResearchCalls_CallStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Date.
        /// </summary>
        internal static string frmResearchCalls_CreateDate {
            get {
                return ResourceManager.GetString("frmResearchCalls_CreateDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dvr Flg.
        /// </summary>
        internal static string frmResearchCalls_DrvFlg {
            get {
                return ResourceManager.GetString("frmResearchCalls_DrvFlg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entry Price Range One.
        /// </summary>
        internal static string frmResearchCalls_EntryPriceRangeOne {
            get {
                return ResourceManager.GetString("frmResearchCalls_EntryPriceRangeOne", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entry Price Range Two.
        /// </summary>
        internal static string frmResearchCalls_EntryPriceRangeTwo {
            get {
                return ResourceManager.GetString("frmResearchCalls_EntryPriceRangeTwo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ScripCode.
        /// </summary>
        internal static string frmResearchCalls_ExchSecurityID {
            get {
                return ResourceManager.GetString("frmResearchCalls_ExchSecurityID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiry Date.
        /// </summary>
        internal static string frmResearchCalls_ExpiryDate {
            get {
                return ResourceManager.GetString("frmResearchCalls_ExpiryDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiry Date of Call.
        /// </summary>
        internal static string frmResearchCalls_ExpiryDateOfCall {
            get {
                return ResourceManager.GetString("frmResearchCalls_ExpiryDateOfCall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Horizon.
        /// </summary>
        internal static string frmResearchCalls_Horizon {
            get {
                return ResourceManager.GetString("frmResearchCalls_Horizon", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instrument Type.
        /// </summary>
        internal static string frmResearchCalls_Instrument {
            get {
                return ResourceManager.GetString("frmResearchCalls_Instrument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISIN.
        /// </summary>
        internal static string frmResearchCalls_ISIN {
            get {
                return ResourceManager.GetString("frmResearchCalls_ISIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message Type.
        /// </summary>
        internal static string frmResearchCalls_MessageType {
            get {
                return ResourceManager.GetString("frmResearchCalls_MessageType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Option Type.
        /// </summary>
        internal static string frmResearchCalls_OptionType {
            get {
                return ResourceManager.GetString("frmResearchCalls_OptionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Potential Upside.
        /// </summary>
        internal static string frmResearchCalls_PotentialUpside {
            get {
                return ResourceManager.GetString("frmResearchCalls_PotentialUpside", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recommendation.
        /// </summary>
        internal static string frmResearchCalls_Recommendation {
            get {
                return ResourceManager.GetString("frmResearchCalls_Recommendation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recommendation ID.
        /// </summary>
        internal static string frmResearchCalls_RecommendationID {
            get {
                return ResourceManager.GetString("frmResearchCalls_RecommendationID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reco Price.
        /// </summary>
        internal static string frmResearchCalls_RecoPrice {
            get {
                return ResourceManager.GetString("frmResearchCalls_RecoPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Security Name.
        /// </summary>
        internal static string frmResearchCalls_SecurityName {
            get {
                return ResourceManager.GetString("frmResearchCalls_SecurityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Securitysymbol.
        /// </summary>
        internal static string frmResearchCalls_SecuritySymbol {
            get {
                return ResourceManager.GetString("frmResearchCalls_SecuritySymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Loss.
        /// </summary>
        internal static string frmResearchCalls_StopLoss {
            get {
                return ResourceManager.GetString("frmResearchCalls_StopLoss", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop Loss Price.
        /// </summary>
        internal static string frmResearchCalls_StopLossPrice {
            get {
                return ResourceManager.GetString("frmResearchCalls_StopLossPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strike Price.
        /// </summary>
        internal static string frmResearchCalls_StrikePrice {
            get {
                return ResourceManager.GetString("frmResearchCalls_StrikePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sub Message Type.
        /// </summary>
        internal static string frmResearchCalls_SubMessageType {
            get {
                return ResourceManager.GetString("frmResearchCalls_SubMessageType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Target Price.
        /// </summary>
        internal static string frmResearchCalls_TargetPrice {
            get {
                return ResourceManager.GetString("frmResearchCalls_TargetPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validity Period Number.
        /// </summary>
        internal static string frmResearchCalls_ValidityPeriodNumber {
            get {
                return ResourceManager.GetString("frmResearchCalls_ValidityPeriodNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validity Period Tenure.
        /// </summary>
        internal static string frmResearchCalls_ValidityPeriodTenure {
            get {
                return ResourceManager.GetString("frmResearchCalls_ValidityPeriodTenure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap frmScreen_img_Background {
            get {
                object obj = ResourceManager.GetObject("frmScreen_img_Background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DTWS.
        /// </summary>
        internal static string frmScreen_lblDTWS {
            get {
                return ResourceManager.GetString("frmScreen_lblDTWS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ALL IntraDay.
        /// </summary>
        internal static string frmSecurityDetails_ALLIntraDayQty {
            get {
                return ResourceManager.GetString("frmSecurityDetails_ALLIntraDayQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BSE IntraDay.
        /// </summary>
        internal static string frmSecurityDetails_BSEIntraDayQty {
            get {
                return ResourceManager.GetString("frmSecurityDetails_BSEIntraDayQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hold.
        /// </summary>
        internal static string frmSecurityDetails_Hold {
            get {
                return ResourceManager.GetString("frmSecurityDetails_Hold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISIN .
        /// </summary>
        internal static string frmSecurityDetails_ISIN {
            get {
                return ResourceManager.GetString("frmSecurityDetails_ISIN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NSE IntraDay.
        /// </summary>
        internal static string frmSecurityDetails_NSEIntraDayQty {
            get {
                return ResourceManager.GetString("frmSecurityDetails_NSEIntraDayQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Portfolio Quantity.
        /// </summary>
        internal static string frmSecurityDetails_PortfolioQty {
            get {
                return ResourceManager.GetString("frmSecurityDetails_PortfolioQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Net Position.
        /// </summary>
        internal static string frmSecurityDetails_Qty {
            get {
                return ResourceManager.GetString("frmSecurityDetails_Qty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sec.ID.
        /// </summary>
        internal static string frmSecurityDetails_SecurityId {
            get {
                return ResourceManager.GetString("frmSecurityDetails_SecurityId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settlement Type.
        /// </summary>
        internal static string frmSecurityDetails_SettType {
            get {
                return ResourceManager.GetString("frmSecurityDetails_SettType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total.
        /// </summary>
        internal static string frmSecurityDetails_Total {
            get {
                return ResourceManager.GetString("frmSecurityDetails_Total", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Asset.
        /// </summary>
        internal static string frmSecurityList_Asset {
            get {
                return ResourceManager.GetString("frmSecurityList_Asset", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bloom BergCode.
        /// </summary>
        internal static string frmSecurityList_BloomBergCode {
            get {
                return ResourceManager.GetString("frmSecurityList_BloomBergCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BSE_BLOOM.
        /// </summary>
        internal static string frmSecurityList_bse_bloom {
            get {
                return ResourceManager.GetString("frmSecurityList_bse_bloom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BSE_ID.
        /// </summary>
        internal static string frmSecurityList_bse_id {
            get {
                return ResourceManager.GetString("frmSecurityList_bse_id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BSE_REUTER.
        /// </summary>
        internal static string frmSecurityList_bse_reuter {
            get {
                return ResourceManager.GetString("frmSecurityList_bse_reuter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BSE Bloom.
        /// </summary>
        internal static string frmSecurityList_BseBloom {
            get {
                return ResourceManager.GetString("frmSecurityList_BseBloom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BSE Reuterscode.
        /// </summary>
        internal static string frmSecurityList_BseReuterscode {
            get {
                return ResourceManager.GetString("frmSecurityList_BseReuterscode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BSE SecId.
        /// </summary>
        internal static string frmSecurityList_BseSecId {
            get {
                return ResourceManager.GetString("frmSecurityList_BseSecId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Coll Flag.
        /// </summary>
        internal static string frmSecurityList_CollFlag {
            get {
                return ResourceManager.GetString("frmSecurityList_CollFlag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Organisation .
        /// </summary>
        internal static string frmSecurityList_CompanyName {
            get {
                return ResourceManager.GetString("frmSecurityList_CompanyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Demat flag.
        /// </summary>
        internal static string frmSecurityList_DematFlag {
            get {
                return ResourceManager.GetString("frmSecurityList_DematFlag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Der Flag.
        /// </summary>
        internal static string frmSecurityList_DerFlag {
            get {
                return ResourceManager.GetString("frmSecurityList_DerFlag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DrvExpDate.
        /// </summary>
        internal static string frmSecurityList_DrvExpDate {
            get {
                return ResourceManager.GetString("frmSecurityList_DrvExpDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instrument.
        /// </summary>
        internal static string frmSecurityList_DrvInst {
            get {
                return ResourceManager.GetString("frmSecurityList_DrvInst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opt Type.
        /// </summary>
        internal static string frmSecurityList_DrvOptType {
            get {
                return ResourceManager.GetString("frmSecurityList_DrvOptType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sec ID.
        /// </summary>
        internal static string frmSecurityList_DrvSecId {
            get {
                return ResourceManager.GetString("frmSecurityList_DrvSecId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strike Price.
        /// </summary>
        internal static string frmSecurityList_DrvStrikePrice {
            get {
                return ResourceManager.GetString("frmSecurityList_DrvStrikePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Derivative Symbol.
        /// </summary>
        internal static string frmSecurityList_DrvSymbol {
            get {
                return ResourceManager.GetString("frmSecurityList_DrvSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drv Underlying.
        /// </summary>
        internal static string frmSecurityList_DrvUnderlying {
            get {
                return ResourceManager.GetString("frmSecurityList_DrvUnderlying", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exchange.
        /// </summary>
        internal static string frmSecurityList_Exchange {
            get {
                return ResourceManager.GetString("frmSecurityList_Exchange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EXCH SecID.
        /// </summary>
        internal static string frmSecurityList_ExchSecId {
            get {
                return ResourceManager.GetString("frmSecurityList_ExchSecId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EXCH TYPE.
        /// </summary>
        internal static string frmSecurityList_ExchType {
            get {
                return ResourceManager.GetString("frmSecurityList_ExchType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exercise SecurityID.
        /// </summary>
        internal static string frmSecurityList_ExmExchSecId {
            get {
                return ResourceManager.GetString("frmSecurityList_ExmExchSecId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiry Date .
        /// </summary>
        internal static string frmSecurityList_Expiry {
            get {
                return ResourceManager.GetString("frmSecurityList_Expiry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HairCut .
        /// </summary>
        internal static string frmSecurityList_HairCut {
            get {
                return ResourceManager.GetString("frmSecurityList_HairCut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instrument Type .
        /// </summary>
        internal static string frmSecurityList_InstType {
            get {
                return ResourceManager.GetString("frmSecurityList_InstType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ISIN .
        /// </summary>
        internal static string frmSecurityList_Isin {
            get {
                return ResourceManager.GetString("frmSecurityList_Isin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IssuedCap .
        /// </summary>
        internal static string frmSecurityList_IssuedCap {
            get {
                return ResourceManager.GetString("frmSecurityList_IssuedCap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EXCHANGE.
        /// </summary>
        internal static string frmSecurityList_lblExchange {
            get {
                return ResourceManager.GetString("frmSecurityList_lblExchange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EXPIRY DATE.
        /// </summary>
        internal static string frmSecurityList_lblExpiryDate {
            get {
                return ResourceManager.GetString("frmSecurityList_lblExpiryDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to INSTR TYPE.
        /// </summary>
        internal static string frmSecurityList_lblInstType {
            get {
                return ResourceManager.GetString("frmSecurityList_lblInstType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OPTION TYPE.
        /// </summary>
        internal static string frmSecurityList_lblOptionType {
            get {
                return ResourceManager.GetString("frmSecurityList_lblOptionType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SECURITY NAME.
        /// </summary>
        internal static string frmSecurityList_lblSecurityName {
            get {
                return ResourceManager.GetString("frmSecurityList_lblSecurityName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to STRIKE.
        /// </summary>
        internal static string frmSecurityList_lblStrike {
            get {
                return ResourceManager.GetString("frmSecurityList_lblStrike", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SYMBOL.
        /// </summary>
        internal static string frmSecurityList_lblSymbol {
            get {
                return ResourceManager.GetString("frmSecurityList_lblSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mkt Lot.
        /// </summary>
        internal static string frmSecurityList_MkLot {
            get {
                return ResourceManager.GetString("frmSecurityList_MkLot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MWDerLimit.
        /// </summary>
        internal static string frmSecurityList_MwTmDrvLimit {
            get {
                return ResourceManager.GetString("frmSecurityList_MwTmDrvLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NSE_BLOOM.
        /// </summary>
        internal static string frmSecurityList_nse_bloom {
            get {
                return ResourceManager.GetString("frmSecurityList_nse_bloom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NSE_ID.
        /// </summary>
        internal static string frmSecurityList_nse_id {
            get {
                return ResourceManager.GetString("frmSecurityList_nse_id", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NSE_REUTER.
        /// </summary>
        internal static string frmSecurityList_nse_reuter {
            get {
                return ResourceManager.GetString("frmSecurityList_nse_reuter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NSE Bloom.
        /// </summary>
        internal static string frmSecurityList_NseBloom {
            get {
                return ResourceManager.GetString("frmSecurityList_NseBloom", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NSE Freeze Qty.
        /// </summary>
        internal static string frmSecurityList_NseFreezeQty {
            get {
                return ResourceManager.GetString("frmSecurityList_NseFreezeQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NSE Reuterscode.
        /// </summary>
        internal static string frmSecurityList_NseReuterscode {
            get {
                return ResourceManager.GetString("frmSecurityList_NseReuterscode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NSE SecId.
        /// </summary>
        internal static string frmSecurityList_NseSecId {
            get {
                return ResourceManager.GetString("frmSecurityList_NseSecId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opt Ser.
        /// </summary>
        internal static string frmSecurityList_OptSer {
            get {
                return ResourceManager.GetString("frmSecurityList_OptSer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OptType.
        /// </summary>
        internal static string frmSecurityList_OptType {
            get {
                return ResourceManager.GetString("frmSecurityList_OptType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PriceRange.
        /// </summary>
        internal static string frmSecurityList_PriceRange {
            get {
                return ResourceManager.GetString("frmSecurityList_PriceRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SecId.
        /// </summary>
        internal static string frmSecurityList_SecId {
            get {
                return ResourceManager.GetString("frmSecurityList_SecId", resourceCulture);
            }
        }
    }
}
