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
            OperationDelete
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
            PREVTTQTY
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
            ID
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
        public enum DateTimePickerFormat
        {
            ddmmmyyyy = 1,
            HHmmss = 2
        }
        #endregion
        /// <summary>
        /// A value type, so assigning or passing it copies all six fields; a change made to a copy
        /// does not reach the original.
        /// </summary>
        public struct AutoRefreshParameters
        {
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
            frmMarketWatch,
            frmBlotter,
            frmAlgoOrderParentBlotter
        }
        /// <summary>
        /// ConnectionStatus
        /// </summary>
        public enum ConnectionStatus
        {
            noConnetion,
            activeConnection,
            disabled
        }
        /// <summary>
        /// BCAST_MODE
        /// </summary>
        public enum EnumBCastMode
        {
            Public = 1,
            Selective,
            Internal
        
        }
        /// <summary>
        /// ENUM_INSTALLMODE
        /// </summary>
        public enum EnumInstallMode
        {
            setup,
            replace,
        }
        /// <summary>
        /// ENUM_GET
        /// </summary>
        public enum EnumGet
        {
            ByName = 1,
            ByID,
            ByClientId, 
            ByBankAccount, 
            ByExchClientid,
            ByNIN
        }
        /// <summary>
        /// ENUM_GLOBALDATATABLE
        /// </summary>
        public enum EnumGlobalDataTable
        {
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
            CmdCustodian
        }
        /// <summary>
        /// ENUM_GET_CLIENT_ID
        /// </summary>
        public enum EnumGetClientID
        {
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
            STP_QUERY_FORM = 14
        }
        /// <summary>
        /// ENUM_DEPTH_DATA
        /// </summary>
        public enum EnumExchangeSegMent
        {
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
            frmShareProjection

        }
        /// <summary>
        /// ENUM_FILTER
        /// </summary>
        public enum EnumFilter
        {
            SetFilter = 1,
            ApplyFilter,
        }

        /// <summary>
        /// ENUM_DP_DB_LINK_FLAG
        /// </summary>
        public enum EnumDpDbLinkFlg
        {
            SERVELET = 1,
            TCPIP
        }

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
            FloppyOrder
        }

        public enum EnumGetSetSettings
        {
            GetRead = 1,
            SetWrite
        }

        /// <summary>
        /// Numbered from 0, so Center is also the value of a default-initialised field.
        /// </summary>
        public enum EnumFormPosition
        {
            Center,
            Lower,
            Middle,
            AboveOrderEntry

        }

        public enum EnumFormWindowType
        {
            Sizable = 1,
            Fixed,
            None
        }

        public enum EnumDisplaySettings
        {
            Custom,
            Relative
        }

        public enum EnumDisplayMode
        {
            NoDisplay,
            SingleDisplay,
            DualDisplay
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
            DSA_REQ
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
            Information
        }
        #endregion

        #region AB02ModificationFittingWithToWA
        public enum EnumIVRSCheck
        {
            Checked = 1,
            Unchecked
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
            DSA_ALGO
        }
        /// <summary>
        /// Explicit values from 0 to 3; NoFTP is 0 and so is the default for an unset field.
        /// </summary>
        public enum EnumFtpMode
        {
            NoFTP = 0,
            FTP = 1,
            SFTP = 2,
            HTTP = 3,
        }

        /// <summary>
        /// Byte-backed with Inc at 0 and Dec at 1, so a default value means Inc.
        /// </summary>
        public enum DeltaType : byte
        {
            Inc,
            Dec
        }

        /// <summary>
        /// Byte-backed with Abs at 0 and Per at 1, so a default value means Abs.
        /// </summary>
        public enum DeltaTypeValue : byte
        {
            Abs,
            Per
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
