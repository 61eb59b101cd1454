namespace RaldeVia.MiraVex
{
    #region Namespace
    // References --------------- //
    using Microsoft.VisualBasic;
    using System;
    using System.Data;
    using System.IO;
    using System.Security.Principal;
    using System.Windows.Forms;
    using System.Xml;
    using System.Linq;
    using FileDownloadMode = RaldeVia.MiraVex.clsUpdateRequest.FileDownloadMode;
    #endregion Namespace
    public partial class clsLogin
    {
        // --------------------------------------------------
        // Method :  CheckDatabaseIntegrity
        // Description : to Check if DB is corrupted
        // --------------------------------------------------
        #region CheckDatabaseIntegrity
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        public void CheckDatabaseIntegrity()
        {
            // Any exception is caught below and only logged, so this method never throws to the
            // login flow. A missing Name, Ext or ScriptFileName attribute on a child node or on
            // the Database node raises one, and so does a Database node without a parent Name.
            try
            {
                // Cleared on every call so that a true left by an earlier call cannot survive a
                // check that passes or that fails early.
                clsBALCommon.gobjclsVariable.isDBCorrupted = false;
                XmlDataDocument aa = new XmlDataDocument();
                aa.Load(clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath);
                // Only the SubDirectory whose Name attribute is Database is read. If the XML has
                // no such node, nothing is checked and the flag stays false.
                XmlNode objSubDir = aa.SelectSingleNode("//AppConfig/MainDirectory/Directory/SubDirectory[@Name='Database']");
                if (!(objSubDir == null))
                {
                    foreach (XmlNode objSubSubDir in objSubDir.ChildNodes)
                    {
                        // The Path where file exist is in Application Data folder 
                        string gstrFinalForderPathss = clsBALCommon.gobjclsVariable.ApplicationDirectory + "\\" + objSubDir.Attributes["Name"].Value;
                        // The path where file not exist then read the file from current path an copy it under Application data folder
                        string defaultpath = clsBALCommon.gobjclsVariable.DefaultDirectory + "\\" + objSubDir.ParentNode.Attributes["Name"].Value + "\\" + objSubDir.Attributes["Name"].Value;
                        // The file name adds the user id and the upper-cased first letter of each
                        // of the four segment flags, where True gives T and False gives F, then
                        // Ext is appended as written. For example, child ClientDB, user U1, NSE
                        // true, NSEDrv false, BSE true, BSEDrv false and Ext ".db" give
                        // ClientDB_U1TFTF.db under DefaultDirectory\<parent name>\Database.
                        defaultpath = defaultpath + "\\" + objSubSubDir.Attributes["Name"].Value + "_" + clsBALCommon.gobjclsLogin.UserId + (clsVariables.gblnNSE.ToString().Substring(0, 1)).ToUpper() + (clsVariables.gblnNSEDrv.ToString().Substring(0, 1)).ToUpper() + (clsVariables.gblnBSE.ToString().Substring(0, 1)).ToUpper() + (clsVariables.gblnBSEDrv.ToString().Substring(0, 1)).ToUpper() + objSubSubDir.Attributes["Ext"].Value;
                        gstrFinalForderPathss = gstrFinalForderPathss + "\\" + objSubSubDir.Attributes["ScriptFileName"].Value;

                        // Only children whose name contains ClientDB are checked. For the others
                        // the paths are built and then not used.
                        if (objSubSubDir.Attributes["Name"].Value.Contains("ClientDB"))
                        {
                            // SQLite's quick_check returns one row holding "ok" when it finds no
                            // problems, and otherwise rows that describe the problems. Only the
                            // first cell is compared below.
                            DataTable _dt = clsBALCommon.gobjclsFunction.ExecuteReader("PRAGMA quick_check");
                            if (_dt != null && _dt.Rows.Count > 0)
                            {
                                // Any first value other than "ok" marks the database as corrupted,
                                // even when the per-user file does not exist and nothing is
                                // deleted.
                                if (_dt.Rows[0][0].ToString() != "ok")
                                {
                                    clsBALCommon.gobjclsVariable.isDBCorrupted = true;
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "", "DATABASE is corrupted..creating new DB " + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                                    // The delete happens only when the per-user file is at the
                                    // computed path. If it is elsewhere, only the flag and the log
                                    // record the corruption.
                                    if (System.IO.File.Exists(defaultpath))
                                    {
                                        // The connection is closed before File.Delete so the
                                        // database file is not held open while it is removed.
                                        // TwsSettings runs only after the delete.
                                        clsBALCommon.gobjSqlLiteDB.CloseConnection();
                                        System.IO.File.Delete(defaultpath);
                                        this.TwsSettings();
                                    }
                                }
                                else if (_dt.Rows[0][0].ToString() == "ok")
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "", "DATABASE is ok..proceed with login " + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                                    // The first ClientDB child that reports ok ends the whole
                                    // loop, so children after it are never checked. A corrupted
                                    // result does not break, so later ClientDB children are still
                                    // checked.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The timestamp is built into the message text in the same format as the other log
                // lines of this method.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "", "exception in CheckDatatbaseIntegrity()  " + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "Logging", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        #endregion  CheckDatabaseIntegrity

        // --------------------------------------------------
        // Method :  ForceInsertBookType
        // Description : Method to delete and insert data serially into table BOOKTYPE
        // --------------------------------------------------
        #region ForceInsertBookType
        public void ForceInsertBookType()
        {
            try
            {
                // The book-type refresh runs only when the NSE segment is enabled. With NSE off
                // the method does nothing.
                if (clsVariables.gblnNSE)
                {
                    clsBALCommon.gobjclsFunction.getForceInsertBookTypeSLoss();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and swallowed, so callers cannot tell from the return
                // whether the refresh ran.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "frmMDI", "ForceInsertBookType", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        #endregion ForceInsertBookType

        // --------------------------------------------------
        // Method :  FtpDownloadFiles
        // Description : Method to download all FTP files.
        // Arguments : pxmlFtpNode As XmlNode
        // --------------------------------------------------
        #region FtpDownloadFiles
        [System.Security.Permissions.PermissionSetAttribute(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        public bool FtpDownloadFiles(XmlNode pxmlFtpNode)
        {
            // These locals are declared outside the loop, so each keeps its last value across File
            // entries. This matters for gstrDownloadInfo, which is not reloaded for the portfolio
            // master table.
            string gstrDownloadFile = string.Empty;
            string gstrDownloadFileExtn = string.Empty;
            string gstrDownloadInfo = string.Empty;
            string gstrDownloadMode = string.Empty;
            string gstrLocalFileName = string.Empty;
            string gstrDownloadFlag = string.Empty;
            string gstrDownloadTable = string.Empty;
            string gstrNSEFlag = string.Empty;
            string gstrNSEDrvFlag = string.Empty;
            string gstrBSEFlag = string.Empty;
            string gstrBSEDrvFlag = string.Empty;
            string gstrBSEMFFlag = string.Empty;
            string gstrNSEMFFlag = string.Empty;
            string gstrNSECdxFlag = string.Empty;
            string gstrBSECdxFlag = string.Empty;
            string gstrMCXCmdFlag = string.Empty;
            string gstrNCDEXCmdFlag = string.Empty;
            string gstrValue = string.Empty;
            // These compare against each entry's Operation attribute. "Next" holds a downloaded
            // file in the pending batch and "Done" triggers the bulk insert of the batch.
            string gstrDONE = "Done";
            string gstrNEXT = "Next";
            // Reset to false before each decision and again after each download, so one file's
            // result never carries into the next entry.
            bool lstrPerformDownload = false;

            try
            {
                // Called on every run, before the parameter check, so it also runs when the method
                // returns false for invalid FTP settings.
                this.CreateBulkInsertbatFile();
                // Only FTP and SFTP modes need host, login, password and directory. Other modes
                // skip this check and go straight to the file loop.
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.FTP || clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                {
                    // If any one of the four settings is an empty string, a message box appears
                    // and the method returns false before any connection or download.
                    if (this.IPAddr == string.Empty || this.FTPLoginId == string.Empty || this.FTPPassword == string.Empty || this.FTPDirectory == string.Empty)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("INVALID_FTP_PARAMETER"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                }
                // The pending batch lives across loop iterations. Each table name in
                // FilesToBeInserted has its local path at the same index in
                // localFilesToBeInserted, and both grow and are cleared together.
                string[] FilesToBeInserted = new string[0];
                string[] localFilesToBeInserted = new string[0];
                string OperationType = string.Empty;

                // A node with no children skips everything, including the CM_DATE history update,
                // and the method still returns true.
                if (pxmlFtpNode.HasChildNodes)
                {
                    //' Set SFTP connection on
                    if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                    {
                        // One SFTP session is opened for the whole loop, using FTPServer rather
                        // than IPAddr, and it is closed after the loop and again in finally.
                        clsBALCommon.gobjclsFunction.SftpConnect(this.FTPServer, this.FTPLoginId, this.FTPPassword);
                    }

                    // Child nodes not named File are ignored, so comments and other elements can
                    // sit in the configuration node.
                    foreach (XmlNode xmlFTPNode in pxmlFtpNode.ChildNodes)
                    {
                        if ((xmlFTPNode.Name == "File"))
                        {
                            // Every attribute read here must exist on a File node. Otherwise the
                            // Value access throws, the outer catch returns false, and no later
                            // File entry is processed.
                            gstrDownloadFile = xmlFTPNode.Attributes["Name"].Value.ToString();
                            gstrDownloadFileExtn = xmlFTPNode.Attributes["Type"].Value.ToString();
                            gstrDownloadMode = xmlFTPNode.Attributes["Mode"].Value.ToString();
                            gstrLocalFileName = xmlFTPNode.Attributes["LocalName"].Value.ToString();
                            gstrDownloadFlag = xmlFTPNode.Attributes["Flag"].Value.ToString();
                            gstrDownloadTable = xmlFTPNode.Attributes["Table"].Value.ToString();
                            gstrNSEFlag = xmlFTPNode.Attributes["NSE"].Value.ToString();
                            gstrNSEDrvFlag = xmlFTPNode.Attributes["NSEDrv"].Value.ToString();
                            gstrBSEFlag = xmlFTPNode.Attributes["BSE"].Value.ToString();
                            // BSEDrv is read like the others. Every attribute read above must
                            // exist, or the outer catch returns false and the remaining files are
                            // not processed.
                            gstrBSEDrvFlag = xmlFTPNode.Attributes["BSEDrv"].Value.ToString();
                            gstrBSEMFFlag = xmlFTPNode.Attributes["BSEMF"].Value.ToString();
                            gstrNSEMFFlag = xmlFTPNode.Attributes["NSEMF"].Value.ToString();
                            gstrNSECdxFlag = xmlFTPNode.Attributes["NSECDX"].Value.ToString();
                            gstrBSECdxFlag = xmlFTPNode.Attributes["BSECDX"].Value.ToString();
                            gstrMCXCmdFlag = xmlFTPNode.Attributes["MCX"].Value.ToString();
                            gstrNCDEXCmdFlag = xmlFTPNode.Attributes["NCDEX"].Value.ToString();
                            // Operation is read for every entry but used only for entries that are
                            // downloaded. Entries that do not pass the filters leave the pending
                            // batch untouched.
                            OperationType = xmlFTPNode.Attributes["Operation"].Value.ToString();

                            // The _ILSementSecurity table is processed only when gstrAFI is true.
                            // Every other table passes this test.
                            if (!(gstrDownloadTable == _ILSementSecurity) || clsVariables.gstrAFI)
                            {
                                //' This is to ensure that all Host master files are not downloaded which are not
                                //' required for LANNELIA.
                                if (!((gstrDownloadTable == _mfdRegisteredHolders) || (gstrDownloadTable == _mfdSwitchMaster) || (gstrDownloadTable == _mfdSIPMaster)) || !(clsVariables.gstrOrganisation == "LANNELIA"))
                                {
                                    // Position tables (derivative, currency and commodity) are
                                    // skipped when the organisation is NORBENO or the user is an
                                    // operator Speedex user. Every other table always passes.
                                    if ((!(gstrDownloadTable == _DRV_POSITIONS) && !(gstrDownloadTable == _CDXPositions) && !(gstrDownloadTable == _CMDPositions)) || (!(clsVariables.gstrOrganisation == "NORBENO") && clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER))
                                    {
                                        // The client master is skipped for operator Speedex users.
                                        // Other user types download it.
                                        if (!(gstrDownloadTable == _clientMaster) || clsBALCommon.gobjclsLogin.UserType != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                                        {
                                            // Value is optional and is passed to DownloadFile as
                                            // an empty string when the attribute is missing.
                                            if (xmlFTPNode.Attributes["Value"] != null)
                                            {
                                                gstrValue = xmlFTPNode.Attributes["Value"].Value.ToString();
                                            }
                                            else
                                            {
                                                gstrValue = string.Empty;
                                            }
                                            // For the portfolio master the HISTORY lookup is
                                            // skipped, so gstrDownloadInfo keeps whatever the
                                            // previous entry left there, or CmDate if that was
                                            // empty.
                                            if (gstrDownloadTable != _portfolioMaster)
                                            {
                                                gstrDownloadInfo = this.GetFTPLastDownloadStatus(gstrDownloadTable);
                                            }

                                            // A table with no HISTORY row falls back to the
                                            // application CmDate, so its first download depends on
                                            // how far CurrentCmDate is ahead of CmDate.
                                            if (gstrDownloadInfo == string.Empty)
                                            {
                                                gstrDownloadInfo = clsBALCommon.gobjclsVariable.CmDate;
                                            }
                                            lstrPerformDownload = false;

                                            // Convert.ToDateTime of a null string gives
                                            // DateTime.MinValue, so the day difference below is
                                            // always positive and the equity bhav copy is
                                            // downloaded on every run.
                                            if (gstrDownloadTable == _EquBhavCopy)
                                            {
                                                gstrDownloadInfo = null;
                                            }

                                            // Master Manager Server now updates all masters after midnight,
                                            // which results in masters (REASON_MASTER/SECURITY_MAP) not being downloaded when the client fires its request;
                                            // to avoid this, the final download of the above masters is forcefully checked

                                            if ((mblnReasonMasterUpdated && gstrDownloadTable == _reasonMaster) || (mblnSecExchMapUpdated && gstrDownloadTable == _securityMaster) || (DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(gstrDownloadInfo), Convert.ToDateTime(this.CurrentCmDate), FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) > 0L))
                                            {
                                                // The first enabled segment whose attribute on the
                                                // file is "True" selects the download.
                                                // Convert.ToBoolean accepts only True or False in
                                                // any case, so a value such as "1" throws and ends
                                                // the whole method through the outer catch.
                                                if (clsVariables.gblnNSE && (clsVariables.gblnNSE == Convert.ToBoolean(gstrNSEFlag)))
                                                {
                                                    lstrPerformDownload = true;
                                                }
                                                else if (clsVariables.gblnNSEDrv && (clsVariables.gblnNSEDrv == Convert.ToBoolean(gstrNSEDrvFlag)))
                                                {
                                                    lstrPerformDownload = true;
                                                }
                                                else if (clsVariables.gblnBSE && (clsVariables.gblnBSE == Convert.ToBoolean(gstrBSEFlag)))
                                                {
                                                    lstrPerformDownload = true;
                                                }
                                                else if (clsVariables.gblnBSEDrv && (clsVariables.gblnBSEDrv == Convert.ToBoolean(gstrBSEDrvFlag)))
                                                {
                                                    lstrPerformDownload = true;
                                                }
                                                else if (clsVariables.gblnBSEMF && (clsVariables.gblnBSEMF == Convert.ToBoolean(gstrBSEMFFlag)))
                                                {
                                                    lstrPerformDownload = true;
                                                }
                                                else if (clsVariables.gblnNSEMF && (clsVariables.gblnNSEMF == Convert.ToBoolean(gstrNSEMFFlag)))
                                                {
                                                    lstrPerformDownload = true;
                                                }
                                                else if (clsVariables.gblnNSECdx && (clsVariables.gblnNSECdx == Convert.ToBoolean(gstrNSECdxFlag)))
                                                {
                                                    lstrPerformDownload = true;
                                                }
                                                else if (clsVariables.gblnBSECdx && (clsVariables.gblnBSECdx == Convert.ToBoolean(gstrBSECdxFlag)))
                                                {
                                                    lstrPerformDownload = true;
                                                }
                                                else if (clsVariables.gblnMFD && (Convert.ToBoolean(gstrBSEMFFlag) || Convert.ToBoolean(gstrNSEMFFlag)))
                                                {
                                                    lstrPerformDownload = true;
                                                }
                                                else if (clsVariables.gblnMCXCmd && (clsVariables.gblnMCXCmd == Convert.ToBoolean(gstrMCXCmdFlag)))
                                                {
                                                    lstrPerformDownload = true;
                                                }
                                                else if (clsVariables.gblnNCDEXCmd && (clsVariables.gblnNCDEXCmd == Convert.ToBoolean(gstrNCDEXCmdFlag)))
                                                {
                                                    lstrPerformDownload = true;
                                                }

                                                if (lstrPerformDownload)
                                                {
                                                    // DisplayName is read only here, for files that will
                                                    // be downloaded. A selected File node without it
                                                    // throws into the outer catch.
                                                    this.LogonStatusMessages(EnumLogonStaus.FtpDownload, "Updating " + xmlFTPNode.Attributes["DisplayName"].Value);

                                                    string _tablename = gstrDownloadTable;

                                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "FTPDownload", _tablename + "...Getting FTP node data:" + System.DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                                                    // The security master itself is not downloaded. For
                                                    // each per-segment security table already recorded
                                                    // as a value in dictToFileTableFTP by an earlier
                                                    // entry, the data is bulk-inserted into the combined
                                                    // master, so those entries must come first in the
                                                    // XML.
                                                    if (gstrDownloadTable == _securityMaster)
                                                    {
                                                        if (this.dictToFileTableFTP.ContainsValue(_EqusecurityMaster))
                                                        {
                                                            this.BulkInsertIntosecMaster(_EqusecurityMaster);
                                                        }
                                                        if (this.dictToFileTableFTP.ContainsValue(_DrvsecurityMaster))
                                                        {
                                                            this.BulkInsertIntosecMaster(_DrvsecurityMaster);
                                                        }
                                                        if (this.dictToFileTableFTP.ContainsValue(_CdxsecurityMaster))
                                                        {
                                                            this.BulkInsertIntosecMaster(_CdxsecurityMaster);
                                                        }
                                                        if (this.dictToFileTableFTP.ContainsValue(_CmdsecurityMaster))
                                                        {
                                                            this.BulkInsertIntosecMaster(_CmdsecurityMaster);
                                                        }

                                                        // Only the first mapping for a local name is kept.
                                                        // Adding a second one would make Dictionary.Add
                                                        // throw.
                                                        if (!this.dictToFileTableFTP.ContainsKey(gstrLocalFileName))
                                                        {
                                                            this.dictToFileTableFTP.Add(gstrLocalFileName, gstrDownloadTable);
                                                        }
                                                        // The continue also skips the completion log below
                                                        // and leaves the pending batch as it is.
                                                        continue;
                                                    }

                                                    // The reason master is handled like the security
                                                    // master, from the equity and derivative reason
                                                    // tables recorded by earlier entries.
                                                    if (gstrDownloadTable == _reasonMaster)
                                                    {
                                                        if (this.dictToFileTableFTP.ContainsValue(_EquReasonMaster))
                                                        {
                                                            this.BulkInsertIntoReasonMaster(_EquReasonMaster);
                                                        }
                                                        if (this.dictToFileTableFTP.ContainsValue(_DrvReasonMaster))
                                                        {
                                                            this.BulkInsertIntoReasonMaster(_DrvReasonMaster);
                                                        }

                                                        if (!this.dictToFileTableFTP.ContainsKey(gstrLocalFileName))
                                                        {
                                                            this.dictToFileTableFTP.Add(gstrLocalFileName, gstrDownloadTable);
                                                        }
                                                        continue;
                                                    }

                                                    bool lblnDownloaded = false;
                                                    // Local copies under StartupPath\FTPFiles are used
                                                    // only when the file is listed in FileCopyList and
                                                    // skipping downloads is on. If the local file is
                                                    // missing, it falls back to a normal download.
                                                    if (this.FileCopyList.Contains(gstrLocalFileName) && clsVariables.gbSkipDownloads)
                                                    {
                                                        if (System.IO.File.Exists(Application.StartupPath + "\\FTPFiles\\" + gstrLocalFileName + "." + gstrDownloadFileExtn))
                                                        {
                                                            System.IO.File.Copy(Convert.ToString(Application.StartupPath + "\\FTPFiles\\" + gstrLocalFileName + "." + gstrDownloadFileExtn), clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + gstrLocalFileName + "." + gstrDownloadFileExtn, true);
                                                            // The comparison matches only when the Type
                                                            // attribute is exactly gz. The copied archive is
                                                            // passed to Decompress, and its return value becomes
                                                            // the path read further down.
                                                            if (".gz".Equals("." + gstrDownloadFileExtn))
                                                            {
                                                                gstrLocalFileName = clsFunctions.Decompress((Strings.Trim(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + Strings.Trim(gstrLocalFileName) + "." + gstrDownloadFileExtn)));
                                                            }
                                                            else
                                                            {
                                                                gstrLocalFileName = (Strings.Trim(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + Strings.Trim(gstrLocalFileName) + "." + gstrDownloadFileExtn));
                                                            }
                                                            lblnDownloaded = true;
                                                        }
                                                        else
                                                        {
                                                            // gstrLocalFileName is passed by ref, so
                                                            // DownloadFile can replace the configured local name
                                                            // with the path that ReadAllLines opens below.
                                                            lblnDownloaded = this.DownloadFile(gstrDownloadFile, gstrDownloadFileExtn, gstrDownloadMode, ref gstrLocalFileName, gstrValue, FileDownloadMode.Full, string.Empty);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        lblnDownloaded = this.DownloadFile(gstrDownloadFile, gstrDownloadFileExtn, gstrDownloadMode, ref gstrLocalFileName, gstrValue, FileDownloadMode.Full, string.Empty);
                                                    }

                                                    if (lblnDownloaded)
                                                    {
                                                        // A downloaded RDA master is not inserted here. The
                                                        // continue also keeps the pending batch arrays as
                                                        // they are for later entries.
                                                        if (gstrDownloadTable == _rdaMaster)
                                                        {
                                                            continue;
                                                        }
                                                        // To ensure that RDA tables are not inserted twice in database and
                                                        // to ensure that RDA tables are inserted properly.
                                                        bool lblnRDADownload = false;

                                                        // The instrument master goes straight to SaveToDb
                                                        // and counts as inserted. The pending batch is then
                                                        // recorded in dictToFileTableFTP and cleared below.
                                                        if (gstrDownloadTable == _instrumentMaster)
                                                        {
                                                            //' Import instrument master file into DAT File
                                                            SaveToDb(gstrLocalFileName, gstrDownloadTable);
                                                            lblnRDADownload = true;
                                                        }
                                                        else
                                                        {
                                                            // For the four participant masters, quotes in the
                                                            // file are handled by ReplaceQuoteByEscapeChar
                                                            // before its lines are read.
                                                            if (gstrDownloadTable == _EquParticipantMaster || gstrDownloadTable == _DrvParticipantMaster || gstrDownloadTable == _CdxParticipantMaster || gstrDownloadTable == _CmdParticipantMaster)
                                                            {
                                                                clsBALCommon.gobjclsFunction.ReplaceQuoteByEscapeChar(gstrLocalFileName);
                                                            }

                                                            // The line count decides the path. One line means no
                                                            // data rows, more than one means rows followed by a
                                                            // last line, and zero means the file is empty.
                                                            string[] allFileText = System.IO.File.ReadAllLines(gstrLocalFileName);
                                                            if (allFileText.Length == 1)
                                                            {
                                                                // A one-line file on a Done entry with nothing
                                                                // pending ends the batch without inserting. A
                                                                // one-line file in any other case still has its line
                                                                // removed below and is not added to the batch.
                                                                if (OperationType == gstrDONE && FilesToBeInserted.Count() == 0)
                                                                {
                                                                    Array.Resize(ref FilesToBeInserted, 0);
                                                                    Array.Resize(ref localFilesToBeInserted, 0);
                                                                    continue;
                                                                }
                                                            }
                                                            else if (allFileText.Length > 1)
                                                            {
                                                                // The arrays grow by one, and the new table and path
                                                                // share the last index. For example, two pending
                                                                // files grow the arrays to length 3, and index 2
                                                                // receives this file.
                                                                Array.Resize(ref FilesToBeInserted, FilesToBeInserted.Count() + 1);
                                                                Array.Resize(ref localFilesToBeInserted, localFilesToBeInserted.Count() + 1);
                                                                FilesToBeInserted[FilesToBeInserted.Count() - 1] = gstrDownloadTable;
                                                                localFilesToBeInserted[FilesToBeInserted.Count() - 1] = gstrLocalFileName;
                                                            }
                                                            else
                                                            {
                                                                // An empty file is logged and skipped, and any
                                                                // pending batch from earlier Next entries is kept
                                                                // for a later Done.
                                                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "FtpDownloadFiles", "Empty/Corrupt file: " + gstrLocalFileName);
                                                                continue;
                                                            }

                                                            // The final line is dropped and the file is
                                                            // rewritten in place before any bulk insert. For
                                                            // example, a file of 101 lines is saved with its
                                                            // first 100 lines.
                                                            Array.Resize(ref allFileText, allFileText.Length - 1);
                                                            System.IO.File.WriteAllLines(gstrLocalFileName, allFileText);

                                                            // On Next the file stays pending and the loop moves
                                                            // on without inserting or clearing the batch.
                                                            if (OperationType == gstrNEXT)
                                                            {
                                                                continue;
                                                            }
                                                            else if (OperationType == gstrDONE)
                                                            {
                                                                // On Done every pending file, including this one
                                                                // when it had data, is bulk-inserted in one call.
                                                                // Its result decides whether the mappings below are
                                                                // recorded.
                                                                lblnRDADownload = BulkInsert(localFilesToBeInserted, FilesToBeInserted);
                                                            }
                                                        }


                                                        // After a successful insert, each batch file's path
                                                        // is mapped to its table, and this mapping is what
                                                        // later security and reason master entries look up
                                                        // by value.
                                                        if (lblnRDADownload == true)
                                                        {

                                                            for (int i = 0; i < FilesToBeInserted.Length; i++)
                                                            {
                                                                if (!this.dictToFileTableFTP.ContainsKey(localFilesToBeInserted[i]))
                                                                {
                                                                    this.dictToFileTableFTP.Add(localFilesToBeInserted[i], FilesToBeInserted[i]);
                                                                }
                                                            }

                                                            if (gstrDownloadTable == _securityMaster)
                                                            {
                                                                mblnSecExchMapUpdated = true;
                                                            }
                                                            if (gstrDownloadTable == _reasonMaster)
                                                            {
                                                                mblnReasonMasterUpdated = true;
                                                            }
                                                        }
                                                        // The batch is cleared whether or not the insert
                                                        // succeeded. An Operation that is neither Next nor
                                                        // Done also clears it here without inserting.
                                                        Array.Resize(ref FilesToBeInserted, 0);
                                                        Array.Resize(ref localFilesToBeInserted, 0);
                                                    }
                                                    else if (OperationType == gstrDONE && FilesToBeInserted.Count() > 0)
                                                    {
                                                        if (this.BulkInsert(localFilesToBeInserted, FilesToBeInserted))
                                                        {
                                                            for (int i = 0; i < FilesToBeInserted.Length; i++)
                                                            {
                                                                if (!this.dictToFileTableFTP.ContainsKey(localFilesToBeInserted[i]))
                                                                {
                                                                    this.dictToFileTableFTP.Add(localFilesToBeInserted[i], FilesToBeInserted[i]);
                                                                }
                                                            }
                                                        }
                                                        Array.Resize(ref FilesToBeInserted, 0);
                                                        Array.Resize(ref localFilesToBeInserted, 0);
                                                    }
                                                    else
                                                    {
                                                        // Reached when the download failed and there is no
                                                        // pending Done batch. Only a log line records it.
                                                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "InsertFileToTable", gstrDownloadFile + " failed to insert");

                                                    }
                                                    lstrPerformDownload = false;
                                                }
                                            }
                                            // Logged for every entry that passes the four filters,
                                            // whether or not it was due or downloaded. Entries
                                            // that hit a continue above never reach it.
                                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "FtpDownloadFiles", gstrDownloadFile + " after download and insertion in database");

                                        }
                                    }
                                }
                            }
                        }
                    }
                    // CM_DATE in HISTORY is set to CurrentCmDate once the loop finishes, so it is
                    // not updated if any entry throws.
                    clsBALCommon.gobjclsFunction.UpdateHistoryTable("CM_DATE", true, 0, Convert.ToString(this.CurrentCmDate));
                    object[] arr = null;
                    // After all inserts, equity rows in SECURITY_EXCH_MAP get their SYMBOL from
                    // SEM_SMST_SECURITY_ID.
                    clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrUpdateSymbForEq", "UPDATE SECURITY_EXCH_MAP  SET SYMBOL = SEM_SMST_SECURITY_ID  Where INSTRUMENT_NAME = 'EQUITY'", ref arr);
                    if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                    {
                        clsBALCommon.gobjclsFunction.SftpConnClose();
                    }

                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin", "FtpDownloadFiles", ex, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
                return false;
            }
            finally
            {
                // Runs on every exit, including the early return for invalid settings and
                // exceptions thrown mid-loop, so SftpConnClose is called whenever the mode is
                // SFTP.
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                {
                    clsBALCommon.gobjclsFunction.SftpConnClose();
                }
            }
            // true only means the loop ran without an exception. Individual files that failed to
            // download or insert are logged, not reported here.
            return true;
        }
        #endregion FtpDownloadFiles


        #region "gblnGetLastLogin"
        // --------------------------------------------------
        // Method :  GetLastLoginStatus
        // Description : Method To Get Last Login Status from HISTORY Table.
        // Arguments : ByVal pstrTableName as String
        // --------------------------------------------------
        public DateTime GetLastLoginStatus(string tableName)
        {
            string mstrSQLStatement = string.Empty;
            DataTable mdtrHistory = null;
            object[] objValues = null;
            try
            {
                mdtrHistory = new DataTable();
                // Single quotes in the name are doubled so it stays inside the SQL literal. For
                // example, A'B becomes 'A''B', and null is treated as an empty name.
                mstrSQLStatement = "Select LastTime  from HISTORY Where TableName  ='" + (tableName ?? string.Empty).Replace("'", "''") + "'";
                mdtrHistory = clsBALCommon.gobjSqlLiteDB.ExecuteReader("SelectHistory", mstrSQLStatement, ref objValues);
                if (mdtrHistory.Rows.Count > 0)
                {
                    // Only the first matching row is used, and its text must parse as a date or
                    // Convert.ToDateTime throws to the caller.
                    return Convert.ToDateTime(mdtrHistory.Rows[0]["LastTime"].ToString());
                }
                else
                {
                    // With no HISTORY row, a fallback date in the year 1899 is returned, with
                    // month and day taken from the two class constants, so the callers get an
                    // early date rather than an exception.
                    return new DateTime(1899, SETTLEMENT_PRICE, SEM_MAX_SIP_VALUE_LMT);
                }
            }
            catch (Exception ex)
            {
                // Errors are rethrown after the finally block runs, so callers must handle
                // database or parse failures.
                throw ex;
            }
            finally
            {
                // Clearing these locals does not affect the value already returned.
                mdtrHistory = null;
                mstrSQLStatement = string.Empty;
            }
        }
        #endregion gblnGetLastLogin

        /// <summary>
        /// Reads the NumRows count stored for a table in HISTORY, with the same quoting as the
        /// login lookup above.
        /// </summary>
        public double GetSkipDownloadsCount(string tableName)
        {
            string mstrSQLStatement = string.Empty;
            DataTable mdtrHistory = null;
            object[] objValues = null;
            try
            {
                mdtrHistory = new DataTable();
                mstrSQLStatement = "Select NumRows  from HISTORY Where TableName  ='" + (tableName ?? string.Empty).Replace("'", "''") + "'";
                mdtrHistory = clsBALCommon.gobjSqlLiteDB.ExecuteReader("SelectHistory", mstrSQLStatement, ref objValues);
                if (mdtrHistory.Rows.Count > 0)
                {
                    // The first row's NumRows goes through ConvertToDouble. A table with no
                    // HISTORY row gives 0.
                    return clsBALCommon.gobjclsFunction.ConvertToDouble(mdtrHistory.Rows[0]["NumRows"].ToString()); ;
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                mdtrHistory = null;
                mstrSQLStatement = string.Empty;
            }
        }
        


        #region "gblnInitialiseMatrixDataCounter"
        // --------------------------------------------------
        // Method :  InitialiseMatrixDBCounter
        // Description : Method To Initialfy DBCounter variable for matrix processes.
        // Arguments : 
        // --------------------------------------------------
        private void InitialiseMatrixDBCounter()
        {
            object[] objValues = null;
            try
            {
                // Both statements run in one call, and if both complete the table is left with a
                // single DB_COUNTER row of 0 whatever it held before.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("mstrInitMatrixDBCounter", "DELETE FROM MatrixDBCounter; INSERT INTO MatrixDBCounter (DB_COUNTER) Values (0)", ref objValues);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion gblnInitialiseMatrixDBCounter

        // --------------------------------------------------
        // Method :  GetFTPLastDownloadStatus
        // Description : Method To Get Last Download Status from HISTORY Table.
        // Arguments : ByVal pstrTableName as String
        // --------------------------------------------------
        #region GetFTPLastDownloadStatus
        private string GetFTPLastDownloadStatus(string pstrDownloadFile)
        {
            string lstrResult = "";
            try
            {
                // HISTORY is loaded once into the shared gdtHistory when that table has no
                // columns. Later calls filter the cached copy instead of querying the database
                // again.
                if (clsBALCommon.gobjclsVariable.gdtHistory.Columns.Count == 0)
                {
                    clsBALCommon.gobjclsVariable.gdtHistory = clsBALCommon.gobjSqlLiteDB.ExecuteReader("mstrGetHistoryTable", "Select * from HISTORY");
                }
                // DataTable.Select matches the TableName column exactly, and only the first
                // matching row is used below.
                DataRow[] dtrHistory = clsBALCommon.gobjclsVariable.gdtHistory.Select("TableName = '" + pstrDownloadFile + "'");
                if (dtrHistory.Length != 0)
                {
                    // The stored LastTime is converted by ConvToFormDate, and FtpDownloadFiles
                    // then passes the result to Convert.ToDateTime.
                    lstrResult = clsBALCommon.gobjclsFunction.ConvToFormDate(dtrHistory[0]["LastTime"].ToString());

                }
                // An empty string means no HISTORY row, and callers replace it with the
                // application CmDate.
                return lstrResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion GetFTPLastDownloadStatus


        // --------------------------------------------------
        // Method :  InsertFileToTable
        // Description : Method to insert downloaded files to database.
        // Arguments : ByVal pstrTableName, ByVal pstrFileName, ByVal pstrFileExtn As String, ByVal pstrMode As String, ByVal pstrLocalFileName As String, ByVal pstrValue As String, ByVal pstrFlag As String, ByVal pblnManualUpdate As Boolean
        // --------------------------------------------------
        #region InsertFileToTable
        private void UpdateLogoutInfo(string lstrLoginID)
        {
            return;
        }

        public bool InsertFileToTable(string pstrTableName, string pstrFileName, string pstrFileExtn, string pstrMode, string pstrLocalFileName, string pstrValue, string pstrFlag, bool pblnManualUpdate)
        {
            try
            {

                string lstrFileName = null;
                // Because & binds tighter than |, this reads flag 0, or flag 1, or (flag 2 and gap
                // greater than NoOfIncrFiles). The non-short-circuit operators still compute the
                // date gap for every flag. For example, with NoOfIncrFiles 3, a gap of 5 days
                // sends flag 2 here, while a gap of 2 goes to the interday branch.
                if (pstrFlag == "0" | pstrFlag == "1" | (pstrFlag == "2") & DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(clsBALCommon.gobjclsVariable.CmDate), Convert.ToDateTime(this.CurrentCmDate), FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) > this.NoOfIncrFiles)
                {
                    // Import Full file when
                    // 1. Flag=0 (Always full download)
                    // 2. Flag=1 (Alternate full download)
                    // 3. Flag=2 (Interday download) and client has change cmdate with respect to Application cmdate 
                    if (!(pstrFlag == "1" & pblnManualUpdate))
                    {
                        lstrFileName = pstrLocalFileName;
                        // lstrFileName starts as the configured local name and DownloadFile may
                        // change it by ref. When the download fails, SaveToDb is skipped and the
                        // method still returns true.
                        if (this.DownloadFile(pstrFileName, pstrFileExtn, pstrMode, ref lstrFileName, pstrValue, FileDownloadMode.Full, string.Empty))
                        {
                            SaveToDb(lstrFileName, pstrTableName);
                        }
                        // Delete file now in case of Client Master
                        if (pstrTableName == _clientMaster || pstrTableName == _remoteClientMaster)
                        {
                            // The shared gstrFTPFileName is turned into a full path under the FTP
                            // directory and stored back before the client master file is deleted.
                            clsBALCommon.gobjclsVariable.gstrFTPFileName = (Strings.Trim(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + Strings.Trim(clsBALCommon.gobjclsVariable.gstrFTPFileName)));
                            if (File.Exists(clsBALCommon.gobjclsVariable.gstrFTPFileName))
                            {
                                File.Delete(clsBALCommon.gobjclsVariable.gstrFTPFileName);
                            }
                        }
                    }
                    // Flag 1 also loads the day's incremental file into the DELTA_ table. This
                    // runs even for manual updates, where the full download above is skipped.
                    if (pstrFlag == "1")
                    {
                        lstrFileName = string.Empty;
                        lstrFileName = pstrLocalFileName;
                        if (this.DownloadFile(pstrFileName, pstrFileExtn, pstrMode, ref lstrFileName, pstrValue, FileDownloadMode.Incremental, string.Empty))
                        {
                            SaveToDb(lstrFileName, "DELTA_" + pstrTableName);
                        }
                    }
                }
                else if (pstrFlag == "2")
                {
                    // Import Full and Incremental when
                    // 1. Flag=2 (Import Incremental for the day as well as import Interday file for each unimported day)
                    string lstrBackDate = null;
                    // The interday range starts at the table's last download date, or at CmDate
                    // when HISTORY has no row for it.
                    string lstrLastDownloadDate = this.GetFTPLastDownloadStatus(pstrTableName);
                    if (lstrLastDownloadDate == string.Empty)
                    {
                        lstrLastDownloadDate = clsBALCommon.gobjclsVariable.CmDate;
                    }
                    long i = DateAndTime.DateDiff(DateInterval.Day, Convert.ToDateTime(lstrLastDownloadDate), Convert.ToDateTime(this.CurrentCmDate), FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                    // One interday file is loaded per missing day, oldest first, from
                    // CurrentCmDate minus the gap up to the day before CurrentCmDate. For example,
                    // a gap of 3 loads the files for 3, 2 and 1 days back. A gap of 0 or less
                    // skips the loop.
                    while (i >= 1L)
                    {
                        // The back date is passed to DownloadFile as yyyyMMdd text. DateAdd moves
                        // back i days from CurrentCmDate.
                        lstrBackDate = Strings.Format(DateAndTime.DateAdd(DateInterval.Day, (-i), Convert.ToDateTime(this.CurrentCmDate)), "yyyyMMdd");
                        lstrFileName = string.Empty;
                        lstrFileName = pstrLocalFileName;
                        if (this.DownloadFile(pstrFileName, pstrFileExtn, pstrMode, ref lstrFileName, pstrValue, FileDownloadMode.InterDay, lstrBackDate))
                        {
                            SaveToDb(lstrFileName, "DELTA_" + pstrTableName);
                        }
                        i += -1L;
                    }
                    lstrFileName = string.Empty;
                    lstrFileName = pstrLocalFileName;
                    // After the missed days, the current day's incremental file is loaded into the
                    // same DELTA_ table.
                    if (this.DownloadFile(pstrFileName, pstrFileExtn, pstrMode, ref lstrFileName, pstrValue, FileDownloadMode.Incremental, string.Empty))
                    {
                        SaveToDb(lstrFileName, "DELTA_" + pstrTableName);
                    }
                }
                return true;
            }
            catch
            {
                // Any exception from a date conversion, download or save is logged with the local
                // name and table, and the method returns false instead of throwing.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin.FtpDownloadFiles", "Insert into Table Failed " + pstrLocalFileName + " to Table " + pstrTableName, null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Others);
                return false;
            }
        }
        #endregion InsertFileToTable
    }
}
