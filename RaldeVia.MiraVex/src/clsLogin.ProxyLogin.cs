/*
 * Builds the binary logon requests sent to the proxy and relay servers, decodes the proxy's logon
 * response, and reports progress through the shared clsBALCommon.gobjclsVariable object.
 * SendProxyLoginData generates fresh 3DES session keys, RSA-encrypts them with the public key file
 * and stores the result in GlobalSessionKeysEnc. It also stores the encrypted password in
 * LoginEncryptPassword, and SendRelayLoginRequestData reuses both, so the proxy request has to be
 * built first. ProxyDataReceived checks the response and, on success, loads user settings, history
 * dates, master tables and broadcast ports into globals. Each failure exit sets TWSLogonFailed,
 * LogonMessage "ProgressStop" and ProgressValue 100.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using Microsoft.VisualBasic;
using System;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;

namespace RaldeVia.MiraVex
{
    public partial class clsLogin
    {
        /// <summary>
        /// Maps a logon stage to a localized message from TWSResMgr and, for most stages, a fixed
        /// progress value, both written to the shared variable object. UpdatingDatabase,
        /// SettingGlobalDB, StopingServices and ResetPassword change only the message, leaving
        /// progress where it was. ConnectionToWhichORSServer shows pstrValues as given, and any
        /// other value changes nothing.
        /// </summary>
        public void LogonStatusMessages(EnumLogonStaus penumStatus, string pstrValues = "")
        {
            switch (penumStatus)
            {
                case EnumLogonStaus.PleaseWait:
                    clsBALCommon.gobjclsVariable.LogonMessage = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("PLEASE_WAIT");
                    // SEM_ASSET_TOKEN is also the floor that FtpDownload uses below, so this stage
                    // and the download stage start from the same progress point.
                    clsBALCommon.gobjclsVariable.ProgressValue = SEM_ASSET_TOKEN;
                    break;
                case EnumLogonStaus.ConnectingToORS:
                    clsBALCommon.gobjclsVariable.LogonMessage = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("CONNECTING_TO_ORS");
                    clsBALCommon.gobjclsVariable.ProgressValue = 50;
                    break;
                case EnumLogonStaus.ConnectedToORS:
                    clsBALCommon.gobjclsVariable.LogonMessage = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("CONNECTED_TO_ORS");
                    clsBALCommon.gobjclsVariable.ProgressValue = 99;
                    break;
                case EnumLogonStaus.ConnectingToRelay:
                    clsBALCommon.gobjclsVariable.LogonMessage = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("CONNECTING_TO_RELAY");
                    // SEM_MAX_SIP_QTY_LMT is the same constant used as the UserId pad width in
                    // SendProxyLoginData.
                    clsBALCommon.gobjclsVariable.ProgressValue = SEM_MAX_SIP_QTY_LMT;
                    break;
                case EnumLogonStaus.ConnectedToRelay:
                    clsBALCommon.gobjclsVariable.LogonMessage = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("CONNECTED_TO_RELAY");
                    clsBALCommon.gobjclsVariable.ProgressValue = 70;
                    break;
                case EnumLogonStaus.SettingVariables:
                    clsBALCommon.gobjclsVariable.LogonMessage = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("INITIALISING_APPLICATION");
                    clsBALCommon.gobjclsVariable.ProgressValue = 40;
                    break;
                case EnumLogonStaus.FtpDownload:
                    clsBALCommon.gobjclsVariable.LogonMessage = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("DOWNLOADING_FILES");
                    // Each FtpDownload call advances progress by 2 while it is at or above the
                    // floor and below 100, raises it to the floor when it is lower, and caps it at
                    // 100. For example 97 becomes 99, and 99 becomes 101, which the cap below
                    // turns into 100.
                    if (clsBALCommon.gobjclsVariable.ProgressValue >= SEM_ASSET_TOKEN & clsBALCommon.gobjclsVariable.ProgressValue < 100)
                    {
                        clsBALCommon.gobjclsVariable.ProgressValue += 2;
                    }
                    else if (clsBALCommon.gobjclsVariable.ProgressValue <= SEM_ASSET_TOKEN)
                    {
                        clsBALCommon.gobjclsVariable.ProgressValue = SEM_ASSET_TOKEN;
                    }
                    if (clsBALCommon.gobjclsVariable.ProgressValue > 100)
                    {
                        clsBALCommon.gobjclsVariable.ProgressValue = 100;
                    }
                    break;
                // These stages update only the text, so the bar keeps whatever value the previous
                // stage set.
                case EnumLogonStaus.UpdatingDatabase:
                    clsBALCommon.gobjclsVariable.LogonMessage = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("UPDATING_DATABASE");
                    break;
                case EnumLogonStaus.SettingGlobalDB:
                    clsBALCommon.gobjclsVariable.LogonMessage = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("INITIALISING_APPLICATION_SETTING");
                    break;
                case EnumLogonStaus.InitializingUserSettngs:
                    clsBALCommon.gobjclsVariable.LogonMessage = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("INITIALISING");
                    clsBALCommon.gobjclsVariable.ProgressValue = 90;
                    break;
                case EnumLogonStaus.StopingServices:
                    clsBALCommon.gobjclsVariable.LogonMessage = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("STOPPING");
                    break;
                case EnumLogonStaus.ResetPassword:
                    clsBALCommon.gobjclsVariable.LogonMessage = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("RESET_PASSWORD");
                    break;
                case EnumLogonStaus.ConnectionToWhichORSServer:
                    clsBALCommon.gobjclsVariable.LogonMessage = pstrValues;
                    break;
                default:
                    break;
            }
        }
        #region "Proxy Connector"
        /// <summary>
        /// Returns the serialized, byte-swapped proxy logon request. It returns null after showing
        /// a message when the public key file is missing or RSA encryption gives null. Along the
        /// way it fills the global request structure and stores the session keys, the encrypted
        /// password and the privilege strings in globals for later use.
        /// </summary>
        public byte[] SendProxyLoginData()
        {
            byte[] byteRetArr = null;
            DateTime dtFtpTime;
            dtFtpTime = DateTime.MinValue;
            string BccString = string.Empty;
            byte[] bCipherText = null;

            try
            {
                // Cleared here and set to true only by ProxyDataReceived, so it stays false until
                // a logon response is processed.
                clsBALCommon.gobjclsVariable.lblGatewayConnect = false;
                // Fills the shared key structure by reference with new keys, so every request
                // built after this call carries these keys.
                clsFunctions.DES3_Gen_Keys(ref clsBALCommon.gobjStructureDesstruct);
                clsBALCommon.gobjclsFunction.SessionKeys = clsBALCommon.gobjStructureDesstruct; //to use in future if we need this types of things

                // Both privilege strings are computed up front because they go into the request
                // and are also kept in clsVariables.
                string segPrivlage = GetSegmentPrivilage();
                string excchPrivlage = GetExchPrivilage();


                //Proper AssemblyDataPath , Reading Public Key and Encrypting
                if (File.Exists(clsBALCommon.gobjclsVariable.RegistryPublicKeyPath))
                {
                    // Resets the key file's attributes to Normal, which clears any read-only or
                    // hidden flag before RsaEncrypt opens it.
                    File.SetAttributes(clsBALCommon.gobjclsVariable.RegistryPublicKeyPath, FileAttributes.Normal);

                    // The three key parts are turned into strings, concatenated and encrypted with
                    // the public key at RegistryPublicKeyPath. BccString is still empty at this
                    // point.
                    bCipherText = clsBALCommon.gobjclsFunction.RsaEncrypt(clsBALCommon.gobjclsFunction.getString(clsBALCommon.gobjStructureDesstruct.Key1) + clsBALCommon.gobjclsFunction.getString(clsBALCommon.gobjStructureDesstruct.Key2) + clsBALCommon.gobjclsFunction.getString(clsBALCommon.gobjStructureDesstruct.Key3), clsBALCommon.gobjclsVariable.RegistryPublicKeyPath, BccString);

                    if (bCipherText == null)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("LOCATE_PUBLIC_KEY"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        
                        return null;
                    }
                    // SendRelayLoginRequestData reads this value back as its session key, so the
                    // relay request needs this assignment to have run.
                    clsBALCommon.gobjclsVariable.GlobalSessionKeysEnc = bCipherText; //Storing sessionkey
                    clsBALCommon.gobjclsVariable.LoginEncryptPassword = clsBALCommon.gobjclsFunction.EncryptPassword(clsBALCommon.gobjclsVariable.LoginID, clsBALCommon.gobjclsVariable.LoginPassword);

                    // The header sequence number carries SubVersionNumber converted to short
                    // rather than a running counter.
                    clsBALCommon.gobjStructLogonRequest.IntReqHeader.SeqNo = clsBALCommon.gobjclsFunction.ConvertToShort(clsBALCommon.gobjclsVariable.SubVersionNumber); //to check version maintanance.only ntwsweb.exe
                    clsBALCommon.gobjStructLogonRequest.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    // A LoginID that is not numeric is sent as user id 0 instead of throwing.
                    // "1234" gives 1234, and "AB12" gives 0.
                    clsBALCommon.gobjStructLogonRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32((Information.IsNumeric(clsBALCommon.gobjclsVariable.LoginID) ? clsBALCommon.gobjclsVariable.LoginID : "0"));
                    clsBALCommon.gobjStructLogonRequest.IntReqHeader.Segment = "E".ToCharArray();

                    // Kept globally so that later code can read which exchange and segment slots
                    // this login requested.
                    clsVariables.gstrLoginAllExchange = excchPrivlage.ToString();
                    clsVariables.gstrLoginAllSegment = segPrivlage.ToString();


                    clsBALCommon.gobjStructLogonRequest.exchid = (excchPrivlage.ToCharArray());
                    clsBALCommon.gobjStructLogonRequest.Segment = (segPrivlage.ToCharArray());
                    // The login id is trimmed and then right-padded with spaces to
                    // SEM_MAX_SIP_QTY_LMT characters for the fixed-width field.
                    clsBALCommon.gobjStructLogonRequest.UserId = clsBALCommon.gobjclsVariable.LoginID.Trim().PadRight(SEM_MAX_SIP_QTY_LMT).ToCharArray();
                    // The default user type is the character code of 'T', replaced by 87 when
                    // sourceValue is "STW".
                    clsBALCommon.gobjStructLogonRequest.usertype = Convert.ToInt16('T');
                    if (clsBALCommon.gobjclsVariable.sourceValue == "STW")
                    {
                        clsBALCommon.gobjStructLogonRequest.usertype = Convert.ToInt16(87);
                    }
                    // The plain password field is sent as blanks, and only encryp_pwd carries the
                    // encrypted password.
                    clsBALCommon.gobjStructLogonRequest.Pwd = "".PadRight(SEM_MW_TM_DRV_LIMIT).ToCharArray();
                    clsBALCommon.gobjStructLogonRequest.version_no = clsBALCommon.gobjclsVariable.CurrentVersionNumber.PadRight(SEM_ASSET_TOKEN).ToCharArray();
                    clsBALCommon.gobjStructLogonRequest.encryp_pwd = clsBALCommon.gobjclsVariable.LoginEncryptPassword.PadRight(SEM_MW_TM_DRV_LIMIT).ToCharArray();
                    dtFtpTime = clsVariables.gdtFTPTime;

                    // When the stored FTP time's string form is empty or one of the two
                    // bare-midnight forms, it is treated as unset and the current time is used.
                    if (Convert.ToString(dtFtpTime).Trim() == "" | Convert.ToString(dtFtpTime).Trim() == "12:00:00" | Convert.ToString(dtFtpTime).Trim() == "12:00:00 AM")
                    {
                        dtFtpTime = DateTime.Now;
                    }
                    // Each timestamp part is stored as the char whose code equals the number, not
                    // as digit text. For 2024, Century takes "20", giving code 20, and Year below
                    // takes "24", giving code 24.
                    clsBALCommon.gobjStructLogonRequest.gen_ftp_timestamp.Century = (char)Convert.ToInt16(dtFtpTime.Year.ToString().Substring(0, 2));

                    clsBALCommon.gobjStructLogonRequest.gen_ftp_timestamp.Day = (char)dtFtpTime.Day;
                    clsBALCommon.gobjStructLogonRequest.gen_ftp_timestamp.Hour = (char)dtFtpTime.Hour;
                    clsBALCommon.gobjStructLogonRequest.gen_ftp_timestamp.Minute = (char)dtFtpTime.Minute;
                    clsBALCommon.gobjStructLogonRequest.gen_ftp_timestamp.second = (char)dtFtpTime.Second;
                    clsBALCommon.gobjStructLogonRequest.gen_ftp_timestamp.month = (char)dtFtpTime.Month;
                    clsBALCommon.gobjStructLogonRequest.gen_ftp_timestamp.Year = (char)Convert.ToInt16(dtFtpTime.Year.ToString().Substring(2, 2));

                    // The encrypted key bytes are turned into text with Encoding.Default and
                    // padded to 256 characters to fill the fixed sessionKey field.
                    clsBALCommon.gobjStructLogonRequest.sessionKey = (Encoding.Default.GetString(bCipherText).PadRight(256).ToCharArray());  //Encoding Session key

                    // Twiddle has to come after every field is set and right before RawSerialize,
                    // so that the serialized bytes are the swapped ones.
                    clsBALCommon.gobjStructLogonRequest.Twiddle(); // For BIG ENDIAN
                    byteRetArr = clsBALCommon.RawSerialize(clsBALCommon.gobjStructLogonRequest);
                    return byteRetArr;

                }
                else
                {
                    // This path returns byteRetArr, which is still null, so callers get null for
                    // both a missing key file and a failed encryption.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Public key not found", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return byteRetArr;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Builds eight 6-character slots, 48 characters in all, in the order gblnBSE, gblnBSEDrv,
        /// gblnNSE, gblnNSEDrv, gblnNSEMF, gblnBSEMF, gblnMCXCmd, gblnNCDEXCmd. Each slot holds the
        /// exchange code padded to six, or six spaces when the flag is off. For example, with only
        /// gblnNSE and gblnNSEDrv set, the result is 12 spaces, two code slots and then 24 spaces.
        /// </summary>
        private string GetExchPrivilage()
        {
            string exchPrivlage = string.Empty;
            if (clsVariables.gblnBSE)
            {
                exchPrivlage = "BSE".PadRight(6).ToString();
            }
            else
            {
                exchPrivlage = "".PadRight(6).ToString();
            }
            if (clsVariables.gblnBSEDrv)
            {
                exchPrivlage += "BSE".PadRight(6).ToString();
            }
            else
            {
                exchPrivlage += "".PadRight(6).ToString();
            }
            if (clsVariables.gblnNSE)
            {
                exchPrivlage += "NSE".PadRight(6).ToString();
            }
            else
            {
                exchPrivlage += "".PadRight(6).ToString();
            }
            if (clsVariables.gblnNSEDrv)
            {
                exchPrivlage += "NSE".PadRight(6).ToString();
            }
            else
            {
                exchPrivlage += "".PadRight(6).ToString();
            }
            if (clsVariables.gblnNSEMF)
            {
                exchPrivlage += "NSE".PadRight(6).ToString();
            }
            else
            {
                exchPrivlage += "".PadRight(6).ToString();
            }
            if (clsVariables.gblnBSEMF)
            {
                exchPrivlage += "BSE".PadRight(6).ToString();
            }
            else
            {
                exchPrivlage += "".PadRight(6).ToString();
            }
            if (clsVariables.gblnMCXCmd)
            {
                exchPrivlage += "MCX".PadRight(6).ToString();
            }
            else
            {
                exchPrivlage += "".PadRight(6).ToString();
            }
            if (clsVariables.gblnNCDEXCmd)
            {
                exchPrivlage += "NCDEX".PadRight(6).ToString();
            }
            else
            {
                exchPrivlage += "".PadRight(6).ToString();
            }


            // The slot positions match GetSegmentPrivilage character for character, so slot i here
            // pairs with segment letter i there.
            return exchPrivlage;
        }

        /// <summary>
        /// Builds an 8-character string with one letter or a space per flag, in the same order as
        /// GetExchPrivilage. With only gblnNSE and gblnNSEDrv set, the result is "  ED    ": two
        /// spaces, E, D, then four spaces.
        /// </summary>
        private string GetSegmentPrivilage()
        {
            string segPrivlage = string.Empty;
            if (clsVariables.gblnBSE)
            {
                segPrivlage += "E";
            }
            else
            {
                segPrivlage += "".PadRight(1).ToString();
            }
            if (clsVariables.gblnBSEDrv)
            {
                segPrivlage += "D";
            }
            else
            {
                segPrivlage += "".PadRight(1).ToString();
            }
            if (clsVariables.gblnNSE)
            {
                segPrivlage += "E";
            }
            else
            {
                segPrivlage += "".PadRight(1).ToString();
            }
            if (clsVariables.gblnNSEDrv)
            {
                segPrivlage += "D";
            }
            else
            {
                segPrivlage += "".PadRight(1).ToString();
            }
            if (clsVariables.gblnNSEMF)
            {
                segPrivlage += "M";
            }
            else
            {
                segPrivlage += "".PadRight(1).ToString();
            }
            if (clsVariables.gblnBSEMF)
            {
                segPrivlage += "M";
            }
            else
            {
                segPrivlage += "".PadRight(1).ToString();
            }
            if (clsVariables.gblnMCXCmd)
            {
                segPrivlage += "G";
            }
            else
            {
                segPrivlage += "".PadRight(1).ToString();
            }
            if (clsVariables.gblnNCDEXCmd)
            {
                segPrivlage += "G";
            }
            else
            {
                segPrivlage += "".PadRight(1).ToString();
            }

            return segPrivlage;
        }

        /// <summary>
        /// Builds the relay logon request from values SendProxyLoginData left behind:
        /// GlobalSessionKeysEnc becomes the session key and LoginEncryptPassword becomes the
        /// password. If GlobalSessionKeysEnc is still null, Encoding.GetString throws. A
        /// non-numeric LoginID makes Convert.ToInt32 throw a FormatException, which is rethrown.
        /// </summary>
        public byte[] SendRelayLoginRequestData()
        {
            byte[] byteRetArr = null;
            MS_VBTOUNIX_LOGON_REQ structLoginRequest;
            structLoginRequest = default(MS_VBTOUNIX_LOGON_REQ);

            try
            {
                byteRetArr = clsBALCommon.gobjclsVariable.GlobalSessionKeysEnc;
                structLoginRequest.IntReqHeader.SeqNo = 0;
                // The transaction code is fixed at -1101 for this request.
                structLoginRequest.IntReqHeader.InternalTransCode = Convert.ToInt16(-1101);
                // The message length is the marshalled size of the whole request structure, header
                // included.
                structLoginRequest.IntReqHeader.MsgLength = (short)Marshal.SizeOf(structLoginRequest);
                structLoginRequest.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                // UserType goes into the header as text and into the body as a short further down.
                structLoginRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(UserType).ToCharArray();
                structLoginRequest.IntReqHeader.ExcgId = "ALL".PadRight(6).ToCharArray();
                structLoginRequest.IntReqHeader.Segment = "A".ToCharArray();
                structLoginRequest.UserId = Convert.ToInt32(clsBALCommon.gobjclsVariable.LoginID);
                string segPrivlage = GetSegmentPrivilage();
                string excchPrivlage = GetExchPrivilage();
                // Unlike the proxy request, the relay request asks for "ALL", padded to 36
                // characters for exchanges and 6 for segments, instead of the per-flag slot
                // strings.
                structLoginRequest.ExcgId = "ALL".PadRight(36).ToCharArray();
                structLoginRequest.Segment = "ALL".PadRight(6).ToCharArray();
                structLoginRequest.UserType = Convert.ToInt16(UserType);
                structLoginRequest.Pwd = clsBALCommon.gobjclsVariable.LoginEncryptPassword.PadRight(SEM_MW_TM_DRV_LIMIT).ToCharArray();
                structLoginRequest.SessionKey = Encoding.Default.GetString(byteRetArr).PadRight(256).ToCharArray();

                // When the previous TWS logon failed, the request is marked "Y" for
                // auto-reconnect, and otherwise "N".
                if (clsBALCommon.gobjclsVariable.TWSLogonFailed)
                {
                    structLoginRequest.AutoReConnect = "Y".ToCharArray();
                }
                else
                {
                    structLoginRequest.AutoReConnect = "N".ToCharArray();
                }
                // The structure is logged before Twiddle, so the log shows field values in host
                // byte order.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, ToString(), "TWS RELAY LOGON REQUEST", null, clsBALCommon.gobjclsFunction.StructureToString(structLoginRequest), clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Check the Parameters", clsConstantsEnums.EnumRequestType.TCP_IP_REQUEST);

                structLoginRequest.Twiddle(); // For BIG ENDIAN
                return clsBALCommon.RawSerialize(structLoginRequest);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Handles the proxy's logon response. It decodes and byte-swaps the response, runs the
        /// version, EOD, workstation, password and entity checks, then loads settings and master
        /// data. Each check that fails sets TWSLogonFailed, LogonMessage "ProgressStop" and
        /// ProgressValue 100 and returns. IsLogonComplete is set only on the success path.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public void ProxyDataReceived(byte[] pbtLogonByteArrayReceived)
        {
            long lngLogonDays = 0;
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "ProxyDataReceived", "Logon Response received:" + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
            StringBuilder strbuilder = new StringBuilder();
            try
            {
                strbuilder.Append("Time of starting: " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                // A response has arrived, so the auto-relogon timer is stopped and the retry count
                // for the Proxy login type is cleared before any checks run.
                clsVariables.isConnectionSuccessful = false;
                strbuilder.Append(Environment.NewLine + "Checking for timer:ProxyDataReceived");
                clsBALCommon.gobjclsFunction.StopTmrAutoReLogon();
                strbuilder.Append(Environment.NewLine + "After stopping logon timer.");
                clsBALCommon.gobjclsFunction.ClearNoOfTriesWithNoTimer(clsConstantsEnums.LoginType.Proxy);
                strbuilder.Append(Environment.NewLine + "Clearing no of tries");
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin:ProxyDataReceived", strbuilder.ToString());

                // Flags are reset so that only checks in this call decide success, and the gateway
                // is marked connected.
                clsBALCommon.gobjclsVariable.TWSLogonFailed = false;
                clsBALCommon.gobjclsVariable.IsTWSLogon = false;
                clsBALCommon.gobjclsVariable.lblGatewayConnect = true;
                LOGON_RESPONSE structLogonResponse;
                structLogonResponse = default(LOGON_RESPONSE);
                // The raw bytes are mapped onto LOGON_RESPONSE and then Twiddle is applied, so no
                // field is read before it is in host byte order.
                structLogonResponse = (LOGON_RESPONSE)clsBALCommon.ConvertByteTOStructure(pbtLogonByteArrayReceived, structLogonResponse.GetType());
                structLogonResponse.Twiddle();

                // The server's user id replaces the local LoginID and also becomes UserId, which
                // the workstation check compares against.
                clsBALCommon.gobjclsVariable.LoginID = structLogonResponse.IntRespHeader.UserIdOrLogPktId.ToString();
                UserId = clsBALCommon.gobjclsVariable.LoginID;
                // The version and EOD checks all run before the shared exit below, so one response
                // can produce several message boxes before the single return.
                if (clsBALCommon.gobjclsFunction.getString(structLogonResponse.cm_tws_version_no).Trim() != clsBALCommon.gobjclsVariable.CurrentVersionNumber)
                {
                    clsBALCommon.gobjclsVariable.TWSLogonFailed = true;
                    clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("NEW_FRONTEND_VERSION"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                if (structLogonResponse.cm_days_allowed == 0 && structLogonResponse.cm_eod_flag.ToString() == "")
                {
                    clsBALCommon.gobjclsVariable.TWSLogonFailed = true;
                    clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("CM_DATA_NOT_FOUND"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // An EOD flag of "S" ends the logon with EOD_RUNNING.
                if (structLogonResponse.cm_eod_flag.ToString() == "S")
                {
                    clsBALCommon.gobjclsVariable.TWSLogonFailed = true;
                    clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("EOD_RUNNING"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                // This is the single exit for the three checks above.
                if (clsBALCommon.gobjclsVariable.TWSLogonFailed)
                {
                    clsBALCommon.gobjclsVariable.LogonMessage = "ProgressStop";
                    clsBALCommon.gobjclsVariable.ProgressValue = 100;
                    return;
                }

                // ErrorId zero is the success path; any other value goes to
                // ValidateProxcyConnector in the else branch.
                if (structLogonResponse.IntRespHeader.ErrorId == 0)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, this.ToString(), "Proxy data received, parsing..", null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.TCP_IP_RESPONSE);

                    // Response values are copied into globals before the full structure is logged
                    // and before the update check reads twsSetupFTPParameters.
                    SetGlobalValues(structLogonResponse);
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, this.ToString(), "LOGON RESPONSE", null, clsBALCommon.gobjclsFunction.StructureToString( structLogonResponse), clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.TCP_IP_RESPONSE);

                    // When gbTWSUpdate is set and the server's SubVersion differs from
                    // AppSubVersion after trimming, a mandatory flag of "Y" installs the setup
                    // once the user clicks OK. Otherwise the user is asked Yes/No first.
                    if (clsVariables.gbTWSUpdate)
                    {
                        string strSubversion = clsBALCommon.gobjclsFunction.getString(structLogonResponse.twsSetupFTPParameters.SubVersion);
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "ProxyDataReceived Subversioon from ORS " + strSubversion, " from Appconfig " + clsBALCommon.gobjclsVariable.AppSubVersion);
                        if (strSubversion.Trim() != clsBALCommon.gobjclsVariable.AppSubVersion.Trim())
                        {
                            if (structLogonResponse.twsSetupFTPParameters.VersionMandt.ToString() == "Y")
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("New mandotory setup is available,Please click 'Ok' to install new setup.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                SetupInstallation();

                            }
                            else
                            {
                                if (MessageBox.Show("Do you want to install new setup ? please click 'Yes' to install.", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    SetupInstallation();
                                }

                            }
                        }
                    }

                    // This is checked again after SetGlobalValues and the setup step, before the
                    // system date or any history table is touched.
                    if (clsBALCommon.gobjclsVariable.TWSLogonFailed)
                    {
                        clsBALCommon.gobjclsVariable.LogonMessage = "ProgressStop";
                        clsBALCommon.gobjclsVariable.ProgressValue = 100;
                        return;
                    }
                    // The server's system timestamp is applied locally and also used to build the
                    // basket internal reference date.
                    clsBALCommon.SystemDateTimeSettings(structLogonResponse.SysDateTime);
                    SetBasketIntRefDate(structLogonResponse.SysDateTime);
                    try
                    {
                        // For any user type except 'W', the user id from the response header must
                        // equal the trimmed um_local_workstation_id. Because `&` evaluates both
                        // operands, the workstation string is read even for 'W' users.
                        if (UserType != 'W' & UserId != clsBALCommon.gobjclsFunction.getString(structLogonResponse.um_local_workstation_id).Trim())
                        {
                            clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("WORKSTATION_MISMATCH"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            clsBALCommon.gobjclsVariable.TWSLogonFailed = true;
                            clsBALCommon.gobjclsVariable.LogonMessage = "ProgressStop";
                            clsBALCommon.gobjclsVariable.ProgressValue = 100;
                            return;
                        }

                        if (structLogonResponse.um_last_passwd_chng_date.Day.ToString() == "")
                        {
                            lngLogonDays = mlngDaysAllowed;
                        }
                        else
                        {
                            // DateDiff with the "d" interval counts the calendar days from the
                            // last password change to now. With mlngDaysAllowed at 30 and a change
                            // 12 days ago, DaysToPasswordExpiry is 30 - 12 = 18.
                            lngLogonDays = Microsoft.VisualBasic.DateAndTime.DateDiff("d", clsBALCommon.ConvertToDateTime( structLogonResponse.um_last_passwd_chng_date), System.DateTime.Now, Microsoft.VisualBasic.FirstDayOfWeek.Sunday, Microsoft.VisualBasic.FirstWeekOfYear.Jan1);
                        }
                        clsBALCommon.gobjclsVariable.DaysToPasswordExpiry = (int)(mlngDaysAllowed - lngLogonDays);


                        // CheckForPassword receives the days elapsed, the days remaining, who last
                        // updated the user and the server's change-required flag.
                        CheckForPassword(lngLogonDays, clsBALCommon.gobjclsVariable.DaysToPasswordExpiry, structLogonResponse.um_updated_by.ToString(), structLogonResponse.um_passwd_change_req);

                        // Entity rules are skipped for the OPERATOR_SPEEDEX_USER user type and for
                        // entity "DL". Otherwise "CL" with "NC" sets gstrHNWClientflg to "Y", and
                        // "CL" with "IC" passes with the flag unchanged. Every other pairing is
                        // rejected with INVALID_USER_ID.
                        if (clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER && clsBALCommon.gobjclsFunction.getString(structLogonResponse.em_entity_type) != "DL")
                        {
                            if ((clsBALCommon.gobjclsFunction.getString(structLogonResponse.em_entity_type) == "CL") & (clsBALCommon.gobjclsFunction.getString(structLogonResponse.em_client_type) == "NC"))
                            {
                                clsVariables.gstrHNWClientflg = "Y";
                            }
                            else if ((!(clsBALCommon.gobjclsFunction.getString(structLogonResponse.em_entity_type) == "CL") || !(clsBALCommon.gobjclsFunction.getString(structLogonResponse.em_client_type) == "IC")))
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("INVALID_USER_ID"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                clsVariables.gstrHNWClientflg = "N";
                                clsBALCommon.gobjclsVariable.TWSLogonFailed = true;
                                clsBALCommon.gobjclsVariable.LogonMessage = "ProgressStop";
                                clsBALCommon.gobjclsVariable.ProgressValue = 100;
                                return;
                            }
                        }
                        // A failed user-settings download ends the logon the same way as the
                        // validation failures above.
                        if (!DownloadUserSettngs())
                        {
                            clsBALCommon.gobjclsVariable.TWSLogonFailed = true;
                            clsBALCommon.gobjclsVariable.LogonMessage = "ProgressStop";
                            clsBALCommon.gobjclsVariable.ProgressValue = 100;
                            return;
                        }

                        // Progress reaches 100 here, before the history updates and master-data
                        // loading below, so the bar shows complete while that work is still
                        // running.
                        clsBALCommon.gobjclsVariable.ProgressValue = 100;


                        // The five current dates are written to the history table under fixed keys
                        // after the user-specific settings file is set.
                        SetUserSpecificSettingsFile();
                        clsBALCommon.gobjclsFunction.UpdateHistoryTable("CM_DATE", true, 0, CurrentCmDate.ToString());
                        clsBALCommon.gobjclsFunction.UpdateHistoryTable("CM_DRV_DATE", true, 0, CurrentDrvDate.ToString());
                        clsBALCommon.gobjclsFunction.UpdateHistoryTable("CM_TRADE_DATE", true, 0, CurrentTradeDate.ToString());
                        clsBALCommon.gobjclsFunction.UpdateHistoryTable("CM_MCX_DATE", true, 0, CurrentMCXCMDDate.ToString());
                        clsBALCommon.gobjclsFunction.UpdateHistoryTable("CM_NCDEX_DATE", true, 0, CurrentNCDEXCMDDate.ToString());
                        InitialiseMatrixDBCounter();

                        // The exchange, security, attribute, custodian, book-type and instrument
                        // masters are loaded into globals one after another, only on the success
                        // path.
                        FilterOutLDB();
                        GetExchMasterData();
                        GetSemMasterData();
                        clsVariables.gdtAttributeMst = clsBALCommon.GetTable("ATTRIBUTE_MASTER");

                        UpdCltArrayIntrdayLogin();

                        GetCustodian();
                        GetEqBookTypeMasterData();
                        GetDrvBookTypeMasterData();
                        GetCdxBookTypeMasterData();
                        GetCmdBookTypeMasterData();
                        GetInstrMasterData();
                        clsBALCommon.gobjclsFunction.PopulateOITypeCollection();
                        // The broadcast ports from the response are copied into clsVariables. Note
                        // that equ_bcast_port maps to the first parameter and bseeq_bcast_port_one
                        // to the last.
                        InitializeBcastSettings(
                            structLogonResponse.equ_bcast_port,
                            structLogonResponse.drv_bcast_port,
                            structLogonResponse.cdx_bcast_port, 
                            structLogonResponse.Mcx_Bcast_Port, 
                            structLogonResponse.Ncdex_Bcast_Port, 
                             structLogonResponse.common_bcast_port,
                             structLogonResponse.bseeq_bcast_port_one);
                        GetSurveillanceMessageData();
                        // IsTWSLogon mirrors the failure flag, and IsLogonComplete is set only
                        // when this whole success path finishes.
                        clsBALCommon.gobjclsVariable.IsTWSLogon = !clsBALCommon.gobjclsVariable.TWSLogonFailed;
                        clsBALCommon.gobjclsVariable.IsLogonComplete = true;
                        clsBALCommon.gobjclsVariable.ProgressValue = 100;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }
                else
                {
                    // For a non-zero ErrorId, ValidateProxcyConnector decides the path. When it
                    // returns true, the retry count is cleared with the extra true argument and
                    // failure is flagged without returning, so execution still reaches the file
                    // copy and the "done" log. When it returns false, the method returns at once.
                    if (clsBALCommon.gobjclsFunction.ValidateProxcyConnector(structLogonResponse.IntRespHeader, clsBALCommon.gobjclsFunction.getString(structLogonResponse.Reserved)))
                    {
                        clsBALCommon.gobjclsFunction.ClearNoOfTriesWithNoTimer(clsConstantsEnums.LoginType.Proxy, true);
                        clsBALCommon.gobjclsVariable.LogonMessage = "ProgressStop";
                        clsBALCommon.gobjclsVariable.ProgressValue = 100;
                        clsBALCommon.gobjclsVariable.TWSLogonFailed = true;
                    }
                    else
                    {

                        clsBALCommon.gobjclsVariable.LogonMessage = "ProgressStop";
                        clsBALCommon.gobjclsVariable.ProgressValue = 100;
                        clsBALCommon.gobjclsVariable.IsTWSLogon = false;
                        clsBALCommon.gobjclsVariable.TWSLogonFailed = true;
                        return;

                    }

                }

                // Reached on the success path and on the validated-error path. If no file exists
                // at LstFatcaPath, one is copied there from the startup folder under the name held
                // in the MsgFileFatcaHtml resource, and File.Copy throws if that source is
                // missing.
                if (!File.Exists(clsBALCommon.gobjclsVariable.LstFatcaPath))
                {
                    File.Copy(Convert.ToString(Application.StartupPath + "\\" + clsBALCommon.gobjclsVariable.TWSResMgr.GetString("MsgFileFatcaHtml")).Trim(), clsBALCommon.gobjclsVariable.LstFatcaPath);
                }

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "ProxyDataReceived", "Logon Response Done:" + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Stores the broadcast ports for later use. The parameter order differs from the
        /// assignment order, with bseEquPort passed last, so callers must match positions rather
        /// than the field order.
        /// </summary>
        private void InitializeBcastSettings(int nseEquPort, int nseDrvPort, int cdxPort, int McxPort, int NcdexPort, int commonPort,int bseEquPort)
        {
            clsVariables.NseEquPort = nseEquPort;
            clsVariables.BseEquPort = bseEquPort;
            clsVariables.NseDrvPort = nseDrvPort;
            clsVariables.CdxPort = cdxPort;
            clsVariables.McxPort = McxPort;
            clsVariables.NcdexPort = NcdexPort;
            clsVariables.CommonPort = commonPort;
        }
        #endregion
        #region "Functions"

        /// <summary>
        /// Builds gstrBasketIntDate as "99" followed by the year, month and day parts of the
        /// timestamp. Each part whose Strings.Asc value is below SEM_ASSET_TOKEN gets a single "0"
        /// in front, and the parts are concatenated in that order with no separators.
        /// </summary>
        public static void SetBasketIntRefDate(INT_TIMESTAMP pStrucSysDateTime)
        {
            //------Create InternalRefno date
            try
            {
                string strYear = string.Empty;
                if (Strings.Asc(pStrucSysDateTime.Year) < SEM_ASSET_TOKEN)
                {
                    strYear = 0.ToString() + pStrucSysDateTime.Year.ToString();
                }
                else
                {
                    strYear = pStrucSysDateTime.Year.ToString();
                }
                string strMonth = string.Empty;
                if (Strings.Asc(pStrucSysDateTime.month) < SEM_ASSET_TOKEN)
                {
                    strMonth = 0.ToString() + pStrucSysDateTime.month.ToString();
                }
                else
                {
                    strMonth = pStrucSysDateTime.month.ToString();
                }
                string strDay = string.Empty;
                if (Strings.Asc(pStrucSysDateTime.Day) < SEM_ASSET_TOKEN)
                {
                    strDay = 0.ToString() + pStrucSysDateTime.Day.ToString();
                }
                else
                {
                    strDay = pStrucSysDateTime.Day.ToString();
                }


                clsVariables.gstrBasketIntDate = "99" + strYear + strMonth + strDay;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

    }
}
