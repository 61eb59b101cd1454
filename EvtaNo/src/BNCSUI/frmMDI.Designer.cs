using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using EvtaNo.BNCSUI;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
	public partial class frmMDI : System.Windows.Forms.Form
	{
	    public List<MS_LTP_PFOLIO_RESP> arrPort = new List<MS_LTP_PFOLIO_RESP>();
	    private List<TRADE_ALLOCATION_UPD_RESP> lstTradeAlloc = new List<TRADE_ALLOCATION_UPD_RESP>();
    
		string _zero = "0";
        string gbIndexCombo = string.Empty;
        public string refreshQuerySegment = string.Empty; public string refreshQueryBook = string.Empty; public string refreshQueryClientId = string.Empty;
        public string refreshQueryExch = string.Empty;
        public string refreshQueryOnOffMktStatus = string.Empty;
        public string refreshQueryProduct = string.Empty;
        public string refreshQueryOrdstatus = string.Empty;
        public string refreshQueryExchseg = string.Empty;
        public string clientQueryInstrument = string.Empty; public string clientQueryClientType = string.Empty; public string clientQuerySymbol = string.Empty;
        public string clientQueryExpiryDate = string.Empty; public string clientSpreadType = string.Empty; public string clientProCli = string.Empty;
        public string clientQueryOption = string.Empty;
        public string clientQueryBookId = string.Empty;
        public string clientQueryRefId = string.Empty;
        public string clientQueryStrkPrc = string.Empty;
        public string clientQueryExpiryDate2 = string.Empty;
        public string refreshSegment = string.Empty;
        public string refreshBook = string.Empty;
        public string refreshClientId = string.Empty;
        public string refreshExch = string.Empty;
        public string refreshOnOffMktStatus = string.Empty;
        public string refreshProduct = string.Empty;
        public string refreshOrdstatus = string.Empty;
        public string refreshExchseg = string.Empty;
        public string QueryInstrument = string.Empty;
        public string QueryClientType = string.Empty;
        public string QuerySymbol = string.Empty;
        public string QueryExpiryDate = string.Empty;
        public string QueryOption = string.Empty;
        public string QueryBookId = string.Empty;
        public string QueryRefId = string.Empty;
        public string QueryStrkPrc = string.Empty;
        public string ClientId = string.Empty;
        Dictionary<int, string> mdctReqCollection = new Dictionary<int, string>();
        public Dictionary<string, string> dictLtpValues = new Dictionary<string, string>();
        public List<frmMarketWatch> OpenMarketWatchLilst = new List<frmMarketWatch>();
        
        //Setting Values in Trade Book Grid
        string lsClient = string.Empty;
        object mstrFilename = string.Empty; object mstrLocFileName = string.Empty; string lsClientname = string.Empty;
        string lsSecurityId = string.Empty; string lsSymbol = string.Empty; string lsInstrument = string.Empty;
        string lsExpdate = string.Empty; string lsStrikePrice = string.Empty; string lsOptType = string.Empty;
        string lsVWAPType = string.Empty; string lsProduct = string.Empty; string lsclienttype = string.Empty;
        string lstempALL = string.Empty; string lsTrailDesc = string.Empty; string lsTrailBookProfitPrice = string.Empty;
        string lsTrlAtMktPrice = string.Empty; string lsClientOrderBasketNo = string.Empty;

        int td_Price = 1; int td_Strikeprice = 2; int td_Qty = 3; int td_Exchange = 4; int td_BookType = 5; int td_ClientId = 6; int td_OrdTrdDateTime = 7;
        int td_Instrument = 8; int td_SymbolSecID = 9; int td_ExpiryDate = 10; int td_OrdType = 11; int td_BuySellInd = 12; int td_Status = 13;
        int td_Clientname = 15; int td_Product = 16; int td_clienttype = 17;

        // For Order Log
        int olog_Price = 1; int olog_Strikeprice = 2; int olog_Qty = 3; int olog_Exchange = 4; int olog_BookType = 5; int olog_ClientId = 6;
        int olog_OrdTrdDateTime = 7; int olog_Instrument = 8; int olog_SymbolSecID = 9; int olog_ExpiryDate = 10; int olog_OrdType = 11; int olog_BuySellInd = 12;
        int olog_Status = 13; int olog_Clientname = 15; int olog_Product = 16; int olog_clienttype = 17; int olog_TrailDesc = 18; int olog_TrailBookProfitPrice = 19;
        int olog_TrlAtMktPrice = 20; int olog_ClientOrderBasketNo = 21;

        //Setting Values in DNP Grid
        int DNP_EntityId = 1; int DNP_BookType = 2; int DNP_Instrument = 3; int DNP_SymbolSecID = 4; int DNP_ExpiryDate = 5; int DNP_Strikeprice = 7;
        int DNP_OptType = 6; int DNP_TotBuy = 8; int DNP_TotBuyVal = 9; int DNP_BuyAvg = 10; int DNP_TotSell = 11;
        int DNP_TotSellVal = 12; int DNP_SellAvg = 13; int DNP_NetQty = 14; int DNP_NetVal = 15; int DNP_NetAvg = 16; int DNP_GrossQty = 17;
        int DNP_GrossVal = 18; int DNP_ClientName = 22; int DNP_Product = 23;
    
        int ldDecTwo = 2; //for 2 Decimal Places
        int ldDecFour = 4;

        private List<INT_VWAP_OIB_DLOAD_DATA_RESP> mlstVWAPOIB = new List<INT_VWAP_OIB_DLOAD_DATA_RESP>();
        private List<SUB_TRADE_ALLOCATION_REQ> mlstTrdAllocResp = new List<SUB_TRADE_ALLOCATION_REQ>();
        private List<INT_SYS_MSG_UPD_RESP> mlstSysMsgUpdResp = new List<INT_SYS_MSG_UPD_RESP>();
        private List<INT_ORDERS_UPD_RESP> mlstDrvOrd = new List<INT_ORDERS_UPD_RESP>();
        private List<INT_ORDERS_UPD_RESP_OLD> mlstDrvOrdOld = new List<INT_ORDERS_UPD_RESP_OLD>();
        private List<INT_UPDATE_COMMON_RESP> mlstSysMsgs = new List<INT_UPDATE_COMMON_RESP>();
        private List<INT_DOWNLOAD_COMMON_RESP_HDR> mlstGrabOI = new List<INT_DOWNLOAD_COMMON_RESP_HDR>();
        private List<INT_EXERCISE_UPD_RESP> mlstDrvExcs = new List<INT_EXERCISE_UPD_RESP>();

        private List<INT_EQU_ORDERS_UPD_RESP> mlstEqOrd = new List<INT_EQU_ORDERS_UPD_RESP>();
        private List<INT_EQU_ORDERS_UPD_RESP_OLD> mlstEqOrdOld = new List<INT_EQU_ORDERS_UPD_RESP_OLD>();

        private List<INT_OMS_ALGO_OIB_DLOAD_DATA_RESP> mlstAlgoOIB = new List<INT_OMS_ALGO_OIB_DLOAD_DATA_RESP>();
        private List<INT_ALGO_DLOAD_DATA_RESP_MULTI> mlstAlgoOIBMulti = new List<INT_ALGO_DLOAD_DATA_RESP_MULTI>();

        private List<INT_OMS_OIB_DLOAD_DATA_RESP> mlstOIB = new List<INT_OMS_OIB_DLOAD_DATA_RESP>();
        private List<INT_OMS_OIB_DLOAD_DATA_RESP> mlstOIBJn = new List<INT_OMS_OIB_DLOAD_DATA_RESP>();

        public List<INT_MLB_VIEW_RESP> mlstMlbViewResp = new List<INT_MLB_VIEW_RESP>();
        private List<INT_NET_POSITIONS_RESP> mlstNetPos = new List<INT_NET_POSITIONS_RESP>();

        private List<INT_BOB_DOWNLOAD_RESP> mlstEqBskOrd = new List<INT_BOB_DOWNLOAD_RESP>();
        private List<INT_BOB_DOWNLOAD_RESP> mlstDrvBskOrd = new List<INT_BOB_DOWNLOAD_RESP>();
        private List<INT_BASK_MASTER_DOWNLOAD_RESP> mlstEqBskMst = new List<INT_BASK_MASTER_DOWNLOAD_RESP>();
        private List<INT_BASK_MASTER_DOWNLOAD_RESP> mlstDrvBskMst = new List<INT_BASK_MASTER_DOWNLOAD_RESP>();
        private List<INT_BASK_DETAILS_DOWNLOAD_RESP> mlstEqBskDtls = new List<INT_BASK_DETAILS_DOWNLOAD_RESP>();
        private List<INT_BASK_DETAILS_DOWNLOAD_RESP> mlstDrvBskDtls = new List<INT_BASK_DETAILS_DOWNLOAD_RESP>();

        public List<INT_MARGIN_UTILIZATION_RESP_SUB> mlstUtilizationRespData = new List<INT_MARGIN_UTILIZATION_RESP_SUB>();

        public List<INT_FILE_WISE_ORDERS_UPD_RESP> mlstFileEqOrd = new List<INT_FILE_WISE_ORDERS_UPD_RESP>();
        public List<INT_FILE_WISE_ORDERS_UPD_RESP> mlstFileDrvOrd = new List<INT_FILE_WISE_ORDERS_UPD_RESP>();
        public List<INT_FILE_WISE_ORDERS_UPD_RESP> mlstFileCdxOrd = new List<INT_FILE_WISE_ORDERS_UPD_RESP>();
        public List<INT_FILE_WISE_ORDERS_UPD_RESP> mlstFileCmdOrd = new List<INT_FILE_WISE_ORDERS_UPD_RESP>();

        private List<INT_ORD_MOD_CAN_QRY_RESP> mlstModCanRespData = new List<INT_ORD_MOD_CAN_QRY_RESP>();
        private List<INT_TRADES_MOD_CAN_QRY_RESP> mlstTrdRespData = new List<INT_TRADES_MOD_CAN_QRY_RESP>();
        private List<INT_ORD_MOD_CAN_QRY_RESP_OLD> mlstModCanRespDataOld = new List<INT_ORD_MOD_CAN_QRY_RESP_OLD>();
        private List<INT_TRADES_MOD_CAN_QRY_RESP_OLD> mlstTrdRespDataOld = new List<INT_TRADES_MOD_CAN_QRY_RESP_OLD>();
        private List<INT_NETPOS_QRY_RESP> mlstNetPosRespData = new List<INT_NETPOS_QRY_RESP>();

        private List<INT_ORD_MOD_CAN_QRY_RESP> mlstActivityLogData = new List<INT_ORD_MOD_CAN_QRY_RESP>();
        private List<INT_ORD_MOD_CAN_QRY_RESP_OLD> mlstActivityLogDataOld = new List<INT_ORD_MOD_CAN_QRY_RESP_OLD>();
        private List<INT_GTDT_ORD_BOOK_RESP> mlstGTDRespData = new List<INT_GTDT_ORD_BOOK_RESP>();

        public DownladStatus mblnTrdAllocDnload = DownladStatus.DONE;



        private List<string> tokenDctForSubscription = new List<string>();

        public frmMDI()
        {
            InitializeComponent();
            InitializeResources();
        }

        private object mobjDnLock = new object();

        private List<INT_OWS_CLIENT_BANK_DETAILS_RESP> mlstArrOWSCliBankdl = new List<INT_OWS_CLIENT_BANK_DETAILS_RESP>();
        private List<INT_OWS_CLIENT_UPI_DETAILS_RESP> mlstArrOWSCliUpidl = new List<INT_OWS_CLIENT_UPI_DETAILS_RESP>();
        private List<INT_OWS_CLIENT_DP_DETAILS_RESP> mlstArrOWSCliDPdl = new List<INT_OWS_CLIENT_DP_DETAILS_RESP>();
        private List<string> mlstArrOWSMFHolderdl = new List<string>();
        private List<MFD_HOLDER_DETAILS_RESP> mlstArrOWSMFHolder = new List<MFD_HOLDER_DETAILS_RESP>();
        private List<INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP> mlstArrBrokeDetails = new List<INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP>();
    }
}
