namespace RaldeVia.MiraVex
{
    public partial class clsConstantsEnums
    {
        public enum EnumLogFOR
        {
            LOGTWS=1,
            LOGSERVICE=2,
            LOGMF=3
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
            UATPublic
        }

        /// <summary>
        /// The values step by 10, which leaves room for intermediate stages without renumbering.
        /// </summary>
        public enum EnumLogonProgressStatus
        {
            PleaseWait = 10,
            CheckingSysteSettings = 20,
        }

        public enum EnumMBP
        {
            CumMBP,
            ConsolMBP,
            DepthChain,
            DepthBar,
            MBP,
            SimMBP,
            MBO,
            VWAPCalc
        }

        public enum EnumMachineInfo
        {
            MachineName = 1,
            MachineIP
        }

        public enum EnumMessage
        {
            General,
            Order,
            Trade,
        }

        public enum EnumMessageboxReply
        {
            Yes = 1,
            No,
            Cancel
        }

        public enum EnumNetworkMode
        {
            NoNetwork,//No Network
            BroadCast,//Broad Cast Network
            DialUp//Dial Up Network
        }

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
        }
        
        public enum EnumOrderMode
        {
            Createnew = 1,
            Modify,
            Cancel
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
        }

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
            EndTime,
        }

        public enum EnumProtocol
        {
            TCP=1,
            UDP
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
            BLOCKED
        }

        public enum EnumQueryOperationalMode
        {
            ReturnInteger = 1,
            ReturnDataTable,
            ReturnDataSet,
            ReturnDataSetWithTableName,
            ReturnString,
        }

        public enum EnumReadWriteRegistry
        {
            Read = 1,
            Write,
        }

        public enum EnumReconnectToServer
        {
            ConnectToProxy = 1,
            ConnectToRelay,
        }

        public enum EnumReconnectToStreamer
        {
            ConnectToStreamer=1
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
        }

        public enum EnumRespOutputColor
        {
            /// <summary>
            /// Blue is 0 and is therefore the default colour.
            /// </summary>
            Blue=0,
            Red
        }

        public enum EnumSIPBasketRequestType
        {
            CancelRequest = 1,
            ModifyRequest,
            PauseRequest,
            StartRequest,
        }

        public enum EnumSIPRequestType
        {
            Creation=1,
            Modification,
            Cancellation,
            View,
            Trail,
            Orders,
        }

        public enum EnumSearch
        {
            frmMarketWatch = 1,
        }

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
        
        public enum EnumSimultaneous
        {
            Leg1,
            Leg2
        }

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
            NEWOI = 35
        }

        /// <summary>
        /// This enum is zero-based and is not marked as flags: fpSecMonitor is 0 and
        /// fpAlgoPrivilege is 7. Combining members with bitwise OR does not give distinct sets.
        /// </summary>
        public enum FUNC_PRIVS
        {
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
            FUTURE_STOCKS=1,
            FUTURE_INDEXES,
            OPTION_STOCKS,
            OPTION_INDEXES,
        }

        /// <summary>
        /// Proxy is 0 and is therefore the default login type.
        /// </summary>
        public enum LoginType
        {
            Proxy,
            Relay,
            Streamer,
        }

        public enum MessageType
        { 
            Error=0,
            Information
        }

        public enum MesssageWarningType
        {
            NewOI=1,
            SimOE,
        }
        
        public enum OrderType
        {
            New = 1,
            Modify,
            BuyBackNew,
            BuyBackModify
        }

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
            Connection,
            Reconnection,
            NoConnection,
        }

        public enum PurchaseType
        {
            Fresh = 1,
            Additional,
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
            No
        }
        public enum ReportType
        {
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
            PledgeUnPledge
        }

        public enum RetailLoginType
        { 
            Trader=1,
            SalesTrader,
            Operator,
            Client,
            Inquiry,
        }

        public enum SegmentType
        {
            EibsEq=1,
            EibsDrv,
            EibsEqDrv,
            EibsMF,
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
        }

        public enum SourceForm
        {
            NormalOrderEntry = 1,
            SimultaneousOrderEntry,
            BackOut,
        }

        public enum TWS_LoginType
        {
            OWS,
            IVRS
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
            frmQuery=1,
            frmOrderEntry=2,
            frmMKTWatch=3
        }

        /// <summary>
        /// InProgress is 0, so a default status reads as in progress until it is set.
        /// </summary>
        public enum enumUpiStatus{ 
            InProgress=0,
            Success=1,
            Failure=2       
        }
    }
}
