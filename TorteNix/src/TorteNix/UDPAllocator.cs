/*
 * Shares one UDP listener per port. GetInstance creates and caches an instance on first request
 * for a port. Each instance binds a socket and starts a background thread that blocks on Receive.
 * The thread copies each datagram into its own array and passes it to the OnBCastDataArrival
 * subscribers on that thread.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Threading;


namespace TorteNix
{
    public delegate void BCastDataHandler(byte[] data);
    internal class UDPAllocator
    {
        private static Dictionary<int, UDPAllocator> resourceMap;

        private Socket listener;
        private Thread workerThread;
        private Boolean running;
        private Byte[] buffer;
        public event BCastDataHandler OnBCastDataArrival;
        


        public static UDPAllocator GetInstance(int port)
        {
            if (resourceMap==null) 
                resourceMap = new Dictionary<int, UDPAllocator>();
	
            // Repeated calls with the same port return the cached instance, so every subscriber
            // for a port shares one socket and one thread.
            if (!resourceMap.ContainsKey(port))
                resourceMap.Add(port, new UDPAllocator(port));
	
            return resourceMap[port];
        }


        private UDPAllocator(int port)
        {
            listener = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            // ReuseAddress is set before Bind so the port can be bound even if another socket
            // already uses it.
            listener.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, 1);
            listener.Bind(new IPEndPoint(IPAddress.Any, port));
            running = true;

            // Receive writes at most 2049 bytes per datagram; handlers get only the bytes received.
            buffer = new Byte[2049];
            workerThread = new Thread(Worker);
            // A background thread does not keep the process alive once foreground threads finish.
            workerThread.IsBackground = true;
            workerThread.Start();

        }

        private void Worker()
        {
            while (running)
            {
                try
                {
                    int received = listener.Receive(buffer);
                    // The shared buffer is overwritten by the next Receive, so each handler gets a
                    // fresh array; a 100-byte datagram yields a 100-byte array.
                    Byte[] data = new Byte[received];
                    Array.Copy(buffer, data, received);
                    // Copying the delegate to a local keeps a subscriber that leaves between the
                    // null check and the call from causing a null invocation.
                    BCastDataHandler handler = OnBCastDataArrival;
                    if (handler!=null)
                        handler(data);
                }
                catch (SocketException)
                {
                    
                }
                catch (Exception e)
                {
                    Console.WriteLine(e);
                }
            }
            listener.Close();
        }
    }
}
