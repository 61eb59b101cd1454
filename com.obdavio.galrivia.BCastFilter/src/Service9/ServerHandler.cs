/*
 * Runs a loopback-only TCP accept loop on port 5683 and gives each connection its own
 * ClientHandler on a background thread, until MarkForKill sets the stop flag.
 */
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.obdavio.galrivia.BCastFilter;

namespace Service9
{
    class ServerHandler
    {
        private bool kill;

        public ServerHandler()
        {
            this.kill = false;
        }

        public void Run()
        {
            TcpListener listener;
            listener = new TcpListener(IPAddress.Loopback, 5683);
            listener.Start(5);

            while (!kill)
            {
                // Polling Pending with a 500 ms sleep, instead of a blocking accept, lets the loop
                // notice the kill flag within about half a second.
                if (listener.Pending())
                {
                    Socket socket = listener.AcceptSocket();
                    ClientHandler ch = new ClientHandler(socket);
                    Thread t = new Thread(new ThreadStart(ch.Run));
                    t.IsBackground = true;
                    t.Start();
                }
                else
                {
                    Thread.Sleep(500);
                }
            }
        }
        
        public void MarkForKill()
        {
            this.kill = true;
        }
    }
}
