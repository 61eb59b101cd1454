namespace EvtaNo.BNCSUI
{
    public partial class frmMDI
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMDI));
            this.mnuMainMenu = new System.Windows.Forms.MenuStrip();
            this.mnuAccess = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoginIPOT = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClientAuthentication = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSystemLock = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangePassword = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDisconnectReconnectStreamer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSell = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSpreadOrderEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBulkOrderEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUploadOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBulkOrderMoidificationCancellation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPortfolioOrderEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewOrderInstruction = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreateBasket = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasketOrderEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBasketBackOut = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExpiditedOrderEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOMSTradeAllocation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTradeAllocation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSimultaneousOrderEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUploadOrderInstructions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDmaOrderBook = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuadhocHoldRelease = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDematBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCollateral = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEquitySIP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreateSIP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSIPReqBook = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuickSIP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCreateQuickSIPRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuickSIPReqBook = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCoverOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCoverOpenPositions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFundTransfer = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGetBankBalance = new System.Windows.Forms.ToolStripMenuItem();
            this.mnufundPayout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRequestPayout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPayoutBook = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClientRetailBasket = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUtilities = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptionCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFinancialCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCurrencyConverter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLotShareConverter = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHeatMap = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIndexCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuViewLimits = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenPositions = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCashProjection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShareProjection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCostOfCarry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenInterestQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPutCallParity = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOverdraft = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFreezeUnfreeze = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAccountStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFreezeAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUnfreezeAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarketView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddModSecurity = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddMultipleSecurities = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCustomizeMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaveMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRenameScreen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarketByOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMktByPrice = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDepthChain = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCumMBP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDepthBar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuConsolMBP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarketMovement = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMultipleIndexInquiry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlerts = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSetAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuModifyCancelAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuVWAPCalculator = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPortfolioMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShortMBP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTopGainersLosers = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSnapQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueries = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPendingOrders = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreviousTrades = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBulkClientCodeCorrection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuActivityLog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNetPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMasterView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSecurityBhavCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMessages = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSecurity = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDealerClientDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStockDetails = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSIPStockList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuShowILSeries = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOpenInterestLimits = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDontKnowMessages = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreOpenSecurityMaster = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGTDOrderBook = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSORPreferredExch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPortfolio = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDormantClients = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResearchCalls = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFATCATerms = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpdateMktStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpdateRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnableToolbar = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlgoPreferences = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCommon = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSecurityList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClientList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCustodianList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptrReports = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptrOrdConfirmation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuoptrtradeconfirmation = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOptrNetPosition = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMutualFunds = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMFOrderEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHoldRel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuPlaceRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRegisterSip = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUnitHolding = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuETF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMandateReg = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMarketwatchMF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNewWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryMF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOrderQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSIPSWPQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNFOFMPList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSwitchOrderBookQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSTPOrderBookQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCashFlow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDividendQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.mandateStatusQueryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSchemeList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFATCA = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOfferToBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOfferList = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOtbPlaceOrder = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOtbOrderBook = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOtbViewLimits = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOtbDemat = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOtbAdhocHoldRel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTileVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTileHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCascade = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuRecoveQueries = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHistorical = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIntraday = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClearHistoricalData = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWebLinks = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNSEIndia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBSEIndia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSEBIIndia = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUploadOrLogs = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelpTopics = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCheckUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangeLog = new System.Windows.Forms.ToolStripMenuItem();
            this.tmr_Logon = new System.Windows.Forms.Timer(this.components);
            this.tmrMWLoginReq = new System.Windows.Forms.Timer(this.components);
            this.tmr_BestPriceReq = new System.Windows.Forms.Timer(this.components);
            this.tsLogOn = new System.Windows.Forms.ToolStrip();
            this.tsbBuy = new System.Windows.Forms.ToolStripButton();
            this.tsbSell = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbMktbyPrice = new System.Windows.Forms.ToolStripButton();
            this.tsbAddSecurity = new System.Windows.Forms.ToolStripButton();
            this.tsbMktWatch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPendingOrders = new System.Windows.Forms.ToolStripButton();
            this.tsbActivityLog = new System.Windows.Forms.ToolStripButton();
            this.tsbPreviousTrades = new System.Windows.Forms.ToolStripButton();
            this.tsbNetPosition = new System.Windows.Forms.ToolStripButton();
            this.tsbOpenPosition = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSecList = new System.Windows.Forms.ToolStripButton();
            this.tsbResearchCalls = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbPreferences = new System.Windows.Forms.ToolStripButton();
            this.tsbExit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbSysLock = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.tsIndex = new System.Windows.Forms.ToolStrip();
            this.tscbInquiry = new System.Windows.Forms.ToolStripComboBox();
            this.tslIndex = new System.Windows.Forms.ToolStripTextBox();
            this.tsbIndicator = new System.Windows.Forms.ToolStripButton();
            this.tscbInquiry1 = new System.Windows.Forms.ToolStripComboBox();
            this.tslIndex1 = new System.Windows.Forms.ToolStripTextBox();
            this.tsbIndicator1 = new System.Windows.Forms.ToolStripButton();
            this.tscbInquiry2 = new System.Windows.Forms.ToolStripComboBox();
            this.tslIndex2 = new System.Windows.Forms.ToolStripTextBox();
            this.tsbIndicator2 = new System.Windows.Forms.ToolStripButton();
            this.tslConnectionStatus = new System.Windows.Forms.ToolStripLabel();
            this.tslIsConnected = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.picNewOIIndicator = new System.Windows.Forms.PictureBox();
            this.cmsMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuStartSoundAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStopSoundAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.gbExchange = new System.Windows.Forms.GroupBox();
            this.lblDMA = new System.Windows.Forms.Label();
            this.lblfix = new System.Windows.Forms.Label();
            this.lblbsedrv = new System.Windows.Forms.Label();
            this.lblbseeq = new System.Windows.Forms.Label();
            this.lblnsedrv = new System.Windows.Forms.Label();
            this.lblnseeq = new System.Windows.Forms.Label();
            this.tmr_ReConnect_UpdateOrdersTrades = new System.Windows.Forms.Timer(this.components);
            this.tslblMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslObdavioBancs = new System.Windows.Forms.ToolStripStatusLabel();
            this.tmrBenchMarking = new System.Windows.Forms.Timer(this.components);
            this.tmrSoundBeep = new System.Windows.Forms.Timer(this.components);
            this.mnuSimultaneousAcrossExch = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSimultaneousSameExch = new System.Windows.Forms.ToolStripMenuItem();
            this.bwFtpWorker = new System.ComponentModel.BackgroundWorker();
            this.bwMFFtp = new System.ComponentModel.BackgroundWorker();
            this.bwResearchCalls = new System.ComponentModel.BackgroundWorker();
            this.bwResearchCallFileDownload = new System.ComponentModel.BackgroundWorker();
            this.mnuMainMenu.SuspendLayout();
            this.tsLogOn.SuspendLayout();
            this.tsIndex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNewOIIndicator)).BeginInit();
            this.cmsMenuStrip.SuspendLayout();
            this.gbExchange.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuMainMenu
            // 
            this.mnuMainMenu.AllowMerge = false;
            this.mnuMainMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            resources.ApplyResources(this.mnuMainMenu, "mnuMainMenu");
            this.mnuMainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuMainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAccess,
            this.mnuOrders,
            this.mnuUtilities,
            this.mnuMarketView,
            this.mnuQueries,
            this.mnuSettings,
            this.mnuIndex,
            this.mnuCommon,
            this.mnuMutualFunds,
            this.mnuOfferToBuy,
            this.mnuWindows,
            this.mnuRecoveQueries,
            this.mnuChart,
            this.mnuWebLinks,
            this.mnuUploadOrLogs,
            this.mnuHelpMenu});
            this.mnuMainMenu.MdiWindowListItem = this.mnuWindows;
            this.mnuMainMenu.Name = "mnuMainMenu";
            this.mnuMainMenu.MouseHover += new System.EventHandler(this.mnuMainMenu_MouseHover);
            // 
            // mnuAccess
            // 
            this.mnuAccess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuAccess.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLoginIPOT,
            this.mnuClientAuthentication,
            this.mnuSystemLock,
            this.mnuChangePassword,
            this.mnuReconnect,
            this.mnuDisconnectReconnectStreamer,
            this.mnuExit});
            this.mnuAccess.Name = "mnuAccess";
            resources.ApplyResources(this.mnuAccess, "mnuAccess");
            this.mnuAccess.DropDownOpening += new System.EventHandler(this.mnuAccess_DropDownOpening);
            // 
            // mnuLoginIPOT
            // 
            this.mnuLoginIPOT.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuLoginIPOT.Name = "mnuLoginIPOT";
            resources.ApplyResources(this.mnuLoginIPOT, "mnuLoginIPOT");
            this.mnuLoginIPOT.Click += new System.EventHandler(this.mnuLoginIPOT_Click);
            // 
            // mnuClientAuthentication
            // 
            this.mnuClientAuthentication.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuClientAuthentication.Name = "mnuClientAuthentication";
            resources.ApplyResources(this.mnuClientAuthentication, "mnuClientAuthentication");
            this.mnuClientAuthentication.Click += new System.EventHandler(this.mnuClientAuthentication_Click);
            // 
            // mnuSystemLock
            // 
            this.mnuSystemLock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSystemLock.Name = "mnuSystemLock";
            resources.ApplyResources(this.mnuSystemLock, "mnuSystemLock");
            this.mnuSystemLock.Click += new System.EventHandler(this.mnuSystemLock_Click);
            // 
            // mnuChangePassword
            // 
            this.mnuChangePassword.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuChangePassword.Name = "mnuChangePassword";
            resources.ApplyResources(this.mnuChangePassword, "mnuChangePassword");
            this.mnuChangePassword.Click += new System.EventHandler(this.mnuChangepassword_Click);
            // 
            // mnuReconnect
            // 
            this.mnuReconnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuReconnect.Name = "mnuReconnect";
            resources.ApplyResources(this.mnuReconnect, "mnuReconnect");
            this.mnuReconnect.Click += new System.EventHandler(this.mnuReconnect_Click);
            // 
            // mnuDisconnectReconnectStreamer
            // 
            this.mnuDisconnectReconnectStreamer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuDisconnectReconnectStreamer.Name = "mnuDisconnectReconnectStreamer";
            resources.ApplyResources(this.mnuDisconnectReconnectStreamer, "mnuDisconnectReconnectStreamer");
            this.mnuDisconnectReconnectStreamer.Click += new System.EventHandler(this.mnuDisconnectReconnectStreamer_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuExit.Name = "mnuExit";
            resources.ApplyResources(this.mnuExit, "mnuExit");
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuOrders
            // 
            this.mnuOrders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOrders.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuBuy,
            this.mnuSell,
            this.mnuSpreadOrderEntry,
            this.mnuBulkOrderEntry,
            this.mnuUploadOrders,
            this.mnuBulkOrderMoidificationCancellation,
            this.mnuPortfolioOrderEntry,
            this.mnuNewOrderInstruction,
            this.mnuCreateBasket,
            this.mnuBasketOrderEntry,
            this.mnuBasketBackOut,
            this.mnuExpiditedOrderEntry,
            this.mnuOMSTradeAllocation,
            this.mnuTradeAllocation,
            this.mnuSimultaneousOrderEntry,
            this.mnuUploadOrderInstructions,
            this.mnuDmaOrderBook,
            this.mnuadhocHoldRelease,
            this.mnuDematBalance,
            this.mnuCollateral,
            this.mnuEquitySIP,
            this.mnuQuickSIP,
            this.mnuCoverOrder,
            this.mnuCoverOpenPositions,
            this.mnuFundTransfer,
            this.mnuGetBankBalance,
            this.mnufundPayout,
            this.mnuClientRetailBasket});
            this.mnuOrders.Name = "mnuOrders";
            resources.ApplyResources(this.mnuOrders, "mnuOrders");
            // 
            // mnuBuy
            // 
            this.mnuBuy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuBuy.Name = "mnuBuy";
            resources.ApplyResources(this.mnuBuy, "mnuBuy");
            this.mnuBuy.Click += new System.EventHandler(this.mnuBuy_Click);
            // 
            // mnuSell
            // 
            this.mnuSell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSell.Name = "mnuSell";
            resources.ApplyResources(this.mnuSell, "mnuSell");
            this.mnuSell.Click += new System.EventHandler(this.mnuSell_Click);
            // 
            // mnuSpreadOrderEntry
            // 
            this.mnuSpreadOrderEntry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSpreadOrderEntry.Name = "mnuSpreadOrderEntry";
            resources.ApplyResources(this.mnuSpreadOrderEntry, "mnuSpreadOrderEntry");
            this.mnuSpreadOrderEntry.Click += new System.EventHandler(this.mnuSpreadOrderEntry_Click);
            // 
            // mnuBulkOrderEntry
            // 
            this.mnuBulkOrderEntry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuBulkOrderEntry.Name = "mnuBulkOrderEntry";
            resources.ApplyResources(this.mnuBulkOrderEntry, "mnuBulkOrderEntry");
            this.mnuBulkOrderEntry.Click += new System.EventHandler(this.mnuBulkOrderEntry_Click);
            // 
            // mnuUploadOrders
            // 
            this.mnuUploadOrders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuUploadOrders.Name = "mnuUploadOrders";
            resources.ApplyResources(this.mnuUploadOrders, "mnuUploadOrders");
            this.mnuUploadOrders.Click += new System.EventHandler(this.mnuUploadOrders_Click);
            // 
            // mnuBulkOrderMoidificationCancellation
            // 
            this.mnuBulkOrderMoidificationCancellation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuBulkOrderMoidificationCancellation.Name = "mnuBulkOrderMoidificationCancellation";
            resources.ApplyResources(this.mnuBulkOrderMoidificationCancellation, "mnuBulkOrderMoidificationCancellation");
            this.mnuBulkOrderMoidificationCancellation.Click += new System.EventHandler(this.mnuBulkOrderMoidificationCancellation_Click);
            // 
            // mnuPortfolioOrderEntry
            // 
            this.mnuPortfolioOrderEntry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuPortfolioOrderEntry.Name = "mnuPortfolioOrderEntry";
            resources.ApplyResources(this.mnuPortfolioOrderEntry, "mnuPortfolioOrderEntry");
            this.mnuPortfolioOrderEntry.Click += new System.EventHandler(this.mnuPortfolioOrderEntry_Click);
            // 
            // mnuNewOrderInstruction
            // 
            this.mnuNewOrderInstruction.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuNewOrderInstruction.Name = "mnuNewOrderInstruction";
            resources.ApplyResources(this.mnuNewOrderInstruction, "mnuNewOrderInstruction");
            this.mnuNewOrderInstruction.Click += new System.EventHandler(this.mnuNewOrderInstruction_Click);
            // 
            // mnuCreateBasket
            // 
            this.mnuCreateBasket.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCreateBasket.Name = "mnuCreateBasket";
            resources.ApplyResources(this.mnuCreateBasket, "mnuCreateBasket");
            this.mnuCreateBasket.Click += new System.EventHandler(this.mnuCreateBasket_Click);
            // 
            // mnuBasketOrderEntry
            // 
            this.mnuBasketOrderEntry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuBasketOrderEntry.Name = "mnuBasketOrderEntry";
            resources.ApplyResources(this.mnuBasketOrderEntry, "mnuBasketOrderEntry");
            this.mnuBasketOrderEntry.Click += new System.EventHandler(this.mnuBasketOrderEntry_Click);
            // 
            // mnuBasketBackOut
            // 
            this.mnuBasketBackOut.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuBasketBackOut.Name = "mnuBasketBackOut";
            resources.ApplyResources(this.mnuBasketBackOut, "mnuBasketBackOut");
            this.mnuBasketBackOut.Click += new System.EventHandler(this.mnuBasketBackOut_Click);
            // 
            // mnuExpiditedOrderEntry
            // 
            this.mnuExpiditedOrderEntry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuExpiditedOrderEntry.Name = "mnuExpiditedOrderEntry";
            resources.ApplyResources(this.mnuExpiditedOrderEntry, "mnuExpiditedOrderEntry");
            this.mnuExpiditedOrderEntry.Click += new System.EventHandler(this.mnuExpiditedOrderEntry_Click);
            // 
            // mnuOMSTradeAllocation
            // 
            this.mnuOMSTradeAllocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOMSTradeAllocation.Name = "mnuOMSTradeAllocation";
            resources.ApplyResources(this.mnuOMSTradeAllocation, "mnuOMSTradeAllocation");
            this.mnuOMSTradeAllocation.Click += new System.EventHandler(this.mnuOMSTradeAllocation_Click);
            // 
            // mnuTradeAllocation
            // 
            this.mnuTradeAllocation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuTradeAllocation.Name = "mnuTradeAllocation";
            resources.ApplyResources(this.mnuTradeAllocation, "mnuTradeAllocation");
            this.mnuTradeAllocation.Click += new System.EventHandler(this.mnuTradeAllocation_Click);
            // 
            // mnuSimultaneousOrderEntry
            // 
            this.mnuSimultaneousOrderEntry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSimultaneousOrderEntry.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSimultaneousAcrossExch,
            this.mnuSimultaneousSameExch});
            this.mnuSimultaneousOrderEntry.Name = "mnuSimultaneousOrderEntry";
            resources.ApplyResources(this.mnuSimultaneousOrderEntry, "mnuSimultaneousOrderEntry");
            // 
            // mnuUploadOrderInstructions
            // 
            this.mnuUploadOrderInstructions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuUploadOrderInstructions.Name = "mnuUploadOrderInstructions";
            resources.ApplyResources(this.mnuUploadOrderInstructions, "mnuUploadOrderInstructions");
            this.mnuUploadOrderInstructions.Click += new System.EventHandler(this.mnuUploadOrderInstructions_Click);
            // 
            // mnuDmaOrderBook
            // 
            this.mnuDmaOrderBook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuDmaOrderBook.Name = "mnuDmaOrderBook";
            resources.ApplyResources(this.mnuDmaOrderBook, "mnuDmaOrderBook");
            this.mnuDmaOrderBook.Click += new System.EventHandler(this.mnuDmaOrderBook_Click);
            // 
            // mnuadhocHoldRelease
            // 
            this.mnuadhocHoldRelease.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuadhocHoldRelease.Name = "mnuadhocHoldRelease";
            resources.ApplyResources(this.mnuadhocHoldRelease, "mnuadhocHoldRelease");
            this.mnuadhocHoldRelease.Click += new System.EventHandler(this.mnuadhocHoldRelease_Click);
            // 
            // mnuDematBalance
            // 
            this.mnuDematBalance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuDematBalance.Name = "mnuDematBalance";
            resources.ApplyResources(this.mnuDematBalance, "mnuDematBalance");
            this.mnuDematBalance.Click += new System.EventHandler(this.mnuDematBalance_Click);
            // 
            // mnuCollateral
            // 
            this.mnuCollateral.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCollateral.Name = "mnuCollateral";
            resources.ApplyResources(this.mnuCollateral, "mnuCollateral");
            this.mnuCollateral.Click += new System.EventHandler(this.mnuCollateral_Click);
            // 
            // mnuEquitySIP
            // 
            this.mnuEquitySIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuEquitySIP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCreateSIP,
            this.mnuSIPReqBook});
            this.mnuEquitySIP.Name = "mnuEquitySIP";
            resources.ApplyResources(this.mnuEquitySIP, "mnuEquitySIP");
            // 
            // mnuCreateSIP
            // 
            this.mnuCreateSIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCreateSIP.Name = "mnuCreateSIP";
            resources.ApplyResources(this.mnuCreateSIP, "mnuCreateSIP");
            this.mnuCreateSIP.Click += new System.EventHandler(this.mnuCreateSIP_Click);
            // 
            // mnuSIPReqBook
            // 
            this.mnuSIPReqBook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSIPReqBook.Name = "mnuSIPReqBook";
            resources.ApplyResources(this.mnuSIPReqBook, "mnuSIPReqBook");
            this.mnuSIPReqBook.Click += new System.EventHandler(this.mnuSIPReqBook_Click);
            // 
            // mnuQuickSIP
            // 
            this.mnuQuickSIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuQuickSIP.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuCreateQuickSIPRequest,
            this.mnuQuickSIPReqBook});
            this.mnuQuickSIP.Name = "mnuQuickSIP";
            resources.ApplyResources(this.mnuQuickSIP, "mnuQuickSIP");
            // 
            // mnuCreateQuickSIPRequest
            // 
            this.mnuCreateQuickSIPRequest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCreateQuickSIPRequest.Name = "mnuCreateQuickSIPRequest";
            resources.ApplyResources(this.mnuCreateQuickSIPRequest, "mnuCreateQuickSIPRequest");
            this.mnuCreateQuickSIPRequest.Click += new System.EventHandler(this.mnuCreateQuickSIPRequest_Click);
            // 
            // mnuQuickSIPReqBook
            // 
            this.mnuQuickSIPReqBook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuQuickSIPReqBook.Name = "mnuQuickSIPReqBook";
            resources.ApplyResources(this.mnuQuickSIPReqBook, "mnuQuickSIPReqBook");
            this.mnuQuickSIPReqBook.Click += new System.EventHandler(this.mnuQuickSIPReqBook_Click);
            // 
            // mnuCoverOrder
            // 
            this.mnuCoverOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCoverOrder.Name = "mnuCoverOrder";
            resources.ApplyResources(this.mnuCoverOrder, "mnuCoverOrder");
            this.mnuCoverOrder.Click += new System.EventHandler(this.mnuCoverOrder_Click);
            // 
            // mnuCoverOpenPositions
            // 
            this.mnuCoverOpenPositions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCoverOpenPositions.Name = "mnuCoverOpenPositions";
            resources.ApplyResources(this.mnuCoverOpenPositions, "mnuCoverOpenPositions");
            this.mnuCoverOpenPositions.Click += new System.EventHandler(this.mnuCoverOpenPositions_Click);
            // 
            // mnuFundTransfer
            // 
            this.mnuFundTransfer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            resources.ApplyResources(this.mnuFundTransfer, "mnuFundTransfer");
            this.mnuFundTransfer.Name = "mnuFundTransfer";
            this.mnuFundTransfer.Click += new System.EventHandler(this.mnuFundTransfer_Click);
            // 
            // mnuGetBankBalance
            // 
            this.mnuGetBankBalance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuGetBankBalance.Name = "mnuGetBankBalance";
            resources.ApplyResources(this.mnuGetBankBalance, "mnuGetBankBalance");
            this.mnuGetBankBalance.Click += new System.EventHandler(this.mnuGetBankBalance_Click);
            // 
            // mnufundPayout
            // 
            this.mnufundPayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnufundPayout.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRequestPayout,
            this.mnuPayoutBook});
            resources.ApplyResources(this.mnufundPayout, "mnufundPayout");
            this.mnufundPayout.Name = "mnufundPayout";
            // 
            // mnuRequestPayout
            // 
            this.mnuRequestPayout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuRequestPayout.Name = "mnuRequestPayout";
            resources.ApplyResources(this.mnuRequestPayout, "mnuRequestPayout");
            this.mnuRequestPayout.Click += new System.EventHandler(this.mnuRequestPayout_Click);
            // 
            // mnuPayoutBook
            // 
            this.mnuPayoutBook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuPayoutBook.Name = "mnuPayoutBook";
            resources.ApplyResources(this.mnuPayoutBook, "mnuPayoutBook");
            this.mnuPayoutBook.Click += new System.EventHandler(this.mnuPayoutBook_Click);
            // 
            // mnuClientRetailBasket
            // 
            this.mnuClientRetailBasket.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuClientRetailBasket.Name = "mnuClientRetailBasket";
            resources.ApplyResources(this.mnuClientRetailBasket, "mnuClientRetailBasket");
            this.mnuClientRetailBasket.Click += new System.EventHandler(this.mnuClientRetailBasket_Click);
            // 
            // mnuUtilities
            // 
            this.mnuUtilities.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuUtilities.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOptionCalculator,
            this.mnuFinancialCalculator,
            this.mnuCurrencyConverter,
            this.mnuLotShareConverter,
            this.mnuHeatMap,
            this.mnuIndexCalculator,
            this.mnuViewLimits,
            this.mnuOpenPositions,
            this.mnuCashProjection,
            this.mnuShareProjection,
            this.mnuCostOfCarry,
            this.mnuOpenInterestQuery,
            this.mnuPutCallParity,
            this.mnuOverdraft,
            this.mnuFreezeUnfreeze});
            this.mnuUtilities.Name = "mnuUtilities";
            resources.ApplyResources(this.mnuUtilities, "mnuUtilities");
            // 
            // mnuOptionCalculator
            // 
            this.mnuOptionCalculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOptionCalculator.Name = "mnuOptionCalculator";
            resources.ApplyResources(this.mnuOptionCalculator, "mnuOptionCalculator");
            this.mnuOptionCalculator.Click += new System.EventHandler(this.mnuOptionCalculator_Click);
            // 
            // mnuFinancialCalculator
            // 
            this.mnuFinancialCalculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuFinancialCalculator.Name = "mnuFinancialCalculator";
            resources.ApplyResources(this.mnuFinancialCalculator, "mnuFinancialCalculator");
            this.mnuFinancialCalculator.Click += new System.EventHandler(this.mnuFinancialCalculator_Click);
            // 
            // mnuCurrencyConverter
            // 
            this.mnuCurrencyConverter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCurrencyConverter.Name = "mnuCurrencyConverter";
            resources.ApplyResources(this.mnuCurrencyConverter, "mnuCurrencyConverter");
            this.mnuCurrencyConverter.Click += new System.EventHandler(this.mnuCurrencyConverter_Click);
            // 
            // mnuLotShareConverter
            // 
            this.mnuLotShareConverter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuLotShareConverter.Name = "mnuLotShareConverter";
            resources.ApplyResources(this.mnuLotShareConverter, "mnuLotShareConverter");
            this.mnuLotShareConverter.Click += new System.EventHandler(this.mnuLotShareConverter_Click);
            // 
            // mnuHeatMap
            // 
            this.mnuHeatMap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuHeatMap.Name = "mnuHeatMap";
            resources.ApplyResources(this.mnuHeatMap, "mnuHeatMap");
            this.mnuHeatMap.Click += new System.EventHandler(this.mnuHeatMap_Click);
            // 
            // mnuIndexCalculator
            // 
            this.mnuIndexCalculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuIndexCalculator.Name = "mnuIndexCalculator";
            resources.ApplyResources(this.mnuIndexCalculator, "mnuIndexCalculator");
            this.mnuIndexCalculator.Click += new System.EventHandler(this.mnuIndexCalculator_Click);
            // 
            // mnuViewLimits
            // 
            this.mnuViewLimits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuViewLimits.Name = "mnuViewLimits";
            resources.ApplyResources(this.mnuViewLimits, "mnuViewLimits");
            this.mnuViewLimits.Click += new System.EventHandler(this.mnuViewLimits_Click);
            // 
            // mnuOpenPositions
            // 
            this.mnuOpenPositions.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOpenPositions.Name = "mnuOpenPositions";
            resources.ApplyResources(this.mnuOpenPositions, "mnuOpenPositions");
            this.mnuOpenPositions.Click += new System.EventHandler(this.mnuOpenPositions_Click);
            // 
            // mnuCashProjection
            // 
            this.mnuCashProjection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCashProjection.Name = "mnuCashProjection";
            resources.ApplyResources(this.mnuCashProjection, "mnuCashProjection");
            this.mnuCashProjection.Click += new System.EventHandler(this.mnuCashProjection_Click);
            // 
            // mnuShareProjection
            // 
            this.mnuShareProjection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuShareProjection.Name = "mnuShareProjection";
            resources.ApplyResources(this.mnuShareProjection, "mnuShareProjection");
            this.mnuShareProjection.Click += new System.EventHandler(this.mnuShareProjection_Click);
            // 
            // mnuCostOfCarry
            // 
            this.mnuCostOfCarry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCostOfCarry.Name = "mnuCostOfCarry";
            resources.ApplyResources(this.mnuCostOfCarry, "mnuCostOfCarry");
            this.mnuCostOfCarry.Click += new System.EventHandler(this.mnuCostOfCarry_Click);
            // 
            // mnuOpenInterestQuery
            // 
            this.mnuOpenInterestQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOpenInterestQuery.Name = "mnuOpenInterestQuery";
            resources.ApplyResources(this.mnuOpenInterestQuery, "mnuOpenInterestQuery");
            this.mnuOpenInterestQuery.Click += new System.EventHandler(this.mnuOpenInterestQuery_Click);
            // 
            // mnuPutCallParity
            // 
            this.mnuPutCallParity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuPutCallParity.Name = "mnuPutCallParity";
            resources.ApplyResources(this.mnuPutCallParity, "mnuPutCallParity");
            this.mnuPutCallParity.Click += new System.EventHandler(this.mnuPutCallParity_Click);
            // 
            // mnuOverdraft
            // 
            this.mnuOverdraft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOverdraft.Name = "mnuOverdraft";
            resources.ApplyResources(this.mnuOverdraft, "mnuOverdraft");
            this.mnuOverdraft.Click += new System.EventHandler(this.mnuOverdraft_Click);
            // 
            // mnuFreezeUnfreeze
            // 
            this.mnuFreezeUnfreeze.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuFreezeUnfreeze.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAccountStatus,
            this.mnuFreezeAccount,
            this.mnuUnfreezeAccount});
            this.mnuFreezeUnfreeze.Name = "mnuFreezeUnfreeze";
            resources.ApplyResources(this.mnuFreezeUnfreeze, "mnuFreezeUnfreeze");
            // 
            // mnuAccountStatus
            // 
            this.mnuAccountStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuAccountStatus.Name = "mnuAccountStatus";
            resources.ApplyResources(this.mnuAccountStatus, "mnuAccountStatus");
            this.mnuAccountStatus.Click += new System.EventHandler(this.mnuAccountStatus_Click);
            // 
            // mnuFreezeAccount
            // 
            this.mnuFreezeAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuFreezeAccount.Name = "mnuFreezeAccount";
            resources.ApplyResources(this.mnuFreezeAccount, "mnuFreezeAccount");
            this.mnuFreezeAccount.Click += new System.EventHandler(this.mnuFreezeAccount_Click);
            // 
            // mnuUnfreezeAccount
            // 
            this.mnuUnfreezeAccount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuUnfreezeAccount.Name = "mnuUnfreezeAccount";
            resources.ApplyResources(this.mnuUnfreezeAccount, "mnuUnfreezeAccount");
            this.mnuUnfreezeAccount.Click += new System.EventHandler(this.mnuUnfreezeAccount_Click);
            // 
            // mnuMarketView
            // 
            this.mnuMarketView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuMarketView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMarketWatch,
            this.mnuMarketByOrder,
            this.mnuMktByPrice,
            this.mnuDepthChain,
            this.mnuCumMBP,
            this.mnuDepthBar,
            this.mnuConsolMBP,
            this.mnuMarketMovement,
            this.mnuMultipleIndexInquiry,
            this.mnuAlerts,
            this.mnuVWAPCalculator,
            this.mnuPortfolioMaster,
            this.mnuShortMBP,
            this.mnuTopGainersLosers,
            this.mnuSnapQuote});
            this.mnuMarketView.Name = "mnuMarketView";
            resources.ApplyResources(this.mnuMarketView, "mnuMarketView");
            // 
            // mnuMarketWatch
            // 
            this.mnuMarketWatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuMarketWatch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewScreen,
            this.mnuOpenMarketWatch,
            this.mnuAddModSecurity,
            this.mnuAddMultipleSecurities,
            this.mnuCustomizeMarketWatch,
            this.mnuSaveMarketWatch,
            this.mnuDeleteMarketWatch,
            this.mnuRenameScreen});
            this.mnuMarketWatch.Name = "mnuMarketWatch";
            resources.ApplyResources(this.mnuMarketWatch, "mnuMarketWatch");
            // 
            // mnuNewScreen
            // 
            this.mnuNewScreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuNewScreen.Name = "mnuNewScreen";
            resources.ApplyResources(this.mnuNewScreen, "mnuNewScreen");
            this.mnuNewScreen.Click += new System.EventHandler(this.mnuNewScreen_Click);
            // 
            // mnuOpenMarketWatch
            // 
            this.mnuOpenMarketWatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOpenMarketWatch.Name = "mnuOpenMarketWatch";
            resources.ApplyResources(this.mnuOpenMarketWatch, "mnuOpenMarketWatch");
            this.mnuOpenMarketWatch.Click += new System.EventHandler(this.mnuOpenMarketWatch_Click);
            // 
            // mnuAddModSecurity
            // 
            this.mnuAddModSecurity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuAddModSecurity.Name = "mnuAddModSecurity";
            resources.ApplyResources(this.mnuAddModSecurity, "mnuAddModSecurity");
            this.mnuAddModSecurity.Click += new System.EventHandler(this.mnuAddModSecurity_Click);
            // 
            // mnuAddMultipleSecurities
            // 
            this.mnuAddMultipleSecurities.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuAddMultipleSecurities.Name = "mnuAddMultipleSecurities";
            resources.ApplyResources(this.mnuAddMultipleSecurities, "mnuAddMultipleSecurities");
            this.mnuAddMultipleSecurities.Click += new System.EventHandler(this.mnuAddMultipleSecurities_Click);
            // 
            // mnuCustomizeMarketWatch
            // 
            this.mnuCustomizeMarketWatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCustomizeMarketWatch.Name = "mnuCustomizeMarketWatch";
            resources.ApplyResources(this.mnuCustomizeMarketWatch, "mnuCustomizeMarketWatch");
            this.mnuCustomizeMarketWatch.Click += new System.EventHandler(this.mnuCustomizeMarketWatch_Click);
            // 
            // mnuSaveMarketWatch
            // 
            this.mnuSaveMarketWatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSaveMarketWatch.Name = "mnuSaveMarketWatch";
            resources.ApplyResources(this.mnuSaveMarketWatch, "mnuSaveMarketWatch");
            this.mnuSaveMarketWatch.Click += new System.EventHandler(this.mnuSaveMarketWatch_Click);
            // 
            // mnuDeleteMarketWatch
            // 
            this.mnuDeleteMarketWatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuDeleteMarketWatch.Name = "mnuDeleteMarketWatch";
            resources.ApplyResources(this.mnuDeleteMarketWatch, "mnuDeleteMarketWatch");
            this.mnuDeleteMarketWatch.Click += new System.EventHandler(this.mnuDeleteMarketWatch_Click);
            // 
            // mnuRenameScreen
            // 
            this.mnuRenameScreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuRenameScreen.Name = "mnuRenameScreen";
            resources.ApplyResources(this.mnuRenameScreen, "mnuRenameScreen");
            this.mnuRenameScreen.Click += new System.EventHandler(this.mnuRenameScreen_Click);
            // 
            // mnuMarketByOrder
            // 
            this.mnuMarketByOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuMarketByOrder.Name = "mnuMarketByOrder";
            resources.ApplyResources(this.mnuMarketByOrder, "mnuMarketByOrder");
            // 
            // mnuMktByPrice
            // 
            this.mnuMktByPrice.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuMktByPrice.Name = "mnuMktByPrice";
            resources.ApplyResources(this.mnuMktByPrice, "mnuMktByPrice");
            this.mnuMktByPrice.Click += new System.EventHandler(this.mnuMktByPrice_Click);
            // 
            // mnuDepthChain
            // 
            this.mnuDepthChain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuDepthChain.Name = "mnuDepthChain";
            resources.ApplyResources(this.mnuDepthChain, "mnuDepthChain");
            this.mnuDepthChain.Click += new System.EventHandler(this.mnuDepthChain_Click);
            // 
            // mnuCumMBP
            // 
            this.mnuCumMBP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCumMBP.Name = "mnuCumMBP";
            resources.ApplyResources(this.mnuCumMBP, "mnuCumMBP");
            this.mnuCumMBP.Click += new System.EventHandler(this.mnuCumMBP_Click);
            // 
            // mnuDepthBar
            // 
            this.mnuDepthBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuDepthBar.Name = "mnuDepthBar";
            resources.ApplyResources(this.mnuDepthBar, "mnuDepthBar");
            this.mnuDepthBar.Click += new System.EventHandler(this.mnuDepthBar_Click);
            // 
            // mnuConsolMBP
            // 
            this.mnuConsolMBP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuConsolMBP.Name = "mnuConsolMBP";
            resources.ApplyResources(this.mnuConsolMBP, "mnuConsolMBP");
            this.mnuConsolMBP.Click += new System.EventHandler(this.mnuConsolMBP_Click);
            // 
            // mnuMarketMovement
            // 
            this.mnuMarketMovement.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuMarketMovement.Name = "mnuMarketMovement";
            resources.ApplyResources(this.mnuMarketMovement, "mnuMarketMovement");
            this.mnuMarketMovement.Click += new System.EventHandler(this.mnuMarketMovement_Click);
            // 
            // mnuMultipleIndexInquiry
            // 
            this.mnuMultipleIndexInquiry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuMultipleIndexInquiry.Name = "mnuMultipleIndexInquiry";
            resources.ApplyResources(this.mnuMultipleIndexInquiry, "mnuMultipleIndexInquiry");
            this.mnuMultipleIndexInquiry.Click += new System.EventHandler(this.mnuMultipleIndexInquiry_Click);
            // 
            // mnuAlerts
            // 
            this.mnuAlerts.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuAlerts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSetAlert,
            this.mnuModifyCancelAlert});
            resources.ApplyResources(this.mnuAlerts, "mnuAlerts");
            this.mnuAlerts.Name = "mnuAlerts";
            // 
            // mnuSetAlert
            // 
            this.mnuSetAlert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSetAlert.Name = "mnuSetAlert";
            resources.ApplyResources(this.mnuSetAlert, "mnuSetAlert");
            this.mnuSetAlert.Click += new System.EventHandler(this.mnuSetAlert_Click);
            // 
            // mnuModifyCancelAlert
            // 
            this.mnuModifyCancelAlert.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuModifyCancelAlert.Name = "mnuModifyCancelAlert";
            resources.ApplyResources(this.mnuModifyCancelAlert, "mnuModifyCancelAlert");
            this.mnuModifyCancelAlert.Click += new System.EventHandler(this.mnuModifyCancelAlert_Click);
            // 
            // mnuVWAPCalculator
            // 
            this.mnuVWAPCalculator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuVWAPCalculator.Name = "mnuVWAPCalculator";
            resources.ApplyResources(this.mnuVWAPCalculator, "mnuVWAPCalculator");
            this.mnuVWAPCalculator.Click += new System.EventHandler(this.mnuVWAPCalculator_Click);
            // 
            // mnuPortfolioMaster
            // 
            this.mnuPortfolioMaster.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuPortfolioMaster.Name = "mnuPortfolioMaster";
            resources.ApplyResources(this.mnuPortfolioMaster, "mnuPortfolioMaster");
            this.mnuPortfolioMaster.Click += new System.EventHandler(this.mnuPortfolioMaster_Click);
            // 
            // mnuShortMBP
            // 
            this.mnuShortMBP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuShortMBP.Name = "mnuShortMBP";
            resources.ApplyResources(this.mnuShortMBP, "mnuShortMBP");
            this.mnuShortMBP.Click += new System.EventHandler(this.mnuShortMBP_Click);
            // 
            // mnuTopGainersLosers
            // 
            this.mnuTopGainersLosers.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuTopGainersLosers.Name = "mnuTopGainersLosers";
            resources.ApplyResources(this.mnuTopGainersLosers, "mnuTopGainersLosers");
            this.mnuTopGainersLosers.Click += new System.EventHandler(this.mnuTopGainersLosers_Click);
            // 
            // mnuSnapQuote
            // 
            this.mnuSnapQuote.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSnapQuote.Name = "mnuSnapQuote";
            resources.ApplyResources(this.mnuSnapQuote, "mnuSnapQuote");
            this.mnuSnapQuote.Click += new System.EventHandler(this.mnuSnapQuote_Click);
            // 
            // mnuQueries
            // 
            this.mnuQueries.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuQueries.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPendingOrders,
            this.mnuPreviousTrades,
            this.mnuBulkClientCodeCorrection,
            this.mnuActivityLog,
            this.mnuNetPosition,
            this.mnuMasterView,
            this.mnuShowILSeries,
            this.mnuOpenInterestLimits,
            this.mnuDontKnowMessages,
            this.mnuPreOpenSecurityMaster,
            this.mnuGTDOrderBook,
            this.mnuSORPreferredExch,
            this.mnuPortfolio,
            this.mnuDormantClients,
            this.mnuResearchCalls,
            this.mnuFATCATerms});
            this.mnuQueries.Name = "mnuQueries";
            resources.ApplyResources(this.mnuQueries, "mnuQueries");
            // 
            // mnuPendingOrders
            // 
            this.mnuPendingOrders.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuPendingOrders.Name = "mnuPendingOrders";
            resources.ApplyResources(this.mnuPendingOrders, "mnuPendingOrders");
            this.mnuPendingOrders.Click += new System.EventHandler(this.mnuPendingOrders_Click);
            // 
            // mnuPreviousTrades
            // 
            this.mnuPreviousTrades.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuPreviousTrades.Name = "mnuPreviousTrades";
            resources.ApplyResources(this.mnuPreviousTrades, "mnuPreviousTrades");
            this.mnuPreviousTrades.Click += new System.EventHandler(this.mnuPreviousTrades_Click);
            // 
            // mnuBulkClientCodeCorrection
            // 
            this.mnuBulkClientCodeCorrection.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuBulkClientCodeCorrection.Name = "mnuBulkClientCodeCorrection";
            resources.ApplyResources(this.mnuBulkClientCodeCorrection, "mnuBulkClientCodeCorrection");
            this.mnuBulkClientCodeCorrection.Click += new System.EventHandler(this.mnuBulkClientCodeCorrection_Click);
            // 
            // mnuActivityLog
            // 
            this.mnuActivityLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuActivityLog.Name = "mnuActivityLog";
            resources.ApplyResources(this.mnuActivityLog, "mnuActivityLog");
            this.mnuActivityLog.Click += new System.EventHandler(this.mnuActivityLog_Click);
            // 
            // mnuNetPosition
            // 
            this.mnuNetPosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuNetPosition.Name = "mnuNetPosition";
            resources.ApplyResources(this.mnuNetPosition, "mnuNetPosition");
            this.mnuNetPosition.Click += new System.EventHandler(this.mnuNetPosition_Click);
            // 
            // mnuMasterView
            // 
            this.mnuMasterView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuMasterView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSecurityBhavCopy,
            this.mnuMessages,
            this.mnuSecurity,
            this.mnuDealerClientDetails,
            this.mnuStockDetails,
            this.mnuSIPStockList});
            this.mnuMasterView.Name = "mnuMasterView";
            resources.ApplyResources(this.mnuMasterView, "mnuMasterView");
            // 
            // mnuSecurityBhavCopy
            // 
            this.mnuSecurityBhavCopy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSecurityBhavCopy.Name = "mnuSecurityBhavCopy";
            resources.ApplyResources(this.mnuSecurityBhavCopy, "mnuSecurityBhavCopy");
            this.mnuSecurityBhavCopy.Click += new System.EventHandler(this.mnuSecurityBhavCopy_Click);
            // 
            // mnuMessages
            // 
            this.mnuMessages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuMessages.Name = "mnuMessages";
            resources.ApplyResources(this.mnuMessages, "mnuMessages");
            this.mnuMessages.Click += new System.EventHandler(this.mnuMessages_Click);
            // 
            // mnuSecurity
            // 
            this.mnuSecurity.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSecurity.Name = "mnuSecurity";
            resources.ApplyResources(this.mnuSecurity, "mnuSecurity");
            this.mnuSecurity.Click += new System.EventHandler(this.mnuSecurity_Click);
            // 
            // mnuDealerClientDetails
            // 
            this.mnuDealerClientDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuDealerClientDetails.Name = "mnuDealerClientDetails";
            resources.ApplyResources(this.mnuDealerClientDetails, "mnuDealerClientDetails");
            this.mnuDealerClientDetails.Click += new System.EventHandler(this.mnuDealerClientDetails_Click);
            // 
            // mnuStockDetails
            // 
            this.mnuStockDetails.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuStockDetails.Name = "mnuStockDetails";
            resources.ApplyResources(this.mnuStockDetails, "mnuStockDetails");
            this.mnuStockDetails.Click += new System.EventHandler(this.mnuStockDetails_Click);
            // 
            // mnuSIPStockList
            // 
            this.mnuSIPStockList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSIPStockList.Name = "mnuSIPStockList";
            resources.ApplyResources(this.mnuSIPStockList, "mnuSIPStockList");
            this.mnuSIPStockList.Click += new System.EventHandler(this.mnuSIPStockList_Click);
            // 
            // mnuShowILSeries
            // 
            this.mnuShowILSeries.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuShowILSeries.Name = "mnuShowILSeries";
            resources.ApplyResources(this.mnuShowILSeries, "mnuShowILSeries");
            this.mnuShowILSeries.Click += new System.EventHandler(this.mnuShowILSeries_Click);
            // 
            // mnuOpenInterestLimits
            // 
            this.mnuOpenInterestLimits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOpenInterestLimits.Name = "mnuOpenInterestLimits";
            resources.ApplyResources(this.mnuOpenInterestLimits, "mnuOpenInterestLimits");
            this.mnuOpenInterestLimits.Click += new System.EventHandler(this.mnuOpenInterestLimits_Click);
            // 
            // mnuDontKnowMessages
            // 
            this.mnuDontKnowMessages.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuDontKnowMessages.Name = "mnuDontKnowMessages";
            resources.ApplyResources(this.mnuDontKnowMessages, "mnuDontKnowMessages");
            this.mnuDontKnowMessages.Click += new System.EventHandler(this.mnuDontKnowMessages_Click);
            // 
            // mnuPreOpenSecurityMaster
            // 
            this.mnuPreOpenSecurityMaster.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuPreOpenSecurityMaster.Name = "mnuPreOpenSecurityMaster";
            resources.ApplyResources(this.mnuPreOpenSecurityMaster, "mnuPreOpenSecurityMaster");
            this.mnuPreOpenSecurityMaster.Click += new System.EventHandler(this.mnuPreOpenSecurityMaster_Click);
            // 
            // mnuGTDOrderBook
            // 
            this.mnuGTDOrderBook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuGTDOrderBook.Name = "mnuGTDOrderBook";
            resources.ApplyResources(this.mnuGTDOrderBook, "mnuGTDOrderBook");
            this.mnuGTDOrderBook.Click += new System.EventHandler(this.mnuGTDOrderBook_Click);
            // 
            // mnuSORPreferredExch
            // 
            this.mnuSORPreferredExch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            resources.ApplyResources(this.mnuSORPreferredExch, "mnuSORPreferredExch");
            this.mnuSORPreferredExch.Name = "mnuSORPreferredExch";
            this.mnuSORPreferredExch.Click += new System.EventHandler(this.mnuSORPreferredExch_Click);
            // 
            // mnuPortfolio
            // 
            this.mnuPortfolio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuPortfolio.Name = "mnuPortfolio";
            resources.ApplyResources(this.mnuPortfolio, "mnuPortfolio");
            this.mnuPortfolio.Click += new System.EventHandler(this.mnuPortfolioSummary_Click);
            // 
            // mnuDormantClients
            // 
            this.mnuDormantClients.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuDormantClients.Name = "mnuDormantClients";
            resources.ApplyResources(this.mnuDormantClients, "mnuDormantClients");
            this.mnuDormantClients.Click += new System.EventHandler(this.mnuDormantClients_Click);
            // 
            // mnuResearchCalls
            // 
            this.mnuResearchCalls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuResearchCalls.Name = "mnuResearchCalls";
            resources.ApplyResources(this.mnuResearchCalls, "mnuResearchCalls");
            this.mnuResearchCalls.Click += new System.EventHandler(this.mnuResearchCalls_Click);
            // 
            // mnuFATCATerms
            // 
            this.mnuFATCATerms.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuFATCATerms.Name = "mnuFATCATerms";
            resources.ApplyResources(this.mnuFATCATerms, "mnuFATCATerms");
            this.mnuFATCATerms.Click += new System.EventHandler(this.mnuFATCATerms_Click);
            // 
            // mnuSettings
            // 
            this.mnuSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSettings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuPreferences,
            this.mnuUpdateMktStatus,
            this.mnuUpdateRequest,
            this.mnuEnableToolbar,
            this.mnuAlgoPreferences});
            this.mnuSettings.Name = "mnuSettings";
            resources.ApplyResources(this.mnuSettings, "mnuSettings");
            // 
            // mnuPreferences
            // 
            this.mnuPreferences.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuPreferences.Name = "mnuPreferences";
            resources.ApplyResources(this.mnuPreferences, "mnuPreferences");
            this.mnuPreferences.Click += new System.EventHandler(this.mnuPreferences_Click);
            // 
            // mnuUpdateMktStatus
            // 
            this.mnuUpdateMktStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuUpdateMktStatus.Name = "mnuUpdateMktStatus";
            resources.ApplyResources(this.mnuUpdateMktStatus, "mnuUpdateMktStatus");
            this.mnuUpdateMktStatus.Click += new System.EventHandler(this.mnuUpdateMktStatus_Click);
            // 
            // mnuUpdateRequest
            // 
            this.mnuUpdateRequest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuUpdateRequest.Name = "mnuUpdateRequest";
            resources.ApplyResources(this.mnuUpdateRequest, "mnuUpdateRequest");
            this.mnuUpdateRequest.Click += new System.EventHandler(this.mnuUpdateRequest_Click);
            // 
            // mnuEnableToolbar
            // 
            this.mnuEnableToolbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuEnableToolbar.Name = "mnuEnableToolbar";
            resources.ApplyResources(this.mnuEnableToolbar, "mnuEnableToolbar");
            this.mnuEnableToolbar.Click += new System.EventHandler(this.mnuEnableToolbar_Click);
            // 
            // mnuAlgoPreferences
            // 
            this.mnuAlgoPreferences.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuAlgoPreferences.Name = "mnuAlgoPreferences";
            resources.ApplyResources(this.mnuAlgoPreferences, "mnuAlgoPreferences");
            this.mnuAlgoPreferences.Click += new System.EventHandler(this.mnuAlgoPreferences_Click);
            // 
            // mnuIndex
            // 
            this.mnuIndex.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuIndex.Name = "mnuIndex";
            resources.ApplyResources(this.mnuIndex, "mnuIndex");
            this.mnuIndex.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.mnuIndex_DropDownItemClicked);
            // 
            // mnuCommon
            // 
            this.mnuCommon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCommon.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSecurityList,
            this.mnuClientList,
            this.mnuCustodianList,
            this.mnuReports,
            this.mnuOptrReports});
            this.mnuCommon.Name = "mnuCommon";
            resources.ApplyResources(this.mnuCommon, "mnuCommon");
            // 
            // mnuSecurityList
            // 
            this.mnuSecurityList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSecurityList.Name = "mnuSecurityList";
            resources.ApplyResources(this.mnuSecurityList, "mnuSecurityList");
            this.mnuSecurityList.Click += new System.EventHandler(this.mnuSecurityList_Click);
            // 
            // mnuClientList
            // 
            this.mnuClientList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuClientList.Name = "mnuClientList";
            resources.ApplyResources(this.mnuClientList, "mnuClientList");
            this.mnuClientList.Click += new System.EventHandler(this.mnuClientList_Click);
            // 
            // mnuCustodianList
            // 
            this.mnuCustodianList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCustodianList.Name = "mnuCustodianList";
            resources.ApplyResources(this.mnuCustodianList, "mnuCustodianList");
            this.mnuCustodianList.Click += new System.EventHandler(this.mnuCustodianList_Click);
            // 
            // mnuReports
            // 
            this.mnuReports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuReports.Name = "mnuReports";
            resources.ApplyResources(this.mnuReports, "mnuReports");
            this.mnuReports.Click += new System.EventHandler(this.mnuReports_Click);
            // 
            // mnuOptrReports
            // 
            this.mnuOptrReports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOptrReports.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOptrOrdConfirmation,
            this.mnuoptrtradeconfirmation,
            this.mnuOptrNetPosition});
            this.mnuOptrReports.Name = "mnuOptrReports";
            resources.ApplyResources(this.mnuOptrReports, "mnuOptrReports");
            // 
            // mnuOptrOrdConfirmation
            // 
            this.mnuOptrOrdConfirmation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOptrOrdConfirmation.Name = "mnuOptrOrdConfirmation";
            resources.ApplyResources(this.mnuOptrOrdConfirmation, "mnuOptrOrdConfirmation");
            this.mnuOptrOrdConfirmation.Click += new System.EventHandler(this.mnuOptrOrdConfirmation_Click);
            // 
            // mnuoptrtradeconfirmation
            // 
            this.mnuoptrtradeconfirmation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuoptrtradeconfirmation.Name = "mnuoptrtradeconfirmation";
            resources.ApplyResources(this.mnuoptrtradeconfirmation, "mnuoptrtradeconfirmation");
            this.mnuoptrtradeconfirmation.Click += new System.EventHandler(this.mnuoptrtradeconfirmation_Click);
            // 
            // mnuOptrNetPosition
            // 
            this.mnuOptrNetPosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOptrNetPosition.Name = "mnuOptrNetPosition";
            resources.ApplyResources(this.mnuOptrNetPosition, "mnuOptrNetPosition");
            this.mnuOptrNetPosition.Click += new System.EventHandler(this.mnuOptrNetPosition_Click);
            // 
            // mnuMutualFunds
            // 
            this.mnuMutualFunds.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMFOrderEntry,
            this.mnuMarketwatchMF,
            this.mnuQueryMF,
            this.mnuSchemeList,
            this.mnuFATCA});
            this.mnuMutualFunds.Name = "mnuMutualFunds";
            resources.ApplyResources(this.mnuMutualFunds, "mnuMutualFunds");
            this.mnuMutualFunds.Click += new System.EventHandler(this.mnuMutualFunds_Click);
            // 
            // mnuMFOrderEntry
            // 
            this.mnuMFOrderEntry.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuMFOrderEntry.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHoldRel,
            this.mnuPlaceRequest,
            this.mnuRegisterSip,
            this.mnuUnitHolding,
            this.mnuETF,
            this.mnuMandateReg});
            this.mnuMFOrderEntry.Name = "mnuMFOrderEntry";
            resources.ApplyResources(this.mnuMFOrderEntry, "mnuMFOrderEntry");
            // 
            // mnuHoldRel
            // 
            this.mnuHoldRel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuHoldRel.Name = "mnuHoldRel";
            resources.ApplyResources(this.mnuHoldRel, "mnuHoldRel");
            this.mnuHoldRel.Click += new System.EventHandler(this.mnuHoldRel_Click);
            // 
            // mnuPlaceRequest
            // 
            this.mnuPlaceRequest.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuPlaceRequest.Name = "mnuPlaceRequest";
            resources.ApplyResources(this.mnuPlaceRequest, "mnuPlaceRequest");
            this.mnuPlaceRequest.Click += new System.EventHandler(this.mnuPlaceRequest_Click);
            // 
            // mnuRegisterSip
            // 
            this.mnuRegisterSip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuRegisterSip.Name = "mnuRegisterSip";
            resources.ApplyResources(this.mnuRegisterSip, "mnuRegisterSip");
            this.mnuRegisterSip.Click += new System.EventHandler(this.mnuRegisterSip_Click);
            // 
            // mnuUnitHolding
            // 
            this.mnuUnitHolding.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuUnitHolding.Name = "mnuUnitHolding";
            resources.ApplyResources(this.mnuUnitHolding, "mnuUnitHolding");
            this.mnuUnitHolding.Click += new System.EventHandler(this.unitHoldingToolStripMenuItem1_Click);
            // 
            // mnuETF
            // 
            this.mnuETF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuETF.Name = "mnuETF";
            resources.ApplyResources(this.mnuETF, "mnuETF");
            this.mnuETF.Click += new System.EventHandler(this.eTFToolStripMenuItem_Click);
            // 
            // mnuMandateReg
            // 
            this.mnuMandateReg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuMandateReg.Name = "mnuMandateReg";
            resources.ApplyResources(this.mnuMandateReg, "mnuMandateReg");
            this.mnuMandateReg.Click += new System.EventHandler(this.MandateRegToolStripMenuItem_Click);
            // 
            // mnuMarketwatchMF
            // 
            this.mnuMarketwatchMF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuMarketwatchMF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNewWatch});
            this.mnuMarketwatchMF.Name = "mnuMarketwatchMF";
            resources.ApplyResources(this.mnuMarketwatchMF, "mnuMarketwatchMF");
            // 
            // mnuNewWatch
            // 
            this.mnuNewWatch.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuNewWatch.Name = "mnuNewWatch";
            resources.ApplyResources(this.mnuNewWatch, "mnuNewWatch");
            this.mnuNewWatch.Click += new System.EventHandler(this.mnuNewWatch_Click);
            // 
            // mnuQueryMF
            // 
            this.mnuQueryMF.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuQueryMF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOrderQuery,
            this.mnuSIPSWPQuery,
            this.mnuNFOFMPList,
            this.mnuSwitchOrderBookQuery,
            this.mnuSTPOrderBookQuery,
            this.mnuCashFlow,
            this.mnuDividendQuery,
            this.mandateStatusQueryToolStripMenuItem});
            this.mnuQueryMF.Name = "mnuQueryMF";
            resources.ApplyResources(this.mnuQueryMF, "mnuQueryMF");
            // 
            // mnuOrderQuery
            // 
            this.mnuOrderQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOrderQuery.Name = "mnuOrderQuery";
            resources.ApplyResources(this.mnuOrderQuery, "mnuOrderQuery");
            this.mnuOrderQuery.Click += new System.EventHandler(this.orderQueryToolStripMenuItem_Click);
            // 
            // mnuSIPSWPQuery
            // 
            this.mnuSIPSWPQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSIPSWPQuery.Name = "mnuSIPSWPQuery";
            resources.ApplyResources(this.mnuSIPSWPQuery, "mnuSIPSWPQuery");
            this.mnuSIPSWPQuery.Click += new System.EventHandler(this.sIPSWPQueryToolStripMenuItem_Click);
            // 
            // mnuNFOFMPList
            // 
            this.mnuNFOFMPList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuNFOFMPList.Name = "mnuNFOFMPList";
            resources.ApplyResources(this.mnuNFOFMPList, "mnuNFOFMPList");
            this.mnuNFOFMPList.Click += new System.EventHandler(this.nFOFMPListToolStripMenuItem_Click);
            // 
            // mnuSwitchOrderBookQuery
            // 
            this.mnuSwitchOrderBookQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSwitchOrderBookQuery.Name = "mnuSwitchOrderBookQuery";
            resources.ApplyResources(this.mnuSwitchOrderBookQuery, "mnuSwitchOrderBookQuery");
            this.mnuSwitchOrderBookQuery.Click += new System.EventHandler(this.SwitchOrderBookQueryToolStripMenuItem_Click);
            // 
            // mnuSTPOrderBookQuery
            // 
            this.mnuSTPOrderBookQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSTPOrderBookQuery.Name = "mnuSTPOrderBookQuery";
            resources.ApplyResources(this.mnuSTPOrderBookQuery, "mnuSTPOrderBookQuery");
            this.mnuSTPOrderBookQuery.Click += new System.EventHandler(this.STPOrderBookQueryToolStripMenuItem_Click);
            // 
            // mnuCashFlow
            // 
            this.mnuCashFlow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCashFlow.Name = "mnuCashFlow";
            resources.ApplyResources(this.mnuCashFlow, "mnuCashFlow");
            this.mnuCashFlow.Click += new System.EventHandler(this.mnuCashFlow_Click);
            // 
            // mnuDividendQuery
            // 
            this.mnuDividendQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuDividendQuery.Name = "mnuDividendQuery";
            resources.ApplyResources(this.mnuDividendQuery, "mnuDividendQuery");
            this.mnuDividendQuery.Click += new System.EventHandler(this.mnuDividendQuery_Click);
            // 
            // mandateStatusQueryToolStripMenuItem
            // 
            this.mandateStatusQueryToolStripMenuItem.Name = "mandateStatusQueryToolStripMenuItem";
            resources.ApplyResources(this.mandateStatusQueryToolStripMenuItem, "mandateStatusQueryToolStripMenuItem");
            this.mandateStatusQueryToolStripMenuItem.Click += new System.EventHandler(this.mandateStatusQueryToolStripMenuItem_Click);
            // 
            // mnuSchemeList
            // 
            this.mnuSchemeList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSchemeList.Name = "mnuSchemeList";
            resources.ApplyResources(this.mnuSchemeList, "mnuSchemeList");
            this.mnuSchemeList.Click += new System.EventHandler(this.mnuSchemeList_Click);
            // 
            // mnuFATCA
            // 
            this.mnuFATCA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            resources.ApplyResources(this.mnuFATCA, "mnuFATCA");
            this.mnuFATCA.Name = "mnuFATCA";
            this.mnuFATCA.Click += new System.EventHandler(this.mnuFATCA_Click);
            // 
            // mnuOfferToBuy
            // 
            this.mnuOfferToBuy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuOfferList,
            this.mnuOtbPlaceOrder,
            this.mnuOtbOrderBook,
            this.mnuOtbViewLimits,
            this.mnuOtbDemat,
            this.mnuOtbAdhocHoldRel});
            this.mnuOfferToBuy.Name = "mnuOfferToBuy";
            resources.ApplyResources(this.mnuOfferToBuy, "mnuOfferToBuy");
            // 
            // mnuOfferList
            // 
            this.mnuOfferList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOfferList.Name = "mnuOfferList";
            resources.ApplyResources(this.mnuOfferList, "mnuOfferList");
            this.mnuOfferList.Click += new System.EventHandler(this.mnuOfferList_Click);
            // 
            // mnuOtbPlaceOrder
            // 
            this.mnuOtbPlaceOrder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOtbPlaceOrder.Name = "mnuOtbPlaceOrder";
            resources.ApplyResources(this.mnuOtbPlaceOrder, "mnuOtbPlaceOrder");
            this.mnuOtbPlaceOrder.Click += new System.EventHandler(this.mnuOtbPlaceOrder_Click);
            // 
            // mnuOtbOrderBook
            // 
            this.mnuOtbOrderBook.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOtbOrderBook.Name = "mnuOtbOrderBook";
            resources.ApplyResources(this.mnuOtbOrderBook, "mnuOtbOrderBook");
            this.mnuOtbOrderBook.Click += new System.EventHandler(this.mnuOtbOrderBook_Click);
            // 
            // mnuOtbViewLimits
            // 
            this.mnuOtbViewLimits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuOtbViewLimits.Name = "mnuOtbViewLimits";
            resources.ApplyResources(this.mnuOtbViewLimits, "mnuOtbViewLimits");
            this.mnuOtbViewLimits.Click += new System.EventHandler(this.mnuOtbViewLimits_Click);
            // 
            // mnuOtbDemat
            // 
            this.mnuOtbDemat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            resources.ApplyResources(this.mnuOtbDemat, "mnuOtbDemat");
            this.mnuOtbDemat.Name = "mnuOtbDemat";
            this.mnuOtbDemat.Click += new System.EventHandler(this.mnuOtbDemat_Click);
            // 
            // mnuOtbAdhocHoldRel
            // 
            this.mnuOtbAdhocHoldRel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            resources.ApplyResources(this.mnuOtbAdhocHoldRel, "mnuOtbAdhocHoldRel");
            this.mnuOtbAdhocHoldRel.Name = "mnuOtbAdhocHoldRel";
            this.mnuOtbAdhocHoldRel.Click += new System.EventHandler(this.mnuOtbAdhocHoldRel_Click);
            // 
            // mnuWindows
            // 
            this.mnuWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTileVertical,
            this.mnuTileHorizontal,
            this.mnuCascade});
            this.mnuWindows.Name = "mnuWindows";
            resources.ApplyResources(this.mnuWindows, "mnuWindows");
            this.mnuWindows.DropDownOpening += new System.EventHandler(this.mnuWindows_DropDownOpening);
            // 
            // mnuTileVertical
            // 
            this.mnuTileVertical.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuTileVertical.Name = "mnuTileVertical";
            resources.ApplyResources(this.mnuTileVertical, "mnuTileVertical");
            this.mnuTileVertical.Click += new System.EventHandler(this.mnuTileVertical_Click);
            // 
            // mnuTileHorizontal
            // 
            this.mnuTileHorizontal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuTileHorizontal.Name = "mnuTileHorizontal";
            resources.ApplyResources(this.mnuTileHorizontal, "mnuTileHorizontal");
            this.mnuTileHorizontal.Click += new System.EventHandler(this.mnuTileHorizontal_Click);
            // 
            // mnuCascade
            // 
            this.mnuCascade.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCascade.Name = "mnuCascade";
            resources.ApplyResources(this.mnuCascade, "mnuCascade");
            this.mnuCascade.Click += new System.EventHandler(this.mnuCascade_Click);
            // 
            // mnuRecoveQueries
            // 
            this.mnuRecoveQueries.Name = "mnuRecoveQueries";
            resources.ApplyResources(this.mnuRecoveQueries, "mnuRecoveQueries");
            this.mnuRecoveQueries.Click += new System.EventHandler(this.mnuRecoveQueries_Click);
            // 
            // mnuChart
            // 
            this.mnuChart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHistorical,
            this.mnuIntraday,
            this.mnuClearHistoricalData});
            resources.ApplyResources(this.mnuChart, "mnuChart");
            this.mnuChart.Name = "mnuChart";
            // 
            // mnuHistorical
            // 
            this.mnuHistorical.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuHistorical.Name = "mnuHistorical";
            resources.ApplyResources(this.mnuHistorical, "mnuHistorical");
            this.mnuHistorical.Click += new System.EventHandler(this.mnuHistorical_Click);
            // 
            // mnuIntraday
            // 
            this.mnuIntraday.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuIntraday.Name = "mnuIntraday";
            resources.ApplyResources(this.mnuIntraday, "mnuIntraday");
            this.mnuIntraday.Click += new System.EventHandler(this.mnuIntraday_Click);
            // 
            // mnuClearHistoricalData
            // 
            this.mnuClearHistoricalData.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuClearHistoricalData.Name = "mnuClearHistoricalData";
            resources.ApplyResources(this.mnuClearHistoricalData, "mnuClearHistoricalData");
            this.mnuClearHistoricalData.Click += new System.EventHandler(this.mnuClearHistoricalData_Click);
            // 
            // mnuWebLinks
            // 
            this.mnuWebLinks.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNSEIndia,
            this.mnuBSEIndia,
            this.mnuSEBIIndia});
            resources.ApplyResources(this.mnuWebLinks, "mnuWebLinks");
            this.mnuWebLinks.Name = "mnuWebLinks";
            // 
            // mnuNSEIndia
            // 
            this.mnuNSEIndia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuNSEIndia.Name = "mnuNSEIndia";
            resources.ApplyResources(this.mnuNSEIndia, "mnuNSEIndia");
            this.mnuNSEIndia.Click += new System.EventHandler(this.mnuNSEIndia_Click);
            // 
            // mnuBSEIndia
            // 
            this.mnuBSEIndia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuBSEIndia.Name = "mnuBSEIndia";
            resources.ApplyResources(this.mnuBSEIndia, "mnuBSEIndia");
            this.mnuBSEIndia.Click += new System.EventHandler(this.mnuBSEIndia_Click);
            // 
            // mnuSEBIIndia
            // 
            this.mnuSEBIIndia.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuSEBIIndia.Name = "mnuSEBIIndia";
            resources.ApplyResources(this.mnuSEBIIndia, "mnuSEBIIndia");
            this.mnuSEBIIndia.Click += new System.EventHandler(this.mnuSEBIIndia_Click);
            // 
            // mnuUploadOrLogs
            // 
            this.mnuUploadOrLogs.Name = "mnuUploadOrLogs";
            resources.ApplyResources(this.mnuUploadOrLogs, "mnuUploadOrLogs");
            this.mnuUploadOrLogs.Click += new System.EventHandler(this.mnuUploadOrLogs_Click);
            // 
            // mnuHelpMenu
            // 
            this.mnuHelpMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHelpTopics,
            this.mnuCheckUpdate,
            this.mnuChangeLog});
            this.mnuHelpMenu.Name = "mnuHelpMenu";
            resources.ApplyResources(this.mnuHelpMenu, "mnuHelpMenu");
            // 
            // mnuHelpTopics
            // 
            this.mnuHelpTopics.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuHelpTopics.Name = "mnuHelpTopics";
            resources.ApplyResources(this.mnuHelpTopics, "mnuHelpTopics");
            this.mnuHelpTopics.Click += new System.EventHandler(this.mnuHelpTopics_Click);
            // 
            // mnuCheckUpdate
            // 
            this.mnuCheckUpdate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuCheckUpdate.Name = "mnuCheckUpdate";
            resources.ApplyResources(this.mnuCheckUpdate, "mnuCheckUpdate");
            this.mnuCheckUpdate.Click += new System.EventHandler(this.mnuCheckForUpdate_Click);
            // 
            // mnuChangeLog
            // 
            this.mnuChangeLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            this.mnuChangeLog.Name = "mnuChangeLog";
            resources.ApplyResources(this.mnuChangeLog, "mnuChangeLog");
            this.mnuChangeLog.Click += new System.EventHandler(this.mnuChangeLog_Click);
            // 
            // tmr_Logon
            // 
            this.tmr_Logon.Tick += new System.EventHandler(this.tmr_Logon_Tick);
            // 
            // tmrMWLoginReq
            // 
            this.tmrMWLoginReq.Tick += new System.EventHandler(this.tmrMWLoginReq_Tick_1);
            // 
            // tmr_BestPriceReq
            // 
            this.tmr_BestPriceReq.Tick += new System.EventHandler(this.tmr_BestPriceReq_Tick);
            // 
            // tsLogOn
            // 
            this.tsLogOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.tsLogOn.CanOverflow = false;
            this.tsLogOn.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsLogOn.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsLogOn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbBuy,
            this.tsbSell,
            this.toolStripSeparator5,
            this.tsbMktbyPrice,
            this.tsbAddSecurity,
            this.tsbMktWatch,
            this.toolStripSeparator1,
            this.tsbPendingOrders,
            this.tsbActivityLog,
            this.tsbPreviousTrades,
            this.tsbNetPosition,
            this.tsbOpenPosition,
            this.toolStripSeparator4,
            this.tsbSecList,
            this.tsbResearchCalls,
            this.toolStripSeparator2,
            this.tsbPreferences,
            this.tsbExit,
            this.toolStripSeparator3,
            this.tsbSysLock,
            this.toolStripLabel1});
            resources.ApplyResources(this.tsLogOn, "tsLogOn");
            this.tsLogOn.Name = "tsLogOn";
            this.tsLogOn.MouseHover += new System.EventHandler(this.tsLogOn_MouseHover);
            // 
            // tsbBuy
            // 
            resources.ApplyResources(this.tsbBuy, "tsbBuy");
            this.tsbBuy.Name = "tsbBuy";
            this.tsbBuy.Click += new System.EventHandler(this.tsbBuy_Click);
            this.tsbBuy.MouseHover += new System.EventHandler(this.tsbBuy_MouseHover);
            // 
            // tsbSell
            // 
            resources.ApplyResources(this.tsbSell, "tsbSell");
            this.tsbSell.Name = "tsbSell";
            this.tsbSell.Click += new System.EventHandler(this.tsbSell_Click);
            this.tsbSell.MouseHover += new System.EventHandler(this.tsbSell_MouseHover);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            // 
            // tsbMktbyPrice
            // 
            resources.ApplyResources(this.tsbMktbyPrice, "tsbMktbyPrice");
            this.tsbMktbyPrice.Name = "tsbMktbyPrice";
            this.tsbMktbyPrice.Click += new System.EventHandler(this.tsbMktbyPrice_Click);
            this.tsbMktbyPrice.MouseHover += new System.EventHandler(this.tsbMktbyPrice_MouseHover);
            // 
            // tsbAddSecurity
            // 
            resources.ApplyResources(this.tsbAddSecurity, "tsbAddSecurity");
            this.tsbAddSecurity.Name = "tsbAddSecurity";
            this.tsbAddSecurity.Click += new System.EventHandler(this.tsbAddSecurity_Click);
            this.tsbAddSecurity.MouseHover += new System.EventHandler(this.tsbAddSecurity_MouseHover);
            // 
            // tsbMktWatch
            // 
            resources.ApplyResources(this.tsbMktWatch, "tsbMktWatch");
            this.tsbMktWatch.Name = "tsbMktWatch";
            this.tsbMktWatch.Click += new System.EventHandler(this.tsbMktWatch_Click);
            this.tsbMktWatch.MouseHover += new System.EventHandler(this.tsbMktWatch_MouseHover);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // tsbPendingOrders
            // 
            resources.ApplyResources(this.tsbPendingOrders, "tsbPendingOrders");
            this.tsbPendingOrders.Name = "tsbPendingOrders";
            this.tsbPendingOrders.Click += new System.EventHandler(this.tsbPendingOrders_Click);
            // 
            // tsbActivityLog
            // 
            resources.ApplyResources(this.tsbActivityLog, "tsbActivityLog");
            this.tsbActivityLog.Name = "tsbActivityLog";
            this.tsbActivityLog.Click += new System.EventHandler(this.tsbActivityLog_Click);
            // 
            // tsbPreviousTrades
            // 
            resources.ApplyResources(this.tsbPreviousTrades, "tsbPreviousTrades");
            this.tsbPreviousTrades.Name = "tsbPreviousTrades";
            this.tsbPreviousTrades.Click += new System.EventHandler(this.tsbPreviousTrades_Click);
            // 
            // tsbNetPosition
            // 
            resources.ApplyResources(this.tsbNetPosition, "tsbNetPosition");
            this.tsbNetPosition.Name = "tsbNetPosition";
            this.tsbNetPosition.Click += new System.EventHandler(this.tsbNetPosition_Click);
            // 
            // tsbOpenPosition
            // 
            resources.ApplyResources(this.tsbOpenPosition, "tsbOpenPosition");
            this.tsbOpenPosition.Name = "tsbOpenPosition";
            this.tsbOpenPosition.Click += new System.EventHandler(this.tsbOpenPosition_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // tsbSecList
            // 
            resources.ApplyResources(this.tsbSecList, "tsbSecList");
            this.tsbSecList.Name = "tsbSecList";
            this.tsbSecList.Click += new System.EventHandler(this.tsbSecList_Click);
            // 
            // tsbResearchCalls
            // 
            resources.ApplyResources(this.tsbResearchCalls, "tsbResearchCalls");
            this.tsbResearchCalls.Name = "tsbResearchCalls";
            this.tsbResearchCalls.Click += new System.EventHandler(this.tsbResearchCalls_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // tsbPreferences
            // 
            resources.ApplyResources(this.tsbPreferences, "tsbPreferences");
            this.tsbPreferences.Name = "tsbPreferences";
            this.tsbPreferences.Click += new System.EventHandler(this.tsbPreferences_Click);
            // 
            // tsbExit
            // 
            resources.ApplyResources(this.tsbExit, "tsbExit");
            this.tsbExit.Name = "tsbExit";
            this.tsbExit.Click += new System.EventHandler(this.tsbExit_Click);
            this.tsbExit.MouseHover += new System.EventHandler(this.tsbExit_MouseHover);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // tsbSysLock
            // 
            resources.ApplyResources(this.tsbSysLock, "tsbSysLock");
            this.tsbSysLock.Name = "tsbSysLock";
            this.tsbSysLock.Click += new System.EventHandler(this.tsbSysLock_Click);
            // 
            // toolStripLabel1
            // 
            resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
            this.toolStripLabel1.Name = "toolStripLabel1";
            // 
            // tsIndex
            // 
            resources.ApplyResources(this.tsIndex, "tsIndex");
            this.tsIndex.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsIndex.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsIndex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscbInquiry,
            this.tslIndex,
            this.tsbIndicator,
            this.tscbInquiry1,
            this.tslIndex1,
            this.tsbIndicator1,
            this.tscbInquiry2,
            this.tslIndex2,
            this.tsbIndicator2,
            this.tslConnectionStatus,
            this.tslIsConnected,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3});
            this.tsIndex.Name = "tsIndex";
            // 
            // tscbInquiry
            // 
            this.tscbInquiry.BackColor = System.Drawing.Color.Black;
            this.tscbInquiry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.tscbInquiry, "tscbInquiry");
            this.tscbInquiry.ForeColor = System.Drawing.SystemColors.Window;
            this.tscbInquiry.Name = "tscbInquiry";
            this.tscbInquiry.SelectedIndexChanged += new System.EventHandler(this.tscbInquiry_SelectedIndexChanged);
            // 
            // tslIndex
            // 
            this.tslIndex.BackColor = System.Drawing.Color.White;
            this.tslIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tslIndex, "tslIndex");
            this.tslIndex.ForeColor = System.Drawing.Color.White;
            this.tslIndex.Name = "tslIndex";
            this.tslIndex.ReadOnly = true;
            this.tslIndex.ShortcutsEnabled = false;
            // 
            // tsbIndicator
            // 
            this.tsbIndicator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbIndicator, "tsbIndicator");
            this.tsbIndicator.Name = "tsbIndicator";
            // 
            // tscbInquiry1
            // 
            this.tscbInquiry1.BackColor = System.Drawing.Color.Black;
            this.tscbInquiry1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.tscbInquiry1, "tscbInquiry1");
            this.tscbInquiry1.ForeColor = System.Drawing.SystemColors.Window;
            this.tscbInquiry1.Name = "tscbInquiry1";
            this.tscbInquiry1.SelectedIndexChanged += new System.EventHandler(this.tscbInquiry1_SelectedIndexChanged);
            // 
            // tslIndex1
            // 
            this.tslIndex1.BackColor = System.Drawing.Color.White;
            this.tslIndex1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tslIndex1, "tslIndex1");
            this.tslIndex1.ForeColor = System.Drawing.Color.White;
            this.tslIndex1.Name = "tslIndex1";
            this.tslIndex1.ReadOnly = true;
            this.tslIndex1.ShortcutsEnabled = false;
            // 
            // tsbIndicator1
            // 
            this.tsbIndicator1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsbIndicator1, "tsbIndicator1");
            this.tsbIndicator1.Name = "tsbIndicator1";
            // 
            // tscbInquiry2
            // 
            this.tscbInquiry2.BackColor = System.Drawing.Color.Black;
            this.tscbInquiry2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tscbInquiry2.DropDownWidth = 115;
            this.tscbInquiry2.ForeColor = System.Drawing.Color.White;
            this.tscbInquiry2.Name = "tscbInquiry2";
            resources.ApplyResources(this.tscbInquiry2, "tscbInquiry2");
            this.tscbInquiry2.SelectedIndexChanged += new System.EventHandler(this.tscbInquiry2_SelectedIndexChanged);
            // 
            // tslIndex2
            // 
            this.tslIndex2.BackColor = System.Drawing.Color.White;
            this.tslIndex2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.tslIndex2, "tslIndex2");
            this.tslIndex2.ForeColor = System.Drawing.Color.White;
            this.tslIndex2.Name = "tslIndex2";
            this.tslIndex2.ReadOnly = true;
            this.tslIndex2.ShortcutsEnabled = false;
            // 
            // tsbIndicator2
            // 
            this.tsbIndicator2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbIndicator2.Name = "tsbIndicator2";
            resources.ApplyResources(this.tsbIndicator2, "tsbIndicator2");
            // 
            // tslConnectionStatus
            // 
            resources.ApplyResources(this.tslConnectionStatus, "tslConnectionStatus");
            this.tslConnectionStatus.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.tslConnectionStatus.Name = "tslConnectionStatus";
            // 
            // tslIsConnected
            // 
            this.tslIsConnected.BackColor = System.Drawing.Color.DarkSlateGray;
            resources.ApplyResources(this.tslIsConnected, "tslIsConnected");
            this.tslIsConnected.Name = "tslIsConnected";
            this.tslIsConnected.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Name = "toolStripButton1";
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Name = "toolStripButton2";
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Name = "toolStripButton3";
            resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
            // 
            // picNewOIIndicator
            // 
            this.picNewOIIndicator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(139)))), ((int)(((byte)(199)))), ((int)(((byte)(248)))));
            this.picNewOIIndicator.ContextMenuStrip = this.cmsMenuStrip;
            resources.ApplyResources(this.picNewOIIndicator, "picNewOIIndicator");
            this.picNewOIIndicator.Name = "picNewOIIndicator";
            this.picNewOIIndicator.TabStop = false;
            this.picNewOIIndicator.Click += new System.EventHandler(this.picNewOIIndicator_Click);
            this.picNewOIIndicator.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picNewOIIndicator_MouseDown);
            // 
            // cmsMenuStrip
            // 
            resources.ApplyResources(this.cmsMenuStrip, "cmsMenuStrip");
            this.cmsMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStartSoundAlert,
            this.mnuStopSoundAlert});
            this.cmsMenuStrip.Name = "cmsMenuStrip";
            // 
            // mnuStartSoundAlert
            // 
            this.mnuStartSoundAlert.Name = "mnuStartSoundAlert";
            resources.ApplyResources(this.mnuStartSoundAlert, "mnuStartSoundAlert");
            this.mnuStartSoundAlert.Click += new System.EventHandler(this.mnuStartSoundAlert_Click);
            // 
            // mnuStopSoundAlert
            // 
            this.mnuStopSoundAlert.Name = "mnuStopSoundAlert";
            resources.ApplyResources(this.mnuStopSoundAlert, "mnuStopSoundAlert");
            this.mnuStopSoundAlert.Click += new System.EventHandler(this.mnuStopSoundAlert_Click);
            // 
            // gbExchange
            // 
            this.gbExchange.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(240)))), ((int)(((byte)(253)))));
            resources.ApplyResources(this.gbExchange, "gbExchange");
            this.gbExchange.Controls.Add(this.lblDMA);
            this.gbExchange.Controls.Add(this.lblfix);
            this.gbExchange.Controls.Add(this.lblbsedrv);
            this.gbExchange.Controls.Add(this.lblbseeq);
            this.gbExchange.Controls.Add(this.lblnsedrv);
            this.gbExchange.Controls.Add(this.lblnseeq);
            this.gbExchange.Name = "gbExchange";
            this.gbExchange.TabStop = false;
            // 
            // lblDMA
            // 
            this.lblDMA.BackColor = System.Drawing.Color.Black;
            this.lblDMA.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lblDMA, "lblDMA");
            this.lblDMA.Name = "lblDMA";
            // 
            // lblfix
            // 
            this.lblfix.BackColor = System.Drawing.Color.Black;
            this.lblfix.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lblfix, "lblfix");
            this.lblfix.Name = "lblfix";
            // 
            // lblbsedrv
            // 
            this.lblbsedrv.BackColor = System.Drawing.Color.Black;
            this.lblbsedrv.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lblbsedrv, "lblbsedrv");
            this.lblbsedrv.Name = "lblbsedrv";
            // 
            // lblbseeq
            // 
            this.lblbseeq.BackColor = System.Drawing.Color.Black;
            this.lblbseeq.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lblbseeq, "lblbseeq");
            this.lblbseeq.Name = "lblbseeq";
            // 
            // lblnsedrv
            // 
            this.lblnsedrv.BackColor = System.Drawing.Color.Black;
            this.lblnsedrv.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lblnsedrv, "lblnsedrv");
            this.lblnsedrv.Name = "lblnsedrv";
            // 
            // lblnseeq
            // 
            this.lblnseeq.BackColor = System.Drawing.Color.Black;
            this.lblnseeq.ForeColor = System.Drawing.Color.Red;
            resources.ApplyResources(this.lblnseeq, "lblnseeq");
            this.lblnseeq.Name = "lblnseeq";
            // 
            // tmr_ReConnect_UpdateOrdersTrades
            // 
            this.tmr_ReConnect_UpdateOrdersTrades.Tick += new System.EventHandler(this.tmr_ReConnect_UpdateOrdersTrades_Tick);
            // 
            // tslblMessage
            // 
            this.tslblMessage.BackColor = System.Drawing.Color.Transparent;
            this.tslblMessage.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            resources.ApplyResources(this.tslblMessage, "tslblMessage");
            this.tslblMessage.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.tslblMessage.Name = "tslblMessage";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblMessage,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel2,
            this.tsslObdavioBancs});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.toolStripStatusLabel3, "toolStripStatusLabel3");
            this.toolStripStatusLabel3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.BackColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel2.ForeColor = System.Drawing.Color.Transparent;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            resources.ApplyResources(this.toolStripStatusLabel2, "toolStripStatusLabel2");
            // 
            // tsslObdavioBancs
            // 
            resources.ApplyResources(this.tsslObdavioBancs, "tsslObdavioBancs");
            this.tsslObdavioBancs.BackColor = System.Drawing.Color.Transparent;
            this.tsslObdavioBancs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsslObdavioBancs.Name = "tsslObdavioBancs";
            // 
            // tmrBenchMarking
            // 
            this.tmrBenchMarking.Interval = 1000;
            // 
            // tmrSoundBeep
            // 
            this.tmrSoundBeep.Interval = 200;
            this.tmrSoundBeep.Tick += new System.EventHandler(this.tmrSoundBeep_Tick);
            // 
            // mnuSimultaneousAcrossExch
            // 
            this.mnuSimultaneousAcrossExch.Name = "mnuSimultaneousAcrossExch";
            resources.ApplyResources(this.mnuSimultaneousAcrossExch, "mnuSimultaneousAcrossExch");
            this.mnuSimultaneousAcrossExch.Click += new System.EventHandler(this.mnuSimultaneousAcrossExch_Click);
            // 
            // mnuSimultaneousSameExch
            // 
            this.mnuSimultaneousSameExch.Name = "mnuSimultaneousSameExch";
            resources.ApplyResources(this.mnuSimultaneousSameExch, "mnuSimultaneousSameExch");
            this.mnuSimultaneousSameExch.Click += new System.EventHandler(this.mnuSimultaneousSameExch_Click);
            // 
            // bwFtpWorker
            // 
            this.bwFtpWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwFtpWorker_DoWork);
            this.bwFtpWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwFtpWorker_RunWorkerCompleted);
            // 
            // bwMFFtp
            // 
            this.bwMFFtp.WorkerReportsProgress = true;
            this.bwMFFtp.WorkerSupportsCancellation = true;
            this.bwMFFtp.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwMFFtp_DoWork);
            this.bwMFFtp.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bwMFFtp_ProgressChanged);
            // 
            // bwResearchCalls
            // 
            this.bwResearchCalls.WorkerSupportsCancellation = true;
            this.bwResearchCalls.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwResearchCalls_DoWork);
            this.bwResearchCalls.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwResearchCalls_RunWorkerCompleted);
            // 
            // bwResearchCallFileDownload
            // 
            this.bwResearchCallFileDownload.WorkerSupportsCancellation = true;
            this.bwResearchCallFileDownload.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bwResearchCallFileDownload_DoWork);
            this.bwResearchCallFileDownload.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bwResearchCallFileDownload_RunWorkerCompleted);
            // 
            // frmMDI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.Controls.Add(this.tsIndex);
            this.Controls.Add(this.picNewOIIndicator);
            this.Controls.Add(this.tsLogOn);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.gbExchange);
            this.Controls.Add(this.mnuMainMenu);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.mnuMainMenu;
            this.Name = "frmMDI";
            this.Activated += new System.EventHandler(this.frmMDI_Activated);
            this.Deactivate += new System.EventHandler(this.frmMDI_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMDI_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMDI_FormClosed);
            this.Load += new System.EventHandler(this.frmMDI_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMDI_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMDI_KeyUp_1);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMDI_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmMDI_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmMDI_MouseUp);
            this.Resize += new System.EventHandler(this.frmMDI_Resize);
            this.mnuMainMenu.ResumeLayout(false);
            this.mnuMainMenu.PerformLayout();
            this.tsLogOn.ResumeLayout(false);
            this.tsLogOn.PerformLayout();
            this.tsIndex.ResumeLayout(false);
            this.tsIndex.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNewOIIndicator)).EndInit();
            this.cmsMenuStrip.ResumeLayout(false);
            this.gbExchange.ResumeLayout(false);
            this.gbExchange.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
