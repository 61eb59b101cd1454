using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    public partial class clsLogin
    {
        #region "Class vars"
        // The stores behind the string and char properties of clsLogin.cs.
        private string mchrBank_bm_url;
        private char mchrFlagBankMaster;
        private char mchrFlagBookTypeMaster;
        private char mchrFlagClientMaster;
        private char mchrFlagDpMaster;
        private char mchrFlagDrvBookTypeMaster;
        private char mchrFlagDrvExchReasonMaster;
        private char mchrFlagDrvInstrumentMaster;
        private char mchrFlagDrvParicipantMaster;
        private char mchrFlagDrvSecurityMaster;
        private char mchrFlagErrorMaster;
        private char mchrFlagExchReasonMaster;
        private char mchrFlagExchageMaster;
        private char mchrFlagIndexMaster;
        private char mchrFlagInstrumentMaster;
        private char mchrFlagMenuMaster;
        private char mchrFlagParicipantMaster;
        private string mchrITS_DP_PASS;
        private string mchrITS_DP_URL;
        private string mchrItS_Hold_Rel_Servlet_Pass_Ows;
        private string mchrIts_Bank_Bal_Pass;
        private string mchrIts_Bank_Bal_Servlet;
        private string mchrIts_CHARTING_URL;
        private string mchrIts_Demat_Bal_Pass;
        private string mchrIts_Demat_Bal_Servlet;
        private string mchrIts_Hold_Rel_Servlet_Ows;
        private string mchrIts_MF_Servlet_Ows;
        private string mchrIts_Mandate_URL;
        private string mstrApplicationIdle;
        private string mstrAutoUpdateUrl;
        private string mstrBranchID;
        private string mstrBranch_Default_Currency;
        private string mstrBrokerID;
        private string mstrClientType;
        private string mstrCompanyName;
        private string mstrDealer_Default_Currency;
        private string mstrEmpid;
        private string mstrEntityId;
        private string mstrFTPDirectory;
        private string mstrFTPDirectoryforTradeDepth;
        private string mstrFTPLoginId;
        private string mstrFTPLoginIdforTradeDepth;
        private string mstrFTPPassword;
        private string mstrFTPPasswordforTradeDepth;
        private string mstrFTPServer;
        private string mstrFTPServerforTradeDepth;
        private string mstrHttpDownloadUrl;
        private string mstrInIPaddress;
        private string mstrIts_Hold_Details_Servlet_Ows;
        private string mstrLastLoginTime;
        private string mstrLastLogoffTime;
        private string mstrLdbPassword;
        private string mstrReutersUrl;
        private string mstrUserId;
        #endregion

        /// <summary>
        /// Tables already emptied during this load: SaveToDb empties a table only the first time
        /// a file for it arrives.
        /// </summary>
        private List<string> arrTables = new List<string>();

        /// <summary>
        /// Local file names that may be taken from the installation's FTPFiles folder instead of
        /// being downloaded when downloads are skipped.
        /// </summary>
        public List<string> FileCopyList = new List<string>();

        /// <summary>
        /// Starts a new load of the downloaded files: no table has been emptied yet.
        /// </summary>
        public void CreateBulkInsertbatFile()
        {
            arrTables.Clear();
        }

        /// <summary>
        /// Loads one downloaded file into its table.
        /// </summary>
        public bool BulkInsert(string pstrFileName, string pstrTableName)
        {
            try
            {
                // A segment's security master (EQU_, DRV_, CDX_, CMD_SECURITY_EXCH_MAP) has no table: the download's
                // SECURITY_EXCH_MAP entry reads its file into SECURITY_EXCH_MAP (BulkInsertIntosecMaster).
                if (!pstrTableName.EndsWith("_" + _securityMaster))
                    SaveToDb(pstrFileName, pstrTableName);
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex, "clsLogin:BulkInsert " + pstrTableName);
                return false;
            }
        }

        /// <summary>
        /// Loads each downloaded file into the table at the same position.
        /// </summary>
        public bool BulkInsert(string[] pstrFileNames, string[] pstrTableNames)
        {
            bool lblnResult = true;
            for (int i = 0; i < pstrFileNames.Length && i < pstrTableNames.Length; i++)
            {
                lblnResult = BulkInsert(pstrFileNames[i], pstrTableNames[i]) && lblnResult;
            }
            return lblnResult;
        }

        /// <summary>
        /// Loads the downloaded security master of one segment (EQU/DRV/CDX/CMD_SECURITY_EXCH_MAP)
        /// into SECURITY_EXCH_MAP.
        /// </summary>
        private void BulkInsertIntosecMaster(string pstrMasterName)
        {
            foreach (KeyValuePair<string, string> kvp in dictToFileTableFTP)
            {
                if (kvp.Value == pstrMasterName)
                {
                    ReadFTPFileForSecurityExchMap(kvp.Key, _securityMaster);
                }
            }
        }

        /// <summary>
        /// Loads the downloaded reason master of one segment into its reason master table.
        /// </summary>
        private void BulkInsertIntoReasonMaster(string pstrMasterName)
        {
            foreach (KeyValuePair<string, string> kvp in dictToFileTableFTP)
            {
                if (kvp.Value == pstrMasterName)
                {
                    ReadFTPFileForReasonMaster(kvp.Key, pstrMasterName);
                }
            }
        }

        /// <summary>
        /// A mandatory or accepted new setup: the upgrade utility installs it, so this logon stops.
        /// </summary>
        private void SetupInstallation()
        {
            System.Diagnostics.Process.Start(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, clsConstantsEnums.UpgradeUtilityName), ((int)clsConstantsEnums.EnumInstallMode.setup).ToString());
            clsBALCommon.gobjclsVariable.TWSLogonFailed = true;
        }

        /// <summary>
        /// Reads the surveillance indicator messages of the day into clsVariables.
        /// </summary>
        private void GetSurveillanceMessageData()
        {
            try
            {
                clsVariables.gdtSurveillanceMessages = clsBALCommon.gobjclsFunction.ExecuteReader(clsQueries.mstrSurveillanceMessageData);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex, "clsLogin:GetSurveillanceMessageData");
            }
        }

        /// <summary>
        /// Points the application settings at the user's own copy (LoginID_ + file name, beside
        /// the local settings), made from the current settings file on the user's first logon.
        /// </summary>
        private void SetUserSpecificSettingsFile()
        {
            clsVariables v = clsBALCommon.gobjclsVariable;
            if (string.IsNullOrEmpty(v.ApplicationSettingsLocal) || string.IsNullOrEmpty(v.ApplicationSettingsFileName))
            {
                return;
            }
            string lstrUserFile = System.IO.Path.Combine(v.ApplicationSettingsLocal, UserId + "_" + v.ApplicationSettingsFileName);
            if (!System.IO.File.Exists(lstrUserFile) && System.IO.File.Exists(v.ApplicationSettingsXMLPath))
            {
                System.IO.File.Copy(v.ApplicationSettingsXMLPath, lstrUserFile);
            }
            if (System.IO.File.Exists(lstrUserFile))
            {
                v.ApplicationSettingsXMLPath = lstrUserFile;
            }
        }

        /// <summary>
        /// Public single-file logon: fetches the day's data as one archive into SingleFilePath.
        /// </summary>
        private bool SingleFileDownload()
        {
            System.IO.Directory.CreateDirectory(SingleFilePath);
            string lstrLocalFile = System.IO.Path.Combine(SingleFilePath, "SingleFile.tar.gz");
            clsVariables.gbFromSingleFileDwnld = DownloadFile("SingleFile.tar.gz", "tar.gz", ref lstrLocalFile);
            return clsVariables.gbFromSingleFileDwnld;
        }

        /// <summary>
        /// Loads each table file found in SingleFilePath (TABLE_NAME.txt) into its table; there is
        /// none when no single file was downloaded.
        /// </summary>
        private void MapDataForTables()
        {
            CreateBulkInsertbatFile();
            foreach (string lstrFile in System.IO.Directory.Exists(SingleFilePath) ? System.IO.Directory.GetFiles(SingleFilePath, "*.txt") : new string[0])
            {
                BulkInsert(lstrFile, System.IO.Path.GetFileNameWithoutExtension(lstrFile));
            }
        }

        /// <summary>
        /// The download of one configured FTP file (name built from mode and value, local name
        /// from its pattern), as clsUpdateRequest does it.
        /// </summary>
        private bool DownloadFile(string pstrFileName, string pstrFileExtn, string pstrMode, ref string pstrLocalFileName, string pstrValue, clsUpdateRequest.FileDownloadMode penumDownloadMode, string pstrInterDayDate)
        {
            return clsBALCommon.gobjclsUpdateRequest.DownloadFile(pstrFileName, pstrFileExtn, pstrMode, ref pstrLocalFileName, pstrValue, penumDownloadMode, pstrInterDayDate);
        }

        /// <summary>
        /// The stages of the logon that LogonStatusMessages shows on the logon window.
        /// </summary>
        public enum EnumLogonStaus
        {
            PleaseWait,
            Opening,
            ConnectingToORS,
            ConnectedToORS,
            ConnectingToRelay,
            ConnectedToRelay,
            ConnectionToWhichORSServer,
            LogonInProgress,
            ServerNotResponding,
            SettingVariables,
            FtpDownload,
            DOWNLOAD_STARTED,
            UpdatingDatabase,
            SettingGlobalDB,
            InitializingUserSettngs,
            StopingServices,
            ResetPassword
        }

        /// <summary>
        /// The Win32 SYSTEMTIME layout that SetLocalTime takes: eight 16-bit values.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct SystemTime
        {
            public short wYear;
            public short wMonth;
            public short wDayOfWeek;
            public short wDay;
            public short wHour;
            public short wMinute;
            public short wSecond;
            public short wMilliseconds;
        }

        /// <summary>
        /// Downloaded local file name -> the table it is loaded into, filled by FtpDownloadFiles.
        /// </summary>
        public Dictionary<string, string> dictToFileTableFTP = new Dictionary<string, string>();

        /// <summary>
        /// HKCU\Software\VB and VBA Program Settings\DTWS&lt;version&gt;\Logon, as a path below HKCU.
        /// </summary>
        private static string LogonRegistryKey()
        {
            return (clsConstantsEnums.gstrConstRegistryApplicationPath + clsConstantsEnums.gstrConstRegistryApplicationName + clsBALCommon.gobjclsVariable.CurrentVersionNumber + clsConstantsEnums.gstrConstRegistryApplicationSectionForLogon).Replace("HKEY_CURRENT_USER\\", string.Empty);
        }

        private static T RegistryEnum<T>(RegistryKey key, string name, T fallback) where T : struct
        {
            T value;
            return Enum.TryParse(Convert.ToString(key.GetValue(name, string.Empty)), out value) ? value : fallback;
        }

        /// <summary>
        /// Reads the start-up parameters of the logon window (proxy servers and ports, multicast
        /// group, IVRS, public key, network/display/FTP/broadcast modes, login channel) from the
        /// Logon registry key. Nothing is changed when the key does not exist yet.
        /// </summary>
        public void GetStartupParametersREG()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(LogonRegistryKey()))
            {
                if (key == null)
                {
                    return;
                }
                clsVariables v = clsBALCommon.gobjclsVariable;
                v.ProxyServerAddress = Convert.ToString(key.GetValue(clsConstantsEnums.gstrConstRegistryServerAddress, string.Empty));
                v.ProxyPort = Convert.ToInt32(key.GetValue(clsConstantsEnums.gstrConstRegistryProxyPort, 0));
                v.ProxyServerAddress2 = Convert.ToString(key.GetValue(clsConstantsEnums.gstrConstRegistryServerAddress + "2", string.Empty));
                v.ProxyPort2 = Convert.ToInt32(key.GetValue(clsConstantsEnums.gstrConstRegistryProxyPort + "2", 0));
                v.RegistryMulticastGroup = Convert.ToString(key.GetValue(clsConstantsEnums.gstrConstRegistryMultigroup, string.Empty));
                v.RegistryPublicKeyPath = Convert.ToString(key.GetValue(clsConstantsEnums.gstrConstRegistryPublicKeyPath, string.Empty));
                v.IVRSPort = Convert.ToString(key.GetValue("IVRSPort", string.Empty));
                clsVariables.gbIVRSchk = Convert.ToString(key.GetValue("IVRS", "0")) == "1";
                clsVariables.IVRSCheck = clsVariables.gbIVRSchk ? clsConstantsEnums.EnumIVRSCheck.TRUE : clsConstantsEnums.EnumIVRSCheck.FALSE;
                v.RegistryNetworkMode = RegistryEnum(key, clsConstantsEnums.gstrConstRegistryNetworkdMode, clsConstantsEnums.EnumNetworkMode.UnKnown);
                v.RegistryDisplayMode = RegistryEnum(key, clsConstantsEnums.gstrConstRegistryDisplayMode, clsConstantsEnums.EnumDisplayMode.UnKnown);
                clsVariables.RegistryFTPMode = RegistryEnum(key, clsConstantsEnums.gstrConstRegistryFtpMode, clsConstantsEnums.EnumFtpMode.UnKnown);
                clsVariables.RegistryBCastMode = RegistryEnum(key, "BCastMode", clsVariables.RegistryBCastMode);
                clsVariables.protocolType = RegistryEnum(key, "Protocol", clsVariables.protocolType);
                v.LoginChannel = RegistryEnum(key, "LoginChannel", v.LoginChannel);
                v.StartupParameters = key.GetValue(clsConstantsEnums.gstrConstRegistryServerAddress) != null;
            }
        }

        /// <summary>
        /// Writes what the logon window's settings put into clsVariables back under the Logon
        /// registry key, with the login channel chosen; GetStartupParametersREG reads them again.
        /// </summary>
        public void SetStartupParametersREG(clsConstantsEnums.EnumLoginChannel penumChannel)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(LogonRegistryKey()))
            {
                clsVariables v = clsBALCommon.gobjclsVariable;
                v.LoginChannel = penumChannel;
                key.SetValue(clsConstantsEnums.gstrConstRegistryServerAddress, v.ProxyServerAddress ?? string.Empty);
                key.SetValue(clsConstantsEnums.gstrConstRegistryProxyPort, v.ProxyPort);
                key.SetValue(clsConstantsEnums.gstrConstRegistryServerAddress + "2", v.ProxyServerAddress2 ?? string.Empty);
                key.SetValue(clsConstantsEnums.gstrConstRegistryProxyPort + "2", v.ProxyPort2);
                key.SetValue(clsConstantsEnums.gstrConstRegistryMultigroup, v.RegistryMulticastGroup ?? string.Empty);
                key.SetValue(clsConstantsEnums.gstrConstRegistryPublicKeyPath, v.RegistryPublicKeyPath ?? string.Empty);
                key.SetValue(clsConstantsEnums.gstrConstRegistryNetworkdMode, v.RegistryNetworkMode.ToString());
                key.SetValue(clsConstantsEnums.gstrConstRegistryDisplayMode, v.RegistryDisplayMode.ToString());
                key.SetValue(clsConstantsEnums.gstrConstRegistryFtpMode, clsVariables.RegistryFTPMode.ToString());
                key.SetValue("BCastMode", clsVariables.RegistryBCastMode.ToString());
                key.SetValue("Protocol", clsVariables.protocolType.ToString());
                key.SetValue("LoginChannel", penumChannel.ToString());
            }
        }

        /// <summary>
        /// Copies the server addresses and ports of the logon reply: the relay (order server), the
        /// streamer, the FTP server and its login, the broadcast ports of each
        /// segment, and the per-exchange user details (and the mutual fund, currency and commodity segments they grant); the user type and entity, the trading dates,
        /// the password validity, whether the logon downloads its files, and the servlet addresses.
        /// </summary>
        private void SetGlobalValues(LOGON_RESPONSE pstructLogonResponse)
        {
            clsFunctions f = clsBALCommon.gobjclsFunction;
            IPAddr = f.getString(pstructLogonResponse.ini_ip_address).Trim();
            RmiPort = pstructLogonResponse.rm_port_no;
            InIPaddress = IPAddr;
            RelayPort = pstructLogonResponse.rm_port_no;
            clsBALCommon.gobjclsVariable.RelayServerAddress = IPAddr;
            clsVariables.gintRelayPortNo = pstructLogonResponse.rm_port_no;
            clsVariables.StreamerIP = f.getString(pstructLogonResponse.StreamerIP).Trim();
            clsVariables.StreamerPort = pstructLogonResponse.StreamerPort;
            FTPServer = f.getString(pstructLogonResponse.ftp_host).Trim();
            FTPLoginId = f.getString(pstructLogonResponse.ftp_user_id).Trim();
            FTPPassword = f.getString(pstructLogonResponse.ftp_pwd).Trim();
            FTPDirectory = clsBALCommon.gobjclsVariable.FilePathToFtp = f.getString(pstructLogonResponse.ftp_directory).Trim();
            NseEqBroadcastPort = pstructLogonResponse.equ_bcast_port;
            NseDrvBroadcastPort = pstructLogonResponse.drv_bcast_port;
            CdxBroadcastPort = pstructLogonResponse.cdx_bcast_port;
            CommonBroadcastPort = pstructLogonResponse.common_bcast_port;
            BseEqBroadcastPort = pstructLogonResponse.bseeq_bcast_port_one;
            McxCmdBroadcastPort = pstructLogonResponse.Mcx_Bcast_Port;
            NCDEXCmdBroadcastPort = pstructLogonResponse.Ncdex_Bcast_Port;
            clsVariables.ExchUserDetail = Array.ConvertAll(pstructLogonResponse.exch_User_det, d => new ExchUserDetails
            {
                ExchUserId = d.ExchUserId, ExchGroupId = d.ExchGroupId, Settlor = f.getString(d.Settlor).Trim(), ExchOffset = d.ExchOffset
            });
            // the user's privileges per exchange (the spread screens' pro/client lists, the books' trade check): the reply's EPM records, 'Y' for a granted flag
            clsVariables.structProdPriv = Array.ConvertAll(pstructLogonResponse.epm_val, p => new Privilege
            {
                exch = (p.epm_exm_exch_id ?? "").Trim(), TradePriv = p.epm_status == 'Y', eq_retail_prvl = p.epm_equ_privilege_flags == 'Y', der_retail_prvl = p.epm_drv_privilege_flags == 'Y',
                cdx_retail_prvl = p.epm_cdx_privilege_flags == 'Y', epm_pro_allowed = p.epm_drv_pro_allowed == 'Y', epm_cdx_pro_allowed = p.epm_cdx_pro_allowed == 'Y'
            });
            // the user's mutual fund segments: the NSE and BSE places (2, 6) of the details that carry segment M
            clsVariables.gblnNSEMF = pstructLogonResponse.exch_User_det[2].Segment == clsConstantsEnums.SEGMF;
            clsVariables.gblnBSEMF = pstructLogonResponse.exch_User_det[6].Segment == clsConstantsEnums.SEGMF;
            // the currency (F: NSE 3, BSE 7) and commodity (G: MCX 12, NCDEX 13) segments, at the places the screens read their details
            clsVariables.gblnNSECdx = pstructLogonResponse.exch_User_det[3].Segment == 'F';
            clsVariables.gblnBSECdx = pstructLogonResponse.exch_User_det[7].Segment == 'F';
            clsVariables.gblnMCXCmd = pstructLogonResponse.exch_User_det[12].Segment == 'G';
            clsVariables.gblnNCDEXCmd = pstructLogonResponse.exch_User_det[13].Segment == 'G';
            CurrentCmDate = clsBALCommon.ConvertToDateTime(pstructLogonResponse.cm_equ_date);
            CurrentDrvDate = clsBALCommon.ConvertToDateTime(pstructLogonResponse.cm_drv_date);
            CurrentTradeDate = clsBALCommon.ConvertToDateTime(pstructLogonResponse.cm_trade_date);
            UserType = pstructLogonResponse.um_user_type;
            clsVariables.gstrUserType = UserType.ToString(); // the screens read the user type there
            EntityId = f.getString(pstructLogonResponse.um_em_entity_id).Trim();
            clsVariables.gstrEntityID = EntityId; // the order screens send the entity from there
            DaysAllowed = pstructLogonResponse.cm_days_allowed;
            clsVariables.giGTDDays = pstructLogonResponse.Max_GTD_Days; // the farthest good-till date from today (the order window's GTDt default and check)
            CompanyName = f.getString(pstructLogonResponse.cm_company_name).Trim(); // the reports' title line
            FtpDownloadReq = pstructLogonResponse.FtpDownloadReq;
            // a reply that names an FTP server lets the logon download from it
            FTPAllowed = FTPServer != string.Empty;
            Its_Hold_Rel_Servlet_Ows = f.getString(pstructLogonResponse.ITS_Hold_Rel_Servlet_OWS).Trim();
            ItS_Hold_Rel_Servlet_Pass_Ows = f.getString(pstructLogonResponse.ITS_Hold_Rel_Servlet_Pass_OWS).Trim();
            Its_Demat_Bal_Servlet = f.getString(pstructLogonResponse.ITS_DEMAT_BAL_SERVLET).Trim();
            ItS_Demat_Bal_Pass = f.getString(pstructLogonResponse.ITS_DEMAT_BAL_PASS).Trim();
            Its_Bank_Bal_Servlet = f.getString(pstructLogonResponse.ITS_BANK_BAL_SERVLET).Trim();
            ItS_Bank_Bal_Pass = f.getString(pstructLogonResponse.ITS_BANK_BAL_PASS).Trim();
            ITS_DP_URL = f.getString(pstructLogonResponse.ITS_DP_URL).Trim();
            ITS_DP_PASS = f.getString(pstructLogonResponse.ITS_DP_PASS).Trim();
            ITS_MF_Servlet_Ows = f.getString(pstructLogonResponse.ITS_MF_Servlet_OWS).Trim();
            clsVariables.gsUnitHoldServlet = ITS_MF_Servlet_Ows; // the MF screens and FATCA read the MF servlet there
            ITS_CHARTING_URL = f.getString(pstructLogonResponse.ITS_CHARTING_URL).Trim();
            ITS_Mandate_URL = f.getString(pstructLogonResponse.ITS_Mandate_URL).Trim();
            ITS_UPI_Hold_URL = f.getString(pstructLogonResponse.Bank_bm_url).Trim();
            clsVariables.gsPayoutServlet = f.getString(pstructLogonResponse.ITS_PAYOUT_SERVLET).Trim();
            clsVariables.gsPayoutPass = f.getString(pstructLogonResponse.ITS_PAYOUT_PASS).Trim();
            clsVariables.gsPortfolioServlet = f.getString(pstructLogonResponse.ITS_PORTFOLIO_URL).Trim();
            SetDPRelatedFlags(DP_DBLINK_FLG == 'Y'); // the fund and DP blocking modes (servlets unless the DP DB link is flagged)
            // the function privileges: one bit of FuncPrivFlags a FUNC_PRIVS member (its place)
            BasketTrading = (pstructLogonResponse.FuncPrivFlags & (1 << (int)clsConstantsEnums.FUNC_PRIVS.fpBasketTrading)) != 0;
            gbAlgoPrivilege = (pstructLogonResponse.FuncPrivFlags & (1 << (int)clsConstantsEnums.FUNC_PRIVS.fpAlgoPrivilege)) != 0;
        }

        /// <summary>
        /// Signalled once the uploaded file has been copied and decompressed
        /// (clsVariables.gbUploadFileDone).
        /// </summary>
        public static System.Threading.EventWaitHandle _go = new System.Threading.AutoResetEvent(false);

        /// <summary>
        /// Keeps the exchange segments chosen on the logon form; the rest of the program reads them
        /// from clsVariables.gblnNSE, gblnNSEDrv, gblnBSE and gblnBSEDrv.
        /// </summary>
        public void SetExchangePrivilage(bool pblnNSEEq, bool pblnNSEDrv, bool pblnBSEEq, bool pblnBSEDrv)
        {
            clsVariables.gblnNSE = pblnNSEEq;
            clsVariables.gblnNSEDrv = pblnNSEDrv;
            clsVariables.gblnBSE = pblnBSEEq;
            clsVariables.gblnBSEDrv = pblnBSEDrv;
            // the exchange and segment of the requests of no one exchange (the retail basket's, the pledge report's, the
            // streamer's unregistration): the first chosen, its segment as the streamer picks it (D only without equity)
            clsVariables.gsExchToBeSent = pblnNSEEq || pblnNSEDrv || !(pblnBSEEq || pblnBSEDrv) ? "NSE" : "BSE";
            clsVariables.gsSegmentToBeSent = (pblnNSEDrv || pblnBSEDrv) && !pblnNSEEq && !pblnBSEEq ? "D" : "E";
        }
    }
}
