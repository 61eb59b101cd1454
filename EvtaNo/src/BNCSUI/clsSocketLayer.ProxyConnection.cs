using System;
using System.Diagnostics;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// This Class is created to take care of SocketLayer for TWS
    /// All the GUI level functions taken care of here are:-
    /// 	1) Form all the requests
    ///     2) Handle all the responses in proper way.
    /// </summary>
    public partial class clsSocketLayer
    {
        /// <summary>
        /// This function will check whether the data is encrypted or not
        /// And Accordingly it will return the byte array
        /// </summary>
        /// <param name="pData"></param>
        public void SendData(byte[] pData)
        {
            try
            {
                // The socket is created only by MatrixOrsProxyConnect, so a send before any
                // connect attempt lands here and is treated the same as a lost link.
                if (mobjMartixSock != null)
                {
                    // Only a connected socket is written to. In any other state the bytes are
                    // dropped, not queued, and the caller gets no return value or exception saying
                    // the send did not happen.
                    if (mobjMartixSock.State == WinsockStates.Connected)
                    {
                        //SendByte
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.DIRECT)
                        {
                            // In DIRECT broadcast mode every outgoing packet is passed through
                            // AES_Encrypt with the flag true. Any other mode sends the bytes
                            // unchanged, so both ends must agree on the mode or the server
                            // receives data it cannot read.
                            mobjMartixSock.Send(clsBALCommon.gobjclsFunction.AES_Encrypt(pData, true));
                        }
                        else
                        {
                            // Raw send path used by every mode other than DIRECT.
                            mobjMartixSock.Send(pData);
                        }
                    }
                    else
                    {
                        //To set the connection status label to "Re-Connecting"
                        clsVariables.isConnectionLost = true;
                        // The flag is set before the message box is shown. The box blocks this
                        // thread until the trader closes it, and only after that does
                        // SetConnectionStatus refresh the status label.
                        clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("INTERACTIVE_UNAVAILABLE") + System.Environment.NewLine + System.Environment.NewLine + clsBALCommon.gobjclsVariable.TWSResMgr.GetString("PROBLEM_PERSISTS"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Refreshes the status label from isConnectionLost, so it must come after
                        // the flag is set.
                        clsMain.gobjFrmMdi.SetConnectionStatus();
                    }
                }
                else
                {
                    //To set the connection status label to "Re-Connecting"
                    clsVariables.isConnectionLost = true;
                    // Same warning and flag as the disconnected branch, so a missing socket and a
                    // socket that is not connected look alike to the trader.
                    clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("INTERACTIVE_UNAVAILABLE") + System.Environment.NewLine + System.Environment.NewLine + clsBALCommon.gobjclsVariable.TWSResMgr.GetString("PROBLEM_PERSISTS"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Status refresh must follow the flag update above.
                    clsMain.gobjFrmMdi.SetConnectionStatus();
                }
            }
            catch (Exception Exp)
            {
                // Any failure, including one from encryption or from the message box, is written
                // to the log file and swallowed. SendData never throws to its caller.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE , "clsSocketLayer:SendData", "", Exp);
            }
        }

        /// <summary>
        ///  This event will come whenver any data comes to Martrix Switch Query Socket
        /// </summary>
        public event DataReceivedEventHandler OnMFESwitchOrderQryReceived;

        /// <summary>
        ///  This event will come whenver any data comes to Martrix Activity Socket
        /// </summary>
        public event DataReceivedEventHandler OnMFESwitchActivityReceived;

        /// <summary>
        ///  This event will come whenver any data comes to Martrix Order Entry Socket
        /// </summary>
        public event DataReceivedEventHandler OnMFESTPOrderQueryReceived;

        /// <summary>
        ///  This event will come whenver any data comes to Martrix Order Entry Socket
        /// </summary>
        public event DataReceivedEventHandler OnMFESTPOrderEntryReceived;

        /// <summary>
        ///  This event will come whenver any data comes to Martrix Order Entry Socket
        /// </summary>
        public event DataReceivedEventHandler OnMFESTPOrderEntryRejected;

        /// <summary>
        ///  This event will come whenver any data comes to Martrix Order Cancellation Socket
        /// </summary>
        public event DataReceivedEventHandler OnMFESTPOrderCancellationReceived;

        /// <summary>
        ///  This event will come whenver any data comes to Martrix Order Cancellation Socket
        /// </summary>
        public event DataReceivedEventHandler OnMFESTPOrderCancellationRejected;

        /// <summary>
        /// This event will come whenever any data comes to Martrix Folio Enquiry Socket
        /// </summary>
        public event DataReceivedEventHandler OnMFESTPFolioRespReceived;

        /// <summary>
        ///  This event will come whenever any data comes to FileQueryResultSocket from XSIP Market Server
        /// </summary>
        public event DataReceivedEventHandler OnSIPSWPQueryResponse;

        /// <summary>
        ///  This event will come whenever any data comes to FileQueryResultsocket from XSIP MFE Server
        /// </summary>
        public event DataReceivedEventHandler OnSIPSWPQueryResponseMFE;

        /// <summary>
        /// This event will come whenever ant data comes to ViewDetails socket from MFE Server
        /// </summary>
        public event DataReceivedEventHandler SIPSWPViewDetailsResp;

        #region for Cash Trading

        /// <summary>
        /// Each event below is raised for one server response type, and each subscriber receives
        /// the response bytes as they arrived. With no subscriber, a response of that type is
        /// ignored.
        /// </summary>
        public event DataReceivedEventHandler TC_SPEEDEX_DOB_VAL_RESP_Received;

        public event DataReceivedEventHandler TC_PROXY_DETAILS_VAL_RESP_Received;

        public event DataReceivedEventHandler TC_INT_EQU_FILE_WISE_ORDERS_UPD_RESP_Received;
        public event DataReceivedEventHandler TC_INT_DRV_FILE_WISE_ORDERS_UPD_RESP_Received;
        public event DataReceivedEventHandler TC_INT_CDX_FILE_WISE_ORDERS_UPD_RESP_Received;
        public event DataReceivedEventHandler TC_INT_CMD_FILE_WISE_ORDERS_UPD_RESP_Received;

        public event DataReceivedEventHandler TcpObj_QryModCanOrderRespData;
        public event DataReceivedEventHandler TC_INT_D2C1_ORD_TRD_RESP_HDR_Received;

        public event DataReceivedEventHandler TC_EQTY_MOD_CAN_CLI_QRY_RESP_Received;
        public event DataReceivedEventHandler TC_EQTY_D2C1_TRADESDONE_QRY_RESP_Received;
        public event DataReceivedEventHandler TC_EQTY_ACTLOG_QRY_RESP_Received;
        public event DataReceivedEventHandler TC_DRV_D2C1_NETPOS_QRY_RESP_Received;
        public event DataReceivedEventHandler TC_INT_GTD_ORDER_RESP_Received;
        public event DataReceivedEventHandler TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR_Received;
        public event DataReceivedEventHandler TC_INT_DP_HOLD_DETAILS_RESP_Received;

        public event DataReceivedEventHandler TC_INT_VIEW_COLL_MRG_DTLS_RESP_Received;
        public event DataReceivedEventHandler TC_INT_VIEW_REL_QTY_DTLS_RESP_Received;
        public event DataReceivedEventHandler TC_INT_COLL_WITHDRAW_RESP_Received;
        public event DataReceivedEventHandler TC_INT_COM_VIEW_COLL_MRG_DTLS_RESP_Received;
        public event DataReceivedEventHandler TC_INT_COM_VIEW_REL_QTY_DTLS_RESP_Received;
        public event DataReceivedEventHandler TC_INT_COM_COLL_WITHDRAW_RESP_Received;

        //Event For SIP BASKET Order
        public event DataReceivedEventHandler TC_INT_VIEW_DTLS_EQU_BASKET_SIP_RESP_Received;
        public event DataReceivedEventHandler TC_INT_CREATE_MODIFY_EQU_BASKET_SIP_RESP_Received;
        public event DataReceivedEventHandler TC_INT_VIEW_BASKET_SIP_HDR_RESP_Received;
        public event DataReceivedEventHandler TC_INT_VIEW_EQU_BASKET_SIP_RESP_Receieved;
        public event DataReceivedEventHandler TC_INT_CANCEL_CHANGE_SIP_PAUSE_RESP_Received;
        // Event For SIP QUICK BASKET Order 12Dec12
        public event DataReceivedEventHandler TC_INT_CREATE_MODIFY_EQU_QUICK_SIP_RESP_Received;
        public event DataReceivedEventHandler TC_INT_VIEW_QUICK_SIP_HDR_RESP_Received;
        public event DataReceivedEventHandler TC_INT_VIEW_QUICK_SIP_RESP_Receieved;
        public event DataReceivedEventHandler TC_INT_CANCEL_CHANGE_QUICK_SIP_PAUSE_RESP_Received;

        public event DataReceivedEventHandler TC_INT_RMS_OD_VIEW_RESP_Received;
        public event DataReceivedEventHandler TC_INT_RMS_OD_UPDATE_RESP_Received;

        public event DataReceivedEventHandler TC_INT_EQU_ORDERS_RESP_Received;
        public event DataReceivedEventHandler TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP_Received;
        public event DataReceivedEventHandler TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP_Received;
        public event DataReceivedEventHandler TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP_Received;
        public event DataReceivedEventHandler TC_INT_DRV_OFFLINE_ORDER_ENTRY_RSP_Received;
        public event DataReceivedEventHandler TC_INT_DRV_OFFLINE_ORDER_MODIFY_RSP_Received;
        public event DataReceivedEventHandler TC_INT_DRV_OFFLINE_ORDER_CANCEL_RSP_Received;
        public event DataReceivedEventHandler TC_INT_CDX_OFFLINE_ORDER_ENTRY_RSP_Received;
        public event DataReceivedEventHandler TC_INT_CDX_OFFLINE_ORDER_MODIFY_RSP_Received;
        public event DataReceivedEventHandler TC_INT_CDX_OFFLINE_ORDER_CANCEL_RSP_Received;
        public event DataReceivedEventHandler TC_INT_DRV_ORDERS_RESP_Received;
        public event DataReceivedEventHandler TC_INT_CDX_ORDERS_RESP_Received;

        public event DataReceivedEventHandler TC_INT_OFF_MF_XSIP_OE_RESP_Received;
        public event DataReceivedEventHandler TC_INT_OFF_MF_XSIP_OC_RESP_Received;

        public event DataReceivedEventHandler TC_INT_MANDATE_QRY_RESP_Received;
        public event DataReceivedEventHandler TC_INT_UTIL_AMT_MANDATE_Received;

        public event DataReceivedEventHandler TC_INT_UCC_RESP_Received;

        public event DataReceivedEventHandler TC_INT_OFF_DRV_ORDER2L_ENTRY_RESP_Received;
        public event DataReceivedEventHandler TC_INT_OFF_DRV_ORDER2L_MOD_RESP_Received;
        public event DataReceivedEventHandler TC_INT_OFF_DRV_ORDER2L_CAN_RESP_Received;

        public event DataReceivedEventHandler TC_INT_OFF_CURR_NSE_SPD_OE_RESP_Received;
        public event DataReceivedEventHandler TC_INT_OFF_CURR_NSE_SPD_OM_RESP_Received;
        public event DataReceivedEventHandler TC_INT_OFF_CURR_NSE_SPD_OC_RESP_Received;

        public event DataReceivedEventHandler AT_MARGINPLUS_ORDER_ENTRY_RESP_Received;
        public event DataReceivedEventHandler TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP_Received;
        public event DataReceivedEventHandler TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP_Received;

        public event DataReceivedEventHandler AT_MARGINPLUS_KYM_RESP_Received;

        public event DataReceivedEventHandler TC_INT_NRI_MAX_HOLD_Received;

        public event DataReceivedEventHandler TC_INT_CASH_PROJECTION_RESP_Received;
        public event DataReceivedEventHandler TC_INT_CASH_PROJECTION_DETAIL_RESP_Received;
        public event DataReceivedEventHandler TC_INT_SHARE_PROJECTION_RESP_Received;
        public event DataReceivedEventHandler TC_INT_SHARE_PROJECTION_DETAIL_RESP_Received;

        /// <summary>
        /// These position events drop the Received suffix used elsewhere, so search by the full
        /// name when looking for subscribers.
        /// </summary>
        public event DataReceivedEventHandler TC_INT_OPEN_POSITION_DATA_RESP;
        public event DataReceivedEventHandler TC_INT_OPEN_POSITION_CUMM_DATA_RESP_Recieved;
        public event DataReceivedEventHandler TC_INT_CUMM_OPEN_POSITION_DATA_RESP;
        public event DataReceivedEventHandler TC_INT_COVER_OPEN_POSITION_DATA_RESP;
        public event DataReceivedEventHandler TC_INT_EMARGIN_DELIVERY_CONVERT_RESP;
        public event DataReceivedEventHandler TC_INT_DRV_CUMM_POSITION_RESP;

        public event DataReceivedEventHandler TC_INT_MKT_SNAP_RESP;

        public event DataReceivedEventHandler TC_INT_RPRT_ORDER_STATUS_RESP_HDR_Received;
        public event DataReceivedEventHandler TC_INT_RPRT_DAY_CLIENT_NP_RESP_HDR_Received;
        public event DataReceivedEventHandler TC_INT_RPRT_DAY_DEALER_NP_RESP_HDR_Received;
        public event DataReceivedEventHandler TC_INT_RPRT_NRI_DEMAT_RESP_HDR_Received;
        public event DataReceivedEventHandler TC_INT_RPRT_BANK_HOLD_REL_RESP_HDR_Received;

        public event DataReceivedEventHandler TC_EQU_REG_IND_MSG_RESP;

        public event DataReceivedEventHandler TC_INT_DRV_OPEN_INTEREST_RESP_Received;
        public event DataReceivedEventHandler TC_INT_ORDER_MARGIN_RESP_Received;
        public event DataReceivedEventHandler TC_INT_ORDER_2L_MARGIN_RESP_Received;

        public event DataReceivedEventHandler TC_INT_ENTITY_LIMIT_DETAILS_RESP_Recieved;
        public event DataReceivedEventHandler TC_INT_ENTITY_LIMIT_DETAILS_ERR_RESP_Recieved;

        public event DataReceivedEventHandler TC_INT_EXCH_SCA_MARKET_STATUS_RESP;

        #region for Conversion from CNC to NRML & NRML TO CNC
        public event DataReceivedEventHandler TC_INT_EQU_CONVERT_TO_DELIVERY_RESP;
        public event DataReceivedEventHandler TC_INT_EQU_INTRADAY_TO_DELIVERY_RESP;
        public event DataReceivedEventHandler TC_INT_EQU_INTRADAY_TO_MARGIN_RESP;
        public event DataReceivedEventHandler TC_INT_EQU_T2_TO_DELIVERY_RESP;
        public event DataReceivedEventHandler TC_INT_DRV_INTRADAY_TO_MARGIN_RESP;
        public event DataReceivedEventHandler TC_INT_DRV_INTRADAY_MARGIN_RESP;
        #endregion

        #region TRADE,PRODUCT,MARGIN
        public event DataReceivedEventHandler TC_INT_TRADE_CONVERSION_RESP_Recieved;
        public event DataReceivedEventHandler TC_INT_PRODUCT_CONVERSION_RESP_Recieved;
        public event DataReceivedEventHandler TC_INT_MARGIN_RESP_Recieved;
        #endregion

        #region Preffered Exchange
        public event DataReceivedEventHandler TC_INT_PREF_EXCH_RESP;
        #endregion

        #region DROP SIP
        public event DataReceivedEventHandler TC_INT_MF_SIP_START_DATE_Received;

        #endregion

        #region Offer Orders.

        public event DataReceivedEventHandler OnInternalOfferOrderConfReceived;
        public event DataReceivedEventHandler OnInternalOfferErrorReceived;
        public event DataReceivedEventHandler OnExchangeOfferModCanConfReceived;
        public event DataReceivedEventHandler OnExchangeOfferModCanRejectionReceived;

        #endregion

        #region BUYBACK - ESOP
        public event DataReceivedEventHandler TC_INT_BUYBACK_ORDER_RESP_RespReceived;
        public event DataReceivedEventHandler TC_INT_BUYBACK_ORDER_TRAIL_RESP_RespReceived;
        #endregion

        #region OTB Hold
        public event DataReceivedEventHandler TC_INT_OTB_Security_Hold_RESP_Received;
        #endregion

        #region WeightedOrderBasket

        public event DataReceivedEventHandler TC_INT_CLIENT_ORDER_BASKET_DETAILS_RESP_Received;
        public event DataReceivedEventHandler TC_INT_CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP_Received;
        public event DataReceivedEventHandler TC_INT_CLIENT_ORDER_BASKET_RESP_Received;
        public event DataReceivedEventHandler TC_INT_CLIENT_ORDER_BASKET_SHORTFALL_RESP_Received;

        #endregion

        #region DORMANT ACCOUNT

        public event DataReceivedEventHandler TC_INT_VIEW_DORMANT_CLIENTS_RESP_Received;

        public event DataReceivedEventHandler TC_INT_ARCHIVE_DORMANT_CLIENT_RESP_Received;

        #endregion

        #region TRAILING ORDER
        public event DataReceivedEventHandler TC_INT_TRAILING_ORDER_DTLS_RESP;
        #endregion 

        #region Certificate Expiry

        public event DataReceivedEventHandler TC_INT_CERT_EXP_RESP_Received;

        #endregion

        #region StreamerBulkMktWatchUpd
        public event DataReceivedEventHandler TC_INT_STREAMER_BULK_MKT_WATCH_UPD_RESP_Received;
        public event DataReceivedEventHandler TC_INT_STREAMER_SPREAD_BULK_MKT_WATCH_UPD_RESP_Received;
        #endregion

        #region Keep Alive Response
        public event DataReceivedEventHandler TC_INT_KEEPALIVE_RESP;
        #endregion

        #region TRADE_BOOKING_ORDER MODIFICATION
        public event DataReceivedEventHandler TC_INT_EQU_TRD_MOD_RESP_Received;
        public event DataReceivedEventHandler TC_INT_DRV_TRD_MOD_RESP_Received;
        public event DataReceivedEventHandler TC_INT_CDX_TRD_MOD_RESP_Received;
        #endregion 
        #region CURRENCY-
        public event DataReceivedEventHandler TC_INT_CDX_TRADE_MODIFY_RSP_Received;
        #endregion
        #endregion

        #region Cover,One CLick Trading,Brokerage
        public event DataReceivedEventHandler TC_INT_COVER_CONVERT_RESP;
        #endregion

        /// <summary>
        /// This function is used to connect to the matrix server
        /// </summary>
        public void MatrixOrsProxyConnect(byte[] pbtLogonRequest)
        {
            // The second constructor argument is true only when gbPublicChk is set and the
            // organisation is one of the two listed. The overload that takes an address uses
            // gbPublicChk alone, so the same settings can build different sockets depending on
            // which overload is called.
            if (clsVariables.gbPublicChk && (clsVariables.gstrOrganisation == "HSL" || clsVariables.gstrOrganisation == "SBI"))
            {
                // A new socket replaces any earlier one on each connect call, and the handlers
                // below are attached to the new instance.
                mobjMartixSock = new Winsock(ConstantVariables.InteractiveTwiddle, true);
            }
            else
            {
                // Socket built with the flag false, when the check is off or the organisation is
                // not one of the two.
                mobjMartixSock = new Winsock(ConstantVariables.InteractiveTwiddle, false);
            }

            ////Will get fire once connected to server.
            mobjMartixSock.Connected += new IWinsock.ConnectedEventHandler(mobjMartixSock_Connected);

            //Will get fire on arrival of data from server.
            mobjMartixSock.DataArrival += new IWinsock.DataArrivalEventHandler(mobjMartixSock_DataArrival);

            //Will get fire on server disconnect.
            mobjMartixSock.Disconnected += new IWinsock.DisconnectedEventHandler(mobjMartixSock_Disconnected);

            //Will get fire once error received.
            mobjMartixSock.ErrorReceived += new IWinsock.ErrorReceivedEventHandler(mobjMartixSock_ErrorReceived);

            //To be given on ReadSetting (LoginProc) screen
            mbyte = pbtLogonRequest;

            ////The remote port to which a socket is connected.
            mobjMartixSock.RemotePort = clsBALCommon.gobjclsVariable.ProxyPort;

            ////The remote host/ip to which a socket is connected.
            mobjMartixSock.RemoteHost = clsBALCommon.gobjclsVariable.ProxyServerAddress;

            ////The Winsock protocol (TCP or UDP) to be used.
            mobjMartixSock.Protocol = WinsockProtocol.Tcp;

            // Set with the other options before Connect(), so the connection attempt uses the full
            // configuration.
            mobjMartixSock.LegacySupport = true;

            // Recorded before Connect() so that any socket callback raised by this attempt sees
            // the proxy-connect state rather than an earlier one.
            EnumCurrentPort = clsConstantsEnums.EnumReconnectToServer.PROXYSERVERCONNECT;
            //Initiate a connection to the remote host/port.

            mobjMartixSock.Connect();
            // Connect() only starts the attempt, so this timestamp marks when the attempt began,
            // not when it succeeded. The format has four fraction digits, which is ten-thousandths
            // of a second.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE,"After Proxy Connect", "Time:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:ffff"), null, "", clsConstantsEnums.EnumCriticality.INT, clsConstantsEnums.EnumRespOutputColor.RED, "");

            // Logs the logon structure held in gobjStructLogonRequest, not the pbtLogonRequest
            // bytes that were passed in. If the two ever differ, the log will not show what is
            // actually sent.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, this.ToString(), "LOGON REQUEST", null, clsBALCommon.gobjclsFunction.StructureToString(clsBALCommon.gobjStructLogonRequest), clsConstantsEnums.EnumCriticality.INT , clsConstantsEnums.EnumRespOutputColor.BLACK, "Check the Parameters", clsConstantsEnums.EnumRequestType.USER_LOGIN_REQ);
        }

        /// <summary>
        /// This function is used to connect to the matrix server
        /// </summary>
        public void MatrixOrsProxyConnect(byte[] pbtLogonRequest,string IP,int port)
        {
            // Unlike the proxy overload, this one checks only gbPublicChk and ignores the
            // organisation.
            if (clsVariables.gbPublicChk)
            {
                // Each call builds a fresh socket, and the handlers below are attached to this
                // instance.
                mobjMartixSock = new Winsock(ConstantVariables.InteractiveTwiddle, true);
            }
            else
            {
                // Socket built with the flag false when gbPublicChk is off.
                mobjMartixSock = new Winsock(ConstantVariables.InteractiveTwiddle, false);
            }

            ////Will get fire once connected to server.
            mobjMartixSock.Connected += new IWinsock.ConnectedEventHandler(mobjMartixSock_Connected);

            //Will get fire on arrival of data from server.
            mobjMartixSock.DataArrival += new IWinsock.DataArrivalEventHandler(mobjMartixSock_DataArrival);

            //Will get fire on server disconnect.
            mobjMartixSock.Disconnected += new IWinsock.DisconnectedEventHandler(mobjMartixSock_Disconnected);

            //Will get fire once error received.
            mobjMartixSock.ErrorReceived += new IWinsock.ErrorReceivedEventHandler(mobjMartixSock_ErrorReceived);

            //To be given on ReadSetting (LoginProc) screen
            mbyte = pbtLogonRequest;

            ////The remote port to which a socket is connected.
            mobjMartixSock.RemotePort = port;

            ////The remote host/ip to which a socket is connected.
            mobjMartixSock.RemoteHost = IP;

            ////The Winsock protocol (TCP or UDP) to be used.
            mobjMartixSock.Protocol = WinsockProtocol.Tcp;

            // Set before Connect(), like the other socket options.
            mobjMartixSock.LegacySupport = true;

            // The state stays PROXYSERVERCONNECT even though the caller supplies the address.
            // Reconnect logic that reads it cannot tell this path from the proxy path.
            EnumCurrentPort = clsConstantsEnums.EnumReconnectToServer.PROXYSERVERCONNECT;
            //Initiate a connection to the remote host/port.

            mobjMartixSock.Connect();
            // Logged just after Connect() starts the attempt, so it does not confirm that a
            // connection exists.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, "After Proxy Connect", "Time:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:ffff"), null, "", clsConstantsEnums.EnumCriticality.INT, clsConstantsEnums.EnumRespOutputColor.RED, "");

            // As in the other overload, this logs the shared logon structure rather than the bytes
            // passed in.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.FILE, this.ToString(), "LOGON REQUEST", null, clsBALCommon.gobjclsFunction.StructureToString(clsBALCommon.gobjStructLogonRequest), clsConstantsEnums.EnumCriticality.INT, clsConstantsEnums.EnumRespOutputColor.BLACK, "Check the Parameters", clsConstantsEnums.EnumRequestType.USER_LOGIN_REQ);
        }

        //DELEGATE to get all the event of The clsSocketLayer in Observer Page
        #region Socket Layer DataReceived Event Handlers
        /// <summary>
        /// Formats the data recevie event for simple data type.
        /// Raises the data received event.
        /// </summary>
        protected void OnDataReceived(DataReceivedEventHandler dataReceivedEvent, byte[] data)
        {
            // The delegate arrives as a parameter, so it is a copy of the event's invocation list.
            // A subscriber removed between the check and the call cannot make it null.
            if (dataReceivedEvent != null)
            {
                // Runs every subscriber synchronously on the caller's thread. An exception from a
                // subscriber propagates back out of this method.
                dataReceivedEvent(data);
            }
        }

        /// <summary>
        /// Formats the data recevie event for object.
        /// Raises the data received event.
        /// </summary>
        protected void OnDataReceived<T>(DataReceivedEventHandler<T> dataReceivedEvent, T packet)
        {
            // Same null guard as the byte overload: with no subscribers the packet is discarded.
            if (dataReceivedEvent != null)
            {
                // Subscribers run in order on the calling thread and all receive the same packet
                // instance.
                dataReceivedEvent(packet);
            }
        }
        #endregion
    }
}
