/*
 * Runs the broadcast filter service under mono-service and the example RtdHost.exe as child
 * processes, against config, login, port and SQLite files laid out in a temporary folder, and
 * checks the lines the host prints. Session writes those files, starts the service, waits until
 * its TCP port 5683 accepts connections and reads the service's process id from the lock file. It
 * then starts the host with environment variables that point at the folder and queues each output
 * line for Next. Dispose closes the host's input, sends the service SIGTERM and deletes the
 * folder. MbpPacket builds the little-endian UDP packet that one test sends to the first broadcast
 * port.
 */
using System;
using System.Collections.Concurrent;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace TraderWorkstation.Tests
{
    // Alone: the RTD server listens on the fixed UDP port 9015, and 006 on 127.0.0.1:5683 (Part006_Tests start it too).
    [CollectionDefinition("Part010", DisableParallelization = true)]
    public class Part010Collection { }

    [Collection("Part010")]
    public class Part010_Tests
    {
        /// <summary>
        /// 006 under mono-service (as the README starts it) and the example RtdHost.exe playing the spreadsheet, with
        /// the files the main program writes (001 clsLogin's layout) in a temp dir: AppConfig.xml in the folder that
        /// RTDBroadcastService names, LoginDetails035000.txt, Common\Bcast035000.txt (8 ports) and the SQLite file.
        /// </summary>
        sealed class Session : IDisposable
        {
            /// <summary>
            /// Eight distinct ports found free by FreeUdpPorts and written one per line to the
            /// Bcast file; the tests send market packets to index 0 and expect the CDX filter on
            /// index 4.
            /// </summary>
            public readonly int[] Ports = FreeUdpPorts(8);
            /// <summary>
            /// A fresh random folder under the temp path for each session, so sessions never share
            /// files; Dispose removes it with everything in it.
            /// </summary>
            readonly string dir = Path.Combine(Path.GetTempPath(), "rtd" + Path.GetRandomFileName());
            /// <summary>
            /// Filled by the host's output event on a background thread and emptied by Next on the
            /// test thread, so lines keep their order without any extra locking.
            /// </summary>
            readonly BlockingCollection<string> lines = new BlockingCollection<string>();
            readonly Process host;
            /// <summary>
            /// Process id of the forked service, taken from the mono-service lock file; Dispose
            /// signals this pid directly, because the launcher process has already exited.
            /// </summary>
            readonly int service;

            public Session(params string[] topics)
            {
                // The per-user data folder, which the host reaches through XDG_DATA_HOME (set
                // below to dir\data); TWS\logs and Common are created up front so the writes below
                // and the logger find their folders.
                string data = Path.Combine(dir, "data", "Trader035000");
                Directory.CreateDirectory(Path.Combine(data, "TWS", "logs"));
                Directory.CreateDirectory(Path.Combine(data, "Common"));
                File.WriteAllText(Path.Combine(dir, "AppConfig.xml"), "<AppConfig><InfoPath Value=\"\\Trader\" /><Version Value=\"035000\" /></AppConfig>");
                // Login details one value per line; the first value is the path prefix that,
                // together with user U1 on the sixth line, the SQLite file created below extends.
                File.WriteAllText(Path.Combine(data, "TWS", "LoginDetails035000.txt"), string.Join("\n", Path.Combine(dir, "ClientDB"), "#True#", "#True#", "#True#", "#True#", "U1", "True", "", ""));
                // One port per line in the order the filters read them, followed by an empty line.
                File.WriteAllText(Path.Combine(data, "Common", "Bcast035000.txt"), string.Join("\n", Ports) + "\n\n");
                using (var db = new SQLiteConnection("Data Source=" + Path.Combine(dir, "ClientDB_U1TTTT.s3db")))
                {
                    db.Open();
                    // Only the columns the lookups read are declared; SEM_EXCH_SECURITY_ID is
                    // text, so the token is stored and matched as the string 2885.
                    new SQLiteCommand("create table SECURITY_EXCH_MAP(SEM_EXM_EXCH_ID, SYMBOL, INSTRUMENT_NAME, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, SEM_EXCH_SECURITY_ID text);" +
                        "create table SPREAD_CMB_MASTER(SCM_SECURITY_ID1, SCM_SECURITY_ID2, SCM_SYMBOL1, SCM_INSTRUMENT_NAME1, SCM_COMB_EXP)", db).ExecuteNonQuery();
                    // A single NSE equity row mapping symbol ACME to token 2885, the token
                    // MbpPacket carries; expiry, strike and option type are empty or zero, like
                    // the empty fields of the test topics.
                    var insert = new SQLiteCommand("insert into SECURITY_EXCH_MAP values (@exch, @symbol, @inst, '', 0, '', @token)", db);
                    insert.Parameters.AddWithValue("@exch", "NSE");
                    insert.Parameters.AddWithValue("@symbol", "ACME");
                    insert.Parameters.AddWithValue("@inst", "EQUITY");
                    insert.Parameters.AddWithValue("@token", "2885");
                    insert.ExecuteNonQuery();
                }

                string bin = AppDomain.CurrentDomain.BaseDirectory, lockFile = Path.Combine(dir, "service.lock");
                // mono-service forks the service and returns, so WaitForExit only waits for the
                // launcher; -l names the lock file that will hold the service's pid and -d sets
                // its working folder to the test's bin folder.
                Process.Start(new ProcessStartInfo("mono-service", "-l:" + lockFile + " -d:" + bin + " " + Path.Combine(bin, "com.obdavio.galrivia.BCastFilter.exe")) { UseShellExecute = false }).WaitForExit();
                // Polls up to 150 times at 100 ms (about 15 s) for the service's TCP port; if it
                // never opens, the constructor still goes on and the host's output decides the
                // test.
                for (int i = 0; i < 150 && !Listening(); i++)
                    Thread.Sleep(100);
                // Trim removes the newline after the pid in the lock file.
                service = int.Parse(File.ReadAllText(lockFile).Trim());

                // Each topic is wrapped in quotes so its commas and empty fields reach the host as
                // a single argument.
                var psi = new ProcessStartInfo("mono", "RtdHost.exe " + string.Join(" ", topics.Select(t => "\"" + t + "\"")))
                {
                    // Standard input is redirected so that Dispose can close it to end the host,
                    // and standard output is redirected to feed the line queue.
                    WorkingDirectory = bin, UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true
                };
                // RTDBroadcastService names the folder holding AppConfig.xml, which the host reads
                // to find the Trader folder and version.
                psi.EnvironmentVariables["RTDBroadcastService"] = dir;
                // Moves the per-user data root into the temporary folder, so the login details and
                // Bcast file written above are the ones found.
                psi.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(dir, "data");
                // MONO_IOMAP=all lets the host's backslash and mixed-case paths resolve to the
                // files written here on a case-sensitive file system.
                psi.EnvironmentVariables["MONO_IOMAP"] = "all";
                host = new Process { StartInfo = psi };
                // e.Data is null for the end-of-stream event, which must not be queued as a line.
                host.OutputDataReceived += (s, e) => { if (e.Data != null) lines.Add(e.Data); };
                host.Start();
                // BeginOutputReadLine may only be called after Start; the first line the host
                // prints is ServerStart.
                host.BeginOutputReadLine();
            }

            static bool Listening()
            {
                // Connects and closes at once; a refused connection throws SocketException and
                // counts as not yet listening.
                try { new TcpClient("127.0.0.1", 5683).Close(); return true; } catch (SocketException) { return false; }
            }

            /// <summary>The host's next line of output, or null after the wait (ms).</summary>
            public string Next(int wait = 15000)
            {
                string line;
                // TryTake blocks for at most wait milliseconds; returning null lets the calling
                // assertion report a timeout as a mismatch instead of hanging the run.
                return lines.TryTake(out line, wait) ? line : null;
            }

            public void Dispose()
            {
                // Closing standard input tells the host to stop; if it has not exited within 15 s
                // it is killed.
                host.StandardInput.Close();
                if (!host.WaitForExit(15000)) host.Kill();
                // SIGTERM to the service, then up to 100 checks at 100 ms for its /proc entry to
                // vanish, so its ports and open files are released before the folder is deleted.
                Process.Start("kill", "-TERM " + service).WaitForExit();
                for (int i = 0; i < 100 && Directory.Exists("/proc/" + service); i++)
                    Thread.Sleep(100);
                Directory.Delete(dir, true);
            }
        }

        static int[] FreeUdpPorts(int n)
        {
            // Binding to port 0 lets the system choose a free port; all n sockets stay open
            // together, so the ports they get are all different.
            var sockets = Enumerable.Range(0, n).Select(i => new UdpClient(new IPEndPoint(IPAddress.Loopback, 0))).ToList();
            int[] ports = sockets.Select(s => ((IPEndPoint)s.Client.LocalEndPoint).Port).ToArray();
            // The sockets are closed before returning so the service can bind the ports; between
            // the close and the service's bind another process could still take one.
            sockets.ForEach(s => s.Close());
            return ports;
        }

        static void Put(byte[] packet, int offset, int value, int width)
        {
            // Writes width bytes, least significant first: 2885 (0x0B45) at width 4 gives 0x45,
            // 0x0B, 0x00, 0x00.
            for (int i = 0; i < width; i++)
                packet[offset + i] = (byte)(value >> (8 * i));
        }

        // One NSE equity market-by-price packet for token 2885 (the layout of Part004_Tests, little-endian):
        // LTP 2451.5, close 2451.0, best bid 2451.4, best ask 2451.6, volume 70000.
        static byte[] MbpPacket()
        {
            // 5 header bytes followed by a 71-byte body; every byte not set below stays zero.
            byte[] packet = new byte[5 + 71];
            packet[3] = 2;
            packet[4] = 1;
            packet[5] = 0x11;
            Put(packet, 6, 2885, 4);
            Put(packet, 10, 50, 2);
            // The volume 70000 (0x011170) needs three bytes: 0x70, 0x11, 0x01.
            Put(packet, 12, 70000, 3);
            Put(packet, 21, 245000, 4);
            packet[26] = 40;
            packet[28] = 20;
            packet[29] = 30;
            packet[30] = 25;
            Put(packet, 36, 100, 2);
            packet[38] = 28;
            Put(packet, 40, 150, 2);
            packet[42] = 32;
            return packet;
        }

        [Fact]
        public void SubscribedTopicsGetTheValuesOfABroadcastThat006Forwards()
        {
            // Field names in the same order as the expected values asserted below; each topic's
            // position in the argument list is its topic id.
            string[] fields = { "LTP", "bid", "ask", "vol", "% chg" };
            using (var session = new Session(fields.Select(f => "NSE,NL,EQUITY,ACME,,,," + f).ToArray()))
            {
                // ServerStart comes first, then one ConnectData line per topic in topic order,
                // each starting at 0.
                Assert.Equal("ServerStart: 1", session.Next());
                for (int i = 0; i < fields.Length; i++)
                    Assert.Equal("ConnectData " + i + ": 0", session.Next());

                // 006 takes the subscriptions while the topics connect: the packet is sent until one comes through.
                byte[] packet = MbpPacket();
                // Each send waits up to 500 ms for a line, for at most 30 sends (about 15 s), and
                // the loop stops at the first line that arrives.
                string first = null;
                using (var sender = new UdpClient())
                    for (int i = 0; i < 30 && first == null; i++)
                    {
                        sender.Send(packet, packet.Length, new IPEndPoint(IPAddress.Loopback, session.Ports[0]));
                        first = session.Next(500);
                    }

                // The remaining refreshes may arrive in any order, so all five are sorted by text,
                // which puts topic 0 to topic 4 in order.
                var refreshed = new[] { first }.Concat(Enumerable.Range(1, fields.Length - 1).Select(i => session.Next())).OrderBy(l => l).ToArray();
                // % chg is (LTP − close) × 100 / close = 0.5 × 100 / 2451.0 ≈ 0.0204; the expected
                // strings use the default formatting of each double.
                Assert.Equal(new[] { 2451.5, 2451.4, 2451.6, 70000, (2451.5 - 2451.0) * 100 / 2451.0 }.Select((v, i) => "RefreshData: topic " + i + " = " + v), refreshed);
            }
        }

        // The same names with or without MONO_IOMAP, as the logger writes them.
        [Fact]
        public void LogReaching3MBIsMovedAside()
        {
            // The log path is built with backslashes, the way the logger names it, and is used as
            // it stands.
            string dir = Path.Combine(Path.GetTempPath(), "clog" + Path.GetRandomFileName()), log = dir + "\\TWS\\logs\\RTDLOG035000.txt";
            Directory.CreateDirectory(Path.Combine(dir, "TWS", "logs"));
            // 3145728 bytes is exactly 3 MB (3 × 1024 × 1024), the size at which the logger moves
            // the file aside.
            File.WriteAllBytes(log, new byte[3145728]);
            // A single log call on the full file must move it away before it writes.
            new TorteNix.Clogger().log("x", dir);
            Assert.False(File.Exists(log));
            // The moved file is removed by its _old name before the folder is deleted.
            File.Delete(dir + "\\TWS\\logs\\RTDLOG035000_old.txt");
            Directory.Delete(dir, true);
        }

        [Fact]
        public void UnknownSymbolGetsInvalidSecurity()
        {
            using (var session = new Session("NSE,NL,EQUITY,NOSUCH,,,,ltp"))
            {
                Assert.Equal("ServerStart: 1", session.Next());
                // No SECURITY_EXCH_MAP row has the symbol NOSUCH, so ConnectData answers with the
                // error text instead of 0.
                Assert.Equal("ConnectData 0: INVAILD SECURITY", session.Next());
            }
        }

        // The Bcast file holds 001's 8 ports (NSE equity, BSE equity, NSE derivatives, BSE derivatives, CDX, ...): the
        // CDX filter that ServerStart starts in 006 takes the fifth, not the BSE derivatives port.
        [Fact]
        public void CdxFeedListensOnTheCdxPortOfTheBcastFile()
        {
            // No topics are passed, so ServerStart is the only line expected; this test looks only
            // at which UDP ports are bound.
            using (var session = new Session())
            {
                Assert.Equal("ServerStart: 1", session.Next());
                // /proc/net/udp lists each local address as hex IP, a colon, four hex digits of
                // port and then a space, so port 9015 would appear as :2337 followed by a space.
                Func<int, bool> bound = port => File.ReadAllText("/proc/net/udp").Contains(":" + port.ToString("X4") + " ");
                // Waits up to 100 × 100 ms for the fifth port to be bound before the asserts.
                for (int i = 0; i < 100 && !bound(session.Ports[4]); i++)
                    Thread.Sleep(100);
                Assert.True(bound(session.Ports[4]));
                // The fourth port must stay unbound, which shows the CDX filter did not take the
                // fourth line of the Bcast file.
                Assert.False(bound(session.Ports[3]));
            }
        }
    }
}
