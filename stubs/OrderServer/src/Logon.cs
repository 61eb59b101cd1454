// The stand-in's logon and access group: the login server's answer to the logon request, the relay (order server)
// logon, and what the workstation waits for before its main window opens (the day's system messages, the
// file-wise order downloads) or asks right after (additional logon data, the exchange links, the don't-know messages) or while it runs
// (keep-alive). State: the users file (id|password|date of the last password change, yyyy-MM-dd|the exchanges of
// its mutual fund segments, comma-separated, optional|its function privileges, optional|the exchanges of its currency
// (NSE, BSE) and commodity (MCX, NCDEX) segments, optional|its user type, T or W, optional: T) and the system
// messages file (user|exchange|segment|text).
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using EnumInternalTranscode = RaldeVia.MiraVex.clsConstantsEnums.EnumInternalTranscode;

namespace OrderServer
{
    public partial class Server
    {
        static readonly Row[] LogonRows =
        {
            Row.Of<LOGON_REQ, LOGON_RESPONSE>(0, EnumInternalTranscode.TC_INT_LOGON_RSP, Logon, loginPort: true),
            Row.Of<MS_VBTOUNIX_LOGON_REQ, LOGON_RESPONSE>(EnumInternalTranscode.TC_INT_LOGON_REQ, EnumInternalTranscode.TC_INT_LOGON_RSP, RelayLogon),
            Row.Of<INT_REQUEST_HEADER, INT_KEEPALIVE_RESP>(EnumInternalTranscode.KEEPALIVE, EnumInternalTranscode.TC_INT_KEEPALIVE_RESP),
            Row.Of<LOGON_REQ, LOGON_ADDITIONAL_RESPONSE>(EnumInternalTranscode.TC_INT_ADDITIONAL_LOGIN_DATA_REQ, EnumInternalTranscode.ADDITIONAL_DATA_LOGON_RSP, AdditionalLogonData),
            Row.Of<CONNECT_STATUS_REQ, CONNECT_STATUS_RESP>(EnumInternalTranscode.TC_INT_CONNECTION_STATUS_REQ, EnumInternalTranscode.TC_INT_CONNECTION_STATUS_RESP, ConnectionStatus),
            Row.Of<INT_UPDATE_COMMON_REQ, INT_UPDATE_COMMON_RESP>(EnumInternalTranscode.TC_INT_SYS_MSG_FTP_REQ, EnumInternalTranscode.TC_INT_SYS_MSG_FTP_RESP, SystemMessages),
            Row.Of<INT_UPDATE_FILE_WISE_REQ, INT_FILE_WISE_ORDERS_UPD_RESP>(EnumInternalTranscode.TC_INT_EQU_FILE_WISE_ORDERS_UPD_REQ, EnumInternalTranscode.TC_INT_EQU_FILE_WISE_ORDERS_UPD_RESP, FileWiseOrders),
            Row.Of<INT_UPDATE_FILE_WISE_REQ, INT_FILE_WISE_ORDERS_UPD_RESP>(EnumInternalTranscode.TC_INT_DRV_FILE_WISE_ORDERS_UPD_REQ, EnumInternalTranscode.TC_INT_DRV_FILE_WISE_ORDERS_UPD_RESP, FileWiseOrders),
            Row.Of<INT_UPDATE_FILE_WISE_REQ, INT_FILE_WISE_ORDERS_UPD_RESP>(EnumInternalTranscode.TC_INT_CDX_FILE_WISE_ORDERS_UPD_REQ, EnumInternalTranscode.TC_INT_CDX_FILE_WISE_ORDERS_UPD_RESP, FileWiseOrders),
            Row.Of<INT_UPDATE_FILE_WISE_REQ, INT_FILE_WISE_ORDERS_UPD_RESP>(EnumInternalTranscode.TC_INT_MCX_FILE_WISE_ORDERS_UPD_REQ, EnumInternalTranscode.TC_INT_CMD_FILE_WISE_ORDERS_UPD_RESP, FileWiseOrders),
            // The don't-know messages (system messages of code -2402): the stand-in trades only orders it holds, so it
            // has none; the header names no records and no data follows.
            Row.Of<INT_UPDATE_COMMON_REQ, INT_DOWNLOAD_COMMON_RESP_HDR>(EnumInternalTranscode.TC_INT_DK_MESSAGE_REQ, EnumInternalTranscode.TC_INT_DK_MESSAGE_RESP_HDR),
        };

        /// <summary>The user's line of the users file (id, password, last password change), or null.</summary>
        public string[] User(string id)
        {
            return File.ReadAllLines(DataFile(Setting("Users"))).Select(l => l.Split('|')).FirstOrDefault(u => u[0] == id);
        }

        /// <summary>The password as the workstation sends it: the first 8 bytes of the SHA-1 of the upper-case id and
        /// the password, in upper-case hex ('#' and that text in the users file once it was changed).</summary>
        public static string Password(string id, string password)
        {
            if (password.StartsWith("#"))
            {
                return password.Substring(1); // a changed password is kept as the workstation sent it
            }
            using (SHA1 sha = SHA1.Create())
            {
                return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(id.ToUpperInvariant() + password)).Take(8).Select(b => b.ToString("X2")));
            }
        }

        /// <summary>Why a logon is refused (null: it is not): an unknown user or a wrong password.</summary>
        string Refusal(string id, string password)
        {
            string[] user = User(id);
            return user == null ? "Invalid user id " + id : Password(id, user[1]) != password ? "Invalid password" : null;
        }

        /// <summary>
        /// The login server: the user's dates, this server as the relay and the streamer, the broadcast ports, the
        /// FTP server of the logon's download and the user's exchanges (those the request asks for); a refusal
        /// carries ErrorId and its text in Reserved. The login connection ends with the reply.
        /// </summary>
        static object Logon(Connection c, LOGON_REQ request, LOGON_RESPONSE reply)
        {
            Server s = c.Server;
            string id = Text(request.UserId);
            int user = reply.IntRespHeader.UserIdOrLogPktId;
            string refusal = s.Refusal(id, Text(request.encryp_pwd));
            reply.cm_tws_version_no = request.version_no;
            if (refusal != null)
            {
                reply.IntRespHeader.ErrorId = 1;
                reply.Reserved = Text(refusal, 200);
            }
            else
            {
                DateTime now = DateTime.Now;
                reply.SysDateTime = reply.um_Last_Login_Time = Stamp(now);
                reply.cm_equ_date = reply.cm_drv_date = reply.cm_cdx_date = reply.cm_mf_date = reply.cm_trade_date = reply.cm_mcx_date = reply.cm_ncdex_date = Stamp(now.Date);
                reply.um_last_passwd_chng_date = Stamp(DateTime.ParseExact(s.User(id)[2], "yyyy-MM-dd", CultureInfo.InvariantCulture));
                reply.um_em_entity_id = Text(id, 12);
                reply.um_local_workstation_id = Text(user.ToString(), 40);
                reply.um_user_type = (s.User(id).ElementAtOrDefault(6) + "T")[0]; // the users file's seventh field, optional: T (trader), H (sales trader) or W (the speedex operator, whose logon logs in the client of its own id)
                reply.em_entity_type = Text("DL", 2);
                reply.cm_days_allowed = short.Parse(s.Setting("DaysAllowed"));
                int.TryParse(s.Setting("MaxGtdDays"), out reply.Max_GTD_Days); // the good-till-date orders' farthest day from today
                reply.um_passwd_change_req = 'N';
                reply.cm_eod_flag = 'N';
                reply.um_updated_by = 'A';
                reply.cm_company_name = Text(s.Setting("Company"), 40);
                reply.ini_ip_address = reply.StreamerIP = Text(s.Setting("Host"), 60);
                reply.rm_port_no = (short)s.RelayPort;
                reply.StreamerPort = int.Parse(s.Setting("StreamerPort"));
                reply.ftp_host = Text(s.Setting("FtpHost"), 60);
                reply.ftp_user_id = Text(s.Setting("FtpUser"), 8);
                reply.ftp_pwd = Text(s.Setting("FtpPassword"), 80);
                reply.ftp_directory = Text(s.Setting("FtpDirectory"), 60);
                reply.FtpDownloadReq = 'Y';
                reply.twsSetupFTPParameters.VersionMandt = 'N';
                reply.twsSetupFTPParameters.SubVersion = Text(s.Setting("SetupSubVersion"), 10);
                reply.equ_bcast_port = short.Parse(s.Setting("NseEquityPort"));
                reply.drv_bcast_port = short.Parse(s.Setting("NseDerivativePort"));
                reply.cdx_bcast_port = short.Parse(s.Setting("CurrencyPort"));
                reply.common_bcast_port = short.Parse(s.Setting("CommonPort"));
                reply.bseeq_bcast_port_one = short.Parse(s.Setting("BseEquityPort"));
                reply.Mcx_Bcast_Port = short.Parse(s.Setting("McxPort"));
                reply.Ncdex_Bcast_Port = short.Parse(s.Setting("NcdexPort"));
                // Each exchange and segment has its place: NSE 0-3, BSE 4-7 (equity, derivatives, mutual funds,
                // currency), as the workstation reads them; group 1, the participant P<user> as the settlor.
                // The mutual fund segments of the users file's fourth field (exchanges, comma-separated) are granted
                // whether asked or not: the workstation asks for them only once a logon has granted them.
                string[] line = s.User(id);
                // The function privileges of the users file's fifth field (FUNC_PRIVS names, comma-separated), a bit each.
                reply.FuncPrivFlags = (short)(line.Length > 4 ? line[4].Split(',').Where(p => p != "").Sum(p => 1 << (int)Enum.Parse(typeof(RaldeVia.MiraVex.clsConstantsEnums.FUNC_PRIVS), p)) : 0);
                string[] mf = line.Length > 3 ? line[3].Split(',') : new string[0];
                string exchanges = new string(request.exchid) + string.Concat(mf.Select(e => e.PadRight(6)));
                char[] segments = request.Segment.Concat(mf.Select(e => 'M')).ToArray();
                for (int i = 0; i < segments.Length; i++)
                {
                    string exchange = exchanges.Substring(i * 6, 6).Trim();
                    int place = Array.IndexOf(new[] { "NSE", "BSE" }, exchange) * 4 + "EDMC".IndexOf(segments[i]);
                    if (exchange.Length > 0 && place >= 0 && "EDMC".IndexOf(segments[i]) >= 0)
                    {
                        reply.exch_User_det[place].ExchId = Text(exchange, 6);
                        reply.exch_User_det[place].Segment = segments[i];
                        reply.exch_User_det[place].ExchUserId = user;
                        reply.exch_User_det[place].ExchGroupId = 1;
                        reply.exch_User_det[place].Settlor = Text("P" + id, 30);
                    }
                }
                // The currency (F: NSE 3, BSE 7) and commodity (G: MCX 12, NCDEX 13) segments of the users file's sixth
                // field (exchanges, comma-separated), granted as the mutual fund ones: the request has no place to ask for them.
                foreach (string exchange in line.Length > 5 ? line[5].Split(',') : new string[0])
                {
                    int place = Array.IndexOf(new[] { "", "", "", "NSE", "", "", "", "BSE", "", "", "", "", "MCX", "NCDEX" }, exchange);
                    if (exchange.Length > 0 && place >= 0)
                    {
                        reply.exch_User_det[place].ExchId = Text(exchange, 6);
                        reply.exch_User_det[place].Segment = place < 12 ? 'F' : 'G';
                        reply.exch_User_det[place].ExchUserId = user;
                        reply.exch_User_det[place].ExchGroupId = 1;
                        reply.exch_User_det[place].Settlor = Text("P" + id, 30);
                    }
                }
            }
            // The user's privileges on NSE and BSE (EPM records): trading, client and own account dealing in each segment.
            for (int i = 0; i < 2; i++)
            {
                reply.epm_val[i] = new epm_values { epm_exm_exch_id = new[] { "NSE", "BSE" }[i], epm_status = 'Y', epm_equ_pro_allowed = 'Y', epm_drv_pro_allowed = 'Y',
                    epm_cdx_pro_allowed = 'Y', epm_equ_privilege_flags = 'Y', epm_drv_privilege_flags = 'Y', epm_cdx_privilege_flags = 'Y', epm_mf_allowed = 'Y' };
            }
            s.Addresses(ref reply);
            c.Send(reply);
            c.Close();
            return null;
        }

        partial void Addresses(ref LOGON_RESPONSE reply);

        /// <summary>The relay logon: the same check of the user and password; the connection is then the user's, for
        /// the answers and pushes of the other groups.</summary>
        static object RelayLogon(Connection c, MS_VBTOUNIX_LOGON_REQ request, LOGON_RESPONSE reply)
        {
            string refusal = c.Server.Refusal(request.UserId.ToString(), Text(request.Pwd));
            if (refusal != null)
            {
                reply.IntRespHeader.ErrorId = 1;
                reply.Reserved = Text(refusal, 200);
            }
            else
            {
                c.User = request.UserId;
            }
            return reply;
        }

        /// <summary>The exchange links of group 1: the equity and derivative links of NSE and BSE up ('1'), no FIX link.</summary>
        static object ConnectionStatus(Connection c, CONNECT_STATUS_REQ request, CONNECT_STATUS_RESP reply)
        {
            reply.CStatus[0].NseEqu = reply.CStatus[0].NseDrv = reply.CStatus[0].BseEqu = reply.CStatus[0].BseDrv = new[] { '1' };
            reply.CStatus[0].Fix = new[] { '0' };
            return reply;
        }

        /// <summary>The day's system messages of the user: written as SysMsgs&lt;user&gt;.gz into the FTP folder (one
        /// SYSTEM_MESSAGES row a line: exchange, client, security, custodian, segment, transcode, time, text), their
        /// number in the reply.</summary>
        static object SystemMessages(Connection c, INT_UPDATE_COMMON_REQ request, INT_UPDATE_COMMON_RESP reply)
        {
            Server s = c.Server;
            string user = c.User.ToString();
            string[] lines = File.ReadAllLines(s.DataFile(s.Setting("Messages"))).Select(l => l.Split('|')).Where(m => m[0] == user)
                .Select(m => string.Format("'{0}','','','','{1}',0,'{2:HH:mm:ss}','{3}'", m[1], m[2], DateTime.Now, m[3].Replace("'", "''"))).ToArray();
            string folder = Path.Combine(s.DataFile(s.Setting("FtpRoot")), s.Setting("FtpDirectory").TrimStart('/'));
            Directory.CreateDirectory(folder);
            using (GZipStream zip = new GZipStream(File.Create(Path.Combine(folder, "SysMsgs" + user + ".gz")), CompressionMode.Compress))
            {
                byte[] text = Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, lines) + Environment.NewLine);
                zip.Write(text, 0, text.Length);
            }
            reply.HostTime = Stamp(DateTime.Now);
            reply.TotalNumOfRec = lines.Length;
            return reply;
        }

        /// <summary>The file-wise order downloads: one last message (MsgType not 'D') for both exchanges ("ALL"), with no
        /// records unless the orders group names a file of the user's orders (OrderFile).</summary>
        static object FileWiseOrders(Connection c, INT_UPDATE_FILE_WISE_REQ request, INT_FILE_WISE_ORDERS_UPD_RESP reply)
        {
            reply.LastUpdTime = Stamp(DateTime.Now);
            reply.MsgType = 'L';
            reply.Exch = Text("ALL", 6);
            c.Server.OrderFile(c, request, ref reply);
            return reply;
        }

        partial void OrderFile(Connection c, INT_UPDATE_FILE_WISE_REQ request, ref INT_FILE_WISE_ORDERS_UPD_RESP reply);

        /// <summary>The server of the dealer (AFI) edition (setting AFI), whose logon reads an equity security line of 29
        /// fields (the retail line without its SIP, ETF and tick size fields): the masters are served from the FTP folder's
        /// afi/ (the folder the logon reply names), with the equity lines in that layout.</summary>
        void ServeTheEditionsMasters()
        {
            if (Setting("AFI") != "True") return;
            string root = DataFile(Setting("FtpRoot")), afi = Directory.CreateDirectory(Path.Combine(root, "afi")).FullName;
            foreach (string file in Directory.GetFiles(root, "*.txt"))
                File.WriteAllLines(Path.Combine(afi, Path.GetFileName(file)), File.ReadAllLines(file).Select(l => Path.GetFileName(file) == "EquSecurityMaster.txt"
                    && l.Split('|').Length == 36 ? string.Join("|", l.Split('|').Take(29)) : l));
            Settings.SetAttributeValue("FtpDirectory", "/afi");
        }
    }
}
