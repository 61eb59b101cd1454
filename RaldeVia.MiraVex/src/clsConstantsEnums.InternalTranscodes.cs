/*
 * Names the integer transcodes that tag messages, as one int-backed enumeration nested in the
 * partial class clsConstantsEnums. Every member has an explicit value, so the order of declaration
 * never changes a value, and the grouping comments mark features rather than numeric ranges.
 * Within a group, requests, header replies, data replies, rejects and errors usually sit at a
 * fixed offset from one another, but that offset differs from group to group. Many values carry
 * two or more names, either as repeated literals or as references to another member, so a stored
 * value cannot always be turned back into one name. The last block, from -20001 down to -20645,
 * mostly gives each name a fresh value.
 */
namespace RaldeVia.MiraVex
{
    public partial class clsConstantsEnums
    {
        /// <summary>
        /// This enumeration is having all transcode values whicharef defined in BNCS and used in LPE.
        /// These values are for internal use. i.e LPE will recognize the request coming from client
        /// application and it is using these values.
        /// If BNCS adds some new transcode value this value needs to be added here.
        /// </summary>
        public enum EnumInternalTranscode
        {
            /// <summary>
            /// Members are grouped by feature, not sorted by value, so a new code must be checked
            /// against the whole list for reuse. Within most groups a reply is its request minus
            /// one: the request -2403 pairs with the reply -2404.
            /// </summary>
            TC_INT_SYS_MSG_FTP_REQ = -2403,
            TC_INT_SYS_MSG_FTP_RESP = -2404,

            /// <summary>
            /// The DK message codes form a run of three: request -2400, header reply -2401 and data
            /// reply -2402. Many download groups further down use the same layout, with the header
            /// one step past the request and the data reply one step past the header. For example,
            /// the dealer list uses -7050, -7051 and -7052, and the exercise updates use -2233,
            /// -2234 and -2235.
            /// </summary>
            TC_INT_DK_MESSAGE_REQ = -2400,
            TC_INT_DK_MESSAGE_RESP_HDR = -2401,
            TC_INT_DK_MESSAGE_RESP = -2402,


            TC_INT_OMS_GRAB_OI_DLOAD_REQ = -3775,
            TC_INT_OMS_GRAB_OI_DLOAD_RSP = -3776,
            /// <summary>
            /// These two members are positive, 4506 and 4507, and have no INT in their names,
            /// unlike the negative codes around them. Code that treats only negative values as
            /// internal transcodes would sort them differently from their neighbours in this group.
            /// </summary>
            TC_DRV_NSE_GIVEUP_APP_CONFIRM_TM = 4506,
            TC_DRV_NSE_GIVEUP_REJ_CONFIRM_TM = 4507,

            //Derivative LTP Download
            TC_INT_DRV_LTP_DLOAD_REQ = -6609,
            TC_INT_DRV_LTP_DLOAD_RESP = -6610,

            TC_INT_EQU_SEC_INFO_REQ = -6774,
            TC_INT_EQU_SEC_INFO_RESP = -6775,

            //Dealer List Download
            TC_INT_ACTIVE_DEALER_LIST_REQ = -7054,
            /// <summary>
            /// The dealer list codes fill -7050 to -7058 with no gap, in two sub-runs. The RE list
            /// takes -7050 to -7053 (request, header, data, error) and the active list takes -7054
            /// to -7057 in the same order, with -7058 as a second active-list request. A new member
            /// here must take a value outside -7050 to -7058.
            /// </summary>
            TC_INT_ACTIVE_ST_LIST_REQ = -7058,
            TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER = -7055,
            TC_INT_ACTIVE_DEALER_LIST_RESP = -7056,
            TC_INT_ACTIVE_DEALER_LIST_ERROR_RESP = -7057,
            TC_INT_RE_DEALER_LIST_ERROR_RESP = -7053,
            TC_INT_RE_DEALER_LIST_REQ = -7050,
            TC_INT_RE_DEALER_LIST_RESP_HDR = -7051,
            TC_INT_RE_DEALER_LIST_RESP = -7052,
            //Reassign OI
            TC_INT_LOCAL_OI_ASSIGN_TO_ST_REQ = -1074,
            /// <summary>
            /// This reply and the confirm reply, -1321 and -1322, share ASSIGN_TO_ST with the
            /// request -1074, but they are not its value minus one. Like the other local OI replies
            /// declared lower down, they live in the -13xx block, while the requests live in -10xx.
            /// </summary>
            TC_INT_LOCAL_OI_ASSIGN_TO_ST_RESP = -1321,
            TC_INT_LOCAL_OI_ASSIGN_TO_ST_CONF_RESP = -1322,
            /// <summary>
            /// This code is declared on its own, with no request beside it. Its value sits in the
            /// -89xx block, next to the file-wise currency reply -8970 and just before the
            /// operator-login report codes (-8974 to -8979). The similarly named
            /// TC_INT_BULK_REASSGN_CMPLT_NOTIFY in the final block has its own value, -20373.
            /// </summary>
            TC_INT_BULK_REASSGN_CMPLT_RESP = -8971,

            //Open Interest Net Position
            TC_INT_LTP_NETPOSITION_REQ = -6798,
            TC_INT_LTP_NETPOSITION_RESP = -6799,

            //Index Data Request
            TC_INT_INDEX_DATA_REQ = -6800,
            /// <summary>
            /// INT_INDEX_DATA_REQ in the final block is a separate member with the value -20140. It
            /// does not refer to TC_INT_INDEX_DATA_REQ (-6800), so a comparison against one name
            /// never matches a value stored under the other.
            /// </summary>
            TC_INT_INDEX_DATA_RESP = -6801,

            //Local change series
            TC_INT_LOCAL_OI_SERIES_CHANGE_REQ = -1065,
            /// <summary>
            /// The replies -1318 and -1319 are the request -1065 minus 253 and minus 254. As in the
            /// other local OI groups, request and reply live in separate ranges with no fixed
            /// offset, so a reply must be found by name and cannot be computed from the request.
            /// </summary>
            TC_INT_LOCAL_OI_SERIES_CHANGE_RESP = -1318,
            TC_INT_LOCAL_OI_SERIES_CHANGE_ERROR_RESP = -1319,

            //Market View
            TC_INT_EQU_MKT_WATCH_FROM_BLOTTER_REQ = -6804,
            TC_INT_EQU_MKT_WATCH_FROM_BLOTTER_RESP = -6805,

            //Market View
            TC_INT_DRV_MKT_WATCH_REQ_NEW = -8192,
            TC_INT_DRV_MKT_WATCH_REQ = -6601,
            TC_INT_DRV_MKT_WATCH_RESP = -6602,
            /// <summary>
            /// The NEW derivative pair, -8192 and -8194, is two apart because the equity NEW pair
            /// interleaves with it. The order is -8191 equity request, -8192 derivative request,
            /// -8193 equity reply, -8194 derivative reply. The older pair, -6601 and -6602, keeps
            /// the minus-one rule.
            /// </summary>
            TC_INT_DRV_MKT_WATCH_RESP_NEW = -8194,

            //internal TC
            TC_EQU_NSE_ORDER_ENTRY_REQ = 2000,
            /// <summary>
            /// The codes -6772 to -6779 are four adjacent request/reply pairs spread over this
            /// list: arbitrage here, security info above, and the NSM and BSM queries below. A new
            /// -677x pair must start past -6779.
            /// </summary>
            TC_INT_ARBIT_ORDER_REQ = -6772,
            TC_INT_ARBIT_ORDER_RESP = -6773,

            //added for stp orders for offline
            TC_INT_SIMUL_ORDER_VALID_REQ = -7004,
            TC_INT_SIMUL_ORDER_VALID_RESP = -7005,

            //Query NSM table From LPE without using BNCS.
            TC_INT_EQU_QRY_NSM_REQ = -6776,
            TC_INT_EQU_QRY_NSM_RESP = -6777,

            //Query DB security name
            TC_INT_DRV_QRY_DBSM_REQ = -6635,
            TC_INT_DRV_QRY_DBSM_RESP = -6636,

            //Query DB security name
            TC_INT_DRV_QRY_DNSM_REQ = -6637,
            TC_INT_DRV_QRY_DNSM_RESP = -6638,

            //Query Error code message
            TC_INT_QUERY_ERROR_CODE = -7790,

            //Query index constituent
            TC_INT_EQU_BSM_QRY_REQ = -6778,
            TC_INT_EQU_BSM_QRY_RESP = -6779,

            //Query Spread Combination in Derivative
            TC_INT_DRV_SPREAD_COMB_DTLS_REQ = -6757,
            TC_INT_DRV_SPREAD_COMB_DTLS_RESP = -6758,

            //Alert
            TC_INT_ALERT_REQ = -6656,
            TC_INT_ALERT_RESP = -6657,

            //Bhav Copy query
            TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ = -6810,
            TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP = -6811,
            /// <summary>
            /// The derivative bhav copy pair, -7524 and -7525, shares the -752x block with the
            /// derivative open interest pair (-7522 and -7523) and the basket LTP codes (-7528 to
            /// -7530). The equity pair above uses -6810 and -6811 instead.
            /// </summary>
            TC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_REQ = -7524,
            TC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP = -7525,

            //VWAP
            TC_INT_VWAP_REQ = -6652,
            TC_INT_VWAP_RESP = -6653,

            //Trade Allocation
            TC_INT_TRADE_ALLOCATION_REQUEST = -6998,
            /// <summary>
            /// The codes -6995 to -6999 all belong to trade allocation: update request -6995,
            /// header -6996 and data -6997, declared further down, then this request/response pair.
            /// TC_INT_TRADE_ALLOCATION_RESP (-20546) and TC_INT_TRADE_ALLOCATION_UPD_RESP (-20548)
            /// in the final block are separate values, despite their similar names.
            /// </summary>
            TC_INT_TRADE_ALLOCATION_RESPONSE = -6999,


            //Portfolio
            TC_INT_LTP_PORTFOLIO_REQ = -6611,
            TC_INT_LTP_PORTFOLIO_RESP = -6612,
            /// <summary>
            /// The security pair, -6123 and -6124, lies next to the stock restricted pair (-6125
            /// and -6126), not next to the LTP portfolio pair declared just above it.
            /// </summary>
            TC_INT_PORTFOLIO_SECURITY_REQ = -6123,
            TC_INT_PORTFOLIO_SECURITY_RESP = -6124,


            //Index Values (Trades, Volume & Value of all the Indices)
            TC_INT_INDEX_VAL_REQ = -6646,
            TC_INT_INDEX_VAL_RESP = -6647,

            // Query Complete/Traded Spot and Derivative Market Status
            TC_INT_EQU_TRD_MOD_REQ = -6684,
            TC_INT_EQU_TRD_MOD_RESP = -6685,
            TC_INT_DRV_TRD_MOD_REQ = -6686,
            TC_INT_DRV_TRD_MOD_RESP = -6687,
            /// <summary>
            /// The currency pair, -4534 and -4535, does not continue the -668x run used by the
            /// equity and derivative pairs. It sits in the -453x block, between the currency spread
            /// replies (-4531 to -4533) and the offline currency spread replies (-4536 to -4538).
            /// </summary>
            TC_INT_CURR_TRD_MOD_REQ = -4534,
            TC_INT_CURR_TRD_MOD_RESP = -4535,

            // Broadcast Response
            TC_INT_EQU_ORDER_CANCEL_RSP = -5504,
            /// <summary>
            /// These equity replies are their requests minus 400: TC_INT_EQU_TRADE_MODIFY (-5105)
            /// maps to -5505, just as TC_INT_EQU_ORDER_ENTRY (-5102) maps to -5502. The cancel
            /// reply -5504 belongs by value to TC_INT_EQU_ORDER_CANCEL (-5104), which is declared
            /// much lower down.
            /// </summary>
            TC_INT_EQU_TRADE_MODIFY_RSP = -5505,
            TC_INT_EQU_TRADE_CANCEL_RSP = -5506,


            /// <summary>
            /// The derivative trade requests -4405 and -4406 continue the order requests -4402 to
            /// -4404. Their replies, -5013 and -5014, do not follow the minus-600 step that the
            /// orders use (-4402 to -5002), so each reply has to be looked up by name.
            /// </summary>
            TC_INT_DRV_TRADE_MODIFY = -4405,
            TC_INT_DRV_TRADE_CANCEL = -4406,

            //Trade Modify Cancel Enhancement - Clearing
            TC_INT_CMD_TRADE_MODIFY = -6204,
            /// <summary>
            /// The request for this reply, TC_INT_CMD_TRADE_MODIFY, has the value -6204, which
            /// TC_INT_CMD_ORDER2L_ENTRY also uses. A message tagged -6204 therefore carries no sign
            /// of which of the two it is.
            /// </summary>
            TC_INT_CMD_TRADE_MODIFY_RSP = -6238,

            /// <summary>
            /// TC_INT_DRV_TRADE_CANCEL_RSP has the same value, -5014, as
            /// TC_INT_CDX_TRADE_CANCEL_RSP.
            /// </summary>
            TC_INT_DRV_TRADE_MODIFY_RSP = -5013,
            TC_INT_DRV_TRADE_CANCEL_RSP = -5014,


            TC_INT_EQU_TRADE_MODIFY = -5105,

            TC_INT_EQU_ERROR_TRADE_RSP = -5511,
            /// <summary>
            /// The RMS error replies are declared derivative first but valued equity first: equity
            /// -5513, derivative -5514. The plain equity error reply sits at -5511.
            /// </summary>
            TC_INT_DRV_RMS_ERROR_TRADE_RSP = -5514,
            TC_INT_EQU_RMS_ERROR_TRADE_RSP = -5513,
            /// <summary>
            /// The value -5091 sits beside TC_INT_DRV_2L_ERROR_RSP (-5090), not with the -551x
            /// error replies above. TC_INT_TRADE_ERROR_RESP (-20551) and
            /// TC_INT_TRADE_ERROR_Recieved (-20552) in the final block are separate values.
            /// </summary>
            TC_INT_TRADE_ERROR = -5091,

            //For Basket Order Entry in equity and derivative
            TC_INT_EQU_BASKET_ORDER_ENTRY_REQ = -6900,
            TC_INT_EQU_BASKET_ORDER_ENTRY_RESP = -6901,
            TC_INT_EQU_BASKET_ORDER_ENTRY_ERROR = -6902,
            /// <summary>
            /// Equity and derivative each take three consecutive codes in the same order: request,
            /// response, error. Each derivative code is therefore its equity code minus three; for
            /// example, -6900 becomes -6903 and -6902 becomes -6905.
            /// </summary>
            TC_INT_DRV_BASKET_ORDER_ENTRY_REQ = -6903,
            TC_INT_DRV_BASKET_ORDER_ENTRY_RESP = -6904,
            TC_INT_DRV_BASKET_ORDER_ENTRY_ERROR = -6905,

            // To query Exchange market status
            TC_INT_EQU_TRD_BEST_PRICE_REQ = -6688,
            /// <summary>
            /// The values -6688 and -6689 follow straight on from the derivative trading mode pair
            /// (-6686 and -6687), even though they are declared in another group.
            /// </summary>
            TC_INT_EQU_TRD_BEST_PRICE_RESP = -6689,

            //Exchange Market Status Request and response Transcode
            TC_INT_EXCH_MARKET_STATUS_REQ = -6906,
            TC_INT_EXCH_SCA_MARKET_STATUS_RESP = -6907,

            // To query Market Index Info
            TC_INT_MII_REQ = -6681,
            /// <summary>
            /// The market index info codes -6681 to -6683 run request, header, data and fill the
            /// slots just before the trading mode codes, which start at -6684. TCINTMIIREQ in the
            /// final block has its own value, -20314, and does not equal -6681.
            /// </summary>
            TC_INT_MII_HEADER_RESP = -6682,
            TC_INT_MII_DATA_RESP = -6683,


            //Strategy details
            TC_INT_ENTITY_STRATEGY_DETAILS_REQ = -6795,
            TC_INT_ENTITY_STRATEGY_DETAILS_RESP = -6796,

            //Limit Details
            TC_INT_ENTITY_LIMIT_DETAILS_REQ = -6975,
            TC_INT_ENTITY_LIMIT_DETAILS_RESP = -6976,
            TC_INT_ENTITY_LIMIT_DETAILS_ERR_RESP = -6977,

            // Local Transcodes
            TC_INT_LOGON_REQ = -1101,
            /// <summary>
            /// The value -1111 falls between the logon request (-1101) and the logon reply (-1201).
            /// TC_INT_ERROR_RSP_Received (-20461) and TC_INT_ERROR_RSP_COVER_Received (-20460) in
            /// the final block do not refer to it.
            /// </summary>
            TC_INT_ERROR_RSP = -1111,
            TC_INT_LOGON_RSP = -1201,
            /// <summary>
            /// The three logon reply variants are not declared in value order: NY is -1202, YN is
            /// -1205 and NN is -1204. The final block adds TC_INT_LOGON_RSP_OTP, _SSO and _V2 at
            /// -20472 to -20474, which are not tied to -1201.
            /// </summary>
            Logon_Resp_NY = -1202,
            Logon_Resp_YN = -1205,
            Logon_Resp_NN = -1204,
            TC_INT_PASSWD_CHANGE_REQ = -6660,
            TC_INT_PASSWD_CHANGE_RESP = -6661,
            TC_INT_SPEEDEX_PASSWD_CHANGE_REQ = -7074,
            TC_INT_SPEEDEX_PASSWD_CHANGE_RESP = -7075,
            /// <summary>
            /// TC_INT_PASSWD_CHNG_VALID_REQ in the final block spells the name differently and has
            /// its own value, -20516, so it cannot be used in place of this -7040 request.
            /// </summary>
            TC_INT_PASSWD_CHANGE_VALID_REQ = -7040,
            TC_INT_PASSWD_CHANGE_VALID_RESP = -7041,
            /// <summary>
            /// Zero is the default of this enum, so a field or array element that was never
            /// assigned reads as TC_INT_ERROR_CODE rather than as "no code".
            /// </summary>
            TC_INT_ERROR_CODE = 0,               // Generic error codes defined in BNCS

            //Market Watch limit
            TC_INT_EQU_MBP_REQ = -6617,
            /// <summary>
            /// The market-by-price requests are declared here, but their replies come after the
            /// spread group below. Each reply is still its request minus one: -8091 pairs with
            /// TC_INT_EQU_MBP_RESP_NEW (-8092), and -6603 pairs with TC_INT_DRV_MBP_RESP (-6604).
            /// </summary>
            TC_INT_EQU_MBP_REQ_NEW = -8091,
            TC_INT_DRV_MBP_REQ = -6603,
            TC_INT_DRV_MBP_REQ_NEW = -8093,


            //Spread MKT Watch Limit
            TC_INT_DRV_SPREAD_MBP_REQ = -6755,
            TC_INT_DRV_SPREAD_MBP_RESP = -6756,

            TC_INT_EQU_MBP_RESP = -6618,
            TC_INT_EQU_MBP_RESP_NEW = -8092,
            TC_INT_DRV_MBP_RESP = -6604,
            TC_INT_DRV_MBP_RESP_NEW = -8094,
            /// <summary>
            /// Six adjacent derivative pairs fill -6601 to -6612 with no gap: market watch, MBP,
            /// market snapshot, MBO (this pair), LTP download and LTP portfolio.
            /// </summary>
            TC_INT_DRV_MBO_REQ = -6607,
            TC_INT_DRV_MBO_RESP = -6608,

            //Buy Sell Data
            TC_INT_MBP_BS_REQ = -6707,
            TC_INT_MBP_BS_RESP = -6708,

            TC_INT_CONNECTION_STATUS_REQ = -6808,
            TC_INT_CONNECTION_STATUS_RESP = -6809,

            /// <summary>
            /// ADDITIONAL_DATA_LOGON_RSP in the final block is a separate value, -20002, and does
            /// not refer to this -7931 reply.
            /// </summary>
            TC_INT_ADDITIONAL_LOGIN_DATA_REQ = -7930,
            TC_INT_ADDITIONAL_LOGIN_DATA_RESP = -7931,

            //Client Basket Ordering
            TC_INT_BASKET_ORDER_REQ = -8892,
            TC_INT_BASKET_ORDER_RESP = -8893,

            //Basket LTP
            TC_INT_BASKET_LTP_REQ = -7528,
            /// <summary>
            /// The header reply -7529 and the data reply -7530 follow the request -7528.
            /// TC_INT_BASKET_LTP_HDR_RESP_Recieved and TC_INT_BASKET_LTP_RESP_Recieved in the final
            /// block have their own values, -20363 and -20364.
            /// </summary>
            TC_INT_BASKET_LTP_HDR_RESP = -7529,
            TC_INT_BASKET_LTP_RESP = -7530,

            //Trailing Order Detail
            TC_INT_TRAILING_ORDER_DTLS_REQ = -4521,
            TC_INT_TRAILING_ORDER_DTLS_RESP = -4522,

            //SIP and STP for mutual funds
            //Mutual Fund transcodes (start)
            TC_INT_MF_STP_OE_REQ = -9151,
            /// <summary>
            /// The online STP codes take nine consecutive values in three triples: entry, modify
            /// and cancel, each as request, response, reject. Entry uses -9151 to -9153, modify
            /// -9154 to -9156 and cancel -9157 to -9159. The offline triples below repeat the same
            /// order from -9160, so each offline code is its online code minus nine.
            /// </summary>
            TC_INT_MF_STP_OE_RESP = -9152,
            TC_INT_MF_STP_OE_REJ = -9153,
            TC_INT_MF_STP_OM_REQ = -9154,
            TC_INT_MF_STP_OM_RESP = -9155,
            TC_INT_MF_STP_OM_REJ = -9156,
            TC_INT_MF_STP_OC_REQ = -9157,
            TC_INT_MF_STP_OC_RESP = -9158,
            TC_INT_MF_STP_OC_REJ = -9159,

            TC_INT_OFF_MF_STP_OE_REQ = -9160,
            TC_INT_OFF_MF_STP_OE_RESP = -9161,
            TC_INT_OFF_MF_STP_OE_REJ = -9162,
            TC_INT_OFF_MF_STP_OM_REQ = -9163,
            TC_INT_OFF_MF_STP_OM_RESP = -9164,
            TC_INT_OFF_MF_STP_OM_REJ = -9165,
            TC_INT_OFF_MF_STP_OC_REQ = -9166,
            TC_INT_OFF_MF_STP_OC_RESP = -9167,
            TC_INT_OFF_MF_STP_OC_REJ = -9168,

            /// <summary>
            /// These four take -9141 to -9144, each request followed by its response, with no
            /// reject code. The next values, -9145 to -9148, belong to the switch activity book and
            /// to TC_INT_MF_ORDER_RESEND_REQ/RESP.
            /// </summary>
            TC_INT_MFD_STP_ORD_ENTRY_REQ = -9141,
            TC_INT_MFD_STP_ORD_ENTRY_RESP = -9142,
            TC_INT_MFD_STP_ORD_CAN_REQ = -9143,
            TC_INT_MFD_STP_ORD_CAN_RESP = -9144,
            // Mutual Fund transcodes (end)

            // Algo Order
            TC_INT_ALGO_ORDER_ENTRY_REQ = -8080,
            /// <summary>
            /// Entry, modify and cancel each take a request and a reply from -8080 to -8085. The
            /// three reject codes then follow in the same order: -8086 entry, -8087 modify, -8088
            /// cancel, with -8089 for expiry. TC_INT_ALGO_REJECT (-20362) and
            /// TC_INT_ALGO_MOD_REJECT (-20356) in the final block are separate values.
            /// </summary>
            TC_INT_ALGO_ORDER_ENTRY_RSP = -8081,
            TC_INT_ALGO_ORDER_MOD_REQ = -8082,
            TC_INT_ALGO_ORDER_MOD_RSP = -8083,
            TC_INT_ALGO_ORDER_CAN_REQ = -8084,
            TC_INT_ALGO_ORDER_CAN_RSP = -8085,
            TC_INT_ALGO_ORDER_ENTRY_REJ = -8086,
            TC_INT_ALGO_ORDER_MOD_REJ = -8087,
            TC_INT_ALGO_ORDER_CAN_REJ = -8088,
            TC_INT_ALGO_ORDER_EXPIRY_RESP = -8089,

            TC_INT_ALGO_OIB_DLOAD_HEADER_RESP = -8098,
            /// <summary>
            /// The value -8099 has two more names in the final block,
            /// TC_INT_ALGO_OIB_DLOAD_DATA_RESP_PLUS and TC_INT_EQ_ALGO_OI_UPD_DLOAD. Both are
            /// written as references to this member, so changing -8099 here moves them too.
            /// TC_INT_ALGO_OIB_DLOAD_DATA_RESP_HDR (-20357) is not the header at -8098.
            /// </summary>
            TC_INT_ALGO_OIB_DLOAD_DATA_RESP = -8099,

            TC_INT_ALGO_FIRST_LEVEL_ACK = -8100,

            // Algo Switches
            TC_INT_ALGO_SWITCH_ENTRY_REQ = -8111,
            TC_INT_ALGO_SWITCH_ENTRY_RESP = -8112,
            TC_INT_ALGO_SWITCH_MOD_REQ = -8113,
            TC_INT_ALGO_SWITCH_MOD_RESP = -8114,
            TC_INT_ALGO_INTERNAL_REJECT = -8115,
            TC_INT_ALGO_INTERNAL_CANCEL_REJECT = -8116,

            /// <summary>
            /// The final-block members TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI_PLUS and
            /// TC_INT_DRV_ALGO_OI_UPD_DLOAD both refer to this member. The value -8117 therefore
            /// has three names, and only one of them can appear as a case label in a switch.
            /// </summary>
            TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI = -8117,

            /// <summary>
            /// The ML entry, modify and cancel codes each take three consecutive values: request,
            /// response, error. Entry uses -1075 to -1077, modify -1078 to -1080 and cancel -1081
            /// to -1083. The value -1074, just before them, is TC_INT_LOCAL_OI_ASSIGN_TO_ST_REQ.
            /// </summary>
            TC_INT_ML_OE_REQ = -1075,
            TC_INT_ML_OE_RESP = -1076,
            TC_INT_ML_OE_ERR_RESP = -1077,

            TC_INT_ML_OM_REQ = -1078,
            TC_INT_ML_OM_RESP = -1079,
            TC_INT_ML_OM_ERR_RESP = -1080,

            TC_INT_ML_OC_REQ = -1081,
            TC_INT_ML_OC_RESP = -1082,
            TC_INT_ML_OC_ERR_RESP = -1083,

            TC_INT_EQU_ORDERS_UPD_REQ = -2206,
            TC_INT_EQU_ORDERS_UPD_RESP_HDR = -2207,
            TC_INT_EQU_ORDERS_UPD_RESP = -2208,


            //Added for Orderbook view in orderwise
            TC_INT_DRV_ORDERS_UPD_REQ = -2218,
            /// <summary>
            /// The derivative triple, -2218 to -2220, is the equity triple (-2206 to -2208) minus
            /// twelve, in the same request, header, data order.
            /// </summary>
            TC_INT_DRV_ORDERS_UPD_RESP_HDR = -2219,
            TC_INT_DRV_ORDERS_UPD_RESP = -2220,

            /// <summary>
            /// In -8921 to -8926 each market takes three adjacent codes. Derivative uses -8921
            /// (D2C1 request), -8922 (request) and -8923 (reply); equity uses -8924, -8925 and
            /// -8926 in the same way. The replies are declared further down with the other update
            /// responses.
            /// </summary>
            TC_INT_DRV_OIWISE_UPDATE_ORDERS_REQ = -8922,
            TC_INT_EQU_OIWISE_UPDATE_ORDERS_REQ = -8925,

            /// <summary>
            /// The orderwise codes do not use the OIWISE spacing. The derivative D2C1 request is
            /// -8914 with the reply -8916, and the equity D2C1 request is -8917 with the reply
            /// -8920.
            /// </summary>
            TC_INT_D2C1_DRV_ORDERWISE_UPDATE_ORDERS_REQ = -8914,
            TC_INT_D2C1_EQU_ORDERWISE_UPDATE_ORDERS_REQ = -8917,
            TC_INT_D2C1_DRV_OIWISE_UPDATE_ORDERS_REQ = -8921,
            TC_INT_D2C1_EQU_OIWISE_UPDATE_ORDERS_REQ = -8924,

            //Added for Cancelled orders
            TC_INT_FI_EQU_ORDERS_UPD_REQ = -2296,
            /// <summary>
            /// The derivative request is the equity request minus two, the same step used by the ST
            /// requests -2340 and -2342.
            /// </summary>
            TC_INT_FI_DRV_ORDERS_UPD_REQ = -2298,

            //Added For Equity
            // using the same transcode for client and dealer both
            TC_INT_D2C1_DRV_UPDATE_ORDERS_REQ = -8852,
            /// <summary>
            /// The four consecutive requests put derivative before equity, and orders before
            /// trades: -8852 derivative orders, -8853 derivative trades, -8854 equity orders, -8855
            /// equity trades.
            /// </summary>
            TC_INT_D2C1_DRV_UPDATE_TRADES_REQ = -8853,
            TC_INT_D2C1_EQU_UPDATE_ORDERS_REQ = -8854,
            TC_INT_D2C1_EQU_UPDATE_TRADES_REQ = -8855,

            TC_INT_EQU_UPDATE_ORDERS_REQ = -8848,
            /// <summary>
            /// The value -8849 has a second name, FtpEQOrder, in the final block, and -8845 below
            /// has FtpDrVOrder. Both are written as references, so they follow any change made
            /// here.
            /// </summary>
            TC_INT_EQU_UPDATE_ORDERS_RESP = -8849,
            TC_INT_EQU_ORDERWISE_UPDATE_ORDERS_RESP = -8920,
            TC_INT_EQU_OIWISE_UPDATE_ORDERS_RESP = -8926,
            /// <summary>
            /// The BULKOI replies pair with requests declared further down: derivative -8927 with
            /// -8929, and equity -8928 with -8930, so each reply is its request minus two. These
            /// replies are also named FtpDrVOrderAGMT and FtpEQOrderAGMT.
            /// </summary>
            TC_INT_EQU_BULKOI_UPDATE_ORDERS_RESP = -8930,
            //Added For DERIVATIVE
            TC_INT_DRV_UPDATE_ORDERS_REQ = -8844,
            TC_INT_DRV_UPDATE_ORDERS_RESP = -8845,
            TC_INT_DRV_OIWISE_UPDATE_ORDERS_RESP = -8923,
            TC_INT_DRV_ORDERWISE_UPDATE_ORDERS_RESP = -8916,
            TC_INT_DRV_BULKOI_UPDATE_ORDERS_RESP = -8929,

            //added for trade allocation
            TC_INT_TRADE_ALLOCATION_UPD_REQUEST = -6995,
            TC_INT_TRADE_ALLOCATION_UPD_RESPONSE_HDR = -6996,
            TC_INT_TRADE_ALLOCATION_UPD_RESPONSE = -6997,
            //end

            TC_INT_ST_EQU_ORDERS_UPD_REQ = -2340,
            /// <summary>
            /// The ST codes step by two: equity request -2340, derivative request -2342, equity
            /// reply -2344, derivative reply -2346. The two replies are also named FtpEQOrderSTOI
            /// and FtpDrVOrderSTOI in the final block.
            /// </summary>
            TC_INT_ST_DRV_ORDERS_UPD_REQ = -2342,
            TC_INT_ST_EQU_ORDERS_UPD_RESP = -2344,
            TC_INT_ST_DRV_ORDERS_UPD_RESP = -2346,

            TC_INT_EXERCISE_UPD_REQ = -2233,
            TC_INT_EXERCISE_UPD_RESP_HDR = -2234,
            TC_INT_EXERCISE_UPD_RESP = -2235,

            TC_INT_RALVEVEL_OIB_DLOAD_REQ = -2286,
            TC_INT_RALVEVEL_OIB_DLOAD_HEADER_RESP = -2287,
            /// <summary>
            /// The value -2288 has four names in all. TC_INT_EQ_OI_UPD_DLOAD,
            /// TC_INT_OMS_OIB_DLOAD_DATA_RESP and TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP_PLUS in the
            /// final block all refer to this member, so a switch on this enum can list only one of
            /// the four.
            /// </summary>
            TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP = -2288,

            TC_INT_RALVEVEL_OIB_JN_DLOAD_REQ = -2293,
            TC_INT_RALVEVEL_OIB_JN_DLOAD_HEADER_RESP = -2294,
            /// <summary>
            /// The value -2295 is also named TC_INT_OMS_OIB_DLOAD_DATA_RESP_JN and
            /// TC_INT_RALVEVEL_OIB_JN_DLOAD_DATA_RESP_PLUS, both by reference.
            /// TC_INT_RALVEVEL_OIB_JN_DLOAD_RESP_HDR (-20526) is separate from the header -2294.
            /// </summary>
            TC_INT_RALVEVEL_OIB_JN_DLOAD_DATA_RESP = -2295,

            //Basket Order Book
            TC_INT_BASKET_ORDER_BOOK_DLOAD_REQ = -2322,
            TC_INT_BASKET_ORDER_BOOK_DLOAD_RESP_HDR = -2323,
            TC_INT_BASKET_ORDER_BOOK_DLOAD_RESP = -2324,
            TC_INT_DRV_BASKET_ORDER_BOOK_DLOAD_REQ = -2325,
            TC_INT_DRV_BASKET_ORDER_BOOK_DLOAD_RESP_HDR = -2326,
            TC_INT_DRV_BASKET_ORDER_BOOK_DLOAD_RESP = -2327,
            /// <summary>
            /// The basket groups step by three from -2322. The order book groups have request,
            /// header and data, but the master and details groups name only a header and a data
            /// reply, so -2328, -2331, -2334 and -2337 carry no name in this enum.
            /// </summary>
            TC_INT_EQU_BASKET_MASTER_DLOAD_RESP_HDR = -2329,
            TC_INT_EQU_BASKET_MASTER_DLOAD_RESP = -2330,
            TC_INT_DRV_BASKET_MASTER_DLOAD_RESP_HDR = -2332,
            TC_INT_DRV_BASKET_MASTER_DLOAD_RESP = -2333,
            TC_INT_EQU_BASKET_DETAILS_DLOAD_RESP_HDR = -2335,
            TC_INT_EQU_BASKET_DETAILS_DLOAD_RESP = -2336,
            TC_INT_DRV_BASKET_DETAILS_DLOAD_RESP_HDR = -2338,
            TC_INT_DRV_BASKET_DETAILS_DLOAD_RESP = -2339,

            //		Ralvevel VWAP OI
            TC_INT_RALVEVEL_VWAP_OIB_DLOAD_REQ = -2829,
            /// <summary>
            /// The data reply -2831 is also named TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP_PLUS and
            /// TC_VWAP_OIB_DLOAD_DATA_RESP in the final block. The header -2830 does not equal
            /// TC_INT_RALVEVEL_VWAP_OIB_DLOAD_RESP_HDR, which is -20528.
            /// </summary>
            TC_INT_RALVEVEL_VWAP_OIB_DLOAD_HEADER_RESP = -2830,
            TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP = -2831,

            //Queries for Calculation of NRI Holding
            TC_INT_STOCK_RESTRICTED_REQ = -6125,
            TC_INT_STOCK_RESTRICTED_RESP = -6126,

            //Added for Bulk OI DMA in orderwise
            TC_INT_DRV_BULKOI_UPDATE_ORDERS_REQ = -8927,
            TC_INT_EQU_BULKOI_UPDATE_ORDERS_REQ = -8928,

            //Net position view and Portfolio view
            TC_INT_NET_POSITIONS_RESP_HDR = -2243,
            /// <summary>
            /// The request for this header and data pair, TC_INT_NET_POSITION_REQ (-2242), is
            /// declared below the MLB group rather than here. Together the three form the usual
            /// request, header, data triple, -2242 to -2244. TC_INT_NET_POSITION (-20502) is a
            /// separate value.
            /// </summary>
            TC_INT_NET_POSITIONS_RESP = -2244,


            //MLB Net Position View

            TC_INT_MLB_NETPOS_REQ = -7770,
            TC_INT_MLB_NETPOS_RESP_HDR = -7771,
            TC_INT_MLB_NETPOS_RESP = -7772,
            /// <summary>
            /// There are two MLB net position triples with unrelated values. One is -7770 to -7772
            /// above; the other is -2352 to -2354, which lies near the ST order update codes (-2340
            /// to -2346).
            /// </summary>
            TC_INT_MLB_NET_POSITION_REQ = -2352,
            TC_INT_MLB_NET_POSITIONS_RESP_HDR = -2353,
            TC_INT_MLB_NET_POSITIONS_RESP = -2354,

            TC_INT_NET_POSITION_REQ = -2242,


            //Local  OI Assignment
            TC_INT_LOCAL_OI_ST_REASSIGN_REQ = -1066,
            /// <summary>
            /// The request -1066 and the confirm reply -1320 differ by 254, the same split between
            /// the -10xx and -13xx ranges used by the other local OI codes.
            /// </summary>
            TC_INT_LOCAL_OI_ST_REASSIGN_CONF_RESP = -1320,
            //OI
            //LPE to BNCS
            TC_INT_LOCAL_OI_D1_REASSGN_CONF_RESP = -1304,
            /// <summary>
            /// This request closes the run of plain OI requests from -1000 to -1004. TC_INT_OI_REQ,
            /// MOD, CAN and D1 REASSGN are declared further down, and the DMA requests take -1009
            /// to -1011.
            /// </summary>
            TC_INT_OI_D2_REASSGN_REQ = -1004,

            TC_INT_LOCAL_OI_REQ = -1050,
            /// <summary>
            /// For the first four local OI actions, the confirm reply is the request minus 250:
            /// -1050 to -1300, -1051 to -1301, -1052 to -1302 and -1053 to -1303. Allocate (-1064
            /// to -1316) and delegate (-1054 to -1312 and -1317) do not keep that step.
            /// </summary>
            TC_INT_LOCAL_OI_CONF_RESP = -1300,
            TC_INT_LOCAL_OI_MOD_REQ = -1051,
            TC_INT_LOCAL_OI_MOD_CONF_RESP = -1301,
            TC_INT_LOCAL_OI_CAN_REQ = -1052,
            TC_INT_LOCAL_OI_CAN_CONF_RESP = -1302,
            TC_INT_LOCAL_OI_REASSGN_REQ = -1053,
            TC_INT_LOCAL_OI_REASSGN_CONF_RESP = -1303,
            TC_INT_LOCAL_OI_ALLOCATE_REQ = -1064,
            TC_INT_LOCAL_OI_ALLOCATE_CONF_RESP = -1316,
            TC_INT_LOCAL_OI_DELEGATE_REQ = -1054,
            TC_INT_LOCAL_OI_ST1_DELEGATE_RESP = -1312,
            TC_INT_LOCAL_OI_ST2_DELEGATE_RESP = -1317,
            TC_INT_LOCAL_OI_REDELEGATE_REQ = -1055,
            /// <summary>
            /// The delegate and redelegate replies interleave in the -131x block: -1312 and -1313
            /// for the first step of each, and -1317 and -1315 for the second. The value -1316,
            /// between them, belongs to allocate.
            /// </summary>
            TC_INT_LOCAL_OI_REDELEGATE_ST1_RESP = -1313,
            TC_INT_LOCAL_OI_REDELEGATE_ST2_CONF_RESP = -1315,
            //Added for FIX ALGO
            TC_INT_OI_REQ = -1000,
            /// <summary>
            /// The value -1770 sits apart from the -1000 run of OI requests declared around it.
            /// </summary>
            TC_INT_FIX_ALGO_OI_REQ = -1770,
            TC_INT_OI_MOD_REQ = -1001,
            TC_INT_OI_CAN_REQ = -1002,
            TC_INT_OI_D1_REASSGN_REQ = -1003,
            TC_INT_OI_DMA_REQ = -1009,
            TC_INT_OI_DMA_MOD_REQ = -1010,
            TC_INT_OI_DMA_CAN_REQ = -1011,

            // OI

            // BNCS to LPE
            TC_INT_OI_DMA_REJ_RESP = -1166,
            /// <summary>
            /// For the DMA requests, each reject reply is its request minus 157: -1009 to -1166,
            /// -1010 to -1167 and -1011 to -1168. The accept and reject results, -1169 and -1170,
            /// follow straight after.
            /// </summary>
            TC_INT_OI_DMA_MOD_REJ_RESP = -1167,
            TC_INT_OI_DMA_CAN_REJ_RESP = -1168,

            TC_INT_OI_DMA_RESP_ACCEPT = -1169,
            TC_INT_OI_DMA_RESP_REJECT = -1170,
            TC_INT_LOCAL_OI_CAN_ACK_RESP = -1060,
            TC_INT_LOCAL_OI_RESP_ACCEPT = -1310,
            TC_INT_LOCAL_OI_RESP_REJECT = -1311,
            /// <summary>
            /// The OI replies run from -1150 to -1160: confirms for entry, modify and cancel (-1150
            /// to -1152), reassign (-1153), rejects for entry, modify and cancel (-1154 to -1156),
            /// accept and reject results (-1157 and -1158), D1 reassign confirm (-1159) and error
            /// (-1160). Each confirm is its request minus 150; for example, -1000 maps to -1150.
            /// </summary>
            TC_INT_OI_CONF_RESP = -1150,
            TC_INT_OI_MOD_CONF_RESP = -1151,
            TC_INT_OI_CAN_CONF_RESP = -1152,
            TC_INT_OI_REASSGN_RESP = -1153,
            /// <summary>
            /// The local OI ack and reject codes form one run from -1056 to -1063. It goes ack
            /// before reject for entry, modify, cancel and reassign in turn, even though these
            /// members are declared scattered through the group.
            /// </summary>
            TC_INT_LOCAL_OI_ACK_RESP = -1056,
            TC_INT_LOCAL_OI_REJ_RESP = -1057,
            TC_INT_OI_REJ_RESP = -1154,
            TC_INT_OI_MOD_REJ_RESP = -1155,
            TC_INT_OI_CAN_REJ_RESP = -1156,
            TC_INT_LOCAL_OI_CAN_REJ_RESP = -1061,
            TC_INT_LOCAL_OI_MOD_ACK_RESP = -1058,
            TC_INT_LOCAL_OI_MOD_REJ_RESP = -1059,
            TC_INT_LOCAL_OI_REASSGN_REJ_RESP = -1063,
            //required for TC_65(Done For Day)
            TC_INT_OI_DONE_FOR_DAY_REQ = -1012,
            //receive from BNCS
            TC_INT_OI_DONE_FOR_DAY_RESP = -1171,

            TC_INT_OI_RESP_ACCEPT = -1157,
            TC_INT_OI_RESP_REJECT = -1158,
            TC_INT_OI_D1_REASSGN_CONF_RESP = -1159,

            TC_INT_LOCAL_OI_REASSGN_ACK_RESP = -1062,
            /// <summary>
            /// The value -7791 sits next to TC_INT_QUERY_ERROR_CODE (-7790), far from the -10xx and
            /// -13xx local OI ranges, so a range check on local OI codes will not pick it up.
            /// </summary>
            TC_INT_LOCAL_OI_ERROR_RESP = -7791,
            TC_INT_OI_ERROR_RESP = -1160,

            //Equity Order BESTORDER FORM
            TC_INT_BESTORDER_REQ = -5010,

            // BNCS Order Entry Transcodes
            TC_INT_EQU_ORDER_ENTRY = -5102,

            TC_INT_EQU_ORDER_ENTRY_RSP = -5502,

            /// <summary>
            /// The not-sent codes take -5531 to -5533 in the order entry, modify, cancel, although
            /// modify is declared first. The currency, derivative and unknown not-sent codes in the
            /// final block, such as TC_INT_CDX_ORDER_MODIFY_NOT_SEND (-20384), are separate values.
            /// </summary>
            TC_INT_EQU_ORDER_MODIFY_NOT_SEND = -5532,
            TC_INT_EQU_ORDER_ENTRY_NOT_SEND = -5531,

            TC_INT_EQU_ORDER_CANCEL_NOT_SEND = -5533,

            /// <summary>
            /// TC_EQU_NSE_OE_ERROR_RESP and TC_OE_ERROR_RESP both carry 2231.
            /// </summary>
            TC_EQU_NSE_OE_ERROR_RESP = 2231,

            TC_INT_CLIENT_VALIDATION_REQ = -6702,
            TC_INT_CLIENT_VALIDATION_RESP = -6703,

            //Equity Offline Order Entry Transcode
            TC_INT_EQU_OFFLINE_ORDER_ENTRY = -5112,
            //Equity Order Modify- Offline : Internal Transcodes
            TC_INT_EQU_ORDER_OFFLINE_MODIFY = -5113,
            // Equity Order Cancel Offline -  Internal Transcodes
            TC_INT_EQU_ORDER_OFFLINE_CANCEL = -5114,
            //Equity Order Cancel - Offline : Internal and Local Responses
            TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP = -5522,
            /// <summary>
            /// Each offline equity reply is its request minus 408: entry -5112 to -5520, modify
            /// -5113 to -5521 and cancel -5114 to -5522. The cancel reply is declared first but is
            /// the furthest from zero.
            /// </summary>
            TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP = -5520,
            TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP = -5521,
            // Equity BNCS Offline Order Entry Transcodes
            // History Transcode
            TC_INT_EQU_OFFLINE_ORDERS_REQ = -6882,


            // Equity Online BNCS Order Entry Transcodes
            // History Transcode
            TC_INT_EQU_ORDERS_REQ = -6692,
            /// <summary>
            /// The history queries pair the online request -6692 with the reply -6693, and declare
            /// the offline request -6882 on its own. The derivative and currency history codes
            /// repeat this layout: -6694 and -6695 with offline -6883, and -5694 and -5695 with
            /// offline -5883.
            /// </summary>
            TC_INT_EQU_ORDERS_RESP = -6693,



            //********Online Collateral Order*****
            // Offline BNCS Order Entry Transcodes - History
            TC_INT_DRV_OFFLINE_ORDERS_REQ = -6883,


            // Online BNCS Order Entry Transcodes - History
            TC_INT_DRV_ORDERS_REQ = -6694,
            TC_INT_DRV_ORDERS_RESP = -6695,

            //Derivatives BNCS Offline Order Entry Transcodes
            TC_INT_OFF_DRV_ORDER_ENTRY = -4422,
            TC_INT_OFF_DRV_ORDER_MODIFY = -4423,
            TC_INT_OFF_DRV_ORDER_CANCEL = -4424,


            /// <summary>
            /// Each offline derivative reply is its request minus 1101: -4422 to -5523, -4423 to
            /// -5524 and -4424 to -5525. The currency offline codes below use the same step (-5422
            /// to -6523), so their replies are the derivative replies minus 1000.
            /// </summary>
            TC_INT_DRV_OFFLINE_ORDER_ENTRY_RSP = -5523,
            TC_INT_DRV_OFFLINE_ORDER_MODIFY_RSP = -5524,
            TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP = -5525,

            // Currency BNCS Offline Order Entry Transcodes
            // History Transcode
            TC_INT_CDX_OFFLINE_ORDERS_REQ = -5883,


            // Currency Online BNCS Order Entry Transcodes
            // History Transcode
            TC_INT_CDX_ORDERS_REQ = -5694,
            TC_INT_CDX_ORDERS_RESP = -5695,
            //       D2C1_CHANGES
            //**************COLLATERAL ORDER*******************
            //Currency BNCS Offline Order Entry Transcodes
            TC_INT_OFF_CDX_ORDER_ENTRY = -5422,
            TC_INT_OFF_CDX_ORDER_MODIFY = -5423,
            TC_INT_OFF_CDX_ORDER_CANCEL = -5424,

            TC_INT_CDX_OFFLINE_ORDER_ENTRY_RSP = -6523,
            TC_INT_CDX_OFFLINE_ORDER_MODIFY_RSP = -6524,
            TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP = -6525,
            //****************************

            // RMS Margin View
            TC_INT_RMS_OD_VIEW_REQ = -6648,
            TC_INT_RMS_OD_VIEW_RESP = -6649,
            TC_INT_RMS_OD_UPDATE_REQ = -6650,
            TC_INT_RMS_OD_UPDATE_RESP = -6651,

            //Derivatives BNCS Order Entry Transcodes - Online
            TC_INT_DRV_ORDER_ENTRY = -4402,
            /// <summary>
            /// The derivative replies are their requests minus 600: entry -4402 to -5002, modify
            /// -4403 to -5003 and cancel -4404 to -5004. TC_INT_DRV_ORDER_ENTRY_REQ in the final
            /// block is -5001, one step before this reply, not -4402.
            /// </summary>
            TC_INT_DRV_ORDER_ENTRY_RSP = -5002,

            TC_INT_EQU_ORDER_MODIFY = -5103,
            TC_INT_DRV_ORDER_MODIFY = -4403,
            //BNCS Response
            TC_INT_EQU_ORDER_MODIFY_RSP = -5503,
            TC_INT_DRV_ORDER_MODIFY_RSP = -5003,

            TC_INT_EQU_ORDER_CANCEL = -5104,
            TC_INT_DRV_ORDER_CANCEL = -4404,
            //BNCS Response

            TC_INT_DRV_ORDER_CANCEL_RSP = -5004,

            //Trade Modify Cancel Enhancement - Clearing
            TC_INT_CMD_ORDER_ENTRY = -6201,
            /// <summary>
            /// The CMD order replies are their requests minus 17: entry -6201 to -6218, modify
            /// -6202 to -6219 and cancel -6203 to -6220. The next CMD value, -6204, has two names,
            /// TC_INT_CMD_TRADE_MODIFY and TC_INT_CMD_ORDER2L_ENTRY.
            /// </summary>
            TC_INT_CMD_ORDER_ENTRY_RSP = -6218,
            TC_INT_CMD_ORDER_MODIFY = -6202,
            TC_INT_CMD_ORDER_MODIFY_RSP = -6219,
            TC_INT_CMD_ORDER_CANCEL = -6203,
            TC_INT_CMD_ORDER_CANCEL_RSP = -6220,

            TC_EQU_NSE_STOP_LOSS_ORDER_TRIG_RESP = 2212,

            TC_EQU_NSE_MARKET_ORDER_PRICE_CONF_RESP = 2012,

            //Following are the Transcodes code that are generated by LPE to hit BNCS server by sending structure of
            //the required parameter.
            TC_INT_ORDER_ENTRY_REQ = 2000,
            TC_INT_OE_CONFIRMATION_RESP = 2073,
            /// <summary>
            /// Modify and cancel each take a block of three: request, requested reply and error.
            /// Modify uses 2040 to 2042 and cancel 2070 to 2072, with the requested replies 2041
            /// and 2071 declared further down. The three confirmations sit together at 2073 to
            /// 2075, in the order entry, modify, cancel.
            /// </summary>
            TC_INT_ORDER_MODIFY_REQ = 2040,
            TC_OM_ERROR_RESP = 2042,
            TC_INT_OM_CONFIRMATION_RESP = 2074,
            TC_INT_ORDER_CANCEL_REQ = 2070,
            TC_INT_OC_CONFIRMATION_RESP = 2075,
            TC_OC_ERROR_RESP = 2072,
            /// <summary>
            /// TC_OE_ERROR_RESP has the same value, 2231, as TC_EQU_NSE_OE_ERROR_RESP.
            /// </summary>
            TC_OE_ERROR_RESP = 2231,
            /// <summary>
            /// TC_INT_TRADE_CONF_RESP (2222) and TC_INT_TRADE_CAN_CONF_RESP (2282) equal
            /// TC_TRADE_CONF_RESP and TC_TRADE_CAN_CONF_RESP.
            /// </summary>
            TC_INT_TRADE_CONF_RESP = 2222,
            TC_INT_TRADE_CAN_CONF_RESP = 2282,
            TC_INT_ORDER_FREEZE = 2170,
            /// <summary>
            /// The sign of a value does not follow the prefix. TC_INT_ORDER_ENTRY_REQ is 2000 and
            /// TC_INT_RESEARCH_DATA is 174, while TC_OE_BLOCK_RESP here is -5311. Code that
            /// separates internal codes from others has to test the members themselves, not the
            /// sign.
            /// </summary>
            TC_OE_BLOCK_RESP = -5311,

            TC_MF_BSE_SWITCH_ORDER_EXCH_RSP = 6002,
            TC_MF_BSE_SWITCH_CANCEL_ORDER_EXCH_RSP = 6008,
            TC_ORDER_CAN_REQUESTED_RESP = 2071,
            TC_ORDER_MOD_REQUESTED_RESP = 2041,
            TC_KILL_MINIMUM_FILL_UMS = 1531,
            TC_ORDER_EXPIRED_RESP = 9002,

            /// <summary>
            /// The price and volume freeze replies use the same layout, ten apart: approve at 3034
            /// and 3044, and reject three further on at 3037 and 3047.
            /// </summary>
            TC_ORDER_PRICE_FREEZE_APPROVE_RESP = 3034,
            TC_ORDER_PRICE_FREEZE_REJECT_RESP = 3037,
            TC_ORDER_VOLUME_FREEZE_APPROVE_RESP = 3044,
            TC_ORDER_VOLUME_FREEZE_REJECT_RESP = 3047,

            //Trade Modify Cancel Enhancement - Clearing
            TC_INT_CMD_TRD_MOD_REQ = -6278,
            /// <summary>
            /// The values -6278 and -6279 continue straight on from the CMD D2C1 codes (-6269 to
            /// -6277), which are declared much further down.
            /// </summary>
            TC_INT_CMD_TRD_MOD_RESP = -6279,
            //Trade Modify CancelTranscodes
            TC_TRADE_MOD_REQ = 5463,
            /// <summary>
            /// The trade modify and cancel requests are far from their replies, which sit together
            /// in the 228x block: cancel confirm 2282, cancel reject 2286, modify confirm 2287 and
            /// modify reject 2288. TC_TRADE_MOD_REQ (5463) does not equal TC_EQU_NSE_TRADE_MOD_REQ
            /// (5445), although the two cancel requests share 5440.
            /// </summary>
            TC_TRADE_MOD_CONF_RESP = 2287,
            TC_TRADE_MOD_REJECT_RESP = 2288,
            /// <summary>
            /// TC_TRADE_CAN_REQ (5440) equals TC_EQU_NSE_TRADE_CAN_REQ.
            /// </summary>
            TC_TRADE_CAN_REQ = 5440,
            /// <summary>
            /// TC_TRADE_CAN_CONF_RESP has the same value, 2282, as TC_INT_TRADE_CAN_CONF_RESP.
            /// </summary>
            TC_TRADE_CAN_CONF_RESP = 2282,
            TC_TRADE_CAN_REJECT_RESP = 2286,
            /// <summary>
            /// TC_TRADE_CONF_RESP has the same value, 2222, as TC_INT_TRADE_CONF_RESP.
            /// </summary>
            TC_TRADE_CONF_RESP = 2222,
            TC_MESSAGE_STRING_RESP = 5295,

            //Internal Transcodes - Trade Modify or Cancel
            TC_TRADE_MOD_CAN_ERROR_RESP = 2223,

            /// <summary>
            /// The value -6216 falls between the CMD 2L codes (-6204 to -6207) and the CMD order
            /// replies (-6218 to -6220).
            /// </summary>
            TC_INT_CMD_ERROR_TRADE_RSP = -6216,

            TC_EQU_NSE_TRADE_CAN_REQ = 5440,
            /// <summary>
            /// Trade cancel and trade modify each take three consecutive positive values: request,
            /// acknowledgement, and REQUESTED_BY_CP. Cancel uses 5440 to 5442 and modify uses 5445
            /// to 5447.
            /// </summary>
            TC_EQU_NSE_TRADE_CAN_REQ_ACK_RESP = 5441,
            TC_EQU_NSE_TRADE_CAN_REQUESTED_BY_CP_RESP = 5442,

            /// <summary>
            /// TC_EQU_NSE_TRADE_MOD_REQ (5445) is also the value of TC_CDX_NSE_TRADE_MOD_REQ.
            /// </summary>
            TC_EQU_NSE_TRADE_MOD_REQ = 5445,
            TC_EQU_NSE_TRADE_MOD_REQ_ACK_RESP = 5446,
            TC_EQU_NSE_TRADE_MOD_REQUESTED_BY_CP_RESP = 5447,

            //Client Code Rectfication
            TC_INT_EQU_CLIENT_CODE_RECTIFY_REQ = -5128,
            TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP = -5129,
            /// <summary>
            /// This value is positive, unlike the rectify request and reply, and is also the value
            /// of EQUITY_EXCHANGE_ANOUNCEMENTS in the final block, which refers to this member.
            /// </summary>
            TC_INT_EQU_CLIENT_CODE_RECTIFY_DB = 1193,

            //CA Class Transfer
            TC_INT_EQU_CA_CLASS_RECTIFY_REQ = -5131,
            TC_INT_EQU_CA_CLASS_RECTIFY_RESP = -5132,

            // Scrip Maintanence
            TC_INT_POST_CLOSE_PRICE_REQ = -6793,
            TC_INT_POST_CLOSE_PRICE_RESP = -6794,


            //Local
            TC_INT_EQU_MKT_WATCH_REQ_NEW = -8191,
            TC_INT_EQU_MKT_WATCH_REQ = -6621,
            TC_INT_EQU_MKT_WATCH_RESP = -6622,
            /// <summary>
            /// This NEW reply is its request minus two (-8191 to -8193), because the derivative NEW
            /// request takes -8192 between them.
            /// </summary>
            TC_INT_EQU_MKT_WATCH_RESP_NEW = -8193,

            //Spread MKT Watch
            TC_INT_DRV_SPREAD_MKT_WATCH_REQ = -7753,
            TC_INT_DRV_SPREAD_MKT_WATCH_RESP = -6754,

            //Spread Order
            TC_INT_DRV_ORDER2L_ENTRY = -4407,
            /// <summary>
            /// The internal spread requests run -4407 entry, -4408 modify and -4409 cancel,
            /// continuing from the derivative trade codes -4405 and -4406.
            /// TC_INT_DRV_SPREAD_ORDER_MODIFY_REQ, at -4412, is a second modify request outside
            /// that run, next to the currency trade codes -4413 and -4414.
            /// </summary>
            TC_INT_DRV_SPREAD_ORDER_MODIFY_REQ = -4412,
            TC_INT_DRV_ORDER2L_MOD_REQ = -4408,
            TC_SPREADORD_ENTRY_REQ = 2100,
            TC_EXCH_SPREADORD_RECEIVE_RESP = 2101,
            TC_EXCH_SPREADORD_CONFIRM_RSP = 2124,
            TC_INT_DRV_2L_ERROR_RSP = -5090,
            /// <summary>
            /// The internal spread replies are not a fixed step from their requests. Entry is
            /// -5030, modify -5031 and cancel -5036, so each one must be matched by name.
            /// </summary>
            TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP = -5030,
            TC_INT_DRV_SPREAD_MODIFY_RESP = -5031,
            TC_INT_DRV_SPREAD_CANCEL_RESP = -5036,
            TC_INT_DRV_ORDER2L_CAN_REQ = -4409,
            /// <summary>
            /// The positive spread codes group by action. Entry uses 2100 and 2101 with confirm
            /// 2124. Cancel uses request 2106, cancel error 2127 and cancel 2130. Modify uses 2118
            /// and 2119 with error 2133 and confirm 2136. The general spread error is 2154.
            /// </summary>
            TC_EXCH_SPREADORD_MODIFY_REQ = 2118,
            TC_EXCH_SPREADORD_MODIFY_REQ_RSP = 2119,
            TC_EXCH_SPREADORD_MODIFY_CONFIRM = 2136,
            TC_EXCH_SPREADORD_MODIFY_ERR_RSP = 2133,

            TC_EXCH_SPREADORD_CAN_REQ = 2106,
            TC_EXCH_SPREADORD_CANCEL = 2130,
            TC_EXCH_SPREADORD_CAN_ERR_RESP = 2127,
            TC_EXCH_SPREADORD_ERROR_RSP = 2154,

            //Spread Order of clearing enhancement
            TC_INT_CMD_ORDER2L_ENTRY = -6204,
            TC_INT_CMD_ORDER2L_MOD_REQ = -6205,
            TC_INT_CMD_2L_ERROR_RSP = -6206,
            TC_INT_CMD_ORDER2L_CAN_REQ = -6207,


            //BNCS Offline Order Entry Transcodes - Derivatives 2L
            TC_INT_OFF_DRV_ORDER2L_ENTRY = -4441,
            TC_INT_OFF_DRV_ORDER2L_MOD_REQ = -4442,
            TC_INT_OFF_DRV_ORDER2L_CAN_REQ = -4443,

            //BNCS Offline Order Entry Transcodes - Currency Spread
            TC_INT_OFF_CURR_NSE_SPD_OE_REQ = -4436,
            TC_INT_OFF_CURR_NSE_SPD_OM_REQ = -4437,
            TC_INT_OFF_CURR_NSE_SPD_OC_REQ = -4438,

            //BNCS Offline Order Entry Transcodes - Responses for Derivatives 2L
            TC_INT_OFF_DRV_ORDER2L_ENTRY_RESP = -4541,
            /// <summary>
            /// Each offline 2L reply is its request minus 100 (-4441 to -4541 and so on). The
            /// offline currency spread codes -4436 to -4438 map the same way to -4536 to -4538.
            /// </summary>
            TC_INT_OFF_DRV_ORDER2L_MOD_RESP = -4542,
            TC_INT_OFF_DRV_ORDER2L_CAN_RESP = -4543,

            //BNCS Offline Order Entry Transcodes - Responses for Currency Spread
            TC_INT_OFF_CURR_NSE_SPD_OE_RESP = -4536,
            TC_INT_OFF_CURR_NSE_SPD_OM_RESP = -4537,
            TC_INT_OFF_CURR_NSE_SPD_OC_RESP = -4538,

            //MLB Manual Fill
            TC_INT_MANUAL_FILL_REQ = -5085,
            TC_INT_MANUAL_FILL_RESP = -5086,
            /// <summary>
            /// TC_MANUAL_FILL_RESP is a second name for -5086, the value of
            /// TC_INT_MANUAL_FILL_RESP.
            /// </summary>
            TC_MANUAL_FILL_RESP = -5086,

            //Linking the  order with trade
            TC_INT_LINK_ORDER_TRADE_REQ = -8931,
            /// <summary>
            /// The link codes -8931 to -8934 are also the values of four report FTP requests
            /// declared below: -8931 order log, -8932 order status, -8933 trades done and -8934
            /// client net position. A -893x code on its own cannot show which feature it belongs
            /// to.
            /// </summary>
            TC_INT_LINK_ORDER_TRADE_RESP = -8932,
            TC_INT_LINK_ORDER_TRADE_ST_RESP = -8933,
            TC_INT_LINK_ORDER_TRADE_ERR_RESP = -8934,

            /// <summary>
            /// The values -8935 to -8940 in the aggregation codes also appear among the report FTP
            /// requests. For example, -8935 is also the dealer net position FTP request, and -8938
            /// is also the equity NSE trade file request.
            /// </summary>
            TC_INT_TRADE_AGGREGATION_REQ = -8935,
            TC_INT_MOD_TRADE_AGGREGATION_REQ = -8936,
            TC_INT_TRADE_AGGREGATION_ERR_RESP = -8937,
            TC_INT_MOD_TRADE_AGGREGATION_ERR_RESP = -8938,
            /// <summary>
            /// TC_INT_TRADE_AGGREGATION_TYPE_REQ, TC_INT_DRV_TRADE_AGGREGATION_REQ and
            /// TC_INT_RPRT_DRV_NSE_TRD_FILE_GEN_REQ_FTP all carry -8939. The reply for this
            /// request, -8604, lies outside the -89xx range.
            /// </summary>
            TC_INT_TRADE_AGGREGATION_TYPE_REQ = -8939,
            TC_INT_TRADE_AGGREGATION_TYPE_RESP = -8604,

            /// <summary>
            /// TC_INT_DRV_TRADE_AGGREGATION_REQ equals TC_INT_TRADE_AGGREGATION_TYPE_REQ (-8939).
            /// TC_INT_DRV_MOD_TRADE_AGGREGATION_REQ equals TC_INT_RPRT_EQU_BSE_TRD_FILE_GEN_REQ_FTP
            /// (-8940).
            /// </summary>
            TC_INT_DRV_TRADE_AGGREGATION_REQ = -8939,
            TC_INT_DRV_MOD_TRADE_AGGREGATION_REQ = -8940,

            TC_INT_RPRT_FI_ORDER_LOG_REQ = -8856,
            TC_INT_RPRT_FI_ORDER_LOG_RESP_HDR = -8857,
            TC_INT_RPRT_FI_ORDER_LOG_RESP = -8858,

            TC_INT_RPRT_FI_TRADE_DONE_REQ = -8868,
            TC_INT_RPRT_FI_TRADE_DONE_RESP_HDR = -8869,
            TC_INT_RPRT_FI_TRADE_DONE_RESP = -8870,

            /// <summary>
            /// The report triples use request, header, data order: order log -8800 to -8802 and
            /// trades done -8806 to -8808. The order status and net position groups further down
            /// name only a header and a data reply: -8804 and -8805, -8810 and -8811, -8816 and
            /// -8817.
            /// </summary>
            TC_INT_RPRT_TRADES_DONE_REQ = -8806,
            TC_INT_RPRT_TRADES_DONE_RESP_HDR = -8807,
            TC_INT_RPRT_TRADES_DONE_RESP = -8808,

            TC_INT_RPRT_ORDER_LOG_REQ = -8800,
            TC_INT_RPRT_ORDER_LOG_RESP_HDR = -8801,
            TC_INT_RPRT_ORDER_LOG_RESP = -8802,

            TC_INT_RPRT_CONF_FOR_DAY_DEALER_REQ = -8911,
            /// <summary>
            /// By value, the confirmation-for-day codes put client (-8908 to -8910) before dealer
            /// (-8911 to -8913), the reverse of their declared order. The orderwise D2C1 request
            /// -8914 follows immediately after.
            /// </summary>
            TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP_HDR = -8912,
            TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP = -8913,

            TC_INT_RPRT_CONF_FOR_DAY_CLIENT_REQ = -8908,
            TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP_HDR = -8909,
            TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP = -8910,

            //Reports
            TC_INT_RPRT_ORDER_INST_LOG_REQ = -8862,
            TC_INT_RPRT_ORDER_INST_LOG_RESP_HDR = -8863,

            //		Order Log FTP
            TC_INT_RPRT_ORDER_LOG_REQ_FTP = -8931,
            //		Trade Done FTP
            TC_INT_RPRT_TRADES_DONE_REQ_FTP = -8933,
            //		Confirmation For Day (Dealer) FTP
            TC_INT_RPRT_CONF_FOR_DAY_DEALER_REQ_FTP = -8937,
            //		Confirmation For Day (Client) FTP
            TC_INT_RPRT_CONF_FOR_DAY_CLIENT_REQ_FTP = -8936,
            //		Order Status FTP
            TC_INT_RPRT_ORDER_STATUS_REQ_FTP = -8932,
            //		Net Position for Clients FTP
            TC_INT_RPRT_DAY_CLIENT_NP_REQ_FTP = -8934,
            //		Net Position for Dealers FTP
            TC_INT_RPRT_DAY_DEALER_NP_REQ_FTP = -8935,
            //		Remote Order Log FTP
            TC_INT_RPRT_REMOTE_ORDER_LOG_REQ_FTP = -8956,
            /// <summary>
            /// The remote FTP codes run as request/header pairs from -8956 to -8961, in the order
            /// order log, trades done, dealer net position. The operator-login versions below
            /// repeat that order from -8974 to -8979, with a RESP name in place of the header.
            /// </summary>
            TC_INT_RPRT_REMOTE_ORDER_LOG_RESP_FTP_HDR = -8957,
            //		Remote Trade Done FTP
            TC_INT_RPRT_REMOTE_TRADES_DONE_REQ_FTP = -8958,
            TC_INT_RPRT_REMOTE_TRADES_DONE_RESP_FTP_HDR = -8959,
            //		Remote Net Position for Dealers FTP
            TC_INT_RPRT_REMOTE_DEALER_NP_REQ_FTP = -8960,
            TC_INT_RPRT_REMOTE_DEALER_NP_RESP_FTP_HDR = -8961,
            //		Remote Order Log FTP OPERATOR LOGIN
            TC_INT_RPRT_ORDER_LOG_OPERATOR_REQ_FTP = -8974,
            TC_INT_RPRT_ORDER_LOG_OPERATOR_RESP_FTP = -8975,

            //		Remote Trade Done FTP OPERATOR LOGIN
            TC_INT_RPRT_TRADES_DONE_OPERATOR_REQ_FTP = -8976,
            TC_INT_RPRT_TRADES_DONE_OPERATOR_RESP_FTP = -8977,

            //		Remote Net Position for Dealers FTP OPERATOR LOGIN
            TC_INT_RPRT_DAY_DEALER_NP_OPERATOR_REQ_FTP = -8978,
            TC_INT_RPRT_DAY_DEALER_NP_OPERATOR_RESP_FTP = -8979,

            //Freeze Unfreeze
            TC_INT_FREEZE_UNFREEZE_REQ = -7120,
            TC_INT_FREEZE_UNFREEZE_RESP = -7121,

            //		Order Status
            TC_INT_RPRT_ORDER_STATUS_RESP_HDR = -8804,
            TC_INT_RPRT_ORDER_STATUS_RESP = -8805,

            //		Net Position for Clients
            TC_INT_RPRT_DAY_CLIENT_NP_RESP_HDR = -8810,
            TC_INT_RPRT_DAY_CLIENT_NP_RESP = -8811,

            //		Net Position for Dealers
            TC_INT_RPRT_DAY_DEALER_NP_RESP_HDR = -8816,
            TC_INT_RPRT_DAY_DEALER_NP_RESP = -8817,

            //Daily Trade File
            TC_INT_RPRT_EQU_NSE_TRD_FILE_GEN_REQ_FTP = -8938,
            /// <summary>
            /// The daily trade file requests, -8938 to -8941, are consecutive, but their replies
            /// are spread out: equity NSE -8822 and -8823, derivative NSE -8842 and -8843, equity
            /// BSE -8828 and -8829, derivative BSE -8831 and -8832. The first three requests also
            /// carry trade aggregation names.
            /// </summary>
            TC_INT_RPRT_EQU_NSE_TRD_FILE_GEN_RESP_HDR = -8822,
            TC_INT_RPRT_EQU_NSE_TRD_FILE_GEN_RESP = -8823,

            TC_INT_RPRT_DRV_NSE_TRD_FILE_GEN_REQ_FTP = -8939,
            TC_INT_RPRT_DRV_NSE_TRD_FILE_GEN_RESP_HDR = -8842,
            TC_INT_RPRT_DRV_NSE_TRD_FILE_GEN_RESP = -8843,

            //BSE

            TC_INT_RPRT_EQU_BSE_TRD_FILE_GEN_REQ_FTP = -8940,
            TC_INT_RPRT_EQU_BSE_TRD_FILE_GEN_RESP_HDR = -8828,
            TC_INT_RPRT_EQU_BSE_TRD_FILE_GEN_RESP = -8829,

            TC_INT_RPRT_DRV_BSE_TRD_FILE_GEN_REQ_FTP = -8941,
            TC_INT_RPRT_DRV_BSE_TRD_FILE_GEN_RESP_HDR = -8831,
            TC_INT_RPRT_DRV_BSE_TRD_FILE_GEN_RESP = -8832,

            //System Message
            TC_INT_EQU_SYSTEM_MESG_REQ_FTP = -8942,
            /// <summary>
            /// The equity and derivative system message FTP requests, -8942 and -8943, match by
            /// name the headers -8834 and -8837 declared below. The OWS system message codes (-2308
            /// to -2313) and TC_INT_SYS_MSG (-20540) are separate values.
            /// </summary>
            TC_INT_DRV_SYSTEM_MESG_REQ_FTP = -8943,

            //NRI Downloads
            TC_INT_EQU_SYSTEM_MESG_HEADER_RESP = -8834,

            TC_INT_DRV_SYSTEM_MESG_HEADER_RESP = -8837,

            TC_INT_RPRT_BANK_HOLD_REL_REQ = -8948,
            TC_INT_RPRT_BANK_HOLD_REL_RESP = -8949,
            TC_INT_RPRT_NRI_DEMAT_REQ_FTP = -8944,
            TC_INT_RPRT_NRI_DEMAT_RESP_FTP = -8945,

            //Open  Interest Limit
            TC_INT_OPEN_INT_LMT_REQ = -7531,
            TC_INT_OPEN_INT_LMT_RESP = -7532,

            //DSMM
            TC_INT_DRV_DSMM_SEC_MVMT_REQ = -6674,
            TC_INT_DRV_HEADER_DSMM_SEC_MVMT_RESP = -6675,
            TC_INT_DRV_DATA_DSMM_SEC_MVMT_RESP = -6676,

            TC_INT_DRV_MWC_SEC_MVMT_REQ = -6677,
            TC_INT_DRV_MWC_SEC_MVMT_RESP = -6678,
            TC_INT_EQU_MWC_SEC_MVMT_REQ = -6819,
            TC_INT_EQU_MWC_SEC_MVMT_RESP = -6820,

            TC_INT_EQU_ESMM_SEC_MVMT_REQ = -6816,
            /// <summary>
            /// The equity triple -6816 to -6818 mirrors the derivative DSMM triple -6674 to -6676
            /// (request, header, data). Its data reply keeps DSMM in its name, while the request
            /// and header use ESMM.
            /// </summary>
            TC_INT_EQU_HEADER_ESMM_SEC_MVMT_RESP = -6817,
            TC_INT_EQU_DATA_DSMM_SEC_MVMT_RESP = -6818,

            // TICK GRAPH TRANSCODE
            TC_INT_TICK_GRAPH_REQ = -6896,
            TC_INT_TICK_GRAPH_RESP = -6897,
            //HIGH LOW CLOSE TRANSCODE STARTS HERE
            TC_INT_LOSSERS_GAINERS_REQ = -6615,
            TC_INT_LOSSERS_GAINERS_RESP = -6616,
            //HIGH LOW CLOSE TRANSCODE STOP HERE



            //Activity Chart Transcode
            TC_INT_OI_DETAILS_REQ = -8601,
            TC_INT_OI_DETAILS_RESP = -8602,

            //Centralized OWS Transcodes
            TC_OWS_INT_FIRST_TIME_LOGIN_REQ = -7500,
            /// <summary>
            /// The first-time login request, -7500, has no paired reply next to it. The validate,
            /// login and logoff pairs each take the next two values: -7501 and -7502, -7503 and
            /// -7504, -7505 and -7506. TC_OWS_INT_CLIENT_LOGOUT (-20576) is separate from the
            /// logoff pair.
            /// </summary>
            TC_OWS_INT_VALIDATE_TOKEN_REQ = -7501,
            TC_OWS_INT_VALIDATE_TOKEN_RESP = -7502,
            TC_OWS_INT_LOGIN_REQ = -7503,
            TC_OWS_INT_LOGIN_RESP = -7504,
            TC_OWS_INT_CLIENT_LOGOFF_REQ = -7505,
            TC_OWS_INT_CLIENT_LOGOFF_RESP = -7506,
            /// <summary>
            /// The pair -7981 and -7982 starts a run shared with the proxy pair (-7984 and -7985)
            /// and the client pledge report pair (-7986 and -7987), which are declared elsewhere.
            /// </summary>
            TC_SPEEDEX_DOB_VAL_REQ = -7981,
            TC_SPEEDEX_DOB_VAL_RESP = -7982,

            // OWS - View Bank  And DP Details
            TC_INT_OWS_CLIENT_BANK_DETAILS_REQ = -2300,
            TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_HDR = -2301,
            TC_INT_OWS_CLIENT_BANK_DETAILS_RESP = -2302,
            /// <summary>
            /// Bank details and DP details each take a request, header, data triple: -2300 to -2302
            /// and -2303 to -2305. Client details is a plain pair, -2306 and -2307, and the system
            /// message triples resume at -2308.
            /// </summary>
            TC_INT_OWS_CLIENT_DP_DETAILS_REQ = -2303,
            TC_INT_OWS_CLIENT_DP_DETAILS_RESP_HDR = -2304,
            TC_INT_OWS_CLIENT_DP_DETAILS_RESP = -2305,
            TC_INT_OWS_CLIENT_DETAILS_REQ = -2306,
            TC_INT_OWS_CLIENT_DETAILS_RESP = -2307,
            TC_INT_OWS_EQU_SYSTEM_MESG_REQ = -2308,
            TC_INT_OWS_EQU_SYSTEM_MESG_RESP_HDR = -2309,
            TC_INT_OWS_EQU_SYSTEM_MESG_RESP = -2310,
            TC_INT_OWS_DRV_SYSTEM_MESG_REQ = -2311,
            TC_INT_OWS_DRV_SYSTEM_MESG_RESP_HDR = -2312,
            TC_INT_OWS_DRV_SYSTEM_MESG_RESP = -2313,
            /// <summary>
            /// The MFD holder pair is declared among the OWS codes, but its values lie between the
            /// SIP view details pair (-9122 and -9123) and the MFD activity book pair (-9126 and
            /// -9127).
            /// </summary>
            TC_INT_MFD_HOLDER_DETAILS_REQ = -9124,
            TC_INT_MFD_HOLDER_DETAILS_RESP = -9125,
            /// <summary>
            /// The UPI details reuse the bank details layout one thousand further out: -3300
            /// request, -3301 header and -3302 data, against -2300 to -2302.
            /// </summary>
            TC_INT_OWS_CLIENT_UPI_DETAILS_REQ = -3300,
            TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_HDR = -3301,
            TC_INT_OWS_CLIENT_UPI_DETAILS_RESP = -3302,

            //OWS - Margin utilizationi
            TC_INT_MARGIN_UTILIZATION_REQ = -6991,
            TC_INT_MARGIN_UTILIZATION_RESP = -6992,

            TC_INT_VIEWLIMITS_REQ = -6859,
            /// <summary>
            /// TC_INT_New_View_Limits_Response in the final block is a separate value, -20503, and
            /// does not equal this -6860 reply.
            /// </summary>
            TC_INT_VIEWLIMITS_RES = -6860,
            TC_INT_VIEW_CLIENT_LIMIT_CDX_REQ = -6959,
            TC_INT_VIEW_CLIENT_LIMIT_CDX_RESP = -6960,

            // OWS - Old Version
            TC_INT_SECURITY_HOLD_REQ = -7006,
            TC_INT_SECURITY_HOLD_RESP = -7007,
            /// <summary>
            /// In this group the header comes after the data reply (-7008 after -7007), unlike
            /// groups where the header comes first. The newer group below keeps the same value
            /// order, -7106, -7107, -7108, but declares the header before the data reply.
            /// </summary>
            TC_INT_SECURITY_HOLD_HDR = -7008,

            // OWS - New Version
            TC_INT_NEW_SECURITY_HOLD_REQ = -7106,
            TC_INT_NEW_SECURITY_HOLD_HDR = -7108,
            TC_INT_NEW_SECURITY_HOLD_RESP = -7107,

            //IPS_PAYOUT
            TC_INT_CLIENT_PAYOUT_AMT_DETAILS_REQ = -7704,
            /// <summary>
            /// The payout codes fill -7704 to -7707 as two pairs. TC_INT_PayOut_Details_Resp
            /// (-20520) and TC_INT_PayOut_Process_Resp (-20521) in the final block are separate
            /// values.
            /// </summary>
            TC_INT_CLIENT_PAYOUT_AMT_DETAILS_RESP = -7705,
            TC_INT_PROCESS_PAYOUT_REQ = -7706,
            TC_INT_PROCESS_PAYOUT_RESP = -7707,

            TC_INT_BANK_HOLD_REQ = -6841,
            /// <summary>
            /// TC_INT_Bank_Hold_RESP in the final block differs from this name only in letter case.
            /// C# treats the two as separate members, and that one has the value -20374, not -6842.
            /// TC_INT_DP_Hold_RESP (-20413) stands in the same relation to TC_INT_DP_HOLD_RESP.
            /// </summary>
            TC_INT_BANK_HOLD_RESP = -6842,

            TC_INT_DP_HOLD_REQ = -6843,
            TC_INT_DP_HOLD_RESP = -6844,
            TC_INT_DP_HOLD_DETAILS_REQ = -7035,
            TC_INT_DP_HOLD_DETAILS_RESP = -7036,
            /// <summary>
            /// This shared header is declared after the DP hold details reply. By value it sits
            /// between that reply and the DP release pair, so -7035 to -7041 holds details, header,
            /// release and the password validation pair.
            /// </summary>
            TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR = -7037,
            TC_INT_DP_RELEASE_DETAIL_REQ = -7038,
            TC_INT_DP_RELEASE_DETAIL_RESP = -7039,

            /// <summary>
            /// TC_ORDER_ENTRY_REQ, TC_MF_ORDER_MOD_REQ and TC_MF_ORDER_CANCEL_REQ equal
            /// TC_INT_ORDER_ENTRY_REQ (2000), TC_INT_ORDER_MODIFY_REQ (2040) and
            /// TC_INT_ORDER_CANCEL_REQ (2070).
            /// </summary>
            TC_ORDER_ENTRY_REQ = 2000,
            TC_MF_ORDER_MOD_REQ = 2040,
            TC_MF_ORDER_CANCEL_REQ = 2070,

            //Red Herring Transcodes
            TC_INT_MF_ORDER_ENTRY = -5102,
            TC_INT_MF_ORDER_MODIFY = -5103,
            TC_INT_MF_ORDER_CANCEL = -5104,

            /// <summary>
            /// These two replies equal TC_INT_EQU_ORDER_ENTRY_RSP (-5502) and
            /// TC_INT_EQU_ORDER_MODIFY_RSP (-5503).
            /// </summary>
            TC_INT_MF_ORDER_ENTRY_RSP = -5502,
            TC_INT_MF_ORDER_MODIFY_RSP = -5503,


            /// <summary>
            /// This equals TC_INT_OE_CONFIRMATION_RESP (2073).
            /// </summary>
            TC_MF_OE_CONFIRMATION_RESP = 2073,


            //Mutual Fund Derivatives Transcodes

            //Mutual Fund Order Entry
            TC_INT_MFD_ORDER_ENTRY_REQ = -9106,
            /// <summary>
            /// The MFD entry, modify and cancel requests take -9106 to -9108, and their replies
            /// take the next three values in the same order, so each reply is its request minus
            /// three.
            /// </summary>
            TC_INT_MFD_ORDER_MOD_REQ = -9107,
            TC_INT_MFD_ORDER_CANCEL_REQ = -9108,

            TC_INT_MFD_ORDER_ENTRY_RESP = -9109,
            TC_INT_MFD_ORDER_MOD_RESP = -9110,
            TC_INT_MFD_ORDER_CANCEL_RESP = -9111,


            //Mutual Fund Switch Order Transcodes
            TC_INT_MF_SWITCH_OE_REQ = -9130,
            TC_INT_MF_SWITCH_OE_RESP = -9131,
            /// <summary>
            /// The switch reject codes, -9138 and -9139, come after the offline switch codes -9134
            /// to -9137. Online entry is therefore -9130, -9131 and -9138, and online cancel is
            /// -9132, -9133 and -9139.
            /// </summary>
            TC_INT_MF_SWITCH_OE_REJ = -9138,

            TC_INT_MF_SWITCH_OC_REQ = -9132,
            TC_INT_MF_SWITCH_OC_RESP = -9133,
            TC_INT_MF_SWITCH_OC_REJ = -9139,
            //MF_UNITE_FOLIO
            TC_INT_MFE_FOLIO_QUERY_REQ = -9212,
            TC_INT_MFE_FOLIO_QUERY_RESP = -9213,

            //Mutual Fund Switch Order Query
            TC_INT_MF_SWITCH_EXCH_ORDER_QRY_REQ = -9214,
            TC_INT_MF_SWITCH_EXCH_ORDER_QRY_RESP = -9215,

            //		Switch Activity Book
            TC_INT_MFE_SWITCH_ACTIVITY_BOOK_REQ = -9145,
            TC_INT_MFE_SWITCH_ACTIVITY_BOOK_RESP = -9146,
            //*************MF_OFF***************
            TC_INT_OFF_MF_SWITCH_OE_REQ = -9134,               // BNCS Offline Order Entry Transcodes - Mutual Fund
            TC_INT_OFF_MF_SWITCH_OE_RESP = -9135,
            TC_INT_OFF_MF_SWITCH_OC_REQ = -9136,
            TC_INT_OFF_MF_SWITCH_OC_RESP = -9137,

            //Mutual Fund Derivatives Transcodes
            TC_INT_MF_QRY_REQ = -9100,
            /// <summary>
            /// The values -9100 to -9113 are filled by consecutive pairs and triples: MF query, MF
            /// activity book, MFD order query, then the MFD order requests and replies (-9106 to
            /// -9111) and the MFD folio query (-9112 and -9113).
            /// </summary>
            TC_INT_MF_QRY_RESP = -9101,

            //		Order View
            TC_INT_MFD_ORDER_QRY_REQ = -9104,
            TC_INT_MFD_ORDER_QRY_RESP = -9105,


            //		Activity Book
            TC_INT_MF_ACTIVITY_BOOK_REQ = -9102,
            TC_INT_MF_ACTIVITY_BOOK_RESP = -9103,

            TC_INT_MFD_ACTIVITY_BOOK_REQ = -9126,
            TC_INT_MFD_ACTIVITY_BOOK_RESP = -9127,

            TC_INT_MFD_FOLIO_QUERY_REQ = -9112,
            TC_INT_MFD_FOLIO_QUERY_RESP = -9113,

            //Mutual Fund SIP Transcodes
            TC_INT_MFD_SIP_ORD_ENTRY_REQ = -9114,
            TC_INT_MFD_SIP_ORD_ENTRY_RESP = -9115,
            TC_INT_MFD_SIP_ORD_MOD_REQ = -9116,
            TC_INT_MFD_SIP_ORD_MOD_RESP = -9117,
            TC_INT_MFD_SIP_ORD_CAN_REQ = -9118,
            TC_INT_MFD_SIP_ORD_CAN_RESP = -9119,
            /// <summary>
            /// The SIP pairs step by two from -9114 in the order entry, modify, cancel, request
            /// book, view details. TC_INT_MF_SIP_MFD_REQUEST_BOOK_REQ, at -9128, is a second
            /// request-book pair, placed after the holder and MFD activity book codes.
            /// </summary>
            TC_INT_MFD_SIP_REQUEST_BOOK_REQ = -9120,
            TC_INT_MFD_SIP_REQUEST_BOOK_RESP = -9121,
            TC_INT_MFD_SIP_VIEW_DETAILS_REQ = -9122,
            TC_INT_MFD_SIP_VIEW_DETAILS_RESP = -9123,
            TC_INT_MF_SIP_MFD_REQUEST_BOOK_REQ = -9128,
            TC_INT_MF_SIP_MFD_REQUEST_BOOK_RESP = -9129,


            // Margin Release Related Transcodes

            TC_INT_VIEW_COLL_MRG_DTLS_REQ = -7708,
            TC_INT_VIEW_COLL_MRG_DTLS_RESP = -7709,
            TC_INT_VIEW_REL_QTY_DTLS_REQ = -7710,
            TC_INT_VIEW_REL_QTY_DTLS_RESP = -7711,
            TC_INT_COLL_WITHDRAW_REQ = -7712,
            TC_INT_COLL_WITHDRAW_RESP = -7713,

            //Addded for COM Margin Release

            TC_INT_COM_VIEW_COLL_MRG_DTLS_REQ = -7721,
            /// <summary>
            /// The COM margin release codes repeat the six-code layout of -7708 to -7713, starting
            /// at -7721, so each COM code is its plain counterpart minus 13.
            /// </summary>
            TC_INT_COM_VIEW_COLL_MRG_DTLS_RESP = -7722,
            TC_INT_COM_VIEW_REL_QTY_DTLS_REQ = -7723,
            TC_INT_COM_VIEW_REL_QTY_DTLS_RESP = -7724,
            TC_INT_COM_COLL_WITHDRAW_REQ = -7725,
            TC_INT_COM_COLL_WITHDRAW_RESP = -7726,

            TC_INT_STOCK_DETAIL_REQ = -6870,
            TC_INT_STOCK_DETAIL_RESP = -6871,
            // index sip Transcodes

            //Create Basket SIP
            TC_INT_CREATE_EQU_BASKET_SIP = -5302,
            /// <summary>
            /// Each basket SIP reply is its request minus 90: create -5302 to -5392, modify -5303
            /// to -5393 and cancel -5304 to -5394. The status change request -5305 has two replies,
            /// pause -5395 and restart -5396. View and view details use the same step: -5322 to
            /// -5412, and -5323 to -5414.
            /// </summary>
            TC_INT_CREATE_EQU_BASKET_SIP_RESP = -5392,
            //Modify Basket SIP
            TC_INT_MODIFY_EQU_BASKET_SIP = -5303,
            TC_INT_MODIFY_EQU_BASKET_SIP_RESP = -5393,
            //Cancel Basket SIP
            TC_INT_CANCEL_EQU_BASKET_SIP = -5304,
            TC_INT_CANCEL_EQU_BASKET_SIP_RESP = -5394,
            //Pause and Resume Basket SIP
            TC_INT_CHANGE_SIP_STATUS = -5305,
            TC_INT_CHANGE_SIP_PAUSE_RESP = -5395,
            TC_INT_CHANGE_SIP_RESTART_RESP = -5396,
            //View Basket SIP
            TC_INT_VIEW_EQU_BASKET_SIP = -5322,
            TC_INT_VIEW_BASKET_SIP_HDR_RESP = -5412,
            TC_INT_VIEW_EQU_BASKET_SIP_RESP = -5413,

            //View Details of Particular Basket SIP
            TC_INT_VIEW_DTLS_EQU_BASKET_SIP = -5323,
            TC_INT_VIEW_DTLS_EQU_BASKET_SIP_RESP = -5414,
            //added for ITC enhancement

            // ITC Transactions
            //Create ITC
            TC_INT_CREATE_EQU_QUICK_SIP = -6302,
            /// <summary>
            /// The quick SIP codes copy the basket SIP layout one thousand further out, so -6302 to
            /// -6392 matches -5302 to -5392, and so on up to -6323 to -6414.
            /// TC_INT_CREATE_MODIFY_EQU_QUICK_SIP_RESP in the final block refers to this member.
            /// </summary>
            TC_INT_CREATE_EQU_QUICK_SIP_RESP = -6392,
            //Modify ITC
            TC_INT_MODIFY_EQU_QUICK_SIP = -6303,
            TC_INT_MODIFY_EQU_QUICK_SIP_RESP = -6393,
            //Cancel ITC
            TC_INT_CANCEL_QUICK_SIP = -6304,
            /// <summary>
            /// The request name lacks the EQU part that this reply (-6394) keeps, so a search by
            /// name pattern will miss the pair and a search by value will find it.
            /// </summary>
            TC_INT_CANCEL_EQU_QUICK_SIP_RESP = -6394,
            //Pause and Resume ITC
            TC_INT_CHANGE_QUICK_SIP_STATUS = -6305,
            TC_INT_CHANGE_QUICK_SIP_PAUSE_RESP = -6395,
            TC_INT_CHANGE_QUICK_SIP_RESTART_RESP = -6396,
            //View ITC
            TC_INT_VIEW_EQU_QUICK_SIP = -6322,
            TC_INT_VIEW_QUICK_SIP_HDR_RESP = -6412,
            TC_INT_VIEW_QUICK_SIP_RESP = -6413,

            //View Details of Particular ITC
            TC_INT_VIEW_DTLS_EQU_QUICK_SIP = -6323,
            TC_INT_VIEW_DTLS_EQU_QUICK_SIP_RESP = -6414,

            TC_INT_NEXT_TRADE_DATE_REQ = -6416,
            TC_INT_NEXT_TRADE_DATE_RESP = -6417,

            TC_INT_MF_XSIP_OE_REQ = -9301,                   // BNCS Order Entry Transcodes - Online - Mutual Fund - XSIP
            /// <summary>
            /// Online XSIP entry and cancel each take request, response and reject in that order:
            /// -9301 to -9303 and -9304 to -9306. The offline group repeats the layout six further
            /// out, at -9307 to -9312. TC_INT_XSIP_ORDER_ENTRY_RESP (-20566) and the related
            /// final-block names are separate values.
            /// </summary>
            TC_INT_MF_XSIP_OE_RESP = -9302,
            TC_INT_MF_XSIP_OE_REJ = -9303,
            TC_INT_MF_XSIP_OC_REQ = -9304,
            TC_INT_MF_XSIP_OC_RESP = -9305,
            TC_INT_MF_XSIP_OC_REJ = -9306,

            TC_INT_OFF_MF_XSIP_OE_REQ = -9307,//BNCS Offline Order Entry Transcodes - Mutual Fund - XSIP
            TC_INT_OFF_MF_XSIP_OE_RESP = -9308,
            TC_INT_OFF_MF_XSIP_OE_REJ = -9309,
            TC_INT_OFF_MF_XSIP_OC_REQ = -9310,
            TC_INT_OFF_MF_XSIP_OC_RESP = -9311,
            TC_INT_OFF_MF_XSIP_OC_REJ = -9312,

            //Margin Plus Collateral Transcodes
            AT_MARGINPLUS_ORDER_ENTRY_REQ = -5500,
            /// <summary>
            /// The pair -5500 and -5501 comes just before the equity order entry reply, -5502. The
            /// derivative and currency margin-plus pairs step out by a hundred each: -5601 and
            /// -5602, then -5701 and -5702. AT_MARGINPLUS_ORDER_ENTRY_RESP_RECEIVED (-20014) is
            /// separate from -5501.
            /// </summary>
            AT_MARGINPLUS_ORDER_ENTRY_RESP = -5501,
            TC_INT_DRV_MRG_PLS_ORDER_ENTRY_REQ = -5601,
            TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP = -5602,
            TC_INT_CDX_MRG_PLS_ORDER_ENTRY_REQ = -5701,
            TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP = -5702,

            AT_MARGINPLUS_KYM_REQ = -9901,
            AT_MARGINPLUS_KYM_RESP = -9902,


            //OWS ENHN Trascodes
            TC_INT_CASH_PROJECTION_REQ = -6872,
            /// <summary>
            /// The cash and share projection codes run from -6872 to -6879 in pairs, summary before
            /// detail: cash -6872 and -6873, share -6874 and -6875, cash detail -6876 and -6877,
            /// share detail -6878 and -6879. eCashProjectionDetails_Req and eShareProjection_Req in
            /// the final block are separate values.
            /// </summary>
            TC_INT_CASH_PROJECTION_RESP = -6873,
            TC_INT_SHARE_PROJECTION_REQ = -6874,
            TC_INT_SHARE_PROJECTION_RESP = -6875,

            TC_INT_CASH_PROJECTION_DETAIL_REQ = -6876,
            TC_INT_CASH_PROJECTION_DETAIL_RESP = -6877,
            TC_INT_SHARE_PROJECTION_DETAIL_REQ = -6878,
            TC_INT_SHARE_PROJECTION_DETAIL_RESP = -6879,

            TC_INT_OWS_BROKERAGE_DETAILS_REQ = -5607,
            TC_INT_OWS_BROKERAGE_DETAILS_RESP_HDR = -5608,
            TC_INT_OWS_BROKERAGE_DETAILS_RESP = -5609,

            TC_INT_OPEN_POSITION_REQ = -6849,
            /// <summary>
            /// The data reply is the request minus two (-6849 to -6851), and the cumulative version
            /// below uses the same step (-6949 to -6951).
            /// </summary>
            TC_INT_OPEN_POSITION_DATA_RESP = -6851,

            //Emargin Conv
            TC_INT_EMARGIN_DELIVERY_CONVERT_REQ = -5562,
            TC_INT_EMARGIN_DELIVERY_CONVERT_RESP = -5563,
            TC_INT_DRV_CUMM_POSITION_REQ = -5564,
            TC_INT_DRV_CUMM_POSITION_RESP = -5565,
            /// <summary>
            /// The emargin delivery, derivative cumulative position and position conversion pairs
            /// take -5562 and -5563, -5564 and -5565, and -5567 and -5568. The cover conversions
            /// declared later continue from -5569.
            /// </summary>
            TC_INT_DRV_COMM_POS_CONVERT_REQ = -5567,
            TC_INT_DRV_COMM_POS_CONVERT_RESP = -5568,
            TC_INT_EQU_MKT_SNAP_REQ = -6623,
            /// <summary>
            /// TC_INT_MKT_SNAP_RESP (-20495) and TC_INT_MKT_SNAP_RESP_NEW (-20496) in the final
            /// block are separate from both snapshot replies here, -6624 and -6606.
            /// </summary>
            TC_INT_EQU_MKT_SNAP_RESP = -6624,

            TC_INT_DRV_MKT_SNAP_REQ = -6605,
            TC_INT_DRV_MKT_SNAP_RESP = -6606,

            //Open Interest Transcodes
            TC_INT_DRV_OPEN_INTEREST_REQ = -7522,
            TC_INT_DRV_OPEN_INTEREST_RESP = -7523,

            //Added for margining
            TC_INT_EQU_ORDER_MARGIN_REQ = -6853,
            /// <summary>
            /// The equity request -6853 is followed by the reply -6854, whose name carries no
            /// market. The 1L, 2L and 3L derivative requests run -6855 to -6857. The 2L and 3L
            /// replies, -6861 and -6862, come after the view limits pair (-6859 and -6860).
            /// </summary>
            TC_INT_ORDER_MARGIN_RESP = -6854,
            TC_INT_DRV_1L_ORDER_MARGIN_REQ = -6855,
            TC_INT_DRV_2L_ORDER_MARGIN_REQ = -6856,
            TC_INT_DRV_3L_ORDER_MARGIN_REQ = -6857,
            TC_INT_ORDER_2L_MARGIN_RESP = -6861,
            TC_INT_ORDER_3L_MARGIN_RESP = -6862,


            //Added for NSEIX enhancement
            TC_INT_CURR_ORDERS_UPD_REQ = -2665,
            /// <summary>
            /// The header -2666 has a second name, FtpCDXOrder, in the final block, written as a
            /// reference to this member.
            /// </summary>
            TC_INT_CURR_ORDERS_UPD_RESP_HDR = -2666,

            //NSEIX order-other related changes
            TC_INT_CURR_NSE_OE_REQ = -5331,
            TC_INT_CURR_NSE_OM_REQ = -5332,
            TC_INT_CURR_NSE_OC_REQ = -5333,
            /// <summary>
            /// Each currency NSE reply is its request minus 100: -5331 to -5431, -5332 to -5432 and
            /// -5333 to -5433. The spread codes below use the same step. The _Recieved names in the
            /// final block (-20404 to -20409) do not refer to these values.
            /// </summary>
            TC_INT_CURR_NSE_OE_RESP = -5431,
            TC_INT_CURR_NSE_OM_RESP = -5432,
            TC_INT_CURR_NSE_OC_RESP = -5433,

            //Added for NSEIX order-Spread things
            TC_INT_CURR_NSE_SPD_OE_REQ = -4431,
            TC_INT_CURR_NSE_SPD_OM_REQ = -4432,
            TC_INT_CURR_NSE_SPD_OC_REQ = -4433,
            TC_INT_CURR_NSE_SPD_OE_RESP = -4531,
            TC_INT_CURR_NSE_SPD_OM_RESP = -4532,
            TC_INT_CURR_NSE_SPD_OC_RESP = -4533,

            //added for mod-can query enhancement
            TC_INT_MOD_CAN_CLI_QRY_OFFLINE_REQ_2L_3L = -7871,
            /// <summary>
            /// The values -7863 to -7874 hold offline query pairs and two others. They are plain
            /// mod-can (-7863 and -7864), activity log (-7865 and -7866), NRI max hold (-7867 and
            /// -7868), MF SIP start date (-7869 and -7870), and then the 2L_3L versions here.
            /// </summary>
            TC_INT_MOD_CAN_CLI_QRY_OFFLINE_RESP_2L_3L = -7872,
            TC_INT_ACTLOG_QRY_OFFLINE_REQ_2L_3L = -7873,
            TC_INT_ACTLOG_QRY_OFFLINE_RESP_2L_3L = -7874,

            // added for D2C1 req
            TC_INT_D2C1_ORD_TRD_RESP_HDR = -7743,
            //D2C1 Order and Trade Query
            // BNCS
            TC_INT_UNIQUE_MOD_CAN_CLI_QRY_REQ = -7731, // For Eqty,Crcy & MCX only for D2C2
            //added for D2C1 operation
            TC_INT_UNIQUE_MOD_CAN_CLI_QRY_RESP = -7744,
            TC_INT_UNIQUE_TRADESDONE_QRY_REQ = -7737, // For Eqty,Crcy,Deri,& MCX only for D2C2
            /// <summary>
            /// The unique query requests and replies have no fixed offset: mod-can -7731 with
            /// -7744, activity log -7735 with -7746, trades done -7737 with -7748, and net position
            /// -7740 with -7750. The shared header -7743 comes just before the first reply.
            /// </summary>
            TC_INT_UNIQUE_TRADESDONE_QRY_RESP = -7748,
            //		Net Position
            // BNCS
            TC_INT_UNIQUE_NETPOS_QRY_REQ = -7740, // For Eqty,Crcy,Deri,& MCX only for D2C2 
                                                  //added for D2C1 operation
            TC_INT_UNIQUE_NETPOS_QRY_RESP = -7750,


            //LPE
            //          Activity Log :
            //			BNCS
            TC_INT_UNIQUE_ACTLOG_QRY_REQ = -7735,
            //added for D2C1 operation
            TC_INT_UNIQUE_ACTLOG_QRY_RESP = -7746,

            //DRV
            //			LPE
            TC_INT_CDX_D2C1_ORDER_REQ_2L_3L = -7751,
            /// <summary>
            /// These requests (-7751 order, -7755 activity log, -7757 trade mod-can) and replies
            /// (-7763 and -7764 for orders, then -7766 and -7768) keep their relative order but
            /// have no single offset, so they must be matched by name.
            /// </summary>
            TC_INT_CDX_D2C1_ACTIVITY_LOG_REQ_2L_3L = -7755,
            TC_INT_CDX_D2C1_TRADE_MOD_CAN_REQ_2L_3L = -7757,
            TC_INT_CDX_D2C1_ORDER_MOD_CAN_RESP_2L_3L = -7763,
            TC_INT_CDXOUT_D2C1_ORDER_MOD_CAN_RESP_2L_3L = -7764,
            TC_INT_CDX_D2C1_ACTIVITY_LOG_RESP_2L_3L = -7766,
            TC_INT_CDX_D2C1_TRADE_MOD_CAN_RESP_2L_3L = -7768,

            /// <summary>
            /// In the derivative and equity D2C2 queries, each reply is its request minus ten:
            /// -6733 to -6743, -6734 to -6744, and so on up to net position, -6740 to -6750. The
            /// currency queries use the same step from -10000; for example, -10001 maps to -10011.
            /// </summary>
            TC_INT_DRV_MOD_CAN_CLI_QRY_REQ = -6733,
            // For Drv D2C2
            TC_DRV_MOD_CAN_CLI_QRY_RESP = -6743,

            //CD				
            TC_INT_CDX_MOD_CAN_CLI_QRY_REQ = -10000,
            // For Crcy D2C2
            TC_CDX_MOD_CAN_CLI_QRY_RESP = -10010,


            //UD				
            TC_INT_EQTY_MOD_CAN_CLI_QRY_REQ = -6734,
            //For Eqty D2C2
            TC_EQTY_MOD_CAN_CLI_QRY_RESP = -6744,

            //		TradesDone Queries :
            //			LPE
            TC_INT_DRV_D2C1_TRADESDONE_QRY_REQ = -6737,
            //For Derivatives D2C2
            TC_DRV_D2C1_TRADESDONE_QRY_RESP = -6747,
            //			CD
            TC_INT_CDX_D2C1_TRADESDONE_QRY_REQ = -10001,
            //For Currency D2C2
            TC_CDX_D2C1_TRADESDONE_QRY_RESP = -10011,
            //			Equity
            TC_INT_EQTY_D2C1_TRADESDONE_QRY_REQ = -6738,
            //For Equity D2C2
            TC_EQTY_D2C1_TRADESDONE_QRY_RESP = -6748,
            //		Net Position
            //			LPE
            TC_INT_DRV_D2C1_NETPOS_QRY_REQ = -6739,
            TC_INT_EQTY_D2C1_NETPOS_QRY_REQ = -6740,
            //For Equity D2C2
            TC_INT_CDX_D2C1_NETPOS_QRY_REQ = -10002,
            //For Derivatives D2C2
            TC_DRV_D2C1_NETPOS_QRY_RESP = -6749,
            TC_EQTY_D2C1_NETPOS_QRY_RESP = -6750,
            //For Currency D2C2
            TC_CDX_D2C1_NETPOS_QRY_RESP = -10012,


            TC_INT_DRV_D2C1_CUM_POS_REQ = -6753,
            TC_INT_CDX_D2C1_CUM_POS_REQ = -10005,


            //		Mod_can_cli for OFFLINE
            TC_INT_DRV_MOD_CAN_CLI_QRY_OFFLINE_REQ = -6863,
            /// <summary>
            /// The offline mod-can and activity log requests take -6863 to -6866, derivative before
            /// equity, right after the 3L margin reply -6862.
            /// </summary>
            TC_INT_EQTY_MOD_CAN_CLI_QRY_OFFLINE_REQ = -6864,
            TC_INT_CDX_MOD_CAN_CLI_QRY_OFFLINE_REQ = -10003,

            //		Activity Log for OFFLINE
            TC_INT_DRV_ACTLOG_QRY_OFFLINE_REQ = -6865,
            TC_INT_EQTY_ACTLOG_QRY_OFFLINE_REQ = -6866,
            /// <summary>
            /// This offline request is exactly TC_INT_CDX_MOD_CAN_CLI_QRY_OFFLINE_REQ (-10003)
            /// minus ten, the step that the currency query replies use. A reply found by applying
            /// that step to -10003 would land on this request.
            /// </summary>
            TC_INT_CDX_ACTLOG_QRY_OFFLINE_REQ = -10013,

            //		Activity Log :
            //			LPE
            TC_INT_DRV_ACTLOG_QRY_REQ = -6735,
            //For Derivatives D2C2
            TC_DRV_ACTLOG_QRY_RESP = -6745,
            //			CD        
            TC_INT_CDX_ACTLOG_QRY_REQ = -10004,
            //For Currency D2C2
            TC_CDX_ACTLOG_QRY_RESP = -10014,
            //			Equity
            TC_INT_EQTY_ACTLOG_QRY_REQ = -6736,

            //For Equity D2C2
            TC_EQTY_ACTLOG_QRY_RESP = -6746,


            //Added for CMD enhancemnet
            //CMD_D2C1 related
            // BNCS
            //	Modify-Cancel Order
            TC_INT_CMD_D2C1_ORDER_MOD_CAN_REQ = -6269,
            /// <summary>
            /// The CMD D2C1 codes run from -6269 to -6277. Order mod-can, trade mod-can and net
            /// position each take a request/reply pair, the cumulative position request stands
            /// alone at -6275, and the activity log pair follows at -6276 and -6277.
            /// </summary>
            TC_INT_CMD_D2C1_ORDER_MOD_CAN_RESP = -6270,
            //	Modify-Cancel Trade
            TC_INT_CMD_D2C1_TRADE_MOD_CAN_REQ = -6271,
            TC_INT_CMD_D2C1_TRADE_MOD_CAN_RESP = -6272,
            //	Net Position
            TC_INT_CMD_D2C1_NET_POS_REQ = -6273,
            TC_INT_CMD_D2C1_NET_POS_RESP = -6274,
            //	Cummulative Position
            TC_INT_CMD_D2C1_CUM_POS_REQ = -6275,

            TC_INT_CMD_D2C1_ACTIVITY_LOG_REQ = -6276,
            TC_INT_CMD_D2C1_ACTIVITY_LOG_RESP = -6277,

            //Added for CLS Enhancement for Currency
            TC_INT_CDX_TRADE_MODIFY = -4413,
            /// <summary>
            /// The currency trade requests, -4413 and -4414, come right after
            /// TC_INT_DRV_SPREAD_ORDER_MODIFY_REQ (-4412). Their modify reply, -5015, sits next to
            /// the derivative trade replies -5013 and -5014.
            /// </summary>
            TC_INT_CDX_TRADE_CANCEL = -4414,
            /// <summary>
            /// TC_INT_CDX_TRADE_CANCEL_RSP has the value -5014, the same as
            /// TC_INT_DRV_TRADE_CANCEL_RSP.
            /// </summary>
            TC_INT_CDX_TRADE_CANCEL_RSP = -5014,
            TC_INT_CDX_TRADE_MODIFY_RSP = -5015,

            //Modify Trade Enhancement
            TC_CDX_NSE_TRADE_MOD_REQ = 5445,

            /// <summary>
            /// The request and the reply here are both -7777, so the code by itself cannot show
            /// which direction a message is going.
            /// </summary>
            TC_INT_CDX_TRD_MOD_REQ = -7777,
            TC_INT_CDX_TRD_MOD_RESP = -7777,

            // added for CTCL-MMD-051123
            TC_INT_EQU_CONVERT_TO_DELIVERY_REQ = -5547,
            /// <summary>
            /// The span -5547 to -5578 holds the position conversion family in request/reply pairs.
            /// It covers the equity conversions (-5547 to -5552), derivative intraday to margin
            /// (-5553 and -5554), T2 to delivery (-5557 and -5558), position transfer (-5559 and
            /// -5560), the emargin and cumulative codes, the cover codes (-5569 to -5574) and the
            /// dormant client pairs (-5575 to -5578).
            /// </summary>
            TC_INT_EQU_CONVERT_TO_DELIVERY_RESP = -5548,
            TC_INT_EQU_INTRADAY_TO_DELIVERY_REQ = -5549,
            TC_INT_EQU_INTRADAY_TO_DELIVERY_RESP = -5550,
            TC_INT_EQU_INTRADAY_TO_MARGIN_REQ = -5551,
            TC_INT_EQU_INTRADAY_TO_MARGIN_RESP = -5552,
            TC_INT_EQU_T2_TO_DELIVERY_REQ = -5557,
            TC_INT_EQU_T2_TO_DELIVERY_RESP = -5558,
            TC_INT_DRV_INTRADAY_TO_MARGIN_REQ = -5553,
            TC_INT_DRV_INTRADAY_TO_MARGIN_RESP = -5554,
            /// <summary>
            /// The values -5571 to -5574 are each used twice. TC_INT_COVER_TO_DELIVERY_REQ/RESP
            /// equal TC_INT_DRV_COVER_TO_MARGIN_REQ/RESP, and TC_INT_COVER_TO_MARGIN_REQ/RESP equal
            /// TC_INT_DRV_COVER_TO_EMARGIN_REQ/RESP.
            /// </summary>
            TC_INT_COVER_TO_DELIVERY_REQ = -5571,
            TC_INT_COVER_TO_DELIVERY_RESP = -5572,
            TC_INT_COVER_TO_MARGIN_REQ = -5573,
            TC_INT_COVER_TO_MARGIN_RESP = -5574,
            /// <summary>
            /// Unlike the other cover codes, -5569 and -5570 have only one name each. Although they
            /// are declared last of the three cover pairs, they are the closest to zero.
            /// </summary>
            TC_INT_COVER_TO_EMARGIN_REQ = -5569,
            TC_INT_COVER_TO_EMARGIN_RESP = -5570,
            /// <summary>
            /// These reuse the values of TC_INT_COVER_TO_DELIVERY_REQ/RESP.
            /// </summary>
            TC_INT_DRV_COVER_TO_MARGIN_REQ = -5571,
            TC_INT_DRV_COVER_TO_MARGIN_RESP = -5572,

            /// <summary>
            /// These reuse the values of TC_INT_COVER_TO_MARGIN_REQ/RESP.
            /// </summary>
            TC_INT_DRV_COVER_TO_EMARGIN_REQ = -5573,
            TC_INT_DRV_COVER_TO_EMARGIN_RESP = -5574,
            TC_INT_POSITION_TRANSFER_REQ = -5559,
            TC_INT_POSITION_TRANSFER_RESP = -5560,
            /// <summary>
            /// TC_INT_RANDOM_TOKEN_GEN_REQ (-1486) and TC_INT_RANDOM_TOKEN_GEN_RESP (-1487) equal
            /// TC_INT_MBP_SPREAD_TOKEN_REG_RESP and TC_INT_MBP_SPREAD_TOKEN_UNREG_RESP.
            /// </summary>
            TC_INT_RANDOM_TOKEN_GEN_REQ = -1486,
            TC_INT_RANDOM_TOKEN_GEN_RESP = -1487,
            TC_INT_BROADCAST_STREAMER_REQ = -1450,
            TC_INT_BROADCAST_STREAMER_RESP = -1451,
            TC_INT_BROADCAST_STREAMER_LOGIN = -1452,
            /// <summary>
            /// The value -1453 also belongs to BTP_INT_CONNECT_RSP in the final block, which refers
            /// to this member. Enum.ToString on -1453 may return either name.
            /// </summary>
            TC_INT_BROADCAST_STREAMER_LOGIN_RESPONSE = -1453,
            /// <summary>
            /// In the streamer codes, a reply is its request minus ten: registration -1454 is
            /// answered by -1464.
            /// </summary>
            TC_INT_STREAMER_TOKEN_REG_REQ = -1454,
            TC_INT_STREAMER_TOKEN_REG_RESP = -1464,
            TC_INT_STREAMER_TOKEN_UNREG_REQ = -1455,
            TC_INT_STREAMER_TOKEN_UNREG_RESP = -1465,
            /// <summary>
            /// Each streamer request in -1454 to -1460 and in -1471 to -1477 has a reply ten
            /// further out, filling -1464 to -1470 and -1481 to -1487. The keep-alive reply (-1488)
            /// and the TCP/UDP broadcast code (-1489) come next.
            /// </summary>
            TC_INT_STREAMER_SPREAD_TOKEN_REG_REQ = -1471,
            TC_INT_STREAMER_SPREAD_TOKEN_REG_RESP = -1481,
            TC_INT_STREAMER_SPREAD_TOKEN_UNREG_REQ = -1472,
            TC_INT_STREAMER_SPREAD_TOKEN_UNREG_RESP = -1482,
            TC_INT_MBP_TOKEN_REG_REQ = -1459,
            TC_INT_MBP_TOKEN_REG_RESP = -1469,
            TC_INT_MBP_TOKEN_UNREG_REQ = -1460,
            TC_INT_MBP_TOKEN_UNREG_RESP = -1470,
            TC_INT_MBP_SPREAD_TOKEN_REG_REQ = -1476,
            /// <summary>
            /// TC_INT_MBP_SPREAD_TOKEN_REG_RESP and TC_INT_MBP_SPREAD_TOKEN_UNREG_RESP reuse -1486
            /// and -1487, the random token generation codes.
            /// </summary>
            TC_INT_MBP_SPREAD_TOKEN_REG_RESP = -1486,
            TC_INT_MBP_SPREAD_TOKEN_UNREG_REQ = -1477,
            TC_INT_MBP_SPREAD_TOKEN_UNREG_RESP = -1487,
            /// <summary>
            /// TC_INT_STREAMER_TOKEN_BULK_REG_REQ and _UNREG_REQ in the final block use the same
            /// words in a different order, but they have their own values, -20536 and -20537, not
            /// -1456 and -1457.
            /// </summary>
            TC_INT_STREAMER_BULK_TOKEN_REG_REQ = -1456,
            TC_INT_STREAMER_BULK_TOKEN_REG_RESP = -1466,
            TC_INT_STREAMER_BULK_TOKEN_UNREG_REQ = -1457,
            TC_INT_STREAMER_BULK_TOKEN_UNREG_RESP = -1467,
            TC_INT_STREAMER_BULK_SPREAD_TOKEN_REG_REQ = -1473,
            TC_INT_STREAMER_BULK_SPREAD_TOKEN_REG_RESP = -1483,
            TC_INT_STREAMER_BULK_SPREAD_TOKEN_UNREG_REQ = -1474,
            TC_INT_STREAMER_BULK_SPREAD_TOKEN_UNREG_RESP = -1484,
            TC_INT_STREAMER_BULK_MKT_WATCH_UPD_REQ = -1458,
            TC_INT_STREAMER_BULK_MKT_WATCH_UPD_RESP = -1468,
            TC_INT_STREAMER_SPREAD_BULK_MKT_WATCH_UPD_REQ = -1475,
            TC_INT_STREAMER_SPREAD_BULK_MKT_WATCH_UPD_RESP = -1485,
            TC_INT_STREAMER_KEEP_ALIVE_RESP = -1488,
            TC_INT_TCP_UDP_BCAST = -1489,

            TC_INT_MARGIN_REQ = -2014,
            TC_INT_MARGIN_RESP = -2015,
            TC_INT_MOD_CAN_CLI_QRY_OFFLINE_REQ = -7863,
            TC_INT_MOD_CAN_CLI_QRY_OFFLINE_RESP = -7864,
            TC_INT_ACTLOG_QRY_OFFLINE_REQ = -7865,
            TC_INT_ACTLOG_QRY_OFFLINE_RESP = -7866,
            TC_INT_PREF_EXCH_REQ = -8963,
            TC_INT_PREF_EXCH_RESP = -8964,
            TC_INT_NRI_MAX_HOLD_REQ = -7867,
            TC_INT_NRI_MAX_HOLD_RESP = -7868,

            //Added for keepalive
            TC_INT_KEEPALIVE_REQ = -1401,
            /// <summary>
            /// The other keep-alive names are separate values: KEEPALIVE (-20175),
            /// BTP_INT_KEEPALIVE_RESP_EX (-20027) and TC_INT_STREAMER_KEEP_ALIVE_RESP (-1488). None
            /// of them equals -1401 or -1402.
            /// </summary>
            TC_INT_KEEPALIVE_RESP = -1402,

            //Centralized Proxy Changes
            TC_PROXY_DETAILS_VAL_REQ = -7984,
            TC_PROXY_DETAILS_VAL_RESP = -7985,
            //Good Till Date
            TC_INT_GTDT_ORDER_REQ = -6931,
            /// <summary>
            /// TC_INT_GTD_ORDERBOOK_REQ (-20465) and TC_INT_GTD_ORDER_RESP (-20466) in the final
            /// block are separate from this pair.
            /// </summary>
            TC_INT_GTDT_ORDER_RESP = -6932,
            TC_INT_MF_SIP_START_DATE_REQ = -7869,
            TC_INT_MF_SIP_START_DATE_RESP = -7870,

            //Added for cumm position enhancement
            TC_INT_OPEN_POSITION_CUMM_REQ = -6949,
            TC_INT_OPEN_POSITION_CUMM_DATA_RESP = -6951,

            //Buyback of ITC - Url Enhancement
            TC_INT_BUYBACK_ORDER_REQ = -8108,
            TC_INT_BUYBACK_ORDER_RESP = -8109,
            TC_INT_OTB_NEW_SECURITY_HOLD_REQ = -8106,
            /// <summary>
            /// By value, the OTB hold pair comes just before the buyback pair (-8108 and -8109).
            /// TC_INT_OTB_Security_Hold_RESP in the final block has its own value, -20513.
            /// </summary>
            TC_INT_OTB_NEW_SECURITY_HOLD_RESP = -8107,

            TC_INT_BUYBACK_ORDER_TRAIL_REQ = -8200,
            TC_INT_BUYBACK_ORDER_TRAIL_RESP = -8201,

            //File Wise Order view
            TC_INT_EQU_FILE_WISE_ORDERS_UPD_REQ = -8965,
            TC_INT_DRV_FILE_WISE_ORDERS_UPD_REQ = -8967,
            TC_INT_CDX_FILE_WISE_ORDERS_UPD_REQ = -8969,
            /// <summary>
            /// The file-wise codes pair each market's request with the next value: equity -8965 and
            /// -8966, derivative -8967 and -8968, currency -8969 and -8970. All the requests are
            /// declared before all the replies. The next value, -8971, is
            /// TC_INT_BULK_REASSGN_CMPLT_RESP.
            /// </summary>
            TC_INT_EQU_FILE_WISE_ORDERS_UPD_RESP = -8966,
            TC_INT_DRV_FILE_WISE_ORDERS_UPD_RESP = -8968,
            TC_INT_CDX_FILE_WISE_ORDERS_UPD_RESP = -8970,

            //MCX enhancement
            //"Transcodes for receiving orders
            TC_INT_MCX_FILE_WISE_ORDERS_UPD_REQ = -8661,
            TC_INT_MCX_FILE_WISE_ORDERS_UPD_RESP = -8662,

            //"Transcodes for receiving updates
            TC_INT_FI_MCX_UPDATE_ORDERS_REQ = -8663,
            TC_INT_FI_MCX_UPDATE_TRADES_REQ = -8664,
            TC_INT_FI_MCX_ORDERS_UPD_REQ = -8665,
            TC_INT_FI_MCX_ORDERS_UPD_RESP = -8666,
            /// <summary>
            /// The FI MCX header, -8667, comes after its data reply, -8666. Together with the
            /// file-wise and update pairs, the MCX codes fill -8661 to -8669 with no gap.
            /// </summary>
            TC_INT_FI_MCX_ORDERS_UPD_RESP_HDR = -8667,

            TC_INT_MCX_UPDATE_ORDERS_REQ = -8668,
            TC_INT_MCX_UPDATE_ORDERS_RESP = -8669,









            //Order Basket trancode
            TC_INT_CLIENT_ORDER_BASKET_DETAILS_REQ = -6020,//internal

            TC_INT_CLIENT_ORDER_BASKET_DETAILS_RESP = -6021,
            TC_INT_CLIENT_ORDER_BASKET_DETAILS_POPULATION_REQ = -6022,
            TC_INT_CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP = -6023,

            /// <summary>
            /// The creation, modify and delete requests end in 000, 040 and 070, the same endings
            /// as the positive order codes 2000, 2040 and 2070. The CLIENT_ORDER_BASKET names in
            /// the final block (-20042 to -20055) are separate values.
            /// </summary>
            TC_INT_CLIENT_ORDER_BASKET_CREATION_REQ = -6000,//internal
            TC_INT_CLIENT_ORDER_BASKET_MODIFY_REQ = -6040,//internal
            TC_INT_CLIENT_ORDER_BASKET_DELETE_REQ = -6070,//internal
            TC_INT_CLIENT_ORDER_BASKET_RESP = -6010,//internal
            TC_INT_CLIENT_ORDER_BASKET_SHORTFALL_RESP = -6031,//internal
            TC_INT_CLIENT_ORDER_BASKET_PLACEMENT_REQ = -6030,//internal


            TC_INT_VIEW_DORMANT_CLIENTS_REQ = -5575,
            TC_INT_VIEW_DORMANT_CLIENTS_RESP = -5576,
            TC_INT_ARCHIVE_DORMANT_CLIENT_REQ = -5577,
            TC_INT_ARCHIVE_DORMANT_CLIENT_RESP = -5578,

            TC_INT_CUMM_OPEN_POSITION_REQ = -5912,//internal
            TC_INT_CUMM_OPEN_POSITION_DATA_RESP = -5913,//internal
            TC_INT_COVER_OPEN_POSITION_REQ = -5914,//internal 
            TC_INT_COVER_OPEN_POSITION_DATA_RESP = -5915,//internal

            TC_INT_CLIENT_PLEDGE_REPORT_REQ = -7986,//internal
            TC_INT_CLIENT_PLEDGE_REPORT_RESP = -7987,//internal 

            TC_INT_MF_ORDER_RESEND_REQ = -9147,
            TC_INT_MF_ORDER_RESEND_RESP = -9148,

            //Research data transcode
            TC_INT_RESEARCH_DATA = 174,

            //Certificate Expiry
            TC_INT_CERT_EXP_REQ = -7910,
            /// <summary>
            /// TC_INT_CERT_REQ in the final block has its own value, -20391, and does not equal
            /// this request.
            /// </summary>
            TC_INT_CERT_EXP_RESP = -7911,

            //Regional Indian Language
            TC_EQU_REG_IND_MSG_REQ = -7131,
            TC_EQU_REG_IND_MSG_RESP = -7132,
            /// <summary>
            /// From here to the end, each literal value is the next one down from -20001, one per
            /// line in declared order, and the names are sorted in ordinal character order, with
            /// upper-case letters before lower-case. Lines that refer to another member still use
            /// up a slot, so -20024 and -20076 appear nowhere. The two plain literals -5001 and
            /// -4444 do not use up a slot.
            /// </summary>
            ACE_Closing_Prices_Request = -20001,
            ADDITIONAL_DATA_LOGON_RSP = -20002,
            ADD_BRACKET_ONLINE_ORDER_REQ_IN = -20003,
            ADD_BRACKET_ONLINE_ORDER_REQ_IN_CUR = -20004,
            ADD_BRACKET_ONLINE_ORDER_REQ_IN_FNO = -20005,
            ADD_BRACKET_ORDER_REQ_IN = -20006,
            ADD_COVER_ONLINE_ORDER_REQ_IN = -20007,
            ADD_COVER_ONLINE_ORDER_REQ_IN_CUR = -20008,
            ADD_COVER_ORDER_REQ_IN = -20009,
            ALGO_ORD_ENTRY_RQ = -20010,
            ALGO_ORD_MOD_RQ = -20011,
            ARBITRAGE_OPPORTUNITY_REQ = -20012,
            AT_MARGINPLUS_KYM_RESP_RECEIVED = -20013,
            AT_MARGINPLUS_ORDER_ENTRY_RESP_RECEIVED = -20014,
            BASKET_CREATION = -20015,
            BASKET_ORDER_CREATION_REQ = -20016,
            BASKET_ORDER_PLACEMENT = -20017,
            BASKTBACKOUTDRV = -20018,
            BASKTBACKOUTEQU = -20019,
            BC_NEW_ORDER_REQ_IN = -20020,
            BEST_PRICE_REQ = -20021,
            BSE_CA_CLASS_RECTIFY_REQ = -20022,
            BSE_CLIENT_CODE_RECTIFY_REQ = -20023,
            /// <summary>
            /// This member refers to TC_INT_BROADCAST_STREAMER_LOGIN_RESPONSE, so its value is
            /// -1453 and it follows any change made to that member.
            /// </summary>
            BTP_INT_CONNECT_RSP = TC_INT_BROADCAST_STREAMER_LOGIN_RESPONSE,
            BTP_INT_ERROR_ON_CONNECT_RSP = -20025,
            BTP_INT_ERROR_RSP = -20026,
            BTP_INT_KEEPALIVE_RESP_EX = -20027,
            BTP_INT_RESEARCH_DATA_REQ = -20028,
            CA_FTP_ORDERS_BSE = -20029,
            CA_FTP_ORDERS_CDX_BSE = -20030,
            CA_FTP_ORDERS_CDX_NSE = -20031,
            CA_FTP_ORDERS_CURRENCY = -20032,
            CA_FTP_ORDERS_DRV_NSE = -20033,
            CA_FTP_ORDERS_NSE = -20034,
            CDS_DELIVERY_TRD_REQ = -20035,
            CDXFS_ORDER_ENTRY = -20036,
            CDX_FILE_WISE_ORDERS_UPDATE_REQUEST = -20037,
            CDX_LOC_ORDER_ENTRY = -20038,
            CDX_ORDERS = -20039,
            CD_NEW_ORDER_REQ_IN = -20040,
            CI_POSITION_TRANSFER_REQ = -20041,
            CLIENT_ORDER_BASKET_DETAILS_REQ = -20042,
            CLIENT_ORDER_BASKET_MODIFY = -20043,
            CLIENT_ORDER_BASKET_POPULATION_REQ = -20044,
            CLIENT_TYPE_RECTIFY_REQUEST = -20045,
            CMD_ORD = -20046,
            COMMODITY_MBP_REQ_NEW = -20047,
            CONVERT_TO_CASH = -20048,
            CONVERT_TO_EMARGIN = -20049,
            CONVERT_TO_MARGIN = -20050,
            CTRLPENDNORDCAN = -20051,
            CTRLPENDORDCAN = -20052,
            CancelOrderEntryDriv = -20053,
            CdCdModifyOrder = -20054,
            ClIENT_ORDER_BASKET_DELETE = -20055,
            CliOutDrv = -20056,
            CliTrd = -20057,
            DERIVATIVE_MODIFY_ORDER = -20058,
            DERV_OL_ORD_ENT_TRANSCODE = -20059,
            DERV_OL_ORD_MOD_TRANSCODE = -20060,
            DER_NEW_REQUEST = -20061,
            DMA_CAN_REJECT_RESP = -20062,
            DMA_REJECT_RESP = -20063,
            DRV_FILE_WISE_ORDERS_UPDATE_REQUEST = -20064,
            DRV_ORDERS = -20065,
            DRV_ORD_ENT_TRANSCODE = -20066,
            DRV_ORD_MOD_TRANSCODE = -20067,
            DRV_SPREAD_MBP_REQ_NEW = -20068,
            ENT_BULKORD_TWOL_FUT_ADD = -20069,
            ENT_BULKORD_TWOL_FUT_MDY = -20070,
            ENT_BULKORD_TWOL_OPT_ADD = -20071,
            ENT_BULKORD_TWOL_OPT_MDY = -20072,
            /// <summary>
            /// Neither this member nor None (-20214) is zero. The default value of the enum is
            /// TC_INT_ERROR_CODE, so testing a field against either of these names will not detect
            /// a field that was never set.
            /// </summary>
            EN_INT_TRANSCD_NONE = -20073,
            EQLTPUPD = -20074,
            EQMODIFY = -20075,
            // the code under which a client code correction writes the corrected trade, which the books read as CLI_MOD_TRD
            EQUITY_EXCHANGE_ANOUNCEMENTS = TC_INT_EQU_CLIENT_CODE_RECTIFY_DB,
            EQUITY_MODIFY_ORDER = -20077,
            EQ_ONLINE_ORDER_ENTRY_REQ = -20078,
            EQ_TRADE_MODIFICATION_COMPLETED_DUE_TO_INTERNAL_CODING = -20079,
            ET_CURFUT_NEW_ORDER_BOOK = -20080,
            ET_DRV_NEW_ORDER_BOOK = -20081,
            ET_DRV_NEW_ORDER_LIMIT = -20082,
            ET_EQT_NEW_ORDER_BOOK = -20083,
            EXCGCD_NTWK_ORS_CLOCK = -20084,
            EquityNormalOrderEntry = -20085,
            Equity_Modify = -20086,
            FILE_WISE_ORDERS_UPDATE_REQUEST = -20087,
            FINANCEPOSTING = -20088,
            FOLTPUPD = -20089,
            FOMODIFY = -20090,
            FOMarketWatchAdd = -20091,
            FO_NEW_ORDER_REQ_IN = -20092,
            FO_PRO_ORDER_ENTRY_REQ = -20093,
            FREEZE = -20094,
            FROM_FTP_CDX_ORD = -20095,
            FROM_FTP_CMD_ORD = -20096,
            FROM_FTP_DRV_ORD = -20097,
            FROM_FTP_EQ_ORD = -20098,
            FROM_TCP_DRV_CONV_BSKT_DATA_RESP = -20099,
            FROM_TCP_DRV_CONV_BSKT_DTLS_DATA_RESP = -20100,
            FROM_TCP_DRV_CONV_BSKT_MST_DATA_RESP = -20101,
            FROM_TCP_DRV_EXERCISE = -20102,
            FROM_TCP_DRV_ORD = -20103,
            FROM_TCP_EQ_CONV_BSKT_DATA_RESP = -20104,
            FROM_TCP_EQ_CONV_BSKT_DTLS_DATA_RESP = -20105,
            FROM_TCP_EQ_CONV_BSKT_MST_DATA_RESP = -20106,
            FROM_TCP_EQ_ORD = -20107,
            FROM_TCP_TRD_ALLOC_FILE_DONE = -20108,
            FS_LOC_ORDER_ENTRY = -20109,
            FS_ORDER_ENTRY = -20110,
            FoFoModifyOrder = -20111,
            /// <summary>
            /// The Ftp names from here through FtpEQOrderSTOI refer to update replies declared
            /// above (-2666, -8845, -8929, -8923, -2346, -8849, -8930, -8926 and -2344). The one
            /// exception is FtpCMDOrder, which has its own literal, -20113.
            /// </summary>
            FtpCDXOrder = TC_INT_CURR_ORDERS_UPD_RESP_HDR,
            FtpCMDOrder = -20113,
            FtpDrVOrder = TC_INT_DRV_UPDATE_ORDERS_RESP,
            FtpDrVOrderAGMT = TC_INT_DRV_BULKOI_UPDATE_ORDERS_RESP,
            FtpDrVOrderRefresh = TC_INT_DRV_OIWISE_UPDATE_ORDERS_RESP,
            FtpDrVOrderSTOI = TC_INT_ST_DRV_ORDERS_UPD_RESP,
            FtpEQOrder = TC_INT_EQU_UPDATE_ORDERS_RESP,
            FtpEQOrderAGMT = TC_INT_EQU_BULKOI_UPDATE_ORDERS_RESP,
            FtpEQOrderRefresh = TC_INT_EQU_OIWISE_UPDATE_ORDERS_RESP,
            FtpEQOrderSTOI = TC_INT_ST_EQU_ORDERS_UPD_RESP,
            FutFutModifyOrder = -20122,
            INS_REP_VERIFY_CLIENT_CONTRACT = -20123,
            INTEGRATE_ONE_CLICK_MKW_UP = -20124,
            INTERACTIVE_EXCNGMKTSTATUSREQ = -20125,
            INT_BEST_PRICE_RESP = -20126,
            INT_CMD_MBP_QUERY = -20127,
            INT_CMD_MBP_REQ = -20128,
            INT_DOWNLOAD_ORDERSNSEDRV_OIWISE = -20129,
            INT_DOWNLOAD_ORDERSNSE_OIWISE = -20130,
            INT_DRV_MBP_QUERY = -20131,
            INT_DRV_MBP_REQ = -20132,
            INT_DRV_OPEN_INTEREST_REQ = -20133,
            INT_DRV_ORDER_ENTRY = -20134,
            INT_EQU_MBP_QUERY = -20135,
            INT_EQU_MBP_REQ = -20136,
            INT_EQU_ORDER_ENTRY = -20137,
            INT_EQ_MKT_WATCH = -20138,
            INT_FU_MKT_WATCH = -20139,
            INT_INDEX_DATA_REQ = -20140,
            INT_MBP_MKT_WATCH_SPREAD_UPD_REQ = -20141,
            INT_MBP_MKT_WATCH_UPD_REQ = -20142,
            INT_MKT_WATCH_SPREAD_REQ = -20143,
            INT_MKT_WATCH_SPREAD_UPD_REQ = -20144,
            INT_MKT_WATCH_UPD_REQ = -20145,
            INT_MKT_WATCH_UPD_REQ_CDSCOM = -20146,
            INT_MKT_WATCH_UPD_REQ_FO = -20147,
            INT_MKT_W_REQ = -20148,
            INT_MKT_W_REQ_FO = -20149,
            /// <summary>
            /// Despite the StartRange suffix, each of these four members holds a single value,
            /// -20150 to -20153, like its neighbours in the sorted run.
            /// </summary>
            INT_MW_DRV_ARBITRAGE_REQStartRange = -20150,
            INT_MW_DRV_MKT_DEPTH_REQStartRange = -20151,
            INT_MW_EQU_ARBITRAGE_REQStartRange = -20152,
            INT_MW_EQU_MKT_DEPTH_REQStartRange = -20153,
            INT_OPEN_INTEREST_LIMIT_RESP = -20154,
            INT_OPT_CHAIN_MKT_WATCH = -20155,
            INT_OWS_CLIENT_BANK_DP_REQ = -20156,
            INT_OWS_CLIENT_DETAILS_REQ = -20157,
            INT_OWS_CLIENT_UPI_BANKDTLS_REQ = -20158,
            INT_OWS_DER_CLIENTSYSMSG_REQ = -20159,
            INT_OWS_EQ_CLIENTSYSMSG_REQ = -20160,
            INT_OWS_MFHOLDDTLS_REPORT_REQ = -20161,
            INT_OWS_MTV_CLIENT_BRK_REQ = -20162,
            INT_SPD_MKT_WATCH = -20163,
            INT_UREQ_ORDERS_TRADES_ALL_D = -20164,
            INT_UREQ_ORDERS_TRADES_ALL_EQ = -20165,
            INT_UREQ_ORDERS_TRADES_CDX = -20166,
            INT_UREQ_ORDERS_TRADES_D = -20167,
            INT_UREQ_ORDERS_TRADES_E = -20168,
            IV_SETTLEMENTMODE = -20169,
            IntTCMsMboSubscribe = -20170,
            InteractiveSeriesChange = -20171,
            InternalClientCodeModTransferAndOrderConversionReq = -20172,
            InternalReq_MS_LTP_PFOLIO_REQ = -20173,
            InternalReq_UTIL_INDEX_VAL_REQ = -20174,
            KEEPALIVE = -20175,
            KYM_ORDER = -20176,
            ListOrderTrailDetails = -20177,
            MARGINSPREADORD = -20178,
            MARKETWATCH_SPREAD_REQ = -20179,
            MARKETWATCH_UPDATE_REQ = -20180,
            MARKETWATCH_UPDATE_REQ_CURDRV = -20181,
            MARKETWATCH_UPDATE_REQ_FO = -20182,
            MARKET_BY_ORDER = -20183,
            MARKET_BY_ORDER_CURRENCY = -20184,
            MARKET_BY_ORDER_DERIVATIVE = -20185,
            ML_GET_LTP_SPREADINPUT = -20186,
            MODIFY_DRIVATIVE_REQUEST = -20187,
            MODIFY_EQ_REQUEST = -20188,
            MODIFY_TREAD = -20189,
            MOD_BRACKET_ONLINE_ORDER_REQ_IN = -20190,
            MOD_BRACKET_ONLINE_ORDER_REQ_IN_CUR = -20191,
            MOD_BRACKET_ONLINE_ORDER_REQ_IN_FNO = -20192,
            MOD_BRACKET_ORDER_REQ_IN = -20193,
            MULTILEGORDERCREATE = -20194,
            MULTILEGORDERMODIFY = -20195,
            MtchMvmnt = -20196,
            NEWORDER = -20197,
            NEWORDERCONFIRM = -20198,
            NEW_ALGO_ORDER_INQ_REQ_IN = -20199,
            NEW_ORDER_REQ = -20200,
            NFO_DELIVERY_TRD_REQ = -20201,
            NORMALORDERBOOK_QUERY = -20202,
            NSETM_ORE_Modification = -20203,
            NSE_CD_Trd_Modify = -20204,
            NSE_CM_Trd_Modify = -20205,
            NSE_COMM_Trd_Modify = -20206,
            NSE_DELIVERY_TRD_REQ = -20207,
            NSE_DRV_MBP_REQ_NEW = -20208,
            NSE_EQU_MBP_REQ = -20209,
            NSE_FO_Trd_Modify = -20210,
            NewOrder = -20211,
            NewOrderFuture_Single = -20212,
            NewOrderOption_Single = -20213,
            /// <summary>
            /// Enum.Parse of the text None returns -20214, not zero.
            /// </summary>
            None = -20214,
            NormalOrderEntryCDX = -20215,
            NormalOrderEntryCOM = -20216,
            NormalOrderEntryFO = -20217,
            OAAInqDrv = -20218,
            OAAInqDrvOff = -20219,
            OBK_ALG_MIS = -20220,
            OE_COMBO_REJ = -20221,
            OE_TRANS_INTERNAL_EQUITY_MARGIN_REQ = -20222,
            OFFLINE_REFRESH_MOD_CAN_BOOK = -20223,
            OIAcceptedToMarket = -20224,
            OIAcceptedToMarket_Quote = -20225,
            OIAmendAccepted = -20226,
            OIAmendAccepted_Quote = -20227,
            OIB_ALGO_CANCEL_REQUEST = -20228,
            OIB_ALGO_MODFIY_REQUEST = -20229,
            OIB_COND_CANCEL_REQUEST = -20230,
            OICancelled = -20231,
            OICancelled_Quote = -20232,
            OIDelegate_Dest2To1 = -20233,
            OINewDelegate = -20234,
            OIRejectedAmend = -20235,
            OIRejectedAmend_Quote = -20236,
            OIRejectedCancel = -20237,
            OIRejectedCancel_Quote = -20238,
            OIRejectedMarket = -20239,
            OIRejectedMarket_Quote = -20240,
            OIRejectedReassign_Quote = -20241,
            OI_ORD_UPDATE_INQUIRY_REQ_IN = -20242,
            OLD_PORTFOLIO_SEC_REQUEST = -20243,
            OL_ORD_ENT_TRANSCODE = -20244,
            OL_ORD_MOD_TRANSCODE = -20245,
            OPEN_INTEREST_LIMITS = -20246,
            OPTFUT_ORD = -20247,
            ORDCONF_PRO_FIN_OR_TM_MODI = -20248,
            ORDERBOOK_QRY_TCODE = -20249,
            ORDERBOOK_QRY_TCODE_ADV = -20250,
            ORDERBOOK_QRY_TCODE_ADV_WISE = -20251,
            ORDERBOOK_QRY_TCODE_REFRESH = -20252,
            ORDERBOOK_QRY_TCODE_VAL = -20253,
            ORDERBOOK_QRY_TCODE_VAL_ADV = -20254,
            ORDERBOOK_QRY_TCODE_WISE = -20255,
            ORDEROOK_QRY_TCODE_ADV_REFRESH = -20256,
            ORDER_INSERT_EQ = -20257,
            ORD_ENT_TRANSCODE = -20258,
            ORD_HST = -20259,
            ORD_MOD_TRANSCODE = -20260,
            ORD_NEW_OME_HLD = -20261,
            ORD_NEW_REQ = -20262,
            ORD_OFFLINE_MOD_OME_JRM = -20263,
            ORD_OFFLINE_MOD_RMT_REQ = -20264,
            ORD_ONLINE_MOD_OME_JRM = -20265,
            ORD_ONLINE_MOD_RMT_REQ = -20266,
            ORS_OT_APPROVE_NORMAL = -20267,
            ORS_OT_APPROVE_NORMAL_MANUAL = -20268,
            ORS_TOF_MKTWATCH_UPD_EQ_REQ = -20269,
            ORS_TOF_MKTWATCH_UPD_FO_CURR_REQ = -20270,
            ORS_TOF_MKTWATCH_UPD_INDEX_REQ = -20271,
            ORS_TOF_MKTWATCH_UPD_SPREAD_REQ = -20272,
            OWS_CLIENT_ANSWER_REQ = -20273,
            OWS_CLIENT_REGISTRATION_REQ = -20274,
            OWS_STOCK_DETAILS = -20275,
            OnMFDSwitchOrderCancellationReceived = -20276,
            OnMFDSwitchOrderEntryReceived = -20277,
            OnMFESwitchActivityReceived = -20278,
            OnMFESwitchHolderResponseDetails = -20279,
            OnMFESwitchOrderCancellationReceived = -20280,
            OnMFESwitchOrderCancellationRejected = -20281,
            OnMFESwitchOrderEntryReceived = -20282,
            OnMFESwitchOrderEntryRejected = -20283,
            OnMFESwitchOrderQryReceived = -20284,
            PLACE_TRD_MODIFY_REQ = -20285,
            PendingOrderRefresh = -20286,
            PendingOrderRefreshSaturday = -20287,
            REGULAR_ORDER_TRANSCODE = -20288,
            REQORDERLESORDER = -20289,
            REQUEST_ORDERBOOK_BY_MSG_ID = -20290,
            REQUEST_ORD_BOOK = -20291,
            REQUEST_TRADEBOOK_BY_MSG_ID = -20292,
            REQUTEMARKETORDER = -20293,
            REQ_CANCEL_EQUITY = -20294,
            RMS_Reject_Resp = -20295,
            R_SPREAD_ORDER = -20296,
            SECURITY_INSERTED = -20297,
            SEND_INT_ALERT_PORT_REQ = -20298,
            SEND_INT_CMD_MBP_REQ = -20299,
            SEND_INT_DRV_MBP_REQ = -20300,
            SEND_INT_EQU_MBP_REQ = -20301,
            SLB_ORDER_ENTRY_REQ = -20302,
            SOR_FAILURE = -20303,
            SPD_DMA_FAILURE = -20304,
            SPD_DMA_OPEN = -20305,
            SPREADORDENTRY = -20306,
            SPREAD_ORDERBOOK_QRY_TCODE = -20307,
            SPREAD_REFRESH_MOD_CAN_BOOK = -20308,
            SWP_Order_Cove_New_Request = -20309,
            SpPendingOrder = -20310,
            SpreadMarketWatchAdd = -20311,
            SpreadOrderSingle = -20312,
            SpreadOrderSingle_Multi = -20313,
            TCINTMIIREQ = -20314,
            TC_BSE_OR_ERROR_RESP = -20315,
            TC_CDX_D2C1_ACTLOG_QRY_RESP = -20316,
            TC_CDX_D2C1_MOD_CAN_QRY_RESP = -20317,
            TC_CDX_ORDER_CONFIRM_RESPONSE = -20318,
            TC_CMDTY_DERIVATIVE = -20319,
            TC_CMD_ACTLOG_QRY_RESP = -20320,
            TC_CMD_D2C1_NETPOS_QRY_RESP = -20321,
            TC_CMD_D2C1_TRADESDONE_QRY_RESP = -20322,
            TC_CMD_MOD_CAN_CLI_QRY_RESP = -20323,
            TC_DRV_D2C1_ACTLOG_QRY_RESP = -20324,
            TC_DRV_D2C1_MOD_CAN_QRY_RESP = -20325,
            TC_DRV_NETPOS_QRY_RESP = -20326,
            TC_DRV_ORDER_MODIFY_CONFIRM = -20327,
            TC_DRV_TRADESDONE_QRY_RESP = -20328,
            TC_EQTY_D2C1_ACTLOG_QRY_RESP = -20329,
            TC_EQTY_D2C1_MOD_CAN_QRY_RESP = -20330,
            TC_EQTY_TRADESDONE_QRY_RESP = -20331,
            TC_EQU_NSE_MARKET_ORDER_PRICE_CONF_RESP_Recieved = -20332,
            TC_EQU_ORDER_CONFIRM = -20333,
            TC_EQU_ORDER_MODIFY_CONFIRM = -20334,
            TC_EQ_BASKET = -20335,
            TC_EQ_DERIVATIVE = -20336,
            TC_EXCH_BATCH_ORDER_CANCEL = -20337,
            TC_EXCH_BATCH_SPREAD_CXL_OUT = -20338,
            TC_EXCH_BULK_CANCEL_RESP = -20339,
            TC_EXCH_FREEZE_TO_CONTROL = -20340,
            TC_EXCH_IOC_CANCEL_RESP = -20341,
            TC_EXCH_IOC_CANCEL_RESP_TR = -20342,
            TC_EXCH_KILL_SWITCH_RESP = -20343,
            /// <summary>
            /// The TC_EXCH order and trade confirmation names refer to the positive order codes, so
            /// they equal 2075, 2073, 2074, 2282 and 2222. This gives 2282 and 2222 three names
            /// each.
            /// </summary>
            TC_EXCH_ORDER_CANCEL_CONFIRMATION = TC_INT_OC_CONFIRMATION_RESP,
            TC_EXCH_ORDER_CONFIRMATION = TC_INT_OE_CONFIRMATION_RESP,
            TC_EXCH_ORDER_CXL_REJECT = -20346,
            TC_EXCH_ORDER_ERROR = -20347,
            TC_EXCH_ORDER_MOD_CONFIRMATION = TC_INT_OM_CONFIRMATION_RESP,
            TC_EXCH_ORDER_MOD_REJECT = -20349,
            TC_EXCH_ORDER_MOD_REJECT_OUT = -20350,
            TC_EXCH_ORDER_TRIGGERED = -20351,
            TC_EXCH_SL_ORDER_TRIGGER = -20352,
            TC_EXCH_TRADE_CANCEL_CONFIRM = TC_INT_TRADE_CAN_CONF_RESP,
            TC_EXCH_TRADE_CONFIRMATION = TC_INT_TRADE_CONF_RESP,
            TC_INT_ALGO_CAN_REJECT = -20355,
            TC_INT_ALGO_MOD_REJECT = -20356,
            TC_INT_ALGO_OIB_DLOAD_DATA_RESP_HDR = -20357,
            TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI_PLUS = TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI,
            TC_INT_ALGO_OIB_DLOAD_DATA_RESP_PLUS = TC_INT_ALGO_OIB_DLOAD_DATA_RESP,
            TC_INT_ALGO_OIB_DOWNLOAD = -20360,
            TC_INT_ALGO_ORDER_MODIFY_RSP = -20361,
            TC_INT_ALGO_REJECT = -20362,
            TC_INT_BASKET_LTP_HDR_RESP_Recieved = -20363,
            TC_INT_BASKET_LTP_RESP_Recieved = -20364,
            TC_INT_BSE_TRD_MOD_REQ = -20365,
            TC_INT_BSKDETAILS_DRV_HDR_RESP = -20366,
            TC_INT_BSKDETAILS_EQ_HDR_RESP = -20367,
            TC_INT_BSKMST_DRV_HDR_RESP = -20368,
            TC_INT_BSKMST_EQ_HDR_RESP = -20369,
            TC_INT_BSKORDERS_DRV_HDR_RESP = -20370,
            TC_INT_BSKORDERS_EQ_HDR_RESP = -20371,
            TC_INT_BSM_ERROR_RSP = -20372,
            TC_INT_BULK_REASSGN_CMPLT_NOTIFY = -20373,
            TC_INT_Bank_Hold_RESP = -20374,
            TC_INT_CANCEL_CHANGE_QUICK_SIP_PAUSE_RESP = -20375,
            TC_INT_CANCEL_CHANGE_SIP_PAUSE_RESP = -20376,
            TC_INT_CDX_CLIENT_UPD_RESP_HDR = -20377,
            TC_INT_CDX_COVER_CONVERT_RESP = -20378,
            TC_INT_CDX_FILE_WISE_ORDERS_DN_REQ = -20379,
            TC_INT_CDX_MKT_WATCH_RESP = -20380,
            TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP_RECIEVED = -20381,
            TC_INT_CDX_ORDER_CAN_NOT_SEND = -20382,
            TC_INT_CDX_ORDER_ENTRY_RESP = -20383,
            TC_INT_CDX_ORDER_MODIFY_NOT_SEND = -20384,
            TC_INT_CDX_SPREAD_ALLOCATION_REJ = -20385,
            TC_INT_CDX_SPREAD_CANCEL_RESP = -20386,
            TC_INT_CDX_TRADE_CONVERSION_RESP = -20387,
            TC_INT_CD_MBP_REQ = -20388,
            TC_INT_CD_ORDER_CANCEL_REQ_RESP = -20389,
            TC_INT_CD_ORDER_CONFIRM = -20390,
            TC_INT_CERT_REQ = -20391,
            TC_INT_CHANGE_QUICK_SIP_RESP = -20392,
            TC_INT_CHANGE_SIP_RESP = -20393,
            TC_INT_CLIENT_ORDER_BOOK_EQ_HDR_RESP = -20394,
            TC_INT_CLSA_OIB_DLOAD_HEADER_RESP = -20395,
            TC_INT_CMD_CLIENT_UPD_RESP_HDR = -20396,
            TC_INT_CMD_FILE_WISE_ORDERS_DN_REQ = -20397,
            TC_INT_CMD_FILE_WISE_ORDERS_UPD_RESP = -20398,
            TC_INT_CMD_TRADE_CONVERSION_RESP = -20399,
            TC_INT_CMD_TRADE_MODIFY_RSP_Recieved = -20400,
            TC_INT_COVER_CONVERT_RESP = -20401,
            TC_INT_CREATE_MODIFY_EQU_BASKET_SIP_RESP = TC_INT_CREATE_EQU_BASKET_SIP_RESP,
            TC_INT_CREATE_MODIFY_EQU_QUICK_SIP_RESP = TC_INT_CREATE_EQU_QUICK_SIP_RESP,
            TC_INT_CURR_NSE_OC_RESP_Recieved = -20404,
            TC_INT_CURR_NSE_OE_RESP_Recieved = -20405,
            TC_INT_CURR_NSE_OM_RESP_Recieved = -20406,
            TC_INT_CURR_NSE_SPD_OC_RESP_Recieved = -20407,
            TC_INT_CURR_NSE_SPD_OE_RESP_Recieved = -20408,
            TC_INT_CURR_NSE_SPD_OM_RESP_Recieved = -20409,
            TC_INT_CUR_MKT_WATCH_REQ = -20410,
            TC_INT_CUR_ORDER_ENTRY_REQ = -20411,
            TC_INT_DOWNLOAD_COMMON_RESP_HDR = -20412,
            TC_INT_DP_Hold_RESP = -20413,
            TC_INT_DRV_ALGO_OI_UPD_DLOAD = TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI,
            TC_INT_DRV_AND_INT_ORDER_CAN_NOT_SEND = -20415,
            TC_INT_DRV_AND_INT_ORDER_FROZEN = -20416,
            TC_INT_DRV_BASKET_ORDER_ENTRY_ERROR_Recieved = -20417,
            TC_INT_DRV_BASKET_ORDER_ENTRY_RESP_Recieved = -20418,
            TC_INT_DRV_BASKET_UPD_RESP_HDR = -20419,
            TC_INT_DRV_CLIENT_UPD_RESP_HDR = -20420,
            TC_INT_DRV_COVER_CONVERT_RESP = -20421,
            TC_INT_DRV_D2C1_ORD_TRD_RESP_HDR = -20422,
            /// <summary>
            /// TC_INT_DRV_FILE_WISE_ORDERS_DN_REQ and TC_INT_DRV_ORDERS_UPD_DLOAD both refer to
            /// FROM_TCP_DRV_ORD (-20103), so a change to that member moves all three. They are not
            /// tied to TC_INT_DRV_FILE_WISE_ORDERS_UPD_REQ (-8967).
            /// </summary>
            TC_INT_DRV_FILE_WISE_ORDERS_DN_REQ = FROM_TCP_DRV_ORD,
            TC_INT_DRV_INTRADAY_MARGIN_RESP = -20424,
            TC_INT_DRV_LINK_ORDER_TRADE_RESP = -20425,
            TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP_RECIEVED = -20426,
            TC_INT_DRV_ORDERS_UPD_DLOAD = FROM_TCP_DRV_ORD,
            TC_INT_DRV_ORDER_CANCEL_REQ = -20428,
            TC_INT_DRV_ORDER_CAN_NOT_SEND = -20429,
            TC_INT_DRV_ORDER_DIS_CONF = -20430,
            /// <summary>
            /// The literal -5001 lies outside the sorted run. It is one step before the derivative
            /// order entry reply (-5002) and is distinct from TC_INT_DRV_ORDER_ENTRY (-4402).
            /// </summary>
            TC_INT_DRV_ORDER_ENTRY_REQ = -5001,
            TC_INT_DRV_ORDER_MODIFY_NOTSEND = -20431,
            TC_INT_DRV_SECURITY_UPD_RESP_HDR = -20432,
            TC_INT_DRV_SPREAD_ALLOCATION_REJ = -20433,
            TC_INT_DRV_SPREAD_CANCEL_RESP_Recieved = -20434,
            TC_INT_DRV_SPREAD_ENTRY_RESP = -20435,
            TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved = -20436,
            TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved = -20437,
            TC_INT_DRV_TRADE_CONVERSION_RESP = -20438,
            TC_INT_DRV_TRADE_MODIFY_RSP_Recieved = -20439,
            TC_INT_EQU_BASKET_ORDER_ENTRY_ERROR_Received = -20440,
            TC_INT_EQU_BASKET_ORDER_ENTRY_RESP_Recieved = -20441,
            TC_INT_EQU_BASKET_UPD_RESP_HDR = -20442,
            TC_INT_EQU_BLOCK_ORDER_ENTRY_RSP = -20443,
            TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved = -20444,
            TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved = -20445,
            TC_INT_EQU_CLIENT_UPD_RESP_HDR = -20446,
            TC_INT_EQU_DRV_MKT_WATCH_REQ = -20447,
            TC_INT_EQU_ERROR_TRADE_RSP_Recieved = -20448,
            /// <summary>
            /// TC_INT_EQU_ORDERS_UPD_RESP_PLUS here and TC_INT_EQ_FILE_WISE_ORDERS_DN_REQ below
            /// both refer to FROM_TCP_EQ_ORD (-20107), not to the equity update codes -2206 to
            /// -2208.
            /// </summary>
            TC_INT_EQU_ORDERS_UPD_RESP_PLUS = FROM_TCP_EQ_ORD,
            TC_INT_EQU_ORDER_CANCEL_REQ = -20450,
            TC_INT_EQU_ORDER_CAN_NOT_SEND = -20451,
            TC_INT_EQU_ORDER_CONFIRM = -20452,
            TC_INT_EQU_ORDER_ENTRY_REQ = -20453,
            TC_INT_EQU_SECURITY_UPD_RESP_HDR = -20454,
            TC_INT_EQU_TRADE_MODIFY_RSP_Recieved = -20455,
            TC_INT_EQU_UTIL_EINDEX_VALUE = -20456,
            TC_INT_EQ_ALGO_OI_UPD_DLOAD = TC_INT_ALGO_OIB_DLOAD_DATA_RESP,
            TC_INT_EQ_FILE_WISE_ORDERS_DN_REQ = FROM_TCP_EQ_ORD,
            TC_INT_EQ_OI_UPD_DLOAD = TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP,
            TC_INT_ERROR_RSP_COVER_Received = -20460,
            TC_INT_ERROR_RSP_Received = -20461,
            TC_INT_EXCHSWITCH_RESP = -20462,
            /// <summary>
            /// This member refers to FROM_TCP_DRV_EXERCISE (-20102), not to the exercise update
            /// codes -2233 to -2235.
            /// </summary>
            TC_INT_EXCS_UPD_DLOAD = FROM_TCP_DRV_EXERCISE,
            TC_INT_FO_MBP_REQ = -20464,
            TC_INT_GTD_ORDERBOOK_REQ = -20465,
            TC_INT_GTD_ORDER_RESP = -20466,
            TC_INT_LDAP_PASSWD_CHANGE_RESP_Received = -20467,
            TC_INT_LIMIT_UPD_RESP_HDR = -20468,
            TC_INT_LOCAL_OI_ACCEPT_CONF_RESP = -20469,
            TC_INT_LOCAL_OI_ERROR_RESP_Received = -20470,
            TC_INT_LOCAL_OI_REJECT_CONF_RESP = -20471,
            TC_INT_LOGON_RSP_OTP = -20472,
            TC_INT_LOGON_RSP_SSO = -20473,
            TC_INT_LOGON_RSP_V2 = -20474,
            TC_INT_MANDATE_QRY_RESP = -20475,
            TC_INT_MBP_SPREAD_TOKEN_BULK_REG_REQ = -20476,
            TC_INT_MBP_SPREAD_TOKEN_BULK_UNREG_REQ = -20477,
            TC_INT_MCX_ORDER_ENTRY_RESP = -20478,
            TC_INT_MFD_TOKEN_GENERATION_RESP = -20479,
            TC_INT_MF_ACT_BOOK_RESP = -20480,
            TC_INT_MF_ASBA_CAN_RESP = -20481,
            TC_INT_MF_ASBA_MOD_RESP = -20482,
            TC_INT_MF_ASBA_PLACE_RESP = -20483,
            TC_INT_MF_ASBA_TOKEN_RESP = -20484,
            TC_INT_MF_ASBA_TOKEN_VALIDATE_RESP = -20485,
            TC_INT_MF_CLIENT_UPD_RESP_HDR = -20486,
            TC_INT_MF_PENDING_ORDERS_RESEND_RESP = -20487,
            TC_INT_MF_REDEEM_CAN_RESP = -20488,
            TC_INT_MF_SIP_CAN_RESP = -20489,
            TC_INT_MF_SIP_HDR_RESP = -20490,
            TC_INT_MF_SIP_SEND_QUERY_RESP = -20491,
            TC_INT_MF_SIP_START_DATE = -20492,
            TC_INT_MF_SWP_CAN_RESP = -20493,
            TC_INT_MF_XSIP_CAN_RESP = -20494,
            TC_INT_MKT_SNAP_RESP = -20495,
            TC_INT_MKT_SNAP_RESP_NEW = -20496,
            TC_INT_MODIFY_ORDER_ENTRY_RESP = -20497,
            TC_INT_MULTI_SEC_LTP_REQ = -20498,
            TC_INT_MULT_OI_DOWNLOAD_ERR_RSP = -20499,
            TC_INT_MULT_OI_DOWNLOAD_HDR_RSP = -20500,
            TC_INT_MULT_OI_DOWNLOAD_RSP = -20501,
            TC_INT_NET_POSITION = -20502,
            TC_INT_New_View_Limits_Response = -20503,
            /// <summary>
            /// This name differs from TC_INT_OFF_DRV_ORDER2L_CAN_RESP (-4543) only in RSP versus
            /// RESP, and it has the literal -4444, outside the sorted run. The entry and modify RSP
            /// names next to it take -20504 and -20505, not -4541 and -4542.
            /// </summary>
            TC_INT_OFF_DRV_ORDER2L_CAN_RSP = -4444,
            TC_INT_OFF_DRV_ORDER2L_ENTRY_RSP = -20504,
            TC_INT_OFF_DRV_ORDER2L_MOD_RSP = -20505,
            TC_INT_OI_REDELEGATE_1 = -20506,
            TC_INT_OI_REDELEGATE_2 = -20507,
            TC_INT_OMS_OIB_DLOAD_DATA_RESP = TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP,
            TC_INT_OMS_OIB_DLOAD_DATA_RESP_JN = TC_INT_RALVEVEL_OIB_JN_DLOAD_DATA_RESP,
            TC_INT_OMS_OI_REQ = -20510,
            TC_INT_ORDER_CANCEL_REQ_RESP = -20511,
            TC_INT_ORDER_MODIFY_REQ_RSP = -20512,
            TC_INT_OTB_Security_Hold_RESP = -20513,
            TC_INT_PASSWD_CHANGE_RESP_Received = -20514,
            TC_INT_PASSWD_CHANGE_VALID_RESP_Received = -20515,
            TC_INT_PASSWD_CHNG_VALID_REQ = -20516,
            TC_INT_PAUSE_QUICK_SIP_RESP = -20517,
            TC_INT_PAUSE_SIP_RESP = -20518,
            TC_INT_PRODUCT_CONVERSION_RESP = -20519,
            TC_INT_PayOut_Details_Resp = -20520,
            TC_INT_PayOut_Process_Resp = -20521,
            TC_INT_QUICK_SIP_HDR_RESP = -20522,
            TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP_PLUS = TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP,
            TC_INT_RALVEVEL_OIB_DLOAD_RESP_HDR = -20524,
            TC_INT_RALVEVEL_OIB_JN_DLOAD_DATA_RESP_PLUS = TC_INT_RALVEVEL_OIB_JN_DLOAD_DATA_RESP,
            TC_INT_RALVEVEL_OIB_JN_DLOAD_RESP_HDR = -20526,
            TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP_PLUS = TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP,
            TC_INT_RALVEVEL_VWAP_OIB_DLOAD_RESP_HDR = -20528,
            /// <summary>
            /// This name differs from TC_INT_RE_DEALER_LIST_RESP_HDR (-7051) only in HEADER versus
            /// HDR, and its value is -20529.
            /// </summary>
            TC_INT_RE_DEALER_LIST_RESP_HEADER = -20529,
            TC_INT_RPRT_CLIENT_PLEDGE_RESP_FTP = -20530,
            TC_INT_RPRT_NRI_DEMAT_RESP_HDR = -20531,
            TC_INT_STP_CAN_RESP = -20532,
            TC_INT_STP_VALIDATE_RESP = -20533,
            TC_INT_STREAMER_MKT_WATCH_REG_REQ = -20534,
            TC_INT_STREAMER_SPREAD_MKT_WATCH_REG_REQ = -20535,
            TC_INT_STREAMER_TOKEN_BULK_REG_REQ = -20536,
            TC_INT_STREAMER_TOKEN_BULK_UNREG_REQ = -20537,
            TC_INT_SYSTEM_MESSAGES_EQ_HDR_RESP = -20538,
            TC_INT_SYSTEM_MESSAGES_UPLOAD = -20539,
            TC_INT_SYS_MSG = -20540,
            TC_INT_SYS_MSG_UPD_RESP = -20541,
            /// <summary>
            /// This member refers to TC_INT_SYS_MSG, so its value is -20540, one step away from
            /// TC_INT_SYS_MSG_UPD_RESP (-20541), whose name it extends.
            /// </summary>
            TC_INT_SYS_MSG_UPD_RESP_PLUS = TC_INT_SYS_MSG,
            /// <summary>
            /// This member and the HDR member below differ from TC_INT_SECURITY_HOLD_RESP (-7007)
            /// and TC_INT_SECURITY_HOLD_HDR (-7008) only in letter case and word order. Their
            /// values are -20543 and -20544.
            /// </summary>
            TC_INT_Security_Hold_RESP = -20543,
            TC_INT_Security_Hold_RESP_HDR = -20544,
            TC_INT_TRADE_AGGREGATION_TYPE_ERR_RESP = -20545,
            TC_INT_TRADE_ALLOCATION_RESP = -20546,
            TC_INT_TRADE_ALLOCATION_RESP_HDR = -20547,
            TC_INT_TRADE_ALLOCATION_UPD_RESP = -20548,
            TC_INT_TRADE_CONVERSION_RESP = -20549,
            TC_INT_TRADE_CONVERSION_RESP_Recieved = -20550,
            TC_INT_TRADE_ERROR_RESP = -20551,
            TC_INT_TRADE_ERROR_Recieved = -20552,
            TC_INT_TRADE_MODIFY_CONFIRMATION = -20553,
            TC_INT_TRADE_MODIFY_RSP = -20554,
            TC_INT_TRD_ALLOCATION_DLOAD_HDR_RESP = -20555,
            /// <summary>
            /// These five trade modify request names are separate values, even where the names
            /// overlap in meaning, such as _D at -20557 and _DERIVATIVES at -20558.
            /// </summary>
            TC_INT_TRD_MOD_REQ_CURRENCE = -20556,
            TC_INT_TRD_MOD_REQ_D = -20557,
            TC_INT_TRD_MOD_REQ_DERIVATIVES = -20558,
            TC_INT_TRD_MOD_REQ_E = -20559,
            TC_INT_TRD_MOD_REQ_EQUITY = -20560,
            TC_INT_UNKNOWN_ORD_CAN_NOT_SEND = -20561,
            TC_INT_UNKNOWN_ORD_MODIFY_NOT_SEND = -20562,
            TC_INT_UTIL_AMT_MANDATE_RESP = -20563,
            TC_INT_VWAP_DLOAD_HEADER_RESP = -20564,
            TC_INT_XSIP_ORDER_CANCEL_RESP = -20565,
            TC_INT_XSIP_ORDER_ENTRY_RESP = -20566,
            TC_INT_XSIP_ORDER_MODIFY_RESP = -20567,
            TC_I_NET_POSITION_MLBGEN = -20568,
            TC_MF_ACTLOG_QRY_RESP = -20569,
            TC_MF_MOD_CAN_CLI_QRY_RESP = -20570,
            TC_NSE_CD_ORDER_CONFIRM = -20571,
            TC_NSE_FO_ORDER_CONFIRM = -20572,
            TC_OUT_EXERCISE_RQST_DLOAD_HDR_RESP = -20573,
            TC_OUT_ORDERS_DLOAD_EQ_HDR_RESP = -20574,
            TC_OUT_ORDERS_DLOAD_HDR_RESP = -20575,
            TC_OWS_INT_CLIENT_LOGOUT = -20576,
            TC_SPEEDEX_ORDER_ENTRY_RESP_FwRsp = -20577,
            TC_TRADE_MOD_CONF_RESP_Recieved = -20578,
            TC_TRADE_MOD_REJ_RESP_Recieved = -20579,
            TC_VWAP_OIB_DLOAD_DATA_RESP = TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP,
            TOGW_ADD_CD_ORDER = -20581,
            TOGW_ADD_FO_ORDER = -20582,
            TOGW_ADD_MCX_ORDER = -20583,
            TRADEBOOK_QRY_TCODE = -20584,
            TRADEBOOK_QRY_TCODE_EXETYPE = -20585,
            TRADEBOOK_QRY_TCODE_REFRESH = -20586,
            TRADEBOOK_QRY_TCODE_VAL = -20587,
            TRADE_ALLOCATION_REPORT_REQ = -20588,
            TRADE_MODIFICATION_COMPLETED_DUE_TO_INTERNAL_CODING = -20589,
            TRANSCODE_ORDER_CANCEL_REQUEST_COMMOD = -20590,
            TRANSCODE_ORDER_CANCEL_REQUEST_CURRENCY = -20591,
            TRANSCODE_ORDER_CANCEL_REQUEST_CURRENCY_OFFLINE = -20592,
            TRANSCODE_ORDER_CANCEL_REQUEST_FNO = -20593,
            TRANSCODE_ORDER_CANCEL_REQUEST_FNO_OFFLINE = -20594,
            TRANSCODE_ORDER_CANCEL_REQUEST_FROME = -20595,
            TRANSCODE_ORDER_CANCEL_REQUEST_FROME_OFFLINE = -20596,
            TRANS_REQ_CAN_WOM_DEL = -20597,
            TR_ADD_DER_OE = -20598,
            TR_ADD_OE = -20599,
            TR_AT_BRACKET_NEW = -20600,
            TR_ORD_DELE_RES = -20601,
            TR_ORD_DELE_RES_DRV = -20602,
            TR_STOCK_ORDER_ENTRY_CONFIRMATION_BROADCAST = -20603,
            ThreeFiveZero = -20604,
            ThreeTenThree = -20605,
            TokenCURRENCYOrderCreateRequest = -20606,
            TokenEQOrderCreateRequest = -20607,
            TokenFONOrderCreateRequest = -20608,
            TokenOPTOrderCreateRequest = -20609,
            TransactionCode_OrderEntry_BulkOrderEntry = -20610,
            TransactionCode_PortfolioOrderEntry_BulkOrderEntry = -20611,
            TranscodeFOSpreadOrdCancellation = -20612,
            TranscodeSpreadOrdCancellation = -20613,
            TranscodeSpreadOrdComoCancellation = -20614,
            TriOrderInqOff = -20615,
            TwoNinetyFive = -20616,
            TwoNinetyNine = -20617,
            TwoNinetyNineDash = -20618,
            TwoNinetyNineDashOne = -20619,
            UPDATE_ORDERS_TRADE_OIWISE_REQ = -20620,
            UPDATE_ORDERS_TRADE_OIWISE_REQ_DRV = -20621,
            UPDATE_TRD_ALLOCS_REQ = -20622,
            UPD_EQ = -20623,
            UPD_EQ_OR_MSG = -20624,
            UPD_FO = -20625,
            UPD_FO_OR_MSG = -20626,
            UploadOrderTranscode = -20627,
            eCashProjectionDetails_Req = -20628,
            eShareProjection_Req = -20629,
            gstrinsertTran = -20630,
            /// <summary>
            /// The four mint names refer to the positive order codes: mintExcgCancConf to 2070,
            /// mintExchDelConf to 2075, mintExchPartDelConf to 2073 and mintOrdInserted to 2000.
            /// Each of them shares its value with two or more other members.
            /// </summary>
            mintExcgCancConf = TC_INT_ORDER_CANCEL_REQ,
            mintExchDelConf = TC_INT_OC_CONFIRMATION_RESP,
            mintExchPartDelConf = TC_INT_OE_CONFIRMATION_RESP,
            mintOrdInserted = TC_INT_ORDER_ENTRY_REQ,
            sCOMMODITY_NEW_ORD = -20635,
            sCOMMODITY_NEW_ORD_SPREAD = -20636,
            sCURRENCY_NEW_ORD = -20637,
            sCURRENCY_NEW_ORD_SPREAD = -20638,
            sEQ_NEW_ORD_SINGLE = -20639,
            sNEW_ORD = -20640,
            sNEW_ORD_SPREAD = -20641,
            tc_OpenOrders = -20642,
            tranOrderEntryDriv = -20643,
            trancodeInternalCancelBuyFuturesOrder = -20644,
            /// <summary>
            /// The value -20645 is the furthest from zero in this enum. No literal in the final
            /// block repeats another, so every duplicate value in this block comes from a reference
            /// line.
            /// </summary>
            trancodeInternalCancelModBuyFutOrder = -20645,
        }
    }
}
