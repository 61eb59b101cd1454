/*
 * Runs a local TCP server on port 9002 that exchanges ASCII text with one connected peer at a time
 * and turns each received chunk into a blackBoxResp event. The constructor binds and listens, then
 * starts a background thread running IVRSDataArrival. That thread accepts a client, stores it in
 * socketBBWorker and keeps reading from it. SendDataToIVRS writes back through that same socket,
 * so it can reach a peer only after the thread has accepted one. SpeedexLogin pushes a string into
 * the same event path without touching any socket.
 */
using RaldeVia.MiraVex;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace EvtaNo.BNCSUI
{
    public class clsBBSockLayer 
    {
        #region Members
       /// <summary>
       /// Every instance binds this port, so a second listener on the same address fails at Bind
       /// and only logs the SocketException.
       /// </summary>
       const int portOWS = 9002;
        private Socket socketBBListener;
        /// <summary>
        /// Written by the receive thread and used by SendDataToIVRS on the caller's thread; it
        /// stays null until the first client connects.
        /// </summary>
        private Socket socketBBWorker;
        /// <summary>
        /// Static, so a later instance replaces the reference held for an earlier one.
        /// </summary>
        private static Thread threadIVRS;
        #endregion Members
        #region DataRecEvent
        public delegate void DataReceivedEventHandler(string data);
        public event DataReceivedEventHandler blackBoxResp;
        /// <summary>
        /// The event is passed in as a parameter and checked for null, so with no subscribers the
        /// data is simply dropped.
        /// </summary>
        protected void OnDataReceived(DataReceivedEventHandler dataReceivedEvent, string data)
        {
            if (dataReceivedEvent != null)
            {
                dataReceivedEvent(data);
            }
        }

        public delegate void DataReceivedEventHandler<T>(T packet);
        /// <summary>
        /// Same null-checked raise as above, for handlers that take a typed packet instead of a
        /// string.
        /// </summary>
        protected void OnDataReceived<T>(DataReceivedEventHandler<T> dataReceivedEvent, T packet)
        {
            if (dataReceivedEvent != null)
            {
                dataReceivedEvent(packet);
            }
        }
        #endregion DataRecEvent

        #region Constructor    

        public clsBBSockLayer()
        {
            try
            {
                //Getting IP for OWS program.
                IPHostEntry _ip = Dns.GetHostEntry("localhost");
                IPAddress iIPaddr;
                IPAddress.TryParse("127.0.0.1",out iIPaddr);//ip address use defult value.
                foreach (IPAddress ip in _ip.AddressList)
                {
                    if (AddressFamily.InterNetwork.Equals(ip.AddressFamily))
                    {
                        iIPaddr = ip;
                        break;
                    }
                }
               
                
                socketBBListener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                IPEndPoint serversocketendpoint = new IPEndPoint(iIPaddr, portOWS);
                socketBBListener.Bind(serversocketendpoint);
                // Up to 10 pending connections may queue, though the receive loop accepts another
                // only after the current peer closes.
                socketBBListener.Listen(10);
                threadIVRS = new Thread(IVRSDataArrival);
                threadIVRS.Name = "IVRS";
                threadIVRS.Priority = ThreadPriority.Lowest;
                // Background, so the blocking Accept and Receive on this thread don't keep the
                // process alive at exit.
                threadIVRS.IsBackground = true;
                threadIVRS.Start();
            }
            catch(SocketException socketError)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "clsBBSocketLayer-SocketError", "clsBBSockLayer", socketError,
                     string.Empty, clsConstantsEnums.EnumCriticality.IMMEDIATE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.IGNORE);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "clsBBSocketLayer", "clsBBSockLayer", ex,
                     string.Empty, clsConstantsEnums.EnumCriticality.IMMEDIATE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.IGNORE);
            }
        }

        #endregion Constructor

        #region Methods    

        public void IVRSDataArrival()
        {
            try
            {
                bool isThreaded = false;
                while (true)
                {
                    // isThreaded tracks whether a peer is connected; false means block in Accept
                    // for the next one.
                    if (!isThreaded)
                    {
                        socketBBWorker = socketBBListener.Accept();//Accepting for BlackBox program to start.
                        isThreaded = true;
                    }
                    byte[] buffer = new byte[1024];
                    // Blocks until data arrives. TCP keeps no message boundaries, so one event may
                    // carry part of a message or several, capped at 1024 bytes.
                    Int32 rec = socketBBWorker.Receive(buffer);

                    string strbuffer = String.Empty;
                    strbuffer += Encoding.ASCII.GetString(buffer, 0, rec);
                    if (strbuffer != String.Empty)
                    {
                        clsBALCommon.gobjclsFunction.DecryptBB(strbuffer);
                        OnDataReceived(blackBoxResp, strbuffer);
                    }
                    else
                    {
                        // An empty read (Receive returned 0) means the peer shut down its side, so
                        // the next pass accepts a new client.
                        isThreaded = false;
                    }

                }
            }
            catch (SocketException socketError)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "clsBBSocketLayer-SocketError", "IVRSDataArrival", socketError,
                     string.Empty, clsConstantsEnums.EnumCriticality.IMMEDIATE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.IGNORE);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "clsBBSocketLayer", "IVRSDataArrival", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.IMMEDIATE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.IGNORE);
            }
        }

        public void SendDataToIVRS(string data)
        {
            try
            {
                // Encoding.ASCII turns characters outside 0-127 into '?'.
                byte[] buffer = Encoding.ASCII.GetBytes(data);
                // If no client has connected yet, socketBBWorker is null and the exception is
                // caught and logged by the general handler below.
                socketBBWorker.Send(buffer, buffer.Length, SocketFlags.None);
            }
            catch (SocketException socketError)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "clsBBSocketLayer-SocketError", "SendDataToIVRS", socketError,
                    string.Empty, clsConstantsEnums.EnumCriticality.IMMEDIATE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.IGNORE);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "clsBBSocketLayer", "SendDataToIVRS", ex,
                    string.Empty, clsConstantsEnums.EnumCriticality.IMMEDIATE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.IGNORE);
            }
        }

        public void SpeedexLogin(string data)
        {
            try
            {
                // Only the empty string is filtered; the data takes the same event path as socket
                // input but is never sent over the network.
                if (data != string.Empty)
                {
                    clsBALCommon.gobjclsFunction.DecryptBB(data);
                    OnDataReceived(blackBoxResp, data);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.ERROR_LOG, "clsBBSocketLayer", "SpeedexLogin", ex,
                         string.Empty, clsConstantsEnums.EnumCriticality.IMMEDIATE, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.IGNORE);
            }

        }
        #endregion Methods
    }
}
