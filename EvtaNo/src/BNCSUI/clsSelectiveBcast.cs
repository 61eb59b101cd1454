/*
 * Keeps one TCP socket to the streamer, opens it on demand and sends requests through it,
 * encrypting them in TCP_UDP mode. Each arrival goes from DataArrival to ProcessStreamerData,
 * which decrypts the buffer and walks it one 32-byte header at a time. MtchMvmnt payloads go to
 * CallEventBcastFunction; other codes go to MatrixStreamerResponse, which re-registers market
 * watch scrips after a reconnect or raises one of three events. The request in mbyte waits for the
 * Connected handler. Static flags such as gbIsStreamerConnectionLost, gbStreamerResponse and
 * isStreamerErrorReceived tie the response, disconnect, error and close paths to the auto-relogon
 * timer. MatrixSelectiveConnect must run before SendData, or SendData only reports the streamer as
 * unavailable.
 */
using System;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Data;
using System.Collections.Generic;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
using static RaldeVia.MiraVex.clsVariables;
using static RaldeVia.MiraVex.clsBALCommon;
using System.Text;
using System.Linq;
using INT_TCP_UDP_RESP_HEADER = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_TCP_UDP_RESP_HEADER;
using INT_RESP_HEADER = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Holds the socket, the pending request and scratch values for re-registration. Most
    /// connection state lives in static globals from clsVariables and clsConstantsEnums, so flags
    /// written here are shared with any other code that reads those globals.
    /// </summary>
    public class clsSelectiveBcast
    {
        #region Delegates

        /// <summary>
        /// Signature of the three response events; each handler gets the whole framed message as
        /// MatrixStreamerResponse received it, header bytes included.
        /// </summary>
        public delegate void DataReceivedEventHandler(byte[] data);

        /// <summary>
        /// Signature of CallEventBcastFunction, which gets only MtchMvmnt payloads cut out by
        /// ProcessStreamerData.
        /// </summary>
        public delegate void DelegateForTcpBcast(Byte[] bytes);

        #endregion

        #region variables

        /// <summary>
        /// Null until the first MatrixSelectiveConnect, which creates it once and reuses it
        /// afterwards. While it is null, SendData shows the streamer-unavailable message.
        /// </summary>
        public Winsock mobjSelectiveSock;
        /// <summary>
        /// Created on the first reconnect connect response and kept afterwards; here it only builds
        /// the unregister-all request.
        /// </summary>
        clsStreamerBCast mobjStreamerBCast;       

        /// <summary>
        /// Holds the market watch row being read during re-registration; each GetDetailsOfRow call
        /// replaces it.
        /// </summary>
        MarketWatchSnapShot lobjMarketSnapShot;
        int lintRowCount; // for scrolling through the market watch collection.
        /// <summary>
        /// MWBcastProvided is the subscription count tested for the current row. MWBcastLeft counts
        /// rows refused because SecuritiesAllowed was reached and is set to zero before each
        /// re-registration pass.
        /// </summary>
        int MWBcastProvided = 0, MWBcastLeft = 0;

        #endregion variables

        #region Events
        /// <summary>
        /// Raised once for each complete MtchMvmnt message. On a reconnect connect response, for
        /// certain organisations with gbTcpChk set, it is pointed at the MDI form's
        /// CallBcastFunction.
        /// </summary>
        public event DelegateForTcpBcast CallEventBcastFunction;
        /// <summary>
        /// Request waiting for the Connected handler. Each MatrixSelectiveConnect call overwrites
        /// it and the handler clears it after sending, so only the latest request goes out when a
        /// connect completes.
        /// </summary>
        byte[] mbyte;

        /// <summary>
        /// Backing field for CurrentPort.
        /// </summary>
        EnumReconnectToStreamer EnumStreamerPort;
        /// <summary>
        /// Scratch values for the row being re-registered: the segment looked up from the
        /// instrument type, and the key made of exchange id, segment and security id that is
        /// checked against Streamer_Token_RegUnReg_Coll.
        /// </summary>
        string lsSegment = string.Empty;
        string keyString = string.Empty;

        /// <summary>
        /// These three events are raised only from MatrixStreamerResponse.
        /// TC_INT_ERROR_RSP_Received fires for BTP_INT_ERROR_ON_CONNECT_RSP; BTP_INT_ERROR_RSP
        /// raises no event and may close the socket instead.
        /// </summary>
        public event DataReceivedEventHandler TC_INT_KEEPALIVE_RESP;
        public event DataReceivedEventHandler TC_INT_RESEARCH_DATA_Received;
        public event DataReceivedEventHandler TC_INT_ERROR_RSP_Received;

        /// <summary>
        /// The event arrives as a delegate value, so a null value means nobody subscribed and the
        /// data is dropped without error.
        /// </summary>
        protected void OnDataReceived(DataReceivedEventHandler dataReceivedEvent, byte[] data)
        {
            if (dataReceivedEvent != null)
            {
                dataReceivedEvent(data);
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Shows which path the streamer connection was started from; this class only ever writes
        /// FromTcp, whenever either overload starts a fresh connect.
        /// </summary>
        public EnumReconnectToStreamer CurrentPort
        {
            get { return EnumStreamerPort; }
            set { EnumStreamerPort = value; }
        }
        #endregion

        #region Matrix_Selective_Methods
        #region selectiveConnectService
        /// <summary>
        /// Connect to the Streamer Socket
        /// </summary>
        /// <param name="pbtStreamerRequest"></param>
        public void MatrixSelectiveConnect(byte[] pbtStreamerRequest)
        {
            // On first use the socket is built and its Connected, DataArrival, Disconnected and
            // ErrorReceived handlers are wired. Later calls reuse the same object, so the handlers
            // are not added a second time.
            if (mobjSelectiveSock == null)
            {
                if (gbPublicChk)
                {
                    mobjSelectiveSock = new Winsock(RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle, false);
                }
                else
                {
                    mobjSelectiveSock = new Winsock(RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle, false);
                }
                mobjSelectiveSock.Connected += new IWinsock.ConnectedEventHandler(mobjSelectiveSock_Connected);
                mobjSelectiveSock.DataArrival += new IWinsock.DataArrivalEventHandler(mobjSelectiveSock_DataArrival);
                mobjSelectiveSock.Disconnected += new IWinsock.DisconnectedEventHandler(mobjSelectiveSock_Disconnected);
                mobjSelectiveSock.ErrorReceived += new IWinsock.ErrorReceivedEventHandler(mobjSelectiveSock_ErrorReceived);
            }

            // Stored before the state check so that, if a connect is started below, the Connected
            // handler can send this request once the socket is up.
            mbyte = pbtStreamerRequest;

            // With a live socket the request is sent at once, with the AES encryption that
            // SendData and the Connected handler apply in TCP_UDP mode.
            if (mobjSelectiveSock.State == WinsockStates.sckConnected)
            {
                if (RegistryBCastMode == EnumBCastMode.TCP_UDP)
                {
                    mobjSelectiveSock.Send(gobjclsFunction.AES_Encrypt(pbtStreamerRequest));
                }
                else
                {
                    mobjSelectiveSock.Send(pbtStreamerRequest);
                }

            }
            else if (mobjSelectiveSock.State == WinsockStates.sckConnecting || mobjSelectiveSock.State == WinsockStates.sckResolvingHost)
            {

                // If a connect is still pending, the socket is closed and disposed instead. The
                // Disconnected handler is detached around Close so this close does not run the
                // disconnect and reconnect handling, then re-attached. No new Connect is started
                // on this call, and the request stays in mbyte.
                mobjSelectiveSock.Disconnected -= new IWinsock.DisconnectedEventHandler(mobjSelectiveSock_Disconnected);
                mobjSelectiveSock.Close();
                mobjSelectiveSock.Dispose();
                mobjSelectiveSock.Disconnected += new IWinsock.DisconnectedEventHandler(mobjSelectiveSock_Disconnected);
            }
            else
            {
                // In any other state, such as closed, a fresh TCP connect starts to StreamerPort
                // and StreamerIP from clsVariables. gbChkSelConn is cleared and CurrentPort set;
                // the request itself goes out from the Connected handler, not here.
                mobjSelectiveSock.RemotePort = StreamerPort;
                mobjSelectiveSock.Protocol = WinsockProtocol.Tcp;
                mobjSelectiveSock.RemoteHost = clsVariables.StreamerIP;
                mobjSelectiveSock.LegacySupport = true;
                mobjSelectiveSock.Connect();
                clsVariables.gbChkSelConn = false;
                CurrentPort = EnumReconnectToStreamer.FromTcp;
            }
        }
        /// <summary>
        /// Connect to the Streamer Socket
        /// </summary>
        /// <param name="pbtStreamerRequest"></param>
        public void MatrixSelectiveConnect(byte[] pbtStreamerRequest, string IP, int port)
        {
            // Same flow as the other overload, except that host and port come from the caller. The
            // socket object is shared, so whichever overload runs first creates it and both reuse
            // it afterwards.
            if (mobjSelectiveSock == null)
            {

                if (gbPublicChk)
                {
                    mobjSelectiveSock = new Winsock(RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle, false);
                }
                else
                {
                    mobjSelectiveSock = new Winsock(RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle, false);
                }
                mobjSelectiveSock.Connected += new IWinsock.ConnectedEventHandler(mobjSelectiveSock_Connected);
                mobjSelectiveSock.DataArrival += new IWinsock.DataArrivalEventHandler(mobjSelectiveSock_DataArrival);
                mobjSelectiveSock.Disconnected += new IWinsock.DisconnectedEventHandler(mobjSelectiveSock_Disconnected);
                mobjSelectiveSock.ErrorReceived += new IWinsock.ErrorReceivedEventHandler(mobjSelectiveSock_ErrorReceived);
            }

            mbyte = pbtStreamerRequest;

            if (mobjSelectiveSock.State == WinsockStates.sckConnected)
            {
                if (RegistryBCastMode == EnumBCastMode.TCP_UDP)
                {
                    mobjSelectiveSock.Send(gobjclsFunction.AES_Encrypt(pbtStreamerRequest));
                }
                else
                {
                    mobjSelectiveSock.Send(pbtStreamerRequest);
                }
            }
            else if (mobjSelectiveSock.State == WinsockStates.sckConnecting || mobjSelectiveSock.State == WinsockStates.sckResolvingHost)
            {

                mobjSelectiveSock.Disconnected -= new IWinsock.DisconnectedEventHandler(mobjSelectiveSock_Disconnected);
                mobjSelectiveSock.Close();
                mobjSelectiveSock.Dispose();
                mobjSelectiveSock.Disconnected += new IWinsock.DisconnectedEventHandler(mobjSelectiveSock_Disconnected);
            }
            else
            {
                // Only host and port differ from the other overload; a socket first created by
                // that overload keeps its handlers and just gets the new target.
                mobjSelectiveSock.RemotePort = port;
                mobjSelectiveSock.Protocol = WinsockProtocol.Tcp;
                mobjSelectiveSock.RemoteHost = IP;
                mobjSelectiveSock.LegacySupport = true;
                mobjSelectiveSock.Connect();
                clsVariables.gbChkSelConn = false;
                CurrentPort = EnumReconnectToStreamer.FromTcp;
            }
        }

        /// <summary>
        /// On successful conection to the socket
        /// </summary>
        private void mobjSelectiveSock_Connected(object sender, WinsockConnectedEventArgs e)
        {
            try
            {
                if (mobjSelectiveSock != null)
                {
                    // The pending request goes out once the link is up, with the same
                    // RegistryBCastMode encryption rule as a direct send.
                    if (RegistryBCastMode == EnumBCastMode.TCP_UDP)
                    {
                        mobjSelectiveSock.Send(gobjclsFunction.AES_Encrypt(mbyte));
                    }
                    else
                    {
                        mobjSelectiveSock.Send(mbyte);
                    }
                    // Cleared after sending so a later connect without a new request does not
                    // resend the same bytes.
                    mbyte = null;
                }
            }
            catch (Exception ex)
            {
                // Send failures are logged and swallowed; since the clearing step is skipped, the
                // request stays in mbyte.
                gobjclsFunction.LogException(EnumLogFOR.Desktop, ex);
            }
        }

        /// <summary>
        /// On data arrival 
        /// </summary>
        private void mobjSelectiveSock_DataArrival(object sender, WinsockDataArrivalEventArgs e)
        {
            // Reads what the socket has buffered and hands it to the parser; the Get result passes
            // on as an object and is cast to a byte array there.
            if (mobjSelectiveSock != null)
            {
                object objReceived;
                objReceived = mobjSelectiveSock.Get();
                ProcessStreamerData(objReceived);
            }
        }

        /// <summary>
        /// this process data be read and 
        /// parsed to structure for identification of process to be initiated
        /// </summary>
        /// <param name="pobjReceived"></param>
        private void ProcessStreamerData(object pobjReceived)
        {
            byte[] lByteReceived = null;

            try
            {
                if (pobjReceived != null)
                {
                    // The cast expects Get to return a byte array; anything else throws and is
                    // logged by the catch at the end.
                    lByteReceived = (byte[])pobjReceived;

                    if (gbPublicChk)
                    {
                        lByteReceived = gobjclsFunction.AES_Decrypt(lByteReceived);
                    }
                    else
                    {
                        lByteReceived = gobjclsFunction.AES_Decrypt(lByteReceived);
                    }

                    // lintStart is the offset of the next header in the decrypted buffer. No bytes
                    // are kept between calls, so each arrival is parsed on its own, and buffers
                    // shorter than 32 bytes are ignored.
                    Int64 lintStart = 0;
                    if (lByteReceived.Length >= 32)
                    {
                        // lintFrom only bounds the loop; the real cursor is lintStart, and the
                        // loop ends through the breaks below. Example: a 100-byte buffer holding
                        // messages of 40 and 60 bytes reads headers at 0 and 40; then lintStart is
                        // 100, and 100 + 32 exceeds 100, so the loop stops.
                        for (Int32 lintFrom = 0; lintFrom <= lByteReceived.Length - 1; lintFrom++)
                        {
                            byte[] HeaderBytes = null;
                            HeaderBytes = new byte[32];
                            if (lByteReceived.Length < lintStart + (32))
                            {
                                break;
                            }

                            // The same 32 bytes are first read as INT_TCP_UDP_RESP_HEADER only to
                            // test MsgCode. Twiddle is applied to each converted header before its
                            // fields are used.
                            System.Array.Copy(lByteReceived, lintStart, HeaderBytes, 0, 32);

                            INT_TCP_UDP_RESP_HEADER TcpUdpRespHeader = new INT_TCP_UDP_RESP_HEADER();
                            TcpUdpRespHeader = (INT_TCP_UDP_RESP_HEADER)ConvertByteTOStructure(HeaderBytes, TcpUdpRespHeader.GetType());
                            TcpUdpRespHeader.Twiddle();

                            if (TcpUdpRespHeader.MsgCode == (Int32)EnumInternalTranscode.MtchMvmnt)
                            {
                                // A non-positive length would leave lintStart where it is and
                                // reread the same header forever, so parsing of this buffer stops.
                                if (TcpUdpRespHeader.MsgLength <= 0)
                                {
                                    break;
                                }
                                byte[] bytReceived = null;
                                // The event gets this message's own bytes after its 8-byte
                                // header: MsgLength counts the header and the packet behind it.
                                bytReceived = new byte[TcpUdpRespHeader.MsgLength - 8];

                                // The payload is raised only when the whole message is in the
                                // buffer. A truncated one is skipped, but lintStart still moves by
                                // MsgLength. Example: a 50-byte buffer with MsgLength 60 at offset
                                // 0 raises nothing, lintStart becomes 60, and the next bounds
                                // check ends the loop.
                                if (lByteReceived.Length - lintStart >= TcpUdpRespHeader.MsgLength)
                                {
                                    System.Array.Copy(lByteReceived, lintStart + 8, bytReceived, 0, bytReceived.Length);
                                    CallEventBcastFunction?.Invoke(bytReceived);
                                }
                                HeaderBytes = null;
                                bytReceived = null;
                                lintStart = lintStart + TcpUdpRespHeader.MsgLength;
                            }
                            else
                            {
                                // Every other code rereads the same 32 bytes as INT_RESP_HEADER,
                                // and that header's MsgLength drives the framing from here on.
                                INT_RESP_HEADER ResponseHeader = new INT_RESP_HEADER();
                                ResponseHeader = (INT_RESP_HEADER)gobjclsFunction.ConvertByteTOStructure(HeaderBytes, ResponseHeader.GetType());
                                ResponseHeader.Twiddle();
                                if (ResponseHeader.MsgLength <= 0)
                                {
                                    break;
                                }
                                // Messages with this code are not dispatched. Their header fields
                                // are logged, then checked with ValidateProxcyConnector, which
                                // gets an extra empty-string argument when the login is
                                // OPERATOR_SPEEDEX_USER. A second log entry is written only when
                                // that check returns true.
                                if (ResponseHeader.MsgCode == 8224)
                                {
                                    // Built only for the log line; ExcgId is turned into text with
                                    // getString, and the other fields are concatenated in their
                                    // default string form.
                                    string _szError = "SeqNo= " + ResponseHeader.SeqNo +
                                                  "MsgLength= " + ResponseHeader.MsgLength +
                                                  "MsgCode=" + ResponseHeader.MsgCode +
                                                  ", ExcgId=" + gobjclsFunction.getString(ResponseHeader.ExcgId) +
                                                  ", ErrorId=" + ResponseHeader.ErrorId +
                                                  ",UserIdOrLogPktId= " + ResponseHeader.UserIdOrLogPktId +
                                                  ", UserTypeOrLogInfoType=" + ResponseHeader.UserTypeOrLogInfoType +
                                                  ",TimeStamp= " + ResponseHeader.TimeStamp +
                                                  ",Segment= " + ResponseHeader.Segment;

                                    gobjclsFunction.LogInformation(EnumLogFOR.Desktop, "clsSelectiveBcast", _szError);

                                    if (gobjclsLogin.UserType == gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                    {
                                        if (gobjclsFunction.ValidateProxcyConnector(ResponseHeader, (String.Empty)))
                                        {
                                            gobjclsFunction.LogInformation(EnumLogFOR.Desktop, ToString(), "Streamer Error occured", null, gobjclsFunction.StructureToString(ResponseHeader), EnumCriticality.Low, EnumRespOutputColor.Red, (String.Empty), EnumRequestType.ProxyConnector);
                                        }
                                    }
                                    else
                                    {
                                        if (gobjclsFunction.ValidateProxcyConnector(ResponseHeader))
                                        {
                                            gobjclsFunction.LogInformation(EnumLogFOR.Desktop, ToString(), "Streamer Error occured", null, gobjclsFunction.StructureToString(ResponseHeader), EnumCriticality.Low, EnumRespOutputColor.Red, (String.Empty), EnumRequestType.ProxyConnector);
                                        }
                                    }
                                }
                                else
                                {

                                    byte[] bytReceived = null;

                                    // Each other code is copied with its header and handed to
                                    // MatrixStreamerResponse, with MsgCode cast to
                                    // EnumInternalTranscode. An incomplete message is skipped the
                                    // same way as above.
                                    if (lByteReceived.Length - lintStart >= ResponseHeader.MsgLength)
                                    {
                                        bytReceived = new byte[ResponseHeader.MsgLength];
                                        System.Array.Copy(lByteReceived, lintStart, bytReceived, 0, ResponseHeader.MsgLength);
                                        MatrixStreamerResponse(bytReceived, (EnumInternalTranscode)ResponseHeader.MsgCode);
                                        //Empty the arrays created.
                                        HeaderBytes = null;
                                        bytReceived = null;
                                    }
                                    
                                }
                                // Advanced for both the logged and the dispatched cases, so each
                                // header is read once. Example: a 32-byte connect response
                                // followed by a 48-byte message moves lintStart from 0 to 32 to
                                // 80.
                                lintStart = lintStart + ResponseHeader.MsgLength;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // An exception drops the rest of this buffer; messages already raised before it
                // stay delivered.
                gobjclsFunction.LogException(EnumLogFOR.Desktop, ex);
            }
        }

        #endregion

        #region HarchaResponse
        /// <summary>
        /// Streamer response. 
        /// </summary>
        /// <param name="pbytReceived"></param>
        /// <param name="penumMsgCode"></param>
        private void MatrixStreamerResponse(byte[] pbytReceived, EnumInternalTranscode penumMsgCode)
        {
            try
            {
                // Set for every message that reaches here, error codes included, before the code
                // is examined.
                clsVariables.isSelectiveConnected = true;     
                switch (penumMsgCode)  // Transaction Code
                {
                    case EnumInternalTranscode.BTP_INT_CONNECT_RSP:
                        // Only after this flag is set does the Disconnected handler flag the link
                        // as lost and reconnect; a drop before any connect response is only
                        // logged.
                        gbStreamerResponse = true;
                        // StreamerReconnect is set by the error handler, so a connect response
                        // after an error takes this path. It clears the lost and error flags and
                        // rebuilds the subscriptions from the open market watch windows.
                        if (gobjclsVariable.StreamerReconnect)
                        {
                            clsVariables.isReconnectingStreamer = false;
                            gbIsStreamerConnectionLost = false;
                            isStreamerErrorReceived = false;
                            clsMain.gobjFrmMdi.SetConnectionStatus();
                            // code here to check whether any scrips exists in collection or not
                            if (Streamer_Token_RegUnReg_Coll.Count + Streamer_MBP_RegUnReg_Coll.Count > 0)
                            {
                                // The helper is created once and reused; the snapshot object made
                                // below is replaced by the first row read.
                                if (mobjStreamerBCast == null)
                                {
                                    mobjStreamerBCast = new clsStreamerBCast();
                                }
                                lobjMarketSnapShot = new MarketWatchSnapShot();
                                byte[] bytStreamerRequest = null;
                                // The steps run in this order: unregister everything, reset the
                                // form's collections and arrays, re-register row by row, then call
                                // SendStreamerRequest once after all windows are done.
                                bytStreamerRequest = mobjStreamerBCast.StreamerAllUnRegRequest();
                                clsMain.gobjFrmMdi.SendDataToStreamer(bytStreamerRequest);
                                clsMain.gobjFrmMdi.initializeCollection();
                                clsMain.gobjFrmMdi.initializeArrays();

                                // Cleared before the loop so this rebuild runs once per reconnect;
                                // a later connect response without a new error goes to the else
                                // branch.
                                gobjclsVariable.StreamerReconnect = false;
                                MWBcastLeft = 0;
                                // Windows whose key contains "Contracts" are skipped, which also
                                // covers "-SpreadContracts". Each remaining window becomes
                                // gobjMarketWatch and its rows are read from first to last.
                                foreach (KeyValuePair<string, Form> pair in gobjclsVariable.gobjMarketWatchCollection)
                                {
                                    if (gobjclsVariable.gobjMarketWatchCollection.ContainsKey(pair.Key.ToString()))
                                    {
                                        if (pair.Key.ToString().Contains("Contracts") == false && pair.Key.ToString().Contains("-SpreadContracts") == false)
                                        {
                                            clsMain.gobjFrmMdi.gobjMarketWatch = (frmMarketWatch)gobjclsVariable.gobjMarketWatchCollection[pair.Key.ToString()];
                                            for (lintRowCount = 0; lintRowCount <= clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetRowsCount() - 1; lintRowCount++)
                                            {
                                                lobjMarketSnapShot = clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.GetDetailsOfRow(lintRowCount);
                                                // Rows with no instrument type, or with a blank or
                                                // "0" security id, are not re-registered.
                                                if (lobjMarketSnapShot.InstrumentType != null && lobjMarketSnapShot.SecurityID != "0" && lobjMarketSnapShot.SecurityID.ToString().Trim() != string.Empty && lobjMarketSnapShot.SecurityID != null)
                                                {
                                                    // Indexing GetSegment with an instrument type
                                                    // missing from the map throws, which ends the whole
                                                    // pass through the catch below.
                                                    lsSegment = gobjclsVariable.GetSegment[lobjMarketSnapShot.InstrumentType.ToString()];
                                                    keyString = lobjMarketSnapShot.ExchID.ToString() + lsSegment + lobjMarketSnapShot.SecurityID.ToString();

                                                    // Recounted from both collections for each row, so
                                                    // it reflects what the collections hold at that
                                                    // moment, not a running total.
                                                    MWBcastProvided = Streamer_Token_RegUnReg_Coll.Count + Streamer_MBP_RegUnReg_Coll.Count;
                                                   
                                                        // A key already in the token collection is sent
                                                        // again with no limit check. A new key is sent only
                                                        // if one more subscription stays within
                                                        // SecuritiesAllowed. Example: 30 keys held and
                                                        // SecuritiesAllowed 30 give 31 for a new key, so it
                                                        // is undone to 30 and MWBcastLeft rises by one.
                                                        if (!Streamer_Token_RegUnReg_Coll.ContainsKey(keyString))
                                                        {
                                                            MWBcastProvided++;
                                                            if (MWBcastProvided <= SecuritiesAllowed)
                                                            {
                                                                // The counters are passed by ref, so any change the
                                                                // form makes lands in the shared global counts.
                                                                clsMain.gobjFrmMdi.MaxTokenArray_SendBulkReq(lobjMarketSnapShot.ExchID.ToString(), lsSegment, lobjMarketSnapShot.MktType.ToString(), lobjMarketSnapShot.SecurityID.ToString(), "R", ref liStreamerEqNSECnt, ref liStreamerDrvNSECnt, ref liStreamerEqBSECnt, ref liStreamerDrvBSECnt, lobjMarketSnapShot.SecurityName.ToString(), lobjMarketSnapShot.InstrumentType.ToString(), ref liStreamerDrvSPREADCnt, ref liStreamerCDXNSECnt, ref liStreamerCDXSPREADCnt, ref liStreamerCDXUNDCnt);
                                                            }
                                                            else
                                                            {
                                                                MWBcastProvided--;
                                                                MWBcastLeft++;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            clsMain.gobjFrmMdi.MaxTokenArray_SendBulkReq(lobjMarketSnapShot.ExchID.ToString(), lsSegment, lobjMarketSnapShot.MktType.ToString(), lobjMarketSnapShot.SecurityID.ToString(), "R", ref liStreamerEqNSECnt, ref liStreamerDrvNSECnt, ref liStreamerEqBSECnt, ref liStreamerDrvBSECnt, lobjMarketSnapShot.SecurityName.ToString(), lobjMarketSnapShot.InstrumentType.ToString(), ref liStreamerDrvSPREADCnt, ref liStreamerCDXNSECnt, ref liStreamerCDXSPREADCnt, ref liStreamerCDXUNDCnt);
                                                        }
                                                    
                                                }
                                            }

                                        }
                                    }
                                }

                                // Called once after every window has been walked, even when every
                                // new key was refused.
                                clsMain.gobjFrmMdi.SendStreamerRequest();

                                if (MWBcastLeft > 0)
                                {
                                    // Refused rows are reported together in one message box
                                    // showing the allowed count and how many scrips to remove.
                                    gobjclsFunction.MessageBoxShow("Subscription has been provided for " + SecuritiesAllowed.ToString() + " scrips. " + Environment.NewLine + "Kindly remove the excess " + MWBcastLeft.ToString() + " scrip(s) from the Market watch. ", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }

                            // This log, the success message and the handler hook below run on
                            // every reconnect connect response, whether or not any scrips were
                            // held.
                            gobjclsFunction.LogInformation(EnumLogFOR.Desktop, "clsSelectiveBcast", " -> MatrixStreamerResponse:  Xcode: " + penumMsgCode + " ", null, "", EnumCriticality.Medium, EnumRespOutputColor.Red, "", EnumRequestType.MarketWatch);

                            gobjclsSystemMessages.SendSystemMessage("Connection to Streamer established successfully");

                            if (("NORBENO".Equals(gstrOrganisation) || "AXIS".Equals(gstrOrganisation) || "LANNELIA".Equals(gstrOrganisation) || "FENSANOR".Equals(gstrOrganisation)) && gbTcpChk) // i.e. If-TCP is enabled then only need to add this -> += TCP Multicast
                            {
                                // Removing before adding leaves exactly one copy of the form's
                                // handler. Without the removal, each reconnect would add another
                                // copy and every MtchMvmnt packet would be delivered once per
                                // copy.
                                CallEventBcastFunction -= new DelegateForTcpBcast(clsMain.gobjFrmMdi.CallBcastFunction);
                                CallEventBcastFunction += new DelegateForTcpBcast(clsMain.gobjFrmMdi.CallBcastFunction);
                            }
                        }
                        else
                        {
                            // A connect response with no reconnect pending clears the lost flag,
                            // announces success and leaves reloading to the form through
                            // InvokeReloadMktWatch instead of re-registering here.
                            gobjclsFunction.LogInformation(EnumLogFOR.Desktop, "clsSelectiveBcast", " -> MatrixStreamerResponse:  Xcode: " + penumMsgCode + " ", null, "", EnumCriticality.Medium, EnumRespOutputColor.Red, "", EnumRequestType.MarketWatch);
                            clsConstantsEnums.gbIsStreamerConnectionLost = false;
                            gobjclsSystemMessages.SendSystemMessage("Connection to Streamer established successfully");
                            clsMain.gobjFrmMdi.InvokeReloadMktWatch();
                            clsMain.gobjFrmMdi.SetConnectionStatus();
                        }
                        break;

                    case EnumInternalTranscode.BTP_INT_ERROR_RSP:
                        // The socket is closed only when the link is already flagged lost and it
                        // still reports connected. CloseConnection(false) shows the
                        // streamer-unavailable box and leaves automatic reconnect enabled. The
                        // code is logged in every case.
                        if (clsConstantsEnums.gbIsStreamerConnectionLost == true)
                        {
                            if (mobjSelectiveSock.State == WinsockStates.sckConnected)
                            {
                                CloseConnection(false);
                            }
                        }

                        gobjclsFunction.LogInformation(EnumLogFOR.Desktop, "clsSelectiveBcast", " -> MatrixStreamerResponse:  Xcode: " + penumMsgCode + " ", null, "", EnumCriticality.Medium, EnumRespOutputColor.Red, "", EnumRequestType.MarketWatch);
                        break;

                    case EnumInternalTranscode.BTP_INT_ERROR_ON_CONNECT_RSP:
                        gobjclsFunction.LogInformation(EnumLogFOR.Desktop, "clsSelectiveBcast", " -> MatrixStreamerResponse:  Xcode -1111: " + penumMsgCode + " ", null, "", EnumCriticality.Medium, EnumRespOutputColor.Red, "", EnumRequestType.MarketWatch);
                        // The full message goes to subscribers after logging.
                        OnDataReceived(TC_INT_ERROR_RSP_Received, pbytReceived);
                        break;
                    case EnumInternalTranscode.BTP_INT_KEEPALIVE_RESP_EX:
                        OnDataReceived(TC_INT_KEEPALIVE_RESP, pbytReceived);
                        break;
                    case EnumInternalTranscode.BTP_INT_RESEARCH_DATA_REQ:
                        OnDataReceived(TC_INT_RESEARCH_DATA_Received, pbytReceived);
                        break;
                    default:
                        // Codes with no case of their own are logged and otherwise dropped.
                        gobjclsFunction.LogInformation(EnumLogFOR.Desktop, "clsSelectiveBcast", " -> MatrixStreamerResponse:  Xcode Received in default case: " + penumMsgCode + " ", null, "", EnumCriticality.Medium, EnumRespOutputColor.Red, "", EnumRequestType.MarketWatch);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so ProcessStreamerData carries on with the
                // remaining messages in the buffer.
                gobjclsFunction.LogInformation(EnumLogFOR.Desktop, "clsSelectiveBcast", "MatrixStreamerResponse", ex, "", EnumCriticality.Low, EnumRespOutputColor.Red, "", EnumRequestType.MarketWatch);
            }
        }
        #endregion

        #region DataTransfer
        /// <summary>
        /// this method sends data to the streamer
        /// </summary>
        /// <param name="pData"></param>
        public void SendData(byte[] pData)
        {
            try
            {
                if (mobjSelectiveSock != null)
                {

                    // Sends only on a connected socket and never starts a connect itself; a call
                    // in any other state drops pData rather than queueing it.
                    if (mobjSelectiveSock.State == WinsockStates.sckConnected)
                    {
                        if (RegistryBCastMode == EnumBCastMode.TCP_UDP)
                        {
                            mobjSelectiveSock.Send(gobjclsFunction.AES_Encrypt(pData));
                        }
                        else
                        {
                            mobjSelectiveSock.Send(pData);
                        }

                    }
                    else
                    {
                        // The link is marked lost and the status display refreshed. A closed
                        // socket gets the streamer-unavailable text; any other state, such as
                        // connecting, gets the interactive-unavailable text.
                        clsConstantsEnums.gbIsStreamerConnectionLost = true;

                        clsMain.gobjFrmMdi.SetConnectionStatus();

                        if (mobjSelectiveSock.State == WinsockStates.sckClosed)
                        {
                            gobjclsFunction.MessageBoxShow(gobjclsVariable.TWSResMgr.GetString("STREAMER_UNAVAILABLE") + Environment.NewLine + Environment.NewLine + gobjclsVariable.TWSResMgr.GetString("PROBLEM_PERSISTS"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            gobjclsFunction.MessageBoxShow(gobjclsVariable.TWSResMgr.GetString("INTERACTIVE_UNAVAILABLE") + Environment.NewLine + Environment.NewLine + gobjclsVariable.TWSResMgr.GetString("PROBLEM_PERSISTS"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else
                {
                    clsConstantsEnums.gbIsStreamerConnectionLost = true;

                    clsMain.gobjFrmMdi.SetConnectionStatus();

                    // In this branch the socket is null, so this test always holds and the
                    // streamer-unavailable text is the one shown.
                    if (mobjSelectiveSock == null || mobjSelectiveSock.State == WinsockStates.sckClosed)
                    {
                        gobjclsFunction.MessageBoxShow(gobjclsVariable.TWSResMgr.GetString("STREAMER_UNAVAILABLE") + Environment.NewLine + Environment.NewLine + gobjclsVariable.TWSResMgr.GetString("PROBLEM_PERSISTS"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        gobjclsFunction.MessageBoxShow(gobjclsVariable.TWSResMgr.GetString("INTERACTIVE_UNAVAILABLE") + Environment.NewLine + Environment.NewLine + gobjclsVariable.TWSResMgr.GetString("PROBLEM_PERSISTS"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }

            }
            catch (Exception ex)
            {
                gobjclsFunction.LogException(EnumLogFOR.Desktop, ex);
            }
        }
        #endregion

        #region socketMethods
        /// <summary>
        /// Socket Methods
        /// socket disconnected method. 
        /// </summary>
        private void mobjSelectiveSock_Disconnected(object sender, EventArgs e)
        {
            try
            {

                string connectedAddress = string.Empty;
                LoginParameters loginParam = new LoginParameters();
                StringBuilder consoleBuilder = new StringBuilder();
                gobjclsFunction.LogInformation(EnumLogFOR.Desktop, "mobjSelectiveSock_Disconnected", "selective socket disconnected event");
                // Everything below depends on a connect response having been seen; without one, a
                // drop is only logged.
                if (gbStreamerResponse)
                {
                    gbIsStreamerConnectionLost = true;
                    gobjclsSystemMessages.SendSystemMessage("Streamer Disconnected");
                    if (gbStreamerReconnect && clsMain.gobjFrmMdi != null)
                    {
                        clsMain.gobjFrmMdi.enableDisableReconnectStreamer(true); // SR_ReConnection
                    }
                    if (gbPublicChk)
                    {
                        // For a fixed set of organisation names with gbPublicChk on, the form's
                        // keepalive timers are stopped. The inner gbPublicChk test already holds
                        // here, so the selective keepalive timer is stopped as well.
                        if ("LANNELIA".Equals(clsVariables.gstrOrganisation) || "FENSANOR".Equals(clsVariables.gstrOrganisation)
                             || "AXIS".Equals(clsVariables.gstrOrganisation) || "NORBENO".Equals(clsVariables.gstrOrganisation))
                        {

                            if (gbPublicChk || gbSelectiveChk)
                            {
                                clsMain.gobjFrmMdi.StopKeepAliveSelectiveRespThreadingTimer();
                            }
                            clsMain.gobjFrmMdi.StopKeepAliveRespThreadingTimer();
                        }
                    }
                    // isStreamerErrorReceived is set by CloseConnection(true). While it is set,
                    // neither the reconnect nor the relogon timer starts, which keeps a forced
                    // close closed.
                    if (!isStreamerErrorReceived)
                    {
                        clsMain.gobjFrmMdi.ReconnectStreamerServer();
                    }
                    if (gbStreamerReconnect)
                    {
                        consoleBuilder.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                        // The login entry is keyed by RemoteHost followed directly by RemotePort
                        // with no separator; for example, host "hostA" and port 8000 give
                        // "hostA8000". A missing key throws and is logged by the catch.
                        connectedAddress = mobjSelectiveSock.RemoteHost + mobjSelectiveSock.RemotePort.ToString();
                        loginParam = loginParameters[connectedAddress];
                        // The entry is read, changed and stored back under the same key. A
                        // disconnect resets retryTimes to zero, unlike the error handler, which
                        // increments it, and the relogon timer then starts with 0.
                        loginParam.retryTimes = 0;
                        loginParam.isConnectionSent = false;
                        loginParam.isRetry = true;
                        isStreamerConnectionSuccessful = false;
                        loginParameters[connectedAddress] = loginParam;
                        consoleBuilder.Append(Environment.NewLine + "Disconnection for: " + loginParam.logType.ToString());
                        if (!isStreamerErrorReceived)
                        {
                            consoleBuilder.Append(Environment.NewLine + "Starting Timer");
                            gobjclsFunction.StartTmrAutoReLogon(0);
                            consoleBuilder.Append(Environment.NewLine + "Timer Started");
                        }
                        gobjclsFunction.LogInformation(EnumLogFOR.Desktop, "clsSelectiveBcast:mobjSelectiveSock_Disconnected", consoleBuilder.ToString());
                    }


                }
            }
            catch (Exception ex)
            {

                gobjclsFunction.LogException(EnumLogFOR.Desktop, ex);

            }
        }

        /// <summary>
        /// socket Error Received methhod 
        /// </summary>
        private void mobjSelectiveSock_ErrorReceived(object sender, WinsockErrorReceivedEventArgs e)
        {

            try
            {

                string connectedAddress = string.Empty;
                LoginParameters loginParam = new LoginParameters();
                StringBuilder consoleBuilder = new StringBuilder();
                // The error code, message and details are logged first, whatever the reconnect
                // setting.
                gobjclsFunction.LogInformation(EnumLogFOR.Desktop, "clsSelectiveBcast", "mobjSelectiveSock_ErrorReceived " + e.ErrorCode, null, "", EnumCriticality.Low, EnumRespOutputColor.Red, "", EnumRequestType.MarketWatch);
                gobjclsFunction.LogInformation(EnumLogFOR.Desktop, "clsSelectiveBcast", "mobjSelectiveSock_ErrorReceived:Message " + e.Message + Environment.NewLine + "Details: " + e.Details, null, "", EnumCriticality.Low, EnumRespOutputColor.Red, "", EnumRequestType.MarketWatch);
                if (gbStreamerReconnect)
                {
                    if (clsMain.gobjFrmMdi != null)
                    {
                        clsMain.gobjFrmMdi.enableDisableReconnectStreamer(true);
                    }
                    connectedAddress = mobjSelectiveSock.RemoteHost + mobjSelectiveSock.RemotePort.ToString();
                    consoleBuilder.Append(Environment.NewLine + "Error Received from id: " + connectedAddress);
                    // An error whose message contains "SUCCESS" in any case is not treated as a
                    // failed login. Any other error increments retryTimes, marks the entry for
                    // retry, starts the relogon timer with 3000 unless a forced close happened,
                    // and closes the socket.
                    if (!e.Message.ToUpper().Contains("SUCCESS"))
                    {
                        loginParam = loginParameters[connectedAddress];
                        loginParam.retryTimes++;
                        loginParam.isConnectionSent = false;
                        loginParam.isRetry = true;
                        isStreamerConnectionSuccessful = false;
                        loginParameters[connectedAddress] = loginParam;
                        consoleBuilder.Append(Environment.NewLine + "Login failed for: " + loginParam.logType.ToString());
                        if (!isStreamerErrorReceived)
                        {
                            consoleBuilder.Append(Environment.NewLine + "Starting Timer");
                            gobjclsFunction.StartTmrAutoReLogon(3000);
                            consoleBuilder.Append(Environment.NewLine + "Timer Started");
                        }
                        mobjSelectiveSock.Close();
                    }
                }
                // Runs for every error. Setting StreamerReconnect makes the next connect response
                // take the re-registration path in MatrixStreamerResponse.
                gbIsStreamerConnectionLost = true;
                gobjclsVariable.StreamerReconnect = true;
                clsMain.gobjFrmMdi.SetConnectionStatus();


            }
            catch (Exception ex)
            {

                gobjclsFunction.LogException(EnumLogFOR.Desktop, ex);

            }
        }
        #endregion

        #region closeConnection
        /// <summary>
        /// This method closes the connection.. 
        /// </summary>
        public void CloseConnection(bool isForce)
        {
            try
            {
                // isForce true blocks the automatic reconnect and relogon paths in the
                // Disconnected and error handlers; false leaves them enabled and shows the
                // streamer-unavailable message.
                if (isForce)
                {
                    isStreamerErrorReceived = true; // this flag is to avoid timer to restablish connection.
                }

                // Only a connected socket is closed and disposed; the lost flag and the status
                // refresh below happen whatever state the socket is in.
                if (mobjSelectiveSock.State == WinsockStates.sckConnected)
                {
                    mobjSelectiveSock.Close();
                    mobjSelectiveSock.Dispose();
                }

                gbIsStreamerConnectionLost = true;
                clsMain.gobjFrmMdi.SetConnectionStatus();

                if (!isForce)
                {
                    gobjclsFunction.MessageBoxShow(gobjclsVariable.TWSResMgr.GetString("STREAMER_UNAVAILABLE") + Environment.NewLine + Environment.NewLine + gobjclsVariable.TWSResMgr.GetString("PROBLEM_PERSISTS"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                gobjclsFunction.LogException(EnumLogFOR.Desktop, ex);
            }
        }
        #endregion
        #endregion

    }
}
