// The stand-in's books (a part of the partial class Server): the client queries of the workstation (orders by status,
// trades, activity log, net positions, the GTD book, an order's trail) answered from the orders and trades the orders
// group (Orders.cs) took, and the pending orders the freeze of an account counts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using EnumInternalTranscode = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;

namespace OrderServer
{
    public partial class Server
    {
        const int OrderBook = 0, TradeBook = 1, ActivityLog = 2, NetPositionBook = 3;

        static readonly Row[] BookRows = new[]
        {
            Queries(OrderBook, EnumInternalTranscode.TwoNinetyNine, EnumInternalTranscode.ThreeTenThree, EnumInternalTranscode.tc_OpenOrders, EnumInternalTranscode.PendingOrderRefresh,
                EnumInternalTranscode.PendingOrderRefreshSaturday, EnumInternalTranscode.NORMALORDERBOOK_QUERY, EnumInternalTranscode.OFFLINE_REFRESH_MOD_CAN_BOOK,
                EnumInternalTranscode.SpPendingOrder, EnumInternalTranscode.SPREAD_REFRESH_MOD_CAN_BOOK, EnumInternalTranscode.TriOrderInqOff, EnumInternalTranscode.None,
                EnumInternalTranscode.CliOutDrv, EnumInternalTranscode.OAAInqDrv, EnumInternalTranscode.OAAInqDrvOff),
            Queries(TradeBook, EnumInternalTranscode.TwoNinetyNineDash, EnumInternalTranscode.CliTrd),
            Queries(ActivityLog, EnumInternalTranscode.TwoNinetyFive, EnumInternalTranscode.ThreeFiveZero),
            Queries(NetPositionBook, EnumInternalTranscode.TwoNinetyNineDashOne, EnumInternalTranscode.TC_INT_NET_POSITION),
            new[] { Row.Of<INT_GTDT_ORD_BOOK_REQ, INT_GTDT_ORD_BOOK_RESP>(EnumInternalTranscode.TC_INT_GTD_ORDERBOOK_REQ, EnumInternalTranscode.TC_INT_GTD_ORDER_RESP, GtdBook) },
            new[] { EnumInternalTranscode.ListOrderTrailDetails, EnumInternalTranscode.TC_INT_TRAILING_ORDER_DTLS_REQ }.Select(code => Row.Of<ORDER_TRAIL_DETAILS_REQUEST, ORDER_TRAIL_DETAILS_RESPONSE>(code, EnumInternalTranscode.TC_INT_TRAILING_ORDER_DTLS_RESP, OrderTrail)).ToArray(),
        }.SelectMany(r => r).ToArray();

        /// <summary>A client query of one kind under each of its request codes.</summary>
        static Row[] Queries(int kind, params EnumInternalTranscode[] codes)
        {
            return codes.Select(code => Row.Of<INT_D2C1_QUERY_REQ, INT_D2C1_ORD_TRD_RESP_HEADER>(code, EnumInternalTranscode.TC_INT_D2C1_ORD_TRD_RESP_HDR, (c, q, r) => ClientQuery(c, q, r, kind))).ToArray();
        }

        /// <summary>An order as the books show it: its status NEW (C), MOD (M), CXL (D) or TRD (T); an order with a trigger in the
        /// stop loss book (as its confirmation: a cover order's stop loss leg comes under its request's book).</summary>
        static Dictionary<string, string> OrderRecord(Order order)
        {
            Func<string, string> field = name => Field(order, name);
            char status = order.Status == 'C' ? 'D' : order.Status == 'T' ? 'T' : order.Serial > 1 ? 'M' : 'C';
            return new Dictionary<string, string>
            {
                { "IntOrderNo", order.OrderNo.ToString() }, { "ExcgId", order.Exchange }, { "Price", order.Price.ToString(CultureInfo.InvariantCulture) },
                { "Qty", order.Quantity.ToString() }, { "BookType", order.TriggerPrice > 0 ? "SL" : field("BookType") }, { "MktType", field("MarketType") }, { "ClientId", order.Client },
                { "OrdTrdDateTime", order.Time.ToString("dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture) }, { "SecurityId", order.Security },
                { "BuySellInd", order.Side.ToString() }, { "status", status.ToString() }, { "QtyRemaining", order.Remaining.ToString() },
                { "TriggerPrice", order.TriggerPrice.ToString(CultureInfo.InvariantCulture) }, { "DiscQty", order.DisclosedQuantity.ToString() },
                { "QtyDiscRem", order.DisclosedQuantity.ToString() }, { "ProCLi", field("ProCLi") }, { "EntityId", order.Client }, { "QtyFilledToday", order.Traded.ToString() },
                { "MKTFlag", order.Market ? "1" : "0" }, { "Instrument", order.Segment == 'D' ? "FUTSTK" : "EQUITY" }, { "Symbol", order.Security },
                { "SerialNo", order.Serial.ToString() }, { "ExchOrdTrdNo", order.OrderNo.ToString() }, { "ProductID", field("ProductID") },
                { "GTDayDate", field("GoodTillDate").Length == 0 ? "0" : field("GoodTillDate") }, { "MultiplierFactor", "1" }, { "Remarks", field("Remarks") },
            };
        }

        /// <summary>A field of the order's request by name (in any case; none, no order or request: empty): a plain order's OE_REQUEST has
        /// them all; a cover order's AT_BRACKET_ORDER_REQ has some of them, and its first AtCommonStruct the client's.</summary>
        static string Field(Order order, string name)
        {
            Func<object, string, string> named = (o, n) => o?.GetType().GetField(n, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)?.GetValue(o) is char[] value ? Text(value) : null;
            object common = (order?.Request?.GetType().GetField("AtCommonStruct")?.GetValue(order.Request) as Array)?.GetValue(0);
            return named(order?.Request, name) ?? named(common, name) ?? (name == "MarketType" ? named(order?.Request, "MktType") : null) ?? string.Empty;
        }

        /// <summary>Whether an order has the status a query asks for (P: open; T: traded; D: cancelled; M: modified;
        /// E, % or none: any).</summary>
        static bool HasStatus(Order order, string asked)
        {
            switch (asked)
            {
                case "P": return order.Status == 'O';
                case "T": return order.Status == 'T' || order.Traded > 0;
                case "D": return order.Status == 'C';
                case "M": return order.Serial > 1;
                case "E": case "%": case "": return true;
                default: return false;
            }
        }

        /// <summary>A client query: the header with the number of records, then the records flagged 'D' until the
        /// last, of the user's orders (or trades, or net positions) on the asked exchange ('%': any), segment ('%' or A,
        /// the first letter of the segment list's ALL that the books' Refresh sends: any) and client (none: any), and status.</summary>
        static object ClientQuery(Connection c, INT_D2C1_QUERY_REQ request, INT_D2C1_ORD_TRD_RESP_HEADER reply, int kind)
        {
            Server s = c.Server;
            string exchange = Text(request.IntReqHeader.ExcgId).Trim('%'), client = Text(request.ClientId).Trim('%'), status = Text(request.OrderStat);
            char segment = request.IntReqHeader.Segment[0];
            Func<string, char, string, bool> wanted = (e, g, cl) => (exchange.Length == 0 || e == exchange) && (segment == '\0' || segment == ' ' || segment == '%' || segment == 'A' || g == segment)
                && (client.Length == 0 || string.Equals(cl, client, StringComparison.OrdinalIgnoreCase));
            List<Order> orders;
            List<Trade> trades;
            lock (s.Orders)
            {
                orders = s.Orders.Where(o => o.User == c.User && wanted(o.Exchange, o.Segment, o.Client)).ToList();
            }
            lock (s.Trades)
            {
                trades = s.Trades.Where(t => t.User == c.User && wanted(t.Exchange, t.Segment, t.Client)).ToList();
            }
            bool derivative = segment == 'D';
            List<object> records;
            switch (kind)
            {
                case TradeBook:
                    records = s.Replies(request, typeof(INT_TRADES_MOD_CAN_QRY_RESP), derivative ? EnumInternalTranscode.TC_DRV_D2C1_TRADESDONE_QRY_RESP : EnumInternalTranscode.TC_EQTY_D2C1_TRADESDONE_QRY_RESP,
                        trades.Select(t => (IDictionary<string, string>)TradeRecord(s, t)).Select(r => Prefix("SubRespRecords.", r)));
                    break;
                case NetPositionBook:
                    records = s.Packed(request, typeof(INT_NETPOS_QRY_RESP), derivative ? EnumInternalTranscode.TC_DRV_D2C1_NETPOS_QRY_RESP : EnumInternalTranscode.TC_EQTY_D2C1_NETPOS_QRY_RESP,
                        "SubRespRecords", "TotRecords", "MsgType", s.NetPositions(trades));
                    break;
                default:
                    records = s.Replies(request, typeof(INT_ORD_MOD_CAN_QRY_RESP), kind == ActivityLog ? (derivative ? EnumInternalTranscode.TC_DRV_D2C1_ACTLOG_QRY_RESP : EnumInternalTranscode.TC_EQTY_ACTLOG_QRY_RESP)
                        : derivative ? EnumInternalTranscode.TC_DRV_D2C1_MOD_CAN_QRY_RESP : EnumInternalTranscode.TC_EQTY_MOD_CAN_CLI_QRY_RESP,
                        orders.Where(o => HasStatus(o, status)).Select(o => Prefix("SubRespRecords.", OrderRecord(o))));
                    break;
            }
            for (int i = 0; i < records.Count; i++)
            {
                Put(records[i], "MsgType", i + 1 < records.Count ? 'D' : 'L');
                if (kind != NetPositionBook)
                {
                    Put(records[i], "TotRecords", records.Count);
                }
            }
            reply.IntRespHeader.MsgCode = (short)(derivative ? EnumInternalTranscode.TC_INT_DRV_D2C1_ORD_TRD_RESP_HDR : EnumInternalTranscode.TC_INT_D2C1_ORD_TRD_RESP_HDR);
            reply.NoOfRecord = (short)records.Count;
            c.Send(reply);
            records.ForEach(c.Send);
            return null;
        }

        static Dictionary<string, string> Prefix(string prefix, IDictionary<string, string> record)
        {
            return record.ToDictionary(p => p.Key.StartsWith("IntRespHeader.") ? p.Key : prefix + p.Key, p => p.Value);
        }

        /// <summary>A trade as the trade book shows it.</summary>
        static Dictionary<string, string> TradeRecord(Server s, Trade trade)
        {
            Order order;
            lock (s.Orders)
            {
                order = s.Orders.FirstOrDefault(o => o.OrderNo == trade.OrderNo);
            }
            return new Dictionary<string, string>
            {
                { "IntOrderNo", trade.OrderNo.ToString() }, { "ExcgId", trade.Exchange }, { "Price", trade.Price.ToString(CultureInfo.InvariantCulture) },
                { "Qty", trade.Quantity.ToString() }, { "BookType", Field(order, "BookType") }, { "MktType", Field(order, "MarketType") }, { "ClientId", trade.Client },
                { "OrdTrdDateTime", trade.Time.ToString("dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture) }, { "SecurityId", trade.Security },
                { "BuySellInd", trade.Side.ToString() }, { "status", "T" }, { "EntityId", trade.Client }, { "Instrument", trade.Segment == 'D' ? "FUTSTK" : "EQUITY" },
                { "Symbol", trade.Security }, { "SerialNo", "1" }, { "ExchOrdTrdNo", trade.TradeNo.ToString() }, { "ProductID", Field(order, "ProductID") }, { "MultiplierFactor", "1" },
            };
        }

        /// <summary>The net positions of trades, by exchange, client, security and their orders' product: bought and sold
        /// quantities and values, their averages, the net, and its mark to market at the last price.</summary>
        List<Dictionary<string, string>> NetPositions(IEnumerable<Trade> trades)
        {
            List<Dictionary<string, string>> positions = new List<Dictionary<string, string>>();
            Func<Trade, string> productOf = t =>
            {
                lock (Orders)
                {
                    return Field(Orders.FirstOrDefault(o => o.OrderNo == t.OrderNo), "ProductID");
                }
            };
            foreach (IGrouping<string, Trade> group in trades.GroupBy(t => t.Exchange + "|" + t.Client + "|" + t.Security + "|" + productOf(t)))
            {
                Trade first = group.First();
                int bought = group.Where(t => t.Side == 'B').Sum(t => t.Quantity), sold = group.Where(t => t.Side != 'B').Sum(t => t.Quantity);
                double buyValue = group.Where(t => t.Side == 'B').Sum(t => t.Quantity * t.Price), sellValue = group.Where(t => t.Side != 'B').Sum(t => t.Quantity * t.Price);
                double last = LastPrice(first.Exchange, first.Security);
                int net = bought - sold;
                positions.Add(new Dictionary<string, string>
                {
                    { "ExcgId", first.Exchange }, { "ClientId", first.Client }, { "BookType", "RL" }, { "SecurityId", first.Security }, { "BuyQty", bought.ToString() },
                    { "TotBuyVal", buyValue.ToString(CultureInfo.InvariantCulture) }, { "BuyAvg", (bought == 0 ? 0 : buyValue / bought).ToString(CultureInfo.InvariantCulture) },
                    { "SellQty", sold.ToString() }, { "TotSellVal", sellValue.ToString(CultureInfo.InvariantCulture) },
                    { "SellAvg", (sold == 0 ? 0 : sellValue / sold).ToString(CultureInfo.InvariantCulture) }, { "NetQty", net.ToString() },
                    { "TotNetVal", (buyValue - sellValue).ToString(CultureInfo.InvariantCulture) }, { "NetAvg", (net == 0 ? 0 : (buyValue - sellValue) / net).ToString(CultureInfo.InvariantCulture) },
                    { "GrossQty", (bought + sold).ToString() }, { "TotGrossVal", (buyValue + sellValue).ToString(CultureInfo.InvariantCulture) },
                    { "Instrument", first.Segment == 'D' ? "FUTSTK" : "EQUITY" }, { "Symbol", first.Security }, { "MktType", "NL" },
                    { "M2M", (sellValue - buyValue + net * last).ToString(CultureInfo.InvariantCulture) }, { "LastTradedPrice", last.ToString(CultureInfo.InvariantCulture) },
                    { "ProductID", productOf(first) }, { "MultiplierFactor", "1" },
                });
            }
            return positions;
        }

        /// <summary>The GTD book: the user's open orders with a good-till date (of the asked client and security), one
        /// record each flagged 'D' until the last; when there is none one empty record flagged 'T', which the book reads as
        /// the end of an empty book.</summary>
        static object GtdBook(Connection c, INT_GTDT_ORD_BOOK_REQ request, INT_GTDT_ORD_BOOK_RESP reply)
        {
            Server s = c.Server;
            string client = Text(request.ClientId).Trim('%'), security = Text(request.SecurityId).Trim('%');
            List<Order> orders;
            lock (s.Orders)
            {
                orders = s.Orders.Where(o => o.User == c.User && o.Status == 'O' && Text(((OE_REQUEST)o.Request).GoodTillDate).Length > 0
                    && (client.Length == 0 || o.Client == client) && (security.Length == 0 || o.Security == security)).ToList();
            }
            List<object> records = s.Replies(request, typeof(INT_GTDT_ORD_BOOK_RESP), EnumInternalTranscode.TC_INT_GTD_ORDER_RESP, orders.Select(o => Prefix("SubRespRecords.", OrderRecord(o))));
            records.ForEach(r => Put(r, "TotRecords", records.Count));
            return s.Flagged(c, request, typeof(INT_GTDT_ORD_BOOK_RESP), EnumInternalTranscode.TC_INT_GTD_ORDER_RESP, "MsgType", records, records.Count == 0 ? 'T' : 'L');
        }

        /// <summary>The pending book's View Trail (and the trail window's Refresh, the cover order's trail): the steps of the order numbered TrailOrderRefID, each confirmed version (its
        /// entry, a modification as record type M, its cancellation: the time, the last price then, its trigger and limit price
        /// and trailing terms) and then its trade (the trade's time and price as the last price); a header ('H') with their
        /// number, then ten records a reply ('D') until the last ('T'); none: the header alone.</summary>
        static object OrderTrail(Connection c, ORDER_TRAIL_DETAILS_REQUEST request, ORDER_TRAIL_DETAILS_RESPONSE reply)
        {
            Server s = c.Server;
            long number = (long)request.TrailOrderRefID;
            Func<DateTime, double, Order, string, Dictionary<string, string>> step = (time, last, order, type) =>
            {
                OE_REQUEST terms = order.Request as OE_REQUEST? ?? default(OE_REQUEST);
                return new Dictionary<string, string>
                {
                    { "DateTime", time.ToString("HH:mm:ss", CultureInfo.InvariantCulture) }, { "LTP", last.ToString(CultureInfo.InvariantCulture) },
                    { "TriggerPrice", order.TriggerPrice.ToString(CultureInfo.InvariantCulture) }, { "LimitPrice", order.Price.ToString(CultureInfo.InvariantCulture) },
                    { "BookProfit", terms.BookProfit.ToString(CultureInfo.InvariantCulture) }, { "TrailAmt", terms.TrailAmt.ToString(CultureInfo.InvariantCulture) },
                    { "TrailAtPrice", terms.TrailPrice.ToString(CultureInfo.InvariantCulture) }, { "RecordType", type },
                };
            };
            List<Dictionary<string, string>> steps;
            Order now;
            lock (s.Orders)
            {
                now = s.Orders.FirstOrDefault(o => o.OrderNo == number);
                steps = s.OrderVersions.Where(v => v.Item1.OrderNo == number).Select(v => step(v.Item1.Confirmed, v.Item2, v.Item1, v.Item1.Status == 'O' && v.Item1.Serial > 1 ? "M" : "")).ToList();
            }
            lock (s.Trades)
            {
                steps.AddRange(s.Trades.Where(t => t.OrderNo == number).Select(t => step(t.Time, t.Price, now, "")));
            }
            reply.NoOfRecords = (short)steps.Count;
            reply.TrailDataType = 'H';
            c.Send(reply);
            s.Packed(request, typeof(ORDER_TRAIL_DETAILS_RESPONSE), EnumInternalTranscode.TC_INT_TRAILING_ORDER_DTLS_RESP, "TrailDetails", "NoOfRecords", "TrailDataType", steps, 'T')
                .ForEach(r => c.Send(Put(r, "NoOfRecords", steps.Count)));
            return null;
        }

        /// <summary>The open orders of a client, in equity and in derivatives.</summary>
        partial void PendingOrders(string client, ref int equity, ref int derivative)
        {
            lock (Orders)
            {
                equity = Orders.Count(o => o.Client == client && o.Status == 'O' && o.Segment == 'E');
                derivative = Orders.Count(o => o.Client == client && o.Status == 'O' && o.Segment == 'D');
            }
        }
    }
}
