using System;
using System.Linq;
using Microsoft.Office.Interop.Excel;

namespace RtdHost
{
    /// <summary>
    /// Does what the spreadsheet does with an RTD server: each argument is one cell's topic, eight
    /// comma-separated strings (exchange, market type, instrument, symbol, expiry, option type,
    /// strike, field). Prints what ConnectData and RefreshData give back; a line on the input (or
    /// its end) disconnects the topics and terminates the server.
    /// </summary>
    class Program : IRTDUpdateEvent
    {
        IRtdServer server;

        static void Main(string[] args)
        {
            Type type = typeof(IRtdServer).Assembly.GetTypes().First(t =>
                t.FullName == "TorteNix.StockQuote" || t.GetCustomAttributes(typeof(System.Runtime.InteropServices.ProgIdAttribute), false)
                    .Cast<System.Runtime.InteropServices.ProgIdAttribute>().Any(p => p.Value == "MatrixSE"));
            var host = new Program { server = (IRtdServer)Activator.CreateInstance(type) };
            Console.WriteLine("ServerStart: " + host.server.ServerStart(host));
            for (int i = 0; i < args.Length; i++)
            {
                Array strings = args[i].Split(',');
                bool getNewValues = true;
                Console.WriteLine("ConnectData " + i + ": " + host.server.ConnectData(i, ref strings, ref getNewValues));
            }
            Console.ReadLine();
            for (int i = 0; i < args.Length; i++)
                host.server.DisconnectData(i);
            host.server.ServerTerminate();
            Console.WriteLine("ServerTerminate");
            // The server's broadcast receiver is a foreground thread that never ends: the spreadsheet's process exit ends it.
            Environment.Exit(0);
        }

        public void UpdateNotify()
        {
            int count = 0;
            var values = (object[,])server.RefreshData(ref count);
            for (int i = 0; i < count; i++)
                Console.WriteLine("RefreshData: topic " + values[0, i] + " = " + values[1, i]);
        }
    }
}
