// The stand-in's order and trade updates (a part of the partial class Server): "Update Orders & Trades" (the main
// window's UPD_EQ/UPD_FO after a reconnect, the update request's INT_UREQ_ORDERS_TRADES_*, a download list's
// TC_INT_*_UPDATE_ORDERS_REQ) is answered per exchange with the number of the user's rows of the segment's book, which
// it writes into the FTP folder the logon reply names (OrderEqu<exchange><user>.gz, OrderDrv<exchange><user>.gz,
// CdxOrders<user>.gz): one row a line, '|' fields in the order the workstation loads them into ORDERS (DRV_ORDERS,
// CDX_ORDERS): each order as it stands (its latest confirmation) and each of its trades. An empty book gives 0 and no
// file is fetched.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;
using EnumInternalTranscode = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;

namespace OrderServer
{
    public partial class Server
    {
        static readonly Row[] UpdateRows = new[]
        {
            Updates(TC_INT_EQU_UPDATE_ORDERS_RESP, 'E', UPD_EQ, UPD_EQ_OR_MSG, INT_UREQ_ORDERS_TRADES_E, INT_UREQ_ORDERS_TRADES_ALL_EQ, TC_INT_EQU_UPDATE_ORDERS_REQ),
            Updates(TC_INT_DRV_UPDATE_ORDERS_RESP, 'D', UPD_FO, UPD_FO_OR_MSG, INT_UREQ_ORDERS_TRADES_D, INT_UREQ_ORDERS_TRADES_ALL_D, TC_INT_DRV_UPDATE_ORDERS_REQ),
            Updates(TC_INT_CURR_ORDERS_UPD_RESP_HDR, 'F', INT_UREQ_ORDERS_TRADES_CDX, TC_INT_CURR_ORDERS_UPD_REQ),
        }.SelectMany(r => r).ToArray();

        // The fields of an equity line (ORDERS' columns up to ORD_CLIENT_SETTLEMENT_TYPE, then the trailing order's) and
        // of a derivative or currency line (the contract's symbol, instrument, expiry, strike and option type and
        // LAST_UPDT_TIME are the workstation's own); a field not named here is 0.
        static readonly string[] EquityFields = ("ORDER_NO SERIAL_NO SECURITY_ID MKT_TYPE BOOK_TYPE EXCH_ID ENTITY_ID EXCH_ORDER_NO CLIENT_ID BUY_SELL "
            + "TRANS_CODE STATUS ENTRY_DATE ORDER_TIME QTY_ORIGINAL QTY_REMAINING QTY_DISC QTY_DISC_REMAINING QTY_FILLED_TODAY ORDER_PRICE TRIGGER_PRICE "
            + "DISC_QTY_FLG GTC_FLG DAY_FLG IOC_FLG MIN_FILL_FLG MKT_FLG STOP_LOSS_FLG AON_FLG GOOD_TILL_DAYS GOOD_TILL_DATE AUCTION_NO ACC_CODE UM_USER_ID "
            + "MIN_FILL_QTY SETTLEMENT_DAYS COMPETITOR_PERIOD SOLICITOR_PERIOD PRO_CLIENT PARTICIPANT_TYPE PARTICIPANT_CODE COUNTER_BROKER_CODE CUSTODIAN_CODE "
            + "SETTLER REMARKS BSE_DELV_FLAG BSE_NOTICE_NUM EXT_CLIENT_ID SOURCE_FLG BUY_BACK_FLG CARRY_FORWARD_FLAG D2C1FLAG RETAILFIFLAG INTERNALREFID "
            + "BOB_BASKET_ORD_NO PRODUCTID ORIGIN SERIES TRADE_NO TRADE_QTY TRADE_PRICE TRADE_TIME MODIFYING_CLIENT_ID TRADE_TRANSCODE TRADE_STATUS TRD_SEQ_NO "
            + "TRD_SERIAL_NO LAST_MODIFYING_TIME BOB_BASKET_TYPE MKT_PROTECT_PER CA_CLIENT_TYPE CLIENT_SETTLEMENT_TYPE LEG2_PRICE TRAIL_PRICE TRAIL_AMOUNT "
            + "BOOK_PROFIT AT_ORDER_TYPE TRL_ORD_REFID TRL_AT_MKT_FLAG").Split(' ');
        static readonly string[] DerivativeFields = ("ORDER_NO SERIAL_NO ORDER_TYPE OPEN_CLOSE COVER_UNCOVER LEG_NO SECURITY_ID MKT_TYPE BOOK_TYPE EXCH_ID "
            + "ENTITY_ID EXCH_ORDER_NO CLIENT_ID BUY_SELL TRANS_CODE STATUS ENTRY_DATE ORDER_TIME QTY_ORIGINAL QTY_REMAINING QTY_DISC QTY_DISC_REMAINING "
            + "QTY_FILLED_TODAY ORDER_PRICE TRIGGER_PRICE SPREAD_PRICE_DIFF DISC_QTY_FLG GTC_FLG DAY_FLG IOC_FLG MIN_FILL_FLG MKT_FLG STOP_LOSS_FLG MIT_FLG "
            + "AON_FLG GOOD_TILL_DAYS GOOD_TILL_DATE ACC_CODE UM_USER_ID MIN_FILL_QTY SETTLEMENT_DAYS COMPETITOR_PERIOD SOLICITOR_PERIOD PRO_CLIENT "
            + "PARTICIPANT_TYPE PARTICIPANT_CODE COUNTER_BROKER_CODE CUSTODIAN_CODE SETTLER REMARKS ERROR_CODE SOURCE_FLG GIVE_UP_FLG D2C1FLAG RETAILFIFLAG "
            + "INTERNALREFID PRODUCTID ORIGIN TRADE_NO TRD_SERIAL_NO TRADE_TRANSCODE TRADE_STATUS TRADE_QTY TRADE_PRICE TRADE_TIME LAST_MODIFYING_TIME "
            + "MODIFYING_CLIENT_ID TRD_SEQ_NO BOB_BASKET_ORD_NO BOB_BASKET_TYPE CLIENT_SETTLEMENT_TYPE LEG2_PRICE TRAIL_PRICE TRAIL_AMOUNT BOOK_PROFIT "
            + "AT_ORDER_TYPE TRL_ORD_REFID TRL_AT_MKT_FLAG").Split(' ');

        static Row[] Updates(EnumInternalTranscode reply, char segment, params EnumInternalTranscode[] requests)
        {
            return requests.Select(r => Row.Of<INT_UPDATE_COMMON_REQ, INT_UPDATE_COMMON_RESP>(r, reply, (c, q, a) => Update(c, q, a, segment))).ToArray();
        }

        /// <summary>The asked exchange's file (NSE and BSE each for another) and its number of rows, one reply each.</summary>
        static object Update(Connection c, INT_UPDATE_COMMON_REQ request, INT_UPDATE_COMMON_RESP reply, char segment)
        {
            Server s = c.Server;
            string asked = Text(request.IntReqHeader.ExcgId);
            foreach (string exchange in asked == "NSE" || asked == "BSE" ? new[] { asked } : new[] { "NSE", "BSE" })
            {
                List<string> lines = s.BookLines(c.User, exchange, segment);
                string folder = Path.Combine(s.DataFile(s.Setting("FtpRoot")), s.Setting("FtpDirectory").TrimStart('/'));
                string name = segment == 'E' ? "OrderEqu" + exchange : segment == 'D' ? "OrderDrv" + exchange : "CdxOrders";
                Directory.CreateDirectory(folder);
                using (GZipStream zip = new GZipStream(File.Create(Path.Combine(folder, name + c.User + ".gz")), CompressionMode.Compress))
                {
                    byte[] text = Encoding.UTF8.GetBytes(string.Concat(lines.Select(l => l + Environment.NewLine)));
                    zip.Write(text, 0, text.Length);
                }
                reply.IntRespHdr.ExcgId = Text(exchange, reply.IntRespHdr.ExcgId.Length);
                reply.HostTime = Stamp(DateTime.Now);
                reply.TotalNumOfRec = lines.Count;
                c.Send(reply);
            }
            return null;
        }

        /// <summary>The user's orders of the exchange and segment as the book's rows: each order as its latest confirmation
        /// left it, then its trades.</summary>
        List<string> BookLines(int user, string exchange, char segment)
        {
            List<Order> orders;
            List<Trade> trades;
            lock (Orders)
            {
                orders = Orders.Where(o => o.User == user && o.Exchange == exchange && o.Segment == segment && o.Request is OE_REQUEST).ToList();
            }
            lock (Trades)
            {
                trades = Trades.Where(t => t.User == user && t.Exchange == exchange && t.Segment == segment).ToList();
            }
            string[] fields = segment == 'E' ? EquityFields : DerivativeFields;
            List<string> lines = new List<string>();
            foreach (Order order in orders)
            {
                Dictionary<string, string> row = BookRow(order);
                List<Trade> traded = trades.Where(t => t.OrderNo == order.OrderNo).ToList();
                // The confirmation's quantities are those before the trades that followed it.
                int remaining = order.Status == 'C' ? 0 : order.Remaining + traded.Sum(t => t.Quantity), filled = order.Traded - traded.Sum(t => t.Quantity), serial = order.Serial;
                row["QTY_REMAINING"] = remaining.ToString();
                row["QTY_FILLED_TODAY"] = filled.ToString();
                lines.Add(string.Join("|", fields.Select(f => row.TryGetValue(f, out string v) ? v : "0")));
                for (int n = 0; n < traded.Count; n++)
                {
                    Trade trade = traded[n];
                    row["SERIAL_NO"] = (++serial).ToString();
                    row["STATUS"] = "T";
                    row["TRANS_CODE"] = row["TRADE_TRANSCODE"] = "2222";
                    row["QTY_REMAINING"] = (remaining -= trade.Quantity).ToString();
                    row["QTY_FILLED_TODAY"] = (filled += trade.Quantity).ToString();
                    row["TRADE_NO"] = trade.TradeNo.ToString();
                    row["TRD_SERIAL_NO"] = (n + 1).ToString();
                    row["TRADE_QTY"] = trade.Quantity.ToString();
                    row["TRADE_PRICE"] = trade.Price.ToString(CultureInfo.InvariantCulture);
                    row["TRADE_TIME"] = row["LAST_MODIFYING_TIME"] = trade.Time.ToString("dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                    row["TRADE_STATUS"] = "C";
                    row["MODIFYING_CLIENT_ID"] = order.Client;
                    lines.Add(string.Join("|", fields.Select(f => row.TryGetValue(f, out string v) ? v : "0")));
                }
            }
            return lines;
        }

        /// <summary>An order's row as its latest confirmation leaves it in the book: open or modified (C, 2073/2074),
        /// cancelled (C, 2075), traded in full (its trades follow).</summary>
        static Dictionary<string, string> BookRow(Order order)
        {
            OE_REQUEST request = (OE_REQUEST)order.Request;
            string time = order.Time.ToString("dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            string changed = (order.Confirmed > order.Time ? order.Confirmed : order.Time).ToString("dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            return new Dictionary<string, string>
            {
                { "ORDER_NO", order.OrderNo.ToString() }, { "SERIAL_NO", order.Serial.ToString() }, { "SECURITY_ID", order.Security },
                { "MKT_TYPE", Text(request.MarketType) }, { "BOOK_TYPE", Text(request.BookType) }, { "EXCH_ID", order.Exchange },
                { "ENTITY_ID", order.User.ToString() }, { "EXCH_ORDER_NO", order.OrderNo.ToString() }, { "CLIENT_ID", order.Client },
                { "BUY_SELL", order.Side.ToString() }, { "TRANS_CODE", order.Status == 'C' ? "2075" : order.Serial > 1 ? "2074" : "2073" }, { "STATUS", "C" },
                { "ENTRY_DATE", time }, { "ORDER_TIME", time }, { "QTY_ORIGINAL", order.Quantity.ToString() },
                { "QTY_REMAINING", (order.Status == 'C' ? 0 : order.Remaining).ToString() }, { "QTY_DISC", order.DisclosedQuantity.ToString() },
                { "QTY_DISC_REMAINING", order.DisclosedQuantity.ToString() }, { "QTY_FILLED_TODAY", order.Traded.ToString() },
                { "ORDER_PRICE", order.Price.ToString(CultureInfo.InvariantCulture) }, { "TRIGGER_PRICE", order.TriggerPrice.ToString(CultureInfo.InvariantCulture) },
                { "MKT_FLG", order.Market ? "1" : "0" }, { "GOOD_TILL_DATE", Text(request.GoodTillDate) }, { "UM_USER_ID", order.User.ToString() },
                { "PRO_CLIENT", Text(request.ProCLi) }, { "REMARKS", Text(request.Remarks) }, { "PRODUCTID", Text(request.ProductID) },
                { "ORDER_TYPE", "1L" }, { "OPEN_CLOSE", "O" }, { "COVER_UNCOVER", "U" }, { "LEG_NO", "1" },
                { "TRADE_TIME", time }, { "LAST_MODIFYING_TIME", changed }, { "TRADE_STATUS", "" }, { "TRL_AT_MKT_FLAG", "N" },
                { "ACC_CODE", Text(request.Acccode) }, { "EXT_CLIENT_ID", order.Client }, { "PARTICIPANT_CODE", Text(request.ParticipantCode) },
                { "PARTICIPANT_TYPE", Text(request.ParticipantType) }, { "SETTLER", Text(request.Settlor) }, { "SOURCE_FLG", Text(request.SourceFlag) },
                { "BUY_BACK_FLG", Text(request.BuyBackFlag) }, { "D2C1FLAG", Text(request.D2C1Flag) }, { "RETAILFIFLAG", Text(request.RetailFIFlag) },
                { "SERIES", Text(request.SecSeriesInd) },
            };
        }
        /// <summary>The Update Request window's file-wise update of the equity or derivative book (-8965/-8967): the
        /// user's rows of both exchanges go down first (TC_INT_EQU_ORDERS_UPD_RESP / TC_INT_DRV_ORDERS_UPD_RESP, MsgType
        /// 'D', the rows of BookLines), then the reply names their number with Operation 'L', on which the workstation
        /// saves the rows it was sent into its book; a last reply of 0 records then ends the download (the logon waits for
        /// it). An empty book leaves the reply at 0. Only the rows changed after the request's time go (the logon asks from
        /// the last order or trade its book has seen, the Update Request window from 1980).</summary>
        partial void OrderFile(Connection c, INT_UPDATE_FILE_WISE_REQ request, ref INT_FILE_WISE_ORDERS_UPD_RESP reply)
        {
            EnumInternalTranscode code = (EnumInternalTranscode)reply.IntRespHeader.MsgCode;
            if (code != TC_INT_EQU_FILE_WISE_ORDERS_UPD_RESP && code != TC_INT_DRV_FILE_WISE_ORDERS_UPD_RESP) return;
            char segment = code == TC_INT_EQU_FILE_WISE_ORDERS_UPD_RESP ? 'E' : 'D';
            Type type = segment == 'E' ? typeof(INT_EQU_ORDERS_UPD_RESP) : typeof(INT_ORDERS_UPD_RESP);
            string[] fields = segment == 'E' ? EquityFields : DerivativeFields;
            DateTime since = When(request.LastUpdTime);
            int changed = Array.IndexOf(fields, "LAST_MODIFYING_TIME");
            foreach (string exchange in new[] { "NSE", "BSE" })
            {
                foreach (string line in BookLines(c.User, exchange, segment)
                    .Where(l => DateTime.ParseExact(l.Split('|')[changed], "dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture) > since))
                {
                    object row = Fill(request, type, (short)(segment == 'E' ? TC_INT_EQU_ORDERS_UPD_RESP : TC_INT_DRV_ORDERS_UPD_RESP));
                    FieldInfo recordField = type.GetField("SubOrder");
                    object record = recordField.GetValue(row);
                    FieldInfo detailField = record.GetType().GetField("SubOrdersDetail");
                    object detail = detailField.GetValue(record);
                    string[] values = line.Split('|');
                    for (int i = 0; i < fields.Length; i++)
                    {
                        PutBookField(record, fields[i], values[i]);
                        PutBookField(detail, fields[i], values[i]);
                    }
                    detailField.SetValue(record, detail);
                    recordField.SetValue(row, record);
                    type.GetField("MsgType").SetValue(row, 'D');
                    c.Send(row);
                    reply.TotalNumOfRec++;
                }
            }
            reply.Operation = 'L';
            if (reply.TotalNumOfRec == 0) return;
            c.Send(reply);
            reply.TotalNumOfRec = 0;
        }

        // The book's field names that the order rows' structures hold under another name (the others match without '_').
        static readonly Dictionary<string, string> RowFieldNames = new Dictionary<string, string>
        {
            { "BUY_SELL", "BuySellInd" }, { "TRADE_NO", "OrdTrdExchTradeNo" }, { "TRD_SERIAL_NO", "OrdTrdSerialNo" }, { "TRADE_TRANSCODE", "OrdTrdTransCode" },
            { "TRADE_STATUS", "OrdTrdStatus" }, { "TRADE_QTY", "OrdTrdTradeQty" }, { "TRADE_PRICE", "OrdTrdTradePrice" },
            { "MODIFYING_CLIENT_ID", "OrdTrdModifyingClientId" }, { "TRD_SEQ_NO", "OrdTrdSeqNo" }, { "LAST_MODIFYING_TIME", "TrdLastModifyTime" },
            { "SERIES", "SecSeriesInd" },
        };

        /// <summary>A book field's text into the (boxed) structure's field of that name, in the field's type.</summary>
        static void PutBookField(object target, string name, string value)
        {
            string wanted = RowFieldNames.TryGetValue(name, out string other) ? other : name.Replace("_", "");
            FieldInfo field = target.GetType().GetFields().FirstOrDefault(f => string.Equals(f.Name, wanted, StringComparison.OrdinalIgnoreCase));
            if (field == null) return;
            if (field.FieldType == typeof(char[]))
                field.SetValue(target, Text(value, ((char[])field.GetValue(target)).Length));
            else if (field.FieldType == typeof(INT_TIMESTAMP) && DateTime.TryParseExact(value, "dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime time))
                field.SetValue(target, Stamp(time));
            else if (field.FieldType == typeof(char))
                field.SetValue(target, value.FirstOrDefault());
            else if (field.FieldType.IsPrimitive && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double number))
                field.SetValue(target, Convert.ChangeType(number, field.FieldType, CultureInfo.InvariantCulture));
        }
    }
}
