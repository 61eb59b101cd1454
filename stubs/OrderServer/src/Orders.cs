// The stand-in's order group: new orders, modifications and cancellations from every order screen, the exchange's
// confirmation (2073/2074/2075) and trade (2222) pushes, rejects (-20461) with a text. State: the orders, the trades
// and the last trade price of each security (prices.txt gives the opening ones), which the query and market data
// groups read (Orders, Trades, LastPrice, Token; lock Orders or Trades while reading them).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;
using EnumInternalTranscode = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;

namespace OrderServer
{
    /// <summary>An order as the stand-in holds it. Status: 'O' open, 'T' traded in full, 'C' cancelled.</summary>
    public class Order
    {
        public long OrderNo;
        public int User;
        /// <summary>The security as the order names it (the master's security id, e.g. ACME) and its exchange token.</summary>
        public string Exchange, Security, Token, Client;
        /// <summary>The request header's segment ('E' equity, 'D' derivatives, 'F' currency, 'G' commodity, 'M' MF, 'I' offer to buy).</summary>
        public char Segment;
        /// <summary>'B' buy or 'S' sell.</summary>
        public char Side;
        public int Quantity, Remaining, DisclosedQuantity;
        public double Price, TriggerPrice;
        public bool Market;
        public char Status;
        /// <summary>The serial number of the order's last confirmation (1 when new, one more with each change).</summary>
        public int Serial;
        public DateTime Time;
        /// <summary>The request as it came (its latest modification): the replies and pushes of later steps are filled from it.</summary>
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
        public string Exchange, Security, Token, Client;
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
        Dictionary<string, string> mobjTokens;
        long mlngOrderNo = 1100000000000, mlngTradeNo = 5000;

        const int Entry = 0, Modification = 1, Cancellation = 2;

        static readonly Row[] OrderRows = new[]
        {
            Rows<OE_REQUEST, OE_RESPONSE>(Place, ORD_NEW_REQ, ORD_NEW_OME_HLD, TransactionCode_OrderEntry_BulkOrderEntry,
                TransactionCode_PortfolioOrderEntry_BulkOrderEntry, OL_ORD_ENT_TRANSCODE, DERV_OL_ORD_ENT_TRANSCODE, DRV_ORD_ENT_TRANSCODE,
                ORD_ENT_TRANSCODE, FO_NEW_ORDER_REQ_IN, CD_NEW_ORDER_REQ_IN, BC_NEW_ORDER_REQ_IN, tranOrderEntryDriv, ORS_OT_APPROVE_NORMAL,
                ORS_OT_APPROVE_NORMAL_MANUAL, sEQ_NEW_ORD_SINGLE, sNEW_ORD, sCURRENCY_NEW_ORD, sCOMMODITY_NEW_ORD, R_SPREAD_ORDER, NewOrder,
                NewOrderFuture_Single, NewOrderOption_Single, EQ_ONLINE_ORDER_ENTRY_REQ, FO_PRO_ORDER_ENTRY_REQ, SLB_ORDER_ENTRY_REQ,
                INT_EQU_ORDER_ENTRY, INT_DRV_ORDER_ENTRY, BASKTBACKOUTEQU, BASKTBACKOUTDRV),
            Rows<OE_REQUEST, OE_RESPONSE>(Modify, ORD_ONLINE_MOD_OME_JRM, ORD_OFFLINE_MOD_OME_JRM, DERV_OL_ORD_MOD_TRANSCODE,
                OL_ORD_MOD_TRANSCODE, DRV_ORD_MOD_TRANSCODE, ORD_MOD_TRANSCODE, trancodeInternalCancelModBuyFutOrder, Equity_Modify,
                FutFutModifyOrder, CdCdModifyOrder, FoFoModifyOrder, TokenEQOrderCreateRequest, TokenOPTOrderCreateRequest,
                TokenCURRENCYOrderCreateRequest, TokenFONOrderCreateRequest, MODIFY_EQ_REQUEST, MODIFY_DRIVATIVE_REQUEST,
                EQUITY_MODIFY_ORDER, DERIVATIVE_MODIFY_ORDER),
            Rows<OE_REQUEST, OE_RESPONSE>(Cancel, REQ_CANCEL_EQUITY, TOGW_ADD_FO_ORDER, TOGW_ADD_CD_ORDER, TOGW_ADD_MCX_ORDER,
                TRANSCODE_ORDER_CANCEL_REQUEST_FROME, TRANSCODE_ORDER_CANCEL_REQUEST_FROME_OFFLINE, TRANSCODE_ORDER_CANCEL_REQUEST_FNO,
                TRANSCODE_ORDER_CANCEL_REQUEST_FNO_OFFLINE, TRANSCODE_ORDER_CANCEL_REQUEST_CURRENCY,
                TRANSCODE_ORDER_CANCEL_REQUEST_CURRENCY_OFFLINE, TRANSCODE_ORDER_CANCEL_REQUEST_COMMOD, TC_INT_EQU_ORDER_CANCEL_REQ,
                TC_INT_DRV_ORDER_CANCEL_REQ, CTRLPENDORDCAN, CTRLPENDNORDCAN, CancelOrderEntryDriv, trancodeInternalCancelBuyFuturesOrder,
                TC_INT_EQU_ORDER_CANCEL),
            Rows<DRV_ORDERS_REQ, DRV_ORDERS_RESP>(PreModify, ORD_ONLINE_MOD_RMT_REQ, ORD_OFFLINE_MOD_RMT_REQ, TC_INT_DRV_ORDERS_REQ,
                TC_INT_CDX_ORDERS_REQ, TC_INT_DRV_OFFLINE_ORDERS_REQ, TC_INT_CDX_OFFLINE_ORDERS_REQ),
        }.SelectMany(r => r).ToArray();

        /// <summary>One row a request code, all with the same structures and job (which sets the reply code).</summary>
        static Row[] Rows<TRequest, TReply>(Func<Connection, TRequest, TReply, object> job, params EnumInternalTranscode[] codes)
        {
            return codes.Select(code => Row.Of(code, code, job)).ToArray();
        }

        /// <summary>The replies to an entry, a modification and a cancellation, by the request's segment (others as equity).</summary>
        static readonly Dictionary<char, EnumInternalTranscode[]> OrderReplies = new Dictionary<char, EnumInternalTranscode[]>
        {
            { 'E', new[] { TC_INT_EQU_ORDER_ENTRY_RSP, TC_INT_EQU_ORDER_MODIFY_RSP, TC_INT_EQU_ORDER_CANCEL_RSP } },
            { 'D', new[] { TC_INT_DRV_ORDER_ENTRY_RSP, TC_INT_DRV_ORDER_MODIFY_RSP, TC_INT_DRV_ORDER_CANCEL_RSP } },
            { 'F', new[] { TC_INT_CURR_NSE_OE_RESP_Recieved, TC_INT_CURR_NSE_OM_RESP_Recieved, TC_INT_CURR_NSE_OC_RESP_Recieved } },
            { 'G', new[] { TC_INT_CMD_ORDER_ENTRY_RSP, TC_INT_CMD_ORDER_MODIFY_RSP, TC_INT_CMD_ORDER_CANCEL_RSP } },
        };

        static readonly EnumInternalTranscode[] Confirmations = { TC_EXCH_ORDER_CONFIRMATION, TC_EXCH_ORDER_MOD_CONFIRMATION, TC_EXCH_ORDER_CANCEL_CONFIRMATION };

        static short OrderReply(char segment, int kind)
        {
            EnumInternalTranscode[] codes;
            return (short)(OrderReplies.TryGetValue(segment, out codes) ? codes : OrderReplies['E'])[kind];
        }

        /// <summary>The last trade price of a security (its exchange and security id as the orders name it): the last
        /// trade of the day, else its line in the prices file, else 0.</summary>
        public double LastPrice(string exchange, string security)
        {
            lock (mobjLastPrices)
            {
                if (mobjLastPrices.Count == 0 && File.Exists(DataFile(Setting("Prices"))))
                {
                    foreach (string[] line in File.ReadAllLines(DataFile(Setting("Prices"))).Select(l => l.Split('|')).Where(l => l.Length > 2))
                    {
                        mobjLastPrices[line[0] + "|" + line[1]] = double.Parse(line[2], CultureInfo.InvariantCulture);
                    }
                }
                double price;
                return mobjLastPrices.TryGetValue(exchange + "|" + security, out price) ? price : 0;
            }
        }

        /// <summary>The exchange token of a security in the securities masters the FTP folder serves, or null when the
        /// masters do not hold it.</summary>
        public string Token(string exchange, string security)
        {
            lock (mobjLastPrices)
            {
                if (mobjTokens == null)
                {
                    mobjTokens = new Dictionary<string, string>();
                    foreach (string[] line in Directory.GetFiles(DataFile(Setting("FtpRoot")), "*SecurityMaster*.txt", SearchOption.AllDirectories)
                        .SelectMany(File.ReadAllLines).Select(l => l.Split('|')).Where(l => l.Length > 7))
                    {
                        mobjTokens[line[6] + "|" + line[0]] = line[7];
                    }
                }
                string token;
                return mobjTokens.TryGetValue(exchange + "|" + security, out token) ? token : null;
            }
        }

        /// <summary>A reject: -20461 with the text the screens show (header echoed from the request).</summary>
        public object Refuse(object request, string text)
        {
            INT_ERRORRESPONCESEND reply = (INT_ERRORRESPONCESEND)Fill(request, typeof(INT_ERRORRESPONCESEND), (short)TC_INT_ERROR_RSP_Received);
            reply.IntRespHeader.ErrorId = 1;
            reply.ErrorMessage = text;
            return reply;
        }

        /// <summary>The order of that number while it is open, or null.</summary>
        public Order OpenOrder(double orderNo)
        {
            lock (Orders)
            {
                return Orders.FirstOrDefault(o => o.OrderNo == (long)orderNo && o.Status == 'O');
            }
        }

        /// <summary>A new order: its number, the reply, the exchange's confirmation, and a trade when it crosses.</summary>
        static object Place(Connection c, OE_REQUEST request, OE_RESPONSE reply)
        {
            Server s = c.Server;
            Order order = new Order
            {
                User = request.IntReqHeader.UserIdOrLogPktId, Exchange = Text(request.IntReqHeader.ExcgId), Segment = request.IntReqHeader.Segment[0],
                Security = Text(request.SecurityId), Client = Text(request.ClientId), Side = Text(request.BuyOrSell) == "S" ? 'S' : 'B',
                Status = 'O', Serial = 1, Time = DateTime.Now
            };
            order.Token = s.Token(order.Exchange, order.Security);
            if (order.Token == null)
            {
                return s.Refuse(request, "Security " + order.Security + " is not in the " + order.Exchange + " securities master");
            }
            Take(order, request);
            lock (s.Orders)
            {
                order.OrderNo = ++s.mlngOrderNo;
                s.Orders.Add(order);
            }
            return s.Answer(c, order, reply, Entry);
        }

        /// <summary>A modification of an open order: its new terms, the reply, the confirmation, and a trade when it now crosses.</summary>
        static object Modify(Connection c, OE_REQUEST request, OE_RESPONSE reply)
        {
            Order order = c.Server.OpenOrder(request.OrderNum);
            if (order == null)
            {
                return c.Server.Refuse(request, "Order " + request.OrderNum + " is not open: it cannot be modified");
            }
            lock (order)
            {
                int traded = order.Traded;
                Take(order, request);
                order.Remaining = order.Quantity - traded;
                order.Serial++;
            }
            return c.Server.Answer(c, order, reply, Modification);
        }

        /// <summary>A cancellation of an open order: the reply and the confirmation.</summary>
        static object Cancel(Connection c, OE_REQUEST request, OE_RESPONSE reply)
        {
            Order order = c.Server.OpenOrder(request.OrderNum);
            if (order == null)
            {
                return c.Server.Refuse(request, "Order " + request.OrderNum + " is not open: it cannot be cancelled");
            }
            lock (order)
            {
                order.Status = 'C';
                order.Serial++;
            }
            return c.Server.Answer(c, order, reply, Cancellation);
        }

        /// <summary>The check before a modification: the open order's terms, or ErrorId 5 (record not found).</summary>
        static object PreModify(Connection c, DRV_ORDERS_REQ request, DRV_ORDERS_RESP reply)
        {
            short code = (short)request.IntReqHeader.InternalTransCode;
            reply.IntRespHeader.MsgCode = (short)(code == (short)ORD_ONLINE_MOD_RMT_REQ || code == (short)ORD_OFFLINE_MOD_RMT_REQ ? TC_INT_EQU_ORDERS_RESP
                : code == (short)TC_INT_CDX_ORDERS_REQ || code == (short)TC_INT_CDX_OFFLINE_ORDERS_REQ ? TC_INT_CDX_ORDERS_RESP : TC_INT_DRV_ORDERS_RESP);
            Order order = c.Server.OpenOrder(request.f_OrderNo);
            if (order == null)
            {
                reply.IntRespHeader.ErrorId = 5;
                return reply;
            }
            reply.QtyFilled = order.Traded;
            reply.ExchId = Text(order.Exchange, 6);
            reply.Security = Text(order.Security, 12);
            reply.BuySellInd = new[] { order.Side };
            return reply;
        }

        /// <summary>The order's terms from an entry or modification request.</summary>
        static void Take(Order order, OE_REQUEST request)
        {
            order.Quantity = order.Remaining = request.TotalQty;
            order.DisclosedQuantity = request.DiscQty;
            order.Price = request.Price;
            order.TriggerPrice = request.TriggerPrice;
            order.Market = "1Y".Contains(Text(request.MKTFlag).PadRight(1)[0]);
            order.Request = request;
        }

        /// <summary>The reply (of the request's segment), the exchange's confirmation and, for an open order that crosses
        /// the last price, the trade.</summary>
        object Answer(Connection c, Order order, OE_RESPONSE reply, int kind)
        {
            reply.IntRespHeader.MsgCode = OrderReply(order.Segment, kind);
            reply.OrderNum = order.OrderNo;
            reply.SerialNum = (short)order.Serial;
            c.Send(reply);
            Push(order.User, Confirmation(order, (short)Confirmations[kind]));
            OrderChanged?.Invoke(order);
            double last = LastPrice(order.Exchange, order.Security);
            if (order.Status == 'O' && (order.Market || last > 0 && (order.Side == 'B' ? order.Price >= last : order.Price <= last)))
            {
                Fill(order, last > 0 ? last : order.Price);
            }
            return null;
        }

        /// <summary>The exchange's confirmation of an order (2073 new, 2074 modified, 2075 cancelled) as its request and
        /// state give it.</summary>
        ORDER Confirmation(Order order, short code)
        {
            ORDER push = (ORDER)Fill(order.Request, typeof(ORDER), code);
            OE_REQUEST request = (OE_REQUEST)order.Request;
            push.OrderNum = push.ExchOrderNum = order.OrderNo;
            push.BseExchOrderNum = Text(order.OrderNo.ToString(), 25);
            push.OrdSerialNo = (short)order.Serial;
            push.BuyOrSell = (short)(order.Side == 'B' ? 1 : 2);
            push.ProCLi = (short)(Text(request.ProCLi).StartsWith("P") ? 2 : 1);
            push.BookType = 1;
            push.TotalQty = order.Quantity;
            push.TotalQtyRemaining = order.Remaining;
            push.QtyFilledToday = order.Traded;
            push.EntryTime = Seconds(order.Time);
            push.LastModifiedTime = Seconds(DateTime.Now);
            push.OrderTerms.Market = order.Market ? 'Y' : 'N';
            push.OrderTerms.DayTerm = 'Y';
            return Flags(request, push);
        }

        /// <summary>The rest of an open order traded at a price: the trade, the order traded in full, the price the
        /// security's last, and the trade push (2222).</summary>
        void Fill(Order order, double price)
        {
            Trade trade = new Trade
            {
                OrderNo = order.OrderNo, User = order.User, Exchange = order.Exchange, Security = order.Security, Token = order.Token,
                Client = order.Client, Segment = order.Segment, Side = order.Side, Quantity = order.Remaining, Price = price, Time = DateTime.Now
            };
            lock (order)
            {
                order.Remaining = 0;
                order.Status = 'T';
            }
            lock (Trades)
            {
                trade.TradeNo = ++mlngTradeNo;
                Trades.Add(trade);
            }
            lock (mobjLastPrices)
            {
                mobjLastPrices[order.Exchange + "|" + order.Security] = price;
            }
            MS_TRADE_CONF_RESP push = (MS_TRADE_CONF_RESP)Fill(order.Request, typeof(MS_TRADE_CONF_RESP), (short)TC_EXCH_TRADE_CONFIRMATION);
            push.OrderNumber = push.TradedOrdNumber = order.OrderNo;
            push.TradeNumber = (int)trade.TradeNo;
            push.BseExchOrderNum = Text(order.OrderNo.ToString(), 25);
            push.BuyOrSell = (short)(order.Side == 'B' ? 1 : 2);
            push.OriginalQty = order.Quantity;
            push.QtyTraded = trade.Quantity;
            push.QtyFilledToday = order.Traded;
            push.QtyRemaining = order.Remaining;
            push.OrderPrice = order.Price;
            push.TradePrice = price;
            push.TradeTime = Seconds(trade.Time);
            push.OrderSerialNumber = (short)order.Serial;
            push.TradeSerialNumber = 1;
            push.UserId = order.User;
            Push(order.User, Flags(order.Request, push));
            Traded?.Invoke(trade);
            OrderChanged?.Invoke(order);
        }

        /// <summary>
        /// A message's one-character fields: the request's flag of the same name (a one-character array there), else a
        /// blank, as the client writes them into its tables (a NUL would end its SQL text).
        /// </summary>
        static T Flags<T>(object request, T message)
        {
            object boxed = message;
            foreach (FieldInfo field in typeof(T).GetFields())
            {
                char[] flag = request.GetType().GetField(field.Name)?.GetValue(request) as char[];
                if (field.FieldType == typeof(char) && (char)field.GetValue(boxed) == '\0')
                {
                    field.SetValue(boxed, flag != null && flag.Length > 0 && flag[0] != '\0' ? flag[0] : ' ');
                }
                else if (IsStructure(field.FieldType) && field.FieldType.Namespace == typeof(T).Namespace)
                {
                    field.SetValue(boxed, typeof(Server).GetMethod("Flags", BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(field.FieldType).Invoke(null, new[] { request, field.GetValue(boxed) }));
                }
            }
            return (T)boxed;
        }

        /// <summary>A time as the client reads it: seconds since 1 January 1970 of the local clock.</summary>
        static int Seconds(DateTime time)
        {
            return (int)(time - new DateTime(1970, 1, 1)).TotalSeconds;
        }
    }
}
