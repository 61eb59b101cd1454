/*
 * Routes each decoded order-server reply to the listeners that screens subscribe to, based on its
 * internal transcode, its raw bytes and a segment character. Many codes fold into a shared event,
 * or fan out to several. A few replies only set shared flags (socket connected, the VWAP release
 * snapshot, the bulk-cancel OI flag, client validation received) and raise no event. Order and
 * exchange replies pass through two queues, DbUpdate and the system messages, before any screen
 * event is raised for them, and the raised events depend on the segment. The bulk of the cases
 * hand the bytes to OnDataReceived, while a smaller set invokes a nullable delegate directly after
 * a null check.
 */
using System;

using RaldeVia.MiraVex;
using FarPoint.Win.Spread;
using System.Windows.Forms;
using System.Diagnostics;
using System.Net.Sockets;

namespace EvtaNo.BNCSUI
{
    #region ClassSocketLayer
    /// <summary>
    /// This class handles socket connection, requests and responses related to TCP connection
    /// </summary>
    public partial class clsSocketLayer
    {
        /// <summary>
        /// Dispatches one decoded server reply by its internal transcode. SegmentCheck picks the
        /// receivers: 'M' and 'I' go to separate internal-order and offer-order events, and any
        /// other value goes to the regular screens. The whole switch sits in a try block, so an
        /// exception thrown by any subscriber is logged here and does not reach the socket read
        /// loop.
        /// </summary>
        private void MatrixOrsRespone(byte[] pbytReceived, clsConstantsEnums.EnumInternalTranscode penumMsgCode, char SegmentCheck)
                {
                    // The log call and the connected flag are inside this try as well, so a
                    // failure while logging the code also ends in the catch at the bottom and does
                    // not propagate to whoever called this method.
                    try
                    {
                        // The enum name of the code is logged at KEY level before dispatch. Every
                        // code received therefore appears in the log, including codes that later
                        // reach the default case, which are logged a second time there.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.KEY, "clsSocketLayer", " -> MatrixORSResponse:  Xcode Received: " + penumMsgCode.ToString() + " ");
                        // Any reply that reaches this point counts as proof the link is alive. The
                        // flag is set before the switch, so it is set even for codes that fall to
                        // the default case.
                        clsVariables.isSocketConnected = true;
                        // No case falls through into another case's body. Codes that share
                        // handling are stacked as consecutive labels above one body, so adding a
                        // code to a group means adding one more label directly above that body.
                        switch (penumMsgCode)
                        {
                            //LOGON RESPONSE
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOGON_RSP:
                            // The V2, SSO and OTP logon replies take exactly the same route as the
                            // plain logon reply. The variant code is not passed on, so
                            // LogonResponse and the listeners receive only the bytes and must tell
                            // the variants apart from the payload.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOGON_RSP_V2:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOGON_RSP_SSO:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOGON_RSP_OTP:
                                // The login server's reply (on the communication port, or on
                                // the proxy connection) runs LogonResponse; the relay's (on its
                                // connection, Secondary_IP, or on the backup port after a "server
                                // not responding" report) goes to the listeners. Any other port
                                // value ignores the reply.
                                switch (EnumCurrentPort)
                                {
                                    // EnumCurrentPort is read when the reply is dispatched, not
                                    // when the request was sent. If the port changes before the
                                    // reply arrives, the new value decides whether LogonResponse
                                    // runs or the listeners are told.
                                    case clsConstantsEnums.EnumReconnectToServer.PROXYSERVERCONNECT:
                                    // LogonResponse is called directly on this thread, inside the
                                    // outer try, so an exception from it ends in the catch at the
                                    // bottom. On these two ports the logon reply raises no event
                                    // of its own.
                                    case clsConstantsEnums.EnumReconnectToServer.CommunicationPort: LogonResponse(pbytReceived); break;
                                    // On the backup port, LogonStatusMessages is called with
                                    // ServerNotResponding before the listeners see the reply, so
                                    // any status it sets is already in place when they run.
                                    case clsConstantsEnums.EnumReconnectToServer.BackUpPort: clsBALCommon.gobjclsLogin.LogonStatusMessages(clsLogin.EnumLogonStaus.ServerNotResponding);
                                        OnDataReceived(TC_INT_LOGON_RSP, pbytReceived);
                                        break;
                                    // Secondary_IP differs from the backup port branch only in
                                    // skipping the status message. The reply goes straight to the
                                    // same TC_INT_LOGON_RSP listeners.
                                    case clsConstantsEnums.EnumReconnectToServer.Secondary_IP: OnDataReceived(TC_INT_LOGON_RSP, pbytReceived); break;
                                }
                                // This break closes the outer logon case after the inner port
                                // switch, whichever inner branch ran. A port value with no inner
                                // case reaches it with nothing done, so the reply is dropped
                                // without a log entry.
                                break;

                            #region NEWRESPONSE

                            #region USER MANAGEMENT

                            //PASSWORD CHANGE VALIDATION RESPONSE

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_PASSWD_CHANGE_VALID_RESP_Received: OnDataReceived(TC_INT_PASSWD_CHANGE_VALID_RESP_Received, pbytReceived); break;
                            //PASSWORD CHANGE RESPONSE
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_PASSWD_CHANGE_RESP_Received:
                            //PASSWORD CHANGE RESPONSE(LDAP Change)
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LDAP_PASSWD_CHANGE_RESP_Received: OnDataReceived(TC_INT_PASSWD_CHANGE_RESP_Received, pbytReceived); break;

                            #endregion

                            #region BASKET RESP

                            // Equity basket entry errors and successes raise separate events. A
                            // basket screen that needs both outcomes has to subscribe to each,
                            // because neither event carries the other kind of reply.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_BASKET_ORDER_ENTRY_ERROR_Received: OnDataReceived(TC_INT_EQU_BASKET_ORDER_ENTRY_ERROR_Received, pbytReceived); break;//errror
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_BASKET_ORDER_ENTRY_RESP_Recieved: OnDataReceived(TC_INT_EQU_BASKET_ORDER_ENTRY_RESP_Recieved, pbytReceived); break;//success

                            // The basket LTP header and LTP data replies have separate events.
                            // Nothing here enforces their order, so each event is raised as its
                            // reply arrives from the server.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_BASKET_LTP_RESP_Recieved: OnDataReceived(TC_INT_BASKET_LTP_RESP_Recieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_BASKET_LTP_HDR_RESP_Recieved: OnDataReceived(TC_INT_BASKET_LTP_HDR_RESP_Recieved, pbytReceived); break;

                            // Derivative basket replies mirror the equity pair above with events
                            // of their own, so equity and derivative basket screens never receive
                            // each other's entry replies through these cases.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BASKET_ORDER_ENTRY_RESP_Recieved: OnDataReceived(TC_INT_DRV_BASKET_ORDER_ENTRY_RESP_Recieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BASKET_ORDER_ENTRY_ERROR_Recieved: OnDataReceived(TC_INT_DRV_BASKET_ORDER_ENTRY_ERROR_Recieved, pbytReceived); break;

                            #endregion

                            #region TRADE 
                            // The trade error code and the trade error response code share one
                            // event. Only the bytes are passed on, so the listener cannot tell
                            // from the event which of the two codes arrived.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_ERROR_Recieved:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_ERROR_RESP: OnDataReceived(TC_INT_TRADE_ERROR_Recieved, pbytReceived); break;//Errorresponse

                            //CLIENT RECTIFY, TRADE MODIFY AND CA CLASS RECTIFY
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved: OnDataReceived(TC_INT_EQU_CLIENT_CODE_RECTIFY_RESP_Recieved, pbytReceived);
                                // The client-code rectify reply always goes to the rectify
                                // listener. It also goes to the trade-modify listener, but only
                                // while the trade-modify screen is flagged open.
                                if (clsVariables.TradeModScreen)
                                {
                                    // The trade-modify raise is issued after the rectify raise has
                                    // been made. When the screen flag is set, the rectify listener
                                    // is therefore called first for the same reply.
                                    OnDataReceived(TC_INT_EQU_CLIENT_CODE_TRDMODIFY_RESP_Recieved, pbytReceived);
                                }
                                // TradeModScreen is read for each reply, so opening or closing the
                                // trade-modify screen takes effect from the next client-code
                                // rectify reply onward.
                                break;

                            // CA class rectify replies reach only their own listener. Unlike
                            // client-code rectify, they are never copied to the trade-modify
                            // listener, whatever the screen flag says.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved: OnDataReceived(TC_INT_EQU_CA_CLASS_RECTIFY_RESP_Recieved, pbytReceived); break;

                            //TRADE MODIFY
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_TRADE_MODIFY_RSP_Recieved: OnDataReceived(TC_INT_EQU_TRADE_MODIFY_RSP_Recieved, pbytReceived); break;
                            // Derivative and commodity trade-modify replies share the DRV event,
                            // while the equity reply keeps its own. A commodity screen therefore
                            // sees its trade-modify replies only by subscribing to the DRV event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_TRADE_MODIFY_RSP_Recieved:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_TRADE_MODIFY_RSP_Recieved: OnDataReceived(TC_INT_DRV_TRADE_MODIFY_RSP_Recieved, pbytReceived); break;

                            //TRADE MODIFY CONFIRMATION

                            case clsConstantsEnums.EnumInternalTranscode.TC_TRADE_MOD_CONF_RESP_Recieved:
                            // Both confirmation codes are raised under the _Recieved event. The
                            // system message keeps the actual incoming code, so the consumer can
                            // still tell them apart.
                            case clsConstantsEnums.EnumInternalTranscode.TC_TRADE_MOD_CONF_RESP:
                                // The screen event is raised before the system message entry is
                                // even created, so the screen listener runs first and the queued
                                // entry follows for the same bytes.
                                OnDataReceived(TC_TRADE_MOD_CONF_RESP_Recieved, pbytReceived);
                                // Trade modify confirmations, rejections and 2L errors are both
                                // raised to screens and queued as system messages. Removing either
                                // step silences one of the two outputs.
                                SysMsgEntry SysentryConf = new SysMsgEntry();
                                SysentryConf.transcode = penumMsgCode;
                                SysentryConf.pbyteReceived = pbytReceived;
                                // A new SysMsgEntry is built for each reply. Entries queued for
                                // different replies never share an object, even when two replies
                                // arrive back to back.
                                clsSystemMessages.EnqueSysMessages(SysentryConf);
                                break;
                            //TRADE MODIFY REJECTION

                            case clsConstantsEnums.EnumInternalTranscode.TC_TRADE_MOD_REJ_RESP_Recieved:
                                // A rejection uses the same raise-then-queue order as a
                                // confirmation. Only one code reaches this case, so the queued
                                // entry's transcode is always the rejection code.
                                OnDataReceived(TC_TRADE_MOD_REJ_RESP_Recieved, pbytReceived);

                                SysMsgEntry SysentryRej = new SysMsgEntry();
                                SysentryRej.transcode = penumMsgCode;
                                SysentryRej.pbyteReceived = pbytReceived;
                                clsSystemMessages.EnqueSysMessages(SysentryRej);
                                break;

                            // The equity error trade reply has its own event. It is kept apart
                            // from the RMS error trade replies on the next lines, which equity and
                            // derivative share.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ERROR_TRADE_RSP_Recieved: OnDataReceived(TC_INT_EQU_ERROR_TRADE_RSP_Recieved, pbytReceived); break;
                            // Equity and derivative RMS trade errors both raise the equity RMS
                            // event. A derivative screen sees these errors only by subscribing to
                            // that equity-named event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_RMS_ERROR_TRADE_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_RMS_ERROR_TRADE_RSP: OnDataReceived(TC_INT_EQU_RMS_ERROR_TRADE_RSP, pbytReceived); break;


                            #endregion

                            #region BACKOUT

                            // Plain and cover error replies enter the same block and get identical
                            // handling. For a regular segment, a cover error reaches all four
                            // listeners below, just as a plain error does.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ERROR_RSP_Received:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ERROR_RSP_COVER_Received:

                                // Error replies for segments 'M' and 'I' go only to their own
                                // events. All other segments fan out to four listeners, because
                                // the same error code can answer a normal order, a cover order, a
                                // basket backout or a bulk OI send.
                                if (SegmentCheck.Equals('M')) OnDataReceived(OnInternalErrorReceived, pbytReceived);
                                else if (SegmentCheck.Equals('I')) OnDataReceived(OnInternalOfferErrorReceived, pbytReceived);
                                else
                                {
                                    // The bulk-cancel flag is cleared only when the OI query is
                                    // loaded and the error belongs to a regular segment. This
                                    // happens before the listeners run, so they see the flag
                                    // already cleared.
                                    if (clsBALCommon.gobjclsVariable.IsOIQueryLoaded)
                                    {
                                        // While the OI query is loaded, the flag is cleared on
                                        // every regular-segment error, whichever order the error
                                        // belongs to.
                                        clsBALCommon.gobjclsVariable.BulkCancelOIQueryFlag = false;
                                    }
                                    // The four raises are issued in a fixed order: the normal
                                    // error listener, then cover, then basket backout, then bulk
                                    // OI send.
                                    OnDataReceived(TC_INT_ERROR_RSP_Received, pbytReceived);
                                    OnDataReceived(TC_INT_ERROR_RSP_COVER_Received, pbytReceived);
                                    // Nothing here filters by where the order came from, so the
                                    // basket backout listener also receives errors for orders that
                                    // have nothing to do with baskets and has to ignore them
                                    // itself.
                                    OnDataReceived(TC_INT_ERROR_RESP_BASKETBACKOUT_Received, pbytReceived);
                                    OnDataReceived(TC_INT_ERROR_RSP_BULKOI_SEND_ORDER_Recieved, pbytReceived);
                                }
                                break;

                            #endregion

                            //DRV 2L ERROR
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_2L_ERROR_RSP:
                                // A DRV 2L error follows the same raise-then-queue order as
                                // trade-modify confirmations. The event comes first, then a system
                                // message entry holding the incoming code.
                                OnDataReceived(TC_INT_DRV_2L_ERROR_RSP_Recieved, pbytReceived);
                                SysMsgEntry Sysentry2L = new SysMsgEntry();
                                Sysentry2L.transcode = penumMsgCode;
                                Sysentry2L.pbyteReceived = pbytReceived;
                                clsSystemMessages.EnqueSysMessages(Sysentry2L);
                                break;

                            #region MARKET DATA

                            // The direct delegate events here are null-checked because invoking a
                            // delegate with no subscriber throws. OnDataReceived is used elsewhere
                            // in this method for the same purpose.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LTP_NETPOSITION_RESP:
                                // Net-position LTP replies go only to this delegate. They do not
                                // pass through OnDataReceived, queue nothing and leave the VWAP
                                // release snapshot alone.
                                if (TC_INT_LTP_NETPOSITION_RESP != null)
                                {
                                    // A delegate invoked directly runs its subscribers on this
                                    // thread, so every subscriber has returned before this case
                                    // reaches its break.
                                    TC_INT_LTP_NETPOSITION_RESP(pbytReceived);
                                }
                                break;

                            // The next trade date reply is delegate-only. If nothing has
                            // subscribed, the reply is dropped with no log line and no queued
                            // entry.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_NEXT_TRADE_DATE_RESP:
                                if (TC_INT_NEXT_TRADE_DATE_RESP != null)
                                {
                                    TC_INT_NEXT_TRADE_DATE_RESP(pbytReceived);
                                }
                                break;

                            //MARKET BY PRICE
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_MBP_RESP:
                                // The delegate runs before the snapshot check, so subscribers see
                                // the reply even when the snapshot slot is already taken. Example:
                                // after a reset, an EQU MBP reply is stored and sets the flag. A
                                // DRV MBP reply that arrives next still reaches its delegate but
                                // is not stored.
                                if (TC_INT_EQU_MBP_RESP != null)
                                {
                                    TC_INT_EQU_MBP_RESP(pbytReceived);
                                }
                                // Only the first market-by-price style reply since the flag was
                                // last reset is stored. Later replies are ignored until another
                                // part of the program clears GB_VWAP_RELEASE_TCPQ_STATUS. The
                                // array is stored by reference, not copied.
                                if (!clsVariables.GB_VWAP_RELEASE_TCPQ_STATUS)
                                {
                                    // Setting the flag to true closes the slot. The five MBP-style
                                    // cases in this region each test the same flag, so none of
                                    // them stores again while it stays true.
                                    clsVariables.GB_VWAP_RELEASE_TCPQ_STATUS = true;
                                    clsVariables.GS_VWAP_RELEASE_TCP_BYTEARRAY = pbytReceived;
                                }
                                break;

                            // The NEW equity format has its own delegate but fills the same
                            // snapshot slot. Whichever equity format arrives first after a reset
                            // is the one that is stored.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_MBP_RESP_NEW:
                                if (TC_INT_EQU_MBP_RESP_NEW != null)
                                {
                                    TC_INT_EQU_MBP_RESP_NEW(pbytReceived);
                                }
                                if (!clsVariables.GB_VWAP_RELEASE_TCPQ_STATUS)
                                {
                                    clsVariables.GB_VWAP_RELEASE_TCPQ_STATUS = true;
                                    clsVariables.GS_VWAP_RELEASE_TCP_BYTEARRAY = pbytReceived;
                                }
                                break;

                            // The segment is tested before the DRV delegate. A C or F reply goes
                            // only to the commodity event, and the DRV delegate is skipped even
                            // when it has subscribers.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_MBP_RESP:
                                // The commodity and currency requests' replies (segment C or F) go to the screens' commodity handlers.
                                if (SegmentCheck.Equals('C') || SegmentCheck.Equals('F')) OnDataReceived(TC_INT_CMD_MBP_RESP, pbytReceived);
                                else if (TC_INT_DRV_MBP_RESP != null)
                                {
                                    TC_INT_DRV_MBP_RESP(pbytReceived);
                                }
                                // The snapshot check runs for every segment, C and F included,
                                // after either branch above, so a commodity MBP reply can fill the
                                // slot too.
                                if (!clsVariables.GB_VWAP_RELEASE_TCPQ_STATUS)
                                {
                                    clsVariables.GB_VWAP_RELEASE_TCPQ_STATUS = true;
                                    clsVariables.GS_VWAP_RELEASE_TCP_BYTEARRAY = pbytReceived;
                                }
                                break;

                            // Unlike the older DRV MBP case, this variant does not look at the
                            // segment. A C or F reply arriving with this code reaches the DRV NEW
                            // delegate.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_MBP_RESP_NEW:
                                if (TC_INT_DRV_MBP_RESP_NEW != null)
                                {
                                    TC_INT_DRV_MBP_RESP_NEW(pbytReceived);
                                }
                                if (!clsVariables.GB_VWAP_RELEASE_TCPQ_STATUS)
                                {
                                    clsVariables.GB_VWAP_RELEASE_TCPQ_STATUS = true;
                                    clsVariables.GS_VWAP_RELEASE_TCP_BYTEARRAY = pbytReceived;
                                }
                                break;

                            // The BS MBP reply also competes for the snapshot slot. That makes
                            // five codes that can fill it: equity MBP old and new, DRV MBP old and
                            // new, and this one.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MBP_BS_RESP:
                                if (TC_INT_MBP_BS_RESP != null)
                                {
                                    TC_INT_MBP_BS_RESP(pbytReceived);
                                }
                                if (!clsVariables.GB_VWAP_RELEASE_TCPQ_STATUS)
                                {
                                    clsVariables.GB_VWAP_RELEASE_TCPQ_STATUS = true;
                                    clsVariables.GS_VWAP_RELEASE_TCP_BYTEARRAY = pbytReceived;
                                }
                                break;

                            // The spread MBP reply never touches the snapshot slot, so it neither
                            // fills it nor is held back by it.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_MBP_RESP:
                                if (TC_INT_DRV_SPREAD_MBP_RESP != null)
                                {
                                    TC_INT_DRV_SPREAD_MBP_RESP(pbytReceived);
                                }
                                break;

                            //MARKET BY ORDER
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_MBO_RESP:
                                // The DRV MBO reply is delegate-only and, like spread MBP, leaves
                                // the snapshot flag and array unchanged.
                                if (TC_INT_DRV_MBO_RESP != null)
                                {
                                    TC_INT_DRV_MBO_RESP(pbytReceived);
                                }
                                break;

                            // The allocation update reply is raised under the ..._RESPONSE event
                            // that TC_INT_TRADE_ALLOCATION_RESP also uses further down, so one
                            // listener receives both codes.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_ALLOCATION_UPD_RESP: OnDataReceived(TC_INT_TRADE_ALLOCATION_UPD_RESPONSE, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_LTP_DLOAD_RESP: OnDataReceived(TC_INT_DRV_LTP_DLOAD_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALERT_RESP: OnDataReceived(TC_INT_ALERT_RESP, pbytReceived); break;
                            // The post-close price reply is raised under an event whose name ends
                            // in _Recieved. Search for subscribers by that name, not by the code's
                            // name.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_POST_CLOSE_PRICE_RESP: OnDataReceived(TC_INT_POST_CLOSE_PRICE_RESP_Recieved, pbytReceived); break;

                            // This reply does not change isSocketConnected beyond the true already
                            // set at the top. Only subscribers of this delegate react to the
                            // status it carries.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CONNECTION_STATUS_RESP:
                                if (TC_INT_CONNECTION_STATUS_RESP != null)
                                {
                                    TC_INT_CONNECTION_STATUS_RESP(pbytReceived);
                                }
                                break;

                            // MII header and data replies are raised separately, in whatever order
                            // the server sends them. No state links a header to the data that
                            // follows.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MII_HEADER_RESP: OnDataReceived(TC_INT_MII_HEADER_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MII_DATA_RESP: OnDataReceived(TC_INT_MII_DATA_RESP, pbytReceived); break;

                            //MARKET STATUS
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EXCH_SCA_MARKET_STATUS_RESP:
                                OnDataReceived(TC_INT_EXCH_SCA_MARKET_STATUS_RESP, pbytReceived);
                                // A market status reply reaches both the generic listener and the
                                // dedicated delegate, in that order.
                                if (TC_INT_MarketStatusResp != null)
                                {
                                    TC_INT_MarketStatusResp(pbytReceived);
                                }
                                break;

                            // The REG IND message reply is delegate-only. If no subscriber is
                            // attached, it is dropped with nothing queued and nothing logged.
                            case clsConstantsEnums.EnumInternalTranscode.TC_EQU_REG_IND_MSG_RESP:
                                if (TC_EQU_REG_IND_MSG_RESP != null)
                                {
                                    TC_EQU_REG_IND_MSG_RESP(pbytReceived);
                                }
                                break;

                            #endregion MARKET DATA

                            #region DOWNLOAD / UPDATE HEADERS

                            // Header codes from unrelated download families all land in one
                            // handler. That handler, not this switch, has to branch on the code it
                            // is given to know which download has started.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_DATA_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_ALLOCATION_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_VWAP_OIB_DLOAD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DK_MESSAGE_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DOWNLOAD_COMMON_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BASKET_DETAILS_DLOAD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_BASKET_DETAILS_DLOAD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BASKET_MASTER_DLOAD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_BASKET_MASTER_DLOAD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BASKET_ORDER_BOOK_DLOAD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_BASKET_ORDER_BOOK_DLOAD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_JN_DLOAD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_DLOAD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EXERCISE_UPD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDERS_UPD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDERS_UPD_RESP_HDR:
                            // Both the ..._RESP_HDR and ..._HEADER_RESP forms of the OIB downloads
                            // are listed, so either form reaches the common download-header
                            // handler.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_HEADER_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_DLOAD_HEADER_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_JN_DLOAD_HEADER_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_VWAP_OIB_DLOAD_HEADER_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_ALLOCATION_UPD_RESPONSE_HDR:
                                // All these download header codes share one handler, which
                                // receives the code itself, so adding a new download header only
                                // needs another case label here.
                                if (TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received != null)
                                {
                                    // If nothing has subscribed, a download header is dropped
                                    // without a log entry. An unknown code, by contrast, reaches
                                    // the default log line.
                                    TC_INT_DOWNLOAD_COMMON_RESP_HDR_Received(penumMsgCode, pbytReceived);
                                }
                                break;

                            // Besides client, security, limit and basket update headers, this
                            // group includes several order update codes without a HDR suffix. All
                            // of them reach the common update handler, not a data event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_CLIENT_UPD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_CLIENT_UPD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_CLIENT_UPD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_CLIENT_UPD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_CLIENT_UPD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_SECURITY_UPD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SECURITY_UPD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LIMIT_UPD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_BASKET_UPD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BASKET_UPD_RESP_HDR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_UPDATE_ORDERS_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_OIWISE_UPDATE_ORDERS_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_BULKOI_UPDATE_ORDERS_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ST_EQU_ORDERS_UPD_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_UPDATE_ORDERS_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_OIWISE_UPDATE_ORDERS_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BULKOI_UPDATE_ORDERS_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ST_DRV_ORDERS_UPD_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_ORDERS_UPD_RESP_HDR:
                                // The update headers share one handler the same way and also
                                // receive the code. Header and data codes are routed separately,
                                // so a data code that is missing from its list lands in the
                                // default log.
                                if (TC_INT_UPDATE_COMMON_RESP_HDR_Received != null)
                                {
                                    // As with download headers, an update header is silently
                                    // dropped when the common update handler has no subscriber.
                                    TC_INT_UPDATE_COMMON_RESP_HDR_Received(penumMsgCode, pbytReceived);
                                }
                                break;

                            #endregion

                            #region DOWNLOADS

                            // Order update data goes to its own _Received event, while its DRV and
                            // EQU header codes are in the download-header group. A screen needs
                            // both subscriptions to see the header and then the rows.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDERS_UPD_RESP: OnDataReceived(TC_INT_DRV_ORDERS_UPD_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EXERCISE_UPD_RESP: OnDataReceived(TC_INT_EXERCISE_UPD_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDERS_UPD_RESP: OnDataReceived(TC_INT_EQU_ORDERS_UPD_RESP_Received, pbytReceived); break;
                            // Each of the three RALVEVEL OIB data replies has its own event,
                            // although all of their header codes share one handler.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP: OnDataReceived(TC_INT_RALVEVEL_VWAP_OIB_DLOAD_DATA_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP: OnDataReceived(TC_INT_RALVEVEL_OIB_DLOAD_DATA_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RALVEVEL_OIB_JN_DLOAD_DATA_RESP: OnDataReceived(TC_INT_RALVEVEL_OIB_JN_DLOAD_DATA_RESP_Received, pbytReceived); break;
                            // Basket order book, master and details data each have separate equity
                            // and derivative events, while their header codes all reach the common
                            // download-header handler.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_BASKET_ORDER_BOOK_DLOAD_RESP: OnDataReceived(TC_INT_BASKET_ORDER_BOOK_DLOAD_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BASKET_ORDER_BOOK_DLOAD_RESP: OnDataReceived(TC_INT_DRV_BASKET_ORDER_BOOK_DLOAD_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_BASKET_MASTER_DLOAD_RESP: OnDataReceived(TC_INT_EQU_BASKET_MASTER_DLOAD_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BASKET_MASTER_DLOAD_RESP: OnDataReceived(TC_INT_DRV_BASKET_MASTER_DLOAD_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_BASKET_DETAILS_DLOAD_RESP: OnDataReceived(TC_INT_EQU_BASKET_DETAILS_DLOAD_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BASKET_DETAILS_DLOAD_RESP: OnDataReceived(TC_INT_DRV_BASKET_DETAILS_DLOAD_RESP_Received, pbytReceived); break;

                            #endregion

                            //PORTFOLIO AND INDEX
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LTP_PORTFOLIO_RESP: OnDataReceived(TC_INT_LTP_PORTFOLIO_RESP, pbytReceived); break;
                            // Each portfolio and index code maps one-to-one to an event of the
                            // same name. There is no segment check, and neither queue is involved.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_INDEX_VAL_RESP: OnDataReceived(TC_INT_INDEX_VAL_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_PORTFOLIO_SECURITY_RESP: OnDataReceived(TC_INT_PORTFOLIO_SECURITY_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_INDEX_DATA_RESP: OnDataReceived(TC_INT_INDEX_DATA_RESP, pbytReceived); break;

                            //DEALER LIST
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER: OnDataReceived(TC_INT_ACTIVE_DEALER_LIST_RESP_HEADER, pbytReceived); break;
                            // The active and RE dealer lists each have header, data and error
                            // replies on separate events. Errors are never merged into the data
                            // events.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ACTIVE_DEALER_LIST_RESP: OnDataReceived(TC_INT_ACTIVE_DEALER_LIST_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RE_DEALER_LIST_RESP_HEADER: OnDataReceived(TC_INT_RE_DEALER_LIST_RESP_HEADER, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RE_DEALER_LIST_RESP: OnDataReceived(TC_INT_RE_DEALER_LIST_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ACTIVE_DEALER_LIST_ERROR_RESP: OnDataReceived(TC_INT_ACTIVE_DEALER_LIST_ERROR_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RE_DEALER_LIST_ERROR_RESP: OnDataReceived(TC_INT_RE_DEALER_LIST_ERROR_RESP, pbytReceived); break;

                            //QUERIES
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_QRY_NSM_RESP: OnDataReceived(TC_INT_EQU_QRY_NSM_RESP_Recieved, pbytReceived); break;
                            // Query replies map one-to-one to events. Nothing here checks whether
                            // a query is outstanding, so a reply that arrives unasked still raises
                            // its event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_QRY_DNSM_RESP: OnDataReceived(TC_INT_DRV_QRY_DNSM_RESP_Recieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_COMB_DTLS_RESP: OnDataReceived(TC_INT_DRV_SPREAD_COMB_DTLS_RESP_Recieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_BSM_QRY_RESP: OnDataReceived(TC_INT_EQU_BSM_QRY_RESP_Recieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP: OnDataReceived(TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP: OnDataReceived(TC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP_Recieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ENTITY_STRATEGY_DETAILS_RESP: OnDataReceived(TC_INT_ENTITY_STRATEGY_DETAILS_RESP_Recieved, pbytReceived); break;

                            #region ALGO
                            // Algo cancel rejections keep their own event, separate from the entry
                            // and modify rejections that are merged on the next lines.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_CAN_REJECT: OnDataReceived(TC_INT_ALGO_CAN_REJECT_Received, pbytReceived); break;
                            // Entry and modify rejections share one event, and the listener gets
                            // only the bytes, with no code to separate the two.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_REJECT:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_MOD_REJECT: OnDataReceived(TC_INT_ALGO_REJECT_Received, pbytReceived); break;
                            // Internal reject and internal cancel reject stay on distinct events,
                            // unlike the entry and modify rejections just above.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_INTERNAL_REJECT: OnDataReceived(TC_INT_ALGO_INTERNAL_REJECT_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_INTERNAL_CANCEL_REJECT: OnDataReceived(TC_INT_ALGO_INTERNAL_CANCEL_REJECT_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_ORDER_CAN_RSP: OnDataReceived(TC_INT_ALGO_ORDER_CAN_RSP_Received, pbytReceived); break;
                            // Single and MULTI OIB download data go to different events, while
                            // their header codes are in the common header group.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_DATA_RESP: OnDataReceived(TC_INT_ALGO_OIB_DLOAD_DATA_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI: OnDataReceived(TC_INT_ALGO_OIB_DLOAD_DATA_RESP_MULTI_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_FIRST_LEVEL_ACK: OnDataReceived(TC_INT_ALGO_FIRST_LEVEL_ACK_Received, pbytReceived); break;
                            // Three codes are raised under the entry event, so the algo entry
                            // listener also receives modification replies and must tell them apart
                            // from the bytes.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_ORDER_ENTRY_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_ORDER_MODIFY_RSP:
                            // The modification confirmation the algo handler reads (-8083).
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_ORDER_MOD_RSP: OnDataReceived(TC_INT_ALGO_ORDER_ENTRY_RSP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ALGO_ORDER_EXPIRY_RESP: OnDataReceived(TC_INT_ALGO_ORDER_EXPIRY_RESP_Received, pbytReceived); break;
                            #endregion ALGO

                            #region ORDER INSTRUCTION
                            // Allocate confirmation keeps its own event. The five other local OI
                            // confirmation codes that follow share one.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_ALLOCATE_CONF_RESP: OnDataReceived(TC_INT_LOCAL_OI_ALLOCATE_CONF_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CONF_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_ACCEPT_CONF_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REJECT_CONF_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_MOD_CONF_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_CAN_CONF_RESP: OnDataReceived(TC_INT_LOCAL_OI_CONF_RESP_Received, pbytReceived); break;
                            // The plain and OMS OI request codes both reach the same event, so
                            // that listener handles the two codes in one place.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_REQ:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OMS_OI_REQ: OnDataReceived(TC_INT_OI_REQ_Received, pbytReceived); break;
                            // Local and non-local D1 reassign confirmations are merged, as are the
                            // local and non-local accept and reject responses further on.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_D1_REASSGN_CONF_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_D1_REASSGN_CONF_RESP: OnDataReceived(TC_INT_LOCAL_OI_D1_REASSGN_CONF_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_RESP_ACCEPT:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_RESP_ACCEPT: OnDataReceived(TC_INT_OI_RESP_ACCEPT_Receieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DONE_FOR_DAY_RESP: OnDataReceived(TC_INT_OI_DONE_FOR_DAY_RESP_Received, pbytReceived); break;
                            // Modify and cancel requests raise separate events, and the plain OI
                            // request handled above has a third.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_MOD_REQ: OnDataReceived(TC_INT_OI_MOD_REQ_Recieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_CAN_REQ: OnDataReceived(TC_INT_OI_CAN_REQ_Recieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_BASKET_ORDER_REQ: OnDataReceived(TC_INT_BASKET_ORDER_REQ_Recieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_RESP_REJECT:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_RESP_REJECT: OnDataReceived(TC_INT_OI_RESP_REJECT_Recieved, pbytReceived); break;
                            // D1 and D2 reassign requests stay on separate events. Neither is
                            // merged with the reassign confirmations.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_D1_REASSGN_REQ: OnDataReceived(TC_INT_OI_D1_REASSGN_REQ, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_D2_REASSGN_REQ: OnDataReceived(TC_INT_OI_D2_REASSGN_REQ, pbytReceived); break;
                            // ST1 and ST2 delegate responses, the redelegate responses and the
                            // assign-to-ST responses each keep their own event, with no merging in
                            // this run.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_ST1_DELEGATE_RESP: OnDataReceived(TC_INT_LOCAL_OI_ST1_DELEGATE_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_ST2_DELEGATE_RESP: OnDataReceived(TC_INT_LOCAL_OI_ST2_DELEGATE_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REDELEGATE_ST2_CONF_RESP: OnDataReceived(TC_INT_LOCAL_OI_REDELEGATE_ST2_CONF_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_REDELEGATE_ST1_RESP: OnDataReceived(TC_INT_LOCAL_OI_REDELEGATE_ST1_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_ASSIGN_TO_ST_RESP: OnDataReceived(TC_INT_LOCAL_OI_ASSIGN_TO_ST_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_ASSIGN_TO_ST_CONF_RESP: OnDataReceived(TC_INT_LOCAL_OI_ASSIGN_TO_ST_CONF_RESP, pbytReceived); break;
                            // The OI error reply has its own event, distinct from the local OI
                            // error reply handled after the order response block.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_ERROR_RESP: OnDataReceived(TC_INT_OI_ERROR_RESP_Receieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_BULK_REASSGN_CMPLT_NOTIFY: OnDataReceived(TC_INT_BULK_REASSGN_CMPLT_RESP, pbytReceived); break;
                            #endregion ORDER INSTRUCTION

                            //MARKET WATCH
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_MKT_WATCH_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_MKT_WATCH_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_MKT_WATCH_RESP:
                                // The equity, derivative and CDX market watch codes share this one
                                // delegate. No segment check runs here, and the snapshot slot is
                                // not touched.
                                if (TC_INT_EQU_DRV_MKT_WATCH_RESP_Received != null)
                                {
                                    TC_INT_EQU_DRV_MKT_WATCH_RESP_Received(pbytReceived);
                                }
                                break;
                            // The NEW market watch format covers equity and derivative only. A CDX
                            // market watch reply can reach only the older delegate above.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_MKT_WATCH_RESP_NEW:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_MKT_WATCH_RESP_NEW:
                                if (TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW != null)
                                {
                                    TC_INT_EQU_DRV_MKT_WATCH_RESP_Received_NEW(pbytReceived);
                                }
                                break;
                            // Unlike the other market watch codes, the spread market watch reply
                            // goes through OnDataReceived instead of a direct delegate.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_MKT_WATCH_RESP: OnDataReceived(TC_INT_DRV_SPREAD_MKT_WATCH_RESP, pbytReceived); break;

                            //DMA
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_REQ: OnDataReceived(TC_INT_OI_DMA_REQ, pbytReceived); break;
                            // DMA cancel and modify requests each have their own event, as does
                            // the plain DMA request just above. Only the two reject codes below
                            // are merged.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_CAN_REQ: OnDataReceived(TC_INT_OI_DMA_CAN_REQ, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DMA_MOD_REQ: OnDataReceived(TC_INT_OI_DMA_MOD_REQ, pbytReceived); break;
                            // Reject and cancel-reject both use the reject event. The listener
                            // receives no code that separates the two.
                            case clsConstantsEnums.EnumInternalTranscode.DMA_REJECT_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.DMA_CAN_REJECT_RESP: OnDataReceived(DMA_REJECT_RESP, pbytReceived); break;

                            // The simul order validation reply is raised directly and queues
                            // nothing, unlike the order responses further down.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_SIMUL_ORDER_VALID_RESP: OnDataReceived(TC_INT_SIMUL_ORDER_VALID_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_SEC_INFO_RESP: OnDataReceived(TC_INT_EQU_SEC_INFO_RESP_Received, pbytReceived); break;
                            // This VWAP response event is unrelated to the VWAP release snapshot.
                            // This case leaves GB_VWAP_RELEASE_TCPQ_STATUS and its array
                            // untouched.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_VWAP_RESP: OnDataReceived(TC_INT_VWAP_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_ALLOCATION_RESP: OnDataReceived(TC_INT_TRADE_ALLOCATION_RESPONSE, pbytReceived); break;
                            // MLB net position header and data use separate events and are raised
                            // as each reply arrives.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MLB_NETPOS_RESP_HDR: OnDataReceived(TC_INT_MLB_NETPOS_RESP_HDR_Recieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MLB_NETPOS_RESP: OnDataReceived(TC_INT_MLB_NETPOS_RESP_Recieved, pbytReceived); break;

                            //MANDATE
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MANDATE_QRY_RESP: OnDataReceived(TC_INT_MANDATE_QRY_RESP_Received, pbytReceived); break;
                            // The utilised amount reply is raised under an event whose name drops
                            // the _RESP part of the code's name.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_UTIL_AMT_MANDATE_RESP: OnDataReceived(TC_INT_UTIL_AMT_MANDATE_Received, pbytReceived); break;

                            #region ORDER RESPONSE

                            // Every code listed from here down to the IOC cancels passes through
                            // both queues before any screen event. An exception from either
                            // enqueue call sends control to the catch and skips every event raise
                            // below for that reply.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_BLOCK_ORDER_ENTRY_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_ENTRY_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_MODIFY_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_CANCEL_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_ORDER_ENTRY_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_ORDER_MODIFY_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_ORDER_CANCEL_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_CONFIRMATION:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_MOD_CONFIRMATION:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_CANCEL_CONFIRMATION:
                            // The exchange's spread order confirmations, which DbUpdate books.
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CONFIRM_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_MODIFY_CONFIRM:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SPREADORD_CANCEL:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_MOD_REJECT:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_CXL_REJECT:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_ERROR:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_CANCEL_RESP_Recieved:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_MARKET_ORDER_PRICE_CONF_RESP_Recieved:
                            // A manual fill reply is queued like any order reply and then raised
                            // under its own name, with no segment split in its inner case.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MANUAL_FILL_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_OE_RESP_Recieved:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_OM_RESP_Recieved:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_OC_RESP_Recieved:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_SPD_OE_RESP_Recieved:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_SPD_OM_RESP_Recieved:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_SPD_OC_RESP_Recieved:
                            // The three margin-plus entry responses are queued like other order
                            // replies and then raised under separate events, one per product.
                            case clsConstantsEnums.EnumInternalTranscode.AT_MARGINPLUS_ORDER_ENTRY_RESP_RECEIVED:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP_RECIEVED:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP_RECIEVED:
                            // Five trade conversion codes are listed. The _Recieved code has its
                            // own inner case and the other four share one, yet all five raise the
                            // same event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_CONVERSION_RESP_Recieved:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_CONVERSION_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_TRADE_CONVERSION_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_TRADE_CONVERSION_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_TRADE_CONVERSION_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_PRODUCT_CONVERSION_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_SPEEDEX_ORDER_ENTRY_RESP_FwRsp:
                            // Like the three spread confirmations, the XSIP entry, modify and
                            // cancel responses, the BSM error, and the batch, trigger, bulk
                            // cancel, freeze and mod-reject-out codes have no inner case. They
                            // only feed the two queues.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_XSIP_ORDER_ENTRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_XSIP_ORDER_MODIFY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_XSIP_ORDER_CANCEL_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_BSM_ERROR_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_BATCH_ORDER_CANCEL:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_KILL_SWITCH_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_BATCH_SPREAD_CXL_OUT:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_TRIGGERED:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_SL_ORDER_TRIGGER:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_BULK_CANCEL_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_FREEZE_TO_CONTROL:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_MOD_REJECT_OUT:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_TRADE_CONFIRMATION:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_TRADE_CANCEL_CONFIRM:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_IOC_CANCEL_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_IOC_CANCEL_RESP_TR:
                                // Only replies outside segments 'M' and 'I' are queued for the
                                // database update, so those two segments never write order rows
                                // through DbUpdate. Every segment still gets a system message
                                // entry below.
                                switch (SegmentCheck)
                                {
                                    case 'M':
                                    case 'I':
                                        break;
                                    // Every other character takes the default and is queued,
                                    // including C and F and any unexpected value.
                                    default:
                                        // Only the code and the bytes are set on the new dbEntry.
                                        // No segment is recorded, so DbUpdate receives nothing
                                        // from this entry that separates segments.
                                        dbEntry dbentry = new dbEntry();
                                        dbentry.transcode = penumMsgCode;
                                        dbentry.pbyteReceived = pbytReceived;
                                        // The database entry is queued before the system message
                                        // entry is built, so for each reply DbUpdate is fed first.
                                        DbUpdate.EnqueDBUpdate(dbentry);
                                        break;
                                }
                                // This entry carries Segment, unlike the other system message
                                // entries in this method, so the system message consumer can tell
                                // 'M' and 'I' replies apart from regular ones.
                                SysMsgEntry SysentryOrder = new SysMsgEntry();
                                SysentryOrder.transcode = penumMsgCode;
                                SysentryOrder.pbyteReceived = pbytReceived;
                                SysentryOrder.Segment = SegmentCheck;
                                clsSystemMessages.EnqueSysMessages(SysentryOrder);

                                // The second switch runs after both queues have been fed. Codes in
                                // the outer case list with no inner case, such as the exchange
                                // trade confirmations, kill switch and IOC cancels, are only
                                // queued and raise no screen event.
                                switch (penumMsgCode)
                                {
                                    //EQUITY ORDER ENTRY
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY_RSP:
                                    // Block entry replies raise the same events as ordinary entry
                                    // replies, so the listeners cannot tell the two apart from the
                                    // event alone.
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_BLOCK_ORDER_ENTRY_RSP:
                                        // Equity entry and block entry replies for regular
                                        // segments reach the DMA, order book, bulk OI send and GTD
                                        // block listeners. Each listener has to ignore replies it
                                        // did not request.
                                        if (SegmentCheck.Equals('M')) OnDataReceived(OnInternalOrderConfReceived, pbytReceived);
                                        else if (SegmentCheck.Equals('I')) OnDataReceived(OnInternalOfferOrderConfReceived, pbytReceived);
                                        else
                                        {
                                            // The raises follow a fixed order. Example: with
                                            // SegmentCheck 'C', an equity entry reply queues a
                                            // dbEntry, then a system message with Segment 'C',
                                            // then raises DMA, order book, bulk OI send and GTD
                                            // block, in that order.
                                            OnDataReceived(TC_INT_DMA_RSP_Recieved, pbytReceived);
                                            OnDataReceived(TC_INT_EQU_ORDER_ENTRY_RSP_Recieved, pbytReceived);
                                            OnDataReceived(TC_INT_EQU_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved, pbytReceived);
                                            OnDataReceived(TC_INT_EQU_GTD_ORDER_ENTRY_BLOCK_RSP_Recieved, pbytReceived);
                                        }
                                        break;

                                    //EXCHANGE MODIFY/CANCEL CONFIRMATION
                                    case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_CONFIRMATION:
                                    case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_MOD_CONFIRMATION:
                                    case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_CANCEL_CONFIRMATION:
                                        // Cancel confirmations for regular segments raise the OC
                                        // confirmation event. Order and modify confirmations for
                                        // regular segments raise nothing here.
                                        if (SegmentCheck.Equals('M')) OnDataReceived(OnExchangeModCanConfReceived, pbytReceived);
                                        else if (SegmentCheck.Equals('I')) OnDataReceived(OnExchangeOfferModCanConfReceived, pbytReceived);
                                        else if (penumMsgCode == clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_CANCEL_CONFIRMATION) OnDataReceived(TC_INT_OC_CONFIRMATION_RESP_Recieved, pbytReceived);
                                        break;

                                    //EXCHANGE MODIFY/CANCEL REJECTION
                                    case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_MOD_REJECT:
                                    case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_CXL_REJECT:
                                    case clsConstantsEnums.EnumInternalTranscode.TC_EXCH_ORDER_ERROR:
                                        // Exchange rejections and errors raise an event only for
                                        // segments 'M' and 'I'. Regular segments rely on the
                                        // queued database update and system message.
                                        if (SegmentCheck.Equals('M')) OnDataReceived(OnExchangeModCanRejectionReceived, pbytReceived);
                                        else if (SegmentCheck.Equals('I')) OnDataReceived(OnExchangeOfferModCanRejectionReceived, pbytReceived);
                                        break;

                                    //EQUITY ORDER MODIFY
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_RSP:
                                        if (SegmentCheck.Equals('M')) OnDataReceived(OnInternalOrderConfReceived, pbytReceived);
                                        else if (SegmentCheck.Equals('I')) OnDataReceived(OnInternalOfferOrderConfReceived, pbytReceived);
                                        else
                                        {
                                            // Unlike entry, a regular-segment modify reply raises
                                            // the order book listener before DMA, and adds a net
                                            // position event in place of the bulk OI and GTD
                                            // events.
                                            OnDataReceived(TC_INT_EQU_ORDER_MODIFY_RSP_Recieved, pbytReceived);
                                            OnDataReceived(TC_INT_DMA_RSP_Recieved, pbytReceived);
                                            OnDataReceived(TC_INT_NETPOSITION_EQU_ORDER_MOD_RSP_Recieved, pbytReceived);
                                        }
                                        break;

                                    //EQUITY ORDER CANCEL
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL_RSP:
                                        // Segments 'M' and 'I' go to their own events, as for
                                        // entry and modify replies.
                                        if (SegmentCheck.Equals('M')) OnDataReceived(OnInternalOrderConfReceived, pbytReceived);
                                        else if (SegmentCheck.Equals('I')) OnDataReceived(OnInternalOfferOrderConfReceived, pbytReceived);
                                        else
                                        {
                                            // Cancel follows the modify order: order book listener
                                            // first, then DMA, then net position.
                                            OnDataReceived(TC_INT_EQU_ORDER_CANCEL_RSP_Recieved, pbytReceived);
                                            OnDataReceived(TC_INT_DMA_RSP_Recieved, pbytReceived);
                                            OnDataReceived(TC_INT_NETPOSITION_EQU_ORDER_CANCEL_RSP_Recieved, pbytReceived);
                                        }
                                        break;

                                    //DERIVATIVE ORDERS
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_ENTRY_RSP:
                                        OnDataReceived(TC_INT_DRV_ORDER_ENTRY_RSP_Recieved, pbytReceived);
                                        OnDataReceived(TC_INT_DMA_RSP_Recieved, pbytReceived);
                                        OnDataReceived(TC_INT_DRV_ORDER_ENTRY_RSP_BulkOI_OrderSend_Recieved, pbytReceived);
                                        break;
                                    // Derivative modify raises order book, DMA and net position in
                                    // the same order as equity modify, again without a segment
                                    // check.
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_MODIFY_RSP:
                                        OnDataReceived(TC_INT_DRV_ORDER_MODIFY_RSP_Recieved, pbytReceived);
                                        OnDataReceived(TC_INT_DMA_RSP_Recieved, pbytReceived);
                                        OnDataReceived(TC_INT_NETPOSITION_DRV_ORDER_MOD_RSP_Recieved, pbytReceived);
                                        break;
                                    // Derivative cancel raises DMA before the order book listener,
                                    // the opposite order to equity cancel, and ends with net
                                    // position.
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDER_CANCEL_RSP:
                                        OnDataReceived(TC_INT_DMA_RSP_Recieved, pbytReceived);
                                        OnDataReceived(TC_INT_DRV_ORDER_CANCEL_RSP_Recieved, pbytReceived);
                                        OnDataReceived(TC_INT_NETPOSITION_DRV_ORDER_CANCEL_RSP_Recieved, pbytReceived);
                                        break;

                                    //COMMODITY ORDERS
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_ORDER_ENTRY_RSP: OnDataReceived(TC_INT_CMD_ORDER_ENTRY_RSP_Recieved, pbytReceived); break;
                                    // Each commodity order reply raises a single event, with no
                                    // DMA or net position event alongside it.
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_ORDER_MODIFY_RSP: OnDataReceived(TC_INT_CMD_ORDER_MODIFY_RSP_Recieved, pbytReceived); break;
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_ORDER_CANCEL_RSP: OnDataReceived(TC_INT_CMD_ORDER_CANCEL_RSP_Recieved, pbytReceived); break;

                                    #region SPREAD ORDER

                                    // Each spread order code is raised under an event with the
                                    // same name as the code, with no segment check.
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved: OnDataReceived(TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved, pbytReceived); break;
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved: OnDataReceived(TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved, pbytReceived); break;
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_SPREAD_CANCEL_RESP_Recieved: OnDataReceived(TC_INT_DRV_SPREAD_CANCEL_RESP_Recieved, pbytReceived); break;

                                    #endregion SPREAD ORDER

                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_CONVERSION_RESP_Recieved: OnDataReceived(TC_INT_TRADE_CONVERSION_RESP_Recieved, pbytReceived); break;
                                    case clsConstantsEnums.EnumInternalTranscode.TC_EQU_NSE_MARKET_ORDER_PRICE_CONF_RESP_Recieved: OnDataReceived(TC_EQU_NSE_MARKET_ORDER_PRICE_CONF_RESP_Recieved, pbytReceived); break;
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_MANUAL_FILL_RESP: OnDataReceived(TC_INT_MANUAL_FILL_RESP, pbytReceived); break;

                                    // A currency entry success raises only its own event, without
                                    // the net position update that currency modify and cancel
                                    // trigger.
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_OE_RESP_Recieved: OnDataReceived(TC_INT_CURR_NSE_OE_RESP_Recieved, pbytReceived); break;
                                    // A currency modify success also updates net position and the
                                    // CDX modify listener. A cancel success updates net position
                                    // only.
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_OM_RESP_Recieved://order modification success
                                        OnDataReceived(TC_INT_CURR_NSE_OM_RESP_Recieved, pbytReceived);
                                        OnDataReceived(TC_INT_NETPOSITION_CDX_ORDER_MOD_RSP_Recieved, pbytReceived);
                                        // The CDX modify listener is called last, after the
                                        // currency modify and net position events have been
                                        // raised.
                                        OnDataReceived(TC_INT_CDX_ORDER_MODIFY_RSP_Recieved, pbytReceived);
                                        break;
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_OC_RESP_Recieved: //order cancellation success
                                        OnDataReceived(TC_INT_CURR_NSE_OC_RESP_Recieved, pbytReceived);
                                        OnDataReceived(TC_INT_NETPOSITION_CDX_ORDER_CANCEL_RSP_Recieved, pbytReceived);
                                        break;

                                    //SPREAD ORDER ENTRY
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_SPD_OE_RESP_Recieved:
                                        // Currency spread entry, modify and cancel each raise only
                                        // their own event, with no net position update.
                                        OnDataReceived(TC_INT_CURR_NSE_SPD_OE_RESP_Recieved, pbytReceived);
                                        break;
                                    //SPREAD ORDER MODIFY
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_SPD_OM_RESP_Recieved:
                                        OnDataReceived(TC_INT_CURR_NSE_SPD_OM_RESP_Recieved, pbytReceived);
                                        break;

                                    //SPREAD ORDER CANCEL
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CURR_NSE_SPD_OC_RESP_Recieved:
                                        OnDataReceived(TC_INT_CURR_NSE_SPD_OC_RESP_Recieved, pbytReceived);
                                        break;

                                    //MarginPlus Order entry
                                    case clsConstantsEnums.EnumInternalTranscode.AT_MARGINPLUS_ORDER_ENTRY_RESP_RECEIVED:
                                        // The equity, DRV and CDX margin-plus entries each map to
                                        // a separate event, so each product's screen subscribes to
                                        // its own.
                                        OnDataReceived(AT_MARGINPLUS_ORDER_ENTRY_RESP_Received, pbytReceived);
                                        break;

                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP_RECIEVED:
                                        OnDataReceived(TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP_Received, pbytReceived);
                                        break;
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP_RECIEVED:
                                        OnDataReceived(TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP_Received, pbytReceived);
                                        break;

                                    //TRADE CONVERSION
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_CONVERSION_RESP:
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_TRADE_CONVERSION_RESP:
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_TRADE_CONVERSION_RESP:
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_TRADE_CONVERSION_RESP: OnDataReceived(TC_INT_TRADE_CONVERSION_RESP_Recieved, pbytReceived); break;
                                    case clsConstantsEnums.EnumInternalTranscode.TC_INT_PRODUCT_CONVERSION_RESP: OnDataReceived(TC_INT_PRODUCT_CONVERSION_RESP_Recieved, pbytReceived); break;

                                    // A speedex forward reply raises the XSIP confirmation only
                                    // for segment 'M'. Other segments are only queued.
                                    case clsConstantsEnums.EnumInternalTranscode.TC_SPEEDEX_ORDER_ENTRY_RESP_FwRsp:
                                        if (SegmentCheck.Equals('M')) OnDataReceived(OnInternalOrderConfReceivedXSIP, pbytReceived);
                                        break;
                                }
                                // This break closes the outer order case after the inner switch,
                                // whether or not an inner case matched the code.
                                break;

                            #endregion ORDER RESPONSE

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_ERROR_RESP_Received: OnDataReceived(TC_INT_LOCAL_OI_ERROR_RESP_Received, pbytReceived); break;

                            #region XSIP
                            // Equity and derivative link order trade replies share one event, and
                            // the error reply has its own.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LINK_ORDER_TRADE_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_LINK_ORDER_TRADE_RESP: OnDataReceived(TC_INT_LINK_ORDER_TRADE_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LINK_ORDER_TRADE_ERR_RESP: OnDataReceived(TC_INT_LINK_ORDER_TRADE_ERR_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_AGGREGATION_TYPE_RESP: OnDataReceived(TC_INT_TRADE_AGGREGATION_TYPE_RESP_Received, pbytReceived); break;
                            // Two aggregation error codes merge into one event, kept apart from
                            // the aggregation type success event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_AGGREGATION_ERR_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRADE_AGGREGATION_TYPE_ERR_RESP: OnDataReceived(TC_INT_TRADE_AGGREGATION_ERR_RESP_Received, pbytReceived); break;
                            #endregion XSIP

                            #region BROADCAST
                            // The DK message data reply is raised here, while its header code is
                            // in the common download-header group.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DK_MESSAGE_RESP: OnDataReceived(TC_INT_DK_MESSAGE_RESP_Recieved, pbytReceived); break;

                            // The system message FTP reply is raised as an event here and is not
                            // put on the system message queue.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_SYS_MSG_FTP_RESP: OnDataReceived(TC_INT_SYS_MSG_FTP_RESP_Received, pbytReceived); break;
                            #endregion

                            #region REPORTS
                            // Report headers and rows are raised under separate events, in the
                            // order the server sends them. No state links the two here.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_ORDER_LOG_RESP_HDR: OnDataReceived(TC_INT_RPRT_ORDER_LOG_RESP_HDR_Recieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_ORDER_LOG_RESP:
                                OnDataReceived(TC_INT_RPRT_ORDER_LOG_RESP_Recieved, pbytReceived);
                                break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_FI_TRADE_DONE_RESP_HDR: OnDataReceived(TC_INT_RPRT_FI_TRADE_DONE_RESP_HDR_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_TRADES_DONE_RESP_HDR: OnDataReceived(TC_INT_RPRT_TRADES_DONE_RESP_HDR_Recieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_FI_TRADE_DONE_RESP:
                                OnDataReceived(TC_INT_RPRT_FI_TRADE_DONE_RESP_Received, pbytReceived);
                                break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_TRADES_DONE_RESP:
                                OnDataReceived(TC_INT_RPRT_TRADES_DONE_RESP_Recieved, pbytReceived);
                                break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_FI_ORDER_LOG_RESP_HDR: OnDataReceived(TC_INT_RPRT_FI_ORDER_LOG_RESP_HDR_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_FI_ORDER_LOG_RESP:
                                OnDataReceived(TC_INT_RPRT_FI_ORDER_LOG_RESP_Received, pbytReceived);
                                break;

                            // Confirmation-for-day reports have dealer and client variants, each
                            // with its own header and data events.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP_HDR: OnDataReceived(TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP_HDR_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP: OnDataReceived(TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP_Received, pbytReceived); break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP_HDR: OnDataReceived(TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP_HDR_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP: OnDataReceived(TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP_Received, pbytReceived); break;

                            // Freeze/unfreeze replies sit among the reports but raise a plain
                            // event named after their code.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_FREEZE_UNFREEZE_RESP: OnDataReceived(TC_INT_FREEZE_UNFREEZE_RESP, pbytReceived); break;

                            // The three operator FTP report replies are single codes, and each
                            // raises one event of its own.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_ORDER_LOG_OPERATOR_RESP_FTP: OnDataReceived(TC_INT_RPRT_ORDER_LOG_OPERATOR_RESP_FTP_Recieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_TRADES_DONE_OPERATOR_RESP_FTP: OnDataReceived(TC_INT_RPRT_TRADES_DONE_OPERATOR_RESP_FTP_Recieved, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_DAY_DEALER_NP_OPERATOR_RESP_FTP: OnDataReceived(TC_INT_RPRT_DAY_DEALER_NP_OPERATOR_RESP_FTP_Recieved, pbytReceived); break;

                            //Order Instruction
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_ORDER_INST_LOG_RESP_HDR: OnDataReceived(TC_INT_RPRT_ORDER_INST_LOG_RESP_HDR_Received, pbytReceived); break;

                            // The bank hold release code raises an event with HDR in its name,
                            // although the code itself has no HDR suffix.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_BANK_HOLD_REL_RESP:
                                OnDataReceived(TC_INT_RPRT_BANK_HOLD_REL_RESP_HDR_Received, pbytReceived); break;


                            //////////////////Remote Login////////////////////
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_REMOTE_ORDER_LOG_RESP_FTP_HDR: OnDataReceived(TC_INT_RPRT_REMOTE_ORDER_LOG_RESP_FTP_HDR_Received, pbytReceived); break;
                            // The remote order log, trades done and dealer net position FTP
                            // headers each map to their own _Received event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_REMOTE_TRADES_DONE_RESP_FTP_HDR: OnDataReceived(TC_INT_RPRT_REMOTE_TRADES_DONE_RESP_FTP_HDR_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_REMOTE_DEALER_NP_RESP_FTP_HDR: OnDataReceived(TC_INT_RPRT_REMOTE_DEALER_NP_RESP_FTP_HDR_Received, pbytReceived); break;

                            #endregion REPORTS

                            //OPEN INTEREST LIMIT RESPONSE FOR OFFLINE UPLOAD RESPONSE
                            case clsConstantsEnums.EnumInternalTranscode.INT_OPEN_INTEREST_LIMIT_RESP: OnDataReceived(INT_OPEN_INTEREST_LIMIT_RESP_Received, pbytReceived); break;

                            //GRAB OI SYMBOL RESPONCE
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OMS_GRAB_OI_DLOAD_RSP: OnDataReceived(TC_INT_OMS_GRAB_OI_DLOAD_RSP_Received, pbytReceived); break;

                            //DSMM
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_HEADER_DSMM_SEC_MVMT_RESP: OnDataReceived(TC_INT_DRV_HEADER_DSMM_SEC_MVMT_RESP_Received, pbytReceived); break;
                            // DRV DSMM header and data replies are raised as separate events.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_DATA_DSMM_SEC_MVMT_RESP: OnDataReceived(TC_INT_DRV_DATA_DSMM_SEC_MVMT_RESP_Received, pbytReceived); break;

                            //MWC
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_MWC_SEC_MVMT_RESP: OnDataReceived(TC_INT_DRV_MWC_SEC_MVMT_RESP_Received, pbytReceived); break;
                            // MWC movements for DRV and EQU map to separate events.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_MWC_SEC_MVMT_RESP: OnDataReceived(TC_INT_EQU_MWC_SEC_MVMT_RESP_Received, pbytReceived); break;

                            //ENTITY DETAILS
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_HEADER_ESMM_SEC_MVMT_RESP: OnDataReceived(TC_INT_EQU_HEADER_ESMM_SEC_MVMT_RESP_Received, pbytReceived); break;
                            // The equity entity pair has ESMM in the header code and DSMM in the
                            // data code. Each is raised under an event of the same name.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_DATA_DSMM_SEC_MVMT_RESP: OnDataReceived(TC_INT_EQU_DATA_DSMM_SEC_MVMT_RESP_Received, pbytReceived); break;

                            //BEST PRICE RESPONSE
                            case clsConstantsEnums.EnumInternalTranscode.INT_BEST_PRICE_RESP: OnDataReceived(INT_BEST_PRICE_RESP_Recieved, pbytReceived); break;

                            //SERIES CHANGE
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOCAL_OI_SERIES_CHANGE_RESP: OnDataReceived(TC_INT_LOCAL_OI_SERIES_CHANGE_RESP_Received, pbytReceived); break;

                            //LOSERS GAINERS
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_LOSSERS_GAINERS_RESP: OnDataReceived(TC_INT_LOSSERS_GAINERS_RESP_Received, pbytReceived); break;

                            //QUERY ERROR
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_QUERY_ERROR_CODE: OnDataReceived(TC_INT_QUERY_ERROR_CODE_Received, pbytReceived); break;

                            //OI DETAILS RESPONSE
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OI_DETAILS_RESP: OnDataReceived(TC_INT_OI_DETAILS_RESP_Received, pbytReceived); break;

                            //OWE LOGIN RESPONSE
                            case clsConstantsEnums.EnumInternalTranscode.TC_OWS_INT_VALIDATE_TOKEN_RESP: OnDataReceived(TC_OWS_INT_VALIDATE_TOKEN_RESP_Received, pbytReceived); break;

                            // If clsMain.gobjFrmMdi itself is null, reading its form property
                            // throws and the catch at the bottom logs it, so the login reply
                            // raises nothing.
                            case clsConstantsEnums.EnumInternalTranscode.TC_OWS_INT_LOGIN_RESP:
                                // The login reply is raised only while the client-auth success
                                // form exists. Otherwise it is dropped, although the break still
                                // runs.
                                if (clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess != null) OnDataReceived(TC_OWS_INT_LOGIN_RESP_Received, pbytReceived); break;

                            //OWS CLIENT BANK DETAILS
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_HDR: OnDataReceived(TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_HDR_Received, pbytReceived); break;
                            // Bank, DP and UPI client details each arrive as a header code and a
                            // data code, with one event per code.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_CLIENT_BANK_DETAILS_RESP: OnDataReceived(TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_Received, pbytReceived); break;

                            //OWS CLIENT DP DETAILS
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_CLIENT_DP_DETAILS_RESP_HDR: OnDataReceived(TC_INT_OWS_CLIENT_DP_DETAILS_RESP_HDR_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_CLIENT_DP_DETAILS_RESP: OnDataReceived(TC_INT_OWS_CLIENT_DP_DETAILS_RESP_Received, pbytReceived); break;

                            //UPI DETAILS
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_HDR: OnDataReceived(TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_HDR_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_CLIENT_UPI_DETAILS_RESP: OnDataReceived(TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_Received, pbytReceived); break;

                            //OWS AUTH
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_CLIENT_DETAILS_RESP: OnDataReceived(TC_INT_OWS_CLIENT_DETAILS_RESP_Received, pbytReceived); break;
                            // Client details and client logoff replies are raised under events
                            // named for their codes.
                            case clsConstantsEnums.EnumInternalTranscode.TC_OWS_INT_CLIENT_LOGOFF_RESP: OnDataReceived(TC_OWS_INT_CLIENT_LOGOFF_RESP_Received, pbytReceived); break;


                            // The holder-details reply reaches its own listener first and the UCC
                            // listener second.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MFD_HOLDER_DETAILS_RESP:
                                OnDataReceived(TC_INT_MFD_HOLDER_DETAILS_RESP_Received, pbytReceived);
                                // The holder-details reply is also passed to the UCC listener,
                                // because both screens parse the same payload.
                                OnDataReceived(TC_INT_UCC_RESP_Received, pbytReceived);
                                break;
                            //Consent Holding/New View Limits Response
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_New_View_Limits_Response: OnDataReceived(TC_INT_New_View_Limits_Response, pbytReceived); break;
                            //Pay Out Master Response
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_PayOut_Details_Resp: OnDataReceived(TC_INT_PayOut_Details_Resp, pbytReceived); break;
                            // Pay-out details and pay-out process replies stay on separate events.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_PayOut_Process_Resp: OnDataReceived(TC_INT_PayOut_Process_Resp, pbytReceived); break;

                            //Security Hold
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_Security_Hold_RESP_HDR: OnDataReceived(TC_INT_Security_Hold_RESP_HDR_Received, pbytReceived); break;
                            // Security, bank and DP hold replies each have their own event. In
                            // this group, only security hold has a separate header code.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_Security_Hold_RESP: OnDataReceived(TC_INT_Security_Hold_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_Bank_Hold_RESP: OnDataReceived(TC_INT_Bank_Hold_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DP_Hold_RESP: OnDataReceived(TC_INT_DP_Hold_RESP_Received, pbytReceived); break;

                            // FILE WISE UPLOAD RESPONSE
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_FILE_WISE_ORDERS_UPD_RESP: OnDataReceived(TC_INT_EQU_FILE_WISE_ORDERS_UPD_RESP_Received, pbytReceived); break;
                            // The file-wise order upload replies for EQU, DRV, CDX and CMD map
                            // one-to-one to their events, and none is queued for DbUpdate.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_FILE_WISE_ORDERS_UPD_RESP: OnDataReceived(TC_INT_DRV_FILE_WISE_ORDERS_UPD_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_FILE_WISE_ORDERS_UPD_RESP: OnDataReceived(TC_INT_CDX_FILE_WISE_ORDERS_UPD_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_FILE_WISE_ORDERS_UPD_RESP: OnDataReceived(TC_INT_CMD_FILE_WISE_ORDERS_UPD_RESP_Received, pbytReceived); break;

                            //DP HOLD DETAILS
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DP_HOLD_DETAILS_RESP: OnDataReceived(TC_INT_DP_HOLD_DETAILS_RESP_Received, pbytReceived); break;

                            // This combined bank and DP header raises its own event, distinct from
                            // the DP hold details event just above.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR: OnDataReceived(TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR_Received, pbytReceived); break;


                            //MTF
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MFD_ORDER_QRY_RESP:
                            // MFD order query replies and ASBA place replies are both raised under
                            // OnMFDQueryResponse.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_ASBA_PLACE_RESP:
                                OnDataReceived(OnMFDQueryResponse, pbytReceived);
                                break;

                            // Three codes share the activity book event, including the ASBA token
                            // reply.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MFD_ACTIVITY_BOOK_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_ASBA_TOKEN_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_ACT_BOOK_RESP:
                                OnDataReceived(OnMFActBookResponse, pbytReceived);
                                break;
                            // Folio query replies and ASBA token validation replies both reach the
                            // folio listener.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MFD_FOLIO_QUERY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_ASBA_TOKEN_VALIDATE_RESP:
                                OnDataReceived(OnMFDFolioRespReceived, pbytReceived);
                                break;
                            // Six codes reach one cancellation event: ASBA cancel and modify, and
                            // the SIP, SWP, XSIP and redeem cancellations.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_ASBA_CAN_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_ASBA_MOD_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SIP_CAN_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SWP_CAN_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_XSIP_CAN_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_REDEEM_CAN_RESP:
                                OnDataReceived(OnMFDOrderCancellationReceived, pbytReceived);
                                break;

                            // STP validation and STP cancellation raise different events, unlike
                            // the MF cancellations just above.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_STP_VALIDATE_RESP:
                                OnDataReceived(OnMFDStpRespReceived, pbytReceived);
                                break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_STP_CAN_RESP:
                                OnDataReceived(OnMFD_STPCancellationReceived, pbytReceived);
                                break;

                            //MF SIP
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MFD_SIP_REQUEST_BOOK_RESP:
                            // The MFD request book and MF SIP header replies share one query
                            // event, while the MFE variants below use another.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SIP_HDR_RESP:
                                OnDataReceived(OnSIPSWPQueryResponse, pbytReceived);
                                break;

                            // The MF SIP MFD request book and quick SIP header replies share the
                            // MFE query event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SIP_MFD_REQUEST_BOOK_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_QUICK_SIP_HDR_RESP:
                                OnDataReceived(OnSIPSWPQueryResponseMFE, pbytReceived);
                                break;

                            //MF SIP to char send
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MFD_SIP_VIEW_DETAILS_RESP:
                            // Both SIP view-details codes are raised under SIPSWPViewDetailsResp,
                            // an event without the On prefix used by its neighbours.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SIP_SEND_QUERY_RESP:
                                OnDataReceived(SIPSWPViewDetailsResp, pbytReceived);
                                break;

                            // The token generation reply goes to RaiseMFDTokenGenResp through
                            // OnDataReceived, like the other MF events.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MFD_TOKEN_GENERATION_RESP:
                                OnDataReceived(RaiseMFDTokenGenResp, pbytReceived);
                                break;

                            //Coll
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_VIEW_COLL_MRG_DTLS_RESP: OnDataReceived(TC_INT_VIEW_COLL_MRG_DTLS_RESP_Received, pbytReceived); break;
                            // The collateral margin, release quantity and withdraw replies have
                            // separate events, and the commodity versions below use their own COM
                            // events.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_VIEW_REL_QTY_DTLS_RESP: OnDataReceived(TC_INT_VIEW_REL_QTY_DTLS_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_COLL_WITHDRAW_RESP: OnDataReceived(TC_INT_COLL_WITHDRAW_RESP_Received, pbytReceived); break;

                            ///////Commodity Clients
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_COM_VIEW_COLL_MRG_DTLS_RESP: OnDataReceived(TC_INT_COM_VIEW_COLL_MRG_DTLS_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_COM_VIEW_REL_QTY_DTLS_RESP: OnDataReceived(TC_INT_COM_VIEW_REL_QTY_DTLS_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_COM_COLL_WITHDRAW_RESP: OnDataReceived(TC_INT_COM_COLL_WITHDRAW_RESP_Received, pbytReceived); break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MULT_OI_DOWNLOAD_HDR_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MULT_OI_DOWNLOAD_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MULT_OI_DOWNLOAD_ERR_RSP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_BULK_REASSGN_CMPLT_RESP:
                                // Multi-OI download replies and the bulk reassign completion reply
                                // go only to the system message queue, and no screen event is
                                // raised directly. The notify variant is routed to a screen event
                                // instead.
                                SysMsgEntry SysmsglocalMulti = new SysMsgEntry();
                                SysmsglocalMulti.transcode = penumMsgCode;
                                SysmsglocalMulti.pbyteReceived = pbytReceived;
                                clsSystemMessages.EnqueSysMessages(SysmsglocalMulti);
                                break;

                            //RMS
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RMS_OD_VIEW_RESP: OnDataReceived(TC_INT_RMS_OD_VIEW_RESP_Received, pbytReceived); break;
                            // RMS OD view and update replies use separate events.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RMS_OD_UPDATE_RESP: OnDataReceived(TC_INT_RMS_OD_UPDATE_RESP_Received, pbytReceived); break;

                            //F&O ORDER DETAILS UPLOAD RESPONSE
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_ORDERS_RESP: OnDataReceived(TC_INT_EQU_ORDERS_RESP_Received, pbytReceived); break;

                            //OFFLINE ORDERS
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP: OnDataReceived(TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received, pbytReceived); break;
                            // Offline order replies for EQU, DRV and CDX raise their own events
                            // and are not queued for DbUpdate, unlike the online order responses.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP: OnDataReceived(TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP: OnDataReceived(TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received, pbytReceived); break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_OFFLINE_ORDER_ENTRY_RSP: OnDataReceived(TC_INT_DRV_OFFLINE_ORDER_ENTRY_RSP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_OFFLINE_ORDER_MODIFY_RSP: OnDataReceived(TC_INT_DRV_OFFLINE_ORDER_MODIFY_RSP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP: OnDataReceived(TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received, pbytReceived); break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_OFFLINE_ORDER_ENTRY_RSP: OnDataReceived(TC_INT_CDX_OFFLINE_ORDER_ENTRY_RSP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_OFFLINE_ORDER_MODIFY_RSP: OnDataReceived(TC_INT_CDX_OFFLINE_ORDER_MODIFY_RSP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP: OnDataReceived(TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received, pbytReceived); break;

                            // The DRV and CDX orders replies pair with the EQU orders reply above,
                            // each on its own event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_ORDERS_RESP: OnDataReceived(TC_INT_DRV_ORDERS_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_ORDERS_RESP: OnDataReceived(TC_INT_CDX_ORDERS_RESP_Received, pbytReceived); break;
                            // The order screens wait for this reply to their client validation request.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CLIENT_VALIDATION_RESP: clsBALCommon.gobjclsVariable.gbClientValidateResReceived = true; break;

                            // Offline MF XSIP entry and cancel replies have separate events. No
                            // modify code is routed here.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_MF_XSIP_OE_RESP: OnDataReceived(TC_INT_OFF_MF_XSIP_OE_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_MF_XSIP_OC_RESP: OnDataReceived(TC_INT_OFF_MF_XSIP_OC_RESP_Received, pbytReceived); break;

                            // Offline 2L entry, modify and cancel replies map one-to-one to
                            // events. None is queued as a system message, unlike the online DRV 2L
                            // error.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_DRV_ORDER2L_ENTRY_RSP: OnDataReceived(TC_INT_OFF_DRV_ORDER2L_ENTRY_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_DRV_ORDER2L_MOD_RSP: OnDataReceived(TC_INT_OFF_DRV_ORDER2L_MOD_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_DRV_ORDER2L_CAN_RSP: OnDataReceived(TC_INT_OFF_DRV_ORDER2L_CAN_RESP_Received, pbytReceived); break;

                            // Offline currency spread replies each keep an event separate from the
                            // online spread replies handled inside the order block.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_CURR_NSE_SPD_OE_RESP: OnDataReceived(TC_INT_OFF_CURR_NSE_SPD_OE_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_CURR_NSE_SPD_OM_RESP: OnDataReceived(TC_INT_OFF_CURR_NSE_SPD_OM_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_CURR_NSE_SPD_OC_RESP: OnDataReceived(TC_INT_OFF_CURR_NSE_SPD_OC_RESP_Received, pbytReceived); break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_STOCK_DETAIL_RESP: OnDataReceived(TC_INT_STOCK_DETAIL_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_TICK_GRAPH_RESP: OnDataReceived(TC_INT_TICK_GRAPH_RESP_Received, pbytReceived); break;


                            #region EQUITY SIP
                            // View details has its own event, while the create and modify codes
                            // below share one.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_VIEW_DTLS_EQU_BASKET_SIP_RESP: OnDataReceived(TC_INT_VIEW_DTLS_EQU_BASKET_SIP_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CREATE_MODIFY_EQU_BASKET_SIP_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MODIFY_EQU_BASKET_SIP_RESP: OnDataReceived(TC_INT_CREATE_MODIFY_EQU_BASKET_SIP_RESP_Received, pbytReceived); break;
                            // Six codes covering cancel, change, pause and restart all reach the
                            // cancel-change-pause event, so that listener has to tell them apart
                            // from the bytes alone.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CANCEL_CHANGE_SIP_PAUSE_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CHANGE_SIP_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CANCEL_EQU_BASKET_SIP_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CHANGE_SIP_PAUSE_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CHANGE_SIP_RESTART_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_PAUSE_SIP_RESP: OnDataReceived(TC_INT_CANCEL_CHANGE_SIP_PAUSE_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_VIEW_BASKET_SIP_HDR_RESP: OnDataReceived(TC_INT_VIEW_BASKET_SIP_HDR_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_VIEW_EQU_BASKET_SIP_RESP: OnDataReceived(TC_INT_VIEW_EQU_BASKET_SIP_RESP_Receieved, pbytReceived); break;

                            //QUICKSIP
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CREATE_MODIFY_EQU_QUICK_SIP_RESP:
                            // Quick SIP mirrors the basket SIP routing, with create and modify
                            // merged into one event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MODIFY_EQU_QUICK_SIP_RESP: OnDataReceived(TC_INT_CREATE_MODIFY_EQU_QUICK_SIP_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_VIEW_QUICK_SIP_HDR_RESP: OnDataReceived(TC_INT_VIEW_QUICK_SIP_HDR_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_VIEW_QUICK_SIP_RESP: OnDataReceived(TC_INT_VIEW_QUICK_SIP_RESP_Receieved, pbytReceived); break;
                            // The six quick SIP cancel, change, pause and restart codes merge in
                            // the same way as the basket SIP ones.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CANCEL_CHANGE_QUICK_SIP_PAUSE_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CHANGE_QUICK_SIP_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CANCEL_EQU_QUICK_SIP_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CHANGE_QUICK_SIP_PAUSE_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CHANGE_QUICK_SIP_RESTART_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_PAUSE_QUICK_SIP_RESP: OnDataReceived(TC_INT_CANCEL_CHANGE_QUICK_SIP_PAUSE_RESP_Received, pbytReceived); break;
                            #endregion

                            //Margin Kyms Response
                            case clsConstantsEnums.EnumInternalTranscode.AT_MARGINPLUS_KYM_RESP_RECEIVED:
                                // The KYM reply raises an event separate from the margin-plus
                                // entry responses in the order block.
                                OnDataReceived(AT_MARGINPLUS_KYM_RESP_Received, pbytReceived);
                                break;

                            //Cash Projection (CDX)
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CASH_PROJECTION_RESP: OnDataReceived(TC_INT_CASH_PROJECTION_RESP_Received, pbytReceived); break;
                            // Cash projection summary and detail use separate events, and the
                            // share projection pair below follows the same split.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CASH_PROJECTION_DETAIL_RESP: OnDataReceived(TC_INT_CASH_PROJECTION_DETAIL_RESP_Received, pbytReceived); break;

                            //Share Projection
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_SHARE_PROJECTION_RESP: OnDataReceived(TC_INT_SHARE_PROJECTION_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_SHARE_PROJECTION_DETAIL_RESP: OnDataReceived(TC_INT_SHARE_PROJECTION_DETAIL_RESP_Received, pbytReceived); break;

                            //MTM/CDPL/CLEARING PROJECTION
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_MARGIN_RESP: OnDataReceived(TC_INT_ORDER_MARGIN_RESP_Received, pbytReceived); break;
                            // Order margin and 2L order margin replies stay on separate events.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ORDER_2L_MARGIN_RESP: OnDataReceived(TC_INT_ORDER_2L_MARGIN_RESP_Received, pbytReceived); break;

                            //Open Position
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OPEN_POSITION_DATA_RESP: OnDataReceived(TC_INT_OPEN_POSITION_DATA_RESP, pbytReceived); break;
                            // Four open position codes map to four events, and only the last of
                            // these uses a _Recieved name.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CUMM_OPEN_POSITION_DATA_RESP: OnDataReceived(TC_INT_CUMM_OPEN_POSITION_DATA_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_COVER_OPEN_POSITION_DATA_RESP: OnDataReceived(TC_INT_COVER_OPEN_POSITION_DATA_RESP, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OPEN_POSITION_CUMM_DATA_RESP: OnDataReceived(TC_INT_OPEN_POSITION_CUMM_DATA_RESP_Recieved, pbytReceived); break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EMARGIN_DELIVERY_CONVERT_RESP: OnDataReceived(TC_INT_EMARGIN_DELIVERY_CONVERT_RESP, pbytReceived); break;

                            //Market Snap
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MKT_SNAP_RESP_NEW:
                                // The new snapshot code is raised under the old event, so
                                // subscribers cannot tell the two formats apart by event alone.
                                OnDataReceived(TC_INT_MKT_SNAP_RESP, pbytReceived);
                                break;

                            // The old snapshot code raises the same event as the new one handled
                            // just above.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MKT_SNAP_RESP:
                                OnDataReceived(TC_INT_MKT_SNAP_RESP, pbytReceived); break;

                            //OPEN INTEREST
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_OPEN_INTEREST_RESP: OnDataReceived(TC_INT_DRV_OPEN_INTEREST_RESP_Received, pbytReceived); break;

                            //TRADE MODIFY
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EQU_TRD_MOD_RESP: OnDataReceived(TC_INT_EQU_TRD_MOD_RESP_Received, pbytReceived); break;
                            // DRV trade modify has its own event, while CDX and CMD trade modify
                            // replies merge into the CDX event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_TRD_MOD_RESP: OnDataReceived(TC_INT_DRV_TRD_MOD_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_TRD_MOD_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CMD_TRD_MOD_RESP: OnDataReceived(TC_INT_CDX_TRD_MOD_RESP_Received, pbytReceived); break;

                            //Mod/Cancel
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_TRADE_MODIFY_RSP: OnDataReceived(TC_INT_CDX_TRADE_MODIFY_RSP_Received, pbytReceived); break;

                            //D2C1 - QUERY
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_D2C1_ORD_TRD_RESP_HDR:
                            // Equity and DRV D2C1 order-trade headers share one event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_D2C1_ORD_TRD_RESP_HDR: OnDataReceived(TC_INT_D2C1_ORD_TRD_RESP_HDR_Received, pbytReceived); break;
                            // Eight modify-cancel query codes, both D2C1 and plain across
                            // segments, reach one event named for the equity code.
                            case clsConstantsEnums.EnumInternalTranscode.TC_EQTY_MOD_CAN_CLI_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_DRV_MOD_CAN_CLI_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_CDX_MOD_CAN_CLI_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_CMD_MOD_CAN_CLI_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_MF_MOD_CAN_CLI_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EQTY_D2C1_MOD_CAN_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_DRV_D2C1_MOD_CAN_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_CDX_D2C1_MOD_CAN_QRY_RESP: OnDataReceived(TC_EQTY_MOD_CAN_CLI_QRY_RESP_Received, pbytReceived); break;
                            // Six trades-done query codes merge in the same way into the equity
                            // D2C1 event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_EQTY_D2C1_TRADESDONE_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_DRV_D2C1_TRADESDONE_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_CDX_D2C1_TRADESDONE_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_CMD_D2C1_TRADESDONE_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EQTY_TRADESDONE_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_DRV_TRADESDONE_QRY_RESP: OnDataReceived(TC_EQTY_D2C1_TRADESDONE_QRY_RESP_Received, pbytReceived); break;
                            // Eight activity log query codes merge into the equity activity log
                            // event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_EQTY_ACTLOG_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_DRV_ACTLOG_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_CDX_ACTLOG_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_CMD_ACTLOG_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_MF_ACTLOG_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EQTY_D2C1_ACTLOG_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_DRV_D2C1_ACTLOG_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_CDX_D2C1_ACTLOG_QRY_RESP: OnDataReceived(TC_EQTY_ACTLOG_QRY_RESP_Received, pbytReceived); break;
                            // Five net position query codes merge into the DRV D2C1 event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_DRV_D2C1_NETPOS_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_EQTY_D2C1_NETPOS_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_CDX_D2C1_NETPOS_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_CMD_D2C1_NETPOS_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_DRV_NETPOS_QRY_RESP: OnDataReceived(TC_DRV_D2C1_NETPOS_QRY_RESP_Received, pbytReceived); break;

                            //Market Watch#2 - MBO update response
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_STREAMER_BULK_MKT_WATCH_UPD_RESP:
                                // Bulk streamer watch updates use their own delegates and skip
                                // OnDataReceived and the VWAP snapshot.
                                if (TC_INT_STREAMER_BULK_MKT_WATCH_UPD_RESP_Received != null)
                                {
                                    TC_INT_STREAMER_BULK_MKT_WATCH_UPD_RESP_Received(pbytReceived);
                                }
                                break;
                            // The spread bulk update has its own delegate, separate from the
                            // non-spread one above.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_STREAMER_SPREAD_BULK_MKT_WATCH_UPD_RESP:
                                if (TC_INT_STREAMER_SPREAD_BULK_MKT_WATCH_UPD_RESP_Received != null)
                                {
                                    TC_INT_STREAMER_SPREAD_BULK_MKT_WATCH_UPD_RESP_Received(pbytReceived);
                                }
                                break;

                            //Entity
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ENTITY_LIMIT_DETAILS_RESP: OnDataReceived(TC_INT_ENTITY_LIMIT_DETAILS_RESP_Recieved, pbytReceived); break;
                            // Entity limit details and their error reply raise separate events.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ENTITY_LIMIT_DETAILS_ERR_RESP: OnDataReceived(TC_INT_ENTITY_LIMIT_DETAILS_ERR_RESP_Recieved, pbytReceived); break;

                            // The order status, day client net position and day dealer net
                            // position report headers each have their own event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_ORDER_STATUS_RESP_HDR: OnDataReceived(TC_INT_RPRT_ORDER_STATUS_RESP_HDR_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_DAY_CLIENT_NP_RESP_HDR: OnDataReceived(TC_INT_RPRT_DAY_CLIENT_NP_RESP_HDR_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_DAY_DEALER_NP_RESP_HDR: OnDataReceived(TC_INT_RPRT_DAY_DEALER_NP_RESP_HDR_Received, pbytReceived); break;

                            //Margin
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MARGIN_RESP: OnDataReceived(TC_INT_MARGIN_RESP_Recieved, pbytReceived); break;

                            // Speedex DOB validation, CDX client limit view and proxy detail
                            // validation replies map one-to-one to events.
                            case clsConstantsEnums.EnumInternalTranscode.TC_SPEEDEX_DOB_VAL_RESP: OnDataReceived(TC_SPEEDEX_DOB_VAL_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_VIEW_CLIENT_LIMIT_CDX_RESP: OnDataReceived(TC_INT_VIEW_CLIENT_LIMIT_CDX_RESP_Received, pbytReceived); break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_PROXY_DETAILS_VAL_RESP: OnDataReceived(TC_PROXY_DETAILS_VAL_RESP_Received, pbytReceived); break;

                            //KEEPALIVE RESPONSE
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_KEEPALIVE_RESP: OnDataReceived(TC_INT_KEEPALIVE_RESP, pbytReceived); break;

                            //DRV CUMMULATIVE POSITION
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_CUMM_POSITION_RESP: OnDataReceived(TC_INT_DRV_CUMM_POSITION_RESP, pbytReceived); break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_INTRADAY_MARGIN_RESP: OnDataReceived(TC_INT_DRV_INTRADAY_MARGIN_RESP, pbytReceived); break;

                            //SWITCH
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_EXCHSWITCH_RESP: OnDataReceived(TC_INT_PREF_EXCH_RESP_Recieved, pbytReceived); break;
                            //CTCL HDR
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_NRI_DEMAT_RESP_HDR: OnDataReceived(TC_INT_RPRT_NRI_DEMAT_RESP_HDR_Received, pbytReceived); break;

                            //CTCL data
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_NRI_MAX_HOLD_RESP:
                                // The NRI max hold reply's event drops RESP from the name. Its
                                // header uses the NRI demat report header event above.
                                OnDataReceived(TC_INT_NRI_MAX_HOLD_Received, pbytReceived);
                                break;

                            //Target Order
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_GTD_ORDER_RESP: OnDataReceived(TC_INT_GTD_ORDER_RESP_Received, pbytReceived); break;

                            //MF SIP
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SIP_START_DATE: OnDataReceived(TC_INT_MF_SIP_START_DATE_Received, pbytReceived); break;

                            //Screen Up logon
                            case clsConstantsEnums.EnumInternalTranscode.ADDITIONAL_DATA_LOGON_RSP:
                                // The additional-data logon reply goes to a direct delegate. It
                                // does not pass through LogonResponse or the port switch used for
                                // the other logon codes.
                                if (TC_INT_ADDITONAL_DATA_LOGON_RSP != null)
                                {
                                    TC_INT_ADDITONAL_DATA_LOGON_RSP(pbytReceived);
                                }
                                break;

                            //BuyBack
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_BUYBACK_ORDER_RESP: OnDataReceived(TC_INT_BUYBACK_ORDER_RESP_RespReceived, pbytReceived); break;

                            // Buyback order and buyback trail replies raise separate events.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_BUYBACK_ORDER_TRAIL_RESP: OnDataReceived(TC_INT_BUYBACK_ORDER_TRAIL_RESP_RespReceived, pbytReceived); break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OTB_Security_Hold_RESP: OnDataReceived(TC_INT_OTB_Security_Hold_RESP_Received, pbytReceived); break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_TRAILING_ORDER_DTLS_RESP: OnDataReceived(TC_INT_TRAILING_ORDER_DTLS_RESP, pbytReceived); break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MARGIN_UTILIZATION_RESP: OnDataReceived(TC_INT_MARGIN_UTILIZATION_RESP_Received, pbytReceived); break;


                            //MFE Switch
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SWITCH_OE_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_MF_SWITCH_OE_RESP:
                            // Codes named like events, such as OnMFESwitch... and OnMFDSwitch...,
                            // are members of the transcode enum too, and they are routed here
                            // alongside the TC_ codes.
                            case clsConstantsEnums.EnumInternalTranscode.OnMFESwitchOrderEntryReceived:
                            case clsConstantsEnums.EnumInternalTranscode.OnMFDSwitchOrderEntryReceived:
                                // The MFD switch codes are merged into the MFE events, so one set
                                // of listeners handles both.
                                OnDataReceived(OnMFESwitchOrderEntryReceived, pbytReceived);
                                break;

                            // Switch entry rejections have only the TC and OnMFE codes here. No
                            // MFD or offline rejection code is listed.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SWITCH_OE_REJ:
                            case clsConstantsEnums.EnumInternalTranscode.OnMFESwitchOrderEntryRejected:
                                OnDataReceived(OnMFESwitchOrderEntryRejected, pbytReceived);
                                break;

                            // Online and offline STP entry responses share one event, and STP
                            // rejections and cancellations follow with events of their own.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_STP_OE_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_MF_STP_OE_RESP:
                                OnDataReceived(OnMFESTPOrderEntryReceived, pbytReceived);
                                break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_STP_OE_REJ:
                                OnDataReceived(OnMFESTPOrderEntryRejected, pbytReceived);
                                break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_STP_OC_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_MF_STP_OC_RESP:
                                OnDataReceived(OnMFESTPOrderCancellationReceived, pbytReceived);
                                break;

                            // Four switch cancellation codes reach one event: online, offline, MFE
                            // and MFD.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SWITCH_OC_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OFF_MF_SWITCH_OC_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.OnMFESwitchOrderCancellationReceived:
                            case clsConstantsEnums.EnumInternalTranscode.OnMFDSwitchOrderCancellationReceived:
                                OnDataReceived(OnMFESwitchOrderCancellationReceived, pbytReceived);
                                break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SWITCH_OC_REJ:
                            case clsConstantsEnums.EnumInternalTranscode.OnMFESwitchOrderCancellationRejected:
                                OnDataReceived(OnMFESwitchOrderCancellationRejected, pbytReceived);
                                break;

                            // A folio reply is raised to the switch folio listener and then to the
                            // STP folio listener.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MFE_FOLIO_QUERY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.OnMFESwitchHolderResponseDetails:
                                OnDataReceived(OnMFESwitchFolioRespReceived, pbytReceived);
                                OnDataReceived(OnMFESTPFolioRespReceived, pbytReceived);
                                break;

                            // Order query replies likewise go to the switch listener first and the
                            // STP listener second.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_SWITCH_EXCH_ORDER_QRY_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.OnMFESwitchOrderQryReceived:
                                OnDataReceived(OnMFESwitchOrderQryReceived, pbytReceived);
                                OnDataReceived(OnMFESTPOrderQueryReceived, pbytReceived);
                                break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MFE_SWITCH_ACTIVITY_BOOK_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.OnMFESwitchActivityReceived:
                                OnDataReceived(OnMFESwitchActivityReceived, pbytReceived);
                                break;

                            // Equity, DRV and CDX cover convert replies merge into one event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_COVER_CONVERT_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_DRV_COVER_CONVERT_RESP:
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CDX_COVER_CONVERT_RESP: OnDataReceived(TC_INT_COVER_CONVERT_RESP, pbytReceived); break;

                            // The four client order basket replies (details, population, basket
                            // and shortfall) each keep a separate event.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CLIENT_ORDER_BASKET_DETAILS_RESP:
                                OnDataReceived(TC_INT_CLIENT_ORDER_BASKET_DETAILS_RESP_Received, pbytReceived);
                                break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP:
                                OnDataReceived(TC_INT_CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP_Received, pbytReceived);
                                break;

                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CLIENT_ORDER_BASKET_RESP:
                                OnDataReceived(TC_INT_CLIENT_ORDER_BASKET_RESP_Received, pbytReceived);
                                break;
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CLIENT_ORDER_BASKET_SHORTFALL_RESP:
                                OnDataReceived(TC_INT_CLIENT_ORDER_BASKET_SHORTFALL_RESP_Received, pbytReceived);
                                break;


                            //Dormant Client
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_VIEW_DORMANT_CLIENTS_RESP: OnDataReceived(TC_INT_VIEW_DORMANT_CLIENTS_RESP_Received, pbytReceived); break;
                            // Dormant client view and archive replies raise separate events.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_ARCHIVE_DORMANT_CLIENT_RESP: OnDataReceived(TC_INT_ARCHIVE_DORMANT_CLIENT_RESP_Received, pbytReceived); break;

                            //PLEDGE-UNPLEDGE REPORT
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_RPRT_CLIENT_PLEDGE_RESP_FTP: OnDataReceived(TC_INT_RPRT_CLIENT_PLEDGE_RESP_FTP_Received, pbytReceived); break;

                            //MF PENDING ORDERS
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_MF_PENDING_ORDERS_RESEND_RESP: OnDataReceived(TC_INT_MF_PENDING_ORDERS_RESEND_RESP_RECIEVED, pbytReceived); break;

                            //OWS Brokerage Detialls
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_BROKERAGE_DETAILS_RESP_HDR: OnDataReceived(TC_INT_OWS_BROKERAGE_DETAILS_RESP_HDR_RECEIVED, pbytReceived); break;
                            // The OWS brokerage details header and data raise separate events.
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_BROKERAGE_DETAILS_RESP: OnDataReceived(TC_INT_OWS_BROKERAGE_DETAILS_RESP_RECEIVED, pbytReceived); break;

                            //InstaLogin Certificate Expiry
                            case clsConstantsEnums.EnumInternalTranscode.TC_INT_CERT_EXP_RESP: OnDataReceived(TC_INT_CERT_EXP_RESP_Received, pbytReceived); break;
                            #endregion NEWRESPONSE
                            // An unmatched code is only logged and no handler runs. A new code
                            // therefore needs a case here before any screen can see it.
                            default: clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.KEY, "clsSocketLayer", " -> MatrixORSResponse:  Xcode Received in default case: " + penumMsgCode.ToString() + " "); break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions are logged at low criticality and swallowed. A subscriber
                        // that fails partway through a fan-out leaves the listeners after it
                        // uncalled for that reply.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.KEY, "clsSocketLayer:MatrixOrsRespone", string.Empty, ex,
                            string.Empty, clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Black, "To be decided");
                    }
                }
    }
    #endregion Class ClsSocketLayer
}
