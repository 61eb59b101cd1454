namespace TraderWorkstation.Resources {
    using System;
    
    
    internal partial class rsPelvaTec {
        
        /// <summary>
        ///   Looks up a localized string similar to % Chg.
        /// </summary>
        internal static string frmMBP_lblPercentChange {
            get {
                return ResourceManager.GetString("frmMBP_lblPercentChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prv Close.
        /// </summary>
        internal static string frmMBP_lblPrvClose {
            get {
                return ResourceManager.GetString("frmMBP_lblPrvClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strike Price.
        /// </summary>
        internal static string frmMBP_lblStrikePrice {
            get {
                return ResourceManager.GetString("frmMBP_lblStrikePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbol.
        /// </summary>
        internal static string frmMBP_lblSymbol {
            get {
                return ResourceManager.GetString("frmMBP_lblSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total(Buy).
        /// </summary>
        internal static string frmMBP_lblTotalBuy {
            get {
                return ResourceManager.GetString("frmMBP_lblTotalBuy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total(Sell).
        /// </summary>
        internal static string frmMBP_lblTotalSell {
            get {
                return ResourceManager.GetString("frmMBP_lblTotalSell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tot.Traded Vol..
        /// </summary>
        internal static string frmMBP_lblVolume {
            get {
                return ResourceManager.GetString("frmMBP_lblVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Market By Order(Buyers/Sellers).
        /// </summary>
        internal static string frmMktByOrder {
            get {
                return ResourceManager.GetString("frmMktByOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cl&amp;ose.
        /// </summary>
        internal static string frmMktByOrder_btnClose {
            get {
                return ResourceManager.GetString("frmMktByOrder_btnClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Query.
        /// </summary>
        internal static string frmMktByOrder_btnQuery {
            get {
                return ResourceManager.GetString("frmMktByOrder_btnQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATP.
        /// </summary>
        internal static string frmMktByOrder_lblATP {
            get {
                return ResourceManager.GetString("frmMktByOrder_lblATP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exch Id.
        /// </summary>
        internal static string frmMktByOrder_lblExch {
            get {
                return ResourceManager.GetString("frmMktByOrder_lblExch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiry Date.
        /// </summary>
        internal static string frmMktByOrder_lblExpDt {
            get {
                return ResourceManager.GetString("frmMktByOrder_lblExpDt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High.
        /// </summary>
        internal static string frmMktByOrder_lblHigh {
            get {
                return ResourceManager.GetString("frmMktByOrder_lblHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instrument Name.
        /// </summary>
        internal static string frmMktByOrder_lblInstrument {
            get {
                return ResourceManager.GetString("frmMktByOrder_lblInstrument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low.
        /// </summary>
        internal static string frmMktByOrder_lblLow {
            get {
                return ResourceManager.GetString("frmMktByOrder_lblLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LTP.
        /// </summary>
        internal static string frmMktByOrder_lblLTP {
            get {
                return ResourceManager.GetString("frmMktByOrder_lblLTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Market Type.
        /// </summary>
        internal static string frmMktByOrder_lblMkt {
            get {
                return ResourceManager.GetString("frmMktByOrder_lblMkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Option Type.
        /// </summary>
        internal static string frmMktByOrder_lblOpt {
            get {
                return ResourceManager.GetString("frmMktByOrder_lblOpt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strike Price.
        /// </summary>
        internal static string frmMktByOrder_lblStrikePrice {
            get {
                return ResourceManager.GetString("frmMktByOrder_lblStrikePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbol.
        /// </summary>
        internal static string frmMktByOrder_lblSymbol {
            get {
                return ResourceManager.GetString("frmMktByOrder_lblSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Buy Qty.
        /// </summary>
        internal static string frmMktByOrder_lblTotalBuyQty {
            get {
                return ResourceManager.GetString("frmMktByOrder_lblTotalBuyQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Sell Qty.
        /// </summary>
        internal static string frmMktByOrder_lblTotalSellQty {
            get {
                return ResourceManager.GetString("frmMktByOrder_lblTotalSellQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume.
        /// </summary>
        internal static string frmMktByOrder_lblVolume {
            get {
                return ResourceManager.GetString("frmMktByOrder_lblVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cl&amp;ose.
        /// </summary>
        internal static string frmMktByPrice_btnClose {
            get {
                return ResourceManager.GetString("frmMktByPrice_btnClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Query.
        /// </summary>
        internal static string frmMktByPrice_btnQuery {
            get {
                return ResourceManager.GetString("frmMktByPrice_btnQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ckt. Lmt.
        /// </summary>
        internal static string frmMktByPrice_CktLmt {
            get {
                return ResourceManager.GetString("frmMktByPrice_CktLmt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiry Date.
        /// </summary>
        internal static string frmMktByPrice_ExpDt {
            get {
                return ResourceManager.GetString("frmMktByPrice_ExpDt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Buy Price.
        /// </summary>
        internal static string frmMktByPrice_fpsBuyColBuyPrice {
            get {
                return ResourceManager.GetString("frmMktByPrice_fpsBuyColBuyPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Buy Qty.
        /// </summary>
        internal static string frmMktByPrice_fpsBuyColBuyQty {
            get {
                return ResourceManager.GetString("frmMktByPrice_fpsBuyColBuyQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orders.
        /// </summary>
        internal static string frmMktByPrice_fpsBuyColOrder {
            get {
                return ResourceManager.GetString("frmMktByPrice_fpsBuyColOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orders.
        /// </summary>
        internal static string frmMktByPrice_fpsSellColOrder {
            get {
                return ResourceManager.GetString("frmMktByPrice_fpsSellColOrder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sell Price.
        /// </summary>
        internal static string frmMktByPrice_fpsSellColSellPrice {
            get {
                return ResourceManager.GetString("frmMktByPrice_fpsSellColSellPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sell Qty.
        /// </summary>
        internal static string frmMktByPrice_fpsSellColSellQty {
            get {
                return ResourceManager.GetString("frmMktByPrice_fpsSellColSellQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid instrument for Trading PC..
        /// </summary>
        internal static string frmMktByPrice_InvalidSecID {
            get {
                return ResourceManager.GetString("frmMktByPrice_InvalidSecID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ATP.
        /// </summary>
        internal static string frmMktByPrice_lblATP {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblATP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exchange.
        /// </summary>
        internal static string frmMktByPrice_lblExch {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblExch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Limit Price.
        /// </summary>
        internal static string frmMktByPrice_lblHighLimitPrice {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblHighLimitPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High.
        /// </summary>
        internal static string frmMktByPrice_lblHighPrice {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblHighPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instrument Name.
        /// </summary>
        internal static string frmMktByPrice_lblInstrument {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblInstrument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low Limit Price.
        /// </summary>
        internal static string frmMktByPrice_lblLowLimitPrice {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblLowLimitPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low.
        /// </summary>
        internal static string frmMktByPrice_lblLowPrice {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblLowPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LTP.
        /// </summary>
        internal static string frmMktByPrice_lblLTP {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblLTP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Market Type.
        /// </summary>
        internal static string frmMktByPrice_lblMkt {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblMkt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open Interest Net Chg.
        /// </summary>
        internal static string frmMktByPrice_lblOpenInterestNetChng {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblOpenInterestNetChng", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        internal static string frmMktByPrice_lblOpenPrice {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblOpenPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to P.Close.
        /// </summary>
        internal static string frmMktByPrice_lblPClose {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblPClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to % Change.
        /// </summary>
        internal static string frmMktByPrice_lblPercentageChange {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblPercentageChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time.
        /// </summary>
        internal static string frmMktByPrice_lblTime {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total(Buy).
        /// </summary>
        internal static string frmMktByPrice_lblTotalBuy {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblTotalBuy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total(Sell).
        /// </summary>
        internal static string frmMktByPrice_lblTotalSell {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblTotalSell", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Volume.
        /// </summary>
        internal static string frmMktByPrice_lblVolume {
            get {
                return ResourceManager.GetString("frmMktByPrice_lblVolume", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prev Open Interest.
        /// </summary>
        internal static string frmMktByPrice_lnlPrevOpenInterest {
            get {
                return ResourceManager.GetString("frmMktByPrice_lnlPrevOpenInterest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Data Found !!!.
        /// </summary>
        internal static string frmMktByPrice_mssg_nodata_found {
            get {
                return ResourceManager.GetString("frmMktByPrice_mssg_nodata_found", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Security Name.
        /// </summary>
        internal static string frmMktByPrice_Name {
            get {
                return ResourceManager.GetString("frmMktByPrice_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Option Type.
        /// </summary>
        internal static string frmMktByPrice_OptType {
            get {
                return ResourceManager.GetString("frmMktByPrice_OptType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Security ID.
        /// </summary>
        internal static string frmMktByPrice_SecurityID {
            get {
                return ResourceManager.GetString("frmMktByPrice_SecurityID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strike Price.
        /// </summary>
        internal static string frmMktByPrice_StkPrc {
            get {
                return ResourceManager.GetString("frmMktByPrice_StkPrc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 52 Wk High.
        /// </summary>
        internal static string frmMktByPrice_WkHigh {
            get {
                return ResourceManager.GetString("frmMktByPrice_WkHigh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 52 Wk Low.
        /// </summary>
        internal static string frmMktByPrice_WkLow {
            get {
                return ResourceManager.GetString("frmMktByPrice_WkLow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MARKET WATCH w.e.f 19-FEB-2018.
        /// </summary>
        internal static string frmMKTWatch_Text {
            get {
                return ResourceManager.GetString("frmMKTWatch_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Amf_Invoke_Flag.
        /// </summary>
        internal static string frmMLBPosition_amfinvokeflag_COL {
            get {
                return ResourceManager.GetString("frmMLBPosition_amfinvokeflag_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Clos&amp;e.
        /// </summary>
        internal static string frmMlbPosition_btnClose {
            get {
                return ResourceManager.GetString("frmMlbPosition_btnClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contract Id.
        /// </summary>
        internal static string frmMLBPosition_contractid_COL {
            get {
                return ResourceManager.GetString("frmMLBPosition_contractid_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entity Id.
        /// </summary>
        internal static string frmMLBPosition_entityid_COL {
            get {
                return ResourceManager.GetString("frmMLBPosition_entityid_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exch Id.
        /// </summary>
        internal static string frmMLBPosition_exchid_COL {
            get {
                return ResourceManager.GetString("frmMLBPosition_exchid_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Finance Flag.
        /// </summary>
        internal static string frmMLBPosition_financeflag_COL {
            get {
                return ResourceManager.GetString("frmMLBPosition_financeflag_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [Fin Amt./Securities Value] At Dameon Time.
        /// </summary>
        internal static string frmMLBPosition_finperatdaemon_COL {
            get {
                return ResourceManager.GetString("frmMLBPosition_finperatdaemon_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loan Amt.
        /// </summary>
        internal static string frmMLBPosition_loanamount_COL {
            get {
                return ResourceManager.GetString("frmMLBPosition_loanamount_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to LVR(%).
        /// </summary>
        internal static string frmMLBPosition_lvr_COL {
            get {
                return ResourceManager.GetString("frmMLBPosition_lvr_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position Date.
        /// </summary>
        internal static string frmMLBPosition_positiondate_COfrmMLBPosition_positiondate_COL {
            get {
                return ResourceManager.GetString("frmMLBPosition_positiondate_COfrmMLBPosition_positiondate_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Position Expiry Date.
        /// </summary>
        internal static string frmMLBPosition_positionexpirydate_COL {
            get {
                return ResourceManager.GetString("frmMLBPosition_positionexpirydate_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trade Qty.
        /// </summary>
        internal static string frmMLBPosition_tradeqty_COL {
            get {
                return ResourceManager.GetString("frmMLBPosition_tradeqty_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trade Val.
        /// </summary>
        internal static string frmMLBPosition_tradeval_COL {
            get {
                return ResourceManager.GetString("frmMLBPosition_tradeval_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to T &amp; T Flag.
        /// </summary>
        internal static string frmMLBPosition_ttflag_COL {
            get {
                return ResourceManager.GetString("frmMLBPosition_ttflag_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [Trade Value/Net Exposure] At Dameon Time.
        /// </summary>
        internal static string frmMLBPosition_valueatdaemon_COL {
            get {
                return ResourceManager.GetString("frmMLBPosition_valueatdaemon_COL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Cancel.
        /// </summary>
        internal static string frmModCanSlicedOrder_btnCancel {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_btnCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&amp;cel Selected Orders.
        /// </summary>
        internal static string frmModCanSlicedOrder_btnCancel1 {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_btnCancel1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&amp;cel All Orders.
        /// </summary>
        internal static string frmModCanSlicedOrder_btnCancelAll {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_btnCancelAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E&amp;xit.
        /// </summary>
        internal static string frmModCanSlicedOrder_btnExit {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_btnExit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save.
        /// </summary>
        internal static string frmModCanSlicedOrder_btnMSave {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_btnMSave", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Searc&amp;h.
        /// </summary>
        internal static string frmModCanSlicedOrder_btnSearch {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_btnSearch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Buy / Sell.
        /// </summary>
        internal static string frmModCanSlicedOrder_BUY_SELL {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_BUY_SELL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client ID.
        /// </summary>
        internal static string frmModCanSlicedOrder_CLIENT_ID {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_CLIENT_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dir&amp;ect / TWS.
        /// </summary>
        internal static string frmModCanSlicedOrder_DIRECT {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_DIRECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trd&amp;Qty.
        /// </summary>
        internal static string frmModCanSlicedOrder_discQty {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_discQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to E&amp;xch.
        /// </summary>
        internal static string frmModCanSlicedOrder_Exch {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_Exch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exchange ID.
        /// </summary>
        internal static string frmModCanSlicedOrder_EXCH_ID {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_EXCH_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exp Da&amp;te.
        /// </summary>
        internal static string frmModCanSlicedOrder_EXPDATE {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_EXPDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modify.
        /// </summary>
        internal static string frmModCanSlicedOrder_gbModify {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_gbModify", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modify Selected OS Number.
        /// </summary>
        internal static string frmModCanSlicedOrder_gbModifyAll {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_gbModifyAll", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Query.
        /// </summary>
        internal static string frmModCanSlicedOrder_gbSearch1 {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_gbSearch1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Period.
        /// </summary>
        internal static string frmModCanSlicedOrder_gbVTPerIncQty {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_gbVTPerIncQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instrument.
        /// </summary>
        internal static string frmModCanSlicedOrder_INSTRUMENT {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_INSTRUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interface Ref. ID.
        /// </summary>
        internal static string frmModCanSlicedOrder_INTREF_ID {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_INTREF_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to After.
        /// </summary>
        internal static string frmModCanSlicedOrder_lblAfter {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_lblAfter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Before.
        /// </summary>
        internal static string frmModCanSlicedOrder_lblBefore {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_lblBefore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limit Gap.
        /// </summary>
        internal static string frmModCanSlicedOrder_lblLimit {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_lblLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ref Price.
        /// </summary>
        internal static string frmModCanSlicedOrder_lblMPrice {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_lblMPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tri&amp;gger Price.
        /// </summary>
        internal static string frmModCanSlicedOrder_lblMQty {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_lblMQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ref Price.
        /// </summary>
        internal static string frmModCanSlicedOrder_lblPTRefPrice {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_lblPTRefPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ref Pri&amp;ce.
        /// </summary>
        internal static string frmModCanSlicedOrder_lblRefPrice {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_lblRefPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Base Qty.
        /// </summary>
        internal static string frmModCanSlicedOrder_lblVTExchBase {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_lblVTExchBase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send Qty.
        /// </summary>
        internal static string frmModCanSlicedOrder_lblVTExchSend {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_lblVTExchSend", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inc.(%).
        /// </summary>
        internal static string frmModCanSlicedOrder_lblVTIncPer {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_lblVTIncPer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Orders Per.
        /// </summary>
        internal static string frmModCanSlicedOrder_lblVTOI {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_lblVTOI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ref Price.
        /// </summary>
        internal static string frmModCanSlicedOrder_lblVTRefPrice {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_lblVTRefPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Interval.
        /// </summary>
        internal static string frmModCanSlicedOrder_lblVTTImeInterval {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_lblVTTImeInterval", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Limit &amp;Price.
        /// </summary>
        internal static string frmModCanSlicedOrder_LIMIT_PRICE {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_LIMIT_PRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Opti&amp;on Type.
        /// </summary>
        internal static string frmModCanSlicedOrder_OPTTYPE {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_OPTTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OS Serial No.
        /// </summary>
        internal static string frmModCanSlicedOrder_OS_SERIAL_NO {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_OS_SERIAL_NO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Price.
        /// </summary>
        internal static string frmModCanSlicedOrder_PRICE {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_PRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Qt&amp;y.
        /// </summary>
        internal static string frmModCanSlicedOrder_QTY {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_QTY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to C&amp;lient.
        /// </summary>
        internal static string frmModCanSlicedOrder_rdoCLI {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_rdoCLI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Au&amp;to.
        /// </summary>
        internal static string frmModCanSlicedOrder_rdoMAuto {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_rdoMAuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ma&amp;nual.
        /// </summary>
        internal static string frmModCanSlicedOrder_rdoMmanual {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_rdoMmanual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Uniform.
        /// </summary>
        internal static string frmModCanSlicedOrder_rdoMUniform {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_rdoMUniform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to T&amp;otal Order Qty.
        /// </summary>
        internal static string frmModCanSlicedOrder_rdoOI {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_rdoOI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Security ID.
        /// </summary>
        internal static string frmModCanSlicedOrder_SEC_ID {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_SEC_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Slice Type.
        /// </summary>
        internal static string frmModCanSlicedOrder_SLICETYPE {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_SLICETYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stri&amp;ke Price.
        /// </summary>
        internal static string frmModCanSlicedOrder_STRIKEPRICE {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_STRIKEPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sym&amp;bol.
        /// </summary>
        internal static string frmModCanSlicedOrder_SYMBOL {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_SYMBOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modify / Cancel Sliced Orders.
        /// </summary>
        internal static string frmModCanSlicedOrder_Text {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_Text", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ti&amp;me.
        /// </summary>
        internal static string frmModCanSlicedOrder_TIME {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_TIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Vega.
        /// </summary>
        internal static string frmModCanSlicedOrder_Vega {
            get {
                return ResourceManager.GetString("frmModCanSlicedOrder_Vega", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Book Type.
        /// </summary>
        internal static string frmNetPosition_BookType {
            get {
                return ResourceManager.GetString("frmNetPosition_BookType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Close.
        /// </summary>
        internal static string frmNetPosition_btnClose {
            get {
                return ResourceManager.GetString("frmNetPosition_btnClose", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MLB Details.
        /// </summary>
        internal static string frmNetPosition_btnMlbDetails {
            get {
                return ResourceManager.GetString("frmNetPosition_btnMlbDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Query.
        /// </summary>
        internal static string frmNetPosition_btnQuery {
            get {
                return ResourceManager.GetString("frmNetPosition_btnQuery", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Refresh.
        /// </summary>
        internal static string frmNetPosition_btnRefresh {
            get {
                return ResourceManager.GetString("frmNetPosition_btnRefresh", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Square Off.
        /// </summary>
        internal static string frmNetPosition_btnSquareOff {
            get {
                return ResourceManager.GetString("frmNetPosition_btnSquareOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Buy Avg. Price.
        /// </summary>
        internal static string frmNetPosition_BUY_AVGPRICE {
            get {
                return ResourceManager.GetString("frmNetPosition_BUY_AVGPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client.
        /// </summary>
        internal static string frmNetPosition_Client {
            get {
                return ResourceManager.GetString("frmNetPosition_Client", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exch.
        /// </summary>
        internal static string frmNetPosition_Exch {
            get {
                return ResourceManager.GetString("frmNetPosition_Exch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiry Date.
        /// </summary>
        internal static string frmNetPosition_EXPIRYDATE {
            get {
                return ResourceManager.GetString("frmNetPosition_EXPIRYDATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instrument.
        /// </summary>
        internal static string frmNetPosition_INSTRUMENT {
            get {
                return ResourceManager.GetString("frmNetPosition_INSTRUMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Traded Price.
        /// </summary>
        internal static string frmNetPosition_LastTradedPrice {
            get {
                return ResourceManager.GetString("frmNetPosition_LastTradedPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Buy Qty.
        /// </summary>
        internal static string frmNetPosition_lblBuyQty {
            get {
                return ResourceManager.GetString("frmNetPosition_lblBuyQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Buy Value.
        /// </summary>
        internal static string frmNetPosition_lblBuyValue {
            get {
                return ResourceManager.GetString("frmNetPosition_lblBuyValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gross Qty.
        /// </summary>
        internal static string frmNetPosition_lblGrossQty {
            get {
                return ResourceManager.GetString("frmNetPosition_lblGrossQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gross Value.
        /// </summary>
        internal static string frmNetPosition_lblGrossValue {
            get {
                return ResourceManager.GetString("frmNetPosition_lblGrossValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Net Avg. Rate.
        /// </summary>
        internal static string frmNetPosition_lblNetAvgRate {
            get {
                return ResourceManager.GetString("frmNetPosition_lblNetAvgRate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Net Qty.
        /// </summary>
        internal static string frmNetPosition_lblNetQty {
            get {
                return ResourceManager.GetString("frmNetPosition_lblNetQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Net Value.
        /// </summary>
        internal static string frmNetPosition_lblNetValue {
            get {
                return ResourceManager.GetString("frmNetPosition_lblNetValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sell Qty.
        /// </summary>
        internal static string frmNetPosition_lblSellQty {
            get {
                return ResourceManager.GetString("frmNetPosition_lblSellQty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sell Value.
        /// </summary>
        internal static string frmNetPosition_lblSellValue {
            get {
                return ResourceManager.GetString("frmNetPosition_lblSellValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to M2M.
        /// </summary>
        internal static string frmNetPosition_M2M {
            get {
                return ResourceManager.GetString("frmNetPosition_M2M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mkt Type.
        /// </summary>
        internal static string frmNetPosition_mktype {
            get {
                return ResourceManager.GetString("frmNetPosition_mktype", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Net Avg. Price.
        /// </summary>
        internal static string frmNetPosition_NETAVGPRICE {
            get {
                return ResourceManager.GetString("frmNetPosition_NETAVGPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Option Type.
        /// </summary>
        internal static string frmNetPosition_OPTIONTYPE {
            get {
                return ResourceManager.GetString("frmNetPosition_OPTIONTYPE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pdt.
        /// </summary>
        internal static string frmNetPosition_Pdt {
            get {
                return ResourceManager.GetString("frmNetPosition_Pdt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Security Id.
        /// </summary>
        internal static string frmNetPosition_SECURITY_ID {
            get {
                return ResourceManager.GetString("frmNetPosition_SECURITY_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sell Avg. Price.
        /// </summary>
        internal static string frmNetPosition_SELL_AVGPRICE {
            get {
                return ResourceManager.GetString("frmNetPosition_SELL_AVGPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sett Type.
        /// </summary>
        internal static string frmNetPosition_SettType {
            get {
                return ResourceManager.GetString("frmNetPosition_SettType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strike Price.
        /// </summary>
        internal static string frmNetPosition_STRIKEPRICE {
            get {
                return ResourceManager.GetString("frmNetPosition_STRIKEPRICE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Symbol.
        /// </summary>
        internal static string frmNetPosition_SYMBOL {
            get {
                return ResourceManager.GetString("frmNetPosition_SYMBOL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Client Id.
        /// </summary>
        internal static string frmNewOrderInstruction_lblClientId {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblClientId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dealer Id.
        /// </summary>
        internal static string frmNewOrderInstruction_lblDealerId {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblDealerId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dealing Instruction.
        /// </summary>
        internal static string frmNewOrderInstruction_lblDealingInstruction {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblDealingInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exchange.
        /// </summary>
        internal static string frmNewOrderInstruction_lblExchange {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblExchange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expiry Date.
        /// </summary>
        internal static string frmNewOrderInstruction_lblExpiryDate {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblExpiryDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Instrument.
        /// </summary>
        internal static string frmNewOrderInstruction_lblInstrument {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblInstrument", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Market Type.
        /// </summary>
        internal static string frmNewOrderInstruction_lblMktType {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblMktType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OI Number.
        /// </summary>
        internal static string frmNewOrderInstruction_lblOINumber {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblOINumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OI Type.
        /// </summary>
        internal static string frmNewOrderInstruction_lblOIType {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblOIType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Option Type.
        /// </summary>
        internal static string frmNewOrderInstruction_lblOptType {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblOptType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Price.
        /// </summary>
        internal static string frmNewOrderInstruction_lblPrice {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pro/Cli.
        /// </summary>
        internal static string frmNewOrderInstruction_lblProCli {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblProCli", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Product Type.
        /// </summary>
        internal static string frmNewOrderInstruction_lblProduct {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblProduct", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quantity.
        /// </summary>
        internal static string frmNewOrderInstruction_lblQuantity {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblQuantity", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Strike Price.
        /// </summary>
        internal static string frmNewOrderInstruction_lblStrikePrice {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblStrikePrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Stamp.
        /// </summary>
        internal static string frmNewOrderInstruction_lblTimeStamp {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblTimeStamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trigger Price.
        /// </summary>
        internal static string frmNewOrderInstruction_lblTrgPrice {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblTrgPrice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vwap Type.
        /// </summary>
        internal static string frmNewOrderInstruction_lblVwapType {
            get {
                return ResourceManager.GetString("frmNewOrderInstruction_lblVwapType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available Hold.
        /// </summary>
        internal static string frmNriMaxHldLimit_NDR_AvailHold {
            get {
                return ResourceManager.GetString("frmNriMaxHldLimit_NDR_AvailHold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Entity Id.
        /// </summary>
        internal static string frmNriMaxHldLimit_NDR_EntityId {
            get {
                return ResourceManager.GetString("frmNriMaxHldLimit_NDR_EntityId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Hold.
        /// </summary>
        internal static string frmNriMaxHldLimit_NDR_MaxHold {
            get {
                return ResourceManager.GetString("frmNriMaxHldLimit_NDR_MaxHold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scrip Id.
        /// </summary>
        internal static string frmNriMaxHldLimit_NDR_ScripId {
            get {
                return ResourceManager.GetString("frmNriMaxHldLimit_NDR_ScripId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Settle Type.
        /// </summary>
        internal static string frmNriMaxHldLimit_NDR_SettleType {
            get {
                return ResourceManager.GetString("frmNriMaxHldLimit_NDR_SettleType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Total Hold.
        /// </summary>
        internal static string frmNriMaxHldLimit_NDR_TotalHold {
            get {
                return ResourceManager.GetString("frmNriMaxHldLimit_NDR_TotalHold", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account Type.
        /// </summary>
        internal static string frmObligation_AccType {
            get {
                return ResourceManager.GetString("frmObligation_AccType", resourceCulture);
            }
        }
    }
}
