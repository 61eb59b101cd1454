using System.ServiceProcess;
using System.Threading;

namespace Service9
{
    /// <summary>
    /// The service that Program runs. Start brings up ServerHandler's listener on its own thread;
    /// stop ends it.
    /// </summary>
    class BroadcastService : ServiceBase
    {
        private ServerHandler server;
        private Thread serverThread;

        public BroadcastService()
        {
            // The name the installer registers.
            this.ServiceName = "BroadcastService";
        }

        protected override void OnStart(string[] args)
        {
            server = new ServerHandler();
            serverThread = new Thread(new ThreadStart(server.Run));
            serverThread.Start();
        }

        /// <summary>
        /// Waits for the accept loop to see the kill flag (at most 500 ms). Client threads and the
        /// filters' receivers run on background threads, so they end with the process.
        /// </summary>
        protected override void OnStop()
        {
            server.MarkForKill();
            serverThread.Join();
        }
    }
}
