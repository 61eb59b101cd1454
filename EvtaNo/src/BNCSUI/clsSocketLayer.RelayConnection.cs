/*
 * Manages the relay socket to the ORS server: it opens or reuses a connection, sends a logon
 * request and splits incoming data into messages. MatrixOrsRelayConnect creates the socket on
 * first use, hooks its four events and stores the logon bytes in mbyte. If the socket is already
 * connected, the bytes go out at once. Otherwise a connect is started, and
 * mobjMartixSock_Connected sends mbyte when the connection comes up, then clears it. Incoming
 * bytes arrive through mobjMartixSock_DataArrival, are decrypted in ProcessData, cut into
 * header-framed messages and passed to MatrixOrsRespone; the socket field and mbyte are shared by
 * all these methods.
 */
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using EvtaNo.BNCSUI;
using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Timers;
using System.Windows.Forms;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
using BNCSComponentLayer = RaldeVia.DrataVex;

namespace EvtaNo.BNCSUI
{
    public partial class clsSocketLayer
    {
        #region Connection details
        /// <summary>	
        ///	This method used to Establish the Connection with Mtrix Server.		
        ///	</summary>	
        ///	<example><code>	
        ///	mobjMartixSock.Connect();	
        ///	</code></example>	
        public void MatrixOrsRelayConnect(byte[] pbtLogonRequest)
        {
            // The socket is built and its handlers wired only on the first call; later calls reuse
            // the same object, so the handlers are not attached twice.
            if (mobjMartixSock == null)
            {
                // The second Winsock argument is true only when gbPublicChk is set and the
                // organisation is HSL or SBI; every other combination passes false.
                if (clsVariables.gbPublicChk == true)
                {
                    if ("HSL".Equals(clsVariables.gstrOrganisation) || "SBI".Equals(clsVariables.gstrOrganisation))
                    {
                        mobjMartixSock = new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.Winsock(RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle, true);
                    }
                    else
                    {
                        mobjMartixSock = new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.Winsock(RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle, false);
                    }
                }
                else
                {
                    mobjMartixSock = new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.Winsock(RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle, false);
                }

                // All four handlers are tied to this one socket object; Connected is the one that
                // sends the pending logon request.
                mobjMartixSock.Connected += new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.IWinsock.ConnectedEventHandler(mobjMartixSock_Connected);
                mobjMartixSock.DataArrival += new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.IWinsock.DataArrivalEventHandler(mobjMartixSock_DataArrival);
                mobjMartixSock.Disconnected += new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.IWinsock.DisconnectedEventHandler(mobjMartixSock_Disconnected);
                mobjMartixSock.ErrorReceived += new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.IWinsock.ErrorReceivedEventHandler(mobjMartixSock_ErrorReceived);

            }
            // Stored in mbyte so that mobjMartixSock_Connected can send it once a connect started
            // further down completes.
            mbyte = pbtLogonRequest;
            // When already connected, the request is sent at once, but mbyte still keeps it
            // because only the Connected handler clears it.
            if (mobjMartixSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.Connected)
            {
                if (clsVariables.RegistryBCastMode == EnumBCastMode.Encryption)
                {
                    // EncryptData's result is sent in place of the raw bytes, and the local is
                    // blanked to an empty string after sending.
                    var eData = EncryptData(pbtLogonRequest);
                    mobjMartixSock.Send(eData);
                    eData = string.Empty;
                }
                else
                    mobjMartixSock.Send(pbtLogonRequest);
            }
            else if (mobjMartixSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.Error || mobjMartixSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.Closed)
            {
                // Disconnected is unhooked around Close and Dispose so the handler does not run
                // for this teardown, then hooked again so later disconnects still reach it. No
                // connect is started in this branch; the request simply stays in mbyte.
                mobjMartixSock.Disconnected -= new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.IWinsock.DisconnectedEventHandler(mobjMartixSock_Disconnected);
                mobjMartixSock.Close();
                mobjMartixSock.Dispose();
                mobjMartixSock.Disconnected += new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.IWinsock.DisconnectedEventHandler(mobjMartixSock_Disconnected);
            }
            else
            {
                // Any state other than Connected, Error or Closed reaches here: TCP is chosen,
                // host and port come from the login object and Connect starts the connection, so
                // the logon request goes out later from mobjMartixSock_Connected.
                mobjMartixSock.LegacySupport = true;
                mobjMartixSock.Protocol = RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockProtocol.Tcp;
                mobjMartixSock.RemoteHost = clsBALCommon.gobjclsLogin.IPAddr;
                mobjMartixSock.RemotePort = clsBALCommon.gobjclsLogin.RmiPort;
                mobjMartixSock.Connect();
                // gbChkOrsConn is reset and EnumCurrentPort set to Secondary_IP each time a
                // connect is started from this method.
                clsVariables.gbChkOrsConn = false;
                EnumCurrentPort = EnumReconnectToServer.Secondary_IP;
            }
        }

        /// <summary>
        /// Same flow as the overload above, except the host and port come from the caller and the
        /// second Winsock argument depends only on gbPublicChk, not on the organisation.
        /// </summary>
        public void MatrixOrsRelayConnect(byte[] pbtLogonRequest, string IP, int port)
        {

            if (mobjMartixSock == null)
            {
                if (clsVariables.gbPublicChk == true)
                {
                    mobjMartixSock = new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.Winsock(RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle, true);
                }
                else
                {
                    mobjMartixSock = new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.Winsock(RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle, false);
                }
                
                mobjMartixSock.Connected += new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.IWinsock.ConnectedEventHandler(mobjMartixSock_Connected);
                mobjMartixSock.DataArrival += new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.IWinsock.DataArrivalEventHandler(mobjMartixSock_DataArrival);
                mobjMartixSock.Disconnected += new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.IWinsock.DisconnectedEventHandler(mobjMartixSock_Disconnected);
                mobjMartixSock.ErrorReceived += new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.IWinsock.ErrorReceivedEventHandler(mobjMartixSock_ErrorReceived);

            }
            mbyte = pbtLogonRequest;
            if (mobjMartixSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.Connected)
            {
                if (clsVariables.RegistryBCastMode == EnumBCastMode.Encryption)
                {
                    var eData = EncryptData(pbtLogonRequest);
                    mobjMartixSock.Send(eData);
                    eData = string.Empty;
                }
                else
                {
                    mobjMartixSock.Send(pbtLogonRequest);
                }
            }
            else if (mobjMartixSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.Error || mobjMartixSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.Closed)
            {
                mobjMartixSock.Disconnected -= new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.IWinsock.DisconnectedEventHandler(mobjMartixSock_Disconnected);
                mobjMartixSock.Close();
                mobjMartixSock.Dispose();
                mobjMartixSock.Disconnected += new RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.IWinsock.DisconnectedEventHandler(mobjMartixSock_Disconnected);
            }
            else
            {
                mobjMartixSock.LegacySupport = true;
                mobjMartixSock.Protocol = RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockProtocol.Tcp;
                // The caller's address replaces the login object's IPAddr and RmiPort used by the
                // other overload.
                mobjMartixSock.RemoteHost = IP;
                mobjMartixSock.RemotePort = port;
                mobjMartixSock.Connect();
                clsVariables.gbChkOrsConn = false;
                EnumCurrentPort = EnumReconnectToServer.Secondary_IP;
            }
        }

        /// <summary>	
        ///	This method used to Disconnect the Connection with Mtrix Server.		
        ///	</summary>	
        ///	<example><code>	
        ///	mobjMartixSock.Close();	
        ///	</code></example>	
        public void MatrixOrsRelayDisconnect()
        {
            // Exceptions from Close are logged, not rethrown; a null socket field also ends up in
            // this catch as a null reference exception.
            try
            {
                mobjMartixSock.Close();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOG, "clsSocketLayer", "MatrixOrsRelayDisconnect", ex, string.Empty, clsConstantsEnums.EnumCriticality.ERR, clsConstantsEnums.EnumRespOutputColor.Green, "Socket Not able to close", clsConstantsEnums.EnumRequestType.COMMON);
            }
        }

        /// <summary>
        /// Hands the raw received bytes to the login object's ProxyDataReceived without decoding
        /// anything here.
        /// </summary>
        private void LogonResponse(byte[] lByteReceived)
        {
            clsBALCommon.gobjclsLogin.ProxyDataReceived(lByteReceived);
        }

        /// <summary>
        /// Runs when a connect started in MatrixOrsRelayConnect completes; it records success,
        /// updates the matching loginParameters entry, logs the result and sends the stored logon
        /// request.
        /// </summary>
        private void mobjMartixSock_Connected(object sender, RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockConnectedEventArgs e)
        {
            var connID = string.Empty;
            clsVariables.LoginParameters loginParameters = new clsVariables.LoginParameters();


            StringBuilder objSB = new StringBuilder();

            try
            {
                objSB.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                connID = mobjMartixSock.RemoteHost + mobjMartixSock.RemotePort.ToString();

                if (clsMain.gobjFrmMdi != null)
                {
                    // Reconnect is disabled on the main form once a connection is up, but only if
                    // that form exists.
                    clsMain.gobjFrmMdi.enableDisableReconnect(false);
                }

                objSB.Append(System.Environment.NewLine + "Connected to id: " + connID);
                clsVariables.isConnectionSuccessful = true;
                // The entry is read, changed and written back to the dictionary, so the update
                // holds even if LoginParameters is a value type. With no matching entry, the log
                // line below shows the default fields of a fresh LoginParameters.
                if (clsVariables.loginParameters.ContainsKey(connID))
                {
                    loginParameters = clsVariables.loginParameters[connID];
                    loginParameters.isConnectionSuccessful = true;
                    loginParameters.isConnectionSent = false;
                    loginParameters.isRetry = true;
                    clsVariables.loginParameters[connID] = loginParameters;
                }
                objSB.Append(System.Environment.NewLine + "Login Parameters: IP: " + loginParameters.IP + " Port: " + loginParameters.port);
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOG, "clsSocketLayer:mobjMartixSock_Connected", objSB.ToString());
                // AES_Encrypt is called with its flag fixed at true here, whereas ProcessData
                // passes gbPublicChk as the flag to AES_Decrypt.
                if (clsVariables.RegistryBCastMode == EnumBCastMode.Encryption)
                {
                    mobjMartixSock.Send(clsBALCommon.gobjclsFunction.AES_Encrypt(mbyte, true));
                }
                else
                {
                    mobjMartixSock.Send(mbyte);
                }
                // Cleared so the same logon request is not sent again on a later connect unless
                // MatrixOrsRelayConnect stores a new one.
                mbyte = null;
            }
            catch (System.Exception Exp)
            {
                // Any exception, including one thrown by Send, is logged together with whatever
                // text had been built so far.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOG, "clsSocketLayer:mobjMartixSock_Connected", objSB.ToString(), Exp, string.Empty, EnumCriticality.ERR, EnumRespOutputColor.Green, "To be decided", EnumRequestType.COMMON);
            }
        }

        /// <summary>	
        /// This event will fire when connection with ORS is sucessfull	
        /// </summary>	
        public string ConnectedORS()
        {
            // Builds the same host-plus-port ID as the Connected handler, logs it and returns it;
            // if reading the socket throws, the error is logged and the empty string is returned.
            StringBuilder sb = new StringBuilder();
            string connID = string.Empty;
            try
            {
                sb.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                connID = mobjMartixSock.RemoteHost + mobjMartixSock.RemotePort.ToString();
                sb.Append("Connected to ORS: " + connID);
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOG, "clsSocketLayer:ConnectedORS", sb.ToString());
            }
            catch (System.Exception Exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOG, "clsSocketLayer:ConnectedORS", sb.ToString(), Exp, string.Empty, EnumCriticality.ERR, EnumRespOutputColor.Green, "To be decided", EnumRequestType.COMMON);
            }
            return connID;
        }


        #endregion

        #region Data_Arrival

        /// <summary>	
        /// This event will fire when data is arraived from ORS,it needs to be proccessed to get meaningfull result	
        /// </summary>	
        private void mobjMartixSock_DataArrival(object sender, RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockDataArrivalEventArgs e)
        {
            try
            {
                // Get returns the received data as an object, which ProcessData then casts to a
                // byte array.
                object pobjReceived = mobjMartixSock.Get();
                if (pobjReceived != null)
                {

                    ProcessData(pobjReceived);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOG, " mobjMartixSock_DataArrival Error occured ", " pobjReceived=null received");
                }
            }

            catch (System.Exception Exp)
            {
                // Exceptions are logged here so that a failure while handling a packet does not
                // propagate out of the socket's event.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOG, "clsSocketLayer:mobjMartixSock_DataArrival", string.Empty, Exp, string.Empty, EnumCriticality.ERR, EnumRespOutputColor.Green, "To be decided", EnumRequestType.COMMON);
            }
        }

        /// <summary>	
        /// This event will fire when connection with ORS is sucessfull	
        /// </summary>	
        private void ProcessData(object pobjReceived)
        {

            // Decrypts one received buffer and walks it as a sequence of messages. Each message
            // starts with a 32-byte header whose MsgLength counts the whole message, header
            // included, since each copy starts at the header's own offset.
            byte[] lbytTemp = null;

            try
            {
                if (pobjReceived != null)
                {
                    lbytTemp = (byte[])pobjReceived;
                    // AES_Decrypt receives gbPublicChk itself as its flag.
                    if (clsVariables.gbPublicChk)
                    {
                        lbytTemp = clsBALCommon.gobjclsFunction.AES_Decrypt(lbytTemp, true);
                    }
                    else
                    {
                        lbytTemp = clsBALCommon.gobjclsFunction.AES_Decrypt(lbytTemp, false);
                    }

                    char ExCode;
                    long OffSet = 0;
                    // A buffer shorter than one header is dropped without any logging.
                    if (lbytTemp.Length >= 32)
                    {
                        // The index i only bounds the loop; the real read position is OffSet, and
                        // the loop normally ends through one of the breaks below.
                        for (int i = 0; i <= lbytTemp.Length - 1; i++)
                        {
                            byte[] objTempHeader = null;
                            objTempHeader = new byte[32];
                            ExCode = '\0';

                            // Stops once fewer than 32 bytes remain, so a trailing partial header
                            // is discarded rather than kept for the next arrival.
                            if (lbytTemp.Length < OffSet + 32)
                                break;

                            System.Array.Copy(lbytTemp, OffSet, objTempHeader, 0, 32);

                            RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER objRespHeader = new RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER();
                            // The 32 header bytes are mapped onto INT_RESP_HEADER, and Twiddle is
                            // called on it before any field is read.
                            objRespHeader = (RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_RESP_HEADER)clsBALCommon.ConvertByteTOStructure(objTempHeader, objRespHeader.GetType());
                            objRespHeader.Twiddle();
                            // Clock messages are only logged and, for some organisations, checked
                            // with ValidateProxcyConnector; they are never passed on to
                            // MatrixOrsRespone.
                            if (objRespHeader.MsgCode == (int)EnumInternalTranscode.EXCGCD_NTWK_ORS_CLOCK)
                            {
                                string values;
                                values = "SeqNo= "
                                    + objRespHeader.SeqNo
                                    + "MsgLength= "
                                    + objRespHeader.MsgLength
                                    + "MsgCode="
                                    + objRespHeader.MsgCode
                                    + ", ExcgId="
                                    + clsBALCommon.gobjclsFunction.getString(objRespHeader.ExcgId)
                                    + ", ErrorId="
                                    + objRespHeader.ErrorId
                                    + ",UserIdOrLogPktId= "
                                    + objRespHeader.UserIdOrLogPktId
                                    + ", UserTypeOrLogInfoType="
                                    + objRespHeader.UserTypeOrLogInfoType
                                    + ",TimeStamp= "
                                    + objRespHeader.TimeStamp
                                    + ",Segment= "
                                    + objRespHeader.Segment;
                                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOG, "ClsSocketlayer", values);

                                // The outer test admits AXIS and SBI. The inner branch also names
                                // HSL, but only SBI can pass both tests, and that branch runs only
                                // when the first ValidateProxcyConnector call returns false.
                                if ((clsVariables.gstrOrganisation == "AXIS" || clsVariables.gstrOrganisation == "SBI"))
                                {
                                    if (clsBALCommon.gobjclsFunction.ValidateProxcyConnector(objRespHeader, string.Empty) == true)
                                    {
                                        clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOG, this.ToString(), "LOGON Error occured", null, clsBALCommon.gobjclsFunction.StructureToString(objRespHeader), EnumCriticality.ERR, EnumRespOutputColor.Green, "", EnumRequestType.LOGIN);
                                    }

                                    else
                                    {
                                        if ((clsVariables.gstrOrganisation == "HSL" || clsVariables.gstrOrganisation == "SBI") && clsBALCommon.gobjclsFunction.ValidateProxcyConnector(objRespHeader) == true)
                                        {
                                            clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOG, this.ToString(), "LOGON Error occured", null, clsBALCommon.gobjclsFunction.StructureToString(objRespHeader), EnumCriticality.ERR, EnumRespOutputColor.Green, "", EnumRequestType.LOGIN);
                                        }
                                    }

                                }
                            }
                            else
                            {
                                byte[] objTempData = null;
                                // A message is dispatched only if its length is positive and it
                                // fits entirely in the bytes that remain; a message longer than
                                // the remainder is skipped, and the next pass then stops at the
                                // header check.
                                if (objRespHeader.MsgLength > 0 && (lbytTemp.Length - OffSet) >= objRespHeader.MsgLength)
                                {
                                    objTempData = new byte[objRespHeader.MsgLength];
                                    System.Array.Copy(lbytTemp, OffSet, objTempData, 0, objRespHeader.MsgLength);
                                    // The header's Segment value is handed on as the exchange code
                                    // for this message.
                                    ExCode = objRespHeader.Segment;
                                    MatrixOrsRespone(objTempData, (EnumInternalTranscode)objRespHeader.MsgCode, ExCode);
                                    objTempHeader = null;
                                    objTempData = null;
                                    ExCode = '\0';

                                }
                            }
                            // A zero or negative length would leave OffSet unchanged and reread
                            // the same header, so it ends the loop instead.
                            if (objRespHeader.MsgLength <= 0)
                                break;
                            // For example, a 100-byte buffer whose headers give lengths 60 and 40
                            // dispatches bytes 0 to 59, then 60 to 99. OffSet becomes 100, and the
                            // next pass breaks because fewer than 32 bytes remain; clock messages
                            // advance OffSet by their MsgLength too.
                            OffSet = OffSet + objRespHeader.MsgLength;
                        }

                    }

                }

            }
            catch (System.Exception Exp)
            {
                // Any exception, such as a failed cast or decrypt, abandons the rest of the buffer
                // and is only logged.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.LOG, "clsSocketLayer:ProcessData", string.Empty, Exp, string.Empty, EnumCriticality.ERR, EnumRespOutputColor.Green, "To be decided", EnumRequestType.COMMON);
            }
        }
        #endregion
    }
}
