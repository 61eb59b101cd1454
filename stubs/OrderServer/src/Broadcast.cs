// The stand-in's exchange broadcast: every BroadcastInterval milliseconds, and at once when an order or a trade
// changes a security, it sends the quotes of the masters' securities (MarketData.cs) over UDP to the broadcast
// ports that its logon reply names, on its host, in 004's layout: a 3-byte compression header (0, then the
// length of what follows), the transcode and the number of records, then the records. NSE equities go as market
// by price (transcode 2, record type 10) to NseEquityPort, NSE derivatives as market by price (52, record type
// 9) to NseDerivativePort, BSE equities as market picture (101, record type 8) to BseEquityPort; the indices of
// the index master as NSE multiple index (4, one a packet) to NseEquityPort and as BSE combined index (210) to
// BseEquityPort. NSE prices travel in 5-paise ticks over a base (Min_Price) of 0, BSE prices in paise. The
// broadcast filter service (006) forwards the records of the tokens the workstation subscribes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using RaldeVia.DrataVex.BcastLib.BroadcastStructures;

namespace OrderServer
{
    public partial class Server
    {
        UdpClient mobjBroadcast;
        Thread mobjBroadcaster;
        volatile bool mblnBroadcasting;

        partial void StartMarketData();
        partial void StopMarketData();

        /// <summary>Starts the broadcast and the streamer; an order's change is sent to the relay's watches, the
        /// broadcast ports and the streamer's clients at once.</summary>
        partial void StartMarketData()
        {
            mobjBroadcast = new UdpClient();
            OrderChanged += order => Publish(Find(order.Exchange, order.Token) ?? Find(order.Exchange, order.Security));
            StartStreamer();
            mblnBroadcasting = true;
            mobjBroadcaster = new Thread(() =>
            {
                int interval;
                while (mblnBroadcasting)
                {
                    Securities().ForEach(s => Broadcast(s, Packet(Quote(s))));
                    IndexPackets().ToList().ForEach(p => Send(p.Item1, p.Item2));
                    Thread.Sleep(int.TryParse(Setting("BroadcastInterval"), out interval) ? interval : 1000);
                }
            }) { IsBackground = true };
            mobjBroadcaster.Start();
        }

        partial void StopMarketData()
        {
            mblnBroadcasting = false;
            StopStreamer();
            mobjBroadcast.Close();
        }

        /// <summary>A security's quote to the relay's watches, the broadcast port and the streamer's clients.</summary>
        void Publish(Security security)
        {
            if (security == null)
            {
                return;
            }
            Changed(security);
            Broadcast(security, Packet(Quote(security)));
        }

        void Broadcast(Security security, byte[] packet)
        {
            Send(Port(security), packet);
            Stream(security, packet);
        }

        /// <summary>The broadcast port of a security's exchange and segment (null: none is sent).</summary>
        string Port(Security security)
        {
            return security.Exchange == "NSE" ? (security.Equity ? "NseEquityPort" : "NseDerivativePort") : security.Exchange == "BSE" && security.Equity ? "BseEquityPort" : null;
        }

        void Send(string port, byte[] packet)
        {
            int number;
            if (packet != null && int.TryParse(Setting(port ?? string.Empty), out number))
            {
                try
                {
                    mobjBroadcast.Send(packet, packet.Length, Setting("Host"), number);
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
                {
                }
            }
        }

        /// <summary>The broadcast packet of a quote: the compression header, transcode, one record.</summary>
        public byte[] Packet(Quote q)
        {
            Security s = q.Security;
            if (s.Exchange == "BSE" && s.Equity)
            {
                MARKET_PICTURE_BCAST_8 picture = (MARKET_PICTURE_BCAST_8)New(typeof(MARKET_PICTURE_BCAST_8));
                int token = int.Parse(s.Token);
                picture.Trend = 8 << 2;
                picture.Token_Id = new[] { (byte)token, (byte)(token >> 8), (byte)(token >> 16) };
                if (Unix)
                {
                    Array.Reverse(picture.Token_Id);
                }
                picture.LTQ = q.LastQuantity;
                picture.Volume = q.Volume;
                picture.TotalBuyQty = q.TotalBuy;
                picture.TotalSellQty = q.TotalSell;
                picture.LowPrice = Paise(q.Low);
                picture.HighPrice = Paise(q.High);
                picture.ClosePrice = Paise(q.Close);
                picture.LastTradePrice = Paise(q.Last);
                picture.WeightedAverage = Paise(q.Average);
                for (int i = 0; i < 5; i++)
                {
                    Level bid = i < q.Bids.Count ? q.Bids[i] : new Level(), ask = i < q.Asks.Count ? q.Asks[i] : new Level();
                    picture.MBPRecords[i] = new SUB_BEST_PRICE_DETAIL_8 { BuyQty = bid.Quantity, BuyPrice = Paise(bid.Price), SellQty = ask.Quantity, SellPrice = Paise(ask.Price) };
                }
                return Packet(101, 1, Bytes(picture));
            }
            if (s.Exchange != "NSE")
            {
                return null;
            }
            ITS_MBP_DATA_10 mbp = (ITS_MBP_DATA_10)New(typeof(ITS_MBP_DATA_10));
            mbp.mktType = (byte)((s.Equity ? 10 : 9) << 4 | 1);
            mbp.Token_Id = int.Parse(s.Token);
            mbp.LTQ = q.LastQuantity;
            mbp.Volume = q.Volume;
            mbp.TotalBuyQty = q.TotalBuy;
            mbp.TotalSellQty = q.TotalSell;
            mbp.HighPrice = Ticks(q.High);
            mbp.LowPrice = Ticks(q.Low);
            mbp.ClosePrice = Ticks(q.Close);
            mbp.LastTradePrice = Ticks(q.Last);
            mbp.AveragePrice = Ticks(q.Average);
            mbp.LastTradedTime = q.LastTime == default(DateTime) ? 0 : Seconds(q.LastTime);
            for (int i = 0; i < 5; i++)
            {
                Level bid = i < q.Bids.Count ? q.Bids[i] : new Level(), ask = i < q.Asks.Count ? q.Asks[i] : new Level();
                mbp.MBPRecords[i] = new SUB_ITS_MBP_DATA_10
                {
                    BuyQty = bid.Quantity, BuyPrice = Ticks(bid.Price), BuyNoOfOrders = (short)bid.Orders, SellQty = ask.Quantity, SellPrice = Ticks(ask.Price), SellNoOfOrders = (short)ask.Orders
                };
            }
            return Packet(s.Equity ? 2 : 52, 1, Bytes(mbp));
        }

        static int Paise(double price)
        {
            return (int)Math.Round(price * 100);
        }

        static int Ticks(double price)
        {
            return (int)Math.Round(price * 100 / 5);
        }

        /// <summary>The compression header (not compressed; the length of the rest), transcode, count and records.</summary>
        static byte[] Packet(int transcode, int count, byte[] records)
        {
            int length = records.Length + 2;
            return new byte[] { 0, (byte)length, (byte)(length >> 8), (byte)transcode, (byte)count }.Concat(records).ToArray();
        }

        /// <summary>The index packets with the port each goes to: NSE's one a packet (4), BSE's together (210).</summary>
        IEnumerable<Tuple<string, byte[]>> IndexPackets()
        {
            List<Index> indices = Indices();
            foreach (Index index in indices.Where(i => i.Exchange == "NSE"))
            {
                MS_MULTIPLE_INDEX_BCAST packet = (MS_MULTIPLE_INDEX_BCAST)New(typeof(MS_MULTIPLE_INDEX_BCAST));
                packet.bHeader = new BCAST_HEADER_ITS { MsgCode = 4, No_Records = 1 };
                packet.IndexName = Text(index.Name, 21);
                packet.IndexValue = (float)index.Value;
                packet.ClosingDiff = (float)(index.Value - index.Close);
                yield return Tuple.Create("NseEquityPort", Header(Bytes(packet)));
            }
            Index[] bse = indices.Where(i => i.Exchange == "BSE").Take(30).ToArray();
            if (bse.Length > 0)
            {
                INT_COMBINED_INDEX_BCAST packet = (INT_COMBINED_INDEX_BCAST)New(typeof(INT_COMBINED_INDEX_BCAST));
                packet.bHeader = new BCAST_HEADER_ITS { MsgCode = 210, No_Records = (byte)bse.Length };
                packet.NoOfRecs = (short)bse.Length;
                for (int i = 0; i < bse.Length; i++)
                {
                    packet.subDetailIndexBcast[i] = new SUB_DETAIL_INDEX_BCAST
                    {
                        Exch = Text("BSE", 6), IndexName = Text(bse[i].Name, 21), IndexValue = (float)bse[i].Value, ClosingDiff = (float)(bse[i].Value - bse[i].Close)
                    };
                }
                yield return Tuple.Create("BseEquityPort", Header(Bytes(packet)));
            }
        }

        /// <summary>A packet whose structure begins with the broadcast header, behind the compression header.</summary>
        static byte[] Header(byte[] structure)
        {
            return new byte[] { 0, (byte)structure.Length, (byte)(structure.Length >> 8) }.Concat(structure).ToArray();
        }
    }
}
