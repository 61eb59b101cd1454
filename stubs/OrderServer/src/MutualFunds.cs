// The stand-in's mutual funds group (a part of the partial class Server): MF purchase and redemption orders (online and
// offline) taken, modified and cancelled, and the MF queries (order query and activity, folios, holder details, the
// SIP/SWP registrations, SIP start dates, mandates), answered with header segment 'M' (the request's) under the codes
// the MF screens check. The schemes, folios, units and mandates are the clients file's MFSCHEME (key: the scheme),
// MFHOLDING and MANDATE records. The offer-to-buy application book and trail answer from the orders group's applications.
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
        static readonly Row[] MutualFundRows =
        {
            MfOrder(EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY, EnumInternalTranscode.TC_INT_EQU_ORDER_ENTRY_RSP, Entry),
            MfOrder(EnumInternalTranscode.TC_INT_EQU_OFFLINE_ORDER_ENTRY, EnumInternalTranscode.TC_INT_EQU_OFFLINE_ORDER_ENTRY_RSP, Entry),
            MfOrder(EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY, EnumInternalTranscode.TC_INT_EQU_ORDER_MODIFY_RSP, Modification),
            MfOrder(EnumInternalTranscode.TC_INT_EQU_ORDER_OFFLINE_MODIFY, EnumInternalTranscode.TC_INT_EQU_OFFLINE_ORDER_MODIFY_RSP, Modification),
            MfOrder(EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL, EnumInternalTranscode.TC_INT_EQU_ORDER_CANCEL_RSP, Cancellation),
            MfOrder(EnumInternalTranscode.TC_INT_EQU_ORDER_OFFLINE_CANCEL, EnumInternalTranscode.TC_INT_EQU_OFFLINE_ORDER_CANCEL_RSP, Cancellation),
            Row.Of<INT_MFD_QRY_REQ, INT_MFD_ORDER_QRY_RESP>(EnumInternalTranscode.TC_INT_MFD_ORDER_QRY_REQ, EnumInternalTranscode.TC_INT_MFD_ORDER_QRY_RESP, MfOrderQuery),
            Row.Of<INT_MFD_ACTIVITY_QRY_REQ, INT_MFD_ORDER_QRY_RESP>(EnumInternalTranscode.TC_INT_MFD_ACTIVITY_BOOK_REQ, EnumInternalTranscode.TC_INT_MFD_ACTIVITY_BOOK_RESP, MfActivity),
            Row.Of<MF_PENDING_ORDERS_RESEND_REQUEST, MF_PENDING_ORDERS_RESEND_RESP>(EnumInternalTranscode.TC_INT_MF_ORDER_RESEND_REQ, EnumInternalTranscode.TC_INT_MF_PENDING_ORDERS_RESEND_RESP, MfResend),
            Row.Of<MFD_FOLIO_QUERY_REQ, MFD_FOLIO_QUERY_RESP>(EnumInternalTranscode.TC_INT_MFD_FOLIO_QUERY_REQ, EnumInternalTranscode.TC_INT_MFD_FOLIO_QUERY_RESP, Folios),
            Row.Of<MF_UCC_DETAILS_REQ, MF_UCC_DETAILS_RESP>(EnumInternalTranscode.TC_INT_MFD_HOLDER_DETAILS_REQ, EnumInternalTranscode.TC_INT_MFD_HOLDER_DETAILS_RESP, Holder),
            Row.Of<SIP_MFD_REQUEST_BOOK_REQ, SIP_MFD_REQUEST_BOOK_RESP>(EnumInternalTranscode.TC_INT_MFD_SIP_REQUEST_BOOK_REQ, EnumInternalTranscode.TC_INT_MFD_SIP_REQUEST_BOOK_RESP, MfSipBook),
            Row.Of<SIP_MFD_REQUEST_BOOK_REQ, SIP_MFD_REQUEST_BOOK_RESP>(EnumInternalTranscode.TC_INT_MF_SIP_MFD_REQUEST_BOOK_REQ, EnumInternalTranscode.TC_INT_MF_SIP_MFD_REQUEST_BOOK_RESP, MfSipBook),
            Row.Of<INT_GET_SIP_START_DATE_REQ, INT_GET_SIP_START_DATE_RESP>(EnumInternalTranscode.TC_INT_MF_SIP_START_DATE_REQ, EnumInternalTranscode.TC_INT_MF_SIP_START_DATE, SipStartDates),
            Row.Of<MANDATE_QRY_REQ, MANDATE_QRY_RESP>(EnumInternalTranscode.TC_INT_OFF_MF_XSIP_OE_REJ, EnumInternalTranscode.TC_INT_MANDATE_QRY_RESP, Mandates),
            Row.Of<MANDATE_QRY_REQ, MANDATE_QRY_RESP>((EnumInternalTranscode)(-20700), EnumInternalTranscode.TC_INT_MANDATE_QRY_RESP, Mandates),
            Row.Of<UTIL_AMT_MANDATE_QRY_REQ, UTIL_AMT_MANDATE_QRY_RESP>((EnumInternalTranscode)(-20701), EnumInternalTranscode.TC_INT_UTIL_AMT_MANDATE_RESP, MandateUsed),
            Row.Of<BUYBACK_REQ_BOOK_REQ, BUYBACK_QRY_BOOK_RESP>(EnumInternalTranscode.TC_INT_BUYBACK_ORDER_REQ, EnumInternalTranscode.TC_INT_BUYBACK_ORDER_RESP, OfferBook),
            Row.Of<BUYBACK_REQ_BOOK_REQ, BUYBACK_QRY_BOOK_RESP>(EnumInternalTranscode.TC_INT_BUYBACK_ORDER_TRAIL_REQ, EnumInternalTranscode.TC_INT_BUYBACK_ORDER_TRAIL_RESP, OfferBook),
            Row.Of<OE_SWITCH_REQUEST, OE_SWITCH_RESP>(EnumInternalTranscode.TC_INT_MF_SWITCH_OE_REQ, EnumInternalTranscode.TC_INT_MF_SWITCH_OE_RESP, SwitchOrder),
            Row.Of<OE_SWITCH_REQUEST, OE_SWITCH_RESP>(EnumInternalTranscode.TC_INT_OFF_MF_SWITCH_OE_REQ, EnumInternalTranscode.TC_INT_OFF_MF_SWITCH_OE_RESP, SwitchOrder),
            Row.Of<INT_MFD_QRY_REQ, INT_MFE_SWITCH_ORDER_QRY_RESP>(EnumInternalTranscode.TC_INT_MF_SWITCH_EXCH_ORDER_QRY_REQ, EnumInternalTranscode.TC_INT_MF_SWITCH_EXCH_ORDER_QRY_RESP, SwitchQuery),
            Row.Of<OE_STP_REQUEST, OE_STP_RESP>(EnumInternalTranscode.TC_INT_MF_STP_OE_REQ, EnumInternalTranscode.TC_INT_MF_STP_OE_RESP, StpOrder),
            Row.Of<OE_STP_REQUEST, OE_STP_RESP>(EnumInternalTranscode.TC_INT_OFF_MF_STP_OE_REQ, EnumInternalTranscode.TC_INT_OFF_MF_STP_OE_RESP, StpOrder),
            Row.Of<MFE_FOLIO_QUERY_REQ, MFE_FOLIO_QUERY_RESP>(EnumInternalTranscode.TC_INT_MFE_FOLIO_QUERY_REQ, EnumInternalTranscode.TC_INT_MFE_FOLIO_QUERY_RESP, ExchangeFolios),
            Row.Of<OE_STP_REQUEST, OE_STP_RESP>(EnumInternalTranscode.TC_INT_MF_STP_OC_REQ, EnumInternalTranscode.TC_INT_MF_STP_OC_RESP, StpCancellation),
            Row.Of<OE_STP_REQUEST, OE_STP_RESP>(EnumInternalTranscode.TC_INT_OFF_MF_STP_OC_REQ, EnumInternalTranscode.TC_INT_OFF_MF_STP_OC_RESP, StpCancellation),
        };

        /// <summary>The MF orders of the day (the fields of SUB_MFD_ORDER_QRY_RESP), each version of an order in turn.</summary>
        readonly List<Dictionary<string, string>> mobjMfOrders = new List<Dictionary<string, string>>();
        long mlngMfOrderNo = 2600000000;
        /// <summary>The MF switch orders of the day (the fields of SUB_MFE_SWITCH_ORDER_QRY_RESP), each version of an order in turn.</summary>
        readonly List<Dictionary<string, string>> mobjSwitchOrders = new List<Dictionary<string, string>>();

        static Row MfOrder(EnumInternalTranscode request, EnumInternalTranscode reply, int kind)
        {
            return Row.Of<OE_MF_REQUEST, OE_MF_REPLY>(request, reply, (c, q, r) => MfOrder(c, q, r, kind));
        }

        /// <summary>An MF order (purchase or SIP by amount, redemption by units) of a known client and scheme: a new
        /// order number, or the order modified or cancelled; a redemption no bigger than the units held. A refusal is
        /// -20461 with its text (segment M).</summary>
        static object MfOrder(Connection c, OE_MF_REQUEST request, OE_MF_REPLY reply, int kind)
        {
            if (request.IntReqHeader.Segment[0] == 'I')
            {
                return c.Server.Buyback(c, request, kind);
            }
            Server s = c.Server;
            string client = Text(request.ClientId), scheme = Text(request.SecurityId);
            Dictionary<string, string> record = s.Records("MFSCHEME", scheme).FirstOrDefault();
            bool redeem = request.PurchRedeem == 'R';
            double units = s.Records("MFHOLDING", client).Where(h => h["SchemeId"] == scheme).Sum(h => Number(h, "Units"));
            Dictionary<string, string> order;
            lock (s.mobjMfOrders)
            {
                order = kind == Entry ? null : s.mobjMfOrders.LastOrDefault(o => Number(o, "OrderNum") == request.OrderNum);
                string refusal = !s.Known(client) ? "Invalid client id " + client : record == null ? "Invalid scheme " + scheme
                    : kind != Entry && (order == null || order["status"] != "C") ? "Order " + request.OrderNum + " is not pending"
                    : kind != Cancellation && (redeem ? request.Qty <= 0 || request.Qty > units : request.Amount <= 0) ? (redeem ? "Units to redeem exceed the units held " + units : "The amount must be positive")
                    : null;
                if (refusal != null)
                {
                    INT_ERRORRESPONCESEND error = (INT_ERRORRESPONCESEND)s.Refuse(request, refusal);
                    error.IntRespHeader.Segment = 'M';
                    return error;
                }
                order = order == null ? new Dictionary<string, string>() : new Dictionary<string, string>(order);
                if (kind == Entry)
                {
                    order["OrderNum"] = (++s.mlngMfOrderNo).ToString();
                    order["ExchOrderNum"] = order["OrderNum"];
                }
                order["SerialNum"] = (kind == Entry ? 1 : (int)Number(order, "SerialNum") + 1).ToString();
                order["status"] = kind == Cancellation ? "D" : "C";
                if (kind != Cancellation)
                {
                    foreach (KeyValuePair<string, object> field in new Dictionary<string, object>
                    {
                        { "ClientId", client }, { "EntityId", Text(request.EntityId) }, { "Acccode", Text(request.Acccode) }, { "SchemeId", scheme }, { "Folio", Text(request.Folio) },
                        { "PurchRedeem", request.PurchRedeem }, { "PurchaseType", request.PurchaseType }, { "Amount", request.Amount }, { "Qty", request.Qty },
                        { "SessionType", request.SessionType }, { "Remarks", Text(request.Remarks) }, { "Settlementtype", request.Settlementtype }, { "DpTxnMode", request.DpTxnMode },
                        { "DPId", Text(request.DPCode) }, { "DPAccCode", Text(request.DPAccNo) }, { "TxnType", request.TxnType }, { "UCC", Text(request.UCC) },
                        { "ExcgId", Text(request.IntReqHeader.ExcgId) }, { "SIPSWPInd", request.SIPSWPInd }, { "FreqType", request.FreqType }, { "StartDate", Text(request.StartDate) },
                        { "Validperiod", request.Validperiod }, { "FacilitatorCode", Text(request.FacilitatorCode) },
                    })
                    {
                        order[field.Key] = Convert.ToString(field.Value, CultureInfo.InvariantCulture);
                    }
                }
                order["OrderDateTime"] = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                order["SchemeName"] = record["SchemeName"];
                order["AmcId"] = record["AmcId"];
                order["LastNAV"] = record["NAV"];
                order["Source"] = "EXCHANGE";
                order["User"] = c.User.ToString();
                order["UserType"] = Text(request.IntReqHeader.UserTypeOrLogInfoType);
                s.mobjMfOrders.Add(order);
            }
            reply.OrderNum = Number(order, "OrderNum");
            reply.SerialNum = (short)Number(order, "SerialNum");
            reply.ExchOrderNum = Text(order["OrderNum"], 25);
            reply.EntryTime = reply.LastModifiedTime = reply.IntRespHeader.TimeStamp = Seconds(DateTime.Now); // stamped: the system messages show its time
            reply.IntRespHeader.Segment = 'M';
            return reply;
        }

        /// <summary>The latest version of each of the user's MF orders.</summary>
        List<Dictionary<string, string>> MfOrders(int user)
        {
            lock (mobjMfOrders)
            {
                return mobjMfOrders.Where(o => o["User"] == user.ToString()).GroupBy(o => o["OrderNum"]).Select(g => g.Last()).ToList();
            }
        }

        /// <summary>MF replies one record each (TotRecords their number), 'D' until the last ('T'); one empty reply
        /// when there is none.</summary>
        object MfRecords(Connection c, object request, Type type, EnumInternalTranscode code, string array, IEnumerable<Dictionary<string, string>> records)
        {
            List<object> replies = Replies(request, type, code, records.Select(r => Prefix(array, r)));
            replies.ForEach(r => { Put(r, "TotRecords", replies.Count); Put(r, "IntRespHeader.Segment", 'M'); });
            if (replies.Count == 0)
            {
                replies.Add(Put(Fill(request, type, (short)code), "IntRespHeader.Segment", 'M'));
            }
            for (int i = 0; i < replies.Count; i++)
            {
                c.Send(Put(replies[i], "MsgType", i + 1 < replies.Count ? 'D' : 'T'));
            }
            return null;
        }

        /// <summary>The user's MF orders of the asked client, scheme and status (C ordered, D cancelled; any else).</summary>
        static object MfOrderQuery(Connection c, INT_MFD_QRY_REQ request, INT_MFD_ORDER_QRY_RESP reply)
        {
            Server s = c.Server;
            string client = Text(request.ClientId).Trim('%'), scheme = Text(request.SchemeId).Trim('%');
            char status = request.ReqOrdStatus;
            return s.MfRecords(c, request, typeof(INT_MFD_ORDER_QRY_RESP), EnumInternalTranscode.TC_INT_MFD_ORDER_QRY_RESP, "SubRespRecords.0.",
                s.MfOrders(c.User).Where(o => (client.Length == 0 || o["ClientId"] == client) && (scheme.Length == 0 || o["SchemeId"] == scheme)
                    && ("CDER".IndexOf(status) < 0 || o["status"] == status.ToString())));
        }

        /// <summary>Every version of an MF order.</summary>
        static object MfActivity(Connection c, INT_MFD_ACTIVITY_QRY_REQ request, INT_MFD_ORDER_QRY_RESP reply)
        {
            Server s = c.Server;
            List<Dictionary<string, string>> versions;
            lock (s.mobjMfOrders)
            {
                versions = s.mobjMfOrders.Where(o => Number(o, "OrderNum") == request.OrderNum).ToList();
            }
            return s.MfRecords(c, request, typeof(INT_MFD_ORDER_QRY_RESP), EnumInternalTranscode.TC_INT_MFD_ACTIVITY_BOOK_RESP, "SubRespRecords.0.", versions);
        }

        /// <summary>A pending MF order sent again to the exchange.</summary>
        static object MfResend(Connection c, MF_PENDING_ORDERS_RESEND_REQUEST request, MF_PENDING_ORDERS_RESEND_RESP reply)
        {
            bool pending = c.Server.MfOrders(c.User).Any(o => Number(o, "OrderNum") == request.OrderNum && o["status"] == "C");
            reply.IntRespHeader.ErrorId = (short)(pending ? 0 : 1);
            reply.RetStr = Text(pending ? "Order " + request.OrderNum + " sent again" : "Order " + request.OrderNum + " is not pending", 100);
            reply.IntRespHeader.Segment = 'M';
            return reply;
        }

        /// <summary>The client's folios in a scheme (MFHOLDING records: SchemeId, FolioId, Units).</summary>
        static object Folios(Connection c, MFD_FOLIO_QUERY_REQ request, MFD_FOLIO_QUERY_RESP reply)
        {
            Server s = c.Server;
            string scheme = Text(request.SchemeId).Trim('%');
            return s.MfRecords(c, request, typeof(MFD_FOLIO_QUERY_RESP), EnumInternalTranscode.TC_INT_MFD_FOLIO_QUERY_RESP, "SubRespRecords.",
                s.Records("MFHOLDING", Text(request.ClientId)).Where(h => scheme.Length == 0 || h["SchemeId"] == scheme)
                    .Select(h => new Dictionary<string, string> { { "FolioId", h["FolioId"] }, { "Settlementtype", request.Settlementtype.ToString() }, { "AdditionalPurcFlag", "Y" } }));
        }

        /// <summary>The client's unique client code and holder (its CLIENT record's UCC and name).</summary>
        static object Holder(Connection c, MF_UCC_DETAILS_REQ request, MF_UCC_DETAILS_RESP reply)
        {
            Dictionary<string, string> client = c.Server.Records("CLIENT", Text(request.ClientId)).FirstOrDefault();
            reply.IntRespHeader.Segment = 'M';
            reply.MsgType = 'T';
            if (client == null)
            {
                reply.IntRespHeader.ErrorId = 5;
                return reply;
            }
            reply.NoOfRecords = 1;
            reply.UCC = Text(client.ContainsKey("UCC") ? client["UCC"] : client["Key"], 12);
            reply.Holder1 = Text(client["c_aClientName"], 60);
            return reply;
        }

        /// <summary>The SIP/SWP registrations (the user's MF orders with a SIP/SWP indicator) of the asked client and
        /// scheme family; their source is the exchange they were registered at (the book's Modify opens the SIP entry on it),
        /// which each one's reply header names too (the book's cancel sends it).</summary>
        static object MfSipBook(Connection c, SIP_MFD_REQUEST_BOOK_REQ request, SIP_MFD_REQUEST_BOOK_RESP reply)
        {
            Server s = c.Server;
            string client = Text(request.EntityId).Trim('%'), amc = Text(request.AmcId).Trim('%');
            EnumInternalTranscode code = (EnumInternalTranscode)reply.IntRespHeader.MsgCode;
            return s.MfRecords(c, request, code == EnumInternalTranscode.TC_INT_MF_SIP_MFD_REQUEST_BOOK_RESP ? typeof(SIP_MFD_REQUEST_BOOK_RESP_NEW) : typeof(SIP_MFD_REQUEST_BOOK_RESP), code, "SipResp.",
                s.MfOrders(c.User).Where(o => o["SIPSWPInd"].Trim('\0', ' ').Length > 0 && (client.Length == 0 || o["ClientId"] == client) && (amc.Length == 0 || o["AmcId"] == amc))
                    .Select(o => new Dictionary<string, string>
                    {
                        { "ClientId", o["ClientId"] }, { "EntityId", o["ClientId"] }, { "RequestDate", o["OrderDateTime"] }, { "OrdReference", o["OrderNum"] },
                        { "SchemeId", o["SchemeId"] }, { "SchemeName", o["SchemeName"] }, { "AmcId", o["AmcId"] }, { "Amount", o["Amount"] }, { "Qty", o["Qty"] },
                        { "FrequencyType", o["FreqType"] }, { "StartDate", o["StartDate"] }, { "Status", o["status"] == "D" ? "D" : "A" }, { "SipSwpInd", o["SIPSWPInd"] },
                        { "Folio", o["Folio"] }, { "ValidPeriod", o["Validperiod"] }, { "Source", o["ExcgId"] }, { "FacilitatorCode", o["FacilitatorCode"] },
                        { "TxnType", o["TxnType"] }, { "UCC", o["UCC"] }, { "IntRespHeader.ExcgId", o["ExcgId"] }, { "AccType", o["Settlementtype"] },
                    }));
        }

        /// <summary>The dates a SIP of the scheme may start on (the scheme's SipDay of the next three months).</summary>
        static object SipStartDates(Connection c, INT_GET_SIP_START_DATE_REQ request, INT_GET_SIP_START_DATE_RESP reply)
        {
            Dictionary<string, string> scheme = c.Server.Records("MFSCHEME", Text(request.SecurityId)).FirstOrDefault();
            reply.IntRespHeader.Segment = 'M';
            reply.MsgType = 'T';
            if (scheme == null)
            {
                reply.IntRespHeader.ErrorId = 5;
                return reply;
            }
            int day = (int)Number(scheme, "SipDay");
            DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1);
            for (int i = 0; i < 3; i++)
            {
                reply.SubGetSipResp[i].c_SipStartDate = Text(month.AddMonths(i).AddDays(Math.Max(day, 1) - 1).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture), 12);
            }
            reply.NoofRecs = 3;
            return reply;
        }

        /// <summary>The client's SIP mandates (MANDATE records), up to eight to a reply, the last flagged 'T'.</summary>
        static object Mandates(Connection c, MANDATE_QRY_REQ request, MANDATE_QRY_RESP reply)
        {
            Server s = c.Server;
            List<object> replies = s.Packed(request, typeof(MANDATE_QRY_RESP), EnumInternalTranscode.TC_INT_MANDATE_QRY_RESP, "SubResp", "NoOfRec", "MsgType", s.Records("MANDATE", Text(request.ClientId)).Concat(s.RegisteredMandates.Where(m => m["Key"] == Text(request.ClientId)).ToList()).ToList(), 'T');
            replies.ForEach(r => c.Send(Put(r, "IntRespHeader.Segment", 'M')));
            return replies.Count == 0 ? Put(Put(reply, "MsgType", 'T'), "IntRespHeader.Segment", 'M') : null;
        }

        /// <summary>The user's offer-to-buy applications (segment I) of the asked client, symbol and offer type ("ALL", "%" or
        /// blank: any), or the versions of the one application of the trail; one to a reply, the last flagged 'T' (none: TotRecords 0).</summary>
        static object OfferBook(Connection c, BUYBACK_REQ_BOOK_REQ request, BUYBACK_QRY_BOOK_RESP reply)
        {
            Func<string, string> any = t => t == "ALL" || t == "%" ? string.Empty : t;
            string client = any(Text(request.ClientId)), symbol = any(Text(request.Symbol)), type = any(Text(request.OfferType));
            bool trail = reply.IntRespHeader.MsgCode == (short)EnumInternalTranscode.TC_INT_BUYBACK_ORDER_TRAIL_RESP;
            List<Order> applications;
            lock (c.Server.Orders)
            {
                applications = trail ? c.Server.ApplicationVersions.Where(o => o.User == c.User && o.OrderNo == (long)request.InternalOrderNo).ToList()
                    : c.Server.Orders.Where(o => o.User == c.User && o.Segment == 'I' && (client.Length == 0 || o.Client == client) && (symbol.Length == 0 || o.Security == symbol) && (type.Length == 0 || Text(((BUYBACK_APPLICATION_REQ)o.Request).OfferType) == type)).ToList();
            }
            reply.IntRespHeader.Segment = 'I';
            reply.MsgType = 'T';
            reply.TotRecords = (short)applications.Count;
            for (int i = 0; i < applications.Count; i++)
            {
                Order order = applications[i];
                BUYBACK_APPLICATION_REQ application = (BUYBACK_APPLICATION_REQ)order.Request;
                BUYBACK_QRY_BOOK_RESP record = reply;
                record.MsgType = i == applications.Count - 1 ? 'T' : 'D';
                foreach (KeyValuePair<string, object> field in new Dictionary<string, object>
                {
                    { "OrderDateTime", order.Time.ToString("dd/MM/yyyy HH:mm:ss") }, { "ApplicationNum", order.OrderNo }, { "InternalOrderNum", order.OrderNo },
                    { "ExchOrderNum", order.OrderNo }, { "SerialNum", order.Serial }, { "EntityId", Text(application.EntityId) }, { "Client_Id", order.Client },
                    { "Acccode", Text(application.Acccode) }, { "Settlementtype", application.Settlementtype }, { "Symbol", order.Security }, { "OfferType", Text(application.OfferType) },
                    { "ExchId", order.Exchange }, { "BuyOrSell", application.BuyOrSell }, { "ProductID", application.ProductID }, { "OfferedQty", order.Quantity },
                    { "OfferedPrice", order.Price }, { "ApplnAmt", order.Quantity * order.Price }, { "DpAccNo", Text(application.DpAccNo) },
                    // the depository of the client's account, by its code (the book looks the DP up by code; the application names it)
                    { "DP_Id", c.Server.Records("DP", order.Client).Where(d => d["AccountNo"] == Text(application.DpAccNo)).Select(d => d["DPCode"]).FirstOrDefault() ?? Text(application.DP_Id) },
                    // the query's status codes (C ordered, D cancelled) and the last action (1 entry, 3 modification, 4 cancellation)
                    { "Status", order.Status == 'C' ? 'D' : 'C' }, { "Transcode", (short)(order.Status == 'C' ? 4 : order.Serial > 1 ? 3 : 1) },
                })
                {
                    record = (BUYBACK_QRY_BOOK_RESP)Put(record, "SubRespRecords." + field.Key, field.Value);
                }
                if (i == applications.Count - 1)
                {
                    return record;
                }
                c.Send(record);
            }
            return reply;
        }

        /// <summary>A switch order (units or amount of a held scheme into another scheme of the clients file): a new order
        /// number, session N online or O offline; a refusal is -20461 with its text (segment M).</summary>
        static object SwitchOrder(Connection c, OE_SWITCH_REQUEST request, OE_SWITCH_RESP reply)
        {
            Server s = c.Server;
            string client = Text(request.ClientId), from = Text(request.FromSecurityId), to = Text(request.ToSecurityId);
            Dictionary<string, string> scheme = s.Records("MFSCHEME", from).FirstOrDefault(), target = s.Records("MFSCHEME", to).FirstOrDefault();
            double units = s.Records("MFHOLDING", client).Where(h => h["SchemeId"] == from).Sum(h => Number(h, "Units"));
            string refusal = !s.Known(client) ? "Invalid client id " + client : scheme == null || target == null ? "Invalid scheme " + (scheme == null ? from : to)
                : units <= 0 ? "No units held in " + from : request.Qty > units ? "Units to switch exceed the units held " + units : request.Qty <= 0 && request.Amount <= 0 ? "The amount or units must be positive" : null;
            if (refusal != null)
            {
                INT_ERRORRESPONCESEND error = (INT_ERRORRESPONCESEND)s.Refuse(request, refusal);
                error.IntRespHeader.Segment = 'M';
                return error;
            }
            Dictionary<string, string> order;
            lock (s.mobjSwitchOrders)
            {
                order = new Dictionary<string, string>
                {
                    { "Source", "EXCHANGE" }, { "EntityId", Text(request.EntityId) }, { "ClientId", client }, { "Acccode", Text(request.Acccode) }, { "OrderNum", (++s.mlngMfOrderNo).ToString() },
                    { "SerialNum", "1" }, { "ExcgId", Text(request.IntReqHeader.ExcgId) }, { "SchemeId", from }, { "SchemeName", scheme["SchemeName"] }, { "PurchRedeem", "R" },
                    { "PurchaseType", request.PurchaseType.ToString() }, { "Amount", request.Amount.ToString(CultureInfo.InvariantCulture) }, { "Qty", request.Qty.ToString(CultureInfo.InvariantCulture) },
                    { "SessionType", request.SessionType.ToString() }, { "Remarks", Text(request.Remarks) }, { "OrderDateTime", DateTime.Now.ToString("dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture) },
                    { "TransType", "SW" }, { "status", "C" }, { "Settlementtype", request.Settlementtype.ToString() }, { "DpTxnMode", request.DpTxnMode.ToString() }, { "DPId", Text(request.DPCode) },
                    { "DPAccCode", Text(request.DPAccNo) }, { "Folio", Text(request.Folio) }, { "LastNAV", scheme["NAV"] }, { "AmcId", scheme["AmcId"] }, { "ToSchemeId", to },
                    { "ToSchemeName", target["SchemeName"] }, { "ToLastNAV", target["NAV"] }, { "ToAmcId", target["AmcId"] }, { "TxnType", request.TxnType.ToString() }, { "UCC", Text(request.UCC) },
                    { "User", c.User.ToString() }, { "UserType", Text(request.IntReqHeader.UserTypeOrLogInfoType) },
                };
                order["ExchOrderNum"] = order["OrderNum"];
                s.mobjSwitchOrders.Add(order);
            }
            reply.OrderNum = Number(order, "OrderNum");
            reply.SerialNum = 1;
            reply.PurchRedeem = 'R';
            reply.ExchOrderNum = Text(order["OrderNum"], reply.ExchOrderNum.Length);
            reply.EntryTime = reply.LastModifiedTime = reply.IntRespHeader.TimeStamp = Seconds(DateTime.Now); // stamped: the system messages show its time
            reply.IntRespHeader.Segment = 'M';
            return reply;
        }

        /// <summary>The user's switch orders of the asked exchange, client, scheme and status ("%", blank or A, all, as the
        /// switch book's refresh asks: any), one to a reply (-9215), the last flagged 'T'; none: one reply with no records. The
        /// switch screens ask with type SW (the switch orders' transaction type) and get those; the STP query leaves its type
        /// blank and gets the STP orders.</summary>
        static object SwitchQuery(Connection c, INT_MFD_QRY_REQ request, INT_MFE_SWITCH_ORDER_QRY_RESP reply)
        {
            Server s = c.Server;
            string exchange = Text(request.ExcgId).Trim('%'), client = Text(request.ClientId).Trim('%'), scheme = Text(request.SchemeId).Trim('%');
            string type = Text(request.Type);
            char status = request.ReqOrdStatus;
            List<Dictionary<string, string>> orders;
            lock (s.mobjSwitchOrders)
            {
                orders = s.mobjSwitchOrders.GroupBy(o => o["OrderNum"]).Select(g => g.Last()).Where(o => o["User"] == c.User.ToString() && (exchange.Length == 0 || o["ExcgId"] == exchange) && (client.Length == 0 || o["ClientId"] == client)
                    && (scheme.Length == 0 || o["SchemeId"] == scheme) && ("%\0A".IndexOf(status) >= 0 || o["status"] == status.ToString())
                    && o["TransType"] == (type.Length == 0 ? "STP" : type)).ToList();
            }
            return s.MfRecords(c, request, typeof(INT_MFE_SWITCH_ORDER_QRY_RESP), EnumInternalTranscode.TC_INT_MF_SWITCH_EXCH_ORDER_QRY_RESP, "SubRespRecords.0.", orders);
        }

        /// <summary>What the SIP orders of the day used of a mandate.</summary>
        static object MandateUsed(Connection c, UTIL_AMT_MANDATE_QRY_REQ request, UTIL_AMT_MANDATE_QRY_RESP reply)
        {
            string mandate = Text(request.MandateID), client = Text(request.ClientId);
            reply.UtilisedAmount = c.Server.MfOrders(c.User).Where(o => o["ClientId"] == client && o["status"] == "C" && o["SIPSWPInd"].Trim('\0', ' ').Length > 0).Sum(o => Number(o, "Amount"));
            reply.IntRespHeader.Segment = 'M';
            return reply;
        }

        /// <summary>An STP order (a transfer of a held scheme's amount or units into another scheme): taken or refused as a
        /// switch order (its same-named fields, DpTxnType as DpTxnMode) and listed with it by the switch/STP order query, its
        /// transaction type STP.</summary>
        static object StpOrder(Connection c, OE_STP_REQUEST request, OE_STP_RESP reply)
        {
            object transfer = New(typeof(OE_SWITCH_REQUEST));
            foreach (System.Reflection.FieldInfo to in typeof(OE_SWITCH_REQUEST).GetFields())
            {
                System.Reflection.FieldInfo from = typeof(OE_STP_REQUEST).GetField(to.Name == "DpTxnMode" ? "DpTxnType" : to.Name);
                if (from != null && from.FieldType == to.FieldType)
                {
                    to.SetValue(transfer, from.GetValue(request));
                }
            }
            object taken = SwitchOrder(c, (OE_SWITCH_REQUEST)transfer, (OE_SWITCH_RESP)c.Server.Fill(request, typeof(OE_SWITCH_RESP), reply.IntRespHeader.MsgCode));
            if (!(taken is OE_SWITCH_RESP))
            {
                return taken;
            }
            OE_SWITCH_RESP order = (OE_SWITCH_RESP)taken;
            lock (c.Server.mobjSwitchOrders)
            {
                Dictionary<string, string> stp = c.Server.mobjSwitchOrders.Last(o => o["OrderNum"] == order.OrderNum.ToString());
                stp["TransType"] = "STP";
                stp["FreqType"] = request.FreqType.ToString();
                stp["StartDate"] = Text(request.SIPStartDate);
                stp["SipOrderNum"] = stp["OrderNum"];
            }
            reply.OrderNum = order.OrderNum;
            reply.SerialNum = 1;
            reply.ExchOrderNum = Text(Text(order.ExchOrderNum), reply.ExchOrderNum.Length);
            reply.EntryTime = reply.LastModifiedTime = order.EntryTime;
            reply.IntRespHeader.Segment = 'M';
            return reply;
        }

        /// <summary>An STP order's cancellation (the STP book's Order Cancel): the user's pending STP of the order number is kept
        /// again as cancelled (status D, its serial the next); a refusal is -20461 with its text (segment M).</summary>
        static object StpCancellation(Connection c, OE_STP_REQUEST request, OE_STP_RESP reply)
        {
            Server s = c.Server;
            Dictionary<string, string> order;
            lock (s.mobjSwitchOrders)
            {
                order = s.mobjSwitchOrders.LastOrDefault(o => Number(o, "OrderNum") == request.OrderNum && o["User"] == c.User.ToString() && o["TransType"] == "STP");
                if (order == null || order["status"] != "C")
                {
                    INT_ERRORRESPONCESEND error = (INT_ERRORRESPONCESEND)s.Refuse(request, "STP order " + request.OrderNum + " is not pending");
                    error.IntRespHeader.Segment = 'M';
                    return error;
                }
                order = new Dictionary<string, string>(order) { ["status"] = "D", ["SessionType"] = request.SessionType.ToString() };
                order["SerialNum"] = ((int)Number(order, "SerialNum") + 1).ToString();
                order["OrderDateTime"] = DateTime.Now.ToString("dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                s.mobjSwitchOrders.Add(order);
            }
            reply.OrderNum = request.OrderNum;
            reply.SerialNum = (short)Number(order, "SerialNum");
            reply.Qty = Number(order, "Qty");
            reply.SessionType = request.SessionType;
            reply.ExchOrderNum = Text(order["OrderNum"], reply.ExchOrderNum.Length);
            reply.EntryTime = reply.LastModifiedTime = reply.IntRespHeader.TimeStamp = Seconds(DateTime.Now); // stamped: the system messages show its time
            reply.IntRespHeader.Segment = 'M';
            return reply;
        }

        /// <summary>The switch and STP windows' folios of a client in a scheme (its MFHOLDING records), one to a reply (-9213),
        /// the last flagged 'T'; AdditionalPurcFlag R for the scheme switched out of (identifier 1), A for the one switched
        /// into; none: one reply with no records.</summary>
        static object ExchangeFolios(Connection c, MFE_FOLIO_QUERY_REQ request, MFE_FOLIO_QUERY_RESP reply)
        {
            Server s = c.Server;
            string scheme = Text(request.SchemeId);
            return s.MfRecords(c, request, typeof(MFE_FOLIO_QUERY_RESP), EnumInternalTranscode.TC_INT_MFE_FOLIO_QUERY_RESP, "SubRespRecords.",
                s.Records("MFHOLDING", Text(request.ClientId)).Where(h => h["SchemeId"] == scheme).Select(h => new Dictionary<string, string>
                    { { "FolioId", h["FolioId"] }, { "Settlementtype", request.Settlementtype.ToString() }, { "AdditionalPurcFlag", request.Identifier == 1 ? "R" : "A" } }));
        }
    }
}
