using System;
 using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace RaldeVia.DrataVex.MarketWatch
{
    /// <summary>
    /// Handler for broadcast packets received by the listener.
    /// </summary>
    public delegate void BCastDataHandler(byte[] data);

    /// <summary>
    /// Opens a UDP port and fires OnBCastDataArrival event whenever a packet
    /// is received by the application.
    /// </summary>
    public class UDPAllocator : IDisposable
    {
        /// <summary>
        /// Holds one listener per port. Entries are created on first request and dropped when
        /// their port is disposed or the whole map is cleared.
        /// </summary>
        private static Dictionary<int, UDPAllocator> resourceMap;

        private Socket listener;
        private Thread workerThread;
        private Thread processorThread;
        private bool running;
        private bool isCtrlRPressed;
        private byte[] buffer;
        private Queue<byte[]> _BroadCastQueue = new Queue<byte[]>();
        private object _BroadCastLock = new object();
        /// <summary>
        /// AutoReset means each Set releases a single WaitOne. Several enqueues before the waiter
        /// wakes collapse into one signal, which is why the reader drains the whole queue at once.
        /// </summary>
        private EventWaitHandle _go = new EventWaitHandle(false, EventResetMode.AutoReset);
        public static EventWaitHandle _stopServices = new EventWaitHandle(false, EventResetMode.AutoReset);

        // define the event
        public event BCastDataHandler OnBCastDataArrival;

        /// <summary>
        /// Returns the listener for the given port, creating it on first use.
        /// Only one UDP connection is kept per port.
        /// </summary>
        public static UDPAllocator GetInstance(int port)
        {
            if (resourceMap == null)
            {
                resourceMap = new Dictionary<int, UDPAllocator>();
            }

            if (!resourceMap.ContainsKey(port))
            {
                resourceMap.Add(port, new UDPAllocator(port));
            }
            return resourceMap[port];
        }

        /// <summary>
        /// Constructor. Opens the UDP port and continuously listens for BCast UDP packets.
        /// </summary>
        private UDPAllocator(int port)
        {
            listener = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // With address reuse off, binding a port that another socket already holds throws a
            // SocketException from the constructor.
            listener.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
            listener.Bind(new IPEndPoint(IPAddress.Any, port));
            running = true;
            // Every packet is received into this fixed 2048-byte array. A datagram longer than
            // that makes Receive throw, which ends the worker loop.
            buffer = new byte[2048];
            workerThread = new Thread(Worker);
            // As a background thread, the listener does not keep the process alive when the forms
            // close.
            workerThread.IsBackground = true;
            workerThread.Start();
            processorThread = new Thread(ProcessThread);
            processorThread.IsBackground = true;
            processorThread.Start();
        }

        /// <summary>
        /// Adds a packet to the broadcast queue and signals the queue processor.
        /// </summary>
        public void EnqueBroadCastPackets(byte[] data)
        {
            Monitor.Enter(_BroadCastLock);
            _BroadCastQueue.Enqueue(data);
            Monitor.Exit(_BroadCastLock);
            _go.Set();
        }

        private void ProcessQueue()
        {
            while (true)
            {
                _go.WaitOne();
                byte[][] a = null;

                Monitor.Enter(_BroadCastLock);
                if (_BroadCastQueue.Count > 0)
                {
                    // Copies and clears the queue inside the lock, then raises events outside it,
                    // so producers are not blocked while handlers run.
                    a = _BroadCastQueue.ToArray();
                    _BroadCastQueue.Clear();
                }
                Monitor.Exit(_BroadCastLock);

                if (a != null)
                {
                    foreach (byte[] data in a)
                    {
                        // Raise event.
                        if (OnBCastDataArrival != null)
                        {
                            OnBCastDataArrival(data);
                        }
                    }
                }
            }            
        }

        private void ProcessThread()
        {
            try
            {
                while(true)
                {
                    ProcessQueue();
                }
            }
            catch (SocketException socketException)
            {
                Console.WriteLine(socketException);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
            }
        }


        /// <summary>
        /// Function to continuously listen for UDP packets
        /// </summary>
        private void Worker()
        {
            try
            {
                while (running)
                {
                    // Blocks until a datagram arrives. Handlers get a copy of the bytes received,
                    // so the next receive does not overwrite what they keep.
                    int received = listener.Receive(buffer);
                    byte[] data = new byte[received];
                    Array.Copy(buffer, data, received);

                    if (OnBCastDataArrival != null)
                    {
                        OnBCastDataArrival(data);
                    }
                }

                
            }
            catch (SocketException socketException)
            {
                Console.WriteLine(socketException);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception);
            }
            finally
            {
                // Runs however the loop ends. It closes the socket and signals the stop handle
                // that Dispose(int) waits on.
                listener.Close();
                _stopServices.Set();
            }
        }

        #region IDisposable Members
        /// <summary>
        /// Clears the map of allocated ports.
        /// </summary>
        public void Dispose()
        {
            // Stops every listener, then forgets them.
            if (resourceMap != null)
            {
                foreach (KeyValuePair<int, UDPAllocator> entry in resourceMap.ToList())
                {
                    entry.Value.Dispose(entry.Key);
                }
            }
            resourceMap = null;
        }

        /// <summary>
        /// Dispose function to stop listening for UDP packets.
        /// </summary>
        public void Dispose(int port)
        {
            // The loop checks running only after Receive returns. So this waits at most 5 seconds
            // for a stop signal, then shuts down and closes the socket to break a blocked Receive.
            isCtrlRPressed = true;
            running = false;
            _stopServices.WaitOne(5000);

            // Cleanup
            
            try
            {
                listener.Shutdown(SocketShutdown.Both);
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            listener.Close();
            workerThread.Abort();
            processorThread.Abort();

            // Removes only this port from the map. A later GetInstance call builds a
            // new listener and binds the port again.
            if (resourceMap != null)
            {
                resourceMap.Remove(port);
            }
            isCtrlRPressed = false;
        }
        #endregion
    }
}
