using MiraVex = RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    partial class frmMDI
    {
        #region Initialize Resource

        private void InitializeResources()
        {
            MiraVex.clsBALCommon.gobjclsVariable.BcastUpdateCollection = new System.Collections.Concurrent.ConcurrentDictionary<string, MiraVex.clsVariables.BcastData>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastReadCollection = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.Token2OiMap = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<double>>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastReadCollection1 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastReadCollection2 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastReadCollection3 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastReadCollection4 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastReadCollection5 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastReadCollection6 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastReadCollection7 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastReadCollection8 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastReadCollection9 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastBSEReadCollection = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastBSEReadCollection1 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastBSEReadCollection2 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastBSEReadCollection3 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastBSEReadCollection4 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastBSEReadCollection5 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastBSEReadCollection6 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastBSEReadCollection7 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastBSEReadCollection8 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            MiraVex.clsBALCommon.gobjclsVariable.BcastBSEReadCollection9 = new System.Collections.Concurrent.ConcurrentDictionary<double, string>();
            
            #region Load the Language Specific Resource Files
            SetMenuSettings();

            tsslObdavioBancs.BackgroundImage = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("PoweredByOBDAVIOBaNCS", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            tsslObdavioBancs.Dock = System.Windows.Forms.DockStyle.Right;

            this.mnuMarketWatch.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("MarketWatch", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.tsbMktWatch.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("MarketWatch", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.tsbAddSecurity.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AddModifySecurity", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuClientList.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ClientList", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuCustodianList.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("CustodianList", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuMktByPrice.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("MarketByPrice", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.tsbMktbyPrice.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("MarketByPrice", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuPreferences.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Preferences", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.tsbPreferences.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Preferences", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSecurityList.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SecurityList", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.tsbSecList.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SecurityList", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuChangePassword.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ChangePassword", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSystemLock.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("LockWorkStation", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.tsbSysLock.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("LockWorkStation", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuBuy.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Buy", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.tsbBuy.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Buy", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSell.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Sell", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.tsbSell.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Sell", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuBulkOrderEntry.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("BulkOrderEntry", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuMultipleIndexInquiry.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("MultipleIndexInquiry", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuAlerts.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Alerts", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuPreviousTrades.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("PreviousTrades", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.tsbPreviousTrades.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("PreviousTrades", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuUpdateMktStatus.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("UpdateMarketStatus", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuUpdateRequest.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("UpdateRequest", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSetAlert.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SetAlerts", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuNewScreen.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("NewMktWatch", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuAddMultipleSecurities.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AddMultipleSecurity", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuAddModSecurity.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AddModifySecurity", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSaveMarketWatch.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SaveMktWatch", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuDeleteMarketWatch.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("DeleteMktWatch", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuOpenMarketWatch.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("OpenMktWatch", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuCustomizeMarketWatch.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("CustomiseMktWatch", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuRenameScreen.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("RenameMktWatch", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuModifyCancelAlert.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ModifyCancelAlerts", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuCurrencyConverter.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("CurrencyConverter", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuCreateBasket.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("CreateBasket", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuClientRetailBasket.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("CreateBasket", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuPendingOrders.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("PendingOrders", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.tsbPendingOrders.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("PendingOrders", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuNetPosition.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("NetPosition", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.tsbNetPosition.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("NetPosition", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuExit.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Exit", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.tsbExit.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Exit", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuActivityLog.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ActivityLog", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.tsbActivityLog.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ActivityLog", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuBasketBackOut.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("BasketBackout", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuBasketOrderEntry.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("BasketOrderEntry", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuBulkOrderMoidificationCancellation.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("BulkOrderModificationCancellation", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuConsolMBP.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ConsolidatedMBP", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuCumMBP.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("CummulativeMBP", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuDepthBar.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("DepthBar", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuDepthChain.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("DepthChain", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuFinancialCalculator.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("FinancialCalculator", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuLotShareConverter.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("LotShareConverter", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuNewOrderInstruction.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("NewOrderIsntruction", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuOMSTradeAllocation.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("OMSTradeAllocation", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuPortfolioOrderEntry.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("PortfolioOrderEntry", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuTradeAllocation.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("TradeAllocation", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuUploadOrders.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("UploadOrders", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSpreadOrderEntry.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SpreadOrderEntry", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuVWAPCalculator.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("VWAPCalculator", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuReconnect.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Reconnect", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuMarketMovement.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("MarketMovement", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuExpiditedOrderEntry.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ExpediatedOrderEntry", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuDmaOrderBook.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("DMAOrder", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuOptionCalculator.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("OptionCalculator", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuMarketByOrder.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("MarketByOrder", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuBulkClientCodeCorrection.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("BulkClientCodeCorrection", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuMasterView.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("MasterView", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSecurityBhavCopy.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SecurityBhavCopy", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuMessages.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Messages", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSecurity.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Security", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuEnableToolbar.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("EnableToolbar", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);




            this.mnuAlgoPreferences.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AlgoPreference", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuDealerClientDetails.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("DealerClientDetails", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuDontKnowMessages.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("DontKnowMessages", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuHeatMap.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("HeatMap", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuShowILSeries.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ShowILSeries", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuIndexCalculator.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("IndexCalculator", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);


            this.mnuOpenInterestLimits.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("OpenInterestLimits", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuPortfolioMaster.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("PortfolioMaster", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuReports.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Reports", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuUploadOrderInstructions.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("UploadOrderInstruction", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuTopGainersLosers.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("TopGainersLosers", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuPreOpenSecurityMaster.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("PreOpenSecurityMaster", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuShortMBP.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ShortMBP", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuClientAuthentication.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ClientLogin", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuHelpTopics.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Help", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuMFOrderEntry.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("MFOrderEntry", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuPlaceRequest.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("MFPlaceRequest", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuHoldRel.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AdHoc", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuadhocHoldRelease.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AdHoc", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuUnitHolding.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("MFUnitHolding", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuETF.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ETF", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuMarketwatchMF.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("NAVWatch", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuNewWatch.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("NAVWatchlist", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuQueryMF.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("MFQuery", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuOrderQuery.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("OrderQuery", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSIPSWPQuery.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SIPSWPQuery", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSwitchOrderBookQuery.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SwitchOrderBookQuery", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSTPOrderBookQuery.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("STPOrderBookQuery", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuNFOFMPList.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("NFOList", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuDematBalance.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("DematBalance", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnufundPayout.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("DematBalance", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuFundTransfer.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("fund_transfer", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuCollateral.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Collateral", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuEquitySIP.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SIP", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuCoverOrder.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("CoverOrder", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSIPReqBook.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SIPBook", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuCreateSIP.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SIPRequest", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuViewLimits.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Limits", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuOpenPositions.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("OpenPosition", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);


            this.tsbOpenPosition.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("OpenPosition", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);


            this.mnuCashProjection.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("CashProjection", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuShareProjection.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ShareProjection", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuCostOfCarry.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("CostofCarry", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuOpenInterestQuery.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("OpenInterestQuery", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuPutCallParity.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("PutCallParity", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuOverdraft.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Overdraft", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSIPStockList.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SecurityList", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuStockDetails.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AddMultipleSecurity", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuDisconnectReconnectStreamer.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Reconnect", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSnapQuote.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("MarketByOrder", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            this.mnuCoverOpenPositions.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("GenerateMultipleOrders", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            this.mnuCashFlow.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("CurrencyConverter", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            this.mnuDividendQuery.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Index", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSchemeList.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AddMultipleSecurity", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuSchemeList.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AddMultipleSecurity", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuFATCA.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AlgoModify", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuFATCATerms.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AlgoModify", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuGTDOrderBook.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SIPBook", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            this.mnuGetBankBalance.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("CashArb", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            this.mnuSORPreferredExch.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SorExch", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            this.mnuRegisterSip.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SIPRequest", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            #region OfferToBuySell

            this.mnuOfferList.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("mkt_order", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            this.mnuOtbPlaceOrder.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("PreviousTrades", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            this.mnuOtbOrderBook.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("spread_order_entry", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            this.mnuOtbDemat.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("DematBalance", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            this.mnuOtbViewLimits.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Limits", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            this.mnuOtbAdhocHoldRel.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("AdHoc", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            #endregion
            this.mnuNSEIndia.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("BSELink", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            this.mnuBSEIndia.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("BSELink", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            this.mnuSEBIIndia.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("BSELink", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuPortfolio.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Portfolio", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuQuickSIP.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SIP", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuCreateQuickSIPRequest.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SIPRequest", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuQuickSIPReqBook.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("SIPBook", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuOptrReports.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Reports", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);

            this.mnuDormantClients.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("ClientList", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            this.mnuResearchCalls.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Alerts", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            this.tsbResearchCalls.Image = (global::System.Drawing.Image)MiraVex.clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("Alerts", MiraVex.clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            #endregion
        }
        #endregion
    }
}
