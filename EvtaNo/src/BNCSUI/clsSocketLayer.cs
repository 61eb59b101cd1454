/*
 * Holds the connection objects and the notification surface of a socket layer: six public Winsock
 * connections and one private one, a framework Socket and worker Thread, a reconnect target kept
 * in EnumCurrentPort and exposed through CurrentPort, and a long list of events named after
 * message codes. Subscribers attach handlers with += to hear about one kind of message at a time.
 * Because these are field-like events, only code inside this class can raise them, and each event
 * keeps its own separate list of handlers. All but five of the events use
 * DataReceivedEventHandler. The rest are the sequence check, the ORS-down and connection-status
 * notices, and the download and update header events. Every field starts at its default: null for
 * references and zero for the enum.
 */
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;
using EvtaNo.BNCSUI;
using System.Runtime.Remoting.Contexts;
namespace EvtaNo.BNCSUI
{
	public partial class clsSocketLayer
	{
		/// <summary>
		/// Private byte buffer; it stays null until something in the class assigns it, so any code
		/// that indexes it must run after that assignment.
		/// </summary>
		private byte[] mbyte;

		/// <summary>
		/// Six public Winsock connection fields follow. Because they are public fields rather than
		/// properties, any caller can read, replace or null them without the class being told, so
		/// code that uses them must expect whatever instance is currently stored.
		/// </summary>
		public Winsock mobjMartixSock;

		public Winsock mobjBcastSock;

		public Winsock mobjCommonSock;

		public Winsock mobjBcastSenderSock;

		public Winsock mobjBcastSenderRTD;

		public Winsock mobjInstTWSSock;

		/// <summary>
		/// Backing field for CurrentPort. As an enum field it starts at the underlying value zero,
		/// which is not guaranteed to be a named member of EnumReconnectToServer.
		/// </summary>
		private clsConstantsEnums.EnumReconnectToServer EnumCurrentPort;

        /// <summary>
        /// The worker thread and socket are the framework's own System.Threading.Thread and
        /// System.Net.Sockets.Socket types, separate from the Winsock fields. Both are private and
        /// null until assigned.
        /// </summary>
        private Thread worker;
        private Socket socket;

		/// <summary>
		/// Plain read/write wrapper over EnumCurrentPort with no validation or side effects.
		/// Setting it does not touch any socket. Any value of the enum's underlying type is
		/// accepted, including one that matches no named member, for example a value cast from an
		/// unexpected integer.
		/// </summary>
		public clsConstantsEnums.EnumReconnectToServer CurrentPort
		{
			get
			{
				// Returns the stored value as is, so a read before any set yields the zero
				// default.
				return EnumCurrentPort;
			}
			set
			{
				// Overwrites without checking whether the value changed; repeated sets of the same
				// value are harmless.
				EnumCurrentPort = value;
			}
		}

		/// <summary>
		/// Each event below is independent: a handler attached to one never fires for another, even
		/// when two names differ only by a suffix. When an event is raised, its handlers run in the
		/// order they were attached, on the raising thread. If one handler throws, the handlers
		/// after it in that list do not run.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_LOGON_RSP;

		/// <summary>
		/// Logon has two separate events, this one and TC_INT_LOGON_RSP. A consumer that needs both
		/// must subscribe to each.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_ADDITONAL_DATA_LOGON_RSP;

		/// <summary>
		/// The password change response and its validation response are separate events, so one
		/// handler does not see the other's messages.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_PASSWD_CHANGE_RESP_Received;

		public event DataReceivedEventHandler TC_INT_PASSWD_CHANGE_VALID_RESP_Received;

		/// <summary>
		/// The plain error response and the COVER variant on the next event are distinct.
		/// Subscribing to one does not deliver the other.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_ERROR_RSP_Received;

		public event DataReceivedEventHandler TC_INT_ERROR_RSP_COVER_Received;

		/// <summary>
		/// Spelling in names such as Recieved and Receieved must be matched exactly when
		/// subscribing, because the compiler resolves events by their exact identifier.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_DRV_2L_ERROR_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_LTP_PORTFOLIO_RESP;

		public event DataReceivedEventHandler TC_INT_PORTFOLIO_SECURITY_RESP;

		public event DataReceivedEventHandler TC_INT_ALERT_RESP;

		public event DataReceivedEventHandler TC_INT_POST_CLOSE_PRICE_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_INDEX_VAL_RESP;

		public event DataReceivedEventHandler TC_INT_SIMUL_ORDER_VALID_RESP;

		public event DataReceivedEventHandler TC_INT_LOCAL_OI_ASSIGN_TO_ST_RESP;

		public event DataReceivedEventHandler TC_INT_LOCAL_OI_ASSIGN_TO_ST_CONF_RESP;

		public event DataReceivedEventHandler TC_INT_BULK_REASSGN_CMPLT_RESP;

		/// <summary>
		/// This market watch event and the _NEW variant below are separate events, so a screen that
		/// must handle both message forms needs a handler on each.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_EQU_DRV_MKT_WATCH_RESP_Received;

		public event DataReceivedEventHandler TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW;

		public event DataReceivedEventHandler TC_INT_DRV_SPREAD_MKT_WATCH_RESP;

		public event DataReceivedEventHandler TC_INT_ALGO_CAN_REJECT_Received;

		public event DataReceivedEventHandler TC_INT_ALGO_REJECT_Received;

		public event DataReceivedEventHandler TC_INT_ALGO_INTERNAL_REJECT_Received;

		public event DataReceivedEventHandler TC_INT_ALGO_INTERNAL_CANCEL_REJECT_Received;

		public event DataReceivedEventHandler TC_INT_ALGO_ORDER_CAN_RSP_Received;

		public event DataReceivedEventHandler TC_INT_ALGO_OIB_DLOAD_DATA_RESP_Received;

		public event DataReceivedEventHandler TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI_Received;

		public event DataReceivedEventHandler TC_INT_ALGO_FIRST_LEVEL_ACK_Received;

		public event DataReceivedEventHandler TC_INT_ALGO_ORDER_ENTRY_RSP_Received;

		public event DataReceivedEventHandler TC_INT_ALGO_ORDER_EXPIRY_RESP_Received;

		public event DataReceivedEventHandler TC_INT_LOCAL_OI_ALLOCATE_CONF_RESP_Received;

		public event DataReceivedEventHandler TC_INT_LOCAL_OI_CONF_RESP_Received;

		public event DataReceivedEventHandler TC_INT_OI_REQ_Received;

		public event DataReceivedEventHandler TC_INT_OI_DONE_FOR_DAY_RESP_Received;

		public event DataReceivedEventHandler TC_INT_OI_RESP_ACCEPT_Receieved;

		public event DataReceivedEventHandler TC_INT_OI_CAN_REQ_Recieved;

		public event DataReceivedEventHandler TC_INT_OI_MOD_REQ_Recieved;

		public event DataReceivedEventHandler TC_INT_OI_RESP_REJECT_Recieved;

		public event DataReceivedEventHandler TC_INT_LOCAL_OI_ERROR_RESP_Received;

		public event DataReceivedEventHandler TC_INT_OI_D1_REASSGN_REQ;

		public event DataReceivedEventHandler TC_INT_OI_D2_REASSGN_REQ;

		public event DataReceivedEventHandler TC_INT_LOCAL_OI_D1_REASSGN_CONF_RESP;

		public event DataReceivedEventHandler TC_INT_LOCAL_OI_ST1_DELEGATE_RESP;

		public event DataReceivedEventHandler TC_INT_LOCAL_OI_ST2_DELEGATE_RESP;

		public event DataReceivedEventHandler TC_INT_LOCAL_OI_REDELEGATE_ST2_CONF_RESP;

		public event DataReceivedEventHandler TC_INT_LOCAL_OI_REDELEGATE_ST1_RESP;

		/// <summary>
		/// Header and data events such as ACTIVE_DEALER_LIST_RESP_HEADER and
		/// ACTIVE_DEALER_LIST_RESP are declared as separate events. A consumer that builds a list
		/// from a header and its records must attach to both and keep its own state between the two
		/// calls.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER;

		public event DataReceivedEventHandler TC_INT_RE_DEALER_LIST_RESP_HEADER;

		public event DataReceivedEventHandler TC_INT_RE_DEALER_LIST_RESP;

		public event DataReceivedEventHandler TC_INT_ACTIVE_DEALER_LIST_RESP;

		/// <summary>
		/// Error events for the dealer lists are separate from the data events, so a consumer
		/// waiting on a list must also subscribe here or it will never learn that the request
		/// failed.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_ACTIVE_DEALER_LIST_ERROR_RESP;

		public event DataReceivedEventHandler TC_INT_RE_DEALER_LIST_ERROR_RESP;

		public event DataReceivedEventHandler TC_INT_OI_ERROR_RESP_Receieved;

		public event DataReceivedEventHandler TC_INT_DRV_LTP_DLOAD_RESP;

		public event DataReceivedEventHandler TC_INT_EQU_QRY_NSM_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_DRV_QRY_DNSM_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_DRV_SPREAD_COMB_DTLS_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_EQU_BSM_QRY_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_ENTITY_STRATEGY_DETAILS_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_LINK_ORDER_TRADE_RESP_Received;

		public event DataReceivedEventHandler TC_INT_LINK_ORDER_TRADE_ERR_RESP_Received;

		public event DataReceivedEventHandler TC_INT_TRADE_AGGREGATION_ERR_RESP_Received;

		public event DataReceivedEventHandler TC_INT_TRADE_AGGREGATION_TYPE_RESP_Received;

		/// <summary>
		/// Entry, modify and cancel requests of the same kind each get their own event, so handling
		/// all three takes three subscriptions.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_OI_DMA_REQ;

		public event DataReceivedEventHandler TC_INT_OI_DMA_MOD_REQ;

		public event DataReceivedEventHandler TC_INT_OI_DMA_CAN_REQ;

		/// <summary>
		/// This name has no TC_INT_ prefix but uses the same delegate type as the rest, so the same
		/// handler method can be attached to it.
		/// </summary>
		public event DataReceivedEventHandler DMA_REJECT_RESP;

		public event DataReceivedEventHandler TC_INT_EQU_SEC_INFO_RESP_Received;

		public event DataReceivedEventHandler TC_INT_TRADE_ALLOCATION_RESPONSE;

		public event DataReceivedEventHandler TC_INT_INDEX_DATA_RESP;

		public event DataReceivedEventHandler TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_EQU_TRD_MOD_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_EQU_TRADE_MODIFY_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_DRV_TRADE_MODIFY_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_EQU_ERROR_TRADE_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_TRADE_ERROR_Recieved;

		public event DataReceivedEventHandler TC_INT_EQU_CLIENT_CODE_TRDMODIFY_RESP_Recieved;

		public event DataReceivedEventHandler TC_TRADE_MOD_CONF_RESP_Recieved;

		public event DataReceivedEventHandler TC_TRADE_MOD_REJ_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_BASKET_ORDER_REQ_Recieved;

		public event DataReceivedEventHandler TC_INT_MANUAL_FILL_RESP;

		public event DataReceivedEventHandler TC_INT_EQU_BASKET_ORDER_ENTRY_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_EQU_BASKET_ORDER_ENTRY_ERROR_Received;

		public event DataReceivedEventHandler TC_INT_ERROR_RESP_BASKETBACKOUT_Received;

		public event DataReceivedEventHandler TC_INT_BASKET_LTP_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_BASKET_LTP_HDR_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_DRV_BASKET_ORDER_ENTRY_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_DRV_BASKET_ORDER_ENTRY_ERROR_Recieved;

		public event DataReceivedEventHandler TC_EQU_NSE_MARKET_ORDER_PRICE_CONF_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_ERROR_RSP_BULKOI_SEND_ORDER_Recieved;

		public event DataReceivedEventHandler TC_INT_EQU_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved;

		public event DataReceivedEventHandler TC_INT_DRV_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved;

		public event DataReceivedEventHandler TC_INT_EQU_MKT_WATCH_FROM_BLOTTER_RESP;

		/// <summary>
		/// Another event without the TC_INT_ prefix. It is the same DataReceivedEventHandler type,
		/// so it is subscribed like any other event here.
		/// </summary>
		public event DataReceivedEventHandler INT_BEST_PRICE_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_EQU_ORDER_CANCEL_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_EQU_ORDER_ENTRY_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_EQU_ORDER_MODIFY_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_DRV_ORDER_MODIFY_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_DRV_ORDER_ENTRY_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_CDX_ORDER_MODIFY_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_CDX_ORDER_ENTRY_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_DRV_ORDER_CANCEL_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_CMD_ORDER_MODIFY_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_CMD_ORDER_ENTRY_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_CMD_ORDER_CANCEL_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_DRV_SPREAD_CANCEL_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_DMA_RSP_Recieved;

		/// <summary>
		/// TC_INT_TRADE_ALLOCATION_UPD_RESPONSE and TC_INT_TRADE_ALLOCATION_UPD_RESPONSE_Received
		/// further down are two distinct events. A handler attached to one is not called when the
		/// other is raised.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_TRADE_ALLOCATION_UPD_RESPONSE;

		public event DataReceivedEventHandler TC_INT_EQU_GTD_ORDER_ENTRY_BLOCK_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_OC_CONFIRMATION_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_OM_CONFIRMATION_RESP_Recieved;

		/// <summary>
		/// The net position header and data are split into two events, as with the other HDR pairs,
		/// so a consumer must subscribe to both.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_MLB_NETPOS_RESP_HDR_Recieved;

		public event DataReceivedEventHandler TC_INT_MLB_NETPOS_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_NETPOSITION_EQU_ORDER_CANCEL_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_NETPOSITION_DRV_ORDER_CANCEL_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_NETPOSITION_CDX_ORDER_CANCEL_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_NETPOSITION_EQU_ORDER_MOD_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_NETPOSITION_DRV_ORDER_MOD_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_NETPOSITION_CDX_ORDER_MOD_RSP_Recieved;

		public event DataReceivedEventHandler TC_INT_LOCAL_OI_REASSGN_CONF_RESP;

		public event DataReceivedEventHandler TC_INT_EXCH_MARKET_STATUS_RESP;

		/// <summary>
		/// TC_INT_MarketStatusResp and TC_INT_EXCH_MARKET_STATUS_RESP above are separate events
		/// with separate handler lists.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_MarketStatusResp;

		/// <summary>
		/// Depth events come in base and _NEW forms for equity and derivatives; each form is its
		/// own event and needs its own subscription.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_EQU_MBP_RESP;

		public event DataReceivedEventHandler TC_INT_EQU_MBP_RESP_NEW;

		public event DataReceivedEventHandler TC_INT_DRV_MBP_RESP;

		public event DataReceivedEventHandler TC_INT_DRV_MBP_RESP_NEW;

		public event DataReceivedEventHandler TC_INT_CMD_MBP_RESP;

		public event DataReceivedEventHandler TC_INT_DRV_SPREAD_MBP_RESP;

		public event DataReceivedEventHandler TC_INT_DRV_MBO_RESP;

		public event DataReceivedEventHandler TC_INT_MII_HEADER_RESP;

		public event DataReceivedEventHandler TC_INT_MII_DATA_RESP;

		public event DataReceivedEventHandler TC_INT_LTP_NETPOSITION_RESP;

		public event DataReceivedEventHandler TC_INT_NEXT_TRADE_DATE_RESP;

		public event DataReceivedEventHandler TC_INT_MBP_BS_RESP;

		public event DataReceivedEventHandler TC_INT_EQU_RMS_ERROR_TRADE_RSP;

		/// <summary>
		/// Distinct from TC_INT_TRADE_ALLOCATION_UPD_RESPONSE declared earlier, although both share
		/// the delegate type and can share one handler method.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_TRADE_ALLOCATION_UPD_RESPONSE_Received;

		public event DataReceivedEventHandler TC_INT_DRV_ORDERS_UPD_RESP_Received;

		public event DataReceivedEventHandler TC_INT_EXERCISE_UPD_RESP_Received;

		public event DataReceivedEventHandler TC_INT_EQU_ORDERS_UPD_RESP_Received;

		public event DataReceivedEventHandler TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP_Received;

		public event DataReceivedEventHandler TC_INT_RALVEVEL_OIB_JN_DLOAD_DATA_RESP_Received;

		public event DataReceivedEventHandler TC_INT_BASKET_ORDER_BOOK_DLOAD_RESP_Received;

		public event DataReceivedEventHandler TC_INT_DRV_BASKET_ORDER_BOOK_DLOAD_RESP_Received;

		public event DataReceivedEventHandler TC_INT_EQU_BASKET_MASTER_DLOAD_RESP_Received;

		public event DataReceivedEventHandler TC_INT_DRV_BASKET_MASTER_DLOAD_RESP_Received;

		public event DataReceivedEventHandler TC_INT_EQU_BASKET_DETAILS_DLOAD_RESP_Received;

		public event DataReceivedEventHandler TC_INT_DRV_BASKET_DETAILS_DLOAD_RESP_Received;

		public event DataReceivedEventHandler TC_INT_NET_POSITIONS_RESP_Received;

		public event DataReceivedEventHandler TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP_Received;

		public event DataReceivedEventHandler TC_INT_SYS_MSG_FTP_RESP_Received;

		/// <summary>
		/// The HDR and data events from here on follow the same split pattern. Each header and its
		/// records arrive through separate handler lists, so any pairing between them is up to the
		/// subscriber.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_DK_MESSAGE_RESP_HDR_Recieved;

		public event DataReceivedEventHandler TC_INT_DK_MESSAGE_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_OMS_GRAB_OI_DLOAD_RSP_Received;

		/// <summary>
		/// Report events for logs and trades are declared in header and data pairs, with the data
		/// event sometimes declared before its header. Declaration order has no effect on the order
		/// in which they are raised.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_RPRT_ORDER_LOG_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_RPRT_ORDER_LOG_RESP_HDR_Recieved;

		public event DataReceivedEventHandler TC_INT_RPRT_FI_TRADE_DONE_RESP_HDR_Received;

		public event DataReceivedEventHandler TC_INT_RPRT_TRADES_DONE_RESP_HDR_Recieved;

		public event DataReceivedEventHandler TC_INT_RPRT_FI_TRADE_DONE_RESP_Received;

		public event DataReceivedEventHandler TC_INT_RPRT_TRADES_DONE_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_RPRT_FI_ORDER_LOG_RESP_HDR_Received;

		public event DataReceivedEventHandler TC_INT_RPRT_FI_ORDER_LOG_RESP_Received;

		public event DataReceivedEventHandler TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP_HDR_Received;

		public event DataReceivedEventHandler TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP_Received;

		public event DataReceivedEventHandler TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP_HDR_Received;

		public event DataReceivedEventHandler TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP_Received;

		public event DataReceivedEventHandler TC_INT_RPRT_ORDER_INST_LOG_RESP_HDR_Received;

		/// <summary>
		/// These FTP-suffixed report events have only a header or a single event per report, with
		/// no matching data event declared alongside.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_RPRT_REMOTE_ORDER_LOG_RESP_FTP_HDR_Received;

		public event DataReceivedEventHandler TC_INT_RPRT_REMOTE_TRADES_DONE_RESP_FTP_HDR_Received;

		public event DataReceivedEventHandler TC_INT_RPRT_REMOTE_DEALER_NP_RESP_FTP_HDR_Received;

		public event DataReceivedEventHandler TC_INT_RPRT_CLIENT_PLEDGE_RESP_FTP_Received;

		public event DataReceivedEventHandler TC_INT_RPRT_ORDER_LOG_OPERATOR_RESP_FTP_Recieved;

		public event DataReceivedEventHandler TC_INT_RPRT_TRADES_DONE_OPERATOR_RESP_FTP_Recieved;

		public event DataReceivedEventHandler TC_INT_RPRT_DAY_DEALER_NP_OPERATOR_RESP_FTP_Recieved;

		public event DataReceivedEventHandler TC_INT_FREEZE_UNFREEZE_RESP;

		public event DataReceivedEventHandler INT_OPEN_INTEREST_LIMIT_RESP_Received;

		public event DataReceivedEventHandler TC_INT_VWAP_RESP;

		public event DataReceivedEventHandler TC_INT_DRV_HEADER_DSMM_SEC_MVMT_RESP_Received;

		public event DataReceivedEventHandler TC_INT_DRV_DATA_DSMM_SEC_MVMT_RESP_Received;

		public event DataReceivedEventHandler TC_INT_DRV_MWC_SEC_MVMT_RESP_Received;

		public event DataReceivedEventHandler TC_INT_EQU_MWC_SEC_MVMT_RESP_Received;

		public event DataReceivedEventHandler TC_INT_EQU_HEADER_ESMM_SEC_MVMT_RESP_Received;

		public event DataReceivedEventHandler TC_INT_EQU_DATA_DSMM_SEC_MVMT_RESP_Received;

		/// <summary>
		/// The first event here that does not use DataReceivedEventHandler. A handler must match
		/// SequenceNoCheckEventHandler's signature, not the common data handler's.
		/// </summary>
		public event SequenceNoCheckEventHandler CheckSeqNo;

		/// <summary>
		/// Uses its own delegate type, so a DataReceivedEventHandler method cannot be attached here
		/// without a matching signature.
		/// </summary>
		public event TC_INT_ORS_DOWNEventHandler TC_INT_ORS_DOWN;

		/// <summary>
		/// Connection status also has a dedicated delegate type, separate from the data events and
		/// from TC_INT_ORS_DOWN.
		/// </summary>
		public event TC_INT_CONNECTION_STATUS_RESPEventHandler TC_INT_CONNECTION_STATUS_RESP;

		/// <summary>
		/// The download and update header events share one delegate type, so a single method can
		/// subscribe to both and handle them together.
		/// </summary>
		public event TC_INT_DOWNLOAD_COMMON_RESP_HDR_EventHandler TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received;

		/// <summary>
		/// Same delegate type as the download header event above, yet a separate event with its own
		/// handler list.
		/// </summary>
		public event TC_INT_DOWNLOAD_COMMON_RESP_HDR_EventHandler TC_INT_UPDATE_COMMON_RESP_HDR_Received;

		public event DataReceivedEventHandler TC_INT_LOCAL_OI_SERIES_CHANGE_RESP_Received;

		public event DataReceivedEventHandler TC_INT_LOSSERS_GAINERS_RESP_Received;

		public event DataReceivedEventHandler TC_INT_QUERY_ERROR_CODE_Received;

		public event DataReceivedEventHandler TC_INT_OI_DETAILS_RESP_Received;

		/// <summary>
		/// The OWS events, from token validation to logoff, are separate DataReceivedEventHandler
		/// events, split into HDR and data pairs where they are listed.
		/// </summary>
		public event DataReceivedEventHandler TC_OWS_INT_VALIDATE_TOKEN_RESP_Received;

		public event DataReceivedEventHandler TC_OWS_INT_LOGIN_RESP_Received;

		public event DataReceivedEventHandler TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_HDR_Received;

		public event DataReceivedEventHandler TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_HDR_Received;

		public event DataReceivedEventHandler TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_Received;

		public event DataReceivedEventHandler TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_Received;

		public event DataReceivedEventHandler TC_INT_OWS_CLIENT_DP_DETAILS_RESP_HDR_Received;

		public event DataReceivedEventHandler TC_INT_OWS_CLIENT_DP_DETAILS_RESP_Received;

		public event DataReceivedEventHandler TC_INT_OWS_CLIENT_DETAILS_RESP_Received;

		public event DataReceivedEventHandler TC_OWS_INT_CLIENT_LOGOFF_RESP_Received;

		public event DataReceivedEventHandler TC_INT_MFD_HOLDER_DETAILS_RESP_Received;

		public event DataReceivedEventHandler TC_INT_OWS_BROKERAGE_DETAILS_RESP_HDR_RECEIVED;

		public event DataReceivedEventHandler TC_INT_OWS_BROKERAGE_DETAILS_RESP_RECEIVED;

		/// <summary>
		/// Limit, margin and payout responses each have their own event; a limits screen that shows
		/// several of them needs one subscription per event.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_New_View_Limits_Response;

		public event DataReceivedEventHandler TC_INT_VIEW_CLIENT_LIMIT_CDX_RESP_Received;

		public event DataReceivedEventHandler TC_INT_MARGIN_UTILIZATION_RESP_Received;

		public event DataReceivedEventHandler TC_INT_PayOut_Details_Resp;

		public event DataReceivedEventHandler TC_INT_PayOut_Process_Resp;

		public event DataReceivedEventHandler TC_INT_Security_Hold_RESP_HDR_Received;

		public event DataReceivedEventHandler TC_INT_Security_Hold_RESP_Received;

		public event DataReceivedEventHandler TC_INT_Bank_Hold_RESP_Received;

		public event DataReceivedEventHandler TC_INT_DP_Hold_RESP_Received;

		/// <summary>
		/// Currency order entry, modify and cancel, and their spread versions, are six separate
		/// events. Handling all of them takes six subscriptions.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_CURR_NSE_OE_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_CURR_NSE_OM_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_CURR_NSE_OC_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_CURR_NSE_SPD_OE_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_CURR_NSE_SPD_OM_RESP_Recieved;

		public event DataReceivedEventHandler TC_INT_CURR_NSE_SPD_OC_RESP_Recieved;

		/// <summary>
		/// The On-prefixed events from here on use the same DataReceivedEventHandler type as the
		/// TC_INT events, so existing handler methods can be reused for them.
		/// </summary>
		public event DataReceivedEventHandler OnInternalErrorReceived;

		public event DataReceivedEventHandler OnInternalOrderConfReceived;

		/// <summary>
		/// XSIP order confirmations come through this event, apart from
		/// OnInternalOrderConfReceived; a handler on one does not receive the other.
		/// </summary>
		public event DataReceivedEventHandler OnInternalOrderConfReceivedXSIP;

		public event DataReceivedEventHandler TC_INT_PREF_EXCH_RESP_Recieved;

		public event DataReceivedEventHandler OnMFDQueryResponse;

		public event DataReceivedEventHandler OnExchangeModCanConfReceived;

		public event DataReceivedEventHandler OnExchangeModCanRejectionReceived;

		public event DataReceivedEventHandler OnMFActBookResponse;

		public event DataReceivedEventHandler TC_INT_MF_PENDING_ORDERS_RESEND_RESP_RECIEVED;

		/// <summary>
		/// Stock detail and tick graph responses are declared together but are independent events
		/// with their own handler lists.
		/// </summary>
		public event DataReceivedEventHandler TC_INT_STOCK_DETAIL_RESP_Received;
		public event DataReceivedEventHandler TC_INT_TICK_GRAPH_RESP_Received;

		/// <summary>
		/// The MFD and MFE events below split each flow into folio, entry, cancellation and
		/// rejection events. A consumer tracking one order must subscribe to each event it cares
		/// about.
		/// </summary>
		public event DataReceivedEventHandler RaiseMFDTokenGenResp;

		public event DataReceivedEventHandler OnMFDFolioRespReceived;

		public event DataReceivedEventHandler OnMFDOrderCancellationReceived;

		public event DataReceivedEventHandler OnMFDStpRespReceived;

		public event DataReceivedEventHandler OnMFD_STPCancellationReceived;

		public event DataReceivedEventHandler OnMFESwitchFolioRespReceived;

		public event DataReceivedEventHandler OnMFESwitchOrderEntryReceived;

		public event DataReceivedEventHandler OnMFESwitchOrderEntryRejected;

		public event DataReceivedEventHandler OnMFESwitchOrderCancellationReceived;

		public event DataReceivedEventHandler OnMFESwitchOrderCancellationRejected;

        /// <summary>
        /// A seventh Winsock field. Unlike the six above it is private, so outside code cannot
        /// replace it, and it stays null until the class assigns it.
        /// </summary>
        private Winsock withEventsField_mobjBcastReceiverSock;
    }
}
