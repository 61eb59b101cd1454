// The stand-in's open positions (a part of the partial class Server): the open positions window's cumulative request
// (-5912) answered from the trades the orders group (Orders.cs) took, one position a record (exchange and security of
// the client's trades in the asked product, bought and sold netted, an E-MARGIN position with the client's E-MARGIN
// trades of earlier days that it carries), its previous-day request (-5564), of which the stand-in holds none, and its
// E-Margin Details request (-6949): those earlier days' E-MARGIN positions, a record a day (EMARGIN records of the
// clients file: Date dd MMM yyyy, exchange, SecurityId, Side, Qty, Price, SqOffDate), and its Convert To Delivery
// (-5562), which moves a quantity of an E-MARGIN position to DELIVERY (the positions then show both).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using EnumInternalTranscode = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;

namespace OrderServer
{
    public partial class Server
    {
        static readonly Row[] OpenPositionRows =
        {
            Row.Of<INT_OPEN_POSITION_REQ, INT_OPEN_POSITION_DATA_RESP>(EnumInternalTranscode.TC_INT_CUMM_OPEN_POSITION_REQ, EnumInternalTranscode.TC_INT_CUMM_OPEN_POSITION_DATA_RESP, OpenPositions),
            Row.Of<INT_OPEN_POSITION_REQ, INT_OPEN_POSITION_DATA_RESP>(EnumInternalTranscode.TC_INT_DRV_CUMM_POSITION_REQ, EnumInternalTranscode.TC_INT_DRV_CUMM_POSITION_RESP),
            Row.Of<INT_OPEN_POSITION_REQ, INT_PREV_DAY_EMAR_POS_DATA_RESP>(EnumInternalTranscode.TC_INT_OPEN_POSITION_CUMM_REQ, EnumInternalTranscode.TC_INT_OPEN_POSITION_CUMM_DATA_RESP, EMarginPositions),
            Row.Of<INT_EMARGIN_DELIVERY_CONVERT_REQ, INT_EMARGIN_DELIVERY_CONVERT_RESP>(EnumInternalTranscode.TC_INT_EMARGIN_DELIVERY_CONVERT_REQ, EnumInternalTranscode.TC_INT_EMARGIN_DELIVERY_CONVERT_RESP, ConvertToDelivery),
        };

        /// <summary>The E-MARGIN positions converted to DELIVERY (-5562), each conversion as two trades of no order of the
        /// day: the quantity taken off the E-MARGIN position (OrderNo 0, a negative quantity) and the DELIVERY one (OrderNo -1).</summary>
        readonly List<Trade> mobjDelivered = new List<Trade>();

        /// <summary>The client's positions of the day in the asked exchange, segment, security and product ('%' or blank:
        /// any), one reply a record flagged 'D' until the last ('T'); none: the reply with no records.</summary>
        static object OpenPositions(Connection c, INT_OPEN_POSITION_REQ request, INT_OPEN_POSITION_DATA_RESP reply)
        {
            Server s = c.Server;
            string client = Text(request.ClientId), exchange = Text(request.exchange).Trim('%'), security = Text(request.Symbol).Trim('%'),
                product = Text(request.ProductID).Trim('%'), segment = Text(request.IntReqHeader.Segment).Trim('%');
            Func<Order, bool> asked = o => o.Client == client && (exchange.Length == 0 || o.Exchange == exchange) && (security.Length == 0 || o.Security == security)
                && (segment.Length == 0 || o.Segment == segment[0]) && (product.Length == 0 || Text(((OE_REQUEST)o.Request).ProductID) == product);
            List<Order> orders;
            lock (s.Orders)
            {
                orders = s.Orders.Where(o => o.Request is OE_REQUEST).Where(asked).ToList();
            }
            List<Trade> trades;
            lock (s.Trades)
            {
                trades = s.Trades.Where(t => orders.Any(o => o.OrderNo == t.OrderNo)).ToList();
            }
            Func<Trade, string> productOf = t => t.OrderNo == 0 ? "E" : t.OrderNo < 0 ? "D" : Text(((OE_REQUEST)orders.First(o => o.OrderNo == t.OrderNo).Request).ProductID);
            lock (s.mobjDelivered)
            {
                trades.InsertRange(0, s.Records("EMARGIN", client).Select(Carried).Concat(s.mobjDelivered.Where(t => t.Client == client)).Where(t => (product.Length == 0 || productOf(t) == product)
                    && (exchange.Length == 0 || t.Exchange == exchange) && (security.Length == 0 || t.Security == security) && (segment.Length == 0 || segment[0] == t.Segment)));
            }
            List<Dictionary<string, string>> records = new List<Dictionary<string, string>>();
            foreach (IGrouping<string, Trade> group in trades.GroupBy(t => t.Exchange + "|" + t.Security + "|" + productOf(t)))
            {
                Trade first = group.First();
                int bought = group.Where(t => t.Side == 'B').Sum(t => t.Quantity), sold = group.Where(t => t.Side != 'B').Sum(t => t.Quantity), net = bought - sold;
                double buyValue = group.Where(t => t.Side == 'B').Sum(t => t.Quantity * t.Price), sellValue = group.Where(t => t.Side != 'B').Sum(t => t.Quantity * t.Price);
                double last = s.LastPrice(first.Exchange, first.Security);
                IEnumerable<Order> open = orders.Where(o => o.Status == 'O' && o.Exchange == first.Exchange && o.Security == first.Security);
                records.Add(new Dictionary<string, string>
                {
                    { "ObligationDate", first.Time.ToString("dd MMM yyyy", CultureInfo.InvariantCulture).ToUpper() }, { "exchange", first.Exchange },
                    { "SecurityId", first.Security }, { "cMwSecurityId", first.Security }, { "InstrumentName", first.Segment == 'D' ? "FUTSTK" : "EQUITY" },
                    { "BuyQuantity", bought.ToString() }, { "SellQuantity", sold.ToString() }, { "NetQuantity", net.ToString() },
                    { "PendingBuyQty", open.Where(o => o.Side == 'B').Sum(o => o.Remaining).ToString() }, { "PendingSellQty", open.Where(o => o.Side != 'B').Sum(o => o.Remaining).ToString() },
                    { "AvgTradePrice", (net == 0 ? 0 : (buyValue - sellValue) / net).ToString(CultureInfo.InvariantCulture) }, { "LastTradePrice", last.ToString(CultureInfo.InvariantCulture) },
                    { "ProfitLoss", (sellValue - buyValue + net * last).ToString(CultureInfo.InvariantCulture) },
                    { "ProductID", productOf(first) }, { "Multiplier", "1" },
                });
            }
            List<object> replies = s.Packed(request, typeof(INT_OPEN_POSITION_DATA_RESP), EnumInternalTranscode.TC_INT_CUMM_OPEN_POSITION_DATA_RESP, "SubOPRespRecs", "NoOfRecords", "DataType", records, 'T');
            replies.ForEach(c.Send);
            return replies.Count == 0 ? reply : null;
        }

        /// <summary>E-MARGIN to DELIVERY: the asked quantity of the client's E-MARGIN position in the security, on the asked
        /// side (the earlier days' and the day's E-MARGIN trades less what was converted), moves to DELIVERY at the position's
        /// average price, answered with the security and quantity; ErrorId 1 and the reason when the position is smaller.</summary>
        static object ConvertToDelivery(Connection c, INT_EMARGIN_DELIVERY_CONVERT_REQ request, INT_EMARGIN_DELIVERY_CONVERT_RESP reply)
        {
            Server s = c.Server;
            string client = Text(request.ClientId), exchange = Text(request.IntReqHeader.ExcgId), security = Text(request.SecurityId);
            char side = request.BuySellInd[0];
            int quantity = (int)request.Qty;
            List<long> orders;
            lock (s.Orders)
            {
                orders = s.Orders.Where(o => o.Request is OE_REQUEST && Text(((OE_REQUEST)o.Request).ProductID) == "E").Select(o => o.OrderNo).ToList();
            }
            List<Trade> held;
            lock (s.Trades)
            {
                held = s.Trades.Where(t => orders.Contains(t.OrderNo)).ToList();
            }
            lock (s.mobjDelivered)
            {
                held = held.Concat(s.Records("EMARGIN", client).Select(Carried)).Concat(s.mobjDelivered.Where(t => t.OrderNo == 0))
                    .Where(t => t.Client == client && t.Exchange == exchange && t.Security == security).ToList();
                int net = held.Sum(t => t.Side == side ? t.Quantity : -t.Quantity);
                if (quantity > net)
                {
                    reply.IntRespHeader.ErrorId = 1;
                    reply.sRetStr = Text(net <= 0 ? "No E-MARGIN position of " + security + " for " + client : "The E-MARGIN position of " + security + " is only " + net, 128);
                    return reply;
                }
                double price = held.Sum(t => (t.Side == side ? 1 : -1) * t.Quantity * t.Price) / net;
                foreach (int moved in new[] { -quantity, quantity })
                {
                    s.mobjDelivered.Add(new Trade { OrderNo = moved < 0 ? 0 : -1, Client = client, Exchange = exchange, Security = security, Segment = 'E', Side = side, Quantity = moved, Price = price, Time = DateTime.Now });
                }
            }
            reply.sRetStr = Text(security + " " + quantity, 128);
            return reply;
        }

        /// <summary>An E-MARGIN trade of an earlier day (an EMARGIN record), as a trade of no order of the day.</summary>
        static Trade Carried(Dictionary<string, string> record)
        {
            return new Trade
            {
                Client = record["Key"], Exchange = record["exchange"], Security = record["SecurityId"], Segment = 'E', Side = record["Side"][0],
                Quantity = (int)Number(record, "Qty"), Price = Number(record, "Price"), Time = DateTime.ParseExact(record["Date"], "dd MMM yyyy", CultureInfo.InvariantCulture),
            };
        }

        /// <summary>The client's E-MARGIN positions of earlier days in the asked exchange and security: per day and exchange
        /// the trades netted (net quantity, average price), the days held until today and the square-off date, one a reply
        /// flagged as -5912's; none: the reply with no records.</summary>
        static object EMarginPositions(Connection c, INT_OPEN_POSITION_REQ request, INT_PREV_DAY_EMAR_POS_DATA_RESP reply)
        {
            Server s = c.Server;
            string exchange = Text(request.exchange).Trim('%'), security = Text(request.Symbol).Trim('%');
            List<Dictionary<string, string>> records = s.Records("EMARGIN", Text(request.ClientId))
                .Where(r => (exchange.Length == 0 || r["exchange"] == exchange) && (security.Length == 0 || r["SecurityId"] == security))
                .GroupBy(r => r["exchange"] + "|" + r["Date"]).Select(day =>
                {
                    List<Trade> trades = day.Select(Carried).ToList();
                    int net = trades.Sum(t => t.Side == 'B' ? t.Quantity : -t.Quantity);
                    double value = trades.Sum(t => (t.Side == 'B' ? 1 : -1) * t.Quantity * t.Price);
                    return new Dictionary<string, string>
                    {
                        { "ObligationDate", day.First()["Date"] }, { "exchange", trades[0].Exchange }, { "NetQuantity", net.ToString() },
                        { "AvgTradePrice", (net == 0 ? 0 : value / net).ToString(CultureInfo.InvariantCulture) },
                        { "NoofDays", (DateTime.Today - trades[0].Time.Date).Days.ToString() }, { "SqOffDate", day.First()["SqOffDate"] },
                    };
                }).ToList();
            List<object> replies = s.Packed(request, typeof(INT_PREV_DAY_EMAR_POS_DATA_RESP), EnumInternalTranscode.TC_INT_OPEN_POSITION_CUMM_DATA_RESP, "SubOPRespRecs", "NoOfRecords", "DataType", records, 'T');
            replies.ForEach(c.Send);
            return replies.Count == 0 ? reply : null;
        }
    }
}
