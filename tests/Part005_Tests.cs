using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.MiraVex;
using Xunit;

namespace TraderWorkstation.Tests
{
    using MWControl = RaldeVia.DrataVex.MarketWatch.MWControl;  // not 005's namespace MWControl

    // Alone: windows, and the broadcast service on its fixed port 127.0.0.1:5683 (as Part006 starts it).
    [CollectionDefinition("Part005", DisableParallelization = true)]
    public class Part005Collection { }

    /// <summary>
    /// The market watch control in a window, filled and updated as frmMarketWatch does it, and the
    /// broadcast service client against a running 006.
    /// </summary>
    [Collection("Part005")]
    public class Part005_Tests
    {
        // What the login leaves behind for the control: the segment of each instrument, the price
        // precision and the security master (SECURITY_EXCH_MAP), which ReadConfig validates rows against.
        static Part005_Tests()
        {
            clsBALCommon.gobjclsVariable.GetSegment["EQUITY"] = "E";
            clsBALCommon.gobjclsVariable.DecimalPrecision = 2;
            var master = new DataTable();
            foreach (string column in new[] { "SEM_EXM_EXCH_ID", "SEM_SMST_SECURITY_ID", "SEM_EXCH_SECURITY_ID", "INSTRUMENT_NAME" })
                master.Columns.Add(column);
            master.Rows.Add("NSE", "RELIANCE", "2885", "EQUITY");
            clsVariables.gdtSEMMaster = master;
        }

        static MWControl Watch(Form form)
        {
            var mw = new MWControl { Dock = DockStyle.Fill };
            form.Controls.Add(mw);
            form.Show();
            mw.InitDefaultColumns();
            return mw;
        }

        static int RowOf(MWControl mw, string name)
        {
            SheetView s = mw.fpMainSheet;
            for (int r = 0; r < s.RowCount; r++)
                if (s.Cells[r, s.Columns[HeaderTags.SECURITY_NAME.ToString()].Index].Text == name)
                    return r;
            return -1;
        }

        static Cell CellOf(MWControl mw, string name, HeaderTags column)
        {
            return mw.fpMainSheet.Cells[RowOf(mw, name), mw.fpMainSheet.Columns[column.ToString()].Index];
        }

        // One NSE market-by-price record as 004's mapBroadcastStructures hands it on.
        static INT_MBP_BCAST Mbp(int token, double ltp, double close, double buy, double sell)
        {
            var m = new INT_MBP_BCAST { bHeader = new BCAST_HEADER { ExchID = "NSE" }, NoOfRecords = 1, MboMbpData = new SUB_MBO_MBP_BCAST[28] };
            m.MboMbpData[0] = new SUB_MBO_MBP_BCAST
            {
                Token_Id = token, mktType = "NL".ToCharArray(), LastTradedPrice = ltp, NetPriceChange = close,
                MBPRecords = new SUB_MBP_DATA[5]
            };
            m.MboMbpData[0].MBPRecords[0] = new SUB_MBP_DATA { BuyPrice = buy, BuyQty = 10, SellPrice = sell, SellQty = 20 };
            return m;
        }

        [Fact]
        public void AddedSecuritiesShowAsRowsAndABroadcastChangesOnlyTheirRowsPricesAndColours()
        {
            using (var form = new Form())
            {
                MWControl mw = Watch(form);
                mw.AddDetails("NSE", "2885", "RELIANCE", "", "", "", "EQUITY", "NL");
                mw.AddDetails("NSE", "11536", "TCS", "", "", "", "EQUITY", "NL");
                Assert.NotEqual(-1, RowOf(mw, "RELIANCE"));
                Assert.NotEqual(-1, RowOf(mw, "TCS"));
                Assert.Equal("2885", CellOf(mw, "RELIANCE", HeaderTags.SECURITY_ID).Text);

                mw.MWBcastHandling();   // the rows in view, as frmMarketWatch does on scroll and activation
                mw.UpdateFromBroadcast(Mbp(2885, 2510.5, 2500, 2510, 2511));
                Assert.Equal(2510.5, Convert.ToDouble(CellOf(mw, "RELIANCE", HeaderTags.LTP).Value));
                Assert.Equal(10.5, Convert.ToDouble(CellOf(mw, "RELIANCE", HeaderTags.NET_CHANGE).Value));
                Assert.Equal(2510.0, Convert.ToDouble(CellOf(mw, "RELIANCE", HeaderTags.BUY_PRICE).Value));
                Assert.Equal(clsVariables.ColorSchemeHigh, CellOf(mw, "RELIANCE", HeaderTags.LTP).BackColor);
                Assert.IsAssignableFrom<Image>(CellOf(mw, "RELIANCE", HeaderTags.CHANGE_INDICATOR).Value);
                Assert.Null(CellOf(mw, "TCS", HeaderTags.LTP).Value);

                // A fall: the low colour, for the buy price too.
                mw.UpdateFromBroadcast(Mbp(2885, 2490, 2500, 2489, 2491));
                Assert.Equal(2490.0, Convert.ToDouble(CellOf(mw, "RELIANCE", HeaderTags.LTP).Value));
                Assert.Equal(clsVariables.ColorSchemeLow, CellOf(mw, "RELIANCE", HeaderTags.LTP).BackColor);
                Assert.Equal(clsVariables.ColorSchemeLow, CellOf(mw, "RELIANCE", HeaderTags.BUY_PRICE).BackColor);
            }
        }

        [Fact]
        public void SaveConfigWritesTheLayoutAndReadConfigRestoresIt()
        {
            string file = Path.Combine(Path.GetTempPath(), "mw" + Path.GetRandomFileName() + ".xml");
            using (var form = new Form())
            {
                MWControl mw = Watch(form);
                mw.AddDetails("NSE", "2885", "RELIANCE", "", "", "", "EQUITY", "NL");
                mw.SetColumnVisible(HeaderTags.ATP, false);
                mw.SaveConfig(file);
            }
            var doc = new XmlDocument();
            doc.Load(file);
            Assert.Equal("RELIANCE", ((XmlElement)doc.SelectSingleNode("MarketWatch/RowInfo/Row[@EmptyLine='False']")).GetAttribute("SecurityName"));
            Assert.Equal("False", ((XmlElement)doc.SelectSingleNode("MarketWatch/HeaderInfo/Header[@Tag='ATP']")).GetAttribute("Visible"));

            using (var form = new Form())
            {
                var mw = new MWControl { Dock = DockStyle.Fill };
                form.Controls.Add(mw);
                form.Show();
                mw.ReadConfig(file);
                Assert.Equal("2885", CellOf(mw, "RELIANCE", HeaderTags.SECURITY_ID).Text);
                Assert.False(mw.IsColumnVisible(HeaderTags.ATP));
                Assert.True(mw.IsColumnVisible(HeaderTags.LTP));
            }
        }

        [Fact]
        public void ADisposedBroadcastPortIsTakenAgain()
        {
            int port;
            using (var free = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
                port = ((IPEndPoint)free.Client.LocalEndPoint).Port;
            // As the broadcast layer's StopServices frees its port before a new layer takes it.
            UDPAllocator first = UDPAllocator.GetInstance(port);
            first.Dispose(port);
            Assert.NotSame(first, UDPAllocator.GetInstance(port));
        }

        [Fact]
        public void ABroadcastPortHandsEachDatagramOnAsReceived()
        {
            int port;
            using (var free = new UdpClient(new IPEndPoint(IPAddress.Any, 0)))
                port = ((IPEndPoint)free.Client.LocalEndPoint).Port;
            UDPAllocator allocator = UDPAllocator.GetInstance(port);
            var got = new System.Collections.Concurrent.BlockingCollection<byte[]>();
            allocator.OnBCastDataArrival += got.Add;
            try
            {
                using (var sender = new UdpClient())
                {
                    // A long packet, then a short one, as the broadcast layer and 006's filters receive them.
                    byte[] longer = Enumerable.Repeat((byte)7, 40).ToArray(), shorter = { 0, 0, 0, 2, 1 };
                    sender.Send(longer, longer.Length, new IPEndPoint(IPAddress.Loopback, port));
                    sender.Send(shorter, shorter.Length, new IPEndPoint(IPAddress.Loopback, port));
                    Assert.True(got.TryTake(out byte[] first, 3000));
                    Assert.Equal(longer, first);
                    Assert.True(got.TryTake(out byte[] second, 3000));
                    Assert.Equal(shorter, second);
                }
            }
            finally
            {
                allocator.Dispose(port);
            }
        }

        [Fact]
        public void ServiceClientSubscribesAndUnsubscribesATokenAtTheBroadcastService()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory, lockFile = Path.Combine(Path.GetTempPath(), "bs" + Path.GetRandomFileName() + ".lock");
            Process.Start(new ProcessStartInfo("mono-service", "-l:" + lockFile + " -d:" + dir + " " + Path.Combine(dir, "com.obdavio.galrivia.BCastFilter.exe")) { UseShellExecute = false }).WaitForExit();
            try
            {
                Func<Func<bool>, bool> within = cond => { for (int i = 0; i < 50; i++, Thread.Sleep(100)) if (cond()) return true; return false; };
                Assert.True(within(() => { try { new TcpClient("127.0.0.1", 5683).Close(); return true; } catch (SocketException) { return false; } }), "service did not start");
                int from;
                using (var free = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                    from = ((IPEndPoint)free.Client.LocalEndPoint).Port;
                using (var receiver = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                {
                    receiver.Client.ReceiveTimeout = 500;
                    // An NSE equity packet (transcode 1) of one record for the token, as Part006 sends them.
                    byte[] packet = new byte[] { 0, 0, 0, 1, 1, 0x10 }.Concat(BitConverter.GetBytes(4711)).Concat(new byte[18]).ToArray();
                    Func<bool> forwarded = () =>
                    {
                        using (var u = new UdpClient())
                            u.Send(packet, packet.Length, new IPEndPoint(IPAddress.Loopback, from));
                        IPEndPoint source = null;
                        try { receiver.Receive(ref source); return true; } catch (SocketException) { return false; }
                    };

                    // As the broadcast layer (011 clsBcastHandlerLayer) sets it up: where to forward, where NSE equity arrives, start.
                    ServiceInteractionClass client = ServiceInteractionClass.GetInstance(5);
                    client.SetIncomingPort(((IPEndPoint)receiver.Client.LocalEndPoint).Port);
                    client.SetNseEquPort(from);
                    client.StartNseEquRequest();
                    client.AddNseEquToken("4711");
                    Assert.True(within(forwarded), "not forwarded once subscribed");
                    client.RemoveNseEquToken("4711");
                    Assert.True(within(() => !forwarded()), "still forwarded once unsubscribed");
                    Assert.True(ServiceInteractionClass.RemoveInstance(5));
                }
            }
            finally
            {
                string pid = File.Exists(lockFile) ? File.ReadAllText(lockFile).Trim() : "";
                if (pid != "")
                    Process.Start("kill", "-TERM " + pid).WaitForExit();
                for (int i = 0; i < 100 && pid != "" && Directory.Exists("/proc/" + pid); i++)
                    Thread.Sleep(100);
            }
        }
    }
}
