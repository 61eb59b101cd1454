// The stand-in's holdings, funds and limits group (a part of the partial class Server): the clients' bank, DP and UPI
// accounts, their holdings (security, collateral, DP and offer-to-buy views of them), bank and DP holds, overdraft,
// share and cash projections, stock details, open interest limits and dormant clients, from the clients file
// (Queries.cs) and what the workstation changes here (holds, withdrawals, overdraft limits, activated clients).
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
        static readonly Row[] HoldingRows =
        {
            Accounts<INT_OWS_CLIENT_BANK_DP_REQ, INT_OWS_CLIENT_BANK_DETAILS_RESP>(EnumInternalTranscode.TC_INT_OWS_CLIENT_BANK_DETAILS_REQ, EnumInternalTranscode.TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_HDR, EnumInternalTranscode.TC_INT_OWS_CLIENT_BANK_DETAILS_RESP, "BANK", "SubBankDetails"),
            // the client login's bank and DP request: the bank list, then the DP list (the login waits on both)
            Row.Of<INT_OWS_CLIENT_BANK_DP_REQ, INT_OWS_DOWNLOAD_COMMON_RESP_HDR>(EnumInternalTranscode.INT_OWS_CLIENT_BANK_DP_REQ, EnumInternalTranscode.TC_INT_OWS_CLIENT_BANK_DETAILS_RESP_HDR, (c, q, r) =>
            {
                SendAccounts(c, q, Text(q.ClientId), r, typeof(INT_OWS_CLIENT_BANK_DETAILS_RESP), EnumInternalTranscode.TC_INT_OWS_CLIENT_BANK_DETAILS_RESP, "BANK", "SubBankDetails");
                SendAccounts(c, q, Text(q.ClientId), (INT_OWS_DOWNLOAD_COMMON_RESP_HDR)c.Server.Fill(q, typeof(INT_OWS_DOWNLOAD_COMMON_RESP_HDR), (short)EnumInternalTranscode.TC_INT_OWS_CLIENT_DP_DETAILS_RESP_HDR),
                    typeof(INT_OWS_CLIENT_DP_DETAILS_RESP), EnumInternalTranscode.TC_INT_OWS_CLIENT_DP_DETAILS_RESP, "DP", "SubDPDetails");
                return null;
            }),
            Accounts<INT_OWS_CLIENT_BANK_DP_REQ, INT_OWS_CLIENT_DP_DETAILS_RESP>(EnumInternalTranscode.TC_INT_OWS_CLIENT_DP_DETAILS_REQ, EnumInternalTranscode.TC_INT_OWS_CLIENT_DP_DETAILS_RESP_HDR, EnumInternalTranscode.TC_INT_OWS_CLIENT_DP_DETAILS_RESP, "DP", "SubDPDetails"),
            Accounts<INT_OWS_CLIENT_BANK_DP_REQ, INT_OWS_CLIENT_UPI_DETAILS_RESP>(EnumInternalTranscode.TC_INT_OWS_CLIENT_UPI_DETAILS_REQ, EnumInternalTranscode.TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_HDR, EnumInternalTranscode.TC_INT_OWS_CLIENT_UPI_DETAILS_RESP, "UPI", "SubUPIDetails"),
            Accounts<INT_OWS_CLIENT_BANK_DP_REQ, INT_OWS_CLIENT_UPI_DETAILS_RESP>(EnumInternalTranscode.INT_OWS_CLIENT_UPI_BANKDTLS_REQ, EnumInternalTranscode.TC_INT_OWS_CLIENT_UPI_DETAILS_RESP_HDR, EnumInternalTranscode.TC_INT_OWS_CLIENT_UPI_DETAILS_RESP, "UPI", "SubUPIDetails"),
            Accounts<INT_OWS_CLIENT_BROKERAGE_SCHEME_REQ, INT_OWS_CLIENT_BROKERAGE_SCHEME_RESP>(EnumInternalTranscode.INT_OWS_MTV_CLIENT_BRK_REQ, EnumInternalTranscode.TC_INT_OWS_BROKERAGE_DETAILS_RESP_HDR, EnumInternalTranscode.TC_INT_OWS_BROKERAGE_DETAILS_RESP, "BROKERAGE", "SubBrokerageDetails"),
            Row.Of<INT_BANK_HOLD_REQUEST, INT_BANK_HOLD_RESP>(EnumInternalTranscode.TC_INT_BANK_HOLD_REQ, EnumInternalTranscode.TC_INT_Bank_Hold_RESP, BankHolds),
            Row.Of<INT_DP_HOLD_REQUEST, INT_DP_HOLD_RESP>(EnumInternalTranscode.TC_INT_DP_HOLD_REQ, EnumInternalTranscode.TC_INT_DP_Hold_RESP, DpHolds),
            Row.Of<INT_TCP_DP_ACC_DETAILS_REQ, INT_MDI_ESMM_RESP_HDR>(EnumInternalTranscode.TC_INT_DP_HOLD_DETAILS_REQ, EnumInternalTranscode.TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR, (c, q, r) => DpAccounts(c, q, Text(q.ClientId))),
            Row.Of<INT_DP_HOLD_REQUEST, INT_MDI_ESMM_RESP_HDR>(EnumInternalTranscode.TC_INT_DP_RELEASE_DETAIL_REQ, EnumInternalTranscode.TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR, (c, q, r) => DpAccounts(c, q, Text(q.ClientId))),
            Row.Of<INT_NRI_MAX_HOLD_REQUEST, INT_NRI_MAX_HOLD_RESPONSE>(EnumInternalTranscode.TC_INT_NRI_MAX_HOLD_REQ, EnumInternalTranscode.TC_INT_NRI_MAX_HOLD_RESP, NriMaximum),
            Row.Of<INT_SECURITY_FUND_HOLD_REQ, INT_MDI_ESMM_RESP_HDR>(EnumInternalTranscode.TC_INT_NEW_SECURITY_HOLD_REQ, EnumInternalTranscode.TC_INT_Security_Hold_RESP_HDR, SecurityHolds),
            Row.Of<INT_OFB_SEC_LIMIT_DTLS_REQ, INT_OFB_SEC_LIMIT_DTLS_RESP>(EnumInternalTranscode.TC_INT_OTB_NEW_SECURITY_HOLD_REQ, EnumInternalTranscode.TC_INT_OTB_Security_Hold_RESP, OfferLimits),
            Row.Of<INT_OD_VIEW_REQ, INT_OD_VIEW_RESP>(EnumInternalTranscode.TC_INT_RMS_OD_VIEW_REQ, EnumInternalTranscode.TC_INT_RMS_OD_VIEW_RESP, Overdraft),
            Row.Of<INT_OD_UPDATE_REQ, INT_OD_UPDATE_RESP>(EnumInternalTranscode.TC_INT_RMS_OD_UPDATE_REQ, EnumInternalTranscode.TC_INT_RMS_OD_UPDATE_RESP, OverdraftUpdate),
            Row.Of<INT_COLLATERAL_DTLS_REL_REQ, INT_COLLATERAL_DTLS_RESP>(EnumInternalTranscode.TC_INT_VIEW_COLL_MRG_DTLS_REQ, EnumInternalTranscode.TC_INT_VIEW_COLL_MRG_DTLS_RESP, (c, q, r) => Collaterals(c, q, Text(q.c_ClientId), Text(q.c_SecurityId), r, "SubCollDetailsResp", false)),
            Row.Of<INT_COLLATERAL_DTLS_REL_REQ, INT_COLLATERAL_REL_DTLS_RESP>(EnumInternalTranscode.TC_INT_VIEW_REL_QTY_DTLS_REQ, EnumInternalTranscode.TC_INT_VIEW_REL_QTY_DTLS_RESP, (c, q, r) => Collaterals(c, q, Text(q.c_ClientId), Text(q.c_SecurityId), r, "SubCollReleaseDetailsResp", true)),
            Row.Of<INT_COM_COLLATERAL_DTLS_REL_REQ, INT_COM_COLLATERAL_DTLS_RESP>(EnumInternalTranscode.TC_INT_COM_VIEW_COLL_MRG_DTLS_REQ, EnumInternalTranscode.TC_INT_COM_VIEW_COLL_MRG_DTLS_RESP, (c, q, r) => Collaterals(c, q, Text(q.c_ClientId), Text(q.c_SecurityId), r, "SubCollDetailsResp", false)),
            Row.Of<INT_COM_COLLATERAL_DTLS_REL_REQ, INT_COM_COLLATERAL_REL_DTLS_RESP>(EnumInternalTranscode.TC_INT_COM_VIEW_REL_QTY_DTLS_REQ, EnumInternalTranscode.TC_INT_COM_VIEW_REL_QTY_DTLS_RESP, (c, q, r) => Collaterals(c, q, Text(q.c_ClientId), Text(q.c_SecurityId), r, "SubCollReleaseDetailsResp", true)),
            Row.Of<INT_COLLATERAL_WITHDRAWAL_REQ, INT_COLLATERAL_WITHDRAWAL_RESP>(EnumInternalTranscode.TC_INT_COLL_WITHDRAW_REQ, EnumInternalTranscode.TC_INT_COLL_WITHDRAW_RESP, (c, q, r) => Withdraw(c, Text(q.c_ClientId), Text(q.c_SecurityId), q.f_QtyToWithdraw, r)),
            Row.Of<INT_COM_COLLATERAL_WITHDRAWAL_REQ, INT_COM_COLLATERAL_WITHDRAWAL_RESP>(EnumInternalTranscode.TC_INT_COM_COLL_WITHDRAW_REQ, EnumInternalTranscode.TC_INT_COM_COLL_WITHDRAW_RESP, (c, q, r) => Withdraw(c, Text(q.c_ClientId), Text(q.c_SecurityId), q.f_QtyToWithdraw, r)),
            Projection<INT_SHARE_PROJECTION_RESP>(EnumInternalTranscode.TC_INT_SHARE_PROJECTION_REQ, EnumInternalTranscode.TC_INT_SHARE_PROJECTION_RESP, "SHAREPROJ", "Shareprojection"),
            Projection<INT_CASH_PROJECTION_RESP>(EnumInternalTranscode.eShareProjection_Req, EnumInternalTranscode.TC_INT_CASH_PROJECTION_RESP, "CASHPROJ", "Cashprojection"),
            Projection<INT_CASH_PROJECTION_DETAILS_RESP>(EnumInternalTranscode.eCashProjectionDetails_Req, EnumInternalTranscode.TC_INT_CASH_PROJECTION_DETAIL_RESP, "CASHPROJDTL", "cashprojection_details"),
            Row.Of<INT_MARGIN_POSITION_REQ, TCP_OWS_STOCKDETAILS_RES>(EnumInternalTranscode.OWS_STOCK_DETAILS, EnumInternalTranscode.TC_INT_STOCK_DETAIL_RESP, StockDetails),
            Row.Of<INT_OPEN_INTEREST_LIMIT_REQ, INT_OPEN_INTEREST_LIMIT_RESP>(EnumInternalTranscode.OPEN_INTEREST_LIMITS, EnumInternalTranscode.INT_OPEN_INTEREST_LIMIT_RESP, OpenInterestLimit),
            Row.Of<INT_VIEW_DORMANT_CLIENTS_REQ, INT_VIEW_DORMANT_CLIENTS_RESP>(EnumInternalTranscode.TC_INT_VIEW_DORMANT_CLIENTS_REQ, EnumInternalTranscode.TC_INT_VIEW_DORMANT_CLIENTS_RESP, DormantClients),
            Row.Of<INT_ARCHIVE_DORMANT_CLIENT_REQ, INT_DORMANT_CLIENT_DETAILS_RESP>(EnumInternalTranscode.TC_INT_ARCHIVE_DORMANT_CLIENT_REQ, EnumInternalTranscode.TC_INT_ARCHIVE_DORMANT_CLIENT_RESP, ActivateClient),
            Row.Of<INT_ENTITY_LIMIT_DETAILS_REQ, INT_LIMIT_DETAILS_RESP>(EnumInternalTranscode.TC_INT_ENTITY_LIMIT_DETAILS_REQ, EnumInternalTranscode.TC_INT_ENTITY_LIMIT_DETAILS_RESP, Limits),
            Row.Of<PORTFOLIO_SECURITY_REQ, PORTFOLIO_SECURITY_RESP>(EnumInternalTranscode.TC_INT_PORTFOLIO_SECURITY_REQ, EnumInternalTranscode.TC_INT_PORTFOLIO_SECURITY_RESP, PortfolioSecurity),
            Row.Of<INT_SPEEDEX_DOB_VAL_REQ, INT_DOWNLOAD_ERROR_RESP>(EnumInternalTranscode.TC_SPEEDEX_DOB_VAL_REQ, EnumInternalTranscode.TC_SPEEDEX_DOB_VAL_RESP, DateOfBirth),
            Row.Of<PORTFOLIO_SECURITY_REQ, PORTFOLIO_SECURITY_RESP>(EnumInternalTranscode.OLD_PORTFOLIO_SEC_REQUEST, EnumInternalTranscode.TC_INT_PORTFOLIO_SECURITY_RESP, PortfolioSecurity),
        };

        // what the workstation changes: bank holds (client|bank account -> amount), DP holds and collateral
        // withdrawals (client|security -> quantity), overdraft limits (client|exchange|segment -> value), clients
        // activated out of dormancy
        readonly Dictionary<string, double> mobjBankHolds = new Dictionary<string, double>();
        readonly Dictionary<string, double> mobjDpHolds = new Dictionary<string, double>();
        readonly Dictionary<string, double> mobjWithdrawn = new Dictionary<string, double>();
        readonly Dictionary<string, double> mobjOverdraft = new Dictionary<string, double>();
        readonly HashSet<string> mobjActivated = new HashSet<string>();
        // the day's bank hold and release transactions, as the bank hold/release report lists them
        readonly List<string> mobjBankHoldLog = new List<string>();

        /// <summary>A client's accounts (bank, DP, UPI, brokerage schemes): a header with their number, then the
        /// records packed into the array of the reply, flagged 'D' until the last. The client is the request's
        /// ClientId.</summary>
        static Row Accounts<TRequest, TReply>(EnumInternalTranscode request, EnumInternalTranscode header, EnumInternalTranscode reply, string kind, string array)
        {
            return Row.Of<TRequest, INT_OWS_DOWNLOAD_COMMON_RESP_HDR>(request, header, (c, q, r) =>
            {
                SendAccounts(c, q, Text((char[])typeof(TRequest).GetField("ClientId").GetValue(q)), r, typeof(TReply), reply, kind, array);
                return null;
            });
        }

        static void SendAccounts(Connection c, object q, string client, INT_OWS_DOWNLOAD_COMMON_RESP_HDR header, Type type, EnumInternalTranscode reply, string kind, string array)
        {
            Server s = c.Server;
            List<Dictionary<string, string>> records = s.Records(kind, client);
            header.NoOfRecord = (short)records.Count;
            c.Send(header);
            foreach (object one in s.Packed(q, type, reply, array, "NoofRecs", "MsgType", records))
            {
                c.Send(one);
            }
        }

        /// <summary>A client's holdings (HOLDING records: SecurityId, ISIN, Qty, DPCode, DpAccNo, HairCut, Price)
        /// with what the workstation held or withdrew of them.</summary>
        List<Dictionary<string, string>> Holdings(string client)
        {
            List<Dictionary<string, string>> holdings = Records("HOLDING", client);
            foreach (Dictionary<string, string> holding in holdings)
            {
                string key = holding["Key"] + "|" + holding["SecurityId"];
                double held, withdrawn;
                lock (mobjDpHolds)
                {
                    mobjDpHolds.TryGetValue(key, out held);
                    mobjWithdrawn.TryGetValue(key, out withdrawn);
                }
                double qty = Number(holding, "Qty") - withdrawn;
                holding["Qty"] = qty.ToString();
                holding["Held"] = held.ToString();
                holding["Free"] = (qty - held).ToString();
            }
            return holdings;
        }

        /// <summary>Bank holds of the client on the asked bank account (MaxReleaseAmount: all of the hold).</summary>
        static object BankHolds(Connection c, INT_BANK_HOLD_REQUEST request, INT_BANK_HOLD_RESP reply)
        {
            Server s = c.Server;
            string client = Text(request.clientid);
            List<Dictionary<string, string>> holds = new List<Dictionary<string, string>>();
            lock (s.mobjBankHolds)
            {
                foreach (KeyValuePair<string, double> hold in s.mobjBankHolds.Where(h => h.Key.StartsWith(client + "|") && h.Value > 0))
                {
                    string[] account = hold.Key.Split('|');
                    holds.Add(new Dictionary<string, string>
                    {
                        { "BankCode", account[1] }, { "BankAccNo", account[2] }, { "cSegment", Text(request.cSegment) }, { "HoldAmount", hold.Value.ToString() },
                        { "MaxReleaseAmount", hold.Value.ToString() }, { "ProductId", Text(request.ProductId) }, { "Exchange", Text(request.Exchange) },
                    });
                }
            }
            List<object> replies = s.Packed(request, typeof(INT_BANK_HOLD_RESP), EnumInternalTranscode.TC_INT_Bank_Hold_RESP, "SubBankHoldResp", "NoofRecs", null, holds);
            return replies.Count == 0 ? reply : replies[0];
        }

        /// <summary>A bank hold (positive amount) or release (negative) that the hold servlet made.</summary>
        public void BankHold(string client, string bank, string account, double amount)
        {
            lock (mobjBankHolds)
            {
                string key = client + "|" + bank + "|" + account;
                double held;
                mobjBankHolds.TryGetValue(key, out held);
                mobjBankHolds[key] = Math.Max(0, held + amount);
                // client, bank, account, transaction number, type, time, amount, channel, settlement type (the account's
                // residential status), remarks
                mobjBankHoldLog.Add(string.Join("|", client, bank, account, mobjBankHoldLog.Count + 1, amount < 0 ? "RELEASE" : "HOLD",
                    DateTime.Now.ToString("dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture), Math.Abs(amount).ToString("0.00", CultureInfo.InvariantCulture), "TWS",
                    Records("BANK", client).Where(r => r["BankCode"] == bank && r["AccountNo"] == account).Select(r => r["ResStatus"]).FirstOrDefault() ?? "0", ""));
            }
        }

        /// <summary>A DP hold or release (negative quantity) of a security that the DP servlet made.</summary>
        public void DpHold(string client, string security, double quantity)
        {
            lock (mobjDpHolds)
            {
                string key = client + "|" + security;
                double held;
                mobjDpHolds.TryGetValue(key, out held);
                mobjDpHolds[key] = Math.Max(0, held + quantity);
            }
        }

        /// <summary>The client's securities in the asked DP account: to hold (H: what is free of them) or to release
        /// (what is held; MaxReleaseAmount the same). The header's SeqNo carries the number of records, as the form
        /// reads it.</summary>
        static object DpHolds(Connection c, INT_DP_HOLD_REQUEST request, INT_DP_HOLD_RESP reply)
        {
            Server s = c.Server;
            bool release = Text(request.HoldRelFlag) == "R";
            string account = Text(request.DpAccountNo), security = Text(request.SecurityId);
            List<Dictionary<string, string>> records = s.Holdings(Text(request.ClientId))
                .Where(h => (account.Length == 0 || h["DpAccNo"] == account) && (security.Length == 0 || h["SecurityId"] == security) && Number(h, release ? "Held" : "Free") > 0)
                .Select(h => new Dictionary<string, string>
                {
                    { "DpAccNo", h["DpAccNo"] }, { "DPCode", h["DPCode"] }, { "SecurityId", h["SecurityId"] }, { "IsinCode", h["ISIN"] },
                    { "DayHold", release ? h["Held"] : h["Free"] }, { "MaxReleaseAmount", h["Held"] },
                }).ToList();
            List<object> replies = s.Packed(request, typeof(INT_DP_HOLD_RESP), EnumInternalTranscode.TC_INT_DP_Hold_RESP, "SubDpHoldResp", "NoofRecs", null, records);
            foreach (object one in replies)
            {
                INT_DP_HOLD_RESP part = (INT_DP_HOLD_RESP)one;
                part.IntRespHeader.SeqNo = records.Count;
                c.Send(part);
            }
            return replies.Count == 0 ? reply : null;
        }

        /// <summary>The client's DP accounts as the demat balance screen asks for them: a header with the number of
        /// packets, then the DP records packed, flagged 'D' until the last.</summary>
        static object DpAccounts(Connection c, object request, string client)
        {
            Server s = c.Server;
            List<object> replies = s.Packed(request, typeof(INT_DP_ACC_DETAILS_RESP), EnumInternalTranscode.TC_INT_DP_HOLD_DETAILS_RESP, "AccDetail", "NoOfRecs", "MsgType", s.Records("DP", client));
            c.Send(Put(s.Fill(request, typeof(INT_MDI_ESMM_RESP_HDR), (short)EnumInternalTranscode.TC_INT_BANK_DP_HOLD_DETAILS_RESP_HDR), "NoOfPackets", replies.Count));
            foreach (object one in replies)
            {
                c.Send(Put(one, "IntRespHeader.TimeStamp", (int)DateTime.Now.TimeOfDay.TotalSeconds)); // stamped as sent: the offer application ignores an unstamped packet
            }
            return null;
        }

        /// <summary>The NRI holding limit of a client's security (NRI records: SecurityId, MaxHoldQty) against what it
        /// holds; ErrorId 5 when there is none.</summary>
        static object NriMaximum(Connection c, INT_NRI_MAX_HOLD_REQUEST request, INT_NRI_MAX_HOLD_RESPONSE reply)
        {
            Server s = c.Server;
            string client = Text(request.ClientId), security = Text(request.SecurityId);
            Dictionary<string, string> limit = s.Records("NRI", client).FirstOrDefault(r => r["SecurityId"] == security);
            if (limit == null)
            {
                reply.IntRespHeader.ErrorId = 5;
                return reply;
            }
            reply.MaxHoldQty = Number(limit, "MaxHoldQty");
            reply.TotalHoldQty = s.Holdings(client).Where(h => h["SecurityId"] == security).Sum(h => Number(h, "Qty"));
            reply.AvailHoldQty = Math.Max(0, reply.MaxHoldQty - reply.TotalHoldQty);
            return reply;
        }

        /// <summary>The client's holdings by security: a header with the number of packets, then up to ten to a
        /// packet.</summary>
        static object SecurityHolds(Connection c, INT_SECURITY_FUND_HOLD_REQ request, INT_MDI_ESMM_RESP_HDR reply)
        {
            Server s = c.Server;
            List<Dictionary<string, string>> records = s.Holdings(Text(request.clientid)).Select(h => new Dictionary<string, string>
            {
                { "clientid", h["Key"] }, { "SecurityId", h["SecurityId"] }, { "PortfolioQty", h["Free"] }, { "RelCCQty", h["Held"] },
                { "NseIntraDay", s.Bought(h["Key"], "NSE", h["SecurityId"]).ToString() }, { "BseIntraDay", s.Bought(h["Key"], "BSE", h["SecurityId"]).ToString() },
            }).ToList();
            List<object> replies = s.Packed(request, typeof(INT_NEW_SECURITY_HOLD_RESP), EnumInternalTranscode.TC_INT_Security_Hold_RESP, "SubSecurityHold", "NoofRecs", null, records);
            reply.NoOfPackets = (short)replies.Count;
            c.Send(reply);
            foreach (object one in replies)
            {
                c.Send(one);
            }
            return null;
        }

        /// <summary>The client's net quantity of the day's equity trades in a security on an exchange (bought less sold).</summary>
        int Bought(string client, string exchange, string security)
        {
            lock (Trades)
            {
                return Trades.Where(t => t.Client == client && t.Exchange == exchange && t.Security == security && t.Segment == 'E').Sum(t => t.Side == 'B' ? t.Quantity : -t.Quantity);
            }
        }

        /// <summary>The offer-to-buy limits of the client's securities (what it holds and has held), up to ten to a
        /// packet, the last flagged 'T'.</summary>
        static object OfferLimits(Connection c, INT_OFB_SEC_LIMIT_DTLS_REQ request, INT_OFB_SEC_LIMIT_DTLS_RESP reply)
        {
            Server s = c.Server;
            List<Dictionary<string, string>> records = s.Holdings(Text(request.clientid)).Select(h => new Dictionary<string, string>
            {
                { "clientid", h["Key"] }, { "SecurityId", h["SecurityId"] }, { "ISIN", h["ISIN"] }, { "SettType", request.SettType.ToString() },
                { "HoldQty", h["Free"] }, { "RelCCQty", h["Held"] },
            }).ToList();
            List<object> replies = s.Packed(request, typeof(INT_OFB_SEC_LIMIT_DTLS_RESP), EnumInternalTranscode.TC_INT_OTB_Security_Hold_RESP, "SubSecurityHold", "NoofRecs", "MsgType", records, 'T');
            if (replies.Count == 0)
            {
                reply.IntRespHeader.ErrorId = 5;
                return reply;
            }
            replies.ForEach(c.Send);
            return null;
        }

        /// <summary>The overdraft limits of the client (OD records: c_Exchange, c_ClientSegment, f_DlrODLimit,
        /// f_DlrODUtilized, f_ClientMargin, f_ClientM2M), with the limits the workstation set (its combined limit, ALL C,
        /// for each that has none of its own); the last packet 'T'.</summary>
        static object Overdraft(Connection c, INT_OD_VIEW_REQ request, INT_OD_VIEW_RESP reply)
        {
            Server s = c.Server;
            string client = Text(request.c_ClientId), segment = Text(request.c_ClientSegment);
            List<Dictionary<string, string>> records = s.Records("OD", client).Where(r => segment.Length == 0 || r["c_ClientSegment"] == segment).ToList();
            foreach (Dictionary<string, string> record in records)
            {
                double limit;
                lock (s.mobjOverdraft)
                {
                    if (s.mobjOverdraft.TryGetValue(client + "|" + record["c_Exchange"] + "|" + record["c_ClientSegment"], out limit) || s.mobjOverdraft.TryGetValue(client + "|ALL|C", out limit))
                    {
                        record["f_DlrODLimit"] = limit.ToString();
                    }
                }
                record["c_ClientId"] = client;
                double od = Number(record, "f_DlrODLimit");
                record["i_PctODUtilizzed"] = (od == 0 ? 0 : (int)(1000000 * Number(record, "f_DlrODUtilized") / od)).ToString();
            }
            List<object> replies = s.Packed(request, typeof(INT_OD_VIEW_RESP), EnumInternalTranscode.TC_INT_RMS_OD_VIEW_RESP, "SubODViewResp", "i_NoOfPackets", "c_MsgType", records, 'T');
            replies.ForEach(c.Send);
            return replies.Count == 0 ? Put(reply, "c_MsgType", 'T') : null;
        }

        /// <summary>A new overdraft value of a client's exchange and segment (one the OD records have), or of its combined
        /// limit (ALL C) up to the total of its limits (LIMIT records' TotLmt).</summary>
        static object OverdraftUpdate(Connection c, INT_OD_UPDATE_REQ request, INT_OD_UPDATE_RESP reply)
        {
            Server s = c.Server;
            string client = Text(request.c_ClientId), exchange = Text(request.c_Exchange), segment = Text(request.c_ClientSegment);
            double total = exchange == "ALL" && segment == "C" ? s.Records("LIMIT", client).Sum(r => Number(r, "TotLmt")) : 0;
            bool known = total > 0 ? request.f_OverdraftValue <= total : s.Records("OD", client).Any(r => r["c_Exchange"] == exchange && r["c_ClientSegment"] == segment);
            if (known)
            {
                lock (s.mobjOverdraft)
                {
                    s.mobjOverdraft[client + "|" + exchange + "|" + segment] = request.f_OverdraftValue;
                }
            }
            reply.c_SucessFailFlag = Text(known ? "S" : "F", 1);
            reply.c_Message = Text(known ? "Overdraft limit updated." : total > 0 ? "The overdraft exceeds the client's limits of " + total + "." : "No overdraft limit for the client on " + exchange + " " + segment + ".", 100);
            return reply;
        }

        /// <summary>The client's collaterals (its holdings, all or the asked one): the margin details (quantity,
        /// haircut, limit at the holding's price) or the release details (DP account, quantity held and
        /// releasable), five to a packet, the last 'T'; an empty one when there is none.</summary>
        static object Collaterals(Connection c, object request, string client, string security, object reply, string array, bool release)
        {
            Server s = c.Server;
            List<Dictionary<string, string>> records = new List<Dictionary<string, string>>();
            foreach (Dictionary<string, string> h in s.Holdings(client).Where(h => security.Length == 0 || security == "%" || h["SecurityId"] == security))
            {
                double qty = Number(h, "Qty"), free = Number(h, "Free"), haircut = Number(h, "HairCut");
                double limit = free * Number(h, "Price") * (100 - haircut) / 100;
                records.Add(release
                    ? new Dictionary<string, string>
                    {
                        { "c_DP_Code", h["DPCode"] }, { "c_DP_AgencyId", h["DPCode"] }, { "c_AccountNo", h["DpAccNo"] }, { "c_SecurityId", h["SecurityId"] },
                        { "c_ISINCode", h["ISIN"] }, { "f_QtyHeld", qty.ToString() }, { "f_QtyReleasable", free.ToString() },
                    }
                    : new Dictionary<string, string>
                    {
                        { "c_Security_Id", h["SecurityId"] }, { "f_CollQty", qty.ToString() }, { "f_FOSCollQty", free.ToString() }, { "f_CollHairCutPer", haircut.ToString() },
                        { "f_CollLimit", limit.ToString() }, { "f_CollAvailLimit", limit.ToString() }, { "f_CollAvailQty", free.ToString() }, { "f_CollFreeQty", free.ToString() },
                        { "f_QtyReleasable", free.ToString() }, { "f_QtyWithdrable", free.ToString() }, { "f_segment", "E" },
                    });
            }
            List<object> replies = s.Packed(request, reply.GetType(), (EnumInternalTranscode)((INT_RESP_HEADER)reply.GetType().GetField("IntRespHeader").GetValue(reply)).MsgCode, array, "i_NoOfPackets", "c_DataType", records, 'T');
            replies.ForEach(c.Send);
            return replies.Count == 0 ? reply : null;
        }

        /// <summary>A withdrawal of collateral: no more than what is free of the holding.</summary>
        static object Withdraw(Connection c, string client, string security, double quantity, object reply)
        {
            Server s = c.Server;
            Dictionary<string, string> holding = s.Holdings(client).FirstOrDefault(h => h["SecurityId"] == security);
            string text;
            if (holding == null || quantity <= 0 || quantity > Number(holding, "Free"))
            {
                Put(reply, "IntRespHeader.ErrorId", 1);
                text = holding == null ? "No collateral of " + security + " for client " + client : "The quantity exceeds the withdrawable quantity " + holding["Free"];
            }
            else
            {
                lock (s.mobjDpHolds)
                {
                    double withdrawn;
                    s.mobjWithdrawn.TryGetValue(client + "|" + security, out withdrawn);
                    s.mobjWithdrawn[client + "|" + security] = withdrawn + quantity;
                }
                text = "Withdrawal of " + quantity + " " + security + " accepted.";
            }
            return Put(reply, "c_RetStr", text);
        }

        /// <summary>A client's share or cash projection (records of a kind, the settlement's fields), up to as many to
        /// a reply as it holds, the last flagged 'T'.</summary>
        static Row Projection<TReply>(EnumInternalTranscode request, EnumInternalTranscode code, string kind, string array)
        {
            return Row.Of<INT_SHARE_PROJECTION_REQ, TReply>(request, code, (c, q, r) =>
            {
                Server s = c.Server;
                string security = Text(q.SecurityId).Trim('%'); // the workstation asks for every security as %
                List<object> replies = s.Packed(q, typeof(TReply), code, array, "No_of_Records", "MsgType",
                    s.Records(kind, Text(q.ClientId)).Where(p => security.Length == 0 || !p.ContainsKey("Security_Id") || p["Security_Id"] == security).ToList(), 'T');
                replies.ForEach(c.Send);
                return replies.Count == 0 ? Put(r, "MsgType", 'T') : null;
            });
        }

        /// <summary>The details of a security (STOCK records by security: margins, flags, dates), two to a reply;
        /// ErrorId 5 when there is none.</summary>
        static object StockDetails(Connection c, INT_MARGIN_POSITION_REQ request, TCP_OWS_STOCKDETAILS_RES reply)
        {
            Server s = c.Server;
            string security = Text(request.SecurityId), exchange = Text(request.ExchangeId);
            List<Dictionary<string, string>> records = s.Records("STOCK", security.Length == 0 ? null : security)
                .Where(r => exchange.Length == 0 || r["ExcgId"] == exchange).ToList();
            records.ForEach(r => r["SecurityId"] = r["Key"]);
            List<object> replies = s.Packed(request, typeof(TCP_OWS_STOCKDETAILS_RES), EnumInternalTranscode.TC_INT_STOCK_DETAIL_RESP, "Data_StockDetails", "No_of_Packets", null, records);
            if (replies.Count == 0)
            {
                reply.IntRespHeader.ErrorId = 5;
                return reply;
            }
            replies.ForEach(c.Send);
            return null;
        }

        /// <summary>The open interest limit of an underlying (OILIMIT records by symbol), its utilisation the open
        /// interest of the day; ErrorId 5 when there is none.</summary>
        static object OpenInterestLimit(Connection c, INT_OPEN_INTEREST_LIMIT_REQ request, INT_OPEN_INTEREST_LIMIT_RESP reply)
        {
            Dictionary<string, string> limit = c.Server.Records("OILIMIT", Text(request.Symbol)).FirstOrDefault();
            if (limit == null)
            {
                reply.RespHeader.ErrorId = 5;
                return reply;
            }
            reply.Symbol = Text(limit["Key"], 12);
            return Put(reply, limit);
        }

        /// <summary>Dormant clients (DORMANT records) whose id or name holds the asked text (DataIndicator 2: the
        /// name), one to a reply, the last flagged 'T'; ErrorId 5 when none.</summary>
        static object DormantClients(Connection c, INT_VIEW_DORMANT_CLIENTS_REQ request, INT_VIEW_DORMANT_CLIENTS_RESP reply)
        {
            Server s = c.Server;
            string text = Text(request.ClientData).Trim('%').ToUpperInvariant();
            List<Dictionary<string, string>> records;
            lock (s.mobjActivated)
            {
                records = s.Records("DORMANT").Where(r => !s.mobjActivated.Contains(r["Key"]) && (request.DataIndicator == 2 ? r["ClientName"] : r["Key"]).ToUpperInvariant().Contains(text)).ToList();
            }
            if (records.Count == 0)
            {
                reply.IntRespHeader.ErrorId = 5;
                return reply;
            }
            for (int i = 0; i < records.Count; i++)
            {
                INT_VIEW_DORMANT_CLIENTS_RESP one = (INT_VIEW_DORMANT_CLIENTS_RESP)s.Fill(request, typeof(INT_VIEW_DORMANT_CLIENTS_RESP), reply.IntRespHeader.MsgCode);
                records[i]["ClientId"] = records[i]["Key"];
                one.SubClientDtls = (SUB_DORMANT_CLIENTS_DETAILS)Put(one.SubClientDtls, records[i]);
                one.NoOfRecords = records.Count;
                one.MsgType = i + 1 < records.Count ? 'D' : 'T';
                c.Send(one);
            }
            return null;
        }

        /// <summary>The limits of a client by exchange and segment (LIMIT records: exchange, segment, TotLmt, TurnOverLmtVal,
        /// NetLmt), what its trades of the day used of them (bought value against the limit, bought and sold against the
        /// turnover limit, the net against the net limit); the error reply (-6977) for a client with none.</summary>
        static object Limits(Connection c, INT_ENTITY_LIMIT_DETAILS_REQ request, INT_LIMIT_DETAILS_RESP reply)
        {
            Server s = c.Server;
            string client = Text(request.EntityId);
            List<Dictionary<string, string>> limits = s.Records("LIMIT", client);
            Dictionary<string, string> record = s.Records("CLIENT", client).FirstOrDefault();
            if (limits.Count == 0 || record == null)
            {
                INT_ERRORRESPONCESEND error = (INT_ERRORRESPONCESEND)s.Fill(request, typeof(INT_ERRORRESPONCESEND), (short)EnumInternalTranscode.TC_INT_ENTITY_LIMIT_DETAILS_ERR_RESP);
                error.IntRespHeader.ErrorId = 5;
                error.ErrorMessage = "No limits for client " + client;
                return error;
            }
            List<Trade> trades;
            lock (s.Trades)
            {
                trades = s.Trades.Where(t => t.Client == client).ToList();
            }
            for (int i = 0; i < limits.Count && i < reply.EntityResp.Length; i++)
            {
                Dictionary<string, string> limit = limits[i];
                List<Trade> own = trades.Where(t => t.Exchange == limit["exchange"] && t.Segment.ToString() == limit["segment"]).ToList();
                double bought = own.Where(t => t.Side == 'B').Sum(t => t.Quantity * t.Price), sold = own.Where(t => t.Side != 'B').Sum(t => t.Quantity * t.Price);
                double total = Number(limit, "TotLmt"), turnover = Number(limit, "TurnOverLmtVal"), net = Number(limit, "NetLmt");
                limit["LmtAvl"] = (total - bought).ToString(CultureInfo.InvariantCulture);
                limit["LmtUtilPer"] = (total == 0 ? 0 : 100 * bought / total).ToString(CultureInfo.InvariantCulture);
                limit["CnCUtil"] = bought.ToString(CultureInfo.InvariantCulture);
                limit["TurnOverExp"] = (bought + sold).ToString(CultureInfo.InvariantCulture);
                limit["TurnOverUtilPer"] = (turnover == 0 ? 0 : 100 * (bought + sold) / turnover).ToString(CultureInfo.InvariantCulture);
                limit["TurnOverAvl"] = (turnover - bought - sold).ToString(CultureInfo.InvariantCulture);
                limit["NetExp"] = Math.Abs(bought - sold).ToString(CultureInfo.InvariantCulture);
                limit["NetUtilPer"] = (net == 0 ? 0 : 100 * Math.Abs(bought - sold) / net).ToString(CultureInfo.InvariantCulture);
                limit["NetAvl"] = (net - Math.Abs(bought - sold)).ToString(CultureInfo.InvariantCulture);
                reply.EntityResp[i] = (LIMIT_DETAILS)Put(reply.EntityResp[i], limit);
                reply.NoofRecs = (short)(i + 1);
            }
            reply.EntityName = Text(record["c_aClientName"], 60);
            reply.EntityStatus = Text("A", 1);
            return reply;
        }

        /// <summary>The last price of a portfolio's security (the orders group's) and its issue size (STOCK record).</summary>
        static object PortfolioSecurity(Connection c, PORTFOLIO_SECURITY_REQ request, PORTFOLIO_SECURITY_RESP reply)
        {
            Server s = c.Server;
            string security = Text(request.SecurityId);
            Dictionary<string, string> stock = s.Records("STOCK", security).FirstOrDefault();
            reply.SecurityId = security;
            reply.LTP = s.LastPrice(Text(request.IntReqHeader.ExcgId), security);
            reply.IssueSize = stock == null ? 0 : Number(stock, "IssueSize");
            if (reply.LTP == 0 && stock == null)
            {
                reply.IntRespHeader.ErrorId = 5;
            }
            return reply;
        }

        // wrong dates of birth given for each client
        readonly Dictionary<string, int> mobjBirthTries = new Dictionary<string, int>();

        /// <summary>The date of birth of the authenticated client (dd/MM/yyyy) against its CLIENT record's DOB: ErrorId 0
        /// when it matches, 1 when not, 97 after the third wrong one.</summary>
        static object DateOfBirth(Connection c, INT_SPEEDEX_DOB_VAL_REQ request, INT_DOWNLOAD_ERROR_RESP reply)
        {
            Server s = c.Server;
            string client = Text(request.ClientId);
            Dictionary<string, string> record = s.Records("CLIENT", client).FirstOrDefault();
            DateTime given;
            bool right = record != null && record.ContainsKey("DOB") && DateTime.TryParseExact(Text(request.c_aDateOfBirth), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out given)
                && given == DateTime.ParseExact(record["DOB"], "yyyy-MM-dd", CultureInfo.InvariantCulture);
            lock (s.mobjBirthTries)
            {
                int tries;
                s.mobjBirthTries.TryGetValue(client, out tries);
                s.mobjBirthTries[client] = right ? 0 : tries + 1;
                reply.IntRespHeader.ErrorId = (short)(right ? 0 : tries + 1 >= 3 ? 97 : 1);
            }
            return reply;
        }

        /// <summary>Activates a dormant client: its details (the DORMANT record's) in the reply; it is dormant no more.</summary>
        static object ActivateClient(Connection c, INT_ARCHIVE_DORMANT_CLIENT_REQ request, INT_DORMANT_CLIENT_DETAILS_RESP reply)
        {
            Server s = c.Server;
            string client = Text(request.ClientId);
            Dictionary<string, string> record = s.Records("DORMANT", client).FirstOrDefault();
            if (record == null)
            {
                reply.IntRespHeader.ErrorId = 5;
                return reply;
            }
            lock (s.mobjActivated)
            {
                s.mobjActivated.Add(client);
            }
            reply.c_aEntityId = Text(client, 12);
            reply.c_aClientName = Text(record["ClientName"], 40);
            reply.c_aControllerId = Text(record["ControllerId"], 12);
            return Put(reply, record);
        }
    }
}
