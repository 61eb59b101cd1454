// The stand-in's HTTP servlets (a part of the partial class Server): the addresses the logon reply names for holds and
// releases, demat and bank balances, payouts, mutual funds, the portfolio, mandates and UPI, answered on 127.0.0.1
// (HttpPort; 0 takes a free port) from the clients file and the state of the other groups, in the text forms the
// workstation's screens read. A request names its servlet by its path (/hold?..., /demat?...).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Web;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace OrderServer
{
    public partial class Server
    {
        // A plain TCP listener that reads the HTTP requests itself: Mono's HttpListener refuses a POST without a
        // Content-Length (411), which Mono's own WebRequest sends for a POST without a body.
        TcpListener mobjHttp;
        int mintHttpPort;

        /// <summary>The address of a servlet, as the workstation appends its query to it.</summary>
        public string Servlet(string name)
        {
            lock (Settings)
            {
                if (mobjHttp == null)
                {
                    mobjHttp = new TcpListener(IPAddress.Parse(Setting("Host")), int.Parse(Setting("HttpPort")));
                    mobjHttp.Start();
                    mintHttpPort = ((IPEndPoint)mobjHttp.LocalEndpoint).Port;
                    new Thread(Answer) { IsBackground = true }.Start();
                }
            }
            return "http://" + Setting("Host") + ":" + mintHttpPort + "/" + name + "?";
        }

        partial void StopServlets();

        partial void StopServlets()
        {
            lock (Settings)
            {
                if (mobjHttp != null)
                {
                    mobjHttp.Stop();
                }
            }
        }

        /// <summary>The servlet addresses of the logon reply.</summary>
        partial void Addresses(ref LOGON_RESPONSE reply)
        {
            reply.ITS_Hold_Rel_Servlet_OWS = Text(Servlet("hold"), reply.ITS_Hold_Rel_Servlet_OWS.Length);
            reply.ITS_DP_URL = Text(Servlet("dp"), reply.ITS_DP_URL.Length);
            reply.ITS_MF_Servlet_OWS = Text(Servlet("mf"), reply.ITS_MF_Servlet_OWS.Length);
            reply.ITS_PORTFOLIO_URL = Text(Servlet("portfolio"), reply.ITS_PORTFOLIO_URL.Length);
            reply.ITS_PAYOUT_SERVLET = Text(Servlet("payout"), reply.ITS_PAYOUT_SERVLET.Length);
            reply.ITS_DEMAT_BAL_SERVLET = Text(Servlet("demat"), reply.ITS_DEMAT_BAL_SERVLET.Length);
            reply.ITS_BANK_BAL_SERVLET = Text(Servlet("bank"), reply.ITS_BANK_BAL_SERVLET.Length);
            reply.ITS_Mandate_URL = Text(Servlet("mandate"), reply.ITS_Mandate_URL.Length);
            reply.Bank_bm_url = Text(Servlet("upi"), reply.Bank_bm_url.Length);
        }

        void Answer()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = mobjHttp.AcceptTcpClient();
                }
                catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException || ex is InvalidOperationException)
                {
                    return;
                }
                // each connection on its own thread: one that never sends its request holds up no other
                new Thread(() => Reply(client)) { IsBackground = true }.Start();
            }
        }

        void Reply(TcpClient client)
        {
            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    // The request line, the headers up to the empty line, then a body of Content-Length bytes (none without it).
                    Func<string> line = () =>
                    {
                        StringBuilder text = new StringBuilder();
                        for (int b = stream.ReadByte(); b >= 0 && b != '\n'; b = stream.ReadByte()) if (b != '\r') text.Append((char)b);
                        return text.ToString();
                    };
                    string[] request = line().Split(' ');
                    int length = 0;
                    for (string header = line(); header.Length > 0; header = line())
                    {
                        if (header.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) length = int.Parse(header.Substring(15).Trim());
                        if (header.StartsWith("Expect: 100", StringComparison.OrdinalIgnoreCase)) stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"), 0, 25);
                    }
                    byte[] body = new byte[length];
                    for (int done = 0, read; done < length && (read = stream.Read(body, done, length - done)) > 0; done += read) { }
                    if (request.Length < 2)
                    {
                        return;
                    }
                    Uri url = new Uri("http://" + Setting("Host") + request[1]);
                    NameValueCollection query = HttpUtility.ParseQueryString(url.Query);
                    query.Add(HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body)));
                    string name = url.AbsolutePath.Trim('/');
                    string answer;
                    try
                    {
                        answer = Servlet(name, query);
                    }
                    catch (Exception ex)
                    {
                        answer = "0|F|" + ex.Message;
                    }
                    Console.WriteLine("servlet " + name + ": " + url.Query + " -> " + answer);
                    byte[] bytes = Encoding.UTF8.GetBytes(answer);
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + bytes.Length + "\r\nConnection: close\r\n\r\n");
                    stream.Write(head, 0, head.Length);
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
            catch (IOException)
            {
                // the client went away
            }
        }

        /// <summary>The answer of a servlet to its parameters.</summary>
        string Servlet(string name, NameValueCollection query)
        {
            switch (name)
            {
                case "demat":
                    return DematBalance(First(query, "clientId"), First(query, "DPId"), First(query, "DPAccNo"));
                case "hold":
                case "dp":
                    string type = First(query, "transactionType");
                    return First(query, "Flag") == "BL" || type == "3" ? BankBalance(First(query, "clientId"), First(query, "bankId"), First(query, "accountNo"))
                        : type == "2" || type == "1" && First(query, "symbol") == null ? Transfer(First(query, "clientId"), type == "2" ? First(query, "amtToTrasnfer") : null)
                        : type == "GTDOrderDetail" ? OrderDetail(First(query, "ordrefid"))
                        : Hold(query);
                case "payout":
                    return Payout(First(query, "entityId"), First(query, "reqFor"), First(query, "amount"), First(query, "channel"), First(query, "userId"));
                case "mf":
                    return First(query, "transactionType") == "FATCA" ? Fatca(First(query, "clientId"), First(query, "FATCAFlg"), First(query, "cntryTaxRes"))
                        : First(query, "transactionType") == "CashFlow" ? CashFlow(First(query, "clientId") ?? First(query, "clientid"), First(query, "fromDate"), First(query, "toDate"), First(query, "amcId"), First(query, "source"))
                        : First(query, "transactionType") == "DividendBook" ? DividendBook(First(query, "clientId") ?? First(query, "clientid"), First(query, "fromDate"), First(query, "toDate"))
                        : First(query, "transactionType") == "UnitHolding" ? UnitHolding(First(query, "clientId") ?? First(query, "clientid"))
                        : First(query, "transactionType") == "PreviousTrail" ? PreviousTrail(First(query, "ordernumber"))
                        : First(query, "transactionType") == "SipDetails" ? SipDetails(First(query, "ordernumber"))
                        : "F|No MF service " + First(query, "transactionType");
                case "mandate":
                    return First(query, "method") == "register" ? RegisterMandate(First(query, "clientId"), First(query, "accountNo"), First(query, "bankName"), First(query, "amount"), First(query, "startDate"), First(query, "endDate"))
                        : "Failure|No mandate method " + First(query, "method");
                default:
                    return "0|F|No servlet " + name;
            }
        }

        /// <summary>The first value of a parameter (the screens send some twice), or null.</summary>
        static string First(NameValueCollection query, string name)
        {
            string[] values = query.GetValues(name);
            return values == null ? null : values[0];
        }

        // the funds the workstation moved: transfers and payouts of each client, the FATCA declarations
        readonly Dictionary<string, double> mobjTransferred = new Dictionary<string, double>();
        readonly List<string[]> mobjPayouts = new List<string[]>();
        readonly Dictionary<string, string> mobjFatca = new Dictionary<string, string>();

        /// <summary>The balance of a client's bank account less what is held on it, in the layout the workstation reads with its
        /// ITSResponseChange privilege (shipped on): "S|balance", or "F|0|why".</summary>
        string BankBalance(string client, string bank, string account)
        {
            Dictionary<string, string> record = Records("BANK", client).FirstOrDefault(b => b["BankCode"] == bank && b["AccountNo"] == account);
            if (record == null)
            {
                return "F|0|No bank account " + account + " for client " + client;
            }
            double held;
            lock (mobjBankHolds)
            {
                mobjBankHolds.TryGetValue(client + "|" + bank + "|" + account, out held);
            }
            return "S|" + (Number(record, "Balance") - held).ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>What a client may still transfer or pay out: its ledger balance (the CLIENT record's Balance) less
        /// what it transferred and paid out today.</summary>
        double Transferable(string client)
        {
            Dictionary<string, string> record = Records("CLIENT", client).FirstOrDefault();
            double moved;
            lock (mobjTransferred)
            {
                mobjTransferred.TryGetValue(client, out moved);
            }
            return record == null ? 0 : Number(record, "Balance") - moved;
        }

        /// <summary>The amount a client may transfer ("S|amount"), or a transfer of an amount within it ("S|message").</summary>
        string Transfer(string client, string amount)
        {
            if (!Known(client))
            {
                return "F|Invalid client id " + client;
            }
            if (amount == null)
            {
                return "S|" + Transferable(client).ToString("0.00", CultureInfo.InvariantCulture);
            }
            double value;
            if (!double.TryParse(amount, NumberStyles.Float, CultureInfo.InvariantCulture, out value) || value <= 0 || value > Transferable(client))
            {
                return "F|The amount must be positive and within " + Transferable(client).ToString("0.00", CultureInfo.InvariantCulture);
            }
            lock (mobjTransferred)
            {
                double moved;
                mobjTransferred.TryGetValue(client, out moved);
                mobjTransferred[client] = moved + value;
            }
            return "S|Rs. " + value.ToString("0.00", CultureInfo.InvariantCulture) + " transferred for client " + client;
        }

        /// <summary>Payouts, each answered {amount=, data=, code=} as the payout screens read them (code 0: done): the most a
        /// client may pay out (PayoutAmount: the amount), a payout request within it (RequestPayout: the message; code 1 and
        /// why when refused), or its payout book (BookPayout: data=[[date, client, channel, user, asked, paid, status,
        /// message], ...]; code=2 and why when there is none).</summary>
        string Payout(string client, string request, string amount, string channel, string user)
        {
            if (!Known(client))
            {
                return "{amount=0, data=Invalid client id " + client + ", code=2}";
            }
            switch (request)
            {
                case "PayoutAmount":
                    return "{amount=" + Transferable(client).ToString("0.00", CultureInfo.InvariantCulture) + ", data=Payable, code=0}";
                case "RequestPayout":
                    string answer = Transfer(client, amount);
                    if (answer.StartsWith("S|"))
                    {
                        lock (mobjPayouts)
                        {
                            mobjPayouts.Add(new[] { DateTime.Now.ToString("dd-MMM-yyyy HH:mm", CultureInfo.InvariantCulture), client, channel ?? "T", user ?? "", amount, amount, "P", "Payout requested" });
                        }
                        return "{amount=" + amount + ", data=Payout of Rs. " + amount + " requested for client " + client + ", code=0}";
                    }
                    return "{amount=0, data=" + answer.Substring(2) + ", code=1}";
                default:
                    List<string[]> book;
                    lock (mobjPayouts)
                    {
                        book = mobjPayouts.Where(p => p[1] == client).ToList();
                    }
                    return book.Count == 0 ? "{amount=0, data=No payout requests for client " + client + ", code=2}"
                        : "{amount=" + book.Sum(p => double.Parse(p[4], CultureInfo.InvariantCulture)).ToString("0.00", CultureInfo.InvariantCulture) + ", data=[[" + string.Join("], [", book.Select(p => string.Join(", ", p))) + "]], code=0}";
            }
        }

        /// <summary>A client's MF cash flow between two dates (dd/MM/yyyy) of an AMC ("All" or none: any) and source (BSE, NSE, "%": any;
        /// MFD, distribution: none here): its ordered MF orders, a purchase an outflow of its amount, a redemption an inflow
        /// of its units at the scheme's NAV. "S|count|[[count],[row],...,[EOF]]", a row's fields as the cash flow window reads
        /// them (1 date, 2 AMC, 3 amount, 4 flow, 5 type, 6 settlement type, 7 source, 9 and 10 category, 11 scheme); none:
        /// "S|0|[[]]".</summary>
        string CashFlow(string client, string from, string to, string amc, string source)
        {
            Func<string, DateTime> date = d => DateTime.ParseExact(d, "dd/MM/yyyy", CultureInfo.InvariantCulture);
            List<Dictionary<string, string>> orders;
            lock (mobjMfOrders)
            {
                orders = mobjMfOrders.GroupBy(o => o["OrderNum"]).Select(g => g.Last()).ToList();
            }
            List<string> rows = orders.Where(o => o["status"] == "C" && o["ClientId"] == client && (string.IsNullOrEmpty(amc) || amc == "All" || o["AmcId"] == amc) && (source == "%" || o["ExcgId"] == source)
                    && DateTime.ParseExact(o["OrderDateTime"], "dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture).Date >= date(from) && DateTime.ParseExact(o["OrderDateTime"], "dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture).Date <= date(to))
                .Select(o => "[" + string.Join(",", o["ClientId"], o["OrderDateTime"].Substring(0, 11), o["AmcId"],
                    (o["PurchRedeem"] == "R" ? Number(o, "Qty") * Number(o, "LastNAV") : Number(o, "Amount")).ToString("0.00", CultureInfo.InvariantCulture),
                    o["PurchRedeem"] == "R" ? "INFLOW" : "OUTFLOW", o["PurchRedeem"] == "R" ? "REDEMPTION" : "PURCHASE", o["Settlementtype"], o["ExcgId"], o["OrderNum"], "", "", o["SchemeName"]) + "]").ToList();
            return rows.Count == 0 ? "S|0|[[]]" : "S|" + rows.Count + "|[[" + rows.Count + "]," + string.Join(",", rows) + ",[EOF]]";
        }

        /// <summary>A client's MF units (MFHOLDING records), "0|S|[[row,],...]" with a row's fields as the unit holding window
        /// reads them: AMC, scheme, folio, units, NAV, NAV date, P (physical), cost (units at the NAV), scheme name, settlement type,
        /// net position, pledge; none: "0|F|...".</summary>
        string UnitHolding(string client)
        {
            List<string> rows = Records("MFHOLDING", client).Select(h => new { h, scheme = Records("MFSCHEME", h["SchemeId"]).FirstOrDefault() }).Where(x => x.scheme != null)
                .Select(x => "[" + string.Join(",", x.scheme["AmcId"], x.h["SchemeId"], x.h["FolioId"], x.h["Units"], x.scheme["NAV"], DateTime.Today.ToString("dd MMM yyyy", CultureInfo.InvariantCulture),
                    "P", (Number(x.h, "Units") * Number(x.scheme, "NAV")).ToString("0.00", CultureInfo.InvariantCulture), x.scheme["SchemeName"], "0", "0", "0", "") + "]").ToList();
            return rows.Count == 0 ? "0|F|No units held by " + client : "0|S|[" + string.Join(",", rows) + "]";
        }

        /// <summary>A client's FATCA declaration (compliant flag, country of tax residence), kept: "S|..." ("F|..." for
        /// an unknown client).</summary>
        string Fatca(string client, string compliant, string country)
        {
            if (!Known(client))
            {
                return "F|Invalid client id " + client;
            }
            lock (mobjFatca)
            {
                mobjFatca[client] = compliant + "|" + country;
            }
            return "S|FATCA declaration of client " + client + " recorded";
        }

        /// <summary>A hold or release (flag RL, BR, CR or AdhocRelease: a release) of funds in a client's bank account
        /// (transactionType 0: bankId/bankCode, accountNo/bankAccNo, amount; no more than the account's balance
        /// less what is held) or of a security in its DP account (1: symbol, securityQty; no more than is free):
        /// "reference|S|message", or F and why not.</summary>
        string Hold(NameValueCollection query)
        {
            string client = First(query, "clientId"), flag = First(query, "flag") ?? First(query, "requestFrom") ?? string.Empty;
            bool release = flag == "RL" || flag == "BR" || flag == "CR" || flag == "AdhocRelease";
            string reference = DateTime.Now.ToString("HHmmssfff");
            if (First(query, "transactionType") == "1")
            {
                string security = First(query, "symbol");
                double quantity = double.Parse(First(query, "securityQty"), CultureInfo.InvariantCulture);
                Dictionary<string, string> holding = Holdings(client).FirstOrDefault(h => h["SecurityId"] == security || h["ISIN"] == First(query, "ISIN"));
                if (holding == null || quantity <= 0 || quantity > Number(holding, release ? "Held" : "Free"))
                {
                    return reference + "|F|" + (holding == null ? "No holding of " + security + " for client " + client : "The quantity exceeds the " + (release ? "held" : "free") + " quantity");
                }
                DpHold(client, holding["SecurityId"], release ? -quantity : quantity);
                return reference + "|S|" + (release ? "Released " : "Held ") + quantity + " " + holding["SecurityId"];
            }
            string bank = First(query, "bankId") ?? First(query, "bankCode"), account = First(query, "accountNo") ?? First(query, "bankAccNo");
            double amount = double.Parse(First(query, "amount"), CultureInfo.InvariantCulture);
            Dictionary<string, string> record = Records("BANK", client).FirstOrDefault(b => b["BankCode"] == bank && b["AccountNo"] == account);
            double held;
            lock (mobjBankHolds)
            {
                mobjBankHolds.TryGetValue(client + "|" + bank + "|" + account, out held);
            }
            if (record == null || amount <= 0 || amount > (release ? held : Number(record, "Balance") - held))
            {
                return reference + "|F|" + (record == null ? "No bank account " + account + " for client " + client : "The amount exceeds the " + (release ? "held amount" : "available balance"));
            }
            BankHold(client, bank, account, release ? -amount : amount);
            return reference + "|S|" + (release ? "Released " : "Held ") + amount;
        }

        /// <summary>An order's details (the pending and GTD books' View Details: transactionType GTDOrderDetail, ordrefid its
        /// number) as the details window reads them: "S|row", the row's comma-separated fields at the window's places (order
        /// time, company, exchange, symbol, book, side, quantity, price, currency, traded quantity and price, remaining,
        /// disclosed and its rest, minimum fill, trigger, exchange order number and time, validity, good-till date,
        /// commission, status, order number, channel, settlement type, reason, serial number, two unread, instrument, series,
        /// symbol); an unknown order: "F|...".</summary>
        string OrderDetail(string number)
        {
            Order order;
            lock (Orders)
            {
                order = Orders.FirstOrDefault(o => o.OrderNo.ToString() == number);
            }
            if (order == null)
            {
                return "F|No order " + number;
            }
            double price;
            lock (Trades)
            {
                price = Trades.Where(t => t.OrderNo == order.OrderNo).Select(t => t.Price).LastOrDefault();
            }
            Dictionary<string, string> r = OrderRecord(order);
            OE_REQUEST terms = order.Request as OE_REQUEST? ?? default(OE_REQUEST);
            string till = Field(order, "GoodTillDate");
            return "S|" + string.Join(",", r["OrdTrdDateTime"], "", r["ExcgId"], r["Symbol"], r["BookType"], r["BuySellInd"], r["Qty"], r["Price"], "INR", r["QtyFilledToday"],
                price.ToString(CultureInfo.InvariantCulture), r["QtyRemaining"], r["DiscQty"], r["QtyDiscRem"], "0", r["TriggerPrice"], r["ExchOrdTrdNo"],
                order.Confirmed.ToString("dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture), Field(order, "IOCFlag") == "1" ? "IOC" : till.Length == 0 ? "DAY" : "GTD", till,
                "0", r["status"], r["IntOrderNo"], "TWS", terms.ClientSettlemenType.ToString(), "", r["SerialNo"], "", "", r["Instrument"], "", r["Symbol"]);
        }

        /// <summary>The demat balance of a client's DP account: "sequence|S|" and a bracketed row per security
        /// (security, name, ISIN, quantity free, held, pledged, valuation, E: the places the window reads).</summary>
        string DematBalance(string client, string dp, string account)
        {
            List<Dictionary<string, string>> holdings = Holdings(client).Where(h => (string.IsNullOrEmpty(dp) || h["DPCode"] == dp) && (string.IsNullOrEmpty(account) || h["DpAccNo"] == account)).ToList();
            if (holdings.Count == 0)
            {
                return "0|F|No demat balance for client " + client;
            }
            return "0|S|" + string.Join(",", holdings.Select(h => "[" + string.Join(",", h["SecurityId"], h["SecurityId"], h["ISIN"], h["Free"], h["Held"], "0", (Number(h, "Qty") * Number(h, "Price")).ToString("0.00"), "E") + "]"));
        }

        /// <summary>A SIP/SWP registration's previous trail: each version of the MF order, "record]|record]|..." with a record's
        /// fields as the trail window reads them: date, order number, SIP/SWP indicator, frequency, period, start date, status
        /// (C ordered, D cancelled), amount, mode (the order's source), units; none: an empty answer.</summary>
        string PreviousTrail(string order)
        {
            lock (mobjMfOrders)
            {
                return string.Join("|", mobjMfOrders.Where(o => o["OrderNum"] == order && o["SIPSWPInd"].Trim('\0', ' ').Length > 0)
                    .Select(o => string.Join(",", o["OrderDateTime"], o["OrderNum"], o["SIPSWPInd"], o["FreqType"], o["Validperiod"], o["StartDate"], o["status"],
                        o["Amount"], o["Source"], o["Qty"]) + "]"));
            }
        }

        /// <summary>The e-mandates registered through the mandate servlet, listed by the mandate query with the clients
        /// file's MANDATE records.</summary>
        public readonly List<Dictionary<string, string>> RegisteredMandates = new List<Dictionary<string, string>>();

        /// <summary>An e-mandate of a client's bank account (its account number, as the bank records hold it) for an
        /// amount between two dates: "Success|mandate id", or "Failure|why not".</summary>
        string RegisterMandate(string client, string account, string bank, string amount, string start, string end)
        {
            if (!Known(client))
            {
                return "Failure|Invalid client id " + client;
            }
            if (!Records("BANK", client).Any(b => b["AccountNo"] == account))
            {
                return "Failure|Account " + account + " is not a bank account of client " + client;
            }
            double value;
            if (!double.TryParse(amount, NumberStyles.Float, CultureInfo.InvariantCulture, out value) || value <= 0)
            {
                return "Failure|Invalid amount " + amount;
            }
            Func<string, string> day = d => { DateTime date; return DateTime.TryParse(d, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ? date.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture) : d; };
            lock (RegisteredMandates)
            {
                string id = "MND" + (Records("MANDATE").Count + RegisteredMandates.Count + 1).ToString("0000");
                RegisteredMandates.Add(new Dictionary<string, string> { { "Key", client }, { "SipMandateID", id }, { "BankName", bank ?? string.Empty }, { "BankAccountNo", account },
                    { "MandateType", "A" }, { "Amount", value.ToString(CultureInfo.InvariantCulture) }, { "StartDate", day(start) }, { "EndDate", day(end) },
                    { "RegDate", DateTime.Today.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture) }, { "status", "2" } });
                return "Success|" + id;
            }
        }

        /// <summary>The dividends (DIVIDEND records: a scheme's date and dividend a unit) paid between two dates (MM/dd/yyyy) on
        /// the schemes a client holds (MFHOLDING), "S|count|[[count],[row],...]]]" with a row's fields as the dividend book
        /// reads them: scheme, date, AMC, scheme name, units, amount invested (units at the NAV), NAV, gross dividend (units
        /// at the dividend), folio, dividend a unit, fund category and sub category (none held here); none: "S|0|[[]]".</summary>
        string DividendBook(string client, string from, string to)
        {
            Func<string, DateTime> date = d => DateTime.ParseExact(d, "MM/dd/yyyy", CultureInfo.InvariantCulture);
            List<string> rows = Records("MFHOLDING", client).SelectMany(h => Records("DIVIDEND", h["SchemeId"]).Select(d => new { h, d, scheme = Records("MFSCHEME", h["SchemeId"]).FirstOrDefault() }))
                .Where(x => x.scheme != null && DateTime.ParseExact(x.d["Date"], "dd-MMM-yyyy", CultureInfo.InvariantCulture) >= date(from) && DateTime.ParseExact(x.d["Date"], "dd-MMM-yyyy", CultureInfo.InvariantCulture) <= date(to))
                .Select(x => "[" + string.Join(",", x.h["SchemeId"], x.d["Date"], x.scheme["AmcId"], x.scheme["SchemeName"], x.h["Units"],
                    (Number(x.h, "Units") * Number(x.scheme, "NAV")).ToString("0.00", CultureInfo.InvariantCulture), x.scheme["NAV"],
                    (Number(x.h, "Units") * Number(x.d, "PerUnit")).ToString("0.00", CultureInfo.InvariantCulture), x.h["FolioId"], x.d["PerUnit"], "", "") + "]").ToList();
            return rows.Count == 0 ? "S|0|[[]]" : "S|" + rows.Count + "|[[" + rows.Count + "]," + string.Join(",", rows) + "]]]";
        }

        /// <summary>A SIP/SWP or STP order's trail (the SIP/SWP and STP books' View Details): each version of the MF order, or
        /// of the switch/STP order, "S|[[record],[record],...,[EOF]]" with a record's fields as the books' parsers read them:
        /// date, start date, order number, SIP/SWP indicator or transaction type, amount, units, the entering user's type,
        /// status (C ordered, D cancelled), remarks, frequency; none: an empty answer.</summary>
        string SipDetails(string order)
        {
            List<Dictionary<string, string>> versions;
            lock (mobjMfOrders)
            {
                versions = mobjMfOrders.Where(o => o["OrderNum"] == order && o["SIPSWPInd"].Trim('\0', ' ').Length > 0).ToList();
            }
            lock (mobjSwitchOrders)
            {
                versions.AddRange(mobjSwitchOrders.Where(o => o["OrderNum"] == order && o["TransType"] == "STP"));
            }
            Func<Dictionary<string, string>, string, string> field = (o, name) => o.ContainsKey(name) ? o[name] : string.Empty;
            return versions.Count == 0 ? string.Empty : "S|[[" + string.Join("],[", versions.Select(o => string.Join(",", o["OrderDateTime"], field(o, "StartDate"), o["OrderNum"],
                o.ContainsKey("SIPSWPInd") ? o["SIPSWPInd"] : o["TransType"], o["Amount"], o["Qty"], field(o, "UserType"), o["status"], o["Remarks"], field(o, "FreqType")))) + "],[EOF]]";
        }
    }
}
