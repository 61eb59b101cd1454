// The stand-in's open positions (a part of the partial class Server): the open positions window's cumulative request
// (-5912) answered from the trades the orders group (Orders.cs) took, one position a record (exchange and security of
// the client's trades in the asked product, bought and sold netted), and its previous-day request (-5564), of which the
// stand-in holds none.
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
        };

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
            List<Dictionary<string, string>> records = new List<Dictionary<string, string>>();
            foreach (IGrouping<string, Trade> group in trades.GroupBy(t => t.Exchange + "|" + t.Security))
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
                    { "ProductID", Text(((OE_REQUEST)orders.First(o => o.OrderNo == first.OrderNo).Request).ProductID) }, { "Multiplier", "1" },
                });
            }
            List<object> replies = s.Packed(request, typeof(INT_OPEN_POSITION_DATA_RESP), EnumInternalTranscode.TC_INT_CUMM_OPEN_POSITION_DATA_RESP, "SubOPRespRecs", "NoOfRecords", "DataType", records, 'T');
            replies.ForEach(c.Send);
            return replies.Count == 0 ? (object)reply : null;
        }
    }
}
