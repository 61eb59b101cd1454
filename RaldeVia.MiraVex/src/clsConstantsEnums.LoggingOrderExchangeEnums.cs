/*
 * Declares, inside the partial class clsConstantsEnums, the program's named integer codes, along
 * with a few string, short and char constants and one small struct. None of these types has
 * methods; they only give names to values. Most enums fix their first members by position or from
 * an explicit start and then pin every later member to an explicit number, so a name's integer
 * stays put when lines are added further down. Many enums also declare aliases that take another
 * member's value, so several names share one integer while near-identical spellings often hold
 * different ones. Several enums take their values from EnumInternalTranscode, EnumGetClientID or
 * EnumExchangeSegMent, so those numbers follow the members they are copied from.
 */
namespace RaldeVia.MiraVex
{
    public partial class clsConstantsEnums
    {
        /// <summary>
        /// Every member carries an explicit value, and the values run without a gap from 1 (LOGTWS)
        /// to 494 (strLOGERS), so a new member takes 495 and reordering lines changes no number. No
        /// member is 0, so an unassigned EnumLogFOR field, default(EnumLogFOR), matches no name:
        /// Enum.IsDefined returns false for it and ToString gives "0".
        /// </summary>
        public enum EnumLogFOR
        {
            /// <summary>
            /// The first three members are pinned to 1 to 3 ahead of the rest. From ACTIVITY_LOG at
            /// 4 onward, the names run in case-sensitive alphabetical order, uppercase before
            /// lowercase, which is why ALL (6) and All (20) sit far apart. Putting a new name at
            /// its alphabetical place would renumber everything after it, so new members go at the
            /// end.
            /// </summary>
            LOGTWS=1,
            LOGSERVICE=2,
            LOGMF=3,
            ACTIVITY_LOG = 4,
            ADMIN = 5,
            /// <summary>
            /// ALL (6), All (20) and ToLogAll (407) are three separate values, not aliases, so a
            /// check against one of them does not match the others. A case-sensitive Enum.Parse
            /// also keeps ALL and All apart.
            /// </summary>
            ALL = 6,
            ANY_FILELOG = 7,
            API_LOG = 8,
            APP = 9,
            APPLICATION = 10,
            APPLICATIONLOG = 11,
            APPLICATIONLOGS = 12,
            APPLICATION_FILE_SYSTEM = 13,
            APPLICATION_LOG = 14,
            APPLOG = 15,
            APP_LOG = 16,
            ASSEMBLY = 17,
            Activity = 18,
            Algo = 19,
            All = 20,
            Application = 21,
            ApplicationError = 22,
            ApplicationInformation = 23,
            ApplicationLog = 24,
            ApplicationLogs = 25,
            ApplicationPerformance = 26,
            Application_Critical = 27,
            Application_Logs = 28,
            BACKGROUND_PROCESS = 29,
            BACKUP = 30,
            BACK_OFFICE_TRACE = 31,
            BAL = 32,
            BAL_DIRECT_BROADCAST = 33,
            BCAST = 34,
            BL_SPECIFIC = 35,
            BNCS = 36,
            BNCSLOG = 37,
            BNCSTERMINAL = 38,
            BNCSUI = 39,
            BNCS_FORM = 40,
            BOTH = 41,
            BOXWATCH_LOG = 42,
            BRAVEREL = 43,
            BRAVERELGeneric = 44,
            BRAVERELStockTrading = 45,
            BRAVERELTraderLog = 46,
            BRAVEREL_BLL = 47,
            BRAVEREL_TRADING_WORK_STATION = 48,
            BRAVEREL_UI = 49,
            BROADCAST = 50,
            BROADCASTWINDOW = 51,
            BRODCASTLOGS = 52,
            BSEFC = 53,
            BTW_ExceptionLog = 54,
            BUG = 55,
            BUG_LOG = 56,
            BUSINESS = 57,
            BUSINESSLAYER = 58,
            BUSINESSRULE = 59,
            BUSINESS_LOGIC = 60,
            Blotter = 61,
            Both = 62,
            Bows = 63,
            Broadcast = 64,
            BusinessLayer = 65,
            CDX_STACK = 66,
            CFILE = 67,
            CLASS = 68,
            CLASSCONSTRUCTORS = 69,
            CLIENT = 70,
            CLIENTSIDE_LOG = 71,
            CLIENT_LOG = 72,
            CLIENT_LOGS = 73,
            CLIENT_P_LOG = 74,
            CLIENT_TRADER_LOG = 75,
            CLS_SOCKET = 76,
            CMBT = 77,
            CMR = 78,
            COMMON_LOG = 79,
            COMPONENT_LAYER = 80,
            CONSOLE = 81,
            CONSOLE_LOG = 82,
            CRITICAL = 83,
            CRITICALERROR = 84,
            CRITICAL_NEGATIVE = 85,
            CRLog = 86,
            Client = 87,
            ClientApp = 88,
            ClientInformation = 89,
            ClientLibrary = 90,
            ClientTraceFile = 91,
            ClsInteractiveResponse = 92,
            Common = 93,
            Company = 94,
            Component = 95,
            Console = 96,
            Critical = 97,
            CurentDate_TradingLogFile = 98,
            Customer = 99,
            DATABASE = 100,
            DATACONVERSION = 101,
            DBLog = 102,
            DEBUG = 103,
            DEBUGFILELOG = 104,
            DEBUGGING = 105,
            DEBUGLOG = 106,
            DEFAULT = 107,
            DESKTOP = 108,
            DESKTOP_LOG = 109,
            DEVELOPER = 110,
            DIAG_LOG = 111,
            DOT_NET_LOG = 112,
            Databases = 113,
            Dealer = 114,
            Debug = 115,
            Debugging = 116,
            Desktop = 117,
            DeveloperLog = 118,
            Development = 119,
            ECLIENT = 120,
            ELPC_EXCEPTION_LOG = 121,
            ENGINE_INTERFACE = 122,
            ENTITY_VALIDATION = 123,
            /// <summary>
            /// The error-related names from ERR (124) to Errorlogs (158) each have their own value,
            /// and none is an alias of another, so code that routes errors by value must list every
            /// member it wants to accept.
            /// </summary>
            ERR = 124,
            ERRINFOR = 125,
            ERRLOG = 126,
            ERRMSG = 127,
            ERROR = 128,
            ERRORLOG = 129,
            ERRORLOGS = 130,
            ERROR_LOG = 131,
            ERROR_LOGGER = 132,
            ERROR_LOGGING = 133,
            ERROR_LOG_FILE = 134,
            ERR_GENERAL = 135,
            ERR_TREEVIEW = 136,
            EVENT = 137,
            EX = 138,
            EXCEPTION = 139,
            EXCEPTIONFILE = 140,
            EXCEPTIONLOGS = 141,
            EXCEPTIONS = 142,
            EXCEPTION_LOG = 143,
            EXCHANGEMANAGER = 144,
            EXECUTION = 145,
            E_FORSERVER = 146,
            EnumCOMMONLOG = 147,
            EnumERRORLOG = 148,
            Error = 149,
            ErrorBRAVERELWorkstationLog = 150,
            ErrorLOGs = 151,
            ErrorLog = 152,
            ErrorLogFile = 153,
            ErrorLogging = 154,
            Error_Log = 155,
            Errorlog = 156,
            Errorlog_File = 157,
            Errorlogs = 158,
            EvtaNoUI = 159,
            Exception = 160,
            ExceptionErrorPosting = 161,
            ExceptionLog = 162,
            ExceptionLogs = 163,
            Exception_Log = 164,
            Exceptionlog = 165,
            Exceptions = 166,
            Executeserviceerror = 167,
            FAT = 168,
            FAxWeb = 169,
            FILE = 170,
            FILELOG = 171,
            FILE_LEVEL = 172,
            FILE_LOG = 173,
            FILE_LOG_FOR_BRAVEREL = 174,
            FORACTIVITYLOG = 175,
            FORAPPLICATION = 176,
            FORCONSOLIDATEDLOG = 177,
            FORERROR = 178,
            FORFILE = 179,
            FORGENERALLOG = 180,
            FORLOG = 181,
            FORM = 182,
            FORMERRLOG = 183,
            FORPROCESSDATA = 184,
            FORTIMEMONITOR = 185,
            FORTrading = 186,
            FOR_CONFIG_FILE = 187,
            FOR_EXCEPTION = 188,
            FOR_EXCEPTION_LOGGER = 189,
            FOR_FRONT_END = 190,
            FOR_LOG = 191,
            FOR_TRACE = 192,
            FRM = 193,
            FRMMDI = 194,
            FROMCATCH = 195,
            FRONTEND = 196,
            FRONT_END = 197,
            FR_ERRORLOGGING = 198,
            FTLog = 199,
            FUNCTIONLOGS = 200,
            FUNDS_TRANSFER = 201,
            FailedTransaction = 202,
            Faults = 203,
            File = 204,
            FileLOG = 205,
            FileLog = 206,
            ForWindowsApplication = 207,
            Form = 208,
            FormLevel = 209,
            FormLog = 210,
            Forms = 211,
            Framework = 212,
            FromAPPLICATION = 213,
            FrontEnd = 214,
            Function = 215,
            Functions = 216,
            GENERAL = 217,
            GENERALLOG = 218,
            GENERALLOGS = 219,
            GI_FILE = 220,
            GLOBALEXCEPTION = 221,
            GUI = 222,
            GUI_LAYER = 223,
            /// <summary>
            /// INFO (231), INFORMATION (232), Info (237), InformationLog (241) and INFORMATION_LOG
            /// (234) are distinct values, so a filter written against one spelling lets the others
            /// through unmatched.
            /// </summary>
            GUI_LOG = 224,
            General = 225,
            GeneralErrors = 226,
            Global = 227,
            GlobalSetting = 228,
            GurdhianMFLOg = 229,
            HANDLER = 230,
            INFO = 231,
            INFORMATION = 232,
            INFORMATIONLOG = 233,
            INFORMATION_LOG = 234,
            INFO_LOG = 235,
            INTERACTIVE = 236,
            Info = 237,
            InfoToFile = 238,
            Info_Error_Log = 239,
            InformationLOG = 240,
            InformationLog = 241,
            Interactive = 242,
            InteractiveAssign = 243,
            Internal = 244,
            KEY = 245,
            LG_TRACE_FILE = 246,
            LOG = 247,
            LOGERROR = 248,
            LOGFILE = 249,
            LOGFORUI = 250,
            LOGFOR_APPLICATION = 251,
            LOGFOR_DELPHI = 252,
            LOGFOR_UI = 253,
            LOGGING = 254,
            LOGINTERACTIVE = 255,
            LOGS = 256,
            LOGSEC = 257,
            LOGTOFILE = 258,
            LOGTOUIERRORLOG = 259,
            LOG_BUSINESS = 260,
            LOG_BUY_SELL_SCR_MAIN = 261,
            LOG_CLS_EXCEPTION = 262,
            LOG_EXCEPTION = 263,
            LOG_FILE = 264,
            LOG_FOR_CATCH = 265,
            LOG_FOR_DEBUG = 266,
            LOG_FOR_ERROR = 267,
            LOG_FOR_INFORMATION = 268,
            LOG_FOR_UI = 269,
            LOG_GUI = 270,
            LOG_TO_FILE = 271,
            LTP_FEED = 272,
            Local = 273,
            Log2 = 274,
            Log4Net = 275,
            Log4NetFor_FM = 276,
            LogError = 277,
            LogErrorMessage = 278,
            LogErrors = 279,
            LogFORErrorLog = 280,
            LogFORException = 281,
            LogFOR_GUI = 282,
            LogFile_Current = 283,
            LogForErrorLog = 284,
            LogForErrorSystemFile = 285,
            LogForErrors = 286,
            LogForebug = 287,
            Log_ERR = 288,
            Log_Error = 289,
            Log_FOR_EXCEPTION = 290,
            Log_FOR_INFORMATION = 291,
            Log_MODULE = 292,
            Log_UI = 293,
            Logon = 294,
            LogusFile = 295,
            MAIN_LOG = 296,
            MANDATORY_LOG = 297,
            MARKET_WATCH = 298,
            MESSAGE_LOG = 299,
            MF_SCREEN_LOG = 300,
            MIS = 301,
            MULTIPLE_FILES = 302,
            MainIds = 303,
            MainLog = 304,
            Market_Watch_Table = 305,
            Mode = 306,
            Monitoring = 307,
            NLOG = 308,
            NORMAL = 309,
            NORMAL_ERROR_LOG = 310,
            Normal = 311,
            NormalLogs = 312,
            ODLogFile = 313,
            OE = 314,
            OI = 315,
            OI_UC = 316,
            OMS = 317,
            OPERATOR = 318,
            ORDER = 319,
            ORDERENTRY = 320,
            ORDERTRADE = 321,
            ORDER_ENTRY = 322,
            ORDER_EXECUTION = 323,
            ORGANISATION = 324,
            ORS = 325,
            ORSLOG = 326,
            ORS_EVENTS = 327,
            OWI = 328,
            OnlineHoldReleaseADDDebug = 329,
            OnlyFile = 330,
            Operation = 331,
            Order = 332,
            OrderLog = 333,
            Others = 334,
            PRODUCTFLOW = 335,
            PRODUCTLOG = 336,
            PopupUi = 337,
            PrinoFenOnline = 338,
            ProFile = 339,
            ProceedWithoutStop = 340,
            Process = 341,
            ProcessWatch = 342,
            Process_BSE = 343,
            ProcessingPurpose = 344,
            ProductLogs = 345,
            Production = 346,
            ProgramLog = 347,
            QueueLog = 348,
            REQUEST = 349,
            REVIEW = 350,
            RMS = 351,
            RTEVENT = 352,
            RUNTIMELOG = 353,
            Report = 354,
            Response = 355,
            SERVER_APPLICATION = 356,
            SERVER_EXCEPTION = 357,
            SERVICE = 358,
            SERVICELEVEL = 359,
            SERVICE_CONNECTIVITY = 360,
            SILENTLOG = 361,
            SOCKET = 362,
            SPEEDDisplay = 363,
            SPEEDException = 364,
            SPR = 365,
            SQUAREOFF = 366,
            STARTUP_SHUTDOWN = 367,
            START_UP = 368,
            SUMFUTURE_Trading = 369,
            SURVEILLANCE = 370,
            SYS = 371,
            SYSTEM = 372,
            SYSTEM_LOG = 373,
            SavingOrders = 374,
            Scanfile = 375,
            Screen = 376,
            Security = 377,
            ServiceLogger = 378,
            Socket = 379,
            SocketLog = 380,
            Spectra = 381,
            Sponsored = 382,
            /// <summary>
            /// TRACE (390), TRACING (393), Trace (408) and TraceLog (410) are separate values, and
            /// TRACEFILE (391) sits between them only because of the alphabetical order.
            /// </summary>
            Standard = 383,
            SysExp = 384,
            System = 385,
            SystemLog = 386,
            TCPLOGS = 387,
            TERMINAL_LOG = 388,
            TEXTLOG = 389,
            TRACE = 390,
            TRACEFILE = 391,
            TRACE_INFORMATION = 392,
            TRACING = 393,
            TRADELOG = 394,
            TRADERWORKSTATION = 395,
            TRADE_WINDOW = 396,
            TRADING = 397,
            TRADING_DESKTOP_UI = 398,
            TW = 399,
            TWS = 400,
            TWSLOG = 401,
            TWSUser = 402,
            TWS_APPLICATION_FOR_UI = 403,
            TWS_Trace = 404,
            Tasklogging = 405,
            TextLogs = 406,
            ToLogAll = 407,
            Trace = 408,
            TraceData = 409,
            TraceLog = 410,
            Trade = 411,
            TradeApplication = 412,
            TradeLog = 413,
            TradeScreenChannel = 414,
            TraderLog = 415,
            TradersWorkstationApplication = 416,
            Trading = 417,
            Trading_Window = 418,
            Transaction = 419,
            TxtFile = 420,
            TxtFilesBcastStatusLog = 421,
            Type = 422,
            UAT = 423,
            UI = 424,
            UICEP = 425,
            UIEXCEPTION = 426,
            UIForms = 427,
            UILAYER = 428,
            UILayer = 429,
            UILayerLog = 430,
            UILog = 431,
            UI_LOG = 432,
            UIxtreePopup = 433,
            UPI_TRANSFER = 434,
            UPLOADORDERS = 435,
            URLLog = 436,
            USER = 437,
            USERERROR = 438,
            USERLOGOUT = 439,
            UXLOG = 440,
            UiLogger = 441,
            User = 442,
            UserActionLogFile = 443,
            UserInterFace = 444,
            UserInterface = 445,
            UserLog = 446,
            VSS = 447,
            WEBSOCKWTLOG = 448,
            WINFORM = 449,
            WIN_APP = 450,
            WORKSTATION = 451,
            WORK_ERRLOG = 452,
            WPFRequest = 453,
            Windows = 454,
            WinformMessageLog = 455,
            Within_Exception = 456,
            WorkStation = 457,
            WorldWatch = 458,
            /// <summary>
            /// _SYSTEM (459) follows WorldWatch because the underscore sorts after uppercase
            /// letters and before lowercase ones. It is a different value from SYS (371), SYSTEM
            /// (372) and System (385).
            /// </summary>
            _SYSTEM = 459,
            acc_maker = 460,
            clsBALCommon = 461,
            clsFile = 462,
            clsFunction = 463,
            const_FT_Activity = 464,
            eAllERRORLOG = 465,
            eError = 466,
            eFileLog = 467,
            eLOG_TWS = 468,
            eLogError = 469,
            eLogForClient = 470,
            eLogForModule = 471,
            eLogForTextfile = 472,
            eLogTWS = 473,
            eMIDDLEWARE = 474,
            eRequest = 475,
            eSURREQFLOWLOG = 476,
            eValidationError = 477,
            e_CirculerLog = 478,
            enFILE = 479,
            enmForActivityLogservice = 480,
            enmLogFORSendTran = 481,
            enuINFO = 482,
            enumDEBUG_FILE = 483,
            enumLogFOR_BUSINESSLAYER = 484,
            enumORS = 485,
            eoNET = 486,
            frmMain = 487,
            frmMining = 488,
            frmOrder = 489,
            frmStatusLogForm = 490,
            gblLOG_BlLayer = 491,
            import = 492,
            mobjExcepLog = 493,
            /// <summary>
            /// strLOGERS at 494 is the highest value. Casting an integer above it, for example 495,
            /// still yields an EnumLogFOR, but that value matches no name.
            /// </summary>
            strLOGERS = 494,
        }

        /// <summary>
        /// PROD is 1 and the others follow implicitly, so UATPublic is 8. Keep new members at the
        /// end to preserve existing numbers.
        /// </summary>
        public enum EnumLoginChannel
        {
            PROD=1,
            UAT,
            PRODInternal,
            PRODSelective,
            PRODPublic,
            UATInternal,
            UATSelective,
            UATPublic,
            /// <summary>
            /// From here on, every value is explicit and continues the run at 9, so PROD to
            /// UATPublic keep their positional 1 to 8 whatever is added below. UATLOGIN (19)
            /// differs from UAT (2), and Production (16) differs from PROD (1). No member is 0, so
            /// default(EnumLoginChannel) names no channel.
            /// </summary>
            PRODLOGIN_BROADCAST = 9,
            PRODLOGIN_INTERNAL = 10,
            PRODLOGIN_SELECTIVE = 11,
            PROD_InterBrodcasting = 12,
            PROD_PublicBrodcasting = 13,
            PROD_SelectiveBrodcasting = 14,
            PrivateIP = 15,
            Production = 16,
            ProductionPublic = 17,
            PublicIP = 18,
            UATLOGIN = 19,
            UATLOGIN_BROADCAST = 20,
            UATLOGIN_INTERNAL = 21,
            UATLOGIN_SELECTIVE = 22,
            UATPrivate = 23,
            UAT_InterBrodcasting = 24,
            UAT_PublicBrodcasting = 25,
            UAT_SelectiveBrodcasting = 26,
        }

        /// <summary>
        /// The values step by 10, which leaves room for intermediate stages without renumbering.
        /// </summary>
        public enum EnumLogonProgressStatus
        {
            /// <summary>
            /// No member is 0, so an unset progress status matches neither stage. A stage added
            /// between these two would take a value such as 15 without renumbering either.
            /// </summary>
            PleaseWait = 10,
            CheckingSysteSettings = 20,
        }

        /// <summary>
        /// The first eight members are zero-based by position: CumMBP is 0 and VWAPCalc is 7, which
        /// is why the explicit run starts with BSE at 8. Inserting a member among the first eight
        /// pushes VWAPCalc to 8, onto BSE. C# allows duplicate enum values, so the compiler would
        /// not report the clash.
        /// </summary>
        public enum EnumMBP
        {
            CumMBP,
            ConsolMBP,
            DepthChain,
            DepthBar,
            MBP,
            SimMBP,
            MBO,
            VWAPCalc,
            BSE = 8,
            CONSOLIDATED = 9,
            MBPMARKETWATCH = 10,
            MBP_VWAP = 11,
            /// <summary>
            /// EnumMBP.NSE is 12 and ExchangeType.NSE is 44, so an integer stored from one of these
            /// enums cannot be cast to the other and keep its meaning.
            /// </summary>
            NSE = 12,
            const_fromMBP = 13,
        }

        /// <summary>
        /// MachineName is 1 and MachineIP follows at 2, so 0 names neither.
        /// </summary>
        public enum EnumMachineInfo
        {
            MachineName = 1,
            MachineIP
        }

        /// <summary>
        /// General, Order and Trade are 0, 1 and 2 by position, and the explicit run continues at
        /// 3, so the zero default reads as General. General (0) and GENERAL (4), Order (1) and
        /// OrderMessage (6), and Trade (2) and TradeMessage (10) are each distinct values.
        /// </summary>
        public enum EnumMessage
        {
            General,
            Order,
            Trade,
            ALLMESSAGES = 3,
            GENERAL = 4,
            GeneralMessage = 5,
            OrderMessage = 6,
            RECOMMENDATION = 7,
            SYSTEM_MESSAGES = 8,
            TRACE_STATUS = 9,
            TradeMessage = 10,
        }

        /// <summary>
        /// Yes, No and Cancel are 1, 2 and 3 by position. MESSAGEBOX_YES, YES, YESS, eYes and yes
        /// are 4 to 8 and are not aliases of Yes, so a test for Yes by value or by exact name does
        /// not accept them. The zero default matches no reply.
        /// </summary>
        public enum EnumMessageboxReply
        {
            Yes = 1,
            No,
            Cancel,
            MESSAGEBOX_YES = 4,
            YES = 5,
            YESS = 6,
            eYes = 7,
            yes = 8,
        }

        /// <summary>
        /// NoNetwork is 0 and is the default; BroadCast is 1 and DialUp 2. BroadCast (1), BROADCAST
        /// (3) and Broadcast (4) are three values, and MULTICAST and Multicast (5 and 6) are two.
        /// </summary>
        public enum EnumNetworkMode
        {
            NoNetwork,//No Network
            BroadCast,//Broad Cast Network
            DialUp,//Dial Up Network
            BROADCAST = 3,
            Broadcast = 4,
            MULTICAST = 5,
            Multicast = 6,
            Nothing = 7,
            UnKnown = 8,
        }

        /// <summary>
        /// CONST_NEW_OI to CONST_ASSIGN_TO_ST_OI are 1 to 11 by position, and the explicit run
        /// continues at 12 with ACTIVEORDERS. A member inserted among the first eleven would push
        /// CONST_ASSIGN_TO_ST_OI onto 12. No member is 0.
        /// </summary>
        public enum EnumOIValues
        {
            CONST_NEW_OI=1,
            CONST_MODIFY_OI,
            CONST_CANCEL_OI,
            CONST_REASSIGN_OI,
            CONST_REDELEGATE_OI,
            CONST_DELEGATE_OI,
            CONST_FORWARD_OI,
            CONST_ASSIGN_OI,
            CONST_REOPEN_REPORTED_OI,
            CONST_FORWARD_TO_ST_OI,
            CONST_ASSIGN_TO_ST_OI,
            ACTIVEORDERS = 12,
            ASSIGNED_INTERNET = 13,
            Assign = 14,
            AssignRejectedOI = 15,
            BranchOffice = 16,
            COMPLETEDORDERS = 17,
            COMPLETIONAMEND = 18,
            COMPLETIONFORWARD = 19,
            CURR_CONVERTOR = 20,
            Cancel = 21,
            /// <summary>
            /// Cancel_OI_Deal and Cancelled take Cancel's 21, and Correction takes Modify's 35, so
            /// the next distinct value is DELIGATED_REDELIGATE at 25 and 22 to 24 name nothing.
            /// Every alias of Cancel passes a test for Cancel, and ToString on 21 may return any of
            /// these names, so code must not depend on which name it gets back.
            /// </summary>
            Cancel_OI_Deal = Cancel,
            Cancelled = Cancel, // the blotter's cancel and the instruction window's are one mode
            Correction = Modify, // the instruction window's modify under its button's, blotter's and transcode's names
            DELIGATED_REDELIGATE = 25,
            DSalesTraderAppr = 26,
            Delegate = 27,
            Delegation = 28,
            FAILEDAMEND = 29,
            FAILEDFORWARD = 30,
            FocussedOI_Deal = 31,
            ForwardOI = 32,
            GetActiveDealerList = 33,
            HeadOffice = 34,
            /// <summary>
            /// ModifyOI and ModifyOI_Deal repeat Modify's 35, which is why ModifyQty resumes at 38.
            /// Correction above refers forward to Modify, which C# allows between constant enum
            /// members.
            /// </summary>
            Modify = 35,
            ModifyOI = Modify,
            ModifyOI_Deal = Modify,
            ModifyQty = 38,
            New = 39,
            NewAssign = 40,
            OIActiveDea = 41,
            OIDeriv = 42,
            OIDerivBulk = 43,
            OIDerivCopyBulk = 44,
            OIQuantityOnly = 45,
            OIQuantityRate = 46,
            OIReassign = 47,
            OIWiseEquityandDerivatives = 48,
            Original = 49,
            POSTASSIGN_POST_REDELEGATE = 50,
            PREASSIGNED = 51,
            PREASSIGN_POST_REDELEGATE = 52,
            REDEALER_Deal = 53,
            REINITIATE_Deal = 54,
            RE_ACCEPT_OI_Deal = 55,
            Reassign = 56,
            ReassignOI = 57,
            ReassignReject = 58,
            Redelegate = 59,
            Redelegation = 60,
            Reject = 61,
            ReverseTrade = 62,
            RuleAssign = 63,
            RuleCancel = 64,
            RuleForward = 65,
            RuleModify = 66,
            SalesTrader = 67,
            SalesTraderAppr = 68,
            SegmentWise = 69,
            Settlement = 70,
            SquareOff = 71,
            SubBroker = 72,
            TRADE = 73,
            TRADE_INTERNET = 74,
            TraderAppr = 75,
            TraderFirst = 76,
            TraderThree = 77,
            TraderTwo = 78,
            Warning = 79,
            cofOIValuesDelegate = 80,
            cofOIValuesEntry = 81,
            cofOIValuesEntryCustFile = 82,
            cofOIValuesPark = 83,
            cofOIValuesPass = 84,
            cofOIValuesReAssign = 85,
            cofOIValuesReRoute = 86,
            /// <summary>
            /// cofOIValuesReceipt and cofOIValuesReceived are aliases of Modify (35) and Cancel
            /// (21), not new values. A switch over EnumOIValues therefore cannot give them case
            /// labels separate from their targets, because the compiler rejects duplicate case
            /// values. The values 87 and 88 stay unused, since eEDIT continues at 89.
            /// </summary>
            cofOIValuesReceipt = Modify,
            cofOIValuesReceived = Cancel,
            eEDIT = 89,
            eGROUPSALES = 90,
            eGROUPTL = 91,
            eNEWGROUP = 92,
            eNEWTL = 93,
            eSALESEDIT = 94,
        }
        
        /// <summary>
        /// Createnew, Modify and Cancel are 1 to 3 by position. CANCEL (4), CancelOrder (5) and the
        /// modify spellings MODIFIED, MODIFY, ModifyOrder and ORDER_MODIFY (7 to 10) are distinct
        /// from them, so a check on Cancel alone does not accept CANCEL. 0 matches no mode.
        /// </summary>
        public enum EnumOrderMode
        {
            Createnew = 1,
            Modify,
            Cancel,
            CANCEL = 4,
            CancelOrder = 5,
            DIRECT_STR = 6,
            MODIFIED = 7,
            MODIFY = 8,
            ModifyOrder = 9,
            ORDER_MODIFY = 10,
            View = 11,
        }

        /// <summary>
        /// DefaultSide is 0, so an unassigned EnumOrderSide field reads as DefaultSide rather than
        /// Buy.
        /// </summary>
        public enum EnumOrderSide
        {
            DefaultSide,
            Buy,
            Sell,
            Cross,
            SystemError,
            BSP,
            SSP,
            /// <summary>
            /// The explicit run starts at 7 because DefaultSide to SSP take 0 to 6 by position.
            /// Inserting a member before SSP would push SSP onto 7, the same value as B.
            /// </summary>
            B = 7,
            BOTH = 8,
            BUY = Buy, // the windows name the buy and sell sides in both spellings
            /// <summary>
            /// BUY_SIDE_PASSIVE is 10 because BUY above reuses Buy's 1 and leaves 9 unused. In the
            /// same way, SELL reuses Sell's 2 and leaves 21 unused before SELL_SIDE_PASSIVE at 22.
            /// </summary>
            BUY_SIDE_PASSIVE = 10,
            BackToBack = 11,
            BearSpread = 12,
            BullSpread = 13,
            BuySellIndBUY = 14,
            BuySellIndSELL = 15,
            BuySpread = 16,
            Neutral = 17,
            None = 18,
            /// <summary>
            /// OrderSideBuy (19), BuySellIndBUY (14), enmBuy (34) and spreadBuy (36) are separate
            /// from Buy (1), so a buy test by value accepts only Buy and its alias BUY. The same
            /// holds for the sell spellings against Sell (2).
            /// </summary>
            OrderSideBuy = 19,
            OrderSideSell = 20,
            SELL = Sell,
            SELL_SIDE_PASSIVE = 22,
            SPREAD_BUY = 23,
            SPREAD_SELL = 24,
            SellSpread = 25,
            ShortBackToBack = 26,
            SpreadB = 27,
            SpreadBuy = 28,
            SpreadS = 29,
            SpreadSell = 30,
            Spread_Bid_Advertisement = 31,
            Spread_Offer_Advertisement = 32,
            UNDEFINED = 33,
            enmBuy = 34,
            enmSell = 35,
            spreadBuy = 36,
            spreadSell = 37,
        }

        /// <summary>
        /// POV, TWAP and VWAP are 1, 2 and 3 by position, and 0 matches no strategy.
        /// </summary>
        public enum EnumOrderStrategy
        {
            POV=1,
            TWAP,
            VWAP,
        }
        /// <summary>
        /// Values run from 1 (Security) to 29 (EndTime) by position. Adding a member anywhere but
        /// the end renumbers everything after it.
        /// </summary>
        public enum EnumOrderValidation
        {
            Security = 1,
            Client,
            Portfolio,
            Exchange,
            Price,
            OrderQty,
            MinFillQty,
            DiscQty,
            OrderType,
            OrderValidation,
            TriggerPrice,
            LotPrice,
            CurrentStatus,
            ExtnNo,
            Approver,
            ApproverPwd,
            LimitPrice,
            IncPrice,
            IncDec,
            IncDecQty,
            Intervaltime,
            QtyOut,
            BasketName,
            gtddate,
            Price2,
            ReceiptTime,
            OrderValidityCondition,
            StartTime,
            /// <summary>
            /// EndTime at 29 is the last value. Casting 0 or 30 still gives an EnumOrderValidation,
            /// but one with no name.
            /// </summary>
            EndTime,
        }

        /// <summary>
        /// TCP is 1 and UDP 2 by position, and PB is pinned at 3, so no member is 0.
        /// </summary>
        public enum EnumProtocol
        {
            TCP=1,
            UDP,
            PB = 3,
        }

        /// <summary>
        /// Only CONFIRM is numbered; the rest follow on, ending with BLOCKED at 27. Inserting a
        /// member shifts every later value, including any that were already stored or exchanged as
        /// integers.
        /// </summary>
        public enum EnumQueries
        {
            CONFIRM=1,
            PENDING,
            MODIFIED,
            CANCELLED,
            RETURNED,
            FROZEN,
            FLOPPY,
            ALL,
            PREVIOUS_TRADES,
            ACTIVITY_LOG,
            MARK_TO_MARKET,
            NET_POSITION,
            BULK_ORD_MOD_CANCEL,
            TRADE_MODIFY,
            TRADE_CANCEL,
            EXPIRED,
            SPREAD_ACTIVITY_LOG,
            REACTIVATE_2L3L ,
            BSPSSP_MOD_CANCEL,
            OIQUERY_BULK_CANCEL,
            OIQUERY_PREVIOUS_TRADES,
            BULK_CLIENT_CODE_CORRECTION,
            QUEUED,
            PENDING_TRADE,
            TRANSIT,
            TRADED,
            BLOCKED,
            /// <summary>
            /// ACTIVITYLOG is 28, a value distinct from ACTIVITY_LOG (10). ACTUPDATE, ActivityLog,
            /// RequestActivityLog, SHOW_PREVTRD_DETAILS and OrdersQueryClientPosition below are
            /// aliases of 10, not of 28.
            /// </summary>
            ACTIVITYLOG = 28,
            ACTUPDATE = ACTIVITY_LOG,
            // the order book's captions (ALLOUTSTANDING, OutstandingOrder, ExpiredOrder) read the selection's ALL and Expired
            ALLOUTSTANDING = ALL,
            /// <summary>
            /// ALLOutstandingOrder (31), AllOutStandingOrder (37) and All (36) are not aliases of
            /// ALL (8). ALLOUTSTANDING, ALL_PENDING_ORDER, Outstanding and OutstandingOrder are
            /// aliases of ALL.
            /// </summary>
            ALLOutstandingOrder = 31,
            ALL_GTDtBLOCKED_ORDER = 32,
            // the pending selection's ALL and Expired pass ALL (Outstanding) and EXPIRED (Rejected)
            ALL_PENDING_ORDER = ALL,
            ActivityLog = ACTIVITY_LOG,
            AdmActivity = 35,
            All = 36,
            AllOutStandingOrder = 37,
            BROKERACTIVITYLOG = 38,
            BSE_Queued = 39,
            BTLimitQuery = 40,
            /// <summary>
            /// BULK and the other aliases of BULK_ORD_MOD_CANCEL (BULKMODIFYCANCEL,
            /// BulkModificationCancellation, BulkModifyCancelOrderBook, OrderBookBulkMod,
            /// OrderModifyCancel, PendBulkModify, PendingProOrder and QueryPendingOrdersSP) all
            /// equal 13. BulkModCanSnap is its own 43.
            /// </summary>
            BULK = BULK_ORD_MOD_CANCEL,
            BULKMODIFYCANCEL = BULK_ORD_MOD_CANCEL,
            BulkModCanSnap = 43,
            BulkModificationCancellation = BULK_ORD_MOD_CANCEL,
            BulkModifyCancelOrderBook = BULK_ORD_MOD_CANCEL,
            CALL_AUCTION = 46,
            CANCELLED_ORDER = 47,
            CLIENTPENDINGORDERSBOOK = 48,
            /// <summary>
            /// Cancelled is an alias of CANCELLED (4). CANCELLED_ORDER (47), CancelledOrder (50),
            /// CancelledOrders (51) and CancelledOrdersQuery (204) are separate values.
            /// </summary>
            Cancelled = CANCELLED,
            CancelledOrder = 50,
            CancelledOrders = 51,
            CliCan = 52,
            CliExpd = 53,
            CliFrozCan = 54,
            CliMod = 55,
            CliNetPos = 56,
            CliOutAll = 57,
            CliPend = PENDING,
            CliQueued = 59,
            CliRtd = 60,
            CliSpreadPend = 61,
            CliTransit = TRANSIT,
            ClosedAndPendingOrders = 63,
            ClosedHitTrades = 64,
            D2C1_TRADESDONE_Modify = PREVIOUS_TRADES,
            EOSOrders = 66,
            EXPIRED_ORDER = EXPIRED,
            /// <summary>
            /// Expired is 68, not an alias of EXPIRED (16), while EXPIRED_ORDER, ExpiredOrder and
            /// Rejected are. A test for EXPIRED therefore does not match Expired.
            /// </summary>
            Expired = 68,
            ExpiredOrder = EXPIRED,
            ExpiryPending = 70,
            FROZEN_ORDER = 71,
            FloppyOrders = 72,
            Freezed = 73,
            // the net position's load sets the query kind under these names, and its selection's next OK and its no-data
            // message read it as the net position's
            FrmExchGainOrLoss = NET_POSITION,
            Frozen = FROZEN,
            FrozenOrder = 76,
            GTCCanceledOrders = 77,
            GTCExecutedOrders = 78,
            GTDExpiredOrders = 79,
            GTD_blocked = 80,
            GTDtBlocked = 81,
            GTDt_BlockedOrders = 82,
            INTERACTIVE = 83,
            INTRADAYSTAUS = 84,
            LAST_NTRADED_SEC = 85,
            LTP = 86,
            MARKET_BY_ORDER = 87,
            MF_STOPLOSS = 88,
            MODIFICATION_TYPES = OIQUERY_BULK_CANCEL,
            MODIFIED_ORDER = 90,
            MOST_ACTIVE = 91,
            ManualQuery = 92,
            Modified = MODIFIED,
            ModifiedOrder = 94,
            NETPOSITION = NET_POSITION,
            NETPOSITIONBROKER = 96,
            NEW_SYMBOL = 97,
            NORMAL = 98,
            NSEOrderQuery = 99,
            NetPosition = NET_POSITION,
            NetPositionQry = 101,
            OPEN_ORDERS = 102,
            OPEN_PENDING_ORDER = 103,
            ORDERBOOK = 104,
            ORDERS = 105,
            ORDER_BOOK = 106,
            ORDER_DETAILS = 107,
            ORDER_LOG = 108,
            OperatorPending = 109,
            OrdPsnding = 110,
            OrderBookBulkMod = BULK_ORD_MOD_CANCEL,
            OrderModifyCancel = BULK_ORD_MOD_CANCEL,
            OrderQuery = PENDING,
            Outstanding = ALL,
            OutstandingOrder = ALL,
            PENDINGORDERS = PENDING,
            PENDINGORDERS_THREEEYES = 117,
            PENDING_CVL = 118,
            PENDING_NCDEX = 119,
            PENDING_ORDER = PENDING,
            PENDING_ORDERS = PENDING,
            PENDING_ORDER_FILTER = 122,
            PENDING_TRADES_Q = 123,
            PENDUPDATE = 124,
            POLLING = 125,
            PREVIOUSTRADES = PREVIOUS_TRADES,
            PartQueries = NET_POSITION,
            PendBulkModify = BULK_ORD_MOD_CANCEL,
            Pending = PENDING,
            PendingGTC = 130,
            PendingGTD = 131,
            PendingOrderQuery = PENDING,
            PendingOrders = PENDING,
            PendingProOrder = BULK_ORD_MOD_CANCEL,
            PendingTrade = 135,
            PendingTrades = 136,
            Preopening = 137,
            PreviousTradeSelection = 138,
            PreviousTrades = PREVIOUS_TRADES,
            PreviousTradesDetail = 140,
            QTPreviousTrades = 141,
            QUERY13 = 142,
            Q_NetPosition = 143,
            QueryPendingOrders = PENDING,
            QueryPendingOrdersSP = BULK_ORD_MOD_CANCEL,
            /// <summary>
            /// Queued is an alias of PENDING (2), not of QUEUED (23). CliQueued (59), BSE_Queued
            /// (39) and QueuedOrders (213) are separate values, and QueuedForGTD below is an alias
            /// of BLOCKED (27).
            /// </summary>
            Queued = PENDING,
            QueuedForGTD = BLOCKED,
            RETURNED_ORDER = 148,
            Rejected = EXPIRED,
            RejectedOrders = 150,
            RemoteNetPosition = 151,
            RequestActivityLog = ACTIVITY_LOG,
            Returned = RETURNED,
            ReturnedOrder = 154,
            SAVED_ORDERS = 155,
            SAVED_ORDERS_NET_POS = NET_POSITION,
            SELECTION_QUERY = 157,
            SELLAVGPRICE = NET_POSITION,
            SHOW_PREVTRD_DETAILS = ACTIVITY_LOG,
            SLOrdHitNotTraded = 160,
            SQUARE_OFF_DETAIL = 161,
            SQUARE_OFF_INDIVIDUAL = 162,
            SQUARE_OFF_LOG = 163,
            SQUARE_OFF_SUMMARY = 164,
            Selection = 165,
            TODAYS_ORDERS_LOG = 166,
            TRADE = 167,
            TRADEBOOK = PREVIOUS_TRADES,
            TRADED_ORDER = 169,
            TRADE_LOG = PREVIOUS_TRADES,
            TRADE_PREVIOUS = 171,
            TRANSIT_ORDER = TRANSIT,
            TRD_INS_MOD_CAN = 173,
            TState2 = 174,
            TState4 = 175,
            /// <summary>
            /// Traded is 176, TradedOrders is an alias of TRADED (26) and TradedOrdersQuery is an
            /// alias of PREVIOUS_TRADES (9), so these three trade-named queries carry three
            /// different values.
            /// </summary>
            Traded = 176,
            TradedOrders = TRADED,
            Trailing = 178,
            Transit = TRANSIT,
            TransitSellOrder = 180,
            TrdPrcsng = PREVIOUS_TRADES,
            TrdPrcsngPending = 182,
            TriPend = 183,
            Trigger = 184,
            UnconfirmedAndFTE = 185,
            VALUE = 186,
            enmQueryBulkActivityLog = 187,
            enmQueryBulkApproachingShortDeliveryAlert = 188,
            enmQueryBulkBuyPressureAlert = 189,
            enmQueryBulkGetIntradayPosition = 190,
            enmQueryBulkNetPosition = 191,
            enmQueryBulkPendingConditionalOrders = 192,
            /// <summary>
            /// enmQueryBulkPendingOrders and enmQueryBulkPreviousTrades reuse PENDING (2) and
            /// PREVIOUS_TRADES (9). The other enmQueryBulk members have their own values, from 187
            /// to 201.
            /// </summary>
            enmQueryBulkPendingOrders = PENDING,
            enmQueryBulkPendingOrdersClientWise = 194,
            enmQueryBulkPendingOrdersExchangeWise = 195,
            enmQueryBulkPendingOrdersScripWise = 196,
            enmQueryBulkPendingStopLossOrders = 197,
            enmQueryBulkPendingTrades = 198,
            enmQueryBulkPreviousTrades = PREVIOUS_TRADES,
            enmQueryBulkSellPressureAlert = 200,
            enmQueryBulkShortDeliveryAlert = 201,
            enmQueryUCCClientWise = 202,
            modification = 203,
            CancelledOrdersQuery = 204,
            ExpiredOrdersQuery = 205,
            FrozenOrdersQuery = 206,
            GTDTOrdersQuery = 207,
            ModifyOrdersQuery = 208,
            OrdersQuery = NET_POSITION,
            OrdersQueryClientPosition = ACTIVITY_LOG,
            PendingOrdersQuery = PENDING,
            PendingOrdersQueryModify = 212,
            QueuedOrders = 213,
            RefreshOrders = 214,
            RefreshOrders_Modify = 215,
            ReturnedOrdersQuery = 216,
            TradedOrdersQuery = PREVIOUS_TRADES,
            /// <summary>
            /// TradedOrdersQueryModify at 218 is the highest value. Aliases such as OrdersQuery
            /// (12) and PendingOrdersQuery (2) sit among the last lines but take low values, so a
            /// line's position says nothing about its number.
            /// </summary>
            TradedOrdersQueryModify = 218,
        }

        /// <summary>
        /// ReturnInteger to ReturnString are 1 to 5 by position, and the explicit run starts at 6.
        /// A member inserted among the first five would push ReturnString onto ONLINEQUERY's 6. 0
        /// matches no mode.
        /// </summary>
        public enum EnumQueryOperationalMode
        {
            ReturnInteger = 1,
            ReturnDataTable,
            ReturnDataSet,
            ReturnDataSetWithTableName,
            ReturnString,
            ONLINEQUERY = 6,
            QueryOperationalMode_Dataset = 7,
            SELECT = 8,
        }

        /// <summary>
        /// Read is 1 and Write 2, so a default EnumReadWriteRegistry of 0 matches neither
        /// operation.
        /// </summary>
        public enum EnumReadWriteRegistry
        {
            Read = 1,
            Write,
        }

        /// <summary>
        /// ConnectToProxy and ConnectToRelay are 1 and 2 by position, and the explicit values
        /// continue from 3 to 8 without a gap. 0 names no target.
        /// </summary>
        public enum EnumReconnectToServer
        {
            ConnectToProxy = 1,
            ConnectToRelay,
            BackUpPort = 3,
            CommunicationPort = 4,
            FirstPort = 5,
            ORSProxyPortNo = 6,
            PROXYSERVERCONNECT = 7,
            Secondary_IP = 8,
        }

        /// <summary>
        /// ConnectToStreamer is 1 and FromTcp 2, so 0 matches no member.
        /// </summary>
        public enum EnumReconnectToStreamer
        {
            ConnectToStreamer=1,
            FromTcp = 2,
        }

        /// <summary>
        /// BCAST is 0, so the default request type is BCAST.
        /// </summary>
        public enum EnumRequestType
        {
            BCAST =0, 
            HTTP_REQUEST,
            HTTP_RESPONSE,
            TCP_IP_REQUEST,
            TCP_IP_RESPONSE,
            EXCEPTION,
            Others,
            /// <summary>
            /// HTTP_REQUEST to Others are 1 to 6 by position, and the explicit run starts here at
            /// 7, so an insert among them would push Others onto ALGO_EXPIRY. From here every value
            /// is explicit and rises by one up to request at 389.
            /// </summary>
            ALGO_EXPIRY = 7,
            ALGO_ORDER = 8,
            ALL = 9,
            API = 10,
            APPLICATION_STARTUP = 11,
            ASYNCHRONOUS = 12,
            A_REALTIME = 13,
            Abled = 14,
            AdHocWS = 15,
            AddLog = 16,
            AdminWise = 17,
            AlgoRecreation = 18,
            AlgoResponse = 19,
            AmendOrder = 20,
            Any = 21,
            AnyEvent = 22,
            AppRequest = 23,
            Application = 24,
            ApplicationError = 25,
            BLANK = 26,
            BLOTTERUPDT = 27,
            BROADCAST = 28,
            BTN_ACTION = 29,
            BTXN = 30,
            BULK_ORDER = 31,
            BUSINESSLAYER = 32,
            Backoffice = 33,
            BlotterProcessRequest = 34,
            Broad = 35,
            Broker = 36,
            C = 37,
            CACHE = 38,
            CALLFORAPPLICATIONLOG = 39,
            CALLFORORSRESPONSELOG = 40,
            CALLFORRESPONSELOG = 41,
            CATCH_BLOCK_REQUEST = 42,
            CD = 43,
            CLIENTQUERY = 44,
            CLIENT_REQUEST = 45,
            COMMON = 46,
            COMMON_DB_REQ = 47,
            COMMON_MSG = 48,
            CONFIRMED = 49,
            CONSOLE = 50,
            CONTROL = 51,
            CONTROL_CLASSES = 52,
            CS = 53,
            ChangeExpiryDates = 54,
            Client = 55,
            ClientMessage = 56,
            ClientOrder = 57,
            ClientQuery = 58,
            ClntRequest = 59,
            Close = 60,
            CommonRequest = 61,
            ComponentNet = 62,
            Crash = 63,
            Critical = 64,
            Custom = 65,
            D = 66,
            DATA = 67,
            DATABASE = 68,
            DBBased = 69,
            DLL = 70,
            DNR = 71,
            DataManagerRequest = 72,
            Database = 73,
            DayEnd_Report = 74,
            Default = 75,
            Diagnostics = 76,
            Disabled = 77,
            Disaster = 78,
            Display = 79,
            EMPTY = 80,
            /// <summary>
            /// ERROR (81), Error (86), EXCEPTION (5), EXECEPTION (84), Exception (89) and exception
            /// (385) are all different values, so checks by value or by case-sensitive name keep
            /// them apart.
            /// </summary>
            ERROR = 81,
            ERROR_LOG = 82,
            EXCHANGE = 83,
            EXECEPTION = 84,
            E_SEND = 85,
            Error = 86,
            ErrorLogging = 87,
            Event = 88,
            Exception = 89,
            ExceptionLogs = 90,
            ExceptionMessage = 91,
            Exit = 92,
            FAIL = 93,
            FETCHING = 94,
            FEUPDATE = 95,
            FILERESPONSE = 96,
            FLEXO_USER = 97,
            FM = 98,
            FORM_OPEN = 99,
            FRMSETTINGS = 100,
            FROMBACK = 101,
            FROMFRONT = 102,
            FR_REQ = 103,
            Failure = 104,
            FatTimeStamp = 105,
            File = 106,
            Fixed = 107,
            FormLoad = 108,
            FormSubmission = 109,
            Function = 110,
            FunctionToFunction = 111,
            GENERAL = 112,
            GENERAL_REQUEST = 113,
            GENERAL_SUBSCRIPTION = 114,
            GENERIC = 115,
            GETOSPORDERNO = 116,
            GLOBAL = 117,
            GUI = 118,
            GUIrequests = 119,
            General = 120,
            GeneralRequest = 121,
            GenerateLog = 122,
            Get = 123,
            GridUpdate = 124,
            HANDLED_EXCEPTION = 125,
            HRT = 126,
            Handled = 127,
            Held_Released_Response = 128,
            HostCommunication = 129,
            IBM = 130,
            IGNORE = 131,
            IGNORESETCALCULATION = 132,
            IN = 133,
            INFO = 134,
            INFORMATION = 135,
            INSERT = 136,
            INTERACTIVE = 137,
            INTERNAL = 138,
            INTERNAL_MULTI_SEC_LTP_REQ = 139,
            INTERNAL_OLD = 140,
            INTERNAL_PROCESS = 141,
            IN_NA = 142,
            ITS = 143,
            ITSAPI = 144,
            ITS_API = 145,
            Info = 146,
            InfoMessage = 147,
            Information = 148,
            InformationRequest = 149,
            InformativeMessage = 150,
            Input = 151,
            InteractiveREQ = 152,
            Internal = 153,
            InternalRequest = 154,
            Invalid = 155,
            LOG = 156,
            LOGGING = 157,
            LOGIN = 158,
            LOGOUT = 159,
            LOGREQRESTYPE = 160,
            LOGS = 161,
            LOG_UPLOAD = 162,
            LOG_WITHOUT_STKTRACE = 163,
            LiveRequest = 164,
            Local = 165,
            LocalCall = 166,
            Log = 167,
            LogMessage = 168,
            Logging = 169,
            Low = 170,
            MAIN = 171,
            MANUAL_OI_SLICING = 172,
            MARKET_WATCH_DETAIL = 173,
            METHOD = 174,
            MF = 175,
            MFDCONTROLREQUEST = 176,
            MFD_ORDER = 177,
            MFSIPSWP_PLEDGE_OE = 178,
            MF_REQ = 179,
            MODIFY_ORDER = 180,
            MSGREQ_CRITICAL = 181,
            MULTIPLE = 182,
            MarketWatch = 183,
            MasterRequest = 184,
            Message = 185,
            Method = 186,
            MethodCalling = 187,
            MsgBox = 188,
            MultiSae = 189,
            N1_DATABASE = 190,
            NA = 191,
            NONE = 192,
            NORMAL = 193,
            NOTANALYSED = 194,
            NOTAPPLICABLE = 195,
            NULL = 196,
            NewOI = 197,
            NewOrder = 198,
            /// <summary>
            /// NoRequest (199), No_Request (200), NONE (192), None (202), NULL (196) and Void (361)
            /// are distinct values. None of them is 0, which belongs to BCAST, so an unset field
            /// reads as BCAST, not as any of these.
            /// </summary>
            NoRequest = 199,
            No_Request = 200,
            NonTransaction = 201,
            None = 202,
            Normal = 203,
            Normal_Request = 204,
            NotApplicable = 205,
            NotSpecified = 206,
            OE_OM_REQUEST = 207,
            OI = 208,
            OILogInformation = 209,
            OLDADOLOG = 210,
            ONLINE_REQUEST = 211,
            OPERATIONAL = 212,
            ORDER = 213,
            ORDERENTRY = 214,
            ORDERREQ = 215,
            ORDER_CANCELLATION = 216,
            ORDER_UPLOAD = 217,
            ORDINARYREQUEST = 218,
            ORSREQ = 219,
            ORSSendReq = 220,
            ORS_RESPONSE_PROCESSING = 221,
            OTHER = 222,
            OTHERREQ = 223,
            OTHERS = 224,
            OTHER_SERVICE = 225,
            OUTBOUND = 226,
            OUTGOING = 227,
            OWSREQUEST = 228,
            OneWay = 229,
            Ongoing = 230,
            Online = 231,
            OnlineHold = 232,
            Order = 233,
            OrderBook = 234,
            OrderEntry = 235,
            OrderInstruction = 236,
            OrderModify = 237,
            OrderRelated = 238,
            OrderRequest = 239,
            Orders = 240,
            Other = 241,
            OtherRequest = 242,
            Outgoing = 243,
            PAGERESPONSE = 244,
            PARMREQRESP = 245,
            PLACE_SECURITIES = 246,
            PLAIN_TEXT = 247,
            POSITION = 248,
            Pending = 249,
            PlaceOrder = 250,
            Polling = 251,
            PreviousTrades = 252,
            ProgramLog = 253,
            ProxyConnector = 254,
            Querry = 255,
            Query = 256,
            Queue = 257,
            REDI_INT_REQ = 258,
            REQ = 259,
            REQTYPE_UISERVICE = 260,
            REQUEST = 261,
            REQUESTFROM_ORDER_SCREEN = 262,
            REQUEST_TYPE_SEND = 263,
            REQUEST_USER = 264,
            RESPONSE = 265,
            RESPONSIVE = 266,
            RT_INFORMATION = 267,
            RUNTIME_EXCEPTION = 268,
            Receive = 269,
            ReceiveResponse = 270,
            Record = 271,
            Refresh = 272,
            Reply = 273,
            ReportType = 274,
            Request = 275,
            RequestForSubmit = 276,
            RequestResponseOnly = 277,
            Response = 278,
            ResponseCame = 279,
            ResponseRcvd = 280,
            Respose = 281,
            S2H = 282,
            SEARCH = 283,
            SECURETRANSACTION = 284,
            SELECT_QUERY = 285,
            SEMINFOMASTER = 286,
            SEND = 287,
            SENT = 288,
            SENT_REQUEST = 289,
            SERVICE = 290,
            SERVICEREQUEST = 291,
            SET = 292,
            SIAMS = 293,
            SLICEORDERSSEND = 294,
            SOCKET = 295,
            SOCKET_CONNECTED = 296,
            SQL = 297,
            STP_ORDER_ENTRY = 298,
            SYSTEM = 299,
            S_EXCEPTION = 300,
            SendMessage = 301,
            SendOrder = 302,
            SendOrders = 303,
            ServerRequest = 304,
            SessionActivity = 305,
            Snapshot = 306,
            SocketCall = 307,
            StandingInstruction = 308,
            StartUp = 309,
            Static_Request = 310,
            Success = 311,
            Sync = 312,
            System = 313,
            T5 = 314,
            TCP = 315,
            TC_DBHIT = 316,
            TC_INT_ORD_MOD_REQ = 317,
            TOOL = 318,
            TRADE = 319,
            TRADE_LOG = 320,
            TRADE_REQ = 321,
            TRADE_TERMINAL_RMS = 322,
            TRANSACTION = 323,
            TRNS_REQ = 324,
            Terminal = 325,
            To_be_Decided = 326,
            TradeAllocationDownloadLog = 327,
            TradeBook = 328,
            TradePosition = 329,
            Trading = 330,
            TradingDiary = 331,
            TransactionRequest = 332,
            Trigger = 333,
            UI = 334,
            UIACTION = 335,
            UIBOJMessages = 336,
            UIInstruction = 337,
            UILayer = 338,
            UIRequest = 339,
            UI_Action = 340,
            UI_Call = 341,
            UI_REQUEST = 342,
            UI_Update = 343,
            UNDEFINED = 344,
            UNKNOWN = 345,
            UPITransaction = 346,
            UPI_TRANSFER = 347,
            UPLOADING = 348,
            USER = 349,
            USER_LOGIN_REQ = 350,
            USER_REQUEST = 351,
            UiException = 352,
            UnHandledExceptions = 353,
            UnKnown = 354,
            /// <summary>
            /// UNKNOWN (345), UnKnown (354) and Unknown (355) are three separate values, and
            /// UNDEFINED is 344.
            /// </summary>
            Unknown = 355,
            UpDateRequest = 356,
            Update = 357,
            UserInput = 358,
            UserRequest = 359,
            Validation = 360,
            Void = 361,
            WARNING = 362,
            WEB_REQ_TYPE_DDE_REALTIME = 363,
            WINUSER = 364,
            WORK_JOB = 365,
            WRITE = 366,
            WS = 367,
            WebRequest = 368,
            WebResponse = 369,
            Website = 370,
            WinForm = 371,
            WorkStation = 372,
            const_InternalRequest = 373,
            eAction = 374,
            eCONTROL = 375,
            eDefault = 376,
            eEvent = 377,
            eGet = 378,
            eLogOnly = 379,
            ePlaceOrder = 380,
            eRT_MarketWatch = 381,
            eTWS_TWS = 382,
            enmRequestUpdatedBy = 383,
            enuSpreadEntryResponse = 384,
            exception = 385,
            gblREQ_OTHERS = 386,
            logout = 387,
            ncUpdate = 388,
            request = 389,
        }

        /// <summary>
        /// Apart from Blue and Red, which are 0 and 1 by position, every value is explicit and
        /// rises by one up to red at 162.
        /// </summary>
        public enum EnumRespOutputColor
        {
            /// <summary>
            /// Blue is 0 and is therefore the default colour.
            /// </summary>
            Blue=0,
            /// <summary>
            /// Red is 1, while RED (110), red (162), RedColor (123), Red_Color (124) and the other
            /// red spellings each have their own value. A colour test against Red alone therefore
            /// accepts only Red.
            /// </summary>
            Red,
            A = 2,
            AMBER = 3,
            Admin = 4,
            AliceBlue = 5,
            B = 6,
            BG_COLOR_WHITE = 7,
            BLACK = 8,
            BLACKONRED = 9,
            /// <summary>
            /// BLUE (10), blue (144) and const_Blue (146) are separate from Blue (0), so only Blue
            /// is the default colour.
            /// </summary>
            BLUE = 10,
            BLUEONWHITE = 11,
            BNCSERROR = 12,
            BRIGHT_RED = 13,
            BROWN = 14,
            BROWNCOLOR = 15,
            Back = 16,
            Black = 17,
            Blank = 18,
            Brown = 19,
            Bull = 20,
            C = 21,
            CBlack = 22,
            CLIENT = 23,
            COLOR_BLACK = 24,
            COLOR_BLUE = 25,
            COLOR_DEFAULT = 26,
            COLOR_RED = 27,
            COLOR_WHITE = 28,
            Cadetblue = 29,
            CellBGCRed = 30,
            Common = 31,
            Critical = 32,
            DARKRED = 33,
            DEBUG = 34,
            DEFAULT = 35,
            DEFAULT_COLOR = 36,
            DESIRED_RESPONSE = 37,
            DISPLAY_ERROR = 38,
            DarkBlue = 39,
            DarkGreen = 40,
            DarkSeaGreen = 41,
            Database = 42,
            Debug = 43,
            Decription = 44,
            DeepPink = 45,
            DefColor = 46,
            Default = 47,
            DefaultColor = 48,
            DenyColor = 49,
            ERROR = 50,
            ERRORS = 51,
            ERROR_RED = 52,
            EVENTUPDATE = 53,
            EXCEPTION = 54,
            EXCEPTION_OUTPUT = 55,
            E_RED = 56,
            Echo = 57,
            Empty = 58,
            Error = 59,
            ErrorColor = 60,
            ErrorMgs = 61,
            ErrorOutputColor = 62,
            Exception = 63,
            FAIL = 64,
            FONTRED = 65,
            FOREBLACK = 66,
            FOREVER = 67,
            FROMSERVER = 68,
            Failure = 69,
            Fatal = 70,
            G = 71,
            GENERAL = 72,
            GRAY = 73,
            GREEN = 74,
            GREY = 75,
            Green = 76,
            HTML_STD = 77,
            IN = 78,
            INFO = 79,
            Info = 80,
            InformationColor = 81,
            LIGHTBLUE = 82,
            LOG_BLACK = 83,
            LOG_EXCEPTION = 84,
            LOW = 85,
            LogBlackColor = 86,
            LtCorel = 87,
            MAGENTA = 88,
            MAKE_RED = 89,
            MSGBOX_LOG = 90,
            MarketRespounceColor = 91,
            NA = 92,
            NONCOLORED = 93,
            NONE = 94,
            NORMAL = 95,
            NoColor = 96,
            None = 97,
            Normal = 98,
            O = 99,
            ORS = 100,
            OTHER_ERROR = 101,
            OUTPUTCOLOR_BLACK = 102,
            Off = 103,
            Orange = 104,
            OutError = 105,
            OutputDebugString = 106,
            POPUP_LOG = 107,
            Pink = 108,
            R = 109,
            RED = 110,
            REDFONT = 111,
            RED_VALUE = 112,
            RESPBLUE = 113,
            RESPONSECOLOR = 114,
            RESPONSE_OUTPUT_COLOR_BLACK = 115,
            RESP_BIG = 116,
            RESP_COLOR_WHITE = 117,
            RESP_COL_BLACK = 118,
            RESP_GREY = 119,
            RESP_RED = 120,
            RESP_WHITE = 121,
            RESULT = 122,
            RedColor = 123,
            Red_Color = 124,
            Regular = 125,
            RespOutput_Red = 126,
            ResponseColor = 127,
            Row1 = 128,
            SPRED_BLACK = 129,
            SUCCESS = 130,
            Success = 131,
            TEXT = 132,
            Transparent = 133,
            VBBlack = 134,
            WARNING = 135,
            WHITE = 136,
            WHITE_BLACK_DEFAULT = 137,
            WRITE = 138,
            White = 139,
            WhiteBk = 140,
            YELLOW = 141,
            _RED = 142,
            black = 143,
            blue = 144,
            common = 145,
            const_Blue = 146,
            eBlack = 147,
            eDefaultColor = 148,
            eFRWithYL = 149,
            eNone = 150,
            eRED = 151,
            eRed = 152,
            eRespError = 153,
            eRespOutputFormmul = 154,
            enmResponseOutputColorRed = 155,
            enumGREEN = 156,
            enumRED = 157,
            gblERESPCOLOR_BLACK = 158,
            green = 159,
            noColor = 160,
            none = 161,
            red = 162,
        }

        /// <summary>
        /// CancelRequest to StartRequest are 1 to 4 by position. CANCEL, MODIFY, PAUSE and START
        /// (5, 6, 7 and 12) and the SIP_BASKET_REQ_ spellings (8 to 11) are separate values, not
        /// aliases.
        /// </summary>
        public enum EnumSIPBasketRequestType
        {
            CancelRequest = 1,
            ModifyRequest,
            PauseRequest,
            StartRequest,
            CANCEL = 5,
            MODIFY = 6,
            PAUSE = 7,
            SIP_BASKET_REQ_CANCEL = 8,
            SIP_BASKET_REQ_CHANGE = 9,
            SIP_BASKET_REQ_PAUSE = 10,
            SIP_BASKET_REQ_START = 11,
            START = 12,
        }

        /// <summary>
        /// Creation to Orders are 1 to 6 by position, and CHANGE resumes at 7. Modification (2),
        /// MODIFY (14) and ModifyRequest (15) differ from one another, as do View (4) and ViewOrder
        /// (26).
        /// </summary>
        public enum EnumSIPRequestType
        {
            Creation=1,
            Modification,
            Cancellation,
            View,
            Trail,
            Orders,
            CHANGE = 7,
            CREATE = 8,
            CreateRequest = 9,
            DETAIL = 10,
            EnumQuickSIPViewChanges = 11,
            EnumQuickSIPViewOrder = 12,
            EnumQuickSIPViewTrail = 13,
            MODIFY = 14,
            ModifyRequest = 15,
            NEWORDERS = 16,
            NewRequest = 17,
            OrderHistory = 18,
            PREVTRAIL = 19,
            QuickSIP = 20,
            SIPDETAILS = 21,
            SIPRequestBook = 22,
            StockSIP = 23,
            VIEWEXECUTIONDETAILS = 24,
            VIEWORDERTRAIL = 25,
            ViewOrder = 26,
            ViewTrail = 27,
        }

        /// <summary>
        /// The only member is 1, so default(EnumSearch) names nothing.
        /// </summary>
        public enum EnumSearch
        {
            frmMarketWatch = 1,
        }

        /// <summary>
        /// Values run by position from ByOrderEnty at 1 to ByLimits at 8, so inserting a line
        /// renumbers every member after it. 0 names no source.
        /// </summary>
        public enum EnumSendOrderBy
        {
            ByOrderEnty=1,
            ByBulkOrderEntry,
            ByPendingOrders,
            ByMarketWatch,
            ByMarketByPrice,
            BySystemMessage,
            ByBulkModify,
            ByLimits,
        }
        
        /// <summary>
        /// Leg1 and Leg2 are 0 and 1 by position, and Security1 and Security2 are pinned at 2 and
        /// 3, so all four values are distinct and Leg1 is the default.
        /// </summary>
        public enum EnumSimultaneous
        {
            Leg1,
            Leg2,
            Security1 = 2,
            Security2 = 3,
        }

        /// <summary>
        /// AutoUpdate is 1 and ManualUpdate 2, so 0 names neither.
        /// </summary>
        public enum EnumUpdate
        {
            AutoUpdate=1,
            ManualUpdate = 2,
        }

        /// <summary>
        /// Every member has an explicit value, so reordering these lines changes nothing. Note that
        /// MCXCMD (15) sits below FIX (16), and the values are not contiguous. Casting an integer
        /// that is not listed, such as 17, still yields an ExchangeType, so check it with
        /// Enum.IsDefined before relying on a name.
        /// </summary>
        public enum ExchangeType
        {
            /// <summary>
            /// The per-segment values group by tens: 11 to 14, 21 to 24 and 31 to 34 each hold the
            /// EQU, DRV, CDX and MF segments in that order, for NSE, BSE and MCX respectively.
            /// </summary>
            NSEEQU = 11,
            NSEDRV = 12,
            NSECDX = 13,
            NSEMF = 14,
            FIX = 16,
            MCXCMD = 15, 
            BSEEQU = 21,
            BSEDRV = 22,
            BSECDX = 23,
            BSEMF  = 24,
            NCDEXCMD = 25,
            EO = 26,
            MCXEQU = 31,
            MCXDRV = 32,
            MCXCDX = 33,
            MCXMF = 34,
            NEWOI = 35,
            /// <summary>
            /// BSE (36), MCX (42) and NSE (44) are separate from the per-segment values such as
            /// BSEEQU (21) and NSEEQU (11), so a check against NSE does not match NSEEQU.
            /// </summary>
            BSE = 36,
            BSECMD = 37,
            CDX = 38,
            COMMODITY = 39,
            CURR = 40,
            DRV = 41,
            MCX = 42,
            MCXEO = 43,
            NSE = 44,
            NSECMD = 45,
        }

        /// <summary>
        /// This enum is zero-based and is not marked as flags: fpSecMonitor is 0 and
        /// fpAlgoPrivilege is 7. Combining members with bitwise OR does not give distinct sets.
        /// </summary>
        public enum FUNC_PRIVS
        {
            /// <summary>
            /// Values follow line order, so moving any line, such as fpHeatMap, renumbers it and
            /// every line below it.
            /// </summary>
            fpSecMonitor ,      
            fpExcelWatch ,     
            fpArbitWatch ,      
            fpHeatMap ,         
            fpBasketTrading ,   
            fpProgTrading ,    
            fpOIgeneration,
            fpAlgoPrivilege
        }

        

        /// <summary>
        /// Bank is 0 and is therefore the default mode.
        /// </summary>
        public enum FundTransferMode
        {
            Bank,
            UPI
        }

        public enum Instruments
        {
            /// <summary>
            /// FUTURE_STOCKS to OPTION_INDEXES are 1 to 4 by position, and BULLION is pinned at 5
            /// right after them. FUTURE (13), FUTURES (14) and Futures (15) are three distinct
            /// values, and OPTIONS (24) is separate from the option names above.
            /// </summary>
            FUTURE_STOCKS=1,
            FUTURE_INDEXES,
            OPTION_STOCKS,
            OPTION_INDEXES,
            BULLION = 5,
            CES = 6,
            CUR = 7,
            DERIVATIVES = 8,
            DERIVATIVE_CALLOPTION = 9,
            DERIVATIVE_PUTOPTION = 10,
            EQUITY = 11,
            FUTIDX = 12,
            FUTURE = 13,
            FUTURES = 14,
            Futures = 15,
            IN_INDEX_FUTURE = 16,
            IN_INDEX_OPTION = 17,
            Index = 18,
            NSEFutIdx = 19,
            NSEFutStk = 20,
            NSEOptIdx = 21,
            NSEOptStk = 22,
            OPTIDX = 23,
            OPTIONS = 24,
            OPTSTK = 25,
            RETAIL_DEBT = 26,
        }

        /// <summary>
        /// Proxy is 0 and is therefore the default login type.
        /// </summary>
        public enum LoginType
        {
            Proxy,
            Relay,
            Streamer,
            AutoReconnect = 3,
            LOGIN_SERVER = 4,
            LoginRetry = 5,
            ORSLogin = 6,
            /// <summary>
            /// STREAMER (7) differs from Streamer (2), so the two spellings do not compare equal.
            /// </summary>
            STREAMER = 7,
            ToORS = 8,
        }

        public enum MessageType
        { 
            /// <summary>
            /// Error is 0 and the default, and Information is 1. ERROR (2) and INFORMATION (3) are
            /// separate values, so a test for Error does not accept ERROR.
            /// </summary>
            Error=0,
            Information,
            ERROR = 2,
            INFORMATION = 3,
        }

        public enum MesssageWarningType
        {
            /// <summary>
            /// NewOI is 1 and SimOE 2 by position, and Illiquid continues at 3, so 0 matches no
            /// warning type.
            /// </summary>
            NewOI=1,
            SimOE,
            Illiquid = 3,
            OKCancel = 4,
            WARNING = 5,
        }
        
        /// <summary>
        /// New, Modify, BuyBackNew and BuyBackModify are 1 to 4 by position, and 0 is not a member.
        /// </summary>
        public enum OrderType
        {
            New = 1,
            Modify,
            BuyBackNew,
            BuyBackModify
        }

        /// <summary>
        /// Market to PClose are 1 to 5 by position, so inserting a line renumbers everything below
        /// it.
        /// </summary>
        public enum PriceType
        {
            Market = 1,
            LTP,
            Ask,
            Bid,
            PClose
        }

        public enum ProxyMessageType
        {
            /// <summary>
            /// Connection is 0 and the default, Reconnection is 1 and NoConnection is 2, while
            /// AuthFailed and ServerResponse are pinned at 3 and 4.
            /// </summary>
            Connection,
            Reconnection,
            NoConnection,
            AuthFailed = 3,
            ServerResponse = 4,
        }

        public enum PurchaseType
        {
            /// <summary>
            /// Fresh is 1 and Additional 2 by position, and Consolidated is pinned at 3.
            /// </summary>
            Fresh = 1,
            Additional,
            Consolidated = 3,
        }

        /// <summary>
        /// The values match EnumQueries one for one only up to 15 (CLIENT_TRADE_CANCEL and
        /// TRADE_CANCEL). From 16 they diverge: CLIENT_BOS_REJ is 16 here, while EXPIRED is 16
        /// there. Converting between the two by integer is therefore only meaningful for 1 to 15.
        /// </summary>
        public enum Query
        {
            CLIENT_CONFIRM_STATUS=1,
            CLIENT_PENDING_STATUS,
            CLIENT_MODIFIED_STATUS,
            CLIENT_CANCELLED_STATUS,
            CLIENT_RETURNED_STATUS,
            CLIENT_FROZEN_STATUS,
            CLIENT_FLOPPY_STATUS,
            CLIENT_ALL_STATUS,
            CLIENT_PREVIOUS_TRADES,
            CLIENT_ACTIVITY_LOG,
            CLIENT_MARK_TO_MARKET,
            CLIENT_NET_POSITION,
            BULK_ORD_MOD_CANCEL,
            CLIENT_TRADE_MODIFY,
            CLIENT_TRADE_CANCEL,
            /// <summary>
            /// CLIENT_BOS_REJ and the four members after it are 16 to 20 by position, so a member
            /// inserted anywhere above shifts them as well.
            /// </summary>
            CLIENT_BOS_REJ,
            CLIENT_EXCH_REJ,
            CLIENT_SUSPENDED_STATUS,
            CLIENT_EXPIRED_STATUS,
            CLIENT_EXECUTED_STATUS,
        }

        /// <summary>
        /// The underlying type is byte. Yes is 0, so a default RepeatAlert is Yes, not No.
        /// </summary>
        public enum RepeatAlert : byte
        {
            Yes,
            /// <summary>
            /// No is 1. As a byte-based enum, it casts directly to and from byte.
            /// </summary>
            No
        }
        public enum ReportType
        {
            /// <summary>
            /// TradesDone to AutoRejectionReport are 1 to 17, the first sixteen by position. The
            /// aliases below reuse these values, and the distinct values after 17 are explicit and
            /// go up to TradesDayWise at 74.
            /// </summary>
            TradesDone=1,
            OrderLog,
            ConfirmsForTheDay,
            OrderInstructionLog,
            OrderStatus,
            ClientNP,
            DealerNP,
            NRIDemat,
            BankHoldRel,
            RemoteOrderLog,
            RemoteTradesDone,
            RemoteDealerNP,
            OrderConfirmation,
            TradeConfirmation,
            NetPosition,
            PledgeUnPledge,
            AutoRejectionReport = 17,
            // the bank hold/release report as its reply starts it (eBankHoldRel), the download fetches it (BankHoldRelReport),
            // the extraction reads it (BankTransferReport) and the note writes it (BankHoldRel): one value
            BankHoldRelReport = BankHoldRel,
            BankTransferReport = BankHoldRel,
            CLIENTNAME = 20,
            // confirms for the day, client and dealer net position as their replies start them (RunningTrades, ClientOutstanding,
            // DealerOutstanding), the download fetches them, the extraction reads them and the note writes them: one value each
            CNP = ClientNP,
            CONSOLIDATED = 22,
            CONSOLIDATEDEXCHANGE = 23,
            ClientFlashReportUI = ConfirmsForTheDay,
            ClientNetPositionReport = ClientNP,
            ClientOutstanding = ClientNP,
            ConfirmationsReport = ConfirmsForTheDay,
            ConfirmsfortheDay = ConfirmsForTheDay,
            // the remote clients' net position as the extraction reads it; its reply starts it (eRemoteDealer), the download
            // fetches it (RemoteDealerNetPosition) and the note writes it (RemoteClntNetPos): one value
            ConsolidatedNetPosition = RemoteDealerNP,
            /// <summary>
            /// DAYBOOK refers forward to NetPositionReport (46), which C# allows between constant
            /// members. NoteNetPosition and OPTR_DEALER_NP take 46 as well, while NetPosition is 15
            /// and NETPOSITION is 43.
            /// </summary>
            DAYBOOK = NetPositionReport,
            DETAILS = 31,
            Dealer = DealerNP,
            DealerNPReport = DealerNP,
            DealerNetPosition = ClientNP,
            DealerOutstanding = DealerNP,
            // the NRI demat report as the extraction reads it; its reply starts it (eNRIDemat), the download fetches it
            // (NRIReport): one value
            DepositoryNetPosition = NRIDemat,
            DetailedNetPosition = DealerNP,
            EntryInstrLog = 38,
            EntryLog = OrderLog,
            // the remote clients' trades done as the extraction reads it; its reply starts it (eRemoteTradesDone), the download
            // fetches it (RemoteTradesReport) and the note writes it (RemoteClntTradeDone): one value
            ExcerciseLogReport = RemoteTradesDone,
            // the order status report as its reply starts it (FinalOrder), the download fetches it (OrderStatus), the
            // extraction reads it (OrderStatusLog) and the note writes it (OrderBook): one report, one value
            FinalOrder = OrderStatus,
            GROSSVALUE = 42,
            NETPOSITION = 43,
            NETPOSITIONEXCHANGE = 44,
            NRIReport = NRIDemat,
            NetPositionReport = 46,
            NoteNetPosition = NetPositionReport,
            NoteOrderLog = OrderConfirmation,
            NoteTradesDone = TradeConfirmation,
            OIBLog = 50,
            OPTR_DEALER_NP = NetPositionReport,
            // the operator reports: their replies start them (ORDERLOG, TRADESDONE, DAYBOOK), the download fetches them
            // (OPTR_*), the extraction reads them (OrderConfirmation ...) and the note writes them (Note*): one value each
            OPTR_ORD_CONFRIM = OrderConfirmation,
            OPTR_TRADES_CONFIRM = TradeConfirmation,
            ORDERLOG = OrderConfirmation,
            OrderBook = OrderStatus,
            OrderInstructionFile = 56,
            OrderLogReport = OrderLog,
            // the remote clients' order log as the extraction reads it; its reply starts it (eRemoteOrderLog), the download
            // fetches it (RemoteOrderLog) and the note writes it (RemoteClntOrderLog): one value
            OrderLogReportWithResubmittedOrders = RemoteOrderLog,
            OrderStatusLog = OrderStatus,
            PLEDGE_REPORT = 60,
            Packet = 61,
            REPORTEXCHANGE = 62,
            RemoteClntNetPos = RemoteDealerNP,
            RemoteClntOrderLog = RemoteOrderLog,
            RemoteClntTradeDone = RemoteTradesDone,
            RemoteDealerNetPosition = RemoteDealerNP,
            RemoteTradesReport = RemoteTradesDone,
            Report = 68,
            RunningTrades = ConfirmsForTheDay,
            TRADESDONE = TradeConfirmation,
            /// <summary>
            /// TradeDone (71) and TradesDone (1) are different values, so the two spellings do not
            /// select the same report.
            /// </summary>
            TradeDone = 71,
            // the trades done report as its reply starts it (eTrades_Done), the download fetches it (Trades), the
            // extraction reads it (TradeLogReport) and the note writes it (TradeDone): one report, one value
            TradeLogReport = TradeDone,
            Trades = TradeDone,
            TradesDayWise = 74,
            eBankHoldRel = BankHoldRel,
            eNRIDemat = NRIDemat,
            eRemoteDealer = RemoteDealerNP,
            eRemoteOrderLog = RemoteOrderLog,
            eRemoteTradesDone = RemoteTradesDone,
            eTrades_Done = TradeDone,
        }

        public enum RetailLoginType
        { 
            /// <summary>
            /// Trader to Inquiry are 1 to 5 by position. TRADER (15), OPERATOR (13) and ClientLogin
            /// (8) are separate from Trader (1), Operator (3) and Client (4).
            /// </summary>
            Trader=1,
            SalesTrader,
            Operator,
            Client,
            Inquiry,
            BackOfficeClientLogin = 6,
            BackOfficeLogin = 7,
            ClientLogin = 8,
            FundTransferLogin = 9,
            HEAD = 10,
            LoginForNothing = 11,
            MANAGER = 12,
            OPERATOR = 13,
            RetailLogin = 14,
            TRADER = 15,
        }

        public enum SegmentType
        {
            /// <summary>
            /// EibsEq to EibsMF are 1 to 4 by position, and Derivatives is pinned at 5, so EibsDrv
            /// (2) and Derivatives are distinct.
            /// </summary>
            EibsEq=1,
            EibsDrv,
            EibsEqDrv,
            EibsMF,
            Derivatives = 5,
        }

        /// <summary>
        /// StatDefault is 0 and is the value of an uninitialised status. The remaining states
        /// follow in start-then-end order from 1 to 4.
        /// </summary>
        public enum SodEodStatus
        {
            StatDefault,
            StatSodStarted,
            StatSodEnded,
            StatEodStarted,
            StatEodEnded,
            /// <summary>
            /// EOD is 5 and is not an alias of StatEodEnded (4).
            /// </summary>
            EOD = 5,
        }

        public enum SourceForm
        {
            /// <summary>
            /// NormalOrderEntry to BackOut are 1 to 3 by position. BasketBackOut is 4, while
            /// eBasketBackout is a separate 5.
            /// </summary>
            NormalOrderEntry = 1,
            SimultaneousOrderEntry,
            BackOut,
            BasketBackOut = 4,
            eBasketBackout = 5,
        }

        public enum TWS_LoginType
        {
            /// <summary>
            /// OWS is 0 and the default, and IVRS is 1. The rest are pinned from 2 to 6, and TWS
            /// (4) differs from TWS_LOGIN_NORMAL (6).
            /// </summary>
            OWS,
            IVRS,
            DT = 2,
            KIYM = 3,
            TWS = 4,
            TWS_LOGIN_APP_BB = 5,
            TWS_LOGIN_NORMAL = 6,
        }

        /// <summary>
        /// As a struct, a default UpdateTable has both names null rather than empty. Copies are
        /// independent values.
        /// </summary>
        public struct UpdateTable
        {
            public string TableName;
            public string FieldName;
        }
        /// <summary>
        /// Every value is explicit and zero-based; frmAddHocHoldRelease is 0 and is the default.
        /// </summary>
        public enum enmfrmType
        { 
            frmAddHocHoldRelease=0,
            /// <summary>
            /// frmQuery (1) and Query (10) are two values, and frmOrderEntry (2), ORDER_ENTRY (6)
            /// and OrderEntry (8) are three.
            /// </summary>
            frmQuery=1,
            frmOrderEntry=2,
            frmMKTWatch=3,
            MFOrderEntry = 4,
            MFQueryWindow = 5,
            ORDER_ENTRY = 6,
            ORDER_ENTRY_MF = 7,
            OrderEntry = 8,
            PreTrade = 9,
            Query = 10,
            SELL = 11,
            frmSchemeList = 12,
        }

        /// <summary>
        /// InProgress is 0, so a default status reads as in progress until it is set.
        /// </summary>
        public enum enumUpiStatus{ 
            InProgress=0,
            /// <summary>
            /// Success (1) and SUCCESS (14) are distinct, as are the failure spellings Failure,
            /// FAIL, FAILED, FAILURE, Fail and Failed (2 to 7), UPI_FAILED (17) and failed (18). A
            /// success or failure test by value must list every spelling it accepts.
            /// </summary>
            Success=1,
            Failure=2,       
            FAIL = 3,
            FAILED = 4,
            FAILURE = 5,
            Fail = 6,
            Failed = 7,
            Initiated = 8,
            PAYLOAD_SAVED = 9,
            PENDING = 10,
            Pending = 11,
            RESPONSE_PENDING = 12,
            SUBMITTED = 13,
            SUCCESS = 14,
            TimeOutOrAuthFailed = 15,
            UPI_API_CHECK = 16,
            UPI_FAILED = 17,
            failed = 18,
            waiting = 19,
        }
        /// <summary>
        /// OI statuses, written by name (ToString) as OIB_STATUS holds them.
        /// </summary>
        public enum EnumOIStatus
        {
            /// <summary>
            /// Dealing is 0 and Rejected 9 by position. Because the stored text is the name,
            /// renaming a member stops it matching rows already written, while reordering changes
            /// only the integers.
            /// </summary>
            Dealing,
            AmendReq,
            CancelReq,
            Assigned,
            Transit,
            SentFulToExch,
            Reported,
            DoneForDay,
            Cancelled,
            Rejected
        }

        /// <summary>
        /// The local tables that clsDataTableObjects keeps in memory.
        /// </summary>
        public static class EnumDataTableLocal
        {
            /// <summary>
            /// Each value equals its field name. As const fields, they are copied into calling code
            /// when it is compiled, so changing one requires every assembly that uses it to be
            /// rebuilt.
            /// </summary>
            public const string SYSTEM_MESSAGES = "SYSTEM_MESSAGES";
            public const string STOCK_EXCH_MASTER = "STOCK_EXCH_MASTER";
            public const string INSTRUMENT_MASTER = "INSTRUMENT_MASTER";
            public const string INSTRMNT_QUOTATION_DTL = "INSTRMNT_QUOTATION_DTL";
            public const string INSTRMNT_IDNTFCN_DTL = "INSTRMNT_IDNTFCN_DTL";
            public const string INDEX_MASTER = "INDEX_MASTER";
            public const string EXCH_ORDER_DTLS = "EXCH_ORDER_DTLS";
            public const string DEALER_MASTER = "DEALER_MASTER";
            public const string BHAV_COPY = "BHAV_COPY";
            public const string ATTRIBUTE_MASTER = "ATTRIBUTE_MASTER";
        }

        /// <summary>
        /// ORD_TRANS_CODE values of basket orders: a cancellation from the exchange is stored with
        /// the order cancellation confirmation code; a basket sub-order modification has its own.
        /// </summary>
        public enum EnumOrderTransCode
        {
            /// <summary>
            /// CANCEL_FROM_EXCHANGE has no literal of its own: it takes the integer of
            /// TC_INT_OC_CONFIRMATION_RESP through the cast, so it changes whenever that member
            /// does. GSUBMODORDER is fixed at 7009.
            /// </summary>
            CANCEL_FROM_EXCHANGE = (int)EnumInternalTranscode.TC_INT_OC_CONFIRMATION_RESP,
            GSUBMODORDER = 7009
        }

        /// <summary>
        /// OIB_TRANSCODE of the order instruction requests that change an OI: amend, cancel and
        /// reassign.
        /// </summary>
        public enum Transcode
        {
            /// <summary>
            /// All three values come from EnumInternalTranscode through int casts, so comparing an
            /// OIB_TRANSCODE with a Transcode member is a comparison with those internal codes.
            /// </summary>
            MANUALAMENDREQ = (int)EnumInternalTranscode.TC_INT_OI_MOD_REQ,
            MANUALCANCELREQ = (int)EnumInternalTranscode.TC_INT_OI_CAN_REQ,
            ASSIGNREQUEST = (int)EnumInternalTranscode.TC_INT_OI_D1_REASSGN_REQ
        }

        /// <summary>
        /// AT order types (ATOrderType) that carry trail price, trail amount and book profit.
        /// </summary>
        public enum enumOrderTypes
        {
            /// <summary>
            /// TwoLegOrder is 1, FourLegOrder is 2 and ThreeLegOrder is 3, so a value is not the
            /// number of legs: FourLegOrder gives 2.
            /// </summary>
            TwoLegOrder = 1,
            FourLegOrder = 2,
            ThreeLegOrder = 3
        }

        public enum EnumAtOrderType
        {
            /// <summary>
            /// BRACKET_ORDER is the only member and is 3, the same integer as
            /// enumOrderTypes.ThreeLegOrder.
            /// </summary>
            BRACKET_ORDER = 3
        }

        public enum EnumInstrumentName
        {
            /// <summary>
            /// EQUITY is 0, so it is both the only value and the default.
            /// </summary>
            EQUITY
        }

        /// <summary>
        /// Index into clsVariables.ExchUserDetail, in the order the logon reply lists exchanges.
        /// </summary>
        public enum EnumExchange
        {
            /// <summary>
            /// NSE and NSE_EQ are indexes 0 and 1, and BSE is 4, so indexes 2 and 3 have no name
            /// here.
            /// </summary>
            NSE = 0,
            NSE_EQ = 1,
            BSE = 4
        }

        /// <summary>
        /// Reason codes of the order server compared with a reply's ReasonCode.
        /// </summary>
        public static class EnumErrorCode
        {
            /// <summary>
            /// The constant is a short, 5000, so the comparison with ReasonCode is numeric. As a
            /// const, its value is compiled into the callers.
            /// </summary>
            public const short TC_NSE_MBPK_PARTIALFILLNQTYMOD_FAIL = 5000;
        }

        /// <summary>
        /// Message codes of the order server's confirmations for bracket, margin plus and switch
        /// orders. The stand-in order server sends the same values from this enum.
        /// </summary>
        public enum EnumTransCode
        {
            /// <summary>
            /// The confirmations run from 7001 to 7008 without a gap.
            /// EnumOrderTransCode.GSUBMODORDER takes the next number, 7009, and EnumMessageCode
            /// starts at 7101.
            /// </summary>
            NEW_AT_BRACKET_ORDER_CONFIRMATION = 7001,
            MODIFY_AT_BRACKET_ORDER_CONFIRMATION = 7002,
            CANCEL_AT_BRACKET_ORDER_CONFIRMATION = 7003,
            MARGIN_PLUS_ORDER_CONFIRMATION = 7004,
            MODIFY_MARGIN_PLUS_ORDER_CONFIRMATION = 7005,
            CANCEL_MARGIN_PLUS_ORDER_CONFIRMATION = 7006,
            SWITCH_ORDER_CONFIRMATION = 7007,
            SWITCH_ORDER_REJECTION = 7008
        }

        /// <summary>
        /// The form that opened the mutual fund client list (frmClientListMF.PropClientListLoadedFrom).
        /// The values are those of EnumGetClientID for the same forms; 4 and 5 are the adhoc
        /// hold/release and demat balance forms, which EnumGetClientID does not name.
        /// </summary>
        public enum EnumClientListLoadedFrom
        {
            /// <summary>
            /// Every member except FromAdhocHoldRelease and FromDemateBalance takes its value from
            /// EnumGetClientID, so those values move whenever that enum's members do.
            /// </summary>
            FromMFOrderEntry = EnumGetClientID.ORDER_ENTRY_FORM,
            FromDPOrderEntry = EnumGetClientID.MFD_ORDER_ENTRY_FORM,
            FromSIPSWPDPOrderEntry = EnumGetClientID.SIP_SWP_ORDER_ENTRY_FORM,
            FromAdhocHoldRelease = 4,
            FromDemateBalance = 5,
            FromUnitHolidngQuery = EnumGetClientID.UNITHOLDING_QUERY_FORM,
            FromOrderQuery = EnumGetClientID.ORDER_QUERY_FORM,
            FromSIPSWPOrderQuery = EnumGetClientID.SIPSWP_QUERY_FORM,
            FromDividendBookQuery = EnumGetClientID.DIVIDEND_QUERY_FORM,
            FromCashFlow = EnumGetClientID.CASHFLOW_QUERY_FORM,
            FromMFESIPSWPOrderEntry = EnumGetClientID.MFE_SIP_SWP_ORDER_ENTRY_FORM,
            FromFATCA = EnumGetClientID.FATCA_FORM,
            FromSwitchOrderQuery = EnumGetClientID.SWITCH_QUERY_FORM,
            FromSTPOrderQuery = EnumGetClientID.STP_QUERY_FORM
        }

        /// <summary>
        /// Error ids of the client registration reply (INT_OWS_CLIENT_REGISTRATION_RESP), the ones the
        /// authentication form's TokenValidationErrorResponse reads.
        /// </summary>
        public enum TWS_MdiResponseCodes
        {
            /// <summary>
            /// The ids run from 21 to 29 and then 31 and 32. No member is 30, so a reply carrying
            /// 30 casts to an unnamed value.
            /// </summary>
            InvalidClientId = 21,
            ProblemWithDataBase = 22,
            AnswersAreIncorrect = 23,
            ClientIdandTokenIdNotMatch = 24,
            ClientIsAlreadyLoggedIn = 25,
            ClientIdIsLocked = 26,
            TokenIdIsInvalid = 27,
            ClientHasNotYetAgreedToTheDisclaimer = 28,
            ClientIsDisabled = 29,
            TokenHasExpired = 31,
            AttemptToLogTradeICustomer = 32
        }

        /// <summary>
        /// Transaction codes stored in ALGO_OIB.AO_TRANSCODE, the message code of the last reply
        /// for an algo order instruction.
        /// </summary>
        public static class clsEnumTranscode
        {
            public enum OITranscode
            {
                /// <summary>
                /// Each member takes the value of an EnumInternalTranscode member, so the stored
                /// codes follow that enum. The enclosing class is static and holds only this enum,
                /// so members are reached as clsEnumTranscode.OITranscode plus the member name.
                /// </summary>
                DMA_NEW_TRANSIT = EnumInternalTranscode.TC_INT_OI_DMA_REQ,
                DMA_NEW_ACK = EnumInternalTranscode.TC_INT_OI_DMA_RESP_ACCEPT,
                DMA_MOD_RJT = EnumInternalTranscode.TC_INT_OI_DMA_MOD_REJ_RESP,
                DMA_CAN_RJT = EnumInternalTranscode.TC_INT_OI_DMA_CAN_REJ_RESP,
                Fix_Temp_New = EnumInternalTranscode.TC_INT_FIX_ALGO_OI_REQ,
                Algo_Internal_Reject_Code = EnumInternalTranscode.TC_INT_ALGO_INTERNAL_REJECT,
                Algo_Exch_Reject_Code = EnumInternalTranscode.TC_INT_OI_DMA_REJ_RESP,
                Modify_Exec = EnumInternalTranscode.TC_INT_ALGO_ORDER_MOD_RSP,
                Cancel_Exec = EnumInternalTranscode.TC_INT_ALGO_ORDER_CAN_RSP,
                Algo_Expired = EnumInternalTranscode.TC_INT_ALGO_ORDER_EXPIRY_RESP
            }
        }

        /// <summary>
        /// Price columns of the NSE market-by-price sheets: the sell sheet shows the price first,
        /// the buy sheet last.
        /// </summary>
        public enum NSEGridColNames
        {
            /// <summary>
            /// BestSell is column 0 and BestBuy column 2, so column 1 has no name here.
            /// BSEGridColNames holds the same numbers, so either enum gives the same index.
            /// </summary>
            BestSell = 0,
            BestBuy = 2
        }

        /// <summary>
        /// Price columns of the BSE market-by-price sheets, laid out as the NSE ones.
        /// </summary>
        public enum BSEGridColNames
        {
            /// <summary>
            /// These values match NSEGridColNames. Changing one enum without the other would make
            /// the two sheets' price columns differ.
            /// </summary>
            BestSell = 0,
            BestBuy = 2
        }

        /// <summary>
        /// Transaction codes of the quick SIP book requests and the message codes of their replies.
        /// </summary>
        public enum EnumInterFaceTransCode
        {
            /// <summary>
            /// The first six members take their values from EnumInternalTranscode. The three
            /// rejection codes are pinned at -6397, -6398 and -6399, so the enum's underlying type
            /// must stay signed for them to compile.
            /// </summary>
            TC_INT_VIEW_QUICK_SIP_HDR_REQ = EnumInternalTranscode.TC_INT_VIEW_EQU_QUICK_SIP,
            TC_INT_CANCEL_QUICK_SIP_REQ = EnumInternalTranscode.TC_INT_CANCEL_QUICK_SIP,
            TC_INT_CHANGE_QUICK_SIP_REQ = EnumInternalTranscode.TC_INT_CHANGE_QUICK_SIP_STATUS,
            TC_INT_CANCEL_QUICK_SIP_RESP = EnumInternalTranscode.TC_INT_CANCEL_EQU_QUICK_SIP_RESP,
            TC_INT_CHANGE_QUICK_SIP_RESP = EnumInternalTranscode.TC_INT_CHANGE_QUICK_SIP_PAUSE_RESP,
            TC_INT_CHANGE_QUICK_SIP_RESP1 = EnumInternalTranscode.TC_INT_CHANGE_QUICK_SIP_RESTART_RESP,
            TC_INT_CANCEL_QUICK_SIP_REJECTED_RESP = -6397,
            TC_INT_CHANGE_QUICK_SIP_REJECTED_RESP = -6398,
            TC_INT_CHANGE_QUICK_SIP_REJECTED_RESP1 = -6399
        }

        /// <summary>
        /// Error ids of the market-by-price replies; INT_REQ_OK is success.
        /// </summary>
        public enum IntErrors
        {
            /// <summary>
            /// INT_REQ_OK is 0, so a default IntErrors reads as success. Any id other than the two
            /// listed casts to an unnamed value.
            /// </summary>
            INT_REQ_OK = 0,
            E_INT_INVALID_SEC_ID = 1
        }

        /// <summary>
        /// Session names shown on the derivatives order entry form, compared by name.
        /// </summary>
        public enum EnumMarketStatus
        {
            /// <summary>
            /// PreOpen is 0 and Close 3 by position. Because values are compared by name, renaming
            /// a member changes which text matches, while reordering changes only the integers.
            /// </summary>
            PreOpen,
            Open,
            PreOpenEnd,
            Close
        }

        /// <summary>
        /// Index into clsVariables.ExchUserDetail of each exchange's cash segment (the order of
        /// EnumExchangeSegMent).
        /// </summary>
        public enum EnumExchanges
        {
            /// <summary>
            /// Each value comes from EnumExchangeSegMent, spelled with a capital M.
            /// EnumExchangeSegment below, with a lowercase m, is a different enum whose NSECASH is
            /// 1 and BSECASH is 5.
            /// </summary>
            NSEEQ = EnumExchangeSegMent.NSEEqu,
            BSEEQ = EnumExchangeSegMent.BSEEqu,
            MCX = EnumExchangeSegMent.MCXEqu
        }

        /// <summary>
        /// Index into clsVariables.ExchUserDetail of the NSE and BSE cash and derivatives segments.
        /// </summary>
        public enum EnumExchangeCode
        {
            /// <summary>
            /// NSE and BSE take the same EnumExchangeSegMent members as EnumExchanges.NSEEQ and
            /// BSEEQ, so they hold the same indexes.
            /// </summary>
            NSE = EnumExchangeSegMent.NSEEqu,
            NSED = EnumExchangeSegMent.NSEDer,
            BSE = EnumExchangeSegMent.BSEEqu,
            BSED = EnumExchangeSegMent.BSEDer
        }

        /// <summary>
        /// Message codes of the order server confirming a trade's product conversion.
        /// </summary>
        public enum EnumMessageCode
        {
            /// <summary>
            /// The five codes run from 7101 to 7105 without a gap.
            /// </summary>
            MSG_TRD_CONV_SUCC_NSE_CM_C_2_PS = 7101,
            MSG_TRD_CONV_SUCC_NSE_FO_C_2_PS = 7102,
            MSG_TRD_CONV_SUCC_NSE_FO_P_2_CS = 7103,
            MSG_TRD_CONV_SUCC_NSE_FO_P_TO_M = 7104,
            MSG_TRD_CONV_SUCC_NSE_FO_M_TO_C = 7105
        }

        /// <summary>
        /// Segment letters of the request header, sent by name: C cash, D derivatives, E equity,
        /// F futures.
        /// </summary>
        public enum Segment
        {
            /// <summary>
            /// C is 0, D is 1, E is 2 and F is 3. Because the header carries the name, renaming a
            /// letter changes what is sent, while reordering changes only the integers.
            /// </summary>
            C,
            D,
            E,
            F
        }

        /// <summary>
        /// clsLogin.UserType of a trader.
        /// </summary>
        public const char UserType_Trader = 'T';

        /// <summary>
        /// Order types kept in clsVariables.gnOrderType and the spread order's CommOrdType.
        /// </summary>
        public enum EnumOrderType
        {
            /// <summary>
            /// Market is 1 and MF_ALLAPT_OPENORD is 4. EnumOrderSide.BSP and SSP are 5 and 6, not 2
            /// and 3. The mutual fund enumOrderType below differs from this enum's name only in the
            /// case of its first letter and reuses 1 and 2 for Lumpsum and Redeem, so a stored
            /// integer means whatever the enum the reader casts it to says.
            /// </summary>
            Market = 1,
            BSP = 2,
            SSP = 3,
            MF_ALLAPT_OPENORD = 4
        }

        /// <summary>
        /// 1-based position of each exchange's cash flag in EM_INSTRUMENT.
        /// </summary>
        public enum EnumExchangeSegment
        {
            /// <summary>
            /// NSECASH is position 1 and BSECASH position 5, so positions 2 to 4 have no name here.
            /// </summary>
            NSECASH = 1,
            BSECASH = 5
        }

        /// <summary>
        /// Error ids of the quick SIP replies; SUCCESSFUL is 0.
        /// </summary>
        public enum EnumErrorIds
        {
            /// <summary>
            /// SUCCESSFUL is 0, so a default EnumErrorIds reads as success.
            /// </summary>
            SUCCESSFUL = 0,
            PROCESSING_ERROR = 1
        }

        /// <summary>
        /// Mutual fund order types kept in clsVariables.gnOrderType.
        /// </summary>
        public enum enumOrderType
        {
            /// <summary>
            /// Lumpsum is 1 and Redeem 2, so 0 names neither.
            /// </summary>
            Lumpsum = 1,
            Redeem = 2
        }

        /// <summary>
        /// Error ids of the security information reply.
        /// </summary>
        public enum FOStruct_ErrDesc
        {
            /// <summary>
            /// Succesful is 0 and the default, NoDataFound is 1 and DatabaseError is 2.
            /// </summary>
            Succesful = 0,
            NoDataFound = 1,
            DatabaseError = 2
        }

        /// <summary>
        /// Integer flags such as clsVariables.IsBulkModifyClick.
        /// </summary>
        public enum Enumcondition
        {
            /// <summary>
            /// FALSE is 0 and TRUE is 1, so (int)Enumcondition.TRUE gives 1 and an unset flag reads
            /// as FALSE.
            /// </summary>
            FALSE = 0,
            TRUE = 1
        }

        /// <summary>
        /// clsVariables.RtlLayoutValue: TradeTime inherits the parent's direction, LTR and RTL set it.
        /// </summary>
        public enum EnumRTLLayout
        {
            /// <summary>
            /// TradeTime is 0 and is therefore the default layout.
            /// </summary>
            TradeTime = 0,
            LTR = 1,
            RTL = 2
        }

        /// <summary>
        /// Order types of the BNCS mutual fund order entry kept in clsVariables.gnOrderType.
        /// </summary>
        public enum EnumBNCSTrading
        {
            /// <summary>
            /// The only member is 5, so a default of 0 names nothing.
            /// </summary>
            nOrderType_SPEEDEX = 5
        }

        /// <summary>
        /// Scheme list modes of frmSchemeList.
        /// </summary>
        public enum g_nSecSchemapID
        {
            /// <summary>
            /// AdhocHold is 1 and the only mode, so 0 names nothing.
            /// </summary>
            AdhocHold = 1
        }

        /// <summary>
        /// Error ids of the across-exchange market-by-price reply.
        /// </summary>
        public enum TCPErrorMessageConstants
        {
            /// <summary>
            /// NOT_A_VALID_USER is 1 and DATA_REQ_FOR_THE_DAY_NOT_OPENED is 2. No member stands for
            /// success, so 0 casts to an unnamed value.
            /// </summary>
            NOT_A_VALID_USER = 1,
            DATA_REQ_FOR_THE_DAY_NOT_OPENED = 2
        }

        /// <summary>
        /// Settlement types of an order entry.
        /// </summary>
        public enum EnumSettType
        {
            /// <summary>
            /// OrdSettNormal is 0, so it is both the only member and the default.
            /// </summary>
            OrdSettNormal = 0
        }

        /// <summary>
        /// Order status filter of the net position results.
        /// </summary>
        public enum EnumResultsOrderStatus
        {
            /// <summary>
            /// OpenOrder is 1 and the only member, so 0 names nothing.
            /// </summary>
            OpenOrder = 1
        }

        /// <summary>
        /// Settings key of the forms that keep their grid column settings under a code.
        /// </summary>
        public enum EnumFormCode
        {
            /// <summary>
            /// BulkClientCodeCorr is 0 by position and is the only member.
            /// </summary>
            BulkClientCodeCorr
        }

        /// <summary>
        /// Error ids of the spread market-by-price reply.
        /// </summary>
        public enum EnumErrorChecker
        {
            /// <summary>
            /// NO_RECORD_FOUND is 1 and the only id, so 0 has no name.
            /// </summary>
            NO_RECORD_FOUND = 1
        }

        /// <summary>
        /// Disclosed quantity flag value of a pending order.
        /// </summary>
        public enum DiscQtyFlag
        {
            /// <summary>
            /// DISCQTY is 1 and the only member, so 0 names nothing.
            /// </summary>
            DISCQTY = 1
        }
    }
}
