// The stand-in login and order server's start: `OrderServer.exe [settings file] [Name=Value ...]` reads the settings
// file (OrderServer.xml beside the program by default; each Name=Value replaces that attribute, e.g. LoginPort=0 for a
// free port), listens, prints the ports it listens on and serves until the process is stopped.
using System;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

namespace OrderServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            XElement settings = XElement.Load(args.FirstOrDefault(a => !a.Contains("=")) ?? AppDomain.CurrentDomain.BaseDirectory + "OrderServer.xml");
            foreach (string[] pair in args.Where(a => a.Contains("=")).Select(a => a.Split(new[] { '=' }, 2)))
            {
                settings.SetAttributeValue(pair[0], pair[1]);
            }
            Server server = new Server(settings);
            server.Start();
            Console.WriteLine("OrderServer: login {0}:{1}, relay {0}:{2}", server.Setting("Host"), server.LoginPort, server.RelayPort);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
