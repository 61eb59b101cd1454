using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket
{
    /// <summary>
    /// Client socket of the login proxy, the order server and the streamer. Connect works in the
    /// background and ends in Connected or ErrorReceived; each receive raises DataArrival once and
    /// Get then returns its bytes as a byte[]. With LegacySupport on a TCP link the bytes are cut
    /// at whole messages: each starts with the 32-byte response header whose MsgLength (a short at
    /// offset 4, in network order when twiddled) counts the header too, and the tail of a message
    /// split across receives waits for the rest. Events come on the thread that called Connect
    /// when it runs a message loop (the UI thread), else on the receiving thread; Close raises
    /// Disconnected on the caller's thread at once.
    /// </summary>
    public class Winsock : IWinsock, IDisposable
    {
        private const int MsgLengthOffset = 4;
        private readonly bool mblnTwiddle;
        private readonly bool mblnEncrypted;
        private readonly object mobjLock = new object();
        private readonly Queue<byte[]> mobjReceived = new Queue<byte[]>();
        private byte[] mbytPending = new byte[0];
        private Socket mobjSocket;
        private SynchronizationContext mobjContext;
        private volatile WinsockStates menmState = WinsockStates.Disconnected;

        public Winsock() : this(false, false)
        {
        }

        /// <param name="pblnTwiddle">Message lengths travel in network byte order
        /// (ConstantVariables.InteractiveTwiddle).</param>
        /// <param name="pblnEncrypted">The server encrypts what it sends (public broadcast links), so
        /// no header can be read: the bytes are handed on as they arrive.</param>
        public Winsock(bool pblnTwiddle, bool pblnEncrypted)
        {
            mblnTwiddle = pblnTwiddle;
            mblnEncrypted = pblnEncrypted;
        }

        public event IWinsock.ConnectedEventHandler Connected;
        public event IWinsock.DisconnectedEventHandler Disconnected;
        public event IWinsock.DataArrivalEventHandler DataArrival;
        public event IWinsock.ErrorReceivedEventHandler ErrorReceived;
        public event IWinsock.SendCompleteEventHandler SendComplete;

        public WinsockStates State
        {
            get { return menmState; }
        }

        public string RemoteHost { get; set; }
        public int RemotePort { get; set; }
        /// <summary>The local port to bind before connecting; 0 lets the system choose.</summary>
        public int LocalPort { get; set; }
        public WinsockProtocol Protocol { get; set; }
        /// <summary>The peer speaks the header-framed protocol: received TCP data is cut at whole
        /// messages.</summary>
        public bool LegacySupport { get; set; }

        /// <summary>
        /// Drops any earlier connection (without events) and connects to RemoteHost:RemotePort.
        /// </summary>
        public void Connect()
        {
            Socket lobjSocket = Protocol == WinsockProtocol.Udp
                ? new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp)
                : new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            Drop(lobjSocket);
            mobjContext = SynchronizationContext.Current;
            menmState = WinsockStates.sckResolvingHost;
            new Thread(Run) { IsBackground = true, Name = "Winsock " + RemoteHost + ":" + RemotePort }.Start(lobjSocket);
        }

        /// <summary>
        /// Closes the connection; when there was one, Disconnected is raised before returning.
        /// </summary>
        public void Close()
        {
            menmState = WinsockStates.closing;
            Socket lobjSocket = Drop(null);
            menmState = WinsockStates.Closed;
            if (lobjSocket != null)
            {
                Disconnected?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sends a byte[] as it is, anything else as its text in the system's default encoding.
        /// A failure (or no connection) is told through ErrorReceived.
        /// </summary>
        public void Send(object pobjData)
        {
            byte[] lbytData = pobjData as byte[] ?? Encoding.Default.GetBytes(Convert.ToString(pobjData));
            Socket lobjSocket = mobjSocket;
            try
            {
                if (lobjSocket == null || menmState != WinsockStates.Connected)
                {
                    throw new SocketException((int)SocketError.NotConnected);
                }
                lobjSocket.Send(lbytData);
                Raise(() => SendComplete?.Invoke(this, new WinsockSendEventArgs()));
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
            {
                Failed(lobjSocket, ex);
            }
        }

        /// <summary>
        /// The next received block (byte[]), or null when none is waiting.
        /// </summary>
        public object Get()
        {
            lock (mobjLock)
            {
                return mobjReceived.Count > 0 ? mobjReceived.Dequeue() : null;
            }
        }

        /// <summary>
        /// Closes the connection without raising events; the Winsock can connect again.
        /// </summary>
        public void Dispose()
        {
            Drop(null);
            menmState = WinsockStates.Disconnected;
        }

        private void Run(object pobjSocket)
        {
            Socket lobjSocket = (Socket)pobjSocket;
            try
            {
                IPAddress lobjAddress = Array.Find(Dns.GetHostAddresses(RemoteHost), a => a.AddressFamily == AddressFamily.InterNetwork);
                if (lobjAddress == null)
                {
                    throw new SocketException((int)SocketError.HostNotFound);
                }
                SetState(lobjSocket, WinsockStates.DNSResolvedSuccessfully);
                if (LocalPort != 0)
                {
                    lobjSocket.Bind(new IPEndPoint(IPAddress.Any, LocalPort));
                }
                SetState(lobjSocket, WinsockStates.Connecting);
                lobjSocket.Connect(lobjAddress, RemotePort);
                if (!SetState(lobjSocket, WinsockStates.Connected))
                {
                    return;
                }
                Raise(() => Connected?.Invoke(this, new WinsockConnectedEventArgs()));
                byte[] lbytBuffer = new byte[65536];
                int lintRead;
                while ((lintRead = lobjSocket.Receive(lbytBuffer)) > 0)
                {
                    Arrived(lobjSocket, lbytBuffer, lintRead);
                }
                // The server ended the connection.
                lock (mobjLock)
                {
                    if (mobjSocket != lobjSocket)
                    {
                        return;
                    }
                    mobjSocket = null;
                    menmState = WinsockStates.Disconnected;
                }
                lobjSocket.Close();
                Raise(() => Disconnected?.Invoke(this, EventArgs.Empty));
            }
            catch (Exception ex)
            {
                Failed(lobjSocket, ex);
            }
        }

        private void Arrived(Socket pobjSocket, byte[] pbytBuffer, int pintCount)
        {
            lock (mobjLock)
            {
                if (mobjSocket != pobjSocket)
                {
                    return;
                }
                byte[] lbytData = new byte[mbytPending.Length + pintCount];
                Buffer.BlockCopy(mbytPending, 0, lbytData, 0, mbytPending.Length);
                Buffer.BlockCopy(pbytBuffer, 0, lbytData, mbytPending.Length, pintCount);
                int lintWhole = Protocol == WinsockProtocol.Tcp && LegacySupport && !mblnEncrypted ? WholeMessages(lbytData) : lbytData.Length;
                mbytPending = new byte[lbytData.Length - lintWhole];
                Buffer.BlockCopy(lbytData, lintWhole, mbytPending, 0, mbytPending.Length);
                if (lintWhole == 0)
                {
                    return;
                }
                Array.Resize(ref lbytData, lintWhole);
                mobjReceived.Enqueue(lbytData);
            }
            Raise(() => DataArrival?.Invoke(this, new WinsockDataArrivalEventArgs()));
        }

        /// <summary>
        /// How many leading bytes of pbytData are whole messages. A length of 0 or less gives
        /// nothing to cut by, so then all of it is handed on.
        /// </summary>
        private int WholeMessages(byte[] pbytData)
        {
            int lintOffset = 0;
            while (pbytData.Length - lintOffset >= MsgLengthOffset + 2)
            {
                short lshtLength = BitConverter.ToInt16(pbytData, lintOffset + MsgLengthOffset);
                if (mblnTwiddle)
                {
                    lshtLength = IPAddress.NetworkToHostOrder(lshtLength);
                }
                if (lshtLength <= 0)
                {
                    return pbytData.Length;
                }
                if (pbytData.Length - lintOffset < lshtLength)
                {
                    break;
                }
                lintOffset += lshtLength;
            }
            return lintOffset;
        }

        /// <summary>
        /// Makes pobjSocket (or none) the current socket and closes the one before, which
        /// silences its thread. Data not yet read is dropped.
        /// </summary>
        private Socket Drop(Socket pobjSocket)
        {
            Socket lobjOld;
            lock (mobjLock)
            {
                lobjOld = mobjSocket;
                mobjSocket = pobjSocket;
                mbytPending = new byte[0];
                mobjReceived.Clear();
            }
            if (lobjOld != null)
            {
                try
                {
                    lobjOld.Shutdown(SocketShutdown.Both);
                }
                catch (SocketException)
                {
                }
                lobjOld.Close();
            }
            return lobjOld;
        }

        private bool SetState(Socket pobjSocket, WinsockStates penmState)
        {
            lock (mobjLock)
            {
                if (mobjSocket != pobjSocket)
                {
                    return false;
                }
                menmState = penmState;
                return true;
            }
        }

        private void Failed(Socket pobjSocket, Exception pobjException)
        {
            if (SetState(pobjSocket, WinsockStates.Error))
            {
                Raise(() => ErrorReceived?.Invoke(this, new WinsockErrorReceivedEventArgs(pobjException)));
            }
        }

        private void Raise(Action pobjEvent)
        {
            SynchronizationContext lobjContext = mobjContext;
            if (lobjContext != null && lobjContext != SynchronizationContext.Current)
            {
                lobjContext.Post(state => pobjEvent(), null);
            }
            else
            {
                pobjEvent();
            }
        }
    }
}
