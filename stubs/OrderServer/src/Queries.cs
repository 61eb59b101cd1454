// The stand-in's query groups (a part of the partial class Server): access after the logon (the servlets of the
// additional logon data, password change, the 2FA token, client authentication), the settings the workstation keeps
// on the server (SOR preference, account freeze, trade aggregation), market status, and the shapes the query replies
// take. The data behind them: the clients file (Clients setting), one record a line, KIND|key|Name=Value|...,
// where a Name is a field of the 009 reply structure that the record fills (a field of a nested structure as
// Outer.Inner, of an array's element Array.0.Inner); names that are no field of it are the stand-in's own (e.g. a
// balance the servlets answer from). The key is the client, or what else the kind is kept by (MARKET: the exchange).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using EnumInternalTranscode = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;
using TWS_MdiResponseCodes = RaldeVia.MiraVex.clsConstantsEnums.TWS_MdiResponseCodes;

namespace OrderServer
{
    public partial class Server
    {
        static readonly Row[] AccessRows =
        {
            Row.Of<CTCL_EXPIRY_REQ, CTCL_EXPIRY_RESP>(EnumInternalTranscode.TC_INT_CERT_REQ, EnumInternalTranscode.TC_INT_CERT_EXP_RESP, Certificate),
            Row.Of<INT_REQUEST_HEADER, PASSWD_CHNG_VALID_RESP>(EnumInternalTranscode.TC_INT_PASSWD_CHNG_VALID_REQ, EnumInternalTranscode.TC_INT_PASSWD_CHANGE_VALID_RESP_Received, PasswordChangeAllowed),
            Row.Of<PASSWD_CHANGE_REQ, PASSWD_CHANGE_RESP>(EnumInternalTranscode.TC_INT_PASSWD_CHANGE_REQ, EnumInternalTranscode.TC_INT_PASSWD_CHANGE_RESP_Received, (c, q, r) => ChangePassword(c, Text(q.OldPwd), Text(q.NewPwd), r)),
            Row.Of<SPEEDEX_PASSWD_CHANGE_REQ, PASSWD_CHANGE_RESP>(EnumInternalTranscode.TC_INT_SPEEDEX_PASSWD_CHANGE_REQ, EnumInternalTranscode.TC_INT_PASSWD_CHANGE_RESP_Received, (c, q, r) => ChangePassword(c, Text(q.OldPwd), Text(q.NewPwd), r)),
            Row.Of<RANDOM_TOKEN_GEN_REQ, RANDOM_TOKEN_GEN_RESP>(EnumInternalTranscode.TC_INT_RANDOM_TOKEN_GEN_REQ, EnumInternalTranscode.TC_INT_MFD_TOKEN_GENERATION_RESP, Token),
            Row.Of<INT_OWS_CLIENT_REGISTRATION_REQ, INT_OWS_CLIENT_REGISTRATION_RESP>(EnumInternalTranscode.OWS_CLIENT_REGISTRATION_REQ, EnumInternalTranscode.TC_OWS_INT_VALIDATE_TOKEN_RESP, (c, q, r) => ClientLogin(c, q, Text(q.ClientId), r)),
            Row.Of<INT_OWS_CLIENT_ANSWER_REQ, INT_OWS_CLIENT_REGISTRATION_RESP>(EnumInternalTranscode.OWS_CLIENT_ANSWER_REQ, EnumInternalTranscode.TC_OWS_INT_VALIDATE_TOKEN_RESP, (c, q, r) => ClientLogin(c, q, Text(q.ClientId), r)),
            Row.Of<INT_OWS_CLIENT_REGISTRATION_REQ, INT_DOWNLOAD_ERROR_RESP>(EnumInternalTranscode.TC_OWS_INT_LOGIN_REQ, EnumInternalTranscode.TC_OWS_INT_LOGIN_RESP),
            Row.Of<INT_OWS_CLIENT_REGISTRATION_REQ, INT_DOWNLOAD_ERROR_RESP>(EnumInternalTranscode.TC_OWS_INT_CLIENT_LOGOUT, EnumInternalTranscode.TC_OWS_INT_CLIENT_LOGOFF_RESP),
            Row.Of<INT_OWS_CLIENT_BANK_DP_REQ, INT_OWS_CLIENT_DETAILS_RESP>(EnumInternalTranscode.INT_OWS_CLIENT_DETAILS_REQ, EnumInternalTranscode.TC_INT_OWS_CLIENT_DETAILS_RESP, ClientDetails),
        };

        static readonly Row[] SettingsRows =
        {
            Row.Of<INT_PREF_EXCH_REQ, INT_PREF_EXCH_RESP>(EnumInternalTranscode.TC_INT_PREF_EXCH_REQ, EnumInternalTranscode.TC_INT_EXCHSWITCH_RESP, PreferredExchange),
            Row.Of<FREEZE_UNFREEZE_REQ, FREEZE_UNFREEZE_RESP>(EnumInternalTranscode.FREEZE, EnumInternalTranscode.TC_INT_FREEZE_UNFREEZE_RESP, Freeze),
            Row.Of<TRADE_AGGREGATION_REQ, TRADE_AGGREGATION_TYPE_RESP>(EnumInternalTranscode.TC_INT_TRADE_AGGREGATION_REQ, EnumInternalTranscode.TC_INT_TRADE_AGGREGATION_TYPE_RESP, TradeAggregation),
            Row.Of<TRADE_AGGREGATION_REQ, TRADE_AGGREGATION_TYPE_RESP>(EnumInternalTranscode.TC_INT_TRADE_AGGREGATION_TYPE_REQ, EnumInternalTranscode.TC_INT_TRADE_AGGREGATION_TYPE_RESP, TradeAggregation),
            Row.Of<TRADE_AGGREGATION_REQ, TRADE_AGGREGATION_TYPE_RESP>(EnumInternalTranscode.TC_INT_MOD_TRADE_AGGREGATION_REQ, EnumInternalTranscode.TC_INT_TRADE_AGGREGATION_TYPE_RESP, TradeAggregation),
            Row.Of<TRADE_AGGREGATION_REQ, TRADE_AGGREGATION_TYPE_RESP>(EnumInternalTranscode.TC_INT_DRV_MOD_TRADE_AGGREGATION_REQ, EnumInternalTranscode.TC_INT_TRADE_AGGREGATION_TYPE_RESP, TradeAggregation),
            Row.Of<INT_EXCH_MARKET_STATUS_REQ, INT_EXCH_MARKET_STATUS_RESP>(EnumInternalTranscode.INTERACTIVE_EXCNGMKTSTATUSREQ, EnumInternalTranscode.TC_INT_EXCH_SCA_MARKET_STATUS_RESP, MarketStatus),
        };

        static readonly Row[] UtilityRows =
        {
            Row.Of<ARBITRAGE_REQ, SIMUL_OE_RESP>(EnumInternalTranscode.OE_COMBO_REJ, EnumInternalTranscode.TC_INT_SIMUL_ORDER_VALID_RESP, SimultaneousCheck),
            Row.Of<SEC_HEADER_REQ, INT_DRV_OPEN_INTEREST_RESP>(EnumInternalTranscode.INT_DRV_OPEN_INTEREST_REQ, EnumInternalTranscode.TC_INT_DRV_OPEN_INTEREST_RESP, OpenInterest),
            Row.Of<UTIL_INDEX_VAL_REQ, UTIL_INDEX_VAL_RESP>(EnumInternalTranscode.InternalReq_UTIL_INDEX_VAL_REQ, EnumInternalTranscode.TC_INT_INDEX_VAL_RESP, IndexValue),
            Row.Of<MS_LTP_PFOLIO_REQ, MS_LTP_PFOLIO_RESP>(EnumInternalTranscode.InternalReq_MS_LTP_PFOLIO_REQ, EnumInternalTranscode.TC_INT_LTP_PORTFOLIO_RESP, PortfolioPrices),
            Row.Of<BHAV_COPY_SINGLE_SEC_QUERY_REQ, BHAV_COPY_SINGLE_SEC_QUERY_RESP>(EnumInternalTranscode.TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_REQ, EnumInternalTranscode.TC_INT_BHAV_COPY_SINGLE_SEC_QUERY_RESP, (c, q, r) => BhavCopy(c, q, r)),
            Row.Of<BHAV_COPY_SINGLE_SEC_QUERY_REQ, BHAV_COPY_DRV_SINGLE_SEC_QUERY_RESP>(EnumInternalTranscode.TC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_REQ, EnumInternalTranscode.TC_INT_DRV_BHAV_COPY_SINGLE_SEC_QUERY_RESP, (c, q, r) => BhavCopy(c, q, r)),
        };

        // the state of the settings the workstation changes: password changes of the day, SOR preferences, frozen
        // accounts, trade aggregation times, 2FA tokens (user and client -> token)
        readonly Dictionary<string, int> mobjPasswordChanges = new Dictionary<string, int>();
        readonly Dictionary<string, string> mobjPreferredExchange = new Dictionary<string, string>();
        readonly HashSet<string> mobjFrozen = new HashSet<string>();
        readonly Dictionary<double, int> mobjAggregation = new Dictionary<double, int>();
        readonly Dictionary<string, int> mobjRandomTokens = new Dictionary<string, int>();
        readonly Random mobjRandom = new Random();

        #region the clients file and the shapes of the replies

        /// <summary>The records of a kind in the clients file, of one key (a client; any when it is null), in file
        /// order; each a dictionary of its Name=Value pairs with the key under "Key".</summary>
        public List<Dictionary<string, string>> Records(string kind, string client = null)
        {
            string file = DataFile(Setting("Clients"));
            List<Dictionary<string, string>> records = new List<Dictionary<string, string>>();
            foreach (string[] parts in File.ReadAllLines(file).Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Split('|')))
            {
                if (parts[0] == kind && (client == null || string.Equals(parts[1], client.Trim(), StringComparison.OrdinalIgnoreCase)))
                {
                    Dictionary<string, string> record = parts.Skip(2).Select(p => p.Split(new[] { '=' }, 2)).ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : string.Empty);
                    record["Key"] = parts[1];
                    records.Add(record);
                }
            }
            return records;
        }

        /// <summary>Whether the clients file knows the client (a CLIENT record).</summary>
        public bool Known(string client)
        {
            return Records("CLIENT", client).Count > 0;
        }

        /// <summary>Sets the fields of a structure that a record names: text into a character field, a number, a
        /// single character; Outer.Inner for a field of a nested structure. Returns the (boxed) structure.</summary>
        public static object Put(object target, IDictionary<string, string> record)
        {
            foreach (KeyValuePair<string, string> pair in record)
            {
                Set(target, pair.Key.Split('.'), 0, pair.Value);
            }
            return target;
        }

        static void Set(object target, string[] path, int at, object value)
        {
            FieldInfo field = target.GetType().GetField(path[at]);
            if (field == null)
            {
                return;
            }
            int index;
            if (at + 2 < path.Length && field.FieldType.IsArray && int.TryParse(path[at + 1], out index))
            {
                Array items = (Array)field.GetValue(target);
                object item = items.GetValue(index);
                Set(item, path, at + 2, value);
                items.SetValue(item, index);
                return;
            }
            if (at + 1 < path.Length)
            {
                object inner = field.GetValue(target);
                Set(inner, path, at + 1, value);
                field.SetValue(target, inner);
                return;
            }
            Type type = field.FieldType;
            string text = Convert.ToString(value, CultureInfo.InvariantCulture);
            if (type == typeof(char[]))
            {
                field.SetValue(target, Text(text, field.GetCustomAttribute<MarshalAsAttribute>().SizeConst));
            }
            else if (type == typeof(char))
            {
                field.SetValue(target, text.Length > 0 ? text[0] : '\0');
            }
            else if (type == typeof(string) || !type.IsPrimitive)
            {
                field.SetValue(target, value);
            }
            else
            {
                field.SetValue(target, Convert.ChangeType(text.Length == 0 ? "0" : text, type, CultureInfo.InvariantCulture));
            }
        }

        /// <summary>Sets one field by name (see Put).</summary>
        public static object Put(object target, string field, object value)
        {
            Set(target, field.Split('.'), 0, value);
            return target;
        }

        /// <summary>One reply per record: filled from the request, then from its record.</summary>
        public List<object> Replies(object request, Type type, EnumInternalTranscode code, IEnumerable<IDictionary<string, string>> records)
        {
            return records.Select(r => Put(Fill(request, type, (short)code), r)).ToList();
        }

        /// <summary>A list as a header with its number of records (countField) and then the records.</summary>
        public object Listed(Connection c, object request, Type header, EnumInternalTranscode code, string countField, IList<object> records)
        {
            c.Send(Put(Fill(request, header, (short)code), countField, records.Count));
            foreach (object record in records)
            {
                c.Send(record);
            }
            return null;
        }

        /// <summary>A list as records flagged 'D' (more follow) in flagField until the last, which carries last; with no
        /// record one empty reply carries last.</summary>
        public object Flagged(Connection c, object request, Type type, EnumInternalTranscode code, string flagField, IList<object> records, char last = 'L')
        {
            if (records.Count == 0)
            {
                records = new List<object> { Fill(request, type, (short)code) };
            }
            for (int i = 0; i < records.Count; i++)
            {
                c.Send(Put(records[i], flagField, i + 1 < records.Count ? 'D' : last));
            }
            return null;
        }

        /// <summary>Records packed into the array field of a reply (as many to a reply as the array holds, their
        /// number in countField), the replies flagged 'D' in flagField until the last, which carries last; none when
        /// there is no record.</summary>
        public List<object> Packed(object request, Type type, EnumInternalTranscode code, string arrayField, string countField, string flagField, IList<Dictionary<string, string>> records, char last = 'L')
        {
            List<object> replies = new List<object>();
            FieldInfo array = type.GetField(arrayField);
            int size = array.GetCustomAttribute<MarshalAsAttribute>().SizeConst;
            for (int at = 0; at < records.Count; at += size)
            {
                object reply = Fill(request, type, (short)code);
                Array items = (Array)array.GetValue(reply);
                int n = Math.Min(size, records.Count - at);
                for (int i = 0; i < n; i++)
                {
                    items.SetValue(Put(items.GetValue(i), records[at + i]), i);
                }
                Put(reply, countField, n);
                replies.Add(reply);
            }
            for (int i = 0; i < replies.Count && flagField != null; i++)
            {
                Put(replies[i], flagField, i + 1 < replies.Count ? 'D' : last);
            }
            return replies;
        }

        /// <summary>A number of a record (0 when it has none).</summary>
        public static double Number(IDictionary<string, string> record, string name)
        {
            string value;
            return record.TryGetValue(name, out value) && value.Length > 0 ? double.Parse(value, CultureInfo.InvariantCulture) : 0;
        }

        #endregion

        #region access

        /// <summary>The addresses the logon reply has no room for: the UPI hold and mandate registration servlets.</summary>
        static object AdditionalLogonData(Connection c, LOGON_REQ request, LOGON_ADDITIONAL_RESPONSE reply)
        {
            reply.ITS_UPI_SERVLET = Text(c.Server.Servlet("upi"), 200);
            reply.ITS_MANDATE_REG_SERVLET = Text(c.Server.Servlet("mandate"), 200);
            return reply;
        }

        /// <summary>The CTCL certificate of each exchange the user trades on (CERT records: ExcgId, Segment, expiry
        /// date yyyy-MM-dd): days to its expiry, one record flagged 'D' until the last ('T').</summary>
        static object Certificate(Connection c, CTCL_EXPIRY_REQ request, CTCL_EXPIRY_RESP reply)
        {
            Server s = c.Server;
            List<object> records = new List<object>();
            foreach (Dictionary<string, string> certificate in s.Records("CERT"))
            {
                CTCL_EXPIRY_RESP record = (CTCL_EXPIRY_RESP)s.Fill(request, typeof(CTCL_EXPIRY_RESP), reply.IntRespHeader.MsgCode);
                DateTime expiry = DateTime.ParseExact(certificate["Expiry"], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                int days = (int)(expiry - DateTime.Today).TotalDays;
                record.IntRespHeader.ExcgId = Text(certificate["ExcgId"], 6);
                record.IntRespHeader.Segment = certificate["Segment"][0];
                record.ExpiryDate = Text(expiry.ToString("dd-MMM-yyyy", CultureInfo.InvariantCulture), 11);
                record.DaysToExpire = (short)Math.Abs(days);
                record.StatusIndicator = days == 0 ? 0 : days > 0 ? 1 : 2;
                record.NoOfRecs = 1;
                records.Add(record);
            }
            return records.Count == 0 ? null : s.Flagged(c, request, typeof(CTCL_EXPIRY_RESP), EnumInternalTranscode.TC_INT_CERT_EXP_RESP, "MsgType", records, 'T');
        }

        /// <summary>A password may be changed twice a day.</summary>
        static object PasswordChangeAllowed(Connection c, INT_REQUEST_HEADER request, PASSWD_CHNG_VALID_RESP reply)
        {
            int changes;
            lock (c.Server.mobjPasswordChanges)
            {
                c.Server.mobjPasswordChanges.TryGetValue(c.User + DateTime.Today.ToString("yyyyMMdd"), out changes);
            }
            reply.PwdChngAllowed = Text(changes < 2 ? "Y" : "N", 1);
            return reply;
        }

        /// <summary>A password change: the old password (as the workstation sends it, see Password) must be the user's;
        /// the new one is kept in the users file as it is sent ('#' and the text), with today as the date of the
        /// change.</summary>
        static object ChangePassword(Connection c, string oldPassword, string newPassword, PASSWD_CHANGE_RESP reply)
        {
            Server s = c.Server;
            string id = c.User.ToString();
            lock (s.mobjPasswordChanges)
            {
                string[] user = s.User(id);
                if (user == null || Password(id, user[1]) != oldPassword)
                {
                    reply.intRespHeader.ErrorId = 1;
                    reply.Message = Text("The old password is not correct.", 150);
                    return reply;
                }
                if (newPassword.Length == 0 || newPassword == oldPassword)
                {
                    reply.intRespHeader.ErrorId = 1;
                    reply.Message = Text("The new password must differ from the old one.", 150);
                    return reply;
                }
                string file = s.DataFile(s.Setting("Users"));
                File.WriteAllLines(file, File.ReadAllLines(file).Select(l => l.Split('|')[0] == id ? string.Join("|", new[] { id, "#" + newPassword, DateTime.Today.ToString("yyyy-MM-dd") }.Concat(l.Split('|').Skip(3))) : l));
                string day = id + DateTime.Today.ToString("yyyyMMdd");
                int changes;
                s.mobjPasswordChanges.TryGetValue(day, out changes);
                s.mobjPasswordChanges[day] = changes + 1;
            }
            reply.Message = Text("Password changed successfully.", 150);
            return reply;
        }

        /// <summary>The 2FA token of a user for a client (echoed SeqNo and client): a new random number, kept for the
        /// servlets that check it (RT_TOKEN).</summary>
        static object Token(Connection c, RANDOM_TOKEN_GEN_REQ request, RANDOM_TOKEN_GEN_RESP reply)
        {
            Server s = c.Server;
            lock (s.mobjRandomTokens)
            {
                reply.Token = s.mobjRandom.Next(100000, 999999);
                s.mobjRandomTokens[c.User + "|" + Text(request.ClientId)] = reply.Token;
            }
            return reply;
        }

        /// <summary>Whether a token is the last one given to the user for the client.</summary>
        public bool TokenValid(string user, string client, string token)
        {
            int value;
            lock (mobjRandomTokens)
            {
                return mobjRandomTokens.TryGetValue(user + "|" + client, out value) && value.ToString() == token;
            }
        }

        /// <summary>Client authentication (its token, or the first-time answers): a known client whose TokenId (when
        /// one was sent) is the CLIENT record's gets its name, token and strategy (the client's login, which the
        /// workstation's Continue asks for, is answered by its row); else the invalid client id's or the invalid token's
        /// error id.</summary>
        static object ClientLogin(Connection c, object request, string client, INT_OWS_CLIENT_REGISTRATION_RESP reply)
        {
            Server s = c.Server;
            Dictionary<string, string> record = s.Records("CLIENT", client).FirstOrDefault();
            FieldInfo token = request.GetType().GetField("TokenId");
            string sent = token == null ? null : Text((char[])token.GetValue(request));
            if (record == null)
            {
                reply.IntRespHeader.ErrorId = (short)TWS_MdiResponseCodes.InvalidClientId;
                return reply;
            }
            if (sent != null && record.ContainsKey("TokenId") && record["TokenId"] != sent)
            {
                reply.IntRespHeader.ErrorId = (short)TWS_MdiResponseCodes.TokenIdIsInvalid;
                return reply;
            }
            reply.clientid = Text(client, 12);
            reply.ClinetName = Text(record["c_aClientName"], 60);
            reply.TokenId = Text(sent ?? string.Empty, 20);
            return Put(reply, record);
        }

        /// <summary>The client's details (its CLIENT record); ErrorId 1 for an unknown client.</summary>
        static object ClientDetails(Connection c, INT_OWS_CLIENT_BANK_DP_REQ request, INT_OWS_CLIENT_DETAILS_RESP reply)
        {
            Dictionary<string, string> record = c.Server.Records("CLIENT", Text(request.ClientId)).FirstOrDefault();
            if (record == null)
            {
                reply.IntRespHeader.ErrorId = 1;
                return reply;
            }
            reply.c_aEntityId = Text(record["Key"], 12);
            return Put(reply, record);
        }

        #endregion

        #region settings kept on the server

        /// <summary>The SOR preferred exchange of a client: G(et) answers the one kept (the PREF record's ExchId at
        /// first), S(et) keeps the one sent.</summary>
        static object PreferredExchange(Connection c, INT_PREF_EXCH_REQ request, INT_PREF_EXCH_RESP reply)
        {
            Server s = c.Server;
            string client = Text(request.ClientId);
            lock (s.mobjPreferredExchange)
            {
                if (Text(request.GetSet) == "S")
                {
                    s.mobjPreferredExchange[client] = Text(request.ExchId);
                }
                string exchange;
                if (!s.mobjPreferredExchange.TryGetValue(client, out exchange))
                {
                    exchange = s.Records("PREF", client).Select(r => r["ExchId"]).FirstOrDefault() ?? string.Empty;
                }
                reply.ExchId = Text(exchange, 6);
            }
            return reply;
        }

        /// <summary>Account freeze: S(tatus) answers Y/N, F(reeze) E (already frozen), C with the pending orders when
        /// the client has any (the orders group's count) or S, U(nfreeze) F (not frozen) or U.</summary>
        static object Freeze(Connection c, FREEZE_UNFREEZE_REQ request, FREEZE_UNFREEZE_RESP reply)
        {
            Server s = c.Server;
            string client = Text(request.ClientId);
            string remark;
            lock (s.mobjFrozen)
            {
                bool frozen = s.mobjFrozen.Contains(client);
                switch (request.ActionFlag[0])
                {
                    case 'S':
                        remark = frozen ? "Y" : "N";
                        break;
                    case 'F':
                        int equity = 0, derivative = 0;
                        s.PendingOrders(client, ref equity, ref derivative);
                        reply.NoOfRecordsEQU_N = equity;
                        reply.NoOfRecordsDRV_N = derivative;
                        remark = frozen ? "E" : equity + derivative > 0 ? "C" : "S";
                        if (remark == "S")
                        {
                            s.mobjFrozen.Add(client);
                        }
                        break;
                    case 'U':
                        remark = frozen ? "U" : "F";
                        s.mobjFrozen.Remove(client);
                        break;
                    default:
                        remark = "Unknown action";
                        break;
                }
            }
            reply.Remarks = Text(remark, 24);
            return reply;
        }

        /// <summary>The number of pending orders of a client in equity and derivatives (the orders group counts them).</summary>
        partial void PendingOrders(string client, ref int equity, ref int derivative);

        /// <summary>Trade aggregation of an order instruction: a request with a time (SchTime) keeps it, one without
        /// answers the time kept (0: none).</summary>
        static object TradeAggregation(Connection c, TRADE_AGGREGATION_REQ request, TRADE_AGGREGATION_TYPE_RESP reply)
        {
            Server s = c.Server;
            lock (s.mobjAggregation)
            {
                if (request.SchTime != 0)
                {
                    s.mobjAggregation[request.InternalRefID] = request.SchTime;
                }
                int time;
                s.mobjAggregation.TryGetValue(request.InternalRefID, out time);
                reply.SchTime = time;
            }
            return reply;
        }

        /// <summary>The market status of the exchanges (MARKET records: the exchange, c_Segment and the market types
        /// with their status, e.g. NL=1), those of the asked exchange and segment when the request names them (ALL and
        /// '%': every one); up to 11 to a reply.</summary>
        static object MarketStatus(Connection c, INT_EXCH_MARKET_STATUS_REQ request, INT_EXCH_MARKET_STATUS_RESP reply)
        {
            Server s = c.Server;
            string exchange = Text(request.Exchange);
            List<Dictionary<string, string>> markets = s.Records("MARKET").Where(m => (exchange.Length == 0 || exchange == "ALL" || m["Key"] == exchange)
                && ("\0 %".IndexOf(request.Segment) >= 0 || m["c_Segment"][0] == request.Segment)).ToList();
            foreach (Dictionary<string, string> market in markets)
            {
                int n = 0;
                market["c_aExchid"] = market["Key"];
                foreach (KeyValuePair<string, string> type in market.Where(p => p.Key != "Key" && p.Key != "c_aExchid" && p.Key != "c_Segment").ToList())
                {
                    market["sSUB_SCA_MKT_TYPE." + n + ".c_aMktType"] = type.Key;
                    market["sSUB_SCA_MKT_TYPE." + n++ + ".iMktStatus"] = type.Value;
                }
            }
            List<object> replies = s.Packed(request, typeof(INT_EXCH_MARKET_STATUS_RESP), EnumInternalTranscode.TC_INT_EXCH_SCA_MARKET_STATUS_RESP, "sSUB_EXCH_SCA_MARKET_STATUS_RESP", "iNoOfPackets", "c_MsgType", markets);
            foreach (object one in replies)
            {
                c.Send(one);
            }
            return replies.Count == 0 ? reply : null;
        }

        #endregion

        #region utilities: open interest, index value, an index portfolio's last prices

        /// <summary>The open interest of a contract (its exchange token): the long positions of the day's trades in it;
        /// the previous day's is none (0). ErrorId 5 when no trade holds the contract.</summary>
        static object OpenInterest(Connection c, SEC_HEADER_REQ request, INT_DRV_OPEN_INTEREST_RESP reply)
        {
            string exchange = Text(request.IntReqHeader.ExcgId), token = Text(request.c_SecurityId);
            List<Trade> trades;
            lock (c.Server.Trades)
            {
                trades = c.Server.Trades.Where(t => t.Exchange == exchange && t.Token == token).ToList();
            }
            reply.CurrentOpenInterest = trades.GroupBy(t => t.Client).Sum(g => Math.Max(0, g.Sum(t => t.Side == 'B' ? t.Quantity : -t.Quantity)));
            reply.IntRespHeader.ErrorId = (short)(trades.Count == 0 ? 5 : 0);
            return reply;
        }

        /// <summary>The value of an index of the index master by its name (the flag echoed); ErrorId 1 when it holds none.</summary>
        static object IndexValue(Connection c, UTIL_INDEX_VAL_REQ request, UTIL_INDEX_VAL_RESP reply)
        {
            Index index = c.Server.Indices().FirstOrDefault(i => i.Name == Text(request.IndexName));
            reply.SentFlag = request.SentFlag;
            reply.IndexVal = index == null ? 0 : (float)index.Value;
            reply.IntRespHeader.ErrorId = (short)(index == null ? 1 : 0);
            return reply;
        }

        /// <summary>The last prices of the securities of an index portfolio (PortfolioMaster.txt of the FTP folder:
        /// exchange|index|issue size|security), 20 to a reply flagged 'D' until the last ('E'); one empty reply when
        /// the portfolio holds none.</summary>
        static object PortfolioPrices(Connection c, MS_LTP_PFOLIO_REQ request, MS_LTP_PFOLIO_RESP reply)
        {
            Server s = c.Server;
            string exchange = Text(request.IntReqHeader.ExcgId), name = Text(request.IndexName);
            string[][] securities = File.ReadAllLines(Path.Combine(s.DataFile(s.Setting("FtpRoot")), "PortfolioMaster.txt")).Select(l => l.Split('|'))
                .Where(l => l.Length > 3 && l[0] == exchange && l[1] == name).ToArray();
            for (int at = 0; at == 0 || at < securities.Length; at += 20)
            {
                MS_LTP_PFOLIO_RESP one = (MS_LTP_PFOLIO_RESP)s.Fill(request, typeof(MS_LTP_PFOLIO_RESP), (short)EnumInternalTranscode.TC_INT_LTP_PORTFOLIO_RESP);
                foreach (string[] security in securities.Skip(at).Take(20))
                {
                    one.SecLtpDetailsIn[one.NoofRecs++] = new SUB_MS_LTP_PFOLIO_RESP { SecurityId = security[3], LtpPrice = s.LastPrice(exchange, security[3]) };
                }
                one.MsgType = at + 20 < securities.Length ? 'D' : 'E';
                c.Send(one);
            }
            return null;
        }

        /// <summary>A security's bhav copy of a past day (equity: its security id, derivatives: its token): the stand-in holds
        /// the closes of the last working day before today (the prices file) and the 52-week range of a STOCK record; ErrorId 5
        /// (no data) for another day or a security not in the masters.</summary>
        static object BhavCopy(Connection c, BHAV_COPY_SINGLE_SEC_QUERY_REQ request, object reply)
        {
            Server s = c.Server;
            Security security = s.Find(Text(request.IntReqHeader.ExcgId), Text(request.SecurityId));
            DateTime day = DateTime.Today.AddDays(-1);
            while (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday)
            {
                day = day.AddDays(-1);
            }
            bool held = security != null && Text(request.Date) == day.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) && s.Close(security) > 0;
            Put(reply, "intRespHeader.ErrorId", held ? 0 : 5);
            // the screen compares the security and market type with its own fields, which end where their text does
            Put(reply, "SecurityId", Text(request.SecurityId));
            Put(reply, "MarketType", Text(request.MarketType));
            if (held)
            {
                Put(reply, "DateResp", Text(request.Date));
                Put(reply, "ClosingPrice", s.Close(security));
                Dictionary<string, string> stock = s.Records("STOCK", security.Id).FirstOrDefault(r => r.TryGetValue("ExcgId", out string exchange) && exchange == security.Exchange);
                if (stock != null)
                {
                    Put(reply, "Week52High", stock["Week52High"]);
                    Put(reply, "Week52Low", stock["Week52Low"]);
                }
            }
            return reply;
        }

        #endregion
    }
}
