// The stand-in's order group: new orders, modifications and cancellations from every order screen, the exchange's
// confirmation (2073/2074/2075) and trade (2222) pushes, rejects (-20461) with a text. State: the orders, the trades
// and the last trade price of each security (prices.txt gives the opening ones), which the query and market data
// groups read (Orders, Trades, LastPrice; lock Orders or Trades while reading them).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace OrderServer
{
    /// <summary>An order as the stand-in holds it. Status: 'O' open, 'T' traded in full, 'C' cancelled, 'R' rejected.</summary>
    public class Order
    {
        public long OrderNo;
        public int User;
        public string Exchange, Security, Client;
        /// <summary>The request header's segment ('E' equity, 'D' derivatives, 'C' currency, 'M' MF, 'I' offer to buy ...).</summary>
        public char Segment;
        /// <summary>'B' buy or 'S' sell.</summary>
        public char Side;
        public int Quantity, Remaining, DisclosedQuantity;
        public double Price, TriggerPrice;
        public bool Market;
        public char Status;
        public int Serial;
        public DateTime Time;
        /// <summary>The request as it came (its latest modification), for the replies and pushes of later steps.</summary>
        public object Request;

        public int Traded
        {
            get { return Quantity - Remaining; }
        }
    }

    /// <summary>A trade of an order (all of it or a part) at a price.</summary>
    public class Trade
    {
        public long TradeNo, OrderNo;
        public int User;
        public string Exchange, Security, Client;
        public char Segment, Side;
        public int Quantity;
        public double Price;
        public DateTime Time;
    }

    public partial class Server
    {
        /// <summary>Every order of the day, in the order they came.</summary>
        public readonly List<Order> Orders = new List<Order>();
        /// <summary>Every trade of the day, in the order they were made.</summary>
        public readonly List<Trade> Trades = new List<Trade>();
        /// <summary>Raised after an order is placed, modified, cancelled or traded, and after each trade.</summary>
        public event Action<Order> OrderChanged;
        public event Action<Trade> Traded;
        readonly Dictionary<string, double> mobjLastPrices = new Dictionary<string, double>();
        long mlngOrderNo = 1100000000000, mlngTradeNo = 5000;

        /// <summary>The last trade price of a security (its exchange and security id as the order requests name it):
        /// the last trade of the day, else its line in the prices file, else 0.</summary>
        public double LastPrice(string exchange, string security)
        {
            lock (mobjLastPrices)
            {
                if (mobjLastPrices.Count == 0 && File.Exists(DataFile(Setting("Prices"))))
                {
                    foreach (string[] line in File.ReadAllLines(DataFile(Setting("Prices"))).Select(l => l.Split('|')).Where(l => l.Length > 2))
                    {
                        mobjLastPrices[line[0] + "|" + line[1]] = double.Parse(line[2], System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
                double price;
                return mobjLastPrices.TryGetValue(exchange + "|" + security, out price) ? price : 0;
            }
        }
    }
}
