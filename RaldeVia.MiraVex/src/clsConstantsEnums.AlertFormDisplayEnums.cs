/*
 * Declares types nested in the partial class clsConstantsEnums: a small status-and-message class,
 * a value-type bundle of six fields, and a long run of enums that hold only numbers. There are no
 * methods beyond one constructor, no shared state and no required call order, so the whole
 * contract lies in the numeric values. Most enums open with members numbered implicitly from 0 or
 * 1 and then add explicitly numbered names. Some of those names alias an earlier member by
 * referring to it, so two names can share one number. Names that differ only in case or spelling
 * usually carry different numbers, and any stored or transmitted value depends on these numbers
 * staying where they are.
 */
using System.Data.Sql;
using System.Data.OleDb;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Security.Cryptography;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Net.NetworkInformation;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.MiraVex;
using System.Runtime.Remoting.Channels;
using System.Net.Sockets;
using FarPoint.Win.Spread;
using RaldeVia.DrataVex.BcastLib;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Net.Mail;
using System.Reflection.Emit;


namespace RaldeVia.MiraVex
{
    public partial class clsConstantsEnums
    {
        
        /// <summary>
        /// Pairs a status value with a text message. Declaring the two-argument constructor removes
        /// the implicit parameterless one, so every instance is created with both values. The
        /// properties stay settable afterwards, and the constructor accepts a null or empty message
        /// without checking it.
        /// </summary>
        public class ApiProgressModel
        {
            public clsConstantsEnums.enumUpiStatus Status { get; set; }
            public string Message { get; set; }

            public ApiProgressModel(clsConstantsEnums.enumUpiStatus status, string message)
            {
                Status = status;
                Message = message;
            }
        }

        /// <summary>
        /// Members after the first take consecutive values, so Modify is 2 and Delete is 3; there
        /// is no zero member, so a default-initialised value matches none of them.
        /// </summary>
        public enum BulkOrderOperationType
        {
            /// <summary>
            /// BOS_OPERATION_INSERT
            /// </summary>
            OperationInsert = 1,
            /// <summary>
            /// BOS_OPERATION_MODIFY
            /// </summary>
            OperationModify,
            /// <summary>
            /// BOS_OPERATION_DELETE
            /// </summary>
            OperationDelete,
            /// <summary>
            /// ADD refers forward to Bulkorderbook, which C# allows inside an enum, so ADD and
            /// Bulkorderbook are both 7 and compare equal. Because two names share that value,
            /// formatting 7 with ToString may give either name. No member has the value 4:
            /// OperationDelete is 3 and Add starts at 5, so casting 4 to this type gives a value
            /// that Enum.IsDefined rejects.
            /// </summary>
            ADD = Bulkorderbook,
            /// <summary>
            /// C# names are case-sensitive, so Add (5) and ADD (7) are different members. Add is
            /// also unrelated to OperationInsert (1), and a check against one never matches the
            /// other.
            /// </summary>
            Add = 5,
            AddOperation = 6,
            Bulkorderbook = 7,
            Edit = 8,
            Insert = 9,
            Modify = 10,
            SendingBulkOrder = 11,
        }
        #region Alert Enums
        /// <summary>
        /// Backed by a byte and numbered from 0 in declaration order (RPRICE is 0, PREVTTQTY is 4),
        /// so reordering or inserting members changes any stored or transmitted value.
        /// </summary>
        public enum AlertType : byte
        {
           
            RPRICE,
            PREVCLOPRICE,
            RQUANTITY,
            TOTTRDQTY,
            PREVTTQTY,
            /// <summary>
            /// ClosingPrice is set to 5, one past PREVTTQTY (4), so the explicit block continues
            /// the implicit run without a gap. Every value here stays far below the byte limit of
            /// 255.
            /// </summary>
            ClosingPrice = 5,
            /// <summary>
            /// LTP, LTQ, PTP, PTQ and TTQ are aliases. LTP equals RPRICE (0), LTQ equals RQUANTITY
            /// (2), PTP equals PREVCLOPRICE (1), PTQ equals PREVTTQTY (4) and TTQ equals TOTTRDQTY
            /// (3). They add no values of their own, which is why 6, 7, 12, 13 and 17 have no
            /// member.
            /// </summary>
            LTP = RPRICE,
            LTQ = RQUANTITY,
            LTrdedPrice = 8,
            LTrdedQty = 9,
            /// <summary>
            /// LastTradedPrice (10) and LTrdedPrice (8) are separate values from LTP (0), so a test
            /// for LTP matches neither spelled-out name. The quantity names LTrdedQty (9) and
            /// LastTradedQuantity (11) likewise differ from LTQ (2).
            /// </summary>
            LastTradedPrice = 10,
            LastTradedQuantity = 11,
            PTP = PREVCLOPRICE,
            PTQ = PREVTTQTY,
            PTTrdedQty = 14,
            PreviousClosingPrice = 15,
            PreviousClosingQuantity = 16,
            TTQ = TOTTRDQTY,
            TotalTradedQuantity = 18,
            TotalTrdedQty = 19,
        }
        /// <summary>
        /// Values run 0 to 14 in declaration order; inserting a member shifts every tag after it,
        /// so code that indexes columns by these values must change with it.
        /// </summary>
        public enum AlertHeaderTags
        {
            Instrument,
            Symbol,
            ExpiryDate,
            StrikePrice,
            OptionType,
            MarketType,
            Exchange,
            Reference,
            ReferenceValueReached,
            Increment,
            Decrement,
            Remarks,
            AlertType,
            ExchSecID,
            ID,
            /// <summary>
            /// The upper-case names continue at 15 and do not alias the first block. ALERT_TYPE is
            /// 15 while AlertType is 12, and EXCHANGE is 17 while Exchange is 6. A tag written in
            /// one spelling never equals the same-sounding tag in the other.
            /// </summary>
            ALERT_TYPE = 15,
            DECREMENT = 16,
            EXCHANGE = 17,
            EXPIRY_DATE = 18,
            ExchangeName = 19,
            ExchangeSecID = 20,
            INCREMENT = 21,
            INSTRUMENT_TYPE = 22,
            MARKET_TYPE = 23,
            OPTION_TYPE = 24,
            REFERENCE_PRICE = 25,
            REMARKS = 26,
            /// <summary>
            /// Three remark names and several reference names are all distinct numbers. Remarks is
            /// 11, REMARKS is 26 and Remark is 29. ReferenceValueReached is 8, ReferenceOccurred is
            /// 27, REFERENCE_PRICE is 25 and ReferencePrice is 28.
            /// </summary>
            ReferenceOccurred = 27,
            ReferencePrice = 28,
            Remark = 29,
            SEM_EXCH_SECURITY_ID = 30,
            STRIKE_PRICE = 31,
            SYMBOL_TYPE = 32,
            Security = 33,
        }
        /// <summary>
        /// Starts at 1, so SingleSecuritySelection is 1, ModifyAlert is 2 and SetAlert is 3; 0 is
        /// not a defined choice.
        /// </summary>
        public enum ChoiceMenuAlerts
        {
            SingleSecuritySelection = 1,
            ModifyAlert,
            SetAlert
        }
        #endregion
        #region FARPOINT ENUMS
        /// <summary>
        /// Values are set explicitly from 1 to 5, so reordering the members does not change their
        /// numbers.
        /// </summary>
        public enum EnumDateFormatType
        {
            ShowDate = 1,
            ShowTime = 2,
            ShowDateandTime = 3,
            ShowAll = 4,
            ShowDateDiff = 5
        }
        /// <summary>
        /// Shares its name with System.Windows.Forms.DateTimePickerFormat, which this file imports.
        /// Inside clsConstantsEnums a nested type is found before imported namespaces, so the plain
        /// name DateTimePickerFormat means this enum there. Reaching the Windows Forms type from
        /// inside the class needs its full name.
        /// </summary>
        public enum DateTimePickerFormat
        {
            /// <summary>
            /// Values run 1 to 16 with no zero member, so a default-initialised field holds 0,
            /// which matches none of them. The date names are four different values: DATE is 4,
            /// Date is 7, Dateformat is 8, and ddmmmyyyy is 1.
            /// </summary>
            ddmmmyyyy = 1,
            HHmmss = 2,
            Custom = 3,
            DATE = 4,
            DAY_MONTH_YEAR = 5,
            DDMMYYYYHHMM = 6,
            Date = 7,
            Dateformat = 8,
            FRIENDLY = 9,
            HTime = 10,
            HhMmSs = 11,
            LongTime = 12,
            Short = 13,
            ShortTime = 14,
            SimpleFormt = 15,
            Time = 16,
        }
        #endregion
        /// <summary>
        /// A value type, so assigning or passing it copies all six fields; a change made to a copy
        /// does not reach the original.
        /// </summary>
        public struct AutoRefreshParameters
        {
            /// <summary>
            /// A default or parameterless construction leaves all five string fields null and
            /// isTradesOrConfimation false. Code that reads an instance built that way has to
            /// handle null strings.
            /// </summary>
            public string Exch;
            public string SecurityId;
            public string Client;
            public string Segment;
            public bool isTradesOrConfimation;
            public string ProductType;

        }






        #region Enums
        /// <summary>
        /// ENUM_ACTIVE_FORM
        /// </summary>
        public enum EnumActiveFom
        {
            /// <summary>
            /// Numbered 0 to 3. The form names here do not match EnumForms numerically:
            /// frmMarketWatch is 0 here and 3 there, frmBlotter is 1 here and 36 there. Casting one
            /// enum to the other through its number therefore lands on a different name.
            /// </summary>
            frmMarketWatch,
            frmBlotter,
            frmAlgoOrderParentBlotter,
            /// <summary>
            /// MARKETWATCH (3) is not an alias of frmMarketWatch (0), so the two spellings compare
            /// unequal.
            /// </summary>
            MARKETWATCH = 3,
        }
        /// <summary>
        /// ConnectionStatus
        /// </summary>
        public enum ConnectionStatus
        {
            /// <summary>
            /// noConnetion is 0 and is therefore the value of an unset field. The upper-case names
            /// at 3 to 5 are separate values, so ACTIVECONNECTRION does not equal activeConnection
            /// (1), DISABLED does not equal disabled (2), and NOCONNECTION does not equal
            /// noConnetion.
            /// </summary>
            noConnetion,
            activeConnection,
            disabled,
            ACTIVECONNECTRION = 3,
            DISABLED = 4,
            NOCONNECTION = 5,
        }
        /// <summary>
        /// BCAST_MODE
        /// </summary>
        public enum EnumBCastMode
        {
            /// <summary>
            /// Starts at 1 with no zero member, so a default-initialised field matches no defined
            /// mode. Public is 1, Selective is 2 and Internal is 3, and ACE continues the run at 4.
            /// </summary>
            Public = 1,
            Selective,
            Internal,
        
            ACE = 4,
            Auto = 5,
            B = 6,
            BCAST = 7,
            BCAST_1510 = 8,
            BCAST_RR = 9,
            BCAST_STREAMER = 10,
            BCastOnly = 11,
            BLAZES = 12,
            BOTH = 13,
            BROADCAST = 14,
            BROADCASTWITHSTREAM = 15,
            BYGROUP = 16,
            Both = 17,
            BothBCastAndStreamer = 18,
            BothBcastSelectiveBCast = 19,
            BroadCast = 20,
            BroadCastWorker = 21,
            BroadcastOnly = 22,
            Closing = 23,
            Combination = 24,
            DEFAULT = 25,
            DIRECT = 26,
            DIRECTBCAST = 27,
            DIRECTSTREAM = 28,
            DllCall = 29,
            E3 = 30,
            E5 = 31,
            /// <summary>
            /// ENUM_PUBLIC and ENUM_SELECTIVE alias Public (1) and Selective (2), but ENUM_INTERNAL
            /// is its own value, 32, and does not equal Internal (3). The two aliases take the
            /// slots that would have been 33 and 34, which is why those numbers have no member.
            /// </summary>
            ENUM_INTERNAL = 32,
            ENUM_PUBLIC = Public,
            ENUM_SELECTIVE = Selective,
            EODAfterMktIndicator = 35,
            Encryption = 36,
            GATEWAY = 37,
            HYBRID = 38,
            HttpMartixNChennai = 39,
            INSTRUMENTTYPE = 40,
            INTERNAL = 41,
            Integrated = 42,
            MBC = 43,
            MBP = 44,
            MBP_MO = 45,
            MCAST = 46,
            MULTICAST = 47,
            MartixMonitor = 48,
            Matrix = 49,
            MaxTokenByteArrayBcast = 50,
            MemoryMapped = 51,
            /// <summary>
            /// Multicast aliases MULTICAST (47), so 52 has no member. MCAST (46) and UdpMulticast
            /// (92) are still separate values.
            /// </summary>
            Multicast = MULTICAST,
            NC_Bcast = 53,
            OEBCAST = 54,
            OEBCAST_MW = 55,
            ORS = 56,
            ORSMultiCast = 57,
            ORSTcp = 58,
            OnlyStreamer = 59,
            PROXY_STREAMER_BCAST = 60,
            /// <summary>
            /// PUBLIC and SELECTIVE alias Public and Selective, so 61 and 63 are skipped, while
            /// INTERNAL (41) is separate from Internal. A switch cannot list both Public and PUBLIC
            /// as case labels, because two labels with the same constant do not compile.
            /// </summary>
            PUBLIC = Public,
            S = 62,
            SELECTIVE = Selective,
            SERVER = 64,
            SINGLECAST = 65,
            STREAM = 66,
            STREAMER = 67,
            SelBCast = 68,
            Selctive = 69,
            SendTCP = 70,
            SharedMemory = 71,
            Socket = 72,
            StandAlone = 73,
            StandAloneIntegrated = 74,
            Streamer = 75,
            StreamerBCast = 76,
            StreamerMBP = 77,
            StreamerOnly = 78,
            Streaming = 79,
            T = 80,
            TBLBASED = 81,
            TCP = 82,
            TCPMode = 83,
            TCPONLY = 84,
            TCPSELECTIVE = 85,
            TCP_SINGLETCP = 86,
            TCP_TCP = 87,
            TCP_UDP = 88,
            TWOWAY = 89,
            UDP = 90,
            UDPMaxTokenByteArrayBcast = 91,
            UdpMulticast = 92,
            VSAT = 93,
            WebSocket_Fast = 94,
            WinSocket = 95,
            eFulfillmentFromGenericAPI = 96,
            eFulfillmentFromStreamer = 97,
            eFulfillmentFromTBCast = 98,
        }
        /// <summary>
        /// ENUM_INSTALLMODE
        /// </summary>
        public enum EnumInstallMode
        {
            /// <summary>
            /// setup is 0, so an unset field means setup.
            /// </summary>
            setup,
            replace,
        }
        /// <summary>
        /// ENUM_GET
        /// </summary>
        public enum EnumGet
        {
            /// <summary>
            /// BySecurityID is given 7, which is the number the implicit run would have reached
            /// after ByNIN (6), so values run 1 to 10 without a gap.
            /// </summary>
            ByName = 1,
            ByID,
            ByClientId, 
            ByBankAccount, 
            ByExchClientid,
            ByNIN,
            BySecurityID = 7,
            BySecurityName = 8,
            PORTFOLIO = 9,
            Symbol = 10,
        }
        /// <summary>
        /// ENUM_GLOBALDATATABLE
        /// </summary>
        public enum EnumGlobalDataTable
        {
            /// <summary>
            /// The implicit block runs from AttributeMaster (0) to CmdCustodian (13), and Dealer
            /// continues at 14. Similar names in the two blocks differ: Dealer is 14 against
            /// DealerMaster at 7, Security is 20 against SecurityMaster at 2, and INSTRUMENT is 16
            /// against InstrumentMaster at 8.
            /// </summary>
            AttributeMaster,
            StockExchMaster,
            SecurityMaster,
            SEMMaster,
            ClientList,
            DrvCustodian,
            EqCustodian,
            DealerMaster,
            InstrumentMaster,
            EquityBookTypeMaster,
            RemoteClientList,
			CdxCustodian,
            McxBookTypeMaster,
            CmdCustodian,
            Dealer = 14,
            Exch = 15,
            INSTRUMENT = 16,
            MasterScripBhavDataTable = 17,
            SECURITY_EXCH_MAP = 18,
            SEMINFOMASTER = 19,
            Security = 20,
            dtExchSymblMst = 21,
            dtSecurityList = 22,
        }
        /// <summary>
        /// ENUM_GET_CLIENT_ID
        /// </summary>
        public enum EnumGetClientID
        {
            /// <summary>
            /// No member has 4 or 5, because UNITHOLDING_QUERY_FORM jumps to 6. FATCA (19) and
            /// FATCA_FORM (12) are different values.
            /// </summary>
            ORDER_ENTRY_FORM = 1,
            MFD_ORDER_ENTRY_FORM = 2,
            SIP_SWP_ORDER_ENTRY_FORM = 3,
            UNITHOLDING_QUERY_FORM = 6,
            ORDER_QUERY_FORM = 7,
            SIPSWP_QUERY_FORM = 8,
            DIVIDEND_QUERY_FORM = 9,
            CASHFLOW_QUERY_FORM = 10,
            MFE_SIP_SWP_ORDER_ENTRY_FORM = 11,
            FATCA_FORM = 12,
            SWITCH_QUERY_FORM = 13,
            STP_QUERY_FORM = 14,
            CLAIMREJECTCLIENTID = 15,
            CLIENT_GETCLIENT_TRANSACTION = 16,
            ClientListMFOrderEntry = 17,
            DividendBook = 18,
            FATCA = 19,
            FrmOrderEntryMF = 20,
            Index8MFOpenSIPSWP = 21,
            MFOrderEntry = 22,
            MFSWITCHORDERQUERY = 23,
            MF_QUERYFORUNITHOLDING = 24,
            NORMAL = 25,
            Query = 26,
        }
        /// <summary>
        /// ENUM_DEPTH_DATA
        /// </summary>
        public enum EnumExchangeSegMent
        {
            /// <summary>
            /// Fourteen values from 0 to 13. NSE takes 0 to 3 and BSE takes 4 to 7, each in the
            /// order Equ, Der, MF, Cdx, so adding 4 moves an NSE segment to the same BSE segment;
            /// for example, NSEDer 1 becomes BSEDer 5. MCX takes 8 to 12 with an extra Cmd member,
            /// so the step of 4 does not carry on past BSE, and NCDEXCmd is 13.
            /// </summary>
            NSEEqu = 0,
            NSEDer,
            NSEMF,
            NSECdx,
            BSEEqu,
            BSEDer,
            BSEMF,
            BSECdx,
            MCXEqu,
            MCXDer,
            MCXMF,
            MCXCdx,
            MCXCmd,
            NCDEXCmd
        }
        /// <summary>
        /// ENUM_FORMS
        /// </summary>
        public enum EnumForms
        {
            /// <summary>
            /// The implicit run goes from frmPOVOrderEntry (0) to frmShareProjection (85), and
            /// ALLSYSMSG continues at 86. A member inserted anywhere in the implicit run shifts
            /// every later one by one. The last of them would then reach 86 and duplicate
            /// ALLSYSMSG, which compiles without any error.
            /// </summary>
            frmPOVOrderEntry = 0,
            frmTWAPOrderEntry,
            frmMask,
            frmMarketWatch,
            frmMktByPriceQuery,
            frmMktByOrderQuery,
            frmMktByPrice,
            frmOrderEntry,
            frmOrderEntryDrv,
            frmAlgoOrderParentBlotter,
            frmTrades,
            frmNetPositon,
            frmList,
            frmCustodianList,
            frmClientList,
            frmSecurityList,
            frmShortMBP,
            frmNewOrderInstruction,
            frmClientQuery,
            frmAlerts,
            frmCurrencyConvert,
            frmCreateBasket,
            frmCreateRetailBasket,
            frmPortfolioOrderEntry,
            frmBasketOrdEntry,
            frmTradeAllocation,
            frmSpreadClientQuery,
            frmSpreadSecList,
            frmSpreadOrderEntry,
            frmClientWiseAllocation,
            frmSimultaneousOrderEntry,
            frmPreferences,
            frmTrdModify,
            frmMultiOrdCreate,
            frmBulkClientCodeCorrection,
            frmBhavCopyDetails,
            frmBlotter,
            frmOptionCalculator,
            frmVWAPCalculator,
            frmAllSystemMessages,
            frmPortfolioMaster,
            frmConsolMBP,
            frmOpenInterestLimits,
            frmMarketMovement,
            frmIndexCalculator,
            frmMessageBox,
            frmManualFills,
            frmAlgoCashFutureArbitrage,
            frmSegmentSelection,
            frmViewOffLog,
            frmViewLimit,
            frmObligation,
            frmDematBalance,
            frmAdhocHoldRelease,
            frmCollateralSecList,
            frmCollaterals,
            frmStockDetails,
            frmSIPList,
            frmSIPRequest,
            frmCoverOrders,
            frmOpenPositions,
            frmCostOfCarry,
            frmPutCallParity,
            frmCoverOpenPositions,
            frmSIPRequestBook,
            frmFundTransfer,
            frmSORExchPref,
            frmGTDOrderBook,
            frmMBP,
            frmGetBankBalance,
            frmAddMulSecurity,
            frmGraph,
            frmOfferToBuyOrderEntry,
            frmOfferToBuyQuery,
            frmOfferToBuyViewLimits,
            frmReportProgress,
            frmPortfolioInterface,
            frmQuickSIPOrderEntry,
            frmQuickSIPRequestBook,
            frmFundPayout,
            frmFundPayoutBook,

            frmResearchCalls,
            frmUnitHolding,
            frmMandateRegistration,
            frmCashProjection,
            frmShareProjection,

            ALLSYSMSG = 86,
            ALLSYSTEMMESSAGES = 87,
            APPFRM_CLIENT = 88,
            APPFRM_CLIENT_MF_REDEMPTION = 89,
            AdHoc_Hold_Release = 90,
            AddHoc_frmGetBankBalance = 91,
            AddMulSecurity = 92,
            AdhocHoldRelease = 93,
            BHAV_COPY_FORM = 94,
            CONSOLIDATEDMBP = 95,
            /// <summary>
            /// COVERORDERS aliases frmCoverOrders (59). CustomScrip1, SPREAD_ORDER_ENTRY and
            /// frmSpreadOrderEntryNew alias frmSpreadOrderEntry (28). QUERIES and
            /// QUERY_SELECTION_OL alias frmClientQuery (18), and Dematclient and PerSelection alias
            /// ClientList (97). The slots the aliases take, 96, 100, 102, 140, 141, 142, 150 and
            /// 175, have no member.
            /// </summary>
            COVERORDERS = frmCoverOrders,
            /// <summary>
            /// ClientList is 97, while frmClientList is 14. Code that tests one of them will not
            /// catch the other or its aliases.
            /// </summary>
            ClientList = 97,
            CostOfCarry = 98,
            CoverOrder = 99,
            CustomScrip1 = frmSpreadOrderEntry,
            DEPTHWindow = 101,
            Dematclient = ClientList,
            FORM_CM_SORPREFEXCH = 103,
            FRMADHOCHOLDRELEASE = 104,
            FRMGROUPORDER = 105,
            FRMLIST = 106,
            FRMUPLOADQUOTE = 107,
            FRM_CLIENT_LIST_TRD_MODIFY = 108,
            FRM_COVER = 109,
            FRM_OE = 110,
            FUNDPAYOUT = 111,
            FrmOrder = 112,
            FrmOrderEntryClass = 113,
            FrmViewOffLog = 114,
            Frm_SearchSecurity = 115,
            FundPayoutBook = 116,
            GTD_BOOK = 117,
            Graph = 118,
            HRT = 119,
            JALRATRA = 120,
            MandateRegID = 121,
            ManualFill = 122,
            MarketByPrice = 123,
            MarketMovement = 124,
            MarketWatch = 125,
            Mask = 126,
            NONE = 127,
            NewOrderInstruction = 128,
            Nse_Amend_Pledge = 129,
            OFBViewLimits = 130,
            OPEN_PRICE_WARNING = 131,
            ORDER_ENTRY = 132,
            Obligation = 133,
            OpenPositions = 134,
            Open_Interest_Limits = 135,
            OrderEntry = 136,
            OrderEntryDrv = 137,
            Order_Entry = 138,
            Order_Entry_Derivative = 139,
            PerSelection = ClientList,
            QUERIES = frmClientQuery,
            QUERY_SELECTION_OL = frmClientQuery,
            RECEIVABLEINQUIRY = 143,
            SECURITY_LIST_RESEARCH_CALLS = 144,
            SEC_SEARCH = 145,
            SIPFormList = 146,
            SIPListForm = 147,
            SIPRequestBook = 148,
            SPREAD_ORDER = 149,
            SPREAD_ORDER_ENTRY = frmSpreadOrderEntry,
            ScripList = 151,
            SecurityList = 152,
            SecurityList_Child = 153,
            SimultaneousOrderEntry = 154,
            SpreadOrderEntry = 155,
            TRADEMODIFY = 156,
            TRLOPENPOS = 157,
            const_frmOrderEntry = 158,
            const_frmOrderEntryDrv = 159,
            const_frmSpreadOrderEntry = 160,
            eFormPortfolioMaster = 161,
            eMarketByPrice = 162,
            eMarketByPriceSymbol = 163,
            enmCocFORM = 164,
            enumAll = 165,
            enumOrderEntry = 166,
            enumSpreadOrderLegbyLeg = 167,
            enumSpreadOrderSecurity = 168,
            enumfrmCoverOrders = 169,
            /// <summary>
            /// frmAlert (170) is not frmAlerts (19). The order-entry names are also all distinct:
            /// frmOrderEntry is 7, ORDER_ENTRY is 132, OrderEntry is 136, Order_Entry is 138,
            /// const_frmOrderEntry is 158 and enumOrderEntry is 166.
            /// </summary>
            frmAlert = 170,
            frmBulkCCCorrection = 171,
            frmMultiLegAlgoTrade = 172,
            frmSelectSeries = 173,
            frmSpreadClientQry = 174,
            frmSpreadOrderEntryNew = frmSpreadOrderEntry,
            frmgridNetstopReport = 176,
            frmsnapquote = 177,
            gEN_VOLATILITY_CALCULATOR = 178,
        }
        /// <summary>
        /// ENUM_FILTER
        /// </summary>
        public enum EnumFilter
        {
            /// <summary>
            /// APPLYONLOGIN and Apply alias ApplyFilter (2), so a switch may label only one of the
            /// three. No member has 3 or 4, and Show is 5.
            /// </summary>
            SetFilter = 1,
            ApplyFilter,
            APPLYONLOGIN = ApplyFilter,
            Apply = ApplyFilter,
            Show = 5,
        }

        /// <summary>
        /// ENUM_DP_DB_LINK_FLAG
        /// </summary>
        public enum EnumDpDbLinkFlg
        {
            SERVELET = 1,
            TCPIP
        }

        /// <summary>
        /// Values run 1 to 3 with no zero member, so an unset field matches none of them.
        /// </summary>
        public enum EnumCtrlColor
        {
            ForError = 1,
            ForEmpty,
            ForInformation
        }


        /// <summary>
        /// Starts at 1, giving ClientMdb 1, MktWtch 2 and FloppyOrder 3.
        /// </summary>
        public enum EnumGetConnectionString
        {
            ClientMdb = 1,
            MktWtch,
            FloppyOrder,
            /// <summary>
            /// CONNECTION_STRING_GCR is 4, directly after FloppyOrder (3), so values run 1 to 6
            /// with no gap.
            /// </summary>
            CONNECTION_STRING_GCR = 4,
            CONSTR_BODBASE = 5,
            MFConnection = 6,
        }

        public enum EnumGetSetSettings
        {
            /// <summary>
            /// Names that differ only in case are different values. GetRead is 1 and GET is 3,
            /// SetWrite is 2, SET is 4 and Set is 6, and SETVALUE is 5.
            /// </summary>
            GetRead = 1,
            SetWrite,
            GET = 3,
            SET = 4,
            SETVALUE = 5,
            Set = 6,
        }

        /// <summary>
        /// Numbered from 0, so Center is also the value of a default-initialised field.
        /// </summary>
        public enum EnumFormPosition
        {
            Center,
            Lower,
            Middle,
            AboveOrderEntry,

            /// <summary>
            /// The explicit names do not alias the first four. CENTER is 13, against Center at 0,
            /// and MIDDLE is 44, against Middle at 2. The centre-screen spellings CENTERSCREEN,
            /// CENTER_SCREEN, CenterScreen and eCenterScreen are 16, 19, 24 and 82.
            /// </summary>
            BOTTOM = 4,
            BOTTOMLEFT = 5,
            BOTTOMRIGHT = 6,
            BOTTOM_LEFT = 7,
            BR_WITH_MARKETINDICES = 8,
            BottomCenter = 9,
            BottomLeft = 10,
            BottomLeftCorner = 11,
            BottomRight = 12,
            CENTER = 13,
            CENTERLEFT = 14,
            CENTERRESIZE = 15,
            CENTERSCREEN = 16,
            CENTER_FORM = 17,
            CENTER_PARENT = 18,
            CENTER_SCREEN = 19,
            CUM = 20,
            CURRENT = 21,
            CenterOnMDIParent = 22,
            CenterParent = 23,
            CenterScreen = 24,
            CenterTop = 25,
            Centre = 26,
            CursorLocation = 27,
            DEPTH = 28,
            Default = 29,
            DefaultFromLeftUpdated = 30,
            DefaultPosition = 31,
            DoNotSet = 32,
            FormCenteered = 33,
            FormCenter = 34,
            FormDefaultPosition = 35,
            GROW = 36,
            Initial = 37,
            LEFTTOP = 38,
            Left = 39,
            LeftTop = 40,
            MDI = 41,
            MDICenter = 42,
            MDIFORM = 43,
            MIDDLE = 44,
            MIDDLE_CENTER = 45,
            Main = 46,
            MainForm = 47,
            Mid = 48,
            Mid_ScreenM50 = 49,
            MiddleCenter = 50,
            NON = 51,
            NOTMANUAL = 52,
            None = 53,
            Normal = 54,
            ORDER_BOOK = 55,
            OrderEntry = 56,
            PERCENT_TOP_RIGHT = 57,
            PLACE_ON_TOP = 58,
            PositionCentreToParent = 59,
            RIGHT_TOP = 60,
            Right = 61,
            SINGLE = 62,
            TC = 63,
            TOP = 64,
            TOPCENTER = 65,
            TOPMIDDLE = 66,
            TOP_CENTER = 67,
            TOP_CENTRE = 68,
            TOP_LEFT = 69,
            TOP_RIGHT = 70,
            Top = 71,
            TopLeft = 72,
            TopLeftCorner = 73,
            TopLeftPositionBelowMenu = 74,
            TopMiddle = 75,
            TopRight = 76,
            TopRightCorner = 77,
            WestCenter = 78,
            WinCentre = 79,
            eBottom = 80,
            eCenter = 81,
            eCenterScreen = 82,
            eDEFAULT = 83,
            eFormTopCentre = 84,
            eLAST = 85,
            eMdi = 86,
            enmNormal = 87,
            enumTOP_LEFT = 88,
        }

        public enum EnumFormWindowType
        {
            /// <summary>
            /// Starts at 1 with no zero member. FIXED (27) is not Fixed (2), and Normal (79),
            /// NormalForm (80) and NormalWindow (81) are three separate values.
            /// </summary>
            Sizable = 1,
            Fixed,
            None,
            ACTIVATE = 4,
            AT_MARGIN_PLUS_ORDER_ENTRY = 5,
            AsMultiForms = 6,
            AutoPosition = 7,
            BCastStatus = 8,
            BRAVEREL = 9,
            BackWindow = 10,
            Browser = 11,
            CHILD = 12,
            CHILD_WITHOUTTOOL = 13,
            Child = 14,
            ChildForm = 15,
            ChildFormWindow = 16,
            ChildWindow = 17,
            ChildWithSetting = 18,
            DATAGRIDVIEW = 19,
            DIALOG = 20,
            DateTimeSelector = 21,
            DefaultWindow = 22,
            Dialog = 23,
            DialogForm = 24,
            DialogWindow = 25,
            EN_MDICHILD_FORM = 26,
            FIXED = 27,
            FIXEDSINGLE = 28,
            FORM = 29,
            FORMWITHOUTMAXIMIZE = 30,
            FORM_CHILD = 31,
            FORM_FIXEDTOOLWINDOW = 32,
            FORM_NORMALWINDOW = 33,
            FORM_WITHOUTSTATUSBAR = 34,
            FORM_WITHOUT_MENU_DISPLAY = 35,
            FixWBorder = 36,
            FixedForm = 37,
            FixedSize = 38,
            FixedTool = 39,
            FixedWithCaption = 40,
            Form = 41,
            FormSizeLarge = 42,
            FormTypeTWS = 43,
            FormWithMenu = 44,
            GeneralWindow = 45,
            GenericForm = 46,
            Grid = 47,
            HelpWindow = 48,
            LoginWindow = 49,
            LovScreen = 50,
            MBPCollectionForm = 51,
            MDICHILDFORM = 52,
            MDICHILDTITLEBAR = 53,
            MDIChild = 54,
            MDIChildForm = 55,
            MDIChildFormWindow = 56,
            MDIChildren = 57,
            MDIForm = 58,
            MDISingleInstanceChild = 59,
            MDIWindow = 60,
            MF = 61,
            MFPopUp = 62,
            MF_FORMS = 63,
            MF_TWOCOLUMN_TABLE = 64,
            MODALESS = 65,
            MarketWatch = 66,
            MdiChild = 67,
            MdiChildWindow = 68,
            MdiChildWithMinSize = 69,
            Medium = 70,
            MinMax = 71,
            Modal = 72,
            ModalWithParent = 73,
            NCTRLWINDOW = 74,
            NORMAL_WINDOW = 75,
            NoBorder = 76,
            NonDockable = 77,
            NonTradingWindow = 78,
            Normal = 79,
            NormalForm = 80,
            NormalWindow = 81,
            NotApplicable = 82,
            ONLYCLOSE = 83,
            ONLY_CLOSABLE = 84,
            OTBOrderBook = 85,
            OperationsWindow = 86,
            OrderWindow = 87,
            PopUpFormWithBorderControls = 88,
            PopUpWindow = 89,
            PopUpWindows = 90,
            Popup = 91,
            PopupWindow = 92,
            Preferences = 93,
            Query = 94,
            QueryWindow = 95,
            RESIZEABLESPREAD = 96,
            RegularForm = 97,
            SECONDARY = 98,
            SINGLE_INSTANCE_NO_BRING_TO_FRONT = 99,
            SMALL_WINDOW = 100,
            SearchForm = 101,
            SecurityList_Child = 102,
            SetFormLayoutFromDB = 103,
            SingleForm = 104,
            SingleWindow = 105,
            SizableTool = 106,
            SizableWithControlBox = 107,
            Small = 108,
            SubFormType = 109,
            SubWindow = 110,
            THREE_QUARTERMDICHILD = 111,
            TITLE_BAR = 112,
            ToolWindow = 113,
            TradingWindow = 114,
            Type2 = 115,
            UIFormMF = 116,
            UIPopUp = 117,
            UnitHolding = 118,
            W2 = 119,
            WND_EXEC_STAT = 120,
            Window = 121,
            WindowForSearch = 122,
            activeWindow = 123,
            eFixedToolWindow = 124,
            eFormFixedSingle = 125,
            eFormNormalWindow = 126,
            eFrmWinToolTip = 127,
            eSubWindow = 128,
            enumNORMAL_WINDOW = 129,
        }

        public enum EnumDisplaySettings
        {
            /// <summary>
            /// Custom is 0 and therefore the value of an unset field. BackOffice and
            /// TraderWorkstation continue at 2 and 3.
            /// </summary>
            Custom,
            Relative,
            BackOffice = 2,
            TraderWorkstation = 3,
        }

        public enum EnumDisplayMode
        {
            /// <summary>
            /// NoDisplay is 0. The later names do not alias the first three: DUAL is 3 and Dual is
            /// 4, against DualDisplay at 2, and SINGLE is 6 and Single is 7, against SingleDisplay
            /// at 1. Nothing is 5 and differs from NoDisplay.
            /// </summary>
            NoDisplay,
            SingleDisplay,
            DualDisplay,
            DUAL = 3,
            Dual = 4,
            Nothing = 5,
            SINGLE = 6,
            Single = 7,
            UnKnown = 8,
        }
        /// <summary>
        /// Numbered from 0, so ClientId is 0 and is also the default when no search mode is set.
        /// </summary>
        public enum EnumClientSearch
        {
            ClientId, ClientName, ClientType
        }

        /// <summary>
        /// Numbered from 1, so requests take 1 to 3, responses 4 to 8, ORS acknowledgement and
        /// reject take 9 and 10, and DSA_REQ takes 11. A new type added before DSA_REQ renumbers
        /// it.
        /// </summary>
        public enum EnumAlgoMessageType
        {
            CREATE_REQ = 1,
            MODIFY_REQ,
            CANCEL_REQ,
            CREATE_RESP,
            MODIFY_RESP,
            CANCEL_RESP,
            REJECT_RESP,
            EXPIRY_RESP,
            ORS_ACKNOWLEDGE,
            ORS_REJECT,
            DSA_REQ,
            /// <summary>
            /// The later names continue at 12 and are separate values. ALGO_CANCEL (12) does not
            /// equal CANCEL_REQ (3), and MODIFY (21) does not equal MODIFY_REQ (2).
            /// </summary>
            ALGO_CANCEL = 12,
            ALGO_MODIFY = 13,
            AlgoOrderConfirmation = 14,
            AlgoOrderModificationConfirmation = 15,
            CancellationRejection = 16,
            FirstLevelAck = 17,
            INTERNAL_REJECT = 18,
            Information = 19,
            InternalCancellationRejection = 20,
            MODIFY = 21,
            ModifyRequestSent = 22,
            NEW = 23,
            NewRequestSent = 24,
            ORDER_REJECTION = 25,
            PreOpen = 26,
            RECEIVED = 27,
            SendingALgoOrderReject = 28,
            adddataubase = 29,
        }

        /// <summary>
        /// Numbered from 0, so Critical has the lowest value and Information the highest; comparing
        /// two values numerically sorts them from most to least severe.
        /// </summary>
        public enum EnumCriticality
        {
            Critical,
            High,
            Warning,
            Information,
            /// <summary>
            /// Every name from ALERT onward has an explicit value of 4 or more, so none aliases
            /// Critical, High, Warning or Information. CRITICAL (20), HIGH (76), INFORMATION (86)
            /// and critical (177) are each their own value.
            /// </summary>
            ALERT = 4,
            ALWAYS = 5,
            APPLICATION_CRITICAL = 6,
            AUDIT = 7,
            Alert = 8,
            BLANK = 9,
            BLOCKER = 10,
            BNEW = 11,
            BRAVERELError = 12,
            BRAVERELRoutineNotNecessarilyError = 13,
            BRIEF = 14,
            BRK = 15,
            BTB = 16,
            Blank = 17,
            COMPLETE = 18,
            CRITERROR = 19,
            CRITICAL = 20,
            CRITICALERROR = 21,
            CRITICALITY = 22,
            CRITICALITYYY_LOW = 23,
            CRITICALITY_0 = 24,
            CRITICALITY_3 = 25,
            CRITICALITY_HIGH = 26,
            CRITICALITY_LOW = 27,
            CRITICALITY_MEDIUM = 28,
            CRITICALITY_NORMAL = 29,
            CRITICAL_MAJOR = 30,
            CRITICAL_MINOR = 31,
            CR_LOW = 32,
            CR_NORMAL = 33,
            Common = 34,
            CriticCrashApp = 35,
            CriticalType = 36,
            Critical_7 = 37,
            CriticalityGreen = 38,
            CriticalityNone = 39,
            DEBUG = 40,
            DEBUGGING = 41,
            DETAILED = 42,
            Debug = 43,
            Default = 44,
            E = 45,
            E1 = 46,
            ECriticalError = 47,
            EMERGENCY = 48,
            ENM_L = 49,
            ENM_M = 50,
            ERR = 51,
            ERROR = 52,
            ERROR_MSG = 53,
            EXCEP = 54,
            EXCEPTION = 55,
            EXCLAMATION = 56,
            EXTERNAL_EXCEPTION = 57,
            E_CRITICAL = 58,
            Emergency = 59,
            Empty = 60,
            EnumCritical = 61,
            Error = 62,
            ErrorMessage = 63,
            Exception = 64,
            FATAL = 65,
            Fatal = 66,
            GENERAL = 67,
            General = 68,
            GeneralError = 69,
            General_Information = 70,
            Generic = 71,
            H = 72,
            HG = 73,
            HH = 74,
            HI = 75,
            /// <summary>
            /// Numeric order tracks severity only among the values 0 to 3. Beyond them the numbers
            /// follow no severity order: FATAL (65) compares greater than Information (3), and LOW
            /// (100) compares greater than HIGH (76).
            /// </summary>
            HIGH = 76,
            HIGHCRITICAL = 77,
            HIGHEST = 78,
            HighPriority = 79,
            Highest = 80,
            Home = 81,
            IMMEDIATE = 82,
            IMP = 83,
            IMPORTANT = 84,
            INFO = 85,
            INFORMATION = 86,
            INT = 87,
            Info = 88,
            Information_Records = 89,
            Informative = 90,
            L = 91,
            L0 = 92,
            L1 = 93,
            L2 = 94,
            L3 = 95,
            LEVEL1 = 96,
            LOCAL_FILE_LOGGING = 97,
            LOG_HIGH = 98,
            LOG_LOW = 99,
            LOW = 100,
            LOW_PRIORITY = 101,
            LOW_VOLTAGE = 102,
            Level_0 = 103,
            Level_3 = 104,
            Low = 105,
            M = 106,
            MAJOR = 107,
            MAY_BE = 108,
            MEDIUM = 109,
            MINOR = 110,
            MISUSE = 111,
            Major = 112,
            MajorError = 113,
            MedPriority = 114,
            Mediam = 115,
            Medium = 116,
            Moderate = 117,
            NA = 118,
            NO = 119,
            NONCRITICAL = 120,
            NONE = 121,
            NONREPEATATBLE = 122,
            NON_CRITICAL = 123,
            NORMAL = 124,
            New = 125,
            No = 126,
            NoAction = 127,
            NonCritical = 128,
            None = 129,
            Normal = 130,
            NormalOutput = 131,
            NotCritical = 132,
            NotSetForDevelopersDefault = 133,
            OK = 134,
            P = 135,
            P3 = 136,
            P3_BASIC = 137,
            P4 = 138,
            PROGESS_MSG = 139,
            PROGRESS = 140,
            Priority0 = 141,
            Priority3 = 142,
            REJECT = 143,
            RUNTIMEERRORS = 144,
            Record = 145,
            Regular = 146,
            S = 147,
            S1 = 148,
            S2 = 149,
            SERIOUS = 150,
            SEVERE = 151,
            STANDBY = 152,
            SYSTEMFATALERROR = 153,
            Serious = 154,
            Severe = 155,
            SevereError = 156,
            SomethingHappend = 157,
            Success = 158,
            System = 159,
            TYPICAL = 160,
            Tiger = 161,
            UIError = 162,
            UNDEFINED = 163,
            URGENT_IMP = 164,
            Unknown = 165,
            VLow = 166,
            Verbose = 167,
            VeryHigh = 168,
            WARN = 169,
            Wakeup = 170,
            X = 171,
            _ERROR = 172,
            bseCritical = 173,
            const_Warn = 174,
            crLow = 175,
            crMedium = 176,
            critical = 177,
            eCRITICAL = 178,
            eCritical = 179,
            eError = 180,
            eHIGH = 181,
            eHigh = 182,
            eLevel0A = 183,
            eLogAllMessages = 184,
            eLow = 185,
            eMedium = 186,
            eTRACE = 187,
            enmCriticalityFatal = 188,
            enuCritical = 189,
            enuLow = 190,
            enumCRITICALITY_HIGH = 191,
            error = 192,
            gblCRITICALITY_HIGH = 193,
            high = 194,
            low = 195,
            minimum = 196,
            ncHigh = 197,
            showandlogInformation = 198,
        }
        #endregion

        #region AB02ModificationFittingWithToWA
        public enum EnumIVRSCheck
        {
            /// <summary>
            /// TRUE (6) and FALSE (5) are plain numbers with no tie to bool. Checked (1) and
            /// CHECKED (3) differ, as do Unchecked (2) and UNCHECKED (7). No member has 0.
            /// </summary>
            Checked = 1,
            Unchecked,
            CHECKED = 3,
            Check = 4,
            FALSE = 5,
            TRUE = 6,
            UNCHECKED = 7,
            UnCheck = 8,
        }
        /// <summary>
        /// Numbered from 1, from SINGLE_LEG_ALGO at 1 to DSA_ALGO at 5.
        /// </summary>
        public enum EnumAlgoType
        {
            SINGLE_LEG_ALGO = 1,
            MULTI_LEG_ALGO,
            BULK_ALGO,
            SWITCH_ALGO,
            DSA_ALGO,
            /// <summary>
            /// The later names continue at 6 and are separate from the first five. MULTI_LEG_ALGO
            /// is 2 while MULTILEG is 13 and MULTILEG_ALGO is 14, and BULK_ALGO is 3 while Bulk is
            /// 10.
            /// </summary>
            ALGO = 6,
            AlgoAdapter = 7,
            Basket = 8,
            BasketAlgoType = 9,
            Bulk = 10,
            COND = 11,
            INT = 12,
            MULTILEG = 13,
            MULTILEG_ALGO = 14,
            NORMAL_FILE = 15,
            Native = 16,
            Prod = 17,
            STRATEGY = 18,
            SingleAlgoType = 19,
            TWAP = 20,
            uihash = 21,
        }
        /// <summary>
        /// Explicit values from 0 to 3; NoFTP is 0 and so is the default for an unset field. The other names that
        /// screens check are the same modes (plain FTP, SFTP, none); UnKnown is a mode not yet chosen.
        /// </summary>
        public enum EnumFtpMode
        {
            NoFTP = 0,
            FTP = 1,
            SFTP = 2,
            HTTP = 3,
            /// <summary>
            /// The aliases add names but no values, so 1 is FTP, DOT_NET_FTP, Ftp and Simple at
            /// once. ToString on such a value may return any of its names, while Enum.Parse of an
            /// alias name such as "Simple" returns the shared value 1.
            /// </summary>
            DOT_NET_FTP = FTP,
            Ftp = FTP,
            Nothing = NoFTP,
            SFTP_MODE = SFTP,
            SSH = SFTP,
            SecureFtp = SFTP,
            Sftp = SFTP,
            Simple = FTP,
            /// <summary>
            /// UnKnown is 12, so 4 to 11 have no member. A switch that covers only the values 0 to
            /// 3 does not handle it.
            /// </summary>
            UnKnown = 12,
        }

        /// <summary>
        /// Byte-backed with Inc at 0 and Dec at 1, so a default value means Inc.
        /// </summary>
        public enum DeltaType : byte
        {
            Inc,
            Dec,
            /// <summary>
            /// The four alias names add no values, so 0 and 1 are the only defined values. A byte
            /// such as 2 cast to this type is not a defined member.
            /// </summary>
            DECREMENT = Dec,
            Decrement = Dec,
            INCREMENT = Inc,
            Increment = Inc,
        }

        /// <summary>
        /// Byte-backed with Abs at 0 and Per at 1, so a default value means Abs.
        /// </summary>
        public enum DeltaTypeValue : byte
        {
            Abs,
            Per,
            Absolute = Abs,
            Percentage = Per,
            /// <summary>
            /// Price aliases Abs (0), so a value set to Price compares equal to Abs and Absolute.
            /// </summary>
            Price = Abs,
        }
        /// <summary>
        /// Starts at 1, so All is 4 and News is 5; All does not combine the other values, because
        /// this is not a flags enum.
        /// </summary>
        public enum EnumDisplayMsgOn
        {
            GeneralMessages = 1,
            OrdersandTrades,
            Search,
            All,
            News
        }
        #endregion
    }
}
