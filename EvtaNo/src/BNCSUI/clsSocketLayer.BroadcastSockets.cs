/*
 * Handles the socket side of this class. When the main interactive socket disconnects or reports
 * an error, it resets the login state for that endpoint and schedules a reconnect or a relogon. It
 * also creates UDP broadcast senders, runs a background thread that listens on a UDP port for a
 * command to open the ticker securities window, and manages a TCP socket to InstTWS whose events
 * are shown in message boxes. Both main-socket handlers read, change and store back entries in
 * clsVariables.loginParameters, keyed by remote host followed by remote port. EncryptData
 * RSA-encrypts a byte payload in chunks and adds a length prefix.
 */
using System;
using System.Text;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.MiraVex;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{
    public partial class clsSocketLayer
    {
        #region Local_Variables
        public delegate void delConnectionLost(bool isConnectionLost);
        public delegate void DataReceivedEventHandler(byte[] data);
        public delegate void DataReceivedEventHandler<T>(T packet);
        #endregion
        #region EVENTS
        public delegate void SequenceNoCheckEventHandler(clsConstantsEnums.EnumInternalTranscode transcode, byte[] pDataReceived);
        /// <summary>
        /// Raised with a flag that says whether the connection was lost.
        /// </summary>
        public event delConnectionLost ConnectionLost;
        public delegate void TC_INT_CONNECTION_STATUS_RESPEventHandler(byte[] pDataReceived);
        public delegate void TC_INT_DOWNLOAD_COMMON_RESP_HDR_EventHandler(clsConstantsEnums.EnumInternalTranscode transcode, byte[] pDataReceived);
        public delegate void TC_INT_ORS_DOWNEventHandler();

        #endregion
        /// <summary>
        /// Runs when the main interactive socket drops. Most of the work happens only under relay
        /// logon: it marks the connection lost, refreshes the MDI status, enables reconnect and
        /// stops keep-alive timers for some organisations. It then resets the endpoint's login
        /// state and reconnects or starts the relogon timer. lstrSb collects a trace, which is
        /// logged at the end or passed to the error log if anything throws.
        /// </summary>
        private void mobjMartixSock_Disconnected(object sender, EventArgs e)
        {
            string lstrLoginType = string.Empty;
            clsVariables.LoginParameters loginCurrentParameters = new clsVariables.LoginParameters();
            System.Text.StringBuilder lstrSb = new System.Text.StringBuilder();
            try
            {
                if (clsBALCommon.gobjclsVariable.isRelayLogon)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "mobjMartixSock_Disconnected", "interactive socket disconnected event");
                    clsVariables.isConnectionLost = true;
                    clsMain.gobjFrmMdi.SetConnectionStatus();
                    if (clsMain.gobjFrmMdi!= null)
                    {
                        clsMain.gobjFrmMdi.enableDisableReconnect(true);
                    }
                    // Keep-alive timers are stopped only for these four organisation values and
                    // only when gbPublicChk is set; in that case the selective-response timer is
                    // stopped too.
                    if (clsVariables.gstrOrganisation.Equals ("NORBENO")||
                        clsVariables.gstrOrganisation.Equals ("AXIS")||
                        clsVariables.gstrOrganisation.Equals ("LANNELIA")||
                        clsVariables.gstrOrganisation.Equals ("FENSANOR") )
                    {
                        if (clsVariables.gbPublicChk)
                        {
                            if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk )
                            {
                                clsMain.gobjFrmMdi.StopKeepAliveSelectiveRespThreadingTimer();
                            }
                            clsMain.gobjFrmMdi.StopKeepAliveRespThreadingTimer();
                        }
                    }
                    
                    lstrSb.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                    lstrLoginType = mobjMartixSock.RemoteHost + mobjMartixSock.RemotePort.ToString();
                    loginCurrentParameters = clsVariables.loginParameters[lstrLoginType];
                    // A disconnect resets the retry count to zero and marks a retry as pending,
                    // while ErrorReceived increments the count. The changed parameters only take
                    // effect once they are assigned back under the same key.
                    loginCurrentParameters.retryTimes = 0;
                    loginCurrentParameters.isConnectionSent = false;
                    loginCurrentParameters.isRetry = true;
                    clsVariables.isConnectionSuccessful = false;
                    clsVariables.loginParameters[lstrLoginType] = loginCurrentParameters;
                    lstrSb.Append(Environment.NewLine + "Disconnection for for: " + loginCurrentParameters.logType.ToString());
                    // With no ORS error recorded, the MDI reconnects at once; otherwise
                    // reconnection is left to the auto-relogon timer, started with 0.
                    if (!clsVariables.isOrsErrorReceived)
                    {
                        lstrSb.Append(Environment.NewLine + "Starting to send reconnection");
                        clsMain.gobjFrmMdi.ReconnectOrsServer();
                        lstrSb.Append(Environment.NewLine + "Sent reconnection");
                    }
                    else
                    {
                        lstrSb.Append(Environment.NewLine + "Starting Timer");
                        clsBALCommon.gobjclsFunction.StartTmrAutoReLogon(0);
                        lstrSb.Append(Environment.NewLine + "Timer Started");
                    }
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "clsSocketLayer:mobjMartixSock_Disconnected", lstrSb.ToString());
                }
                // This check runs whether or not relay logon is active; without a gateway
                // connection in gateway mode, the user is told and the application exits.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.GATEWAY)
                {
                    if (!clsBALCommon.gobjclsVariable.lblGatewayConnect)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("No response from Gateway Server " + Environment.NewLine + clsBALCommon.gobjclsVariable.TWSResMgr.GetString("CONTACT_SYS_ADMIN"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Application.Exit();
                    }
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "clsSocketLayer", "mobjMartixSock_Disconnected", ex, lstrSb.ToString(), clsConstantsEnums.EnumCriticality.CR_LOW, clsConstantsEnums.EnumRespOutputColor.RED, "", clsConstantsEnums.EnumRequestType.ORSREQ);
            }
        }

        /// <summary>
        /// Always logs the error code, details and message, and enables reconnect when the MDI form
        /// exists.
        /// </summary>
        private void mobjMartixSock_ErrorReceived(object sender, WinsockErrorReceivedEventArgs e)
        {
            string lstrLoginType = string.Empty;
            clsVariables.LoginParameters loginCurrentParameters = new clsVariables.LoginParameters();
            System.Text.StringBuilder lstrSb = new System.Text.StringBuilder();
            try
            {
                lstrSb.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                lstrSb.Append(Environment.NewLine + "Error : " + Convert.ToString(e.ErrorCode) + "\n Error Details : " + e.Details + "\n Error message : " + e.Message);
                if (clsMain.gobjFrmMdi!=null)
                {
                    clsMain.gobjFrmMdi.enableDisableReconnect(true);
                }
                lstrLoginType = mobjMartixSock.RemoteHost + mobjMartixSock.RemotePort.ToString();
                lstrSb.Append(Environment.NewLine + "Error Received from id: " + lstrLoginType);
                // The check upper-cases the message first, so "success" in any case counts as not
                // a failure; then only the trace is logged and the socket stays open.
                if(!e.Message.ToUpper().Contains("SUCCESS"))
                {
                    loginCurrentParameters = clsVariables.loginParameters[lstrLoginType];
                    // Each failing error raises retryTimes by one, clears isConnectionSent and the
                    // global success flag, and marks a retry as pending before storing the entry
                    // back.
                    loginCurrentParameters.retryTimes += 1;
                    loginCurrentParameters.isConnectionSent = false;
                    loginCurrentParameters.isRetry = true;
                    clsVariables.isConnectionSuccessful = false;
                    clsVariables.loginParameters[lstrLoginType] = loginCurrentParameters;
                    lstrSb.Append(Environment.NewLine + "Login failed for: " + loginCurrentParameters.logType.ToString());
                    lstrSb.Append(Environment.NewLine + "Starting Timer");
                    // The relogon timer is started with 3000 here, against 0 after a plain
                    // disconnect; the socket is closed only after the timer is started.
                    clsBALCommon.gobjclsFunction.StartTmrAutoReLogon(3000);
                    lstrSb.Append(Environment.NewLine + "Timer Started");
                    mobjMartixSock.Close();
                }
                lstrSb.Append(Environment.NewLine + "Completing error activity");
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "clsSocketLayer:mobjMartixSock_ErrorReceived", lstrSb.ToString());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "clsSocketLayer", "mobjMartixSock_ErrorReceived", ex, lstrSb.ToString(), clsConstantsEnums.EnumCriticality.CR_LOW, clsConstantsEnums.EnumRespOutputColor.RED, "Try Reconnecting", clsConstantsEnums.EnumRequestType.ORSREQ);
            }
            
        }

        /// <summary>
        /// Creates the UDP broadcast sender only once. Later calls leave the existing socket and
        /// its port unchanged, whatever port they pass.
        /// </summary>
        public void SetupBroadcastSender(int Port)
        {
            if (mobjBcastSenderSock == null)
            {
                mobjBcastSenderSock = new Winsock();
                mobjBcastSenderSock.Protocol = WinsockProtocol.Udp;
                mobjBcastSenderSock.RemotePort = Port;
                mobjBcastSenderSock.LegacySupport = true;
            }
        }

        /// <summary>
        /// Same one-time setup as SetupBroadcastSender, for the separate RTD sender field.
        /// </summary>
        public void SetupBcastSenderRTD(int Port)
        {
            if (mobjBcastSenderRTD == null)
            {
                mobjBcastSenderRTD = new Winsock();
                mobjBcastSenderRTD.Protocol = WinsockProtocol.Udp;
                mobjBcastSenderRTD.RemotePort = Port;
                mobjBcastSenderRTD.LegacySupport = true;
            }
        }

        public delegate void OpenTickerSecuritiesEventEventHandler();
        /// <summary>
        /// Raised by OnDataArrival, so handlers run on the background receiver thread, not the UI
        /// thread.
        /// </summary>
        public event OpenTickerSecuritiesEventEventHandler OpenTickerSecuritiesEvent;

        /// <summary>
        /// The setter moves the DataArrival subscription. It detaches the handler from the old
        /// socket so that socket no longer calls into this class, then attaches it to the new one;
        /// assigning null only detaches.
        /// </summary>
        public Winsock mobjBcastReceiverSock
        {
            get { return withEventsField_mobjBcastReceiverSock; }
            set
            {
                if (withEventsField_mobjBcastReceiverSock != null)
                {
                    withEventsField_mobjBcastReceiverSock.DataArrival -= mobjBcastReceiverSock_DataArrival;
                }
                withEventsField_mobjBcastReceiverSock = value;
                if (withEventsField_mobjBcastReceiverSock != null)
                {
                    withEventsField_mobjBcastReceiverSock.DataArrival += mobjBcastReceiverSock_DataArrival;
                }
            }
        }
        /// <summary>
        /// Starts the background UDP listener on Port through StartWorkerThread, which first stops
        /// any listener already running.
        /// </summary>
        public void SetupBroadcastReceiver(int Port)
        {
            StartWorkerThread(Port);
        }

        /// <summary>
        /// Runs through the subscription made in the mobjBcastReceiverSock setter; Get returns the
        /// arrived data, which is cast to a byte array.
        /// </summary>
        private void mobjBcastReceiverSock_DataArrival(object sender, WinsockDataArrivalEventArgs e)
        {
            byte[] lByteReceived = (byte[])mobjBcastReceiverSock.Get();
        }

        /// <summary>
        /// Decodes the bytes with the system default encoding and compares the text with
        /// "showsecurities", ignoring case. Only a result of 0 raises OpenTickerSecuritiesEvent,
        /// and nothing happens when no handler is attached. Exceptions are rethrown to
        /// WorkerThread.
        /// </summary>
        private void OnDataArrival(byte[] lByteReceived)
        {
            try
            {
                if (string.Compare(Encoding.Default.GetString(lByteReceived).ToString(), "showsecurities", true) == 0)
                {
                    if (OpenTickerSecuritiesEvent != null)
                        OpenTickerSecuritiesEvent();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Runs on the thread created by StartWorkerThread, which passes the port boxed as an
        /// object. It binds a UDP socket on every local IPv4 address at that port and then blocks
        /// in Receive, handing each datagram to OnDataArrival. The loop ends only when the thread
        /// is aborted or an exception escapes, for example when Receive fails after
        /// StopWorkerThread closes the socket.
        /// </summary>
        private void WorkerThread(Object objPortNo)
        {
            EndPoint ep = new IPEndPoint(IPAddress.Any, Convert.ToInt32(objPortNo));
            this.socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            this.socket.Bind(ep);
            this.socket.ReceiveBufferSize = 100;
            while (true)
            {
                // A fresh zeroed buffer is made for each datagram, so bytes from an earlier,
                // longer datagram never carry over.
                byte[] lByteReceived=new byte[101];
                socket.Receive(lByteReceived);
                OnDataArrival(lByteReceived);
            }
        }

        /// <summary>
        /// Any previous listener is stopped first, so two threads never try to bind the same port
        /// at once; a second Bind on a port still in use would fail.
        /// </summary>
        public void StartWorkerThread(int portNo)
        {
            if (this.worker != null)
                StopWorkerThread();
            var workerStart = new ParameterizedThreadStart(WorkerThread);
            this.worker = new Thread(workerStart);
            this.worker.Start(portNo);
        }
        /// <summary>
        /// Aborts the thread if it exists and has not stopped, then closes the socket and ignores
        /// any error from Close. Both fields are set to null, so repeated calls do nothing and a
        /// later StartWorkerThread starts clean.
        /// </summary>
        public void StopWorkerThread()
        {
            if (this.worker != null && this.worker.ThreadState != ThreadState.Stopped)
                this.worker.Abort();
            this.worker = null;
            if (this.socket != null)
            {
                try { this.socket.Close(); }
                catch { /* Ignore any exceptions*/ }
                finally { this.socket = null; }
            }
        }

        /// <summary>
        /// Replaces any previous InstTWS socket by closing and disposing it, then builds a new TCP
        /// Winsock. All five handlers are wired before Connect, so they receive the result of the
        /// connection attempt.
        /// </summary>
        public void SetupInstTWS(int Port)
        {
            if (mobjInstTWSSock != null)
            {
                mobjInstTWSSock.Close();
                mobjInstTWSSock.Dispose();
            }
            mobjInstTWSSock = new Winsock();
            mobjInstTWSSock.Connected += mobjInstTWSSock_Connected;
            mobjInstTWSSock.DataArrival += mobjInstTWSSock_DataArrival;
            mobjInstTWSSock.Disconnected += mobjInstTWSSock_Disconnected;
            mobjInstTWSSock.ErrorReceived += mobjInstTWSSock_ErrorReceived;
            mobjInstTWSSock.SendComplete += mobjInstTWSSock_SendComplete;
            mobjInstTWSSock.Protocol = WinsockProtocol.Tcp;
            mobjInstTWSSock.RemotePort = Port;
            mobjInstTWSSock.LegacySupport = true;
            mobjInstTWSSock.Connect();
        }
        /// <summary>
        /// Connected and SendComplete only inform the user through message boxes.
        /// </summary>
        private void mobjInstTWSSock_Connected(object sender, WinsockConnectedEventArgs e)
        {
            clsBALCommon.gobjclsFunction.MessageBoxShow("Connected to InstTWS", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        private void mobjInstTWSSock_SendComplete(object sender, WinsockSendEventArgs e)
        {
            clsBALCommon.gobjclsFunction.MessageBoxShow("Data sent to InstTWS", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// MessageBox.Show blocks until the user dismisses it, so ProcessInstTWSData runs only
        /// after the box is closed.
        /// </summary>
        private void mobjInstTWSSock_DataArrival(object sender, WinsockDataArrivalEventArgs e)
        {
            Object pobjReceived = null;
            pobjReceived = mobjInstTWSSock.Get();
            MessageBox.Show("Data received from InstTWS");
            ProcessInstTWSData(pobjReceived);
        }

        private void mobjInstTWSSock_Disconnected(object sender, EventArgs e)
        {
            MessageBox.Show("Disconnected from InstTWS");
        }

        /// <summary>
        /// The socket is closed and set to null, so the next SetupInstTWS builds a new one without
        /// closing it again. Any exception here is logged instead of reaching the caller.
        /// </summary>
        private void mobjInstTWSSock_ErrorReceived(object sender, WinsockErrorReceivedEventArgs e)
        {
            try
            {
                mobjInstTWSSock.Close();
                mobjInstTWSSock = null;

                MessageBox.Show("Error received from InstTWS");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "clsSocketLayer:mobjInstTWSSock_ErrorReceived", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CR_LOW, clsConstantsEnums.EnumRespOutputColor.RED, "To be decided", clsConstantsEnums.EnumRequestType.ORSREQ);
            }
        }
        /// <summary>
        /// The payload is cast to a byte array only when it is not null; a payload of another type
        /// makes the cast throw, and the error is logged.
        /// </summary>
        private void ProcessInstTWSData(object pobjReceived)
        {
            try
            {
                if (pobjReceived != null)
                {
                    byte[] mByteReceived = (byte[])pobjReceived;
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "clsSocketLayer:ProcessInstTWSData", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CR_LOW, clsConstantsEnums.EnumRespOutputColor.RED, "To be decided", clsConstantsEnums.EnumRequestType.ORSREQ);
            }
        }

        /// <summary>
        /// Decodes the bytes with the default encoding and RSA-encrypts the text through RsaEncrypt
        /// with the registry public key path, in chunks of at most 214 characters. Each encrypted
        /// block is decoded back to a string with the default encoding, the blocks are joined, and
        /// the total length is added in front. On any failure the error is logged and null is
        /// returned.
        /// </summary>
        public static string EncryptData(byte[] mbyte)
        {
            string lstrPublicKey = string.Empty;
            string strData=string.Empty;
            Double ldblIntLoop = 0;
            double ldblLoop = 0;
            string lstrReqID = string.Empty;
            string lstrItem = string.Empty;
            byte[] lstrReturnData;
            int llngStart = 0;
            int llngEnd = 0;
            string lstrEncryptedData = string.Empty;
            string lstrData = string.Empty;
            try
            {
                strData = Encoding.Default.GetString(mbyte);
                ldblLoop = Strings.Len(strData);
                if (ldblLoop <= 214)
                {
                    lstrReturnData = clsBALCommon.gobjclsFunction.RsaEncrypt(strData, clsBALCommon.gobjclsVariable.RegistryPublicKeyPath, lstrPublicKey);
                    lstrData = Encoding.Default.GetString(lstrReturnData);
                }
                else
                {
                    // For 500 characters, Math.Ceiling(500 / 214) gives 3 chunks: 0 to 214, 214 to
                    // 428, and the last iteration takes Substring(428), the final 72 characters.
                    // For exactly 428 characters the count is 2 and both chunks are 214 long.
                    ldblIntLoop = Math.Ceiling(ldblLoop / 214);
                    llngStart = 0;
                    for (long i = 1; i <= ldblIntLoop; i++)
                    {
                        llngEnd = (int)(i * 214);
                        if (i == ldblIntLoop)
                        {
                            lstrItem = strData.Substring(llngStart);
                            ldblLoop = Strings.Len(lstrItem);
                        }
                        else
                        {
                            lstrItem = strData.Substring(llngStart, 214);
                            ldblLoop = Strings.Len(lstrItem);
                        }
                        lstrReturnData = clsBALCommon.gobjclsFunction.RsaEncrypt(lstrItem, clsBALCommon.gobjclsVariable.RegistryPublicKeyPath, lstrPublicKey);
                        lstrData = lstrData + Encoding.Default.GetString(lstrReturnData);
                        // llngEnd is always i * 214, so each chunk starts where the previous one
                        // ended.
                        llngStart = llngEnd;
                    }
                }

                // The length counts characters of the joined encrypted string, and PadRight(4)
                // pads it on the right: 684 becomes "684 ". PadRight never truncates, so the
                // prefix is exactly four characters only for lengths under 10000.
                int intLength = Strings.Len(lstrData);
                string llngLength = intLength.ToString().Trim();
                lstrReqID = string.Empty;
                return llngLength.PadRight(4) + lstrData;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR, "clsSocketLayer:EncryptData", string.Empty, ex, string.Empty, clsConstantsEnums.EnumCriticality.CR_LOW, clsConstantsEnums.EnumRespOutputColor.RED, "To be decided", clsConstantsEnums.EnumRequestType.ORSREQ);
                return null;
            }
        }
    }
}
