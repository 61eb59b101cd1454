/*
 * Shares one UDP multicast receiver per port: GetInstance creates it on first request and returns
 * the same object afterwards. Construction binds the socket, joins the group and starts a
 * background thread. That thread receives datagrams into one reused buffer and raises
 * OnBCastDataArrival with a copy of each, on the same thread. Errors from receiving or from a
 * subscriber are written to the event log, and the loop carries on.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using RaldeVia.DrataVex.MarketWatch;

namespace com.obdavio.galrivia.BCastFilter
{
    internal class MultiCastAllocator
    {
        IPEndPoint GroupEP;

        EventLog eventLog;
        private const string LOG = "Matrix NBCast Service";
        private const string LOG_SOURCE = "Service9";

        /// <summary>
        /// Keyed by port only: a later call with the same port and a different group address
        /// returns the instance already joined to the first group.
        /// </summary>
        private static Dictionary<int, MultiCastAllocator> resourceMap;

        Socket listener;
        Thread workerThread;
        bool running;
        byte[] buffer;

        /// <summary>
        /// Subscribers run synchronously on the worker thread, so the next receive waits until they
        /// return. A subscriber that throws stops the remaining subscribers for that datagram.
        /// </summary>
        public event BCastDataHandler OnBCastDataArrival;

        public static MultiCastAllocator GetInstance(int port, IPAddress GroupID)
        {
            if (resourceMap == null)
                resourceMap = new Dictionary<int, MultiCastAllocator>();

            if (!resourceMap.ContainsKey(port))
                resourceMap.Add(port, new MultiCastAllocator(port, GroupID));

            return resourceMap[port];
        }

        private MultiCastAllocator(int port, IPAddress GroupID)
        {
            listener = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // ReuseAddress lets more than one socket bind the same port.
            listener.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
            listener.Bind(new IPEndPoint(IPAddress.Any, port));
            listener.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(GroupID));
            GroupEP = new IPEndPoint(GroupID, port);
            running = true;
            // One 2048-byte buffer is reused for every receive. Subscribers get a copy of the
            // bytes received.
            buffer = new byte[2048];
            workerThread = new Thread(new ThreadStart(this.Worker));
            // Background, like UDPAllocator's, so the receive loop that never ends does not keep
            // the service's process alive after stop.
            workerThread.IsBackground = true;
            workerThread.Start();


        }

        private void Worker()
        {
            while (running)
            {
                try
                {
                    // Assigned before Receive on each pass, so both catch blocks below always have
                    // a log to write to.
                    eventLog = new EventLog(LOG, ".", LOG_SOURCE);
                    int received = listener.Receive(buffer);
                    // Subscribers get an array of exactly the received length, so buffer can be
                    // reused by the next Receive while they keep their copy.
                    byte[] data = new byte[received];
                    Array.Copy(buffer, data, received);
                    // With no subscriber attached, the datagram is read and discarded.
                    if (OnBCastDataArrival != null)
                        OnBCastDataArrival(data);
                }
                catch (SocketException e)
                {
                    eventLog.WriteEntry("MultiCastAllocator»" + e.Message, EventLogEntryType.Error);
                }
                catch (Exception e)
                {
                    eventLog.WriteEntry("MultiCastAllocator»" + e.Message, EventLogEntryType.Error);
                }
            }
            listener.Close();

        }


    }
}
