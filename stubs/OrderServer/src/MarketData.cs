// The stand-in's market data group: the quote of each security of the securities masters that the FTP folder
// serves (its close from the prices file; its last trade price, volume, high, low and average from the day's
// trades; its best bids and asks from the open orders), the indices of the index master (IndexMaster.txt in the
// FTP folder: exchange|name), and the market view requests on the relay, answered from those quotes: market
// watch (-6622/-6602, again on each change), market by price (-6618/-6604, commodity and currency with the
// request's segment, again on each change), last prices (-6799), snap quote (-20495), top gainers and losers
// (-6616), index inquiry (-6682 + -6683), the index bar's value (-6801; market status is the queries group's), the
// chart's ticks (-6896, the day's trades) and market movement (-6820, and -6817 + -6818: the day's trades by the
// minute). Broadcast.cs sends the same quotes to the
// broadcast ports, Streamer.cs to the streamer's clients.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;
using EnumInternalTranscode = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;

namespace OrderServer
{
    /// <summary>A security of the masters: its exchange, security id (as the orders name it), token and instrument.</summary>
    public class Security
    {
        public string Exchange, Id, Token, Instrument;

        public bool Equity
        {
            get { return Instrument == "EQUITY"; }
        }
    }

    /// <summary>A price level of the book: the quantity and number of the open orders at one price.</summary>
    public class Level
    {
        public double Price;
        public int Quantity, Orders;
    }

    /// <summary>The market data of a security at a moment.</summary>
    public class Quote
    {
        public Security Security;
        public double Close, Last, Open, High, Low, Average;
        public int LastQuantity, Volume, TotalBuy, TotalSell;
        public DateTime LastTime;
        /// <summary>Best first, at most five each.</summary>
        public List<Level> Bids = new List<Level>(), Asks = new List<Level>();

        public double Change
        {
            get { return Last - Close; }
        }

        public double PercentChange
        {
            get { return Close == 0 ? 0 : Change * 100 / Close; }
        }
    }

    /// <summary>An index: the last prices of its exchange's equities against their closes, on a base of 1000.</summary>
    public class Index
    {
        public string Exchange, Name;
        public double Value, Close, High, Low;
        public int Ups, Downs;
    }

    public partial class Server
    {
        static readonly EnumInternalTranscode[] MarketWatchCodes =
        {
            ORS_TOF_MKTWATCH_UPD_EQ_REQ, ORS_TOF_MKTWATCH_UPD_FO_CURR_REQ, ORS_TOF_MKTWATCH_UPD_INDEX_REQ, EnumInternalTranscode.INT_MKT_WATCH_UPD_REQ,
            INT_MKT_WATCH_UPD_REQ_CDSCOM, INT_MKT_WATCH_UPD_REQ_FO, INT_MKT_W_REQ, INT_MKT_W_REQ_FO, MARKETWATCH_UPDATE_REQ,
            MARKETWATCH_UPDATE_REQ_CURDRV, MARKETWATCH_UPDATE_REQ_FO, INT_EQ_MKT_WATCH, INT_FU_MKT_WATCH, INT_OPT_CHAIN_MKT_WATCH, EQLTPUPD,
            FOMarketWatchAdd, FOLTPUPD, TC_INT_EQU_MKT_WATCH_REQ, TC_INT_CUR_MKT_WATCH_REQ, TC_INT_EQU_DRV_MKT_WATCH_REQ
        };

        static readonly EnumInternalTranscode[] MbpCodes =
        {
            TC_INT_EQU_MBP_REQ, TC_INT_FO_MBP_REQ, TC_INT_CD_MBP_REQ, TC_INT_DRV_MBP_REQ, INT_EQU_MBP_REQ, INT_DRV_MBP_REQ, INT_CMD_MBP_REQ,
            INT_EQU_MBP_QUERY, INT_DRV_MBP_QUERY, INT_CMD_MBP_QUERY, NSE_EQU_MBP_REQ, NSE_DRV_MBP_REQ_NEW, COMMODITY_MBP_REQ_NEW,
            SEND_INT_EQU_MBP_REQ, SEND_INT_DRV_MBP_REQ, SEND_INT_CMD_MBP_REQ, MARKET_BY_ORDER, MARKET_BY_ORDER_CURRENCY, MARKET_BY_ORDER_DERIVATIVE
        };

        /// <summary>The internal multi-security LTP request of the open positions (a request type, not a transcode).</summary>
        const EnumInternalTranscode MultiSecurityLtp = (EnumInternalTranscode)139;

        static readonly Row[] MarketDataRows = MarketWatchCodes.Select(code => Row.Of<INT_MKT_WATCH_UPD_REQ, INT_MKT_WATCH_UPD_RESP>(code, TC_INT_EQU_MKT_WATCH_RESP, MarketWatch))
            .Concat(MbpCodes.Select(code => Row.Of<INT_MBP_REQ, INT_MBP_RESP>(code, TC_INT_EQU_MBP_RESP, MarketByPrice)))
            .Concat(new[] { TC_INT_LTP_NETPOSITION_REQ, TC_INT_MULTI_SEC_LTP_REQ, ML_GET_LTP_SPREADINPUT, MultiSecurityLtp }
                .Select(code => Row.Of<MULTI_SEC_LTP_REQ, MULTI_SEC_LTP_RESP>(code, TC_INT_LTP_NETPOSITION_RESP, LastPrices)))
            .Concat(new[]
            {
                Row.Of<INT_SNAP_REQ, INT_SNAP_RESP>(TC_INT_EQU_MKT_SNAP_REQ, TC_INT_MKT_SNAP_RESP, Snap),
                Row.Of<INT_SNAP_REQ, INT_SNAP_RESP>(TC_INT_DRV_MKT_SNAP_REQ, TC_INT_MKT_SNAP_RESP, Snap),
                Row.Of<TOP_LOSERS_GAINERS_REQ, TOP_LOSERS_GAINERS_RESP>(TC_INT_LOSSERS_GAINERS_REQ, TC_INT_LOSSERS_GAINERS_RESP, GainersLosers),
                Row.Of<INT_REQUEST_HEADER, MULTI_INDEX_HEADER_RESP>(TCINTMIIREQ, TC_INT_MII_HEADER_RESP, IndexInquiry),
                Row.Of<INT_INDEX_DATA_REQ, INT_INDEX_DATA_RESP>(EnumInternalTranscode.INT_INDEX_DATA_REQ, TC_INT_INDEX_DATA_RESP, IndexData),
                Row.Of<TICK_GRAPH_REQ, TICK_GRAPH_RESP>(TC_INT_TICK_GRAPH_REQ, TC_INT_TICK_GRAPH_RESP, TickGraph),
                Row.Of<SUB_ARBIT_REQ, MWC_SEC_MVMT_RESP>(INT_MW_EQU_ARBITRAGE_REQStartRange, TC_INT_EQU_MWC_SEC_MVMT_RESP, Movement),
                Row.Of<SUB_ARBIT_REQ, DSMM_HEADER_RESP>(INT_MW_EQU_MKT_DEPTH_REQStartRange + 3, TC_INT_EQU_HEADER_ESMM_SEC_MVMT_RESP, MovementByMinute),
            }).ToArray();

        List<Security> mobjSecurities;
        Dictionary<string, double> mobjCloses;
        /// <summary>The market watch and market by price requests of each security, answered again when it changes.</summary>
        readonly List<Tuple<Connection, Security, Func<Quote, object>>> mobjWatches = new List<Tuple<Connection, Security, Func<Quote, object>>>();

        /// <summary>The securities of the masters in the FTP folder (exchange, security id, token, instrument), each once (the
        /// logon's and the update request's masters hold the same).</summary>
        public List<Security> Securities()
        {
            lock (mobjWatches)
            {
                return mobjSecurities ?? (mobjSecurities = Directory.GetFiles(DataFile(Setting("FtpRoot")), "*SecurityMaster*.txt", SearchOption.AllDirectories)
                    .SelectMany(File.ReadAllLines).Select(l => l.Split('|')).Where(l => l.Length > 7 && !l[0].Contains("*"))
                    .Select(l => new Security { Id = l[0], Instrument = l[1], Exchange = l[6], Token = l[7] }).GroupBy(x => x.Exchange + "|" + x.Token).Select(g => g.First()).ToList());
            }
        }

        /// <summary>The security of an exchange that a request names by token or by security id, or null.</summary>
        public Security Find(string exchange, string name)
        {
            return Securities().FirstOrDefault(s => s.Exchange == exchange && (s.Token == name || s.Id == name));
        }

        /// <summary>The close of a security: its line of the prices file (exchange|security|price), else 0.</summary>
        public double Close(Security security)
        {
            lock (mobjWatches)
            {
                if (mobjCloses == null)
                {
                    string file = DataFile(Setting("Prices"));
                    mobjCloses = (File.Exists(file) ? File.ReadAllLines(file) : new string[0]).Select(l => l.Split('|')).Where(l => l.Length > 2)
                        .GroupBy(l => l[0] + "|" + l[1]).ToDictionary(g => g.Key, g => double.Parse(g.First()[2], CultureInfo.InvariantCulture));
                }
                double close;
                return mobjCloses.TryGetValue(security.Exchange + "|" + security.Id, out close) ? close : 0;
            }
        }

        /// <summary>The quote of a security now: the last trade price (the close before its first trade), the day's
        /// trades, and the open orders at a price grouped into the five best bids and asks.</summary>
        public Quote Quote(Security security)
        {
            Quote quote = new Quote { Security = security, Close = Close(security) };
            double last = LastPrice(security.Exchange, security.Id);
            quote.Last = last > 0 ? last : quote.Close;
            Trade[] trades;
            lock (Trades)
            {
                trades = Trades.Where(t => t.Exchange == security.Exchange && t.Security == security.Id).ToArray();
            }
            if (trades.Length > 0)
            {
                quote.Open = trades[0].Price;
                quote.High = trades.Max(t => t.Price);
                quote.Low = trades.Min(t => t.Price);
                quote.LastQuantity = trades.Last().Quantity;
                quote.LastTime = trades.Last().Time;
                quote.Volume = trades.Sum(t => t.Quantity);
                quote.Average = Math.Round(trades.Sum(t => t.Price * t.Quantity) / quote.Volume, 2);
            }
            Order[] open;
            lock (Orders)
            {
                open = Orders.Where(o => o.Status == 'O' && o.Remaining > 0 && !o.Market && o.Exchange == security.Exchange && o.Security == security.Id).ToArray();
            }
            quote.Bids = Levels(open.Where(o => o.Side == 'B').GroupBy(o => o.Price).OrderByDescending(g => g.Key));
            quote.Asks = Levels(open.Where(o => o.Side == 'S').GroupBy(o => o.Price).OrderBy(g => g.Key));
            quote.TotalBuy = open.Where(o => o.Side == 'B').Sum(o => o.Remaining);
            quote.TotalSell = open.Where(o => o.Side == 'S').Sum(o => o.Remaining);
            return quote;
        }

        static List<Level> Levels(IEnumerable<IGrouping<double, Order>> prices)
        {
            return prices.Take(5).Select(g => new Level { Price = g.Key, Quantity = g.Sum(o => o.Remaining), Orders = g.Count() }).ToList();
        }

        /// <summary>The indices of the index master in the FTP folder (exchange|name), each over its exchange's equities.</summary>
        public List<Index> Indices()
        {
            string file = Path.Combine(DataFile(Setting("FtpRoot")), "IndexMaster.txt");
            List<Index> indices = new List<Index>();
            foreach (string[] line in (File.Exists(file) ? File.ReadAllLines(file) : new string[0]).Select(l => l.Split('|')).Where(l => l.Length > 1 && l[0] != "*"))
            {
                Quote[] quotes = Securities().Where(s => s.Exchange == line[0] && s.Equity).Select(Quote).Where(q => q.Close > 0).ToArray();
                double close = quotes.Sum(q => q.Close);
                Func<Func<Quote, double>, double> value = price => close == 0 ? 0 : Math.Round(1000 * quotes.Sum(price) / close, 2);
                indices.Add(new Index
                {
                    Exchange = line[0], Name = line[1], Close = 1000, Value = value(q => q.Last),
                    High = value(q => q.High > 0 ? q.High : q.Last), Low = value(q => q.Low > 0 ? q.Low : q.Last),
                    Ups = quotes.Count(q => q.Last > q.Close), Downs = quotes.Count(q => q.Last < q.Close)
                });
            }
            return indices;
        }

        /// <summary>Answers again the requests that watch a security that changed; a connection that has gone is dropped.</summary>
        void Changed(Security security)
        {
            Tuple<Connection, Security, Func<Quote, object>>[] watches;
            lock (mobjWatches)
            {
                watches = mobjWatches.Where(w => w.Item2 == security).ToArray();
            }
            Quote quote = watches.Length > 0 ? Quote(security) : null;
            foreach (Tuple<Connection, Security, Func<Quote, object>> watch in watches)
            {
                try
                {
                    watch.Item1.Send(watch.Item3(quote));
                }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    lock (mobjWatches)
                    {
                        mobjWatches.Remove(watch);
                    }
                }
            }
        }

        /// <summary>Answers a request now and each time its security changes; an unknown security gets ErrorId 1.</summary>
        static object Watch<T>(Connection c, string exchange, string name, T reply, Func<T, Quote, T> fill)
        {
            Security security = c.Server.Find(exchange, name);
            if (security == null)
            {
                return Error(reply);
            }
            lock (c.Server.mobjWatches)
            {
                c.Server.mobjWatches.Add(Tuple.Create<Connection, Security, Func<Quote, object>>(c, security, q => fill(reply, q)));
            }
            return fill(reply, c.Server.Quote(security));
        }

        /// <summary>A reply with ErrorId 1 in its header (the security is not in the masters).</summary>
        static object Error(object reply)
        {
            System.Reflection.FieldInfo header = reply.GetType().GetFields().First(f => f.FieldType == typeof(INT_RESP_HEADER));
            INT_RESP_HEADER value = (INT_RESP_HEADER)header.GetValue(reply);
            value.ErrorId = 1;
            header.SetValue(reply, value);
            return reply;
        }

        /// <summary>Market watch: the security's touchline, equity as -6622, the others as -6602.</summary>
        static object MarketWatch(Connection c, INT_MKT_WATCH_UPD_REQ request, INT_MKT_WATCH_UPD_RESP reply)
        {
            string exchange = Text(request.exchid);
            reply.SecurityId = Text(request.SecurityId);
            reply.MktType = Text(request.MktType);
            reply.exchid = exchange;
            return Watch(c, exchange.Length > 0 ? exchange : Text(request.IntReqHeader.ExcgId), reply.SecurityId, reply, (r, q) =>
            {
                r.IntRespHeader.MsgCode = (short)(q.Security.Equity ? TC_INT_EQU_MKT_WATCH_RESP : TC_INT_DRV_MKT_WATCH_RESP);
                Level bid = q.Bids.FirstOrDefault() ?? new Level(), ask = q.Asks.FirstOrDefault() ?? new Level();
                r.buyqty = bid.Quantity;
                r.BuyPrice = bid.Price;
                r.SellQty = ask.Quantity;
                r.SellPrice = ask.Price;
                r.LastTrdPrice = q.Last;
                r.TrdInd = q.Change > 0 ? '+' : q.Change < 0 ? '-' : ' ';
                r.VolTrdToday = q.Volume;
                r.NetPriceChg = Math.Round(q.PercentChange, 2);
                r.LastTrdQty = q.LastQuantity;
                r.AvgTrdPrice = q.Average;
                r.ClosingPrice = q.Close;
                r.OpenPrice = q.Open;
                r.HighPrice = q.High;
                r.LowPrice = q.Low;
                r.TotBuyQty = q.TotalBuy;
                r.TotSellQty = q.TotalSell;
                r.LtpInd = r.TrdInd;
                r.LtpTicker = (float)q.Last;
                return r;
            });
        }

        /// <summary>Market by price: the five best bids (records 0-4) and asks (5-9); equity as -6618, the others as -6604
        /// with the request's segment (commodity and currency replies carry theirs).</summary>
        static object MarketByPrice(Connection c, INT_MBP_REQ request, INT_MBP_RESP reply)
        {
            string name = Text(request.SecurityId);
            reply.MsgType = 'D';
            reply.SecIDToken.strSettler = Text(name, 30);
            return Watch(c, Text(request.IntReqHeader.ExcgId), name, reply, (r, q) =>
            {
                r.IntRespHeader.MsgCode = (short)(q.Security.Equity ? TC_INT_EQU_MBP_RESP : TC_INT_DRV_MBP_RESP);
                r.NetChangeIndicator = q.Change > 0 ? '+' : q.Change < 0 ? '-' : ' ';
                r.TotalBuyQty = q.TotalBuy;
                r.TotalSellQty = q.TotalSell;
                r.ClosePrice = q.Close;
                r.OpenPrice = q.Open;
                r.HighPrice = q.High;
                r.LowPrice = q.Low;
                r.BookType = 1;
                r.VolTradedToday = q.Volume;
                r.LastTradedPrice = q.Last;
                r.NetPriceChange = Math.Round(q.PercentChange, 2);
                r.LastTradeQty = q.LastQuantity;
                r.AverageTradePrice = q.Average;
                for (int i = 0; i < 5; i++)
                {
                    r.MBPRecords[i] = Record(q.Bids, i);
                    r.MBPRecords[i + 5] = Record(q.Asks, i);
                }
                r.LastTradedTime = q.LastTime == default(DateTime) ? 0 : Seconds(q.LastTime);
                r.TotalTradedvalue = q.Volume * q.Average;
                return r;
            });
        }

        static INT_ST_MBP_DATA Record(List<Level> levels, int i)
        {
            Level level = i < levels.Count ? levels[i] : new Level();
            return new INT_ST_MBP_DATA { Qty = level.Quantity, Price = level.Price, NoOfOrders = (short)level.Orders };
        }

        /// <summary>Last prices of the request's securities (of the header's exchange), 0 for one not in the masters.</summary>
        static object LastPrices(Connection c, MULTI_SEC_LTP_REQ request, MULTI_SEC_LTP_RESP reply)
        {
            string exchange = Text(request.IntReqHeader.ExcgId);
            reply.NoOfRecords = (short)Math.Min(request.NoOfRecords, reply.SecResponseInfo.Length);
            for (int i = 0; i < reply.NoOfRecords; i++)
            {
                Security security = c.Server.Find(exchange, Text(request.SecRequestInfo[i].SecurityId));
                reply.SecResponseInfo[i].SecurityId = request.SecRequestInfo[i].SecurityId;
                reply.SecResponseInfo[i].MktType = request.SecRequestInfo[i].MktType;
                reply.SecResponseInfo[i].LastTradedPrice = security == null ? 0 : c.Server.Quote(security).Last;
            }
            return reply;
        }

        /// <summary>Snap quote: best bid and ask, last and average price and the change, once.</summary>
        static object Snap(Connection c, INT_SNAP_REQ request, INT_SNAP_RESP reply)
        {
            string exchange = Text(request.exchid);
            Security security = c.Server.Find(exchange.Length > 0 ? exchange : Text(request.IntReqHeader.ExcgId), Text(request.SecurityId));
            if (security == null)
            {
                return Error(reply);
            }
            Quote q = c.Server.Quote(security);
            Level bid = q.Bids.FirstOrDefault() ?? new Level(), ask = q.Asks.FirstOrDefault() ?? new Level();
            reply.buyqty = bid.Quantity;
            reply.BuyPrice = bid.Price;
            reply.SellQty = ask.Quantity;
            reply.SellPrice = ask.Price;
            reply.LastTrdPrice = q.Last;
            reply.AvgTrdPrice = q.Average;
            reply.Netprice = Math.Round(q.Change, 2);
            return reply;
        }

        /// <summary>Top gainers and losers of the exchange's equities (segment E) or derivatives: by percentage (P) or
        /// absolute (A) change a gainers (G) and a losers (L) reply, else one reply by volume (V, Q) or value (R, O);
        /// securities whose last price is under the request's base value are left out.</summary>
        static object GainersLosers(Connection c, TOP_LOSERS_GAINERS_REQ request, TOP_LOSERS_GAINERS_RESP reply)
        {
            string exchange = Text(request.intReqHeader.ExcgId), criterion = Text(request.RequestType);
            bool equity = request.intReqHeader.Segment[0] == 'E';
            Quote[] quotes = c.Server.Securities().Where(s => s.Exchange == exchange && s.Equity == equity).Select(c.Server.Quote)
                .Where(q => q.Last >= request.BaseValue).ToArray();
            Func<Quote, double> change = criterion == "P" ? (q => q.PercentChange) : q => q.Change;
            List<Tuple<string, IEnumerable<Quote>>> lists = criterion == "P" || criterion == "A"
                ? new List<Tuple<string, IEnumerable<Quote>>> { Tuple.Create("G", quotes.Where(q => change(q) > 0).OrderByDescending(change).AsEnumerable()), Tuple.Create("L", quotes.Where(q => change(q) < 0).OrderBy(change).AsEnumerable()) }
                : new List<Tuple<string, IEnumerable<Quote>>> { Tuple.Create(criterion, quotes.OrderByDescending(q => criterion == "R" || criterion == "O" ? q.Volume * q.Average : q.Volume).AsEnumerable()) };
            foreach (Tuple<string, IEnumerable<Quote>> list in lists)
            {
                TOP_LOSERS_GAINERS_RESP answer = (TOP_LOSERS_GAINERS_RESP)c.Server.Fill(request, typeof(TOP_LOSERS_GAINERS_RESP), (short)TC_INT_LOSSERS_GAINERS_RESP);
                answer.MsgType = Text(list.Item1, answer.MsgType.Length);
                int i = 0;
                foreach (Quote q in list.Item2.Take(answer.TopTen.Length))
                {
                    answer.TopTen[i++] = new SUB_LOSERS_GAINERS
                    {
                        SecurityId = Text(q.Security.Id, 12), LastTradedPrice = q.Last, OpeningPrice = q.Open, ClosingPrice = q.Close, HighPrice = q.High,
                        LowPrice = q.Low, AvgTradePrice = q.Average, VolTradedToday = q.Volume
                    };
                }
                c.Send(answer);
            }
            return null;
        }

        /// <summary>Index inquiry: for the asked exchange (each of the index master when none) a header (-6682, its number
        /// of packets) and its indices five to a packet (-6683), the last packet marked 'T'.</summary>
        static object IndexInquiry(Connection c, INT_REQUEST_HEADER request, MULTI_INDEX_HEADER_RESP reply)
        {
            string asked = Text(request.ExcgId);
            foreach (IGrouping<string, Index> exchange in c.Server.Indices().Where(i => asked.Length == 0 || i.Exchange == asked).GroupBy(i => i.Exchange))
            {
                Index[] indices = exchange.ToArray();
                MULTI_INDEX_HEADER_RESP header = (MULTI_INDEX_HEADER_RESP)c.Server.Fill(request, typeof(MULTI_INDEX_HEADER_RESP), (short)TC_INT_MII_HEADER_RESP);
                header.IntRespHeader.ExcgId = Text(exchange.Key, 6);
                header.NoOfPacket = (short)((indices.Length + 4) / 5);
                c.Send(header);
                for (int packet = 0; packet < header.NoOfPacket; packet++)
                {
                    MULTI_INDEX_RESP data = (MULTI_INDEX_RESP)c.Server.Fill(request, typeof(MULTI_INDEX_RESP), (short)TC_INT_MII_DATA_RESP);
                    data.IntRespHeader.ExcgId = header.IntRespHeader.ExcgId;
                    data.Datatype = packet == header.NoOfPacket - 1 ? 'T' : 'D';
                    foreach (Index index in indices.Skip(packet * 5).Take(5))
                    {
                        data.ObjMultiIndex[data.noOfRecs++] = new SUB_MULTI_INDEX_RESP
                        {
                            IndexName = Text(index.Name, 21), ExchId = Text(index.Exchange, 7), IndexVal = (float)index.Value, HighIndexVal = (float)index.High,
                            LowIndexVal = (float)index.Low, OpeningIndex = (float)index.Close, ClosingIndex = (float)index.Close,
                            PctChange = (float)Math.Round((index.Value - index.Close) * 100 / index.Close, 2), NoUps = index.Ups, NoDowns = index.Downs,
                            IndexTime = Stamp(DateTime.Now)
                        };
                    }
                    c.Send(data);
                }
            }
            return null;
        }

        /// <summary>An index's value and its change from the close (the main window's index bar).</summary>
        static object IndexData(Connection c, INT_INDEX_DATA_REQ request, INT_INDEX_DATA_RESP reply)
        {
            Index index = c.Server.Indices().FirstOrDefault(i => i.Name == Text(request.IndexName));
            if (index == null)
            {
                return Error(reply);
            }
            reply.IndexName = Text(index.Name, reply.IndexName.Length);
            reply.IndexVal = (float)index.Value;
            reply.ClosingDiff = (float)Math.Round(index.Value - index.Close, 2);
            return reply;
        }

        /// <summary>The chart's ticks: each trade of the day of the security a tick (seconds since midnight, price), one
        /// tick at its close when it has none; 50 to a reply flagged 'D' until the last ('E'). A security not in the
        /// masters gets ErrorId 1.</summary>
        static object TickGraph(Connection c, TICK_GRAPH_REQ request, TICK_GRAPH_RESP reply)
        {
            Security security = c.Server.Find(Text(request.IntReqHeader.ExcgId), Text(request.SecurityId));
            reply.SecurityId = Text(Text(request.SecurityId), 12);
            if (security == null)
            {
                return Error(reply);
            }
            SUB_TICK_GRAPH_RESP[] ticks;
            lock (c.Server.Trades)
            {
                ticks = c.Server.Trades.Where(t => t.Exchange == security.Exchange && t.Security == security.Id)
                    .Select(t => new SUB_TICK_GRAPH_RESP { TickTime = (int)t.Time.TimeOfDay.TotalSeconds, LTP = t.Price }).ToArray();
            }
            if (ticks.Length == 0)
            {
                ticks = new[] { new SUB_TICK_GRAPH_RESP { TickTime = (int)DateTime.Now.TimeOfDay.TotalSeconds, LTP = c.Server.Close(security) } };
            }
            for (int at = 0; at < ticks.Length; at += 50)
            {
                TICK_GRAPH_RESP one = (TICK_GRAPH_RESP)c.Server.Fill(request, typeof(TICK_GRAPH_RESP), (short)TC_INT_TICK_GRAPH_RESP);
                one.SecurityId = reply.SecurityId;
                foreach (SUB_TICK_GRAPH_RESP tick in ticks.Skip(at).Take(50))
                {
                    one.Ticks[one.NoofRecs++] = tick;
                }
                one.MsgType = at + 50 < ticks.Length ? 'D' : 'E';
                c.Send(one);
            }
            return null;
        }

        /// <summary>Market movement's figures (-20152): the security's quote, the open orders' buy and sell quantities, the
        /// day's volume, high, low, average and last price, its open and close (-6820); ErrorId 5 for a security not in
        /// the masters.</summary>
        static object Movement(Connection c, SUB_ARBIT_REQ request, MWC_SEC_MVMT_RESP reply)
        {
            Security security = c.Server.Find(Text(request.IntReqHeader.ExcgId), Text(request.securityID));
            if (security == null)
            {
                reply.intRespHeader.ErrorId = 5;
                return reply;
            }
            Quote q = c.Server.Quote(security);
            reply.ObjMwc = new SUB_SEC_MVMT_RESP
            {
                BuyQty = q.TotalBuy, SellQty = q.TotalSell, LastTraded_VolTradeQty = q.Volume, HighPrice = q.High, LowPrice = q.Low, AvgTradePrice = q.Average, LastTradePrice = q.Last
            };
            reply.OpenPrice = q.Open;
            reply.ClosingPrice = q.Close;
            return reply;
        }

        /// <summary>Market movement's rows (-20150): the security's trades of the day by the minute, each minute's bought,
        /// sold and traded quantity, high, low, average and last price at its last trade's time; a header (-6817) with the
        /// number of packets, then six rows to a packet (-6818), the last 'T'. ErrorId 5 in the header when there is no
        /// trade.</summary>
        static object MovementByMinute(Connection c, SUB_ARBIT_REQ request, DSMM_HEADER_RESP reply)
        {
            Security security = c.Server.Find(Text(request.IntReqHeader.ExcgId), Text(request.securityID));
            Trade[] trades;
            lock (c.Server.Trades)
            {
                trades = c.Server.Trades.Where(t => security != null && t.Exchange == security.Exchange && t.Security == security.Id).ToArray();
            }
            DSMM_SEC_MVMT_RESP[] rows = trades.GroupBy(t => t.Time.ToString("yyyyMMddHHmm")).Select(g => new DSMM_SEC_MVMT_RESP
            {
                ObjSecMvmt = new SUB_SEC_MVMT_RESP
                {
                    BuyQty = g.Where(t => t.Side == 'B').Sum(t => t.Quantity), SellQty = g.Where(t => t.Side != 'B').Sum(t => t.Quantity), LastTraded_VolTradeQty = g.Sum(t => t.Quantity),
                    HighPrice = g.Max(t => t.Price), LowPrice = g.Min(t => t.Price), AvgTradePrice = Math.Round(g.Sum(t => t.Price * t.Quantity) / g.Sum(t => t.Quantity), 2), LastTradePrice = g.Last().Price
                },
                DSMMTime = Stamp(g.Last().Time)
            }).ToArray();
            reply.NoOfPackets = (short)((rows.Length + 5) / 6);
            reply.intRespHeader.ErrorId = (short)(rows.Length == 0 ? 5 : 0);
            c.Send(reply);
            for (int at = 0; at < rows.Length; at += 6)
            {
                DSMM_DATA_RESP data = (DSMM_DATA_RESP)c.Server.Fill(request, typeof(DSMM_DATA_RESP), (short)TC_INT_EQU_DATA_DSMM_SEC_MVMT_RESP);
                data.NoOfRec = (short)Math.Min(6, rows.Length - at);
                Array.Copy(rows, at, data.ObjData, 0, data.NoOfRec);
                data.DataType[0] = at + 6 < rows.Length ? 'D' : 'T';
                c.Send(data);
            }
            return null;
        }
    }
}
