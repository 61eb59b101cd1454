// The stand-in's reports (a part of the partial class Server): a report request writes the report's file of the user
// (<Name><user>.gz, one record a line, '|' fields: order or trade number, price, strike, quantity, exchange, book,
// client, time, instrument, security, expiry, option type, buy/sell, status; the net positions, confirms, NRI limits and bank holds as their
// cases below say) into the FTP folder the logon reply names,
// from the orders and trades of the day, and answers the report's header with the number of records (MsgType holds
// the multiples of 32767, TotPackets the rest); the screen then fetches the file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using EnumInternalTranscode = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;

namespace OrderServer
{
    public partial class Server
    {
        const int TradeReport = 0, OrderReport = 1, PositionReport = 2, HoldReport = 3, DealerPositionReport = 4, ConfirmReport = 5, NriReport = 6;

        static readonly Row[] ReportRows =
        {
            Report(EnumInternalTranscode.TC_INT_RPRT_TRADES_DONE_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_TRADES_DONE_RESP_HDR, "TradesRep", TradeReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_FI_TRADE_DONE_REQ, EnumInternalTranscode.TC_INT_RPRT_FI_TRADE_DONE_RESP_HDR, "TradesRep", TradeReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_DRV_NSE_TRD_FILE_GEN_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_TRADES_DONE_RESP_HDR, "TradesRep", TradeReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_EQU_NSE_TRD_FILE_GEN_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_TRADES_DONE_RESP_HDR, "TradesRep", TradeReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_EQU_BSE_TRD_FILE_GEN_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_TRADES_DONE_RESP_HDR, "TradesRep", TradeReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_ORDER_LOG_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_ORDER_LOG_RESP_HDR, "OrderLog", OrderReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_FI_ORDER_LOG_REQ, EnumInternalTranscode.TC_INT_RPRT_FI_ORDER_LOG_RESP_HDR, "OrderLog", OrderReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_ORDER_STATUS_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_ORDER_STATUS_RESP_HDR, "OrderStatusResp", OrderReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_DAY_CLIENT_NP_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_DAY_CLIENT_NP_RESP_HDR, "DayClientNPResp", PositionReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_DAY_DEALER_NP_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_DAY_DEALER_NP_RESP_HDR, "DayDealerNPResp", DealerPositionReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_CONF_FOR_DAY_DEALER_REQ, EnumInternalTranscode.TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP_HDR, "ConfirmsRep", ConfirmReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_CONF_FOR_DAY_DEALER_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_CONF_FOR_DAY_DEALER_RESP_HDR, "ConfirmsRep", ConfirmReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_CONF_FOR_DAY_CLIENT_REQ, EnumInternalTranscode.TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP_HDR, "ConfirmsRep", ConfirmReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_CONF_FOR_DAY_CLIENT_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_CONF_FOR_DAY_CLIENT_RESP_HDR, "ConfirmsRep", ConfirmReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_ORDER_INST_LOG_REQ, EnumInternalTranscode.TC_INT_RPRT_ORDER_INST_LOG_RESP_HDR, "OIBLog", OrderReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_NRI_DEMAT_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_NRI_DEMAT_RESP_HDR, "NRIDematReport_", NriReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_BANK_HOLD_REL_REQ, EnumInternalTranscode.TC_INT_RPRT_BANK_HOLD_REL_RESP, "BankHoldRelReport_", HoldReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_REMOTE_ORDER_LOG_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_REMOTE_ORDER_LOG_RESP_FTP_HDR, "RemoteOrderLog", OrderReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_REMOTE_TRADES_DONE_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_REMOTE_TRADES_DONE_RESP_FTP_HDR, "RemoteTradesResp", TradeReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_REMOTE_DEALER_NP_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_REMOTE_DEALER_NP_RESP_FTP_HDR, "RemoteDealerNPResp", PositionReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_ORDER_LOG_OPERATOR_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_ORDER_LOG_OPERATOR_RESP_FTP, "OperatorOrderLog", OrderReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_TRADES_DONE_OPERATOR_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_TRADES_DONE_OPERATOR_RESP_FTP, "OperatorTradesResp", TradeReport),
            Report(EnumInternalTranscode.TC_INT_RPRT_DAY_DEALER_NP_OPERATOR_REQ_FTP, EnumInternalTranscode.TC_INT_RPRT_DAY_DEALER_NP_OPERATOR_RESP_FTP, "OperatorDealerNPResp", PositionReport),
        };

        static Row Report(EnumInternalTranscode request, EnumInternalTranscode reply, string name, int kind)
        {
            return Row.Of<INT_REPORT_REQ, INT_REPORT_COMMON_RESP_HDR>(request, reply, (c, q, r) => Report(c, q, r, name, kind));
        }

        /// <summary>The report's records: the user's trades, orders, net positions (exchange, client or dealer, book,
        /// contract, bought, sold, net and gross with their values and averages), confirms or bank holds of the asked exchange ('%' or none: any), client and security.</summary>
        static object Report(Connection c, INT_REPORT_REQ request, INT_REPORT_COMMON_RESP_HDR reply, string name, int kind)
        {
            Server s = c.Server;
            string exchange = Text(request.ReqHeader.ExcgId).Trim('%'), client = Text(request.ClientId).Trim('%'), security = Text(request.SecurityId).Trim('%');
            // The screens name the exchanges and segments in ExcgSeg (the header names NSE): 9, then 1 or 0 for NSE cash, NSE
            // derivatives, BSE cash, BSE derivatives, NSE currency; a request without them is read by its header's exchange.
            string flags = request.ExcgSeg >= 900000 ? request.ExcgSeg.ToString(CultureInfo.InvariantCulture) : null;
            Func<string, char, string, string, bool> wanted = (e, seg, cl, sec) => (flags != null ? flags[(e == "BSE" ? 3 : 1) + (seg == 'E' ? 0 : 1)] == '1'
                : exchange.Length == 0 || exchange == "ALL" || e == exchange) && (client.Length == 0 || cl == client) && (security.Length == 0 || sec == security);
            List<string> lines = new List<string>();
            List<Trade> trades;
            lock (s.Trades)
            {
                trades = s.Trades.Where(t => t.User == c.User && wanted(t.Exchange, t.Segment, t.Client, t.Security)).OrderBy(t => t.Client).ToList(); // the reports group them by client
            }
            switch (kind)
            {
                case TradeReport:
                    lines.AddRange(trades.Select(t => Line(t.TradeNo.ToString(), t.Price, t.Quantity, t.Exchange, t.Client, t.Time, t.Segment, t.Security, t.Side.ToString(), "T")));
                    break;
                case OrderReport:
                    lock (s.Orders)
                    {
                        lines.AddRange(s.Orders.Where(o => o.User == c.User && wanted(o.Exchange, o.Segment, o.Client, o.Security)).OrderBy(o => o.Client)
                            .Select(o => Line(o.OrderNo.ToString(), o.Price, o.Quantity, o.Exchange, o.Client, o.Time, o.Segment, o.Security, o.Side.ToString(),
                            o.Status == 'O' ? "C" : o.Status == 'C' ? "D" : o.Status.ToString()))); // as the reports name them: C confirmed, D cancelled, T traded
                    }
                    break;
                case PositionReport:
                case DealerPositionReport:
                    // the dealer's positions are its own (the user), over all its clients
                    if (kind == DealerPositionReport)
                        trades = trades.Select(t => new Trade { Exchange = t.Exchange, Client = c.User.ToString(), Security = t.Security, Segment = t.Segment, Side = t.Side, Quantity = t.Quantity, Price = t.Price }).ToList();
                    lines.AddRange(s.NetPositions(trades).Select(p => string.Join("|", p["ExcgId"], p["ClientId"], p["BookType"], p["Instrument"], p["SecurityId"], "NA", "NA", "0",
                        p["BuyQty"], p["TotBuyVal"], p["BuyAvg"], p["SellQty"], p["TotSellVal"], p["SellAvg"], p["NetQty"], p["TotNetVal"], p["NetAvg"], p["GrossQty"], p["TotGrossVal"])));
                    break;
                case ConfirmReport:
                    // client, instrument ('E' for equity), security, expiry, strike, option type, price, quantity, exchange,
                    // buy/sell and the settlement date (the next working day)
                    lines.AddRange(trades.Select(t => string.Join("|", t.Client, t.Segment == 'D' ? "FUTSTK" : "E", t.Security, "NA", "0", "NA", t.Price.ToString("0.00", CultureInfo.InvariantCulture),
                        t.Quantity, t.Exchange, t.Side, t.Time.AddDays(t.Time.DayOfWeek == DayOfWeek.Friday ? 3 : t.Time.DayOfWeek == DayOfWeek.Saturday ? 2 : 1).ToString("dd MMM yyyy", CultureInfo.InvariantCulture))));
                    break;
                case NriReport:
                    // entity, settlement type (its DP account's residential status), security, the maximum, total and
                    // available holding of the client's NRI limits
                    lines.AddRange(s.Records("NRI").Where(n => client.Length == 0 || n["Key"] == client).Select(n =>
                    {
                        double max = Number(n, "MaxHoldQty"), total = s.Holdings(n["Key"]).Where(h => h["SecurityId"] == n["SecurityId"]).Sum(h => Number(h, "Qty"));
                        return string.Join("|", n["Key"], s.Records("DP", n["Key"]).Select(d => d["ResStatus"]).FirstOrDefault() ?? "0", n["SecurityId"],
                            max.ToString("0.00000", CultureInfo.InvariantCulture), total.ToString("0.00000", CultureInfo.InvariantCulture), Math.Max(0, max - total).ToString("0.00000", CultureInfo.InvariantCulture));
                    }));
                    break;
                case HoldReport:
                    lock (s.mobjBankHolds)
                    {
                        lines.AddRange(s.mobjBankHoldLog.Where(h => client.Length == 0 || h.StartsWith(client + "|")));
                    }
                    break;
            }
            // The order log reads each order on past its status: product, dealer, trail description, trail book profit
            // price, trail at market price, basket number (the stand-in keeps none of them but the dealer, its user).
            if (name == "OrderLog")
            {
                lines = lines.Select(l => l + "||" + c.User + "||||").ToList();
            }
            // The order status report reads each order's balance quantity after its status.
            if (name == "OrderStatusResp")
            {
                lock (s.Orders)
                {
                    lines = lines.Select(l => l + "|" + s.Orders.First(o => o.User == c.User && o.OrderNo.ToString() == l.Split('|')[0]).Remaining).ToList();
                }
            }
            // The operator reports read each order or trade on past its status: the client's name, the order's product code and
            // the client's type, the order log then its trail and basket fields; each net position its client's name (22) and
            // product (23).
            if (name.StartsWith("Operator"))
            {
                lines = lines.Select(l => OperatorLine(s, name, l.Split('|'))).ToList();
            }
            string folder = Path.Combine(s.DataFile(s.Setting("FtpRoot")), s.Setting("FtpDirectory").TrimStart('/'));
            Directory.CreateDirectory(folder);
            using (GZipStream zip = new GZipStream(File.Create(Path.Combine(folder, name + c.User + ".gz")), CompressionMode.Compress))
            {
                byte[] text = Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, lines.Concat(new[] { "*|" + lines.Count })) + Environment.NewLine);
                zip.Write(text, 0, text.Length);
            }
            reply.MsgType = new[] { (char)(lines.Count / 32767) };
            reply.TotPackets = (short)(lines.Count % 32767);
            return reply;
        }

        /// <summary>A line of an operator report with the client's name and type and the order's product (as the day's net
        /// positions, CASH for a position).</summary>
        static string OperatorLine(Server s, string name, string[] fields)
        {
            bool position = name == "OperatorDealerNPResp";
            Dictionary<string, string> client = s.Records("CLIENT", fields[position ? 1 : 6]).FirstOrDefault() ?? new Dictionary<string, string>();
            string clientName = client.TryGetValue("c_aClientName", out string text) ? text : string.Empty, product = "C";
            if (!position)
            {
                lock (s.Trades)
                {
                    long order = name == "OperatorTradesResp" ? s.Trades.Where(t => t.TradeNo.ToString() == fields[0]).Select(t => t.OrderNo).FirstOrDefault() : long.Parse(fields[0]);
                    lock (s.Orders)
                    {
                        product = s.Orders.FirstOrDefault(o => o.OrderNo == order)?.Request is OE_REQUEST request ? Text(request.ProductID) : product;
                    }
                }
                return string.Join("|", fields) + "||" + clientName + "|" + product + "|" + (client.TryGetValue("c_aClientType", out text) ? text : string.Empty) + (name == "OperatorOrderLog" ? "||||" : string.Empty);
            }
            return string.Join("|", fields) + "||||" + clientName + "|" + product;
        }

        /// <summary>An order or trade as the report's line.</summary>
        static string Line(string number, double price, int quantity, string exchange, string client, DateTime time, char segment, string security, string side, string status)
        {
            return string.Join("|", number, price.ToString("0.00", CultureInfo.InvariantCulture), "0", quantity, exchange, "RL", client,
                time.ToString("dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture), segment == 'D' ? "FUTSTK" : "EQUITY", security, "NA", "NA", side, status);
        }
    }
}
