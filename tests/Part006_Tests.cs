using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace TraderWorkstation.Tests
{
    // Alone: the market data tests start the same service on the same port.
    [CollectionDefinition("Part006", DisableParallelization = true)]
    public class Part006Collection { }

    /// <summary>
    /// The broadcast filter service (006) started the way the README says, under mono-service; it
    /// listens on 127.0.0.1:5683, so the tests of this class run one after another.
    /// </summary>
    [Collection("Part006")]
    public class Part006_Tests
    {
        sealed class Service : IDisposable
        {
            readonly string lockFile = Path.Combine(Path.GetTempPath(), "bs" + Path.GetRandomFileName() + ".lock");
            public readonly int Pid;

            public Service()
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                Process.Start(new ProcessStartInfo("mono-service",
                    "-l:" + lockFile + " -d:" + dir + " " + Path.Combine(dir, "com.obdavio.galrivia.BCastFilter.exe")) { UseShellExecute = false }).WaitForExit();
                for (int i = 0; i < 150; i++, Thread.Sleep(100))
                {
                    if (Pid == 0 && File.Exists(lockFile) && int.TryParse(File.ReadAllText(lockFile).Trim(), out int pid))
                        Pid = pid;
                    if (Pid != 0)
                        try { new TcpClient("127.0.0.1", 5683).Close(); return; } catch (SocketException) { }
                }
                throw new Exception("service did not start");
            }

            /// <summary>The README's stop command; true when the process ended.</summary>
            public bool Stop()
            {
                Process.Start("kill", "-TERM " + Pid).WaitForExit();
                for (int i = 0; i < 100 && Directory.Exists("/proc/" + Pid); i++)
                    Thread.Sleep(100);
                return !Directory.Exists("/proc/" + Pid);
            }

            public void Dispose()
            {
                if (!Stop())
                    Process.Start("kill", "-KILL " + Pid).WaitForExit();
            }
        }

        sealed class Client : IDisposable
        {
            readonly TcpClient tcp = new TcpClient("127.0.0.1", 5683);
            readonly StreamReader input;
            readonly StreamWriter output;

            public Client()
            {
                input = new StreamReader(tcp.GetStream());
                output = new StreamWriter(tcp.GetStream());
            }

            public string Send(string line)
            {
                output.WriteLine(line);
                output.Flush();
                return input.ReadLine();
            }

            public void Dispose() { tcp.Close(); }
        }

        static int FreeUdpPort()
        {
            using (var s = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)s.Client.LocalEndPoint).Port;
        }

        [Fact]
        public void ControlCommandsGetClientHandlersRepliesAndStopEndsTheService()
        {
            var service = new Service();
            try
            {
                int port = FreeUdpPort();
                using (var c = new Client())
                {
                    Assert.Equal("124;2;Port not initialised or set to a invalid number.", c.Send("94;"));
                    Assert.Equal("51;1", c.Send("11;" + port + ";"));
                    Assert.Equal("52;1;" + port, c.Send("12;"));
                    Assert.Equal("124;1", c.Send("94;"));
                    Assert.Equal("124;2;Program already running.", c.Send("94;"));
                    // Two screens' adds keep the token until both removed it.
                    Assert.Equal("55;1", c.Send("15;ORSINTERFACE;1234;"));
                    Assert.Equal("55;1", c.Send("15;ORSINTERFACE;1234;"));
                    Assert.Equal("56;1", c.Send("16;ORSINTERFACE;1234;"));
                    Assert.Equal("59;3", c.Send("19;1234;"));
                    Assert.Equal("56;1", c.Send("16;ORSINTERFACE;1234;"));
                    Assert.Equal("59;4", c.Send("19;1234;"));
                    Assert.Equal("250;1", c.Send("210;"));
                    Assert.Equal("251;1", c.Send("211;"));  // acts on the NSE equity filter
                    Assert.Equal("116;2;Program not running.", c.Send("76;ORSINTERFACE;5;"));  // 005's CDX remove code
                    Assert.Equal("131;2;Invalid request.", c.Send("7777;"));
                    Assert.Equal("131;2;Input string was not in a correct format.", c.Send("abc;"));
                }
                Assert.True(service.Stop());
            }
            finally
            {
                service.Dispose();
            }
        }

        static byte[] Packet(int transcode, params byte[] record)
        {
            return new byte[] { 0, 0, 0, (byte)transcode, 1 }.Concat(record).ToArray();
        }

        static byte[] Record(byte type, byte[] token, int length)
        {
            return new[] { type }.Concat(token).Concat(new byte[length - 1 - token.Length]).ToArray();
        }

        static byte[] LE(int token) { return BitConverter.GetBytes(token); }

        // family, set-port request, start request, add request (0: none, everything passes), the
        // transcode its token rule reads, a blacklisted transcode (-1: none), the key a token is
        // added under, a packet of one record for a token.
        static readonly (string family, int setPort, int start, int add, int tc, int blacklisted, Func<int, string> key, Func<int, int, byte[]> packet)[] Families =
        {
            ("NSE equity", 11, 94, 15, 1, 51, t => t.ToString(), (tc, t) => Packet(tc, Record(0x10, LE(t), 23))),
            ("NSE derivatives", 13, 95, 17, 51, 1, t => t.ToString(), (tc, t) => Packet(tc, Record(0x10, LE(t), 22))),
            ("BSE equity", 31, 98, 35, 106, -1, t => t.ToString(), (tc, t) => Packet(tc, Record(0x04, LE(t).Take(3).ToArray(), 14))),
            ("BSE derivatives", 33, 105, 37, 125, -1, t => t.ToString(), (tc, t) => Packet(tc, Record(0x04, LE(t).Reverse().ToArray(), 199))),
            ("BSE SLBM", 334, 330, 338, 190, 192, t => t.ToString(), (tc, t) => Packet(tc, Record(0x10, LE(t), 23))),
            ("CDX spread", 198, 145, 109, 81, 72, t => t + "-" + (t + 1), (tc, t) => Packet(tc, LE(t).Concat(LE(t + 1)).Concat(new byte[214]).ToArray())),
            ("bypass", 91, 100, 0, 1, -1, null, (tc, t) => Packet(tc, Record(0x10, LE(t), 23))),
        };

        [Fact]
        public void EachFilterForwardsOnlyTheRecordsItsTokenRuleKeeps()
        {
            using (new Service())
            {
                foreach (var row in Families)
                {
                    int subscribed = 70001, other = 80002;
                    using (var receiver = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                    using (var sender = new UdpClient())
                    using (var c = new Client())
                    {
                        int from = FreeUdpPort(); // after the receiver's bind, which could take it
                        receiver.Client.ReceiveTimeout = 3000;
                        c.Send("102;" + ((IPEndPoint)receiver.Client.LocalEndPoint).Port + ";");
                        Assert.EndsWith(";1", c.Send(row.setPort + ";" + from + ";"));
                        Assert.EndsWith(";1", c.Send(row.start + ";"));
                        if (row.add != 0)
                            Assert.EndsWith(";1", c.Send(row.add + ";ORSINTERFACE;" + row.key(subscribed) + ";"));

                        var dropped = new[] { row.add != 0 ? row.packet(row.tc, other) : null,
                                              row.blacklisted >= 0 ? row.packet(row.blacklisted, subscribed) : null };
                        var kept = row.packet(row.tc, row.add != 0 ? subscribed : other);
                        foreach (var p in dropped.Where(p => p != null).Concat(new[] { kept }))
                            sender.Send(p, p.Length, new IPEndPoint(IPAddress.Loopback, from));

                        // A filter forwards in arrival order, so the first packet through must be the kept one.
                        IPEndPoint source = null;
                        byte[] got = receiver.Receive(ref source);
                        Assert.True(got[3] == row.tc && got.Skip(5).Take(8).SequenceEqual(kept.Skip(5).Take(8)), row.family);
                    }
                }
            }
        }

        // Three 222-byte spread records from offset 4, the first not subscribed: both later ones are kept.
        [Fact]
        public void CdxSpreadKeepsEverySubscribedRecordAfterADroppedOne()
        {
            using (new Service())
            using (var receiver = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            using (var sender = new UdpClient())
            using (var c = new Client())
            {
                int from = FreeUdpPort();
                receiver.Client.ReceiveTimeout = 3000;
                c.Send("102;" + ((IPEndPoint)receiver.Client.LocalEndPoint).Port + ";");
                c.Send("198;" + from + ";");
                Assert.Equal("175;1", c.Send("145;"));
                c.Send("109;ORSINTERFACE;70001-70002;");
                byte[] p = new byte[4 + 3 * 222];
                p[3] = 81;
                p[4] = 3;
                for (int i = 0; i < 3; i++)
                    LE(i == 0 ? 80001 : 70001).Concat(LE(i == 0 ? 80002 : 70002)).ToArray().CopyTo(p, 5 + 222 * i);
                sender.Send(p, p.Length, new IPEndPoint(IPAddress.Loopback, from));
                IPEndPoint source = null;
                Assert.Equal(2, receiver.Receive(ref source)[4]);
            }
        }
    }
}
