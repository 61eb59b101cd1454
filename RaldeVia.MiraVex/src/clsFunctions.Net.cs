using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Renci.SshNet;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Encryption of the session keys and passwords, the requests sent to the order server,
    /// file transfer (FTP, SFTP), the HTTP calls to the ITS server and the UPI payment checks.
    /// </summary>
    public partial class clsFunctions
    {
        private static readonly RandomNumberGenerator mobjRandom = RandomNumberGenerator.Create();
        private SftpClient mobjSftp;

        #region "Session keys and passwords"
        /// <summary>
        /// Three new random 8-character keys (letters and digits) for the logon's triple DES
        /// session; text fields blank.
        /// </summary>
        public static void DES3_Gen_Keys(ref DESSTRUCT pDes)
        {
            const string cstrChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            byte[] bytRandom = new byte[24];
            mobjRandom.GetBytes(bytRandom);
            char[] chrKeys = bytRandom.Select(b => cstrChars[b % cstrChars.Length]).ToArray();
            pDes.Key1 = chrKeys.Take(8).ToArray();
            pDes.Key2 = chrKeys.Skip(8).Take(8).ToArray();
            pDes.Key3 = chrKeys.Skip(16).Take(8).ToArray();
            pDes.PlainText = new string(' ', 16).ToCharArray();
            pDes.CipherText = new char[16];
        }

        /// <summary>
        /// Encrypts the 16 characters of PlainText with triple DES (Key1, Key2, Key3; ECB, no
        /// padding) into CipherText, one byte a char. 1 on success, 0 when the keys are unusable.
        /// </summary>
        public static int DES3_Encrypt(ref DESSTRUCT pDes)
        {
            try
            {
                byte[] bytKey = Encoding.Default.GetBytes(new string(pDes.Key1) + new string(pDes.Key2) + new string(pDes.Key3));
                byte[] bytPlain = Encoding.Default.GetBytes(new string(pDes.PlainText).PadRight(16).Substring(0, 16));
                using (TripleDES des = TripleDES.Create())
                {
                    des.Mode = CipherMode.ECB;
                    des.Padding = PaddingMode.None;
                    des.Key = bytKey;
                    byte[] bytCipher = des.CreateEncryptor().TransformFinalBlock(bytPlain, 0, bytPlain.Length);
                    pDes.CipherText = bytCipher.Select(b => (char)b).ToArray();
                }
                return 1;
            }
            catch (CryptographicException)
            {
                return 0;
            }
            catch (ArgumentException)
            {
                return 0;
            }
        }

        /// <summary>
        /// The cipher text of the structure as upper case hex (32 characters), the form in which
        /// encrypted passwords travel.
        /// </summary>
        public string vbf(ref DESSTRUCT pDes)
        {
            return string.Concat((pDes.CipherText ?? new char[0]).Select(c => ((byte)c).ToString("X2")));
        }

        /// <summary>
        /// RSA (PKCS#1 v1.5) encryption of a text with the public key of a PEM file
        /// ("BEGIN PUBLIC KEY" or "BEGIN RSA PUBLIC KEY"); null when the key cannot be read.
        /// </summary>
        public byte[] RsaEncrypt(string pstrData, string pstrPublicKeyPath, string pstrReserved)
        {
            try
            {
                RSAParameters rsaKey = ReadPemPublicKey(File.ReadAllText(pstrPublicKeyPath));
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(rsaKey);
                    return rsa.Encrypt(Encoding.Default.GetBytes(pstrData), false);
                }
            }
            catch (Exception ex)
            {
                LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFunctions:RsaEncrypt", pstrPublicKeyPath, ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
                return null;
            }
        }

        private static RSAParameters ReadPemPublicKey(string pstrPem)
        {
            string strBase64 = string.Concat(pstrPem.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("-----")));
            byte[] bytDer = Convert.FromBase64String(strBase64);
            int intPos = 0;
            ReadDerHeader(bytDer, ref intPos, 0x30);
            if (bytDer[intPos] == 0x30)
            {
                // SubjectPublicKeyInfo: skip the algorithm, open the bit string.
                int intAlgorithm = ReadDerHeader(bytDer, ref intPos, 0x30);
                intPos += intAlgorithm;
                ReadDerHeader(bytDer, ref intPos, 0x03);
                intPos++;
                ReadDerHeader(bytDer, ref intPos, 0x30);
            }
            RSAParameters rsaKey = new RSAParameters();
            rsaKey.Modulus = ReadDerInteger(bytDer, ref intPos);
            rsaKey.Exponent = ReadDerInteger(bytDer, ref intPos);
            return rsaKey;
        }

        private static int ReadDerHeader(byte[] pbytDer, ref int pintPos, byte pbytTag)
        {
            if (pbytDer[pintPos++] != pbytTag)
            {
                throw new CryptographicException("Unexpected key structure");
            }
            int intLength = pbytDer[pintPos++];
            if (intLength > 0x80)
            {
                int intBytes = intLength - 0x80;
                intLength = 0;
                for (int i = 0; i < intBytes; i++)
                {
                    intLength = (intLength << 8) | pbytDer[pintPos++];
                }
            }
            return intLength;
        }

        private static byte[] ReadDerInteger(byte[] pbytDer, ref int pintPos)
        {
            int intLength = ReadDerHeader(pbytDer, ref pintPos, 0x02);
            byte[] bytValue = new byte[intLength];
            Array.Copy(pbytDer, pintPos, bytValue, 0, intLength);
            pintPos += intLength;
            int intSkip = 0;
            while (intSkip < bytValue.Length - 1 && bytValue[intSkip] == 0)
            {
                intSkip++;
            }
            return bytValue.Skip(intSkip).ToArray();
        }

        /// <summary>
        /// The password form sent in a logon: the first 16 hex characters of the SHA-1 of the
        /// upper-case user id and the password.
        /// </summary>
        public string EncryptPassword(string pstrUserId, string pstrPassword)
        {
            return HashPassword(SHA1.Create(), (pstrUserId ?? string.Empty).Trim().ToUpperInvariant() + (pstrPassword ?? string.Empty));
        }

        /// <summary>
        /// The password form of the IBSL organisation's gateway (SHA-256 based).
        /// </summary>
        public string EncryptPasswordIBSL(string pstrUserId, string pstrPassword)
        {
            return HashPassword(SHA256.Create(), (pstrUserId ?? string.Empty).Trim().ToUpperInvariant() + (pstrPassword ?? string.Empty));
        }

        /// <summary>
        /// The password form of the LANRADEX organisation's gateway (MD5 based).
        /// </summary>
        public string EncryptPasswordLANRADEX(string pstrUserId, string pstrPassword)
        {
            return HashPassword(MD5.Create(), (pstrUserId ?? string.Empty).Trim().ToUpperInvariant() + (pstrPassword ?? string.Empty));
        }

        private static string HashPassword(HashAlgorithm pobjHash, string pstrText)
        {
            using (pobjHash)
            {
                byte[] bytHash = pobjHash.ComputeHash(Encoding.UTF8.GetBytes(pstrText));
                return string.Concat(bytHash.Take(8).Select(b => b.ToString("X2")));
            }
        }

        /// <summary>
        /// AES of the order server's public channel with the session keys (Key1..Key3 as the
        /// 192-bit key, zero IV, PKCS7). pblnEncrypted false passes the bytes through.
        /// </summary>
        public byte[] AES_Encrypt(byte[] pbytData, bool pblnEncrypted = true)
        {
            return pblnEncrypted ? AesTransform(pbytData, true) : pbytData;
        }

        public byte[] AES_Decrypt(byte[] pbytData, bool pblnEncrypted = true)
        {
            return pblnEncrypted ? AesTransform(pbytData, false) : pbytData;
        }

        private static byte[] AesTransform(byte[] pbytData, bool pblnEncrypt)
        {
            DESSTRUCT keys = clsBALCommon.gobjStructureDesstruct;
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.Default.GetBytes(new string(keys.Key1 ?? new char[0]) + new string(keys.Key2 ?? new char[0]) + new string(keys.Key3 ?? new char[0])).Concat(new byte[24]).Take(24).ToArray();
                aes.IV = new byte[16];
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                using (ICryptoTransform transform = pblnEncrypt ? aes.CreateEncryptor() : aes.CreateDecryptor())
                {
                    return transform.TransformFinalBlock(pbytData, 0, pbytData.Length);
                }
            }
        }

        /// <summary>
        /// A message to the voice response (IVRS) black box: status, id, flag and code joined by
        /// '|' and sent Base64-coded.
        /// </summary>
        public string Encrypt_BB(string pstrStatus, string pstrId, string pstrFlag, int pintCode)
        {
            return Convert.ToBase64String(Encoding.ASCII.GetBytes(pstrStatus + "|" + pstrId + "|" + pstrFlag + "|" + pintCode));
        }

        /// <summary>
        /// Reads a black box message (status|id|...) and keeps its status and id in BB_UserStatus
        /// and BB_UserId.
        /// </summary>
        public string DecryptBB(string pstrMessage)
        {
            string strText = (pstrMessage ?? string.Empty).Trim();
            try
            {
                strText = Encoding.ASCII.GetString(Convert.FromBase64String(strText));
            }
            catch (FormatException)
            {
            }
            string[] arrFields = strText.Split('|');
            if (arrFields.Length >= 2)
            {
                clsVariables.BB_UserStatus = arrFields[0].Trim();
                clsVariables.BB_UserId = arrFields[1].Trim();
            }
            return strText;
        }
        #endregion

        #region "Requests to the order server"
        private static INT_REQUEST_HEADER RequestHeader(clsConstantsEnums.EnumInternalTranscode pTransCode, string pstrExch, string pstrSegment, int pintLength, int pintSeqNo = 0)
        {
            INT_REQUEST_HEADER header = new INT_REQUEST_HEADER();
            header.SeqNo = pintSeqNo != 0 ? pintSeqNo : (int)clsBALCommon.gobjclsFunction.GetOrderSequenceNumber();
            header.MsgLength = (short)pintLength;
            header.InternalTransCode = (short)pTransCode;
            header.ExcgId = (pstrExch ?? string.Empty).Trim().PadRight(6).Substring(0, 6).ToCharArray();
            int intUserId;
            int.TryParse(clsBALCommon.gobjclsLogin.UserId, out intUserId);
            header.UserIdOrLogPktId = intUserId;
            header.UserTypeOrLogInfoType = clsBALCommon.gobjclsLogin.UserType.ToString().ToCharArray();
            header.Segment = ((pstrSegment ?? string.Empty).Trim() + " ").Substring(0, 1).ToCharArray();
            return header;
        }

        private static char[] Field(string pstrValue, int pintLength)
        {
            return (pstrValue ?? string.Empty).Trim().PadRight(pintLength).Substring(0, pintLength).ToCharArray();
        }

        private static byte[] ClientRequest(clsConstantsEnums.EnumInternalTranscode pTransCode, string pstrExch, string pstrSegment, string pstrClientId)
        {
            INT_OWS_CLIENT_BANK_DP_REQ request = new INT_OWS_CLIENT_BANK_DP_REQ();
            request.ClientId = Field(pstrClientId, 12);
            request.IntReqHeader = RequestHeader(pTransCode, pstrExch, pstrSegment, Marshal.SizeOf(request));
            return clsBALCommon.RawSerialize(request.Twiddle());
        }

        /// <summary>
        /// The request for a random token (sent to the client's phone) of the ITS server.
        /// </summary>
        public byte[] Send_ITS_Token_Req(string pstrClientId, short pshtSeqNo)
        {
            RANDOM_TOKEN_GEN_REQ request = new RANDOM_TOKEN_GEN_REQ();
            request.Filler = Field(string.Empty, 12);
            request.ClientId = Field(pstrClientId, 12);
            request.ReqHeader = RequestHeader(clsConstantsEnums.EnumInternalTranscode.TC_INT_RANDOM_TOKEN_GEN_REQ, "NSE", "E", Marshal.SizeOf(request), pshtSeqNo);
            return clsBALCommon.RawSerialize(request.Twiddle());
        }

        public static byte[] GetRequestForUPI(string pstrClientId, string pstrSegment, string pstrExch)
        {
            return ClientRequest(clsConstantsEnums.EnumInternalTranscode.TC_INT_OWS_CLIENT_UPI_DETAILS_REQ, pstrExch, pstrSegment, pstrClientId);
        }

        /// <summary>
        /// The client's DP accounts as the DP hold request asks for them (its caller reads the DP
        /// hold replies: the header with the number of packets, then the accounts).
        /// </summary>
        public byte[] GetDPDetailsReq(string pstrExch, string pstrSegment, string pstrClientId)
        {
            INT_TCP_DP_ACC_DETAILS_REQ request = new INT_TCP_DP_ACC_DETAILS_REQ();
            request.ClientId = Field(pstrClientId, 12);
            request.DPCode = Field(string.Empty, 12);
            request.SecurityId = Field(string.Empty, 12);
            request.IntReqHeader = RequestHeader(clsConstantsEnums.EnumInternalTranscode.TC_INT_DP_HOLD_DETAILS_REQ, pstrExch, pstrSegment, Marshal.SizeOf(request));
            return clsBALCommon.RawSerialize(request.Twiddle());
        }

        public byte[] SendClientValidateReq(string pstrExch, string pstrSegment, string pstrClientId)
        {
            return ClientRequest(clsConstantsEnums.EnumInternalTranscode.TC_INT_CLIENT_VALIDATION_REQ, pstrExch, pstrSegment, pstrClientId);
        }

        private static INT_TIMESTAMP TimeStamp(DateTime pdtTime)
        {
            INT_TIMESTAMP stamp = new INT_TIMESTAMP();
            stamp.Century = (char)(pdtTime.Year / 100);
            stamp.Year = (char)(pdtTime.Year % 100);
            stamp.month = (char)pdtTime.Month;
            stamp.Day = (char)pdtTime.Day;
            stamp.Hour = (char)pdtTime.Hour;
            stamp.Minute = (char)pdtTime.Minute;
            stamp.second = (char)pdtTime.Second;
            return stamp;
        }

        /// <summary>
        /// The request for the day's system message file.
        /// </summary>
        public byte[] SendSystemMessageFTPRequest()
        {
            INT_UPDATE_COMMON_REQ request = new INT_UPDATE_COMMON_REQ();
            request.LastUpdTime = TimeStamp(clsBALCommon.gobjclsLogin.CurrentCmDate);
            request.IntReqHeader = RequestHeader(clsConstantsEnums.EnumInternalTranscode.TC_INT_SYS_MSG_FTP_REQ, "NSE", "E", Marshal.SizeOf(request));
            return clsBALCommon.RawSerialize(request.Twiddle());
        }

        /// <summary>
        /// The exchange and segment of the first enabled flag of a download row.
        /// </summary>
        private static void DownloadExchange(string pstrNSE, string pstrNSEDrv, string pstrBSE, string pstrBSEDrv, string pstrNSECdx, string pstrBSECdx, string pstrMCX, string pstrNCDEX,
            out string pstrExch, out string pstrSegment)
        {
            string[][] arrChoices = { new[] { pstrNSE, "NSE", "E" }, new[] { pstrNSEDrv, "NSE", "D" }, new[] { pstrBSE, "BSE", "E" }, new[] { pstrBSEDrv, "BSE", "D" },
                new[] { pstrNSECdx, "NSE", "C" }, new[] { pstrBSECdx, "BSE", "C" }, new[] { pstrMCX, "MCX", "M" }, new[] { pstrNCDEX, "NCDEX", "M" } };
            string[] arrChoice = arrChoices.FirstOrDefault(c => string.Equals((c[0] ?? string.Empty).Trim(), "True", StringComparison.OrdinalIgnoreCase)) ?? arrChoices[0];
            pstrExch = arrChoice[1];
            pstrSegment = arrChoice[2];
        }

        /// <summary>
        /// The time the table was last brought up to date (HISTORY), when the row asks for a
        /// date check; otherwise the start of the trading day.
        /// </summary>
        private static INT_TIMESTAMP DownloadFrom(string pstrHistoryTable, string pstrDateCheck)
        {
            if (string.Equals((pstrDateCheck ?? string.Empty).Trim(), "Y", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(pstrHistoryTable))
            {
                return TimeStamp(clsBALCommon.gobjclsLogin.GetLastLoginStatus(pstrHistoryTable.Trim()));
            }
            return TimeStamp(clsBALCommon.gobjclsLogin.CurrentCmDate.Date);
        }

        /// <summary>
        /// A download request (the transaction code of the download list row) for the
        /// incremental data of a table.
        /// </summary>
        public byte[] DownLoadTCPRequest(string pstrUserId, string pstrUserType, string pstrTable, string pstrTransCode, string pstrMode, int pintFrom, int pintTo,
            string pstrNSE, string pstrNSEDrv, string pstrBSE, string pstrBSEDrv, string pstrNSECdx, string pstrBSECdx, string pstrMCX, string pstrNCDEX,
            string pstrIsNecessary, string pstrHistoryTable, string pstrDateCheck)
        {
            string strExch, strSegment;
            DownloadExchange(pstrNSE, pstrNSEDrv, pstrBSE, pstrBSEDrv, pstrNSECdx, pstrBSECdx, pstrMCX, pstrNCDEX, out strExch, out strSegment);
            INT_UPDATE_COMMON_REQ request = new INT_UPDATE_COMMON_REQ();
            request.LastUpdTime = DownloadFrom(pstrHistoryTable, pstrDateCheck);
            request.IntReqHeader = RequestHeader((clsConstantsEnums.EnumInternalTranscode)ConvertToShortStatic(pstrTransCode), strExch, strSegment, Marshal.SizeOf(request));
            return clsBALCommon.RawSerialize(request.Twiddle());
        }

        /// <summary>
        /// A download request answered with a file (the file-wise request).
        /// </summary>
        public byte[] DownloadFileRequest(string pstrUserId, string pstrUserType, string pstrTable, string pstrTransCode, string pstrMode, int pintFrom, int pintTo,
            string pstrNSE, string pstrNSEDrv, string pstrBSE, string pstrBSEDrv, string pstrNSECdx, string pstrBSECdx, string pstrMCX, string pstrNCDEX,
            string pstrIsNecessary, string pstrHistoryTable, string pstrDateCheck)
        {
            string strExch, strSegment;
            DownloadExchange(pstrNSE, pstrNSEDrv, pstrBSE, pstrBSEDrv, pstrNSECdx, pstrBSECdx, pstrMCX, pstrNCDEX, out strExch, out strSegment);
            INT_UPDATE_FILE_WISE_REQ request = new INT_UPDATE_FILE_WISE_REQ();
            request.LastUpdTime = DownloadFrom(pstrHistoryTable, pstrDateCheck);
            request.EntityID = Field(pstrUserId, 12);
            request.Operation = string.IsNullOrEmpty(pstrMode) ? 'F' : pstrMode.Trim()[0];
            request.Exch = Field(strExch, 6);
            request.Reserved1 = Field(pstrTable, 30);
            request.IntReqHeader = RequestHeader((clsConstantsEnums.EnumInternalTranscode)ConvertToShortStatic(pstrTransCode), strExch, strSegment, Marshal.SizeOf(request));
            return clsBALCommon.RawSerialize(request.Twiddle());
        }

        public byte[] DownloadTCPFileRequest(string pstrUserId, string pstrUserType, string pstrTable, string pstrTransCode, string pstrMode, int pintFrom, int pintTo,
            string pstrNSE, string pstrNSEDrv, string pstrBSE, string pstrBSEDrv, string pstrNSECdx, string pstrBSECdx, string pstrMCX, string pstrNCDEX,
            string pstrIsNecessary, string pstrHistoryTable, string pstrDateCheck)
        {
            return DownloadFileRequest(pstrUserId, pstrUserType, pstrTable, pstrTransCode, "T", pintFrom, pintTo, pstrNSE, pstrNSEDrv, pstrBSE, pstrBSEDrv, pstrNSECdx, pstrBSECdx,
                pstrMCX, pstrNCDEX, pstrIsNecessary, pstrHistoryTable, pstrDateCheck);
        }

        private static short ConvertToShortStatic(string pstrValue)
        {
            return clsBALCommon.gobjclsFunction.ConvertToShort(pstrValue);
        }
        #endregion

        #region "File transfer"
        private static int SftpPort()
        {
            return clsBALCommon.gobjclsLogin.mstrSftpPort > 0 ? clsBALCommon.gobjclsLogin.mstrSftpPort : 22;
        }

        /// <summary>
        /// Opens the SFTP session that the following downloads of a file list share.
        /// </summary>
        public void SftpConnect(string pstrServer, string pstrUserId, string pstrPassword)
        {
            SftpConnClose();
            // Its callers open the session whatever the mode; only the SFTP mode's transfers use it.
            if (clsVariables.RegistryFTPMode != clsConstantsEnums.EnumFtpMode.SFTP)
            {
                return;
            }
            mobjSftp = new SftpClient(pstrServer, SftpPort(), pstrUserId, pstrPassword);
            mobjSftp.Connect();
        }

        public void SftpConnClose()
        {
            if (mobjSftp != null)
            {
                if (mobjSftp.IsConnected)
                {
                    mobjSftp.Disconnect();
                }
                mobjSftp.Dispose();
                mobjSftp = null;
            }
        }

        /// <summary>
        /// Downloads one file over SFTP, on the open session when there is one; false on any
        /// failure.
        /// </summary>
        public bool SFtpFileDownload(string pstrServer, string pstrUserId, string pstrPassword, string pstrRemoteFile, string pstrLocalFile)
        {
            return SftpTransfer(pstrServer, pstrUserId, pstrPassword, client =>
            {
                using (FileStream stream = File.Create(pstrLocalFile))
                {
                    client.DownloadFile(pstrRemoteFile, stream);
                }
            });
        }

        public bool SFtpFileUpload(string pstrServer, string pstrUserId, string pstrPassword, string pstrLocalFile, string pstrRemoteFile)
        {
            return SftpTransfer(pstrServer, pstrUserId, pstrPassword, client =>
            {
                using (FileStream stream = File.OpenRead(pstrLocalFile))
                {
                    client.UploadFile(stream, pstrRemoteFile, true);
                }
            });
        }

        private bool SftpTransfer(string pstrServer, string pstrUserId, string pstrPassword, Action<SftpClient> pTransfer)
        {
            bool blnOwnSession = mobjSftp == null || !mobjSftp.IsConnected;
            try
            {
                if (blnOwnSession)
                {
                    SftpConnect(pstrServer, pstrUserId, pstrPassword);
                }
                pTransfer(mobjSftp);
                return true;
            }
            catch (Exception ex)
            {
                LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFunctions:SFtp", pstrServer, ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
                return false;
            }
            finally
            {
                if (blnOwnSession)
                {
                    SftpConnClose();
                }
            }
        }

        /// <summary>
        /// Downloads one file over FTP (binary, passive); false on any failure.
        /// </summary>
        public bool FtpFileDownload(string pstrServer, string pstrUserId, string pstrPassword, string pstrRemoteFile, string pstrLocalFile)
        {
            try
            {
                string strUri = (pstrServer.StartsWith("ftp://", StringComparison.OrdinalIgnoreCase) ? pstrServer : "ftp://" + pstrServer).TrimEnd('/') + "/" + pstrRemoteFile.TrimStart('/');
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(strUri);
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential(pstrUserId, pstrPassword);
                request.UseBinary = true;
                request.UsePassive = true;
                using (FtpWebResponse response = (FtpWebResponse)request.GetResponse())
                using (Stream source = response.GetResponseStream())
                using (FileStream target = File.Create(pstrLocalFile))
                {
                    source.CopyTo(target);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFunctions:FtpFileDownload", pstrRemoteFile, ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
                return false;
            }
        }

        /// <summary>
        /// Unpacks a downloaded .gz file beside itself and gives the unpacked file's path.
        /// </summary>
        public static string Decompress(string pstrFileName)
        {
            FileInfo fileGz = new FileInfo(pstrFileName);
            string strTarget = fileGz.FullName.EndsWith(".gz", StringComparison.OrdinalIgnoreCase) ? fileGz.FullName.Substring(0, fileGz.FullName.Length - 3) : fileGz.FullName + ".out";
            using (FileStream source = fileGz.OpenRead())
            using (GZipStream gzip = new GZipStream(source, CompressionMode.Decompress))
            using (FileStream target = File.Create(strTarget))
            {
                gzip.CopyTo(target);
            }
            return strTarget;
        }
        #endregion

        #region "ITS server and UPI"
        /// <summary>
        /// Calls an ITS servlet: a POST of pstrData when there is any, else a GET; the reply text,
        /// empty when the server cannot be reached.
        /// </summary>
        public string OnlineHoldReqResp(string pstrUrl, string pstrData = "")
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    if (string.IsNullOrEmpty(pstrData))
                    {
                        return client.DownloadString(pstrUrl);
                    }
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    return client.UploadString(pstrUrl, pstrData);
                }
            }
            catch (Exception ex)
            {
                LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFunctions:OnlineHoldReqResp", HideIPData(pstrUrl), ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.HTTP_RESPONSE);
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads a UPI reply of the ITS server ("reference|STATUS|message"): the reference (or
        /// payment address) and the status it names. A reply without a known status is a failure.
        /// </summary>
        public static (string uniqueId, clsConstantsEnums.enumUpiStatus status) ProcessUPIResponse(string pstrResponse, bool pblnStatusCheck, string pstrClientId)
        {
            string strId = string.Empty;
            clsConstantsEnums.enumUpiStatus status = clsConstantsEnums.enumUpiStatus.Failure;
            bool blnStatusFound = false;
            foreach (string strPart in (pstrResponse ?? string.Empty).Split('|').Select(p => p.Trim()))
            {
                clsConstantsEnums.enumUpiStatus parsed;
                int intNumber;
                if (!blnStatusFound && !int.TryParse(strPart, out intNumber) && Enum.TryParse(strPart, false, out parsed))
                {
                    status = parsed;
                    blnStatusFound = true;
                }
                else if (strId.Length == 0 && strPart.Length > 0)
                {
                    strId = strPart;
                }
            }
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsFunctions:ProcessUPIResponse", "Client " + pstrClientId + " UPI " + status + (pblnStatusCheck ? " (status check)" : string.Empty));
            return (strId, status);
        }

        /// <summary>
        /// Polls the ITS server for a pending UPI payment (every 5 s, 30 times at most) and
        /// reports each status; a successful payment stores the UPI id of the client's account.
        /// </summary>
        public static void UpiApiCheckAction(string pstrUniqueId, string pstrUpiId, string pstrBankName, string pstrClientId, string pstrAccount, IProgress<clsConstantsEnums.ApiProgressModel> pProgress)
        {
            Task.Run(async () =>
            {
                for (int intCheck = 1; intCheck <= 30; intCheck++)
                {
                    await Task.Delay(5000);
                    string strUrl = clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL + (clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL != null && clsBALCommon.gobjclsLogin.Its_UPI_Hold_URL.Contains("?") ? "&" : "?")
                        + "uniqueId=" + Uri.EscapeDataString(pstrUniqueId ?? string.Empty);
                    var result = ProcessUPIResponse(clsBALCommon.gobjclsFunction.OnlineHoldReqResp(strUrl), true, pstrClientId);
                    string strStatus = result.status.ToString().ToUpperInvariant();
                    bool blnDone = strStatus.StartsWith("SUCCESS") || strStatus.StartsWith("FAIL");
                    pProgress.Report(new clsConstantsEnums.ApiProgressModel(result.status, blnDone ? "UPI transaction " + result.status : "Transaction in progress..." + intCheck));
                    if (strStatus.StartsWith("SUCCESS") && !string.IsNullOrEmpty(pstrUpiId))
                    {
                        ExecuteReaderMasterParamQuery("UpiApiCheckAction_insertUpi", "INSERT INTO ENTITY_UPI_DETAILS VALUES( @upi , 'S' , (SELECT DISTINCT( BM_BANK_CODE) FROM BANK_MASTER WHERE BM_BANK_NAME = @name ) , @client , @accNo )",
                            pstrUpiId, pstrBankName, pstrClientId, pstrAccount);
                    }
                    if (blnDone)
                    {
                        return;
                    }
                }
                pProgress.Report(new clsConstantsEnums.ApiProgressModel(clsConstantsEnums.enumUpiStatus.Failure, "Transaction check timeout"));
            });
        }

        /// <summary>
        /// Whether orders in an instrument on an exchange get a price warning, and its level in
        /// percent (the INSTRUMENT_MASTER price warning column of the instrument).
        /// </summary>
        public static (bool hasPriceWarn, double priceWarningValue) GetPriceWarnDetails(string pstrInstrument, string pstrExch)
        {
            DataTable dtInstruments = clsVariables.gdtInstrmstr;
            DataColumn colWarn = dtInstruments == null ? null : dtInstruments.Columns.Cast<DataColumn>().FirstOrDefault(c => c.ColumnName.IndexOf("PRICE_WARN", StringComparison.OrdinalIgnoreCase) >= 0);
            if (colWarn == null)
            {
                return (false, 0);
            }
            DataRow drInstrument = dtInstruments.Rows.Cast<DataRow>().FirstOrDefault(r => SameText(r["INS_INSTRUMENT_ID"], pstrInstrument) && SameText(r["INS_EXCH_ID"], pstrExch));
            double dblLevel = drInstrument == null ? 0 : clsBALCommon.gobjclsFunction.ConvertToDouble(drInstrument[colWarn]);
            return (dblLevel > 0, dblLevel);
        }

        /// <summary>
        /// A UPI id: name@handle, letters, digits, '.', '-' and '_' only.
        /// </summary>
        public bool ValidateUpiId(string pstrUpiId)
        {
            return System.Text.RegularExpressions.Regex.IsMatch((pstrUpiId ?? string.Empty).Trim(), @"^[A-Za-z0-9.\-_]{2,256}@[A-Za-z][A-Za-z0-9.\-_]{1,64}$");
        }

        /// <summary>
        /// When the login server reports a newer version than this one, starts the upgrade
        /// utility in setup mode and gives true.
        /// </summary>
        public static async Task<bool> AutoUpdateWorkstation(bool pblnSilent)
        {
            return await Task.Run(() =>
            {
                string strServerVersion = (clsBALCommon.gobjclsLogin.CurrentVersion ?? string.Empty).Trim();
                if (strServerVersion.Length == 0 || strServerVersion == (clsBALCommon.gobjclsVariable.CurrentVersionNumber ?? string.Empty).Trim())
                {
                    if (!pblnSilent)
                    {
                        clsBALCommon.gobjclsSystemMessages.SendSystemMessage("The workstation is up to date.");
                    }
                    return false;
                }
                string strUtility = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, clsConstantsEnums.UpgradeUtilityName);
                Process.Start(strUtility, ((int)clsConstantsEnums.EnumInstallMode.setup).ToString());
                return true;
            });
        }
        #endregion
    }
}
