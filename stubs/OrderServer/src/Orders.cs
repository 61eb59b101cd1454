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
using System.Threading;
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
        /// <summary>The time of its last confirmation.</summary>
        public DateTime Confirmed;
        /// <summary>The request as it came (its latest modification): the replies and pushes of later steps are filled from it.</summary>
        public object Request;

        public int Traded
        {
            get { return Quantity - Remaining; }
        }

        /// <summary>The order as it stands now (a version of it).</summary>
        public Order Copy()
        {
            return (Order)MemberwiseClone();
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
        /// <summary>Each version of the offer-to-buy applications (under the orders' lock).</summary>
        readonly List<Order> ApplicationVersions = new List<Order>();
        /// <summary>Each confirmed version of the orders, with its security's last price then (under the orders' lock).</summary>
        readonly List<Tuple<Order, double>> OrderVersions = new List<Tuple<Order, double>>();
        /// <summary>Every trade of the day, in the order they were made.</summary>
        public readonly List<Trade> Trades = new List<Trade>();
        /// <summary>Raised after an order is placed, modified, cancelled or traded, and after each trade.</summary>
        public event Action<Order> OrderChanged;
        public event Action<Trade> Traded;
        readonly Dictionary<string, double> mobjLastPrices = new Dictionary<string, double>();
        Dictionary<string, string> mobjTokens;
        long mlngOrderNo = 1100000000000, mlngTradeNo = 5000, mlngBasketNo;
        /// <summary>The retail baskets saved, by number (under their own lock): the request that saved each, its rows numbered.</summary>
        readonly Dictionary<double, CLIENT_ORDER_BASKET_CREATION_REQ> RetailBaskets = new Dictionary<double, CLIENT_ORDER_BASKET_CREATION_REQ>();

        const int Entry = 0, Modification = 1, Cancellation = 2;

        static readonly Row[] OrderRows = new[]
        {
            Rows<OE_REQUEST, OE_RESPONSE>(Place, ORD_NEW_REQ, ORD_NEW_OME_HLD, TransactionCode_OrderEntry_BulkOrderEntry,
                TransactionCode_PortfolioOrderEntry_BulkOrderEntry, OL_ORD_ENT_TRANSCODE, DERV_OL_ORD_ENT_TRANSCODE, DRV_ORD_ENT_TRANSCODE,
                ORD_ENT_TRANSCODE, FO_NEW_ORDER_REQ_IN, CD_NEW_ORDER_REQ_IN, BC_NEW_ORDER_REQ_IN, tranOrderEntryDriv, ORS_OT_APPROVE_NORMAL,
                ORS_OT_APPROVE_NORMAL_MANUAL, sEQ_NEW_ORD_SINGLE, sNEW_ORD, sCURRENCY_NEW_ORD, sCOMMODITY_NEW_ORD, R_SPREAD_ORDER, NewOrder,
                NewOrderFuture_Single, NewOrderOption_Single, EQ_ONLINE_ORDER_ENTRY_REQ, FO_PRO_ORDER_ENTRY_REQ, SLB_ORDER_ENTRY_REQ,
                INT_EQU_ORDER_ENTRY, INT_DRV_ORDER_ENTRY, BASKTBACKOUTEQU, BASKTBACKOUTDRV,
                ET_EQT_NEW_ORDER_BOOK, ET_DRV_NEW_ORDER_BOOK, ET_CURFUT_NEW_ORDER_BOOK, NEWORDER, DER_NEW_REQUEST, SWP_Order_Cove_New_Request),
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
            // MarginPlus orders of the cover order window: entries with replies of their own
            Rows<OE_REQUEST, OE_RESPONSE>(Place, AT_MARGINPLUS_ORDER_ENTRY_REQ, TC_INT_DRV_MRG_PLS_ORDER_ENTRY_REQ, TC_INT_CDX_MRG_PLS_ORDER_ENTRY_REQ),
            Rows<OE_REQUEST_SPREAD_2L, OE_RESPONSE_SPREAD_2L>((c, q, r) => Spread(c, q, r, Entry), CDX_LOC_ORDER_ENTRY, FS_LOC_ORDER_ENTRY,
                FS_ORDER_ENTRY, MARGINSPREADORD, CDXFS_ORDER_ENTRY, ENT_BULKORD_TWOL_FUT_ADD, ENT_BULKORD_TWOL_OPT_ADD, sNEW_ORD_SPREAD,
                sCURRENCY_NEW_ORD_SPREAD, sCOMMODITY_NEW_ORD_SPREAD, R_SPREAD_ORDER, SpreadOrderSingle, SpreadOrderSingle_Multi),
            Rows<OE_REQUEST_SPREAD_2L, OE_RESPONSE_SPREAD_2L>((c, q, r) => Spread(c, q, r, Modification), FOMODIFY, EQMODIFY,
                ENT_BULKORD_TWOL_FUT_MDY, ENT_BULKORD_TWOL_OPT_MDY),
            Rows<OE_REQUEST_SPREAD_2L, OE_RESPONSE_SPREAD_2L>((c, q, r) => Spread(c, q, r, Cancellation), TranscodeSpreadOrdCancellation,
                TranscodeSpreadOrdComoCancellation, TranscodeFOSpreadOrdCancellation, TRANS_REQ_CAN_WOM_DEL),
            Rows<AT_BRACKET_ORDER_REQ, OE_RESPONSE>((c, q, r) => Cover(c, q, r, Entry), ADD_COVER_ORDER_REQ_IN, ADD_COVER_ONLINE_ORDER_REQ_IN_CUR,
                ADD_COVER_ONLINE_ORDER_REQ_IN),
            // The cover order window's other AT order types (Bracket, the trailing SL kinds) go out as plain order requests
            // (frmCoverOrders.OrderSending.cs: SetOrderReqData), new or modified
            Rows<OE_REQUEST, OE_RESPONSE>(Bracket, ADD_BRACKET_ORDER_REQ_IN, ADD_BRACKET_ONLINE_ORDER_REQ_IN_FNO, ADD_BRACKET_ONLINE_ORDER_REQ_IN_CUR,
                ADD_BRACKET_ONLINE_ORDER_REQ_IN),
            Rows<OE_REQUEST, OE_RESPONSE>(Modify, MOD_BRACKET_ORDER_REQ_IN, MOD_BRACKET_ONLINE_ORDER_REQ_IN_FNO, MOD_BRACKET_ONLINE_ORDER_REQ_IN_CUR,
                MOD_BRACKET_ONLINE_ORDER_REQ_IN),
            new[]
            {
                Row.Of<INT_OWS_CLIENT_BANK_DP_REQ, INT_RESP_HEADER>(TC_INT_CLIENT_VALIDATION_REQ, TC_INT_CLIENT_VALIDATION_RESP, ValidateClient),
                Row.Of<COVER_ORDERS_LIMIT_CAL_REQ, COVER_ORDERS_LIMIT_CAL_RESP>(TC_INT_MARGIN_REQ, TC_INT_MARGIN_RESP, Limits),
                Row.Of<BASKET_ORDER_CREATION_REQ, BASKET_ORDER_CREATION_RESP>(EnumInternalTranscode.BASKET_ORDER_CREATION_REQ, TC_INT_BASKET_ORDER_REQ, Basket),
            },
            Rows<CLIENT_ORDER_BASKET_CREATION_REQ, CLIENT_ORDER_BASKET_RESP>(RetailBasket, BASKET_CREATION, CLIENT_ORDER_BASKET_MODIFY,
                ClIENT_ORDER_BASKET_DELETE, BASKET_ORDER_PLACEMENT),
            new[]
            {
                Row.Of<CLIENT_ORDER_BASKET_DETAILS_REQ, CLIENT_ORDER_BASKET_DETAILS_RESP>(EnumInternalTranscode.CLIENT_ORDER_BASKET_DETAILS_REQ, TC_INT_CLIENT_ORDER_BASKET_DETAILS_RESP, RetailBasketList),
                Row.Of<CLIENT_ORDER_BASKET_DETAILS_REQ, CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP>(CLIENT_ORDER_BASKET_POPULATION_REQ,
                    TC_INT_CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP, RetailBasketRows),
            },
        }.SelectMany(r => r).ToArray();

        /// <summary>Replies of their own for some entries (MarginPlus), by request code.</summary>
        static readonly Dictionary<short, EnumInternalTranscode> EntryReplies = new Dictionary<short, EnumInternalTranscode>
        {
            { (short)AT_MARGINPLUS_ORDER_ENTRY_REQ, AT_MARGINPLUS_ORDER_ENTRY_RESP_RECEIVED },
            { (short)TC_INT_DRV_MRG_PLS_ORDER_ENTRY_REQ, TC_INT_DRV_MRG_PLS_ORDER_ENTRY_RESP_RECIEVED },
            { (short)TC_INT_CDX_MRG_PLS_ORDER_ENTRY_REQ, TC_INT_CDX_MRG_PLS_ORDER_ENTRY_RESP_RECIEVED },
        };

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

        /// <summary>The simultaneous order window's check of its two legs (ARBITRAGE_REQ, the first leg in DrvRequest, the
        /// second in EquRequest): no error, the legs' last prices.</summary>
        static object SimultaneousCheck(Connection c, ARBITRAGE_REQ request, SIMUL_OE_RESP reply)
        {
            reply.prices = new SUB_PRICES[2];
            reply.prices[0].LastTradedPrice = c.Server.LastPrice(Text(request.DrvRequest.IntReqHeader.ExcgId), Text(request.DrvRequest.SecurityId));
            reply.prices[1].LastTradedPrice = c.Server.LastPrice(Text(request.EquRequest.IntReqHeader.ExcgId), Text(request.EquRequest.SecurityId));
            reply.Error_Message = Text("", 150);
            return reply;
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

        /// <summary>A new order: its number, the reply, the exchange's confirmation, and a trade when it crosses (refused for a quantity of 0 or a price outside the band).</summary>
        static object Place(Connection c, OE_REQUEST request, OE_RESPONSE reply)
        {
            return Place(c, request, reply, out Order placed);
        }

        /// <summary>A new order as above; placed: the order kept (null when refused).</summary>
        static object Place(Connection c, OE_REQUEST request, OE_RESPONSE reply, out Order placed)
        {
            placed = null;
            Server s = c.Server;
            Order order = s.Open(request, Text(request.SecurityId), Text(request.ClientId), Text(request.BuyOrSell));
            if (order.Token == null)
            {
                return s.Refuse(request, "Security " + order.Security + " is not in the " + order.Exchange + " securities master");
            }
            Take(order, request);
            if (order.Quantity <= 0 || s.OutOfBand(order) != null)
            {
                return s.Refuse(request, order.Quantity <= 0 ? "Quantity " + order.Quantity + " is invalid" : s.OutOfBand(order));
            }
            s.Keep(order);
            placed = order;
            EnumInternalTranscode code;
            if (EntryReplies.TryGetValue(request.IntReqHeader.InternalTransCode, out code))
            {
                reply.IntRespHeader.MsgCode = (short)code;
                reply.OrderNum = order.OrderNo;
                reply.SerialNum = 1;
                c.Send(reply);
                s.Confirm(order, Entry);
                return null;
            }
            return s.Answer(c, order, reply, Entry);
        }

        /// <summary>A new order of a request: its user, exchange, segment, security (with the token the masters give it, or
        /// null), client and side.</summary>
        Order Open(object request, string security, string client, string side)
        {
            INT_REQUEST_HEADER header = Header(request);
            Order order = new Order
            {
                User = header.UserIdOrLogPktId, Exchange = Text(header.ExcgId), Segment = header.Segment[0], Security = security, Client = client,
                Side = side.StartsWith("S") || side == "2" ? 'S' : 'B', Status = 'O', Serial = 1, Time = DateTime.Now, Request = request
            };
            order.Token = Token(order.Exchange, order.Security);
            return order;
        }

        /// <summary>An order numbered and kept.</summary>
        void Keep(Order order)
        {
            lock (Orders)
            {
                order.OrderNo = ++mlngOrderNo;
                Orders.Add(order);
            }
        }

        static INT_REQUEST_HEADER Header(object request)
        {
            return (INT_REQUEST_HEADER)request.GetType().GetFields().First(f => f.FieldType == typeof(INT_REQUEST_HEADER)).GetValue(request);
        }

        /// <summary>A modification of an open order: its new terms, the reply, the confirmation, and a trade when it now crosses.</summary>
        static object Modify(Connection c, OE_REQUEST request, OE_RESPONSE reply)
        {
            Order order = c.Server.OpenOrder(request.OrderNum);
            // A modification to the market price (the bulk book's Modify to MKT: price 0, market flag) has no band to keep.
            string band = order == null || "1Y".Contains(Text(request.MKTFlag).PadRight(1)[0]) ? null : c.Server.OutOfBand(order, request.Price);
            if (order == null || band != null)
            {
                return c.Server.Refuse(request, order == null ? "Order " + request.OrderNum + " is not open: it cannot be modified" : band);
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

        /// <summary>The exchange's price band: a limit price (the order's, or the one asked) more than a fifth away from the
        /// last price is refused with this text; null when it is inside (or a market order, or no last price).</summary>
        string OutOfBand(Order order, double price = -1)
        {
            price = price < 0 ? order.Price : price;
            double last = LastPrice(order.Exchange, order.Security);
            return order.Market || last <= 0 || Math.Abs(price - last) <= last / 5 ? null
                : string.Format(CultureInfo.InvariantCulture, "Price {0} is outside the price band {1:0.00} - {2:0.00}", price, last * 0.8, last * 1.2);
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
            short code = request.IntReqHeader.InternalTransCode;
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

        /// <summary>
        /// A two-leg spread order (new, modified, cancelled): the reply of its segment (currency F or derivatives) and the
        /// exchange's spread confirmation (2124, 2136, 2130). Its price is the legs' price difference; it trades when it
        /// crosses the spread's last price (SpreadCross), else stays open until modified or cancelled.
        /// </summary>
        static object Spread(Connection c, OE_REQUEST_SPREAD_2L request, OE_RESPONSE_SPREAD_2L reply, int kind)
        {
            Server s = c.Server;
            SUB_OE_REQUEST_SPREAD first = request.Spread_leg[0];
            Order order = kind == Entry ? s.Open(request, Text(first.SecurityId), Text(request.ClientId), Text(first.BuyOrSell)) : s.OpenOrder(request.OrderNum);
            string missing = request.Spread_leg.Select(l => Text(l.SecurityId)).FirstOrDefault(l => s.Token(Text(request.IntReqHeader.ExcgId), l) == null);
            if (order == null || kind == Entry && missing != null)
            {
                return s.Refuse(request, order == null ? "Order " + request.OrderNum + " is not open" : "Security " + missing + " is not in the " + order.Exchange + " securities master");
            }
            if (kind == Modification && first.TotalQty <= 0)
            {
                // the exchange refuses a leg of no quantity: the spread window takes the two-leg error reply
                INT_ERRORRESPONCESEND refusal = (INT_ERRORRESPONCESEND)s.Refuse(request, "Quantity " + first.TotalQty + " is invalid: order " + order.OrderNo + " not modified");
                refusal.IntRespHeader.MsgCode = (short)TC_INT_DRV_2L_ERROR_RSP;
                return refusal;
            }
            lock (order)
            {
                order.Quantity = order.Remaining = first.TotalQty;
                order.Price = request.PriceDiff;
                order.Request = request;
                order.Status = kind == Cancellation ? 'C' : 'O';
                order.Serial += kind == Entry ? 0 : 1;
            }
            if (kind == Entry)
            {
                s.Keep(order);
            }
            bool currency = order.Segment == 'F';
            reply.IntRespHeader.MsgCode = (short)new[] { currency ? TC_INT_CURR_NSE_SPD_OE_RESP_Recieved : TC_INT_DRV_SPREAD_ORDER_ENTRY_RSP_Recieved,
                currency ? TC_INT_CURR_NSE_SPD_OM_RESP_Recieved : TC_INT_DRV_SPREAD_MODIFY_RESP_Recieved,
                currency ? TC_INT_CURR_NSE_SPD_OC_RESP_Recieved : TC_INT_DRV_SPREAD_CANCEL_RESP_Recieved }[kind];
            reply.OrderNum = order.OrderNo;
            reply.SerialNum = reply.SerialNum2 = (short)order.Serial;
            c.Send(reply);
            ORDER_SPREAD_2L push = (ORDER_SPREAD_2L)s.Fill(request, typeof(ORDER_SPREAD_2L),
                (short)new[] { TC_EXCH_SPREADORD_CONFIRM_RSP, TC_EXCH_SPREADORD_MODIFY_CONFIRM, TC_EXCH_SPREADORD_CANCEL }[kind]);
            push.OrderNum = push.ExchOrderNum = order.OrderNo;
            push.OrdSerialNo = push.OrdSerialNo2 = (short)order.Serial;
            push.EntryTime = Seconds(order.Time);
            push.LastModifiedTime = Seconds(DateTime.Now);
            push.ProductID = request.ProductId;
            push.ProCLi = (short)(Text(request.ProCLi).StartsWith("P") ? 2 : 1); // as the plain confirmation: 1 client, 2 own account
            for (int i = 0; i < push.Spread_leg.Length && i < request.Spread_leg.Length; i++)
            {
                // Each leg's terms as the exchange's confirmation carries them (side 1 buy / 2 sell, the regular lot book).
                SUB_OE_REQUEST_SPREAD leg = request.Spread_leg[i];
                push.Spread_leg[i].SecurityId = leg.SecurityId;
                push.Spread_leg[i].BuyOrSell = (short)(Text(leg.BuyOrSell) == "B" ? 1 : 2);
                push.Spread_leg[i].BookType = 1;
                push.Spread_leg[i].TotalQty = leg.TotalQty;
                push.Spread_leg[i].TotalQtyRemaining = leg.TotalQtyRemaining;
                push.Spread_leg[i].DiscQty = leg.DiscQty;
                push.Spread_leg[i].DiscQtyRemaining = leg.DiscQtyRemaining;
                push.Spread_leg[i].Price = leg.Price;
                push.Spread_leg[i].OrderTerms.DayTerm = 'Y';
                push.Spread_leg[i].OrderTerms.Market = 'N';
                push.Spread_leg[i].OpenCloseFlg = leg.OpenCloseFlg;
                push.Spread_leg[i].CoverUncoverFlg = leg.CoverUncoverFlg;
                push.Spread_leg[i].GiveUpFlag = leg.GiveUpFlag;
            }
            s.Push(order.User, Flags(request, push));
            s.OrderChanged?.Invoke(order);
            if (order.Status == 'O')
            {
                s.SpreadCross(order, request);
            }
            return null;
        }

        /// <summary>
        /// A spread's last price is its second leg's last price less its first's (a buy spread's long leg less its short
        /// leg, as the request's price difference reads). An open spread order that crosses it (buying the second leg at a
        /// difference above it, selling below; at the last price itself it waits), or a market one (the second leg's market flag), trades at once,
        /// a limit order at its difference, a market order at the last: each leg a trade of its own (2222) under the
        /// order's number, the first leg at its last price, the second at that plus the difference traded.
        /// </summary>
        void SpreadCross(Order order, OE_REQUEST_SPREAD_2L request)
        {
            SUB_OE_REQUEST_SPREAD[] legs = request.Spread_leg;
            double first = LastPrice(order.Exchange, Text(legs[0].SecurityId)), second = LastPrice(order.Exchange, Text(legs[1].SecurityId));
            bool market = "1Y".Contains(legs[1].MKTFlag), buy = Text(legs[1].BuyOrSell) == "B";
            if (first <= 0 || second <= 0 || !market && (buy ? order.Price <= second - first : order.Price >= second - first))
            {
                return;
            }
            double difference = market ? second - first : order.Price;
            for (int i = 0; i < 2; i++)
            {
                Order leg = new Order
                {
                    OrderNo = order.OrderNo, User = order.User, Exchange = order.Exchange, Segment = order.Segment, Security = Text(legs[i].SecurityId),
                    Client = order.Client, Side = Text(legs[i].BuyOrSell) == "S" ? 'S' : 'B', Quantity = order.Quantity, Remaining = order.Remaining,
                    Price = i == 0 ? first : first + difference, Status = 'O', Serial = order.Serial, Time = order.Time, Request = request
                };
                leg.Token = Token(leg.Exchange, leg.Security);
                Fill(leg, leg.Price);
            }
            lock (order)
            {
                order.Remaining = 0;
                order.Status = 'T';
            }
            OrderChanged?.Invoke(order);
        }

        /// <summary>
        /// A cover order (new or modified): the main leg as an order, the reply of its segment and the exchange's
        /// confirmation, and its trade when it crosses.
        /// </summary>
        static object Cover(Connection c, AT_BRACKET_ORDER_REQ request, OE_RESPONSE reply, int kind)
        {
            Server s = c.Server;
            BRACKET_LEG_DETAIL leg = request.Bracket_Leg_Details[0];
            Order order = kind == Entry ? s.Open(request, Text(request.SecurityId), Text(request.AtCommonStruct[0].ClientId), Text(leg.BuyOrSell))
                : s.OpenOrder(leg.MarginPlusOrderNumber);
            if (order == null || order.Token == null)
            {
                return s.Refuse(request, order == null ? "Order " + leg.MarginPlusOrderNumber + " is not open" : "Security " + order.Security + " is not in the " + order.Exchange + " securities master");
            }
            lock (order)
            {
                int traded = order.Traded;
                order.Quantity = request.TotalQty;
                order.Remaining = order.Quantity - traded;
                order.Price = leg.Price;
                order.TriggerPrice = leg.TriggerPrice;
                order.Market = "1Y".Contains(Text(leg.MktFlag).PadRight(1)[0]);
                order.Request = request;
                order.Serial += kind == Entry ? 0 : 1;
            }
            if (kind == Entry)
            {
                s.Keep(order);
            }
            s.Answer(c, order, Common(request, reply), kind);
            if (kind == Entry && request.Bracket_Leg_Details.Length > 1 && request.Bracket_Leg_Details[1].TriggerPrice > 0)
            {
                // The cover order's stop loss leg: the other side at its price, open until the last price reaches its trigger.
                BRACKET_LEG_DETAIL stop = request.Bracket_Leg_Details[1];
                Order leg2 = s.Open(request, order.Security, order.Client, Text(stop.BuyOrSell));
                leg2.Quantity = leg2.Remaining = request.TotalQty;
                leg2.Price = stop.Price;
                leg2.TriggerPrice = stop.TriggerPrice;
                s.Keep(leg2);
                s.Confirm(leg2, Entry);
            }
            return null;
        }

        /// <summary>
        /// A bracket or trailing stop loss order of the cover order window (AT order type 3, or 1, 2, 5, 6: dictOrderType): the
        /// order (a bracket's entry, the trailing kinds' stop loss order; a price of 0 is the market), its reply and confirmation;
        /// a bracket's stop loss leg (the other side at its second price, open until the last price reaches the trigger) and a
        /// book profit's leg (a bracket's other side, the trailing order's own side, at the book profit price).
        /// </summary>
        static object Bracket(Connection c, OE_REQUEST request, OE_RESPONSE reply)
        {
            bool bracket = request.ATOrderType == 3;
            OE_REQUEST entry = request;
            entry.TriggerPrice = bracket ? 0 : request.TriggerPrice; // a bracket's trigger is its stop loss leg's
            entry.MKTFlag = request.Price == 0 ? Text("Y", request.MKTFlag.Length) : request.MKTFlag;
            object refusal = Place(c, entry, reply, out Order order);
            if (order == null)
            {
                return refusal;
            }
            Server s = c.Server;
            string other = order.Side == 'B' ? "S" : "B";
            if (bracket && request.TriggerPrice > 0)
            {
                s.Leg(order, other, request.Leg2Price, request.TriggerPrice);
            }
            if (request.BookProfit > 0)
            {
                s.Leg(order, bracket ? other : order.Side.ToString(), request.BookProfit, 0);
            }
            return null;
        }

        /// <summary>A further leg of an AT order: the order's quantity on a side at a price (0: the market) and trigger, confirmed.</summary>
        void Leg(Order order, string side, double price, double trigger)
        {
            Order leg = Open(order.Request, order.Security, order.Client, side);
            leg.Quantity = leg.Remaining = order.Quantity;
            leg.Price = price;
            leg.TriggerPrice = trigger;
            leg.Market = price == 0;
            Keep(leg);
            Confirm(leg, Entry);
        }

        /// <summary>The AT order's common terms (AT order type, product, leg 2, trailing terms) in a reply or push of the same
        /// names, as the client reads them there; other requests leave the message as it is.</summary>
        static T Common<T>(object request, T message)
        {
            AT_BRACKET_ORDER_REQ? at = request as AT_BRACKET_ORDER_REQ?;
            if (at == null)
            {
                return message;
            }
            object boxed = message, common = at.Value.AtCommonStruct[0];
            foreach (FieldInfo from in common.GetType().GetFields())
            {
                FieldInfo to = typeof(T).GetField(from.Name == "ProductId" ? "ProductID" : from.Name);
                if (to != null && to.FieldType == from.FieldType && !from.FieldType.IsArray)
                {
                    to.SetValue(boxed, from.GetValue(common));
                }
                else if (to != null && to.FieldType == typeof(char) && from.FieldType == typeof(char[]))
                {
                    to.SetValue(boxed, Text((char[])from.GetValue(common)).PadRight(1)[0]);
                }
            }
            return (T)boxed;
        }

        /// <summary>An offer-to-buy application (segment I; new, modified, cancelled), which comes under the MF order codes
        /// and size (MutualFunds.cs hands it on): its application number, the reply (-5502, -5503, -5504) and the
        /// exchange's confirmation in the reply's structure. Applications are not matched.</summary>
        internal object Buyback(Connection c, OE_MF_REQUEST mf, int kind)
        {
            BUYBACK_APPLICATION_REQ request = (BUYBACK_APPLICATION_REQ)Parse(c.Request, typeof(BUYBACK_APPLICATION_REQ)); // as it came: the MF structure's text fields do not carry its numbers back
            BUYBACK_APPLICATION_RESP reply = (BUYBACK_APPLICATION_RESP)Fill(request, typeof(BUYBACK_APPLICATION_RESP), OrderReply('I', kind));
            Order order = kind == Entry ? Open(request, Text(request.Symbol), Text(request.Client_Id), request.BuyOrSell.ToString()) : OpenOrder(request.IntOrderNo);
            if (order == null)
            {
                return Refuse(request, "Application " + request.IntOrderNo + " is not open");
            }
            lock (order)
            {
                order.Quantity = order.Remaining = request.OfferedQty;
                order.Price = request.OfferedPrice;
                order.Request = request;
                order.Status = kind == Cancellation ? 'C' : 'O';
                order.Serial += kind == Entry ? 0 : 1;
            }
            if (kind == Entry)
            {
                Keep(order);
            }
            lock (Orders)
            {
                ApplicationVersions.Add(order.Copy()); // the application's trail lists each version
            }
            reply.IntOrderNo = reply.ExchOrderNo = order.OrderNo;
            reply.ApplicationNum = Text(order.OrderNo.ToString(), reply.ApplicationNum.Length);
            reply.Client_Code = Text(order.Client, reply.Client_Code.Length);
            reply.ApplnAmt = order.Quantity * order.Price;
            reply = Flags(request, reply);
            reply.IntRespHeader.TimeStamp = Seconds(DateTime.Now); // stamped as the orders' confirmations are: the system messages show its time
            c.Send(reply);
            reply.IntRespHeader.MsgCode = (short)Confirmations[kind];
            Push(order.User, reply);
            OrderChanged?.Invoke(order);
            return null;
        }

        /// <summary>The client validation of the order screens: ErrorId 0 for a client of the clients master the FTP folder
        /// serves, 1 for another.</summary>
        static object ValidateClient(Connection c, INT_OWS_CLIENT_BANK_DP_REQ request, INT_RESP_HEADER reply)
        {
            string client = Text(request.ClientId);
            bool known = Directory.GetFiles(c.Server.DataFile(c.Server.Setting("FtpRoot")), "ClientMaster*.txt", SearchOption.AllDirectories)
                .SelectMany(File.ReadAllLines).Select(l => l.Split('|')).Any(l => l.Length > 7 && l[7] == client);
            reply.ErrorId = (short)(known ? 0 : 1);
            return reply;
        }

        /// <summary>The limits of a cover order's stop loss leg around the last price (the trigger price within 1 to 5 percent).</summary>
        static object Limits(Connection c, COVER_ORDERS_LIMIT_CAL_REQ request, COVER_ORDERS_LIMIT_CAL_RESP reply)
        {
            double last = c.Server.LastPrice(Text(request.IntReqHeader.ExcgId), Text(request.SecurityId));
            reply.MinInterval = Math.Round(last * 0.95, 2);
            reply.MaxInterval = Math.Round(last * 1.05, 2);
            reply.SLTPLmtPct = 5;
            reply.SLTPLmtAbs = Math.Round(last * 0.05, 2);
            return reply;
        }

        /// <summary>A basket of the create basket window (its file uploaded to the FTP folder first): a new one (Action 'P')
        /// gets a basket number of its own, a modified or deleted one keeps the request's.</summary>
        static object Basket(Connection c, BASKET_ORDER_CREATION_REQ request, BASKET_ORDER_CREATION_RESP reply)
        {
            reply.BasketId = request.Action == 'P' ? Interlocked.Increment(ref c.Server.mlngBasketNo) : request.BasketId;
            return reply;
        }

        /// <summary>
        /// The retail basket window: a basket created (its number), modified, deleted, or placed, each of its rows then an
        /// order of its own (confirmed, and traded when it crosses). The reply's Action says which (A, M, D, N).
        /// </summary>
        static object RetailBasket(Connection c, CLIENT_ORDER_BASKET_CREATION_REQ request, CLIENT_ORDER_BASKET_RESP reply)
        {
            Server s = c.Server;
            short code = request.intReqHeader.InternalTransCode;
            reply.IntRespHeader.MsgCode = (short)TC_INT_CLIENT_ORDER_BASKET_RESP;
            reply.Action = code == (short)BASKET_CREATION ? 'A' : code == (short)CLIENT_ORDER_BASKET_MODIFY ? 'M' : code == (short)ClIENT_ORDER_BASKET_DELETE ? 'D' : 'N';
            reply.BasketId = request.BasketId != 0 ? request.BasketId : Interlocked.Increment(ref s.mlngBasketNo);
            lock (s.RetailBaskets)
            {
                CLIENT_ORDER_BASKET_CREATION_REQ saved;
                if (reply.Action == 'A' || reply.Action == 'M')
                {
                    // the rows kept: the request's, less those deleted (by their Action or left out by serial); a new one numbered
                    short serial = s.RetailBaskets.TryGetValue(reply.BasketId, out saved) ? saved.SubClientOrdBasketSecDetails.Select(r => r.SerialNo).DefaultIfEmpty().Max() : (short)0;
                    request.BasketId = reply.BasketId;
                    request.SubClientOrdBasketSecDetails = request.SubClientOrdBasketSecDetails.Take(request.NoOfRecord)
                        .Where(r => r.Action != 'D' && Text(r.exchange) != string.Empty).Select(r => { r.SerialNo = r.SerialNo != 0 ? r.SerialNo : ++serial; return r; }).ToArray();
                    s.RetailBaskets[reply.BasketId] = request;
                }
                else if (reply.Action == 'D')
                {
                    s.RetailBaskets.Remove(reply.BasketId);
                }
            }
            c.Send(reply);
            for (int i = 0; reply.Action == 'N' && i < request.NoOfRecord && i < request.SubClientOrdBasketSecDetails.Length; i++)
            {
                SUB_CLIENT_ORDER_BASKET_SEC_DETAILS row = request.SubClientOrdBasketSecDetails[i];
                Order order = s.Open(request, s.Find(Text(row.exchange), Text(row.Symbol))?.Id, Text(request.ClientId), row.BuySellIndictor.ToString());
                order.Exchange = Text(row.exchange);
                order.Segment = row.Segment;
                order.Token = s.Token(order.Exchange, order.Security);
                order.Quantity = order.Remaining = row.Quantity;
                order.Price = row.Price;
                order.TriggerPrice = row.TriggerPrice;
                order.Market = row.Price == 0;
                // the row's own terms (product, validity, disclosed quantity) as an order request carries them: the
                // confirmations are filled from the order's request, and the basket request has them only per row
                OE_REQUEST terms = (OE_REQUEST)New(typeof(OE_REQUEST));
                terms.IntReqHeader = request.intReqHeader;
                terms.ProductID = Text(Text(row.ProductID), terms.ProductID.Length);
                terms.DayFlag = Text(Text(row.OrderType) == "IOC" ? "0" : "1", terms.DayFlag.Length);
                terms.IOCFlag = Text(Text(row.OrderType) == "IOC" ? "1" : "0", terms.IOCFlag.Length);
                terms.DiscQty = terms.DiscQtyRemaining = row.DiscQuantity;
                order.Request = terms;
                if (order.Token != null)
                {
                    s.Keep(order);
                    s.Confirm(order, Entry);
                }
            }
            return null;
        }

        /// <summary>The retail basket window's list of a client's baskets of a settlement type (as many as the reply holds).</summary>
        static object RetailBasketList(Connection c, CLIENT_ORDER_BASKET_DETAILS_REQ request, CLIENT_ORDER_BASKET_DETAILS_RESP reply)
        {
            lock (c.Server.RetailBaskets)
            {
                CLIENT_ORDER_BASKET_CREATION_REQ[] baskets = c.Server.RetailBaskets.Values
                    .Where(b => Text(b.ClientId) == Text(request.ClientId) && b.AccType == request.AccType).Take(reply.BasketDetails.Length).ToArray();
                reply.NoOfRecord = (short)baskets.Length;
                for (int i = 0; i < baskets.Length; i++)
                {
                    reply.BasketDetails[i].BasketId = baskets[i].BasketId;
                    reply.BasketDetails[i].BasketName = Text(Text(baskets[i].BasketName), 30);
                    reply.BasketDetails[i].ClientId = baskets[i].ClientId;
                    reply.BasketDetails[i].ModificationAllowed = 'Y';
                    reply.BasketDetails[i].AccType = baskets[i].AccType;
                }
            }
            return reply;
        }

        /// <summary>The rows of a retail basket: a reply each (MsgType 'D'), the last one 'E' (one with no rows for an empty or
        /// unknown basket). The row's order type is its validity; its price type MKT for price 0, else LMT, as the window sets it.</summary>
        static object RetailBasketRows(Connection c, CLIENT_ORDER_BASKET_DETAILS_REQ request, CLIENT_ORDER_BASKET_DETAILS_POPULATION_RESP reply)
        {
            CLIENT_ORDER_BASKET_CREATION_REQ basket;
            SUB_CLIENT_ORDER_BASKET_SEC_DETAILS[] rows;
            lock (c.Server.RetailBaskets)
            {
                rows = c.Server.RetailBaskets.TryGetValue(request.BasketId, out basket) ? basket.SubClientOrdBasketSecDetails : new SUB_CLIENT_ORDER_BASKET_SEC_DETAILS[0];
            }
            reply.BasketName = Text(Text(basket.BasketName ?? new char[0]), 30);
            reply.NoOfRecord = (short)rows.Length;
            for (int i = 0; i < Math.Max(rows.Length, 1); i++)
            {
                reply.MsgType = i < rows.Length - 1 ? 'D' : 'E';
                if (i < rows.Length)
                {
                    SUB_CLIENT_ORDER_BASKET_SEC_DETAILS row = rows[i];
                    SUB_CLIENT_ORDER_BASKET_SEC_DETAILS_POPULATION shown = reply.BasketDetails[0];
                    shown.BasketId = request.BasketId;
                    shown.SerialNo = row.SerialNo;
                    shown.AccType = row.AccType;
                    shown.Segment = row.Segment;
                    shown.exchange = row.exchange;
                    shown.BuySellIndictor = row.BuySellIndictor;
                    shown.Instrument = row.Instrument;
                    // the row keeps the exchange's security id (the token); the window shows an equity row's SecurityId
                    // (the security's name) and places it by its ExchSecurityId
                    Security security = c.Server.Find(Text(row.exchange), Text(row.Symbol));
                    shown.SecurityId = shown.Symbol = security != null ? Text(security.Id, 12) : row.Symbol;
                    shown.ExchSecurityId = security != null ? Text(security.Token, 12) : row.Symbol;
                    shown.ExpiryDate = row.ExpiryDate;
                    shown.strikeprice = row.strikeprice;
                    shown.OptionType = row.OptionType;
                    shown.Quantity = row.Quantity;
                    shown.Price = row.Price;
                    shown.ProductID = row.ProductID;
                    shown.DiscQuantity = row.DiscQuantity;
                    shown.TriggerPrice = row.TriggerPrice;
                    shown.DayFlag = row.OrderType;
                    shown.OrderType = Text(row.Price == 0 ? "MKT" : "LMT", 3);
                    shown.OrderAllowed = 'Y';
                    shown.SpreadIndicator = row.SpreadIndicator;
                    shown.Symbol1 = row.Symbol1;
                    shown.ExpiryDate1 = row.ExpiryDate1;
                    shown.EMarginDate = row.EMarginDate;
                    reply.BasketDetails[0] = shown;
                }
                c.Send(reply);
            }
            return null;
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
            c.Send(Flags(order.Request, reply));
            Confirm(order, kind);
            return null;
        }

        /// <summary>The exchange's confirmation of an order (new, modified or cancelled) and, for an open order that crosses the
        /// last price (or any market order), its trade: a limit order's at its price, a market order's at the last price.</summary>
        void Confirm(Order order, int kind)
        {
            Push(order.User, Confirmation(order, (short)Confirmations[kind]));
            OrderChanged?.Invoke(order);
            double last = LastPrice(order.Exchange, order.Security);
            bool waiting = order.TriggerPrice > 0 && (order.Side == 'B' ? last < order.TriggerPrice : last > order.TriggerPrice); // a stop loss not yet triggered
            if (order.Status == 'O' && !waiting && (order.Market || last > 0 && (order.Side == 'B' ? order.Price >= last : order.Price <= last)))
            {
                Fill(order, order.Market && last > 0 ? last : order.Price);
            }
            if (order.Status == 'O' && kind != Cancellation && order.Request is OE_REQUEST oe && Text(oe.IOCFlag) == "1")
            {
                // an IOC order's rest that did not trade at once is cancelled, as the exchange does
                lock (order)
                {
                    order.Status = 'C';
                    order.Serial++;
                }
                Push(order.User, Confirmation(order, (short)Confirmations[Cancellation]));
                OrderChanged?.Invoke(order);
            }
        }

        /// <summary>The exchange's confirmation of an order (2073 new, 2074 modified, 2075 cancelled) as its request and
        /// state give it.</summary>
        ORDER Confirmation(Order order, short code)
        {
            ORDER push = (ORDER)Fill(order.Request, typeof(ORDER), code);
            push.OrderNum = push.ExchOrderNum = order.OrderNo;
            push.SecurityId = Text(order.Security, 12);
            push.ClientId = Text(order.Client, 12);
            push.Price = order.Price;
            push.TriggerPrice = order.TriggerPrice;
            push.BseExchOrderNum = Text(order.OrderNo.ToString(), 25);
            push.OrdSerialNo = (short)order.Serial;
            push.BuyOrSell = (short)(order.Side == 'B' ? 1 : 2);
            push.ProCLi = (short)(order.Request is OE_REQUEST && Text(((OE_REQUEST)order.Request).ProCLi).StartsWith("P") ? 2 : 1);
            push.BookType = (short)(order.TriggerPrice > 0 ? 3 : 1); // the stop loss book for an order with a trigger
            push.TotalQty = order.Quantity;
            push.TotalQtyRemaining = order.Remaining;
            push.QtyFilledToday = order.Traded;
            push.EntryTime = Seconds(order.Time);
            push.LastModifiedTime = Seconds(order.Confirmed = DateTime.Now);
            Tuple<Order, double> version = Tuple.Create(order.Copy(), LastPrice(order.Exchange, order.Security));
            lock (Orders)
            {
                OrderVersions.Add(version); // the order trail lists each version
            }
            push.IntRespHeader.TimeStamp = push.LastModifiedTime; // stamped as the trade push is: the system messages show its time
            push.OrderTerms.Market = order.Market ? 'Y' : 'N';
            push.OrderTerms.DayTerm = 'Y';
            if (order.Request is OE_REQUEST terms)
            {
                // the order's validity as its request gives it ('1' set), where the workstation reads it
                push.OrderTerms.DayTerm = (Text(terms.DayFlag) + "0")[0];
                push.OrderTerms.IOCTerm = (Text(terms.IOCFlag) + "0")[0];
                push.OrderTerms.GTCTerm = (Text(terms.GTCFlag) + "0")[0];
                push.OrderTerms.StopLossTerm = (Text(terms.StopLossFlag) + "0")[0];
                DateTime till;
                if (DateTime.TryParse(Text(terms.GoodTillDate).Trim(), CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out till))
                {
                    push.GoodTillDate = (int)(till.Date - new DateTime(1970, 1, 1)).TotalSeconds;
                }
            }
            if (code == (short)TC_EXCH_ORDER_CANCEL_CONFIRMATION)
            {
                push.ReplyText = Text(order.Remaining + " cancelled", 40); // BSE's cancellation text leads with the quantity cancelled
            }
            return Flags(order.Request, Common(order.Request, push));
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
            push.SecurityId = Text(order.Security, 12);
            push.ClientId = Text(order.Client, 12);
            push.TradeNumber = (int)trade.TradeNo;
            push.BseTradeNumber = (uint)trade.TradeNo; // BSE's trades carry it here (the workstation reads it for BSE)
            push.BseExchOrderNum = Text(order.OrderNo.ToString(), 25);
            push.BuyOrSell = (short)(order.Side == 'B' ? 1 : 2);
            push.OriginalQty = order.Quantity;
            push.QtyTraded = trade.Quantity;
            push.QtyFilledToday = order.Traded;
            push.QtyRemaining = order.Remaining;
            push.OrderPrice = order.Price;
            push.TradePrice = price;
            push.TradeTime = Seconds(trade.Time);
            push.IntRespHeader.TimeStamp = push.TradeTime;
            push.OrderSerialNumber = (short)order.Serial;
            push.TradeSerialNumber = 1;
            push.UserId = order.User;
            Push(order.User, Flags(order.Request, Common(order.Request, push)));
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
