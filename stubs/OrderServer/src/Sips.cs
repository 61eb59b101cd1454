// The stand-in's equity SIP requests (a part of the partial class Server): basket SIPs and quick SIPs created,
// modified, viewed, paused, restarted and cancelled by the workstation, kept here from the SIP and QSIP records of the
// clients file on (each record: the fields of the book's reply, SUB_SIP_BOOK_RESP / SUB_QUICK_SIP_BOOK_RESP, and its
// securities as Scrips=exchange:security:quantity:value,...).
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
        static readonly Row[] SipRows =
        {
            Row.Of<EQU_BASKET_SIP_REQ, INT_ERRORRESPONCESEND>(EnumInternalTranscode.TC_INT_CREATE_EQU_BASKET_SIP, EnumInternalTranscode.TC_INT_CREATE_EQU_BASKET_SIP_RESP, (c, q, r) => SaveSip(c, "SIP", q, q.BasketRefId, q.SecDetails, null, r)),
            Row.Of<EQU_BASKET_SIP_REQ, INT_ERRORRESPONCESEND>(EnumInternalTranscode.TC_INT_MODIFY_EQU_BASKET_SIP, EnumInternalTranscode.TC_INT_MODIFY_EQU_BASKET_SIP_RESP, (c, q, r) => SaveSip(c, "SIP", q, q.BasketRefId, q.SecDetails, null, r)),
            Row.Of<EQU_QUICK_SIP_REQ, INT_ERRORRESPONCESEND>(EnumInternalTranscode.TC_INT_CREATE_EQU_QUICK_SIP, EnumInternalTranscode.TC_INT_CREATE_EQU_QUICK_SIP_RESP, (c, q, r) => SaveSip(c, "QSIP", q, q.BasketRefId, q.SecDetails, Text(q.TemplateName), r)),
            Row.Of<EQU_QUICK_SIP_REQ, INT_ERRORRESPONCESEND>(EnumInternalTranscode.TC_INT_MODIFY_EQU_QUICK_SIP, EnumInternalTranscode.TC_INT_MODIFY_EQU_QUICK_SIP_RESP, (c, q, r) => SaveSip(c, "QSIP", q, q.BasketRefId, q.SecDetails, Text(q.TemplateName), r)),
            Row.Of<VIEW_BASKET_SIP_REQ, VIEW_BASKET_SIP_HDR_RESP>(EnumInternalTranscode.TC_INT_VIEW_EQU_BASKET_SIP, EnumInternalTranscode.TC_INT_VIEW_BASKET_SIP_HDR_RESP, (c, q, r) => SipBook<VIEW_BASKET_SIP_RESP>(c, "SIP", q, r, EnumInternalTranscode.TC_INT_VIEW_EQU_BASKET_SIP_RESP)),
            Row.Of<VIEW_BASKET_SIP_REQ, VIEW_BASKET_SIP_HDR_RESP>(EnumInternalTranscode.TC_INT_VIEW_EQU_QUICK_SIP, EnumInternalTranscode.TC_INT_VIEW_QUICK_SIP_HDR_RESP, (c, q, r) => SipBook<VIEW_QUICK_SIP_RESP>(c, "QSIP", q, r, EnumInternalTranscode.TC_INT_VIEW_QUICK_SIP_RESP)),
            Row.Of<VIEW_BASKET_SIP_DTLS_REQ, VIEW_BASKET_DETAILS_SIP_RESP>(EnumInternalTranscode.TC_INT_VIEW_DTLS_EQU_BASKET_SIP, EnumInternalTranscode.TC_INT_VIEW_DTLS_EQU_BASKET_SIP_RESP, SipDetails),
            Row.Of<EQU_BASKET_SIP_PAUSE_CANCEL_REQ, INT_ERRORRESPONCESEND>(EnumInternalTranscode.TC_INT_CHANGE_SIP_STATUS, EnumInternalTranscode.TC_INT_CHANGE_SIP_RESTART_RESP, (c, q, r) => SipStatus(c, "SIP", q, r, EnumInternalTranscode.TC_INT_CHANGE_SIP_PAUSE_RESP)),
            Row.Of<EQU_BASKET_SIP_PAUSE_CANCEL_REQ, INT_ERRORRESPONCESEND>(EnumInternalTranscode.TC_INT_CANCEL_EQU_BASKET_SIP, EnumInternalTranscode.TC_INT_CANCEL_EQU_BASKET_SIP_RESP, (c, q, r) => SipStatus(c, "SIP", q, r, EnumInternalTranscode.TC_INT_CHANGE_SIP_PAUSE_RESP)),
            Row.Of<EQU_BASKET_SIP_PAUSE_CANCEL_REQ, INT_ERRORRESPONCESEND>(EnumInternalTranscode.TC_INT_CHANGE_QUICK_SIP_STATUS, EnumInternalTranscode.TC_INT_CHANGE_QUICK_SIP_RESTART_RESP, (c, q, r) => SipStatus(c, "QSIP", q, r, EnumInternalTranscode.TC_INT_CHANGE_QUICK_SIP_PAUSE_RESP)),
            Row.Of<EQU_BASKET_SIP_PAUSE_CANCEL_REQ, INT_ERRORRESPONCESEND>(EnumInternalTranscode.TC_INT_CANCEL_QUICK_SIP, EnumInternalTranscode.TC_INT_CANCEL_EQU_QUICK_SIP_RESP, (c, q, r) => SipStatus(c, "QSIP", q, r, EnumInternalTranscode.TC_INT_CHANGE_QUICK_SIP_PAUSE_RESP)),
        };

        List<Dictionary<string, string>> mobjSips;

        /// <summary>The SIPs (basket SIP and quick SIP, by Kind), first from the clients file.</summary>
        List<Dictionary<string, string>> Sips()
        {
            lock (Settings)
            {
                if (mobjSips == null)
                {
                    mobjSips = Records("SIP").Concat(Records("QSIP").Select(q => { q["Kind"] = "QSIP"; return q; })).ToList();
                    mobjSips.Where(s => !s.ContainsKey("Kind")).ToList().ForEach(s => s["Kind"] = "SIP");
                }
                return mobjSips;
            }
        }

        /// <summary>A SIP created (a new reference) or modified (the one of the reference): its fields and securities;
        /// an unknown client or reference is refused.</summary>
        static object SaveSip(Connection c, string kind, object request, double reference, SECURITY_DETAILS[] scrips, string template, INT_ERRORRESPONCESEND reply)
        {
            Server s = c.Server;
            string client = Text((char[])request.GetType().GetField("ClientId").GetValue(request));
            lock (s.Settings)
            {
                Dictionary<string, string> sip = reference == 0 ? null : s.Sips().FirstOrDefault(p => p["Kind"] == kind && Number(p, "BasketRefId") == reference);
                if (!s.Known(client) || (reference != 0 && sip == null))
                {
                    reply.IntRespHeader.ErrorId = 1;
                    reply.ErrorMessage = !s.Known(client) ? "Invalid client id " + client : "No SIP request " + reference;
                    return reply;
                }
                if (sip == null)
                {
                    sip = new Dictionary<string, string> { { "Key", client }, { "Kind", kind }, { "CreatedDate", DateTime.Today.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture) } };
                    sip["BasketRefId"] = (s.Sips().Select(p => Number(p, "BasketRefId")).DefaultIfEmpty(1000).Max() + 1).ToString();
                    s.Sips().Add(sip);
                }
                foreach (string field in new[] { "BasketName", "SIPType", "StartDate", "Frequency", "Status", "Period", "AccType", "FacilitatorCode" })
                {
                    object value = request.GetType().GetField(field).GetValue(request);
                    sip[field] = value is char[] ? Text((char[])value) : Convert.ToString(value, CultureInfo.InvariantCulture);
                }
                sip["UpperCap"] = Convert.ToString(request.GetType().GetField("UpperCapLimit").GetValue(request), CultureInfo.InvariantCulture);
                if (template != null)
                {
                    sip["TemplateName"] = template;
                }
                sip["Scrips"] = string.Join(",", scrips.Where(p => Text(p.SecurityId).Length > 0 && p.Action != 'D')
                    .Select(p => Text(p.exchid) + ":" + Text(p.SecurityId) + ":" + p.Quantity + ":" + p.Value.ToString(CultureInfo.InvariantCulture)));
                reply.ErrorMessage = "Reference " + sip["BasketRefId"];
            }
            return reply;
        }

        /// <summary>The SIPs of a kind for the asked client (all of the user's when none is named) and status (none:
        /// any): a header with their number, then one record each, with the next date of the SIP.</summary>
        static object SipBook<TReply>(Connection c, string kind, VIEW_BASKET_SIP_REQ request, VIEW_BASKET_SIP_HDR_RESP reply, EnumInternalTranscode code)
        {
            Server s = c.Server;
            string client = Text(request.ClientId);
            List<Dictionary<string, string>> sips;
            lock (s.Settings)
            {
                sips = s.Sips().Where(p => p["Kind"] == kind && (client.Length == 0 || p["Key"] == client) && (request.SIPStatus == '\0' || request.SIPStatus == ' ' || p["Status"][0] == request.SIPStatus))
                    .Select(p => new Dictionary<string, string>(p)).ToList();
            }
            reply.NoOfRecords = sips.Count;
            c.Send(reply);
            foreach (Dictionary<string, string> sip in sips)
            {
                object record = s.Fill(request, typeof(TReply), (short)code);
                string[] first = sip["Scrips"].Split(',')[0].Split(':');
                sip["NextDate"] = sip["Status"] == "A" ? NextDate(sip).ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture) : "-";
                if (first.Length == 4)
                {
                    sip["exchid"] = first[0];
                    sip["SecurityId"] = first[1];
                    sip["Amount"] = first[3];
                }
                record.GetType().GetField("BasketDetails").SetValue(record, Put(record.GetType().GetField("BasketDetails").GetValue(record), sip));
                c.Send(record);
            }
            return null;
        }

        /// <summary>The next date a SIP runs on: its start date, moved on by its frequency until it is today or later.</summary>
        static DateTime NextDate(Dictionary<string, string> sip)
        {
            DateTime next;
            if (!DateTime.TryParse(sip["StartDate"], CultureInfo.InvariantCulture, DateTimeStyles.None, out next))
            {
                return DateTime.Today;
            }
            while (next < DateTime.Today)
            {
                switch (sip["Frequency"])
                {
                    case "D": next = next.AddDays(1); break;
                    case "W": next = next.AddDays(7); break;
                    case "F": next = next.AddDays(14); break;
                    case "Q": next = next.AddMonths(3); break;
                    case "H": next = next.AddMonths(6); break;
                    case "Y": next = next.AddYears(1); break;
                    default: next = next.AddMonths(1); break;
                }
            }
            return next;
        }

        /// <summary>The securities of a basket SIP, up to ten.</summary>
        static object SipDetails(Connection c, VIEW_BASKET_SIP_DTLS_REQ request, VIEW_BASKET_DETAILS_SIP_RESP reply)
        {
            Server s = c.Server;
            Dictionary<string, string> sip;
            lock (s.Settings)
            {
                sip = s.Sips().FirstOrDefault(p => Number(p, "BasketRefId") == request.BasketRefId);
            }
            if (sip == null)
            {
                reply.IntRespHeader.ErrorId = -2;
                return reply;
            }
            string[] scrips = sip["Scrips"].Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < scrips.Length && i < reply.SecDetails.Length; i++)
            {
                string[] scrip = scrips[i].Split(':');
                reply.SecDetails[i] = (SUB_SIP_DTLS_RESP)Put(reply.SecDetails[i], new Dictionary<string, string>
                {
                    { "SeqNo", (i + 1).ToString() }, { "ClientId", sip["Key"] }, { "BasketRefId", sip["BasketRefId"] }, { "exchid", scrip[0] }, { "SecurityId", scrip[1] },
                    { "SIPType", sip["SIPType"] }, { "Quantity", scrip[2] }, { "Amount", scrip[3] },
                });
                reply.NoOfRecords = i + 1;
            }
            return reply;
        }

        /// <summary>A SIP paused (P), restarted (A) or cancelled (the cancel request's code): the reply's code tells
        /// which (pause: the pause code; restart, cancel: the row's); a cancelled SIP changes no more.</summary>
        static object SipStatus(Connection c, string kind, EQU_BASKET_SIP_PAUSE_CANCEL_REQ request, INT_ERRORRESPONCESEND reply, EnumInternalTranscode paused)
        {
            Server s = c.Server;
            bool cancel = reply.IntRespHeader.MsgCode == (short)EnumInternalTranscode.TC_INT_CANCEL_EQU_BASKET_SIP_RESP || reply.IntRespHeader.MsgCode == (short)EnumInternalTranscode.TC_INT_CANCEL_EQU_QUICK_SIP_RESP;
            char status = cancel ? 'C' : request.SIPStatus;
            if (status == 'P')
            {
                reply.IntRespHeader.MsgCode = (short)paused;
            }
            lock (s.Settings)
            {
                Dictionary<string, string> sip = s.Sips().FirstOrDefault(p => p["Kind"] == kind && Number(p, "BasketRefId") == request.BasketRefId);
                if (sip == null || sip["Status"] == "C")
                {
                    reply.IntRespHeader.ErrorId = 1;
                    reply.ErrorMessage = sip == null ? "No SIP request " + request.BasketRefId : "The SIP request is cancelled";
                    return reply;
                }
                sip["Status"] = status.ToString();
            }
            reply.ErrorMessage = "Reference " + request.BasketRefId;
            return reply;
        }
    }
}
