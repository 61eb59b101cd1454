// For the tests: the stand-in login and order server (stubs/OrderServer, in this process) on free ports, with its FTP
// server (Debian's python3-pyftpdlib) serving the stand-in's ftp/ folder (writable: the uploads land there); optionally the broadcast service (006).
// Dispose stops what it started.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using OrderServer;

namespace TraderWorkstation.Tests
{
    public sealed class StandIn : IDisposable
    {
        public readonly Server Server;
        readonly Process mobjFtp;
        readonly string mstrBroadcastLock;
        // The program's sockets raise their events on the thread that connects them: this test's.
        readonly ThreadContext mobjContext = ThreadContext.Install();

        /// <param name="broadcast">also start the broadcast service (006) under mono-service</param>
        /// <param name="settings">Name=Value pairs that replace attributes of the stand-in's settings</param>
        public StandIn(bool broadcast = false, params string[] settings)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            XElement xml = XElement.Load(Path.Combine(dir, "OrderServer.xml"));
            int ftp = FreePort();
            xml.SetAttributeValue("LoginPort", 0);
            xml.SetAttributeValue("StreamerPort", 0);
            xml.SetAttributeValue("HttpPort", 0);
            xml.SetAttributeValue("RelayPort", FreePort(short.MaxValue)); // the logon reply carries it as a short
            xml.SetAttributeValue("FtpHost", "127.0.0.1:" + ftp);
            foreach (string pair in settings)
                xml.SetAttributeValue(pair.Split('=')[0], pair.Substring(pair.IndexOf('=') + 1));
            mobjFtp = Start("/usr/bin/python3", string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -u {1} -P {2} -w -d \"{3}\"",
                ftp, xml.Attribute("FtpUser").Value, xml.Attribute("FtpPassword").Value, Path.Combine(dir, xml.Attribute("FtpRoot").Value)));
            WaitFor(ftp); // listening before the stand-in takes its free ports, which could otherwise be this one
            Server = new Server(xml);
            Server.Start();
            if (broadcast)
            {
                mstrBroadcastLock = Path.Combine(Path.GetTempPath(), "bs" + Path.GetRandomFileName() + ".lock");
                Start("mono-service", "-l:" + mstrBroadcastLock + " -d:" + dir + " " + Path.Combine(dir, "com.obdavio.galrivia.BCastFilter.exe")).WaitForExit();
                WaitFor(5683);
            }
        }

        static Process Start(string program, string arguments)
        {
            Process process = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            process.OutputDataReceived += (s, e) => { };
            process.ErrorDataReceived += (s, e) => { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        /// <summary>A port nothing listens on now, at most highest.</summary>
        public static int FreePort(int highest = IPEndPoint.MaxPort)
        {
            for (Random random = new Random(); ; )
            {
                try
                {
                    TcpListener listener = new TcpListener(IPAddress.Loopback, highest == IPEndPoint.MaxPort ? 0 : random.Next(10000, highest));
                    listener.Start();
                    int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                    listener.Stop();
                    return port;
                }
                catch (SocketException)
                {
                }
            }
        }

        static void WaitFor(int port)
        {
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
                try { new TcpClient("127.0.0.1", port).Close(); return; } catch (SocketException) { }
            throw new Exception("nothing listens on " + port);
        }

        public void Dispose()
        {
            mobjContext.Dispose();
            Server.Stop();
            mobjFtp.Kill();
            mobjFtp.WaitForExit();
            if (mstrBroadcastLock != null)
            {
                string pid = File.ReadAllText(mstrBroadcastLock).Trim();
                Process.Start("kill", "-TERM " + pid).WaitForExit();
                for (int i = 0; i < 100 && Directory.Exists("/proc/" + pid); i++)
                    Thread.Sleep(100); // gone, and its port free for the next test's service
                File.Delete(mstrBroadcastLock);
            }
        }
    }
}
