/*
 * Loads master tables from the local database into the shared DataTable fields of clsVariables. It
 * also deletes local rows that the user's exchange and segment flags or entity do not allow. At
 * login it decides whether to reuse the local data or to download fresh files. Each Get* loader
 * replaces one or more globals through ExecuteReaderMasters or GetTable, and callers read those
 * globals afterwards. FilterOutLDB deletes rows straight from the local database and leaves
 * already-loaded tables untouched, so only later loads see its deletions. TwsSettings compares the
 * stored last-login dates and skip-download settings with the current dates, then either keeps the
 * existing data or resets history and the FTP folder and downloads again; it returns true only
 * when one of those two paths completes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Data.OleDb;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Security.Permissions;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;




namespace RaldeVia.MiraVex
{
    public partial class clsLogin
    {
        public static void GetInstrMasterData()
        {
            try
            {
                // The global is set to an empty table before the query runs, so if
                // ExecuteReaderMasters throws, the exception is rethrown and gdtInstrmstr is left
                // empty rather than holding its earlier rows; the other loaders below follow the
                // same pattern.
                clsVariables.gdtInstrmstr = new DataTable();
                clsVariables.gdtInstrmstr = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrInstr", "SELECT  * FROM  INSTRUMENT_MASTER");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// For user type W, the codes SL and RL go to keepSelectedBookType for
        /// EQUITY_BOOK_TYPE_MASTER before the table is read, so gdtEqBookTypeMstr reflects whatever
        /// that call changes; every other user type reads the table as stored.
        /// </summary>
        public static void GetEqBookTypeMasterData()
        {
            try
            {
                // UserType is compared as a char with W, the same way FilterOutLDB compares it
                // with T.
                if ('W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                {
                    string[] strArrBookType = { "SL", "RL" };
                    clsBALCommon.gobjclsFunction.keepSelectedBookType(strArrBookType, "EQUITY_BOOK_TYPE_MASTER");
                }
                clsVariables.gdtEqBookTypeMstr = clsBALCommon.GetTable("EQUITY_BOOK_TYPE_MASTER");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Mirrors the equity loader for DRV_BOOK_TYPE_MASTER into gdtDrvBookTypeMstr; the W-user
        /// step has to stay ahead of GetTable for the same reason.
        /// </summary>
        public static void GetDrvBookTypeMasterData()
        {
            try
            {
                if ('W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                {
                    string[] strArrBookType = { "SL", "RL" };
                    clsBALCommon.gobjclsFunction.keepSelectedBookType(strArrBookType, "DRV_BOOK_TYPE_MASTER");
                }
                clsVariables.gdtDrvBookTypeMstr = clsBALCommon.GetTable("DRV_BOOK_TYPE_MASTER");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads every CDX_BOOK_TYPE_MASTER row into gdtCdxBookTypeMstr with no user-type step,
        /// unlike the equity and DRV book types.
        /// </summary>
        public static void GetCdxBookTypeMasterData()
        {
            try
            {
                clsVariables.gdtCdxBookTypeMstr = new DataTable();
                String strQuery = "select * from CDX_BOOK_TYPE_MASTER";
                clsVariables.gdtCdxBookTypeMstr = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrCdxBookType", strQuery);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Reads CMD_MCX_BOOK_MASTER into gdtCmdBookTypeMstr with no user-type step.
        /// </summary>
        public static void GetCmdBookTypeMasterData()
        {
            try
            {
                clsVariables.gdtCmdBookTypeMstr = new DataTable();
                String strQuery = "select * from CMD_MCX_BOOK_MASTER";
                clsVariables.gdtCmdBookTypeMstr = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrCmdBookType", strQuery);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Reads STOCK_EXCH_MASTER, which is not one of the tables FilterOutLDB prunes; that method
        /// deletes from EXCH_MASTER instead.
        /// </summary>
        public static void GetExchMasterData()
        {
            try
            {
                clsVariables.gdtExchMaster = new DataTable();
                clsVariables.gdtExchMaster = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrExchMaster", "SELECT  * FROM  STOCK_EXCH_MASTER");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// SECURITY_EXCH_MAP is pruned per segment by FilterOutLDB, so this load only reflects
        /// those deletions if it runs after that method.
        /// </summary>
        public static void GetSemMasterData()
        {
            try
            {
                clsVariables.gdtSEMMaster = new DataTable();
                clsVariables.gdtSEMMaster = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrSEMMaster", "SELECT * FROM SECURITY_EXCH_MAP");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Has no try block, so a query failure reaches the caller directly, with gdtClientMaster
        /// left as the empty table. When gstrAFI is false, the rows of gdtRemoteClientMasterTemp
        /// are cleared but its columns kept; that field must already hold a table.
        /// </summary>
        public static void GetClientMaster()
        {
            clsVariables.gdtClientMaster = new DataTable();
            clsVariables.gdtClientMaster = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrGetClientMaster", "SELECT * FROM CLIENT_MASTER ");

            if (!clsVariables.gstrAFI)
            {
                clsVariables.gdtRemoteClientMasterTemp.Rows.Clear();
            }
        }

        public static void GetDealerMasterData()
        {
            try
            {
                clsVariables.gdtDealerMaster = new DataTable();
                // Only the user ID, name and user type columns are loaded, so code reading
                // gdtDealerMaster can rely on no other column.
                clsVariables.gdtDealerMaster = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrDealerMaster", "SELECT DM_UM_USER_ID , DM_EM_NAME , DM_UM_USER_TYPE FROM DEALER_MASTER");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads four custodian tables in turn; if a later query throws, the earlier globals have
        /// already been replaced and the failing one stays empty.
        /// </summary>
        public static void GetCustodian()
        {
            try
            {
                clsVariables.gdtEQCustodian = new DataTable();
                // Rows with status S or delete flag Y are excluded, and so are rows where either
                // column is NULL, because a NULL comparison with <> is not true in SQL.
                clsVariables.gdtEQCustodian = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrGetEQCustodian", "SELECT PM_PARTICIPANT_ID , PM_PARTICIPANT_NAME , PM_EXM_EXCH_ID FROM PARTICIPANT_MASTER where PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'");

                clsVariables.gdtDrvCustodian = new DataTable();
                clsVariables.gdtDrvCustodian = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrGetDRVCustodian", "SELECT PM_PARTICIPANT_ID , PM_PARTICIPANT_NAME , PM_EXM_EXCH_ID FROM DRV_PARTICIPANT_MASTER where PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'");

                clsVariables.gdtCdxCustodian = new DataTable();
                String strCDXQuery = "SELECT PM_PARTICIPANT_ID , PM_PARTICIPANT_NAME , PM_EXM_EXCH_ID FROM CDX_PARTICIPANT_MASTER where PM_STATUS <>'S' and PM_DELETE_FLG <>'Y'";
                clsVariables.gdtCdxCustodian = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrGetCDXCustodian", strCDXQuery);


                clsVariables.gdtCmdCustodian = new DataTable();
                // The CMD query has no delete-flag condition, so a row flagged Y is still loaded
                // as long as its status is not S.
                String strCMDQuery = "SELECT PM_PARTICIPANT_ID , PM_PARTICIPANT_NAME , PM_EXM_EXCH_ID FROM CMD_PARTICIPANT_MASTER where PM_STATUS <>'S' ";
                clsVariables.gdtCmdCustodian = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrGetCMDCustodian", strCMDQuery);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Method will update datatables base on user priviledges for NSE,BSE,MCX,NCDEX
        /// </summary>
        public static void FilterOutLDB()
        {
            try
            {
                CheckPriv("NSE", "D");
                CheckPriv("NSE", "E");
                CheckPriv("BSE", "D");
                CheckPriv("BSE", "E");
                CheckPriv("MCX", "G");
                CheckPriv("NCDEX", "G");


                // Entity-based pruning of the client tables happens only when gstrAFI is false.
                if (!clsVariables.gstrAFI)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin:FilterOutLDB", "Entity ID from ORS: " + clsBALCommon.gobjclsLogin.EntityId);

                    // The entity ID is spliced into the SQL text, so its quotes are doubled first:
                    // A'B becomes A''B. A null ID stays null and concatenates as empty text.
                    string lstrEntityId = EscapeSqlLiteral(clsBALCommon.gobjclsLogin.EntityId);
                    // Trace for user type T with entity X: a non-DL client with entity E1 and
                    // controller X survives both deletes; a DL client with entity E1 is removed by
                    // the first; a client with entity E2 and controller E3 is removed by the
                    // second.
                    if (clsBALCommon.gobjclsLogin.UserType == 'T')
                    {
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from client_master where CM_CLIENT_TYPE = 'DL' and cm_entity_id <> '" + lstrEntityId + "'");
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from client_master where CM_CONTROLLER_ID <> '" + lstrEntityId + "' and CM_ENTITY_ID <> '" + lstrEntityId + "'");
                        // The remote table loses all DL rows and every row controlled by this
                        // entity, so the clients this user controls remain only in client_master.
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from remote_client_master where CM_CLIENT_TYPE = 'DL'");
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from remote_client_master where CM_CONTROLLER_ID = '" + lstrEntityId + "'");
                    }
                    else if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                    {
                        // For the operator user type, client_master keeps only the user's own
                        // entity rows and remote_client_master is emptied; any other user type
                        // skips entity pruning entirely.
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from client_master where CM_ENTITY_ID <> '" + lstrEntityId + "'");
                        clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from remote_client_master");
                    }
                }


                // The NSE exchange row is removed only when all four NSE flags are false; with
                // just gblnNSEMF true the row is kept.
                if (!clsVariables.gblnNSE && !clsVariables.gblnNSEDrv && !clsVariables.gblnNSECdx && !clsVariables.gblnNSEMF)
                {
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from EXCH_MASTER where EXM_EXCH_ID = 'NSE'");
                }
                // BSE stays while either the cash flag or the MF flag is set.
                if (!clsVariables.gblnBSE && !clsVariables.gblnBSEMF)
                {
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from EXCH_MASTER where EXM_EXCH_ID = 'BSE'");
                }
                if (!clsVariables.gblnMCXCmd)
                {
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from EXCH_MASTER where EXM_EXCH_ID = 'MCX'");
                }
                if (!clsVariables.gblnNCDEXCmd)
                {
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from EXCH_MASTER where EXM_EXCH_ID = 'NCDEX'");
                }
                if (!clsVariables.gblnNSEDrv)
                {
                    // NSE derivative rows are matched either by instrument name or by derivative
                    // flag Y, so a row with either one is removed.
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from SECURITY_EXCH_MAP where SEM_EXM_EXCH_ID = 'NSE' and (INSTRUMENT_NAME in ('FUTIDX','FUTSTK','OPTIDX','OPTSTK','FUTIVX') OR sem_derivative_flg = 'Y')");
                }
                if (!clsVariables.gblnNSE)
                {
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from SECURITY_EXCH_MAP where SEM_EXM_EXCH_ID = 'NSE' and INSTRUMENT_NAME ='EQUITY'");
                }
                if (!clsVariables.gblnNSECdx)
                {
                    // Rows with derivative flag F are removed separately from the flag Y rows
                    // handled above.
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from SECURITY_EXCH_MAP where SEM_EXM_EXCH_ID = 'NSE' and sem_derivative_flg = 'F'");
                }
                if (!clsVariables.gblnBSE)
                {
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from SECURITY_EXCH_MAP where SEM_EXM_EXCH_ID = 'BSE' and INSTRUMENT_NAME ='EQUITY'");
                }
                if (!clsVariables.gblnMCXCmd)
                {
                    // MCX and NCDEX lose the same three instrument names when their commodity flag
                    // is off.
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from SECURITY_EXCH_MAP where SEM_EXM_EXCH_ID = 'MCX' and INSTRUMENT_NAME in ('OPTFUT','FUTCOM','AUCSO') ");
                }
                if (!clsVariables.gblnNCDEXCmd)
                {
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from SECURITY_EXCH_MAP where SEM_EXM_EXCH_ID = 'NCDEX' and INSTRUMENT_NAME in ('OPTFUT','FUTCOM','AUCSO') ");
                }
                // NSE portfolio rows go only when both the cash and derivative flags are off.
                if (!clsVariables.gblnNSE && !clsVariables.gblnNSEDrv)
                {
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from PORTFOLIO_LDB where PL_EXCH_ID = 'NSE'");
                }
                if (!clsVariables.gblnBSE)
                {
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from PORTFOLIO_LDB where PL_EXCH_ID = 'BSE'");
                }
                if (!clsVariables.gblnNSECdx)
                {
                    // Removes UNDCDX instruments from the database only; a gdtInstrmstr loaded
                    // earlier still holds them.
                    clsBALCommon.gobjclsFunction.ExecuteNonQuery("delete from INSTRUMENT_MASTER where INS_SEGMENT = 'UNDCDX'");
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private static string EscapeSqlLiteral(string lstrValue)
        {
            // Doubles every single quote and passes null through unchanged; it does nothing else
            // to the text.
            return lstrValue == null ? null : lstrValue.Replace("'", "''");
        }

        /// <summary>
        ///     Method to check authority
        /// </summary>
        /// <param name="lstrExch">String</param>
        /// <param name="lstrSeg">String</param>
        public static bool CheckPriv(string lstrExch, string lstrSeg)
        {
            try
            {
                // For segment D, OWS client type CC or NR returns false whatever the exchange;
                // otherwise BSE and NSE map to their derivative flags.
                if (lstrSeg == "D")
                {
                    if (clsVariables.gstrOWSClientType == "CC" || clsVariables.gstrOWSClientType == "NR")
                    {
                        return false;
                    }
                    else if (lstrExch == "BSE")
                    {
                        return clsVariables.gblnBSEDrv;
                    }
                    else if (lstrExch == "NSE")
                    {
                        return clsVariables.gblnNSEDrv;
                    }
                }
                else
                {
                    // Any segment other than D, including E and G, maps BSE and NSE to their cash
                    // flags.
                    if (lstrExch == "BSE")
                    {
                        return clsVariables.gblnBSE;
                    }
                    else if (lstrExch == "NSE")
                    {
                        return clsVariables.gblnNSE;
                    }
                }
                // Any other exchange ends here, so CheckPriv("MCX", "G") returns false. The string
                // tests are case-sensitive, so "nse" also returns false.
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static void CreatePrefXml()
        {
        }

        public static void CreateClientDB()
        {

        }

        /// <summary>
        /// DP blocking is allowed in both branches. A true argument turns fund blocking off and
        /// uses TCPIP for both modes; false turns it on and uses SERVELET for both.
        /// </summary>
        public static void SetDPRelatedFlags(bool lblnDpDBLinkFlg)
        {
            if (lblnDpDBLinkFlg == true)
            {
                clsVariables.gblnFundBlockAllowed = false;
                clsVariables.gblnDPBlockAllowed = true;
                clsVariables.genumDpFlgFundTrrmode = clsConstantsEnums.EnumDpDbLinkFlg.TCPIP;
                clsVariables.genumDpFlgDPBlockmode = clsConstantsEnums.EnumDpDbLinkFlg.TCPIP;
                clsVariables.gsClientTypeVisible = true;
            }
            else
            {

                clsVariables.gblnFundBlockAllowed = true;
                clsVariables.gblnDPBlockAllowed = true;
                clsVariables.genumDpFlgFundTrrmode = clsConstantsEnums.EnumDpDbLinkFlg.SERVELET;
                clsVariables.genumDpFlgDPBlockmode = clsConstantsEnums.EnumDpDbLinkFlg.SERVELET;
                clsVariables.gblnClientTypeVisible = false;
            }

        }


        /// <summary>
        /// Demands the FullTrust permission set from callers under code access security.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        private bool TwsSettings()
        {
            XmlDocument lobjxmlDoc = null;
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin.TwsSettings", "TWS Settings from Application Configuration File", null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Others);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "DBCreation", "...DBCreation Started:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:ffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                // The log-user local database must exist before anything else runs; if creating it
                // fails, the user is told and false is returned before any status is read.
                if (clsBALCommon.gobjclsFunction.CreateLogUserLocalDB() == false)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Database Not Ready", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }


                SingleFilePath = clsBALCommon.gobjclsVariable.ApplicationDirectory + "\\SingleFile";
                // The last FTP time and the three last-login dates come from stored status keys;
                // the dates drive every later comparison and stamp the history resets.
                LastFTPTime = GetLastLoginStatus("FTP_STATUS");
                LastCMDt = GetLastLoginStatus("CM_DATE");
                LastCMDrvDt = GetLastLoginStatus("CM_DRV_DATE");
                LastCMTrdDt = GetLastLoginStatus("CM_TRADE_DATE");

                clsVariables.gbSkipDownloadCount = GetSkipDownloadsCount("SKIP_DOWNLOADS");
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TwsSettings", "Skip Download Count: " + clsVariables.gbSkipDownloadCount.ToString());

                // When LastFTPTime equals the fixed date built here and skip downloads is on,
                // gbIsDownload is forced true, which rules out the skip path below.
                if (LastFTPTime == new DateTime(1899, SETTLEMENT_PRICE, SEM_MAX_SIP_VALUE_LMT) && clsVariables.gbSkipDownloads == true)
                {
                    MessageBox.Show("Data not available, hence it will be downloaded.", "Data Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    clsVariables.gbIsDownload = true;
                }

                // This reduces to a count of at least 1 together with any of the selective,
                // internal or public checks. A count of 0 never prompts; a count of 2 with
                // gbPublicChk prompts. The message always says 1 day, whatever the count.
                if ((clsVariables.gbSkipDownloadCount > 1 || clsVariables.gbSkipDownloadCount == 1) && (clsVariables.gbSelectiveChk || clsVariables.gbInternalChk) || (clsVariables.gbSkipDownloadCount > 1 || clsVariables.gbSkipDownloadCount == 1) && clsVariables.gbPublicChk)
                {
                    // Yes forces a download; No leaves gbIsDownload as it was, so the skip path
                    // can still be taken.
                    if (DialogResult.Yes.Equals(MessageBox.Show("Available data is older than " + 1 + " days. \nDo you want to download new data?", "Data Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)))
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TwsSettings", "Skip Download Count Warning YES selected");
                        clsVariables.gbIsDownload = true;
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TwsSettings", "Skip Download Count Warning NO selected");
                    }
                }
                clsBALCommon.gobjclsFunction.PopulateFileList();
                try
                {
                    // Graph data is cleared when any of the three dates differs from its current
                    // value; a new derivative date alone is enough.
                    if (!((LastCMDrvDt.Date == CurrentDrvDate.Date) && (LastCMDt.Date == CurrentCmDate.Date) && ((LastCMTrdDt.Date == CurrentTradeDate.Date))))
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin:TwsSettings", "Deleting graph data.");
                        string lstrGraphDataDir = Convert.ToString(clsBALCommon.gobjclsVariable.DefaultDirectory + "/TWS/") + "GraphData";
                        if (Directory.Exists(lstrGraphDataDir))
                        {

                            foreach (string mfile in Directory.GetFiles(lstrGraphDataDir))
                            {
                                File.Delete(Path.Combine(lstrGraphDataDir, mfile));
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin:TwsSettings", "Deleting File: " + mfile + " at path: " + lstrGraphDataDir);
                            }
                        }
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin:TwsSettings", "Deleted graph data.");
                    }
                }
                catch (Exception ex)
                {
                    // Errors while deleting graph files are logged and swallowed, so login carries
                    // on.
                    clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex, "clsLogin:TwsSettings: Error in deleting graph data.");
                }
                // The skip path is taken when all three dates match or skip downloads is on, and
                // no download was requested. Example: dates differ, skip on, gbIsDownload false
                // takes this path with an obligation download.
                if (((LastCMDrvDt.Date == CurrentDrvDate.Date) && (LastCMDt.Date == CurrentCmDate.Date) && ((LastCMTrdDt.Date == CurrentTradeDate.Date)) || clsVariables.gbSkipDownloads == true) && clsVariables.gbIsDownload == false)
                {
                    if (clsVariables.gbSkipDownloads == true)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TwsSettings", "Skip Downloads " + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                        // On a skipped day with stale dates, the counter is incremented, the
                        // obligation files are fetched and the new count is stored; the download
                        // result is not checked.
                        if (!((LastCMDrvDt.Date == CurrentDrvDate.Date) && (LastCMDt.Date == CurrentCmDate.Date) && ((LastCMTrdDt.Date == CurrentTradeDate.Date))))
                        {
                            // to download obligation file for skip day
                            clsVariables.gbSkipDownloadCount++;
                            lobjxmlDoc = new XmlDocument();
                            lobjxmlDoc.Load(clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath);
                            XmlNode lobjxmlNode = null;
                            lobjxmlNode = lobjxmlDoc.SelectSingleNode("//AppConfig/ObligationFTP");
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin:TwsSettings", "Selecting  Obligation FTP node. The selected node is: " + lobjxmlNode.Name.ToString());
                            FtpDownloadFiles(lobjxmlNode);
                            clsBALCommon.gobjclsFunction.UpdateHistoryTable("SKIP_DOWNLOADS", false, Convert.ToInt32(clsVariables.gbSkipDownloadCount), DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss tt"));
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TwsSettings", "Normal Login " + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:ffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                        // A same-day normal login stores the skip count unchanged.
                        clsBALCommon.gobjclsFunction.UpdateHistoryTable("SKIP_DOWNLOADS", false, Convert.ToInt32(clsVariables.gbSkipDownloadCount), DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss tt"));
                    }

                    // This path runs the integrity check and parameter setup and returns true,
                    // without clearing the FTP folder or resetting history.
                    CheckDatabaseIntegrity();

                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "FTPDownload", "...FTP Skipped:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                    clsBALCommon.gobjclsFunction.InitializeParameters();
                    return true;
                }

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "FTPDownload", "...FTP Started:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                // The full download path empties the bank and DP detail tables and records them
                // against the current CM date.
                clsBALCommon.gobjclsFunction.FlushTable("ENTITY_BANK_DETAILS");
                clsBALCommon.gobjclsFunction.FlushTable("ENTITY_DP_DETAILS");
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("ENTITY_BANK_DETAILS", false, 0, CurrentCmDate.ToString());
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("ENTITY_DP_DETAILS", false, 0, CurrentCmDate.ToString());

                if (File.Exists(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForOISequence))
                {
                    File.Delete(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPathForOISequence);
                }

                // Keep Schema.ini while the FTP directory is recreated
                string schemaIni = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + @"\Schema.ini";
                if (File.Exists(schemaIni))
                {
                    File.Move(schemaIni, clsBALCommon.gobjclsVariable.ApplicationDatabaseDirectory + @"\Schema.ini");
                }
                // The recursive delete removes everything in the FTP directory, so Schema.ini
                // survives only because it was moved out above and is moved back below. A missing
                // FTP directory throws here, and the catch rethrows that exception.
                Directory.Delete(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory, true);
                Directory.CreateDirectory(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory);
                if (File.Exists(clsBALCommon.gobjclsVariable.ApplicationDatabaseDirectory + @"\Schema.ini"))
                {
                    File.Move(clsBALCommon.gobjclsVariable.ApplicationDatabaseDirectory + @"\Schema.ini", schemaIni);
                }

                // Derivative tables are stamped with the previous derivative date and equity
                // tables with the previous CM date, both read before any download.
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("DRV_ORDERS", false, 0, LastCMDrvDt.ToString());
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("SYSTEM_MESSAGES", false, 0, LastCMDrvDt.ToString());
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("DRV_EXERCISE", false, 0, LastCMDrvDt.ToString());
                clsBALCommon.gobjclsFunction.UpdateHistoryTable(_DRV_POSITIONS, false, 0, LastCMDrvDt.ToString());
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("ORDERS", false, 0, LastCMDt.ToString());
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("EQUITY_SYSTEM_MESGS", false, 0, LastCMDt.ToString());

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TwsSettings", "Setting skip download count to Zero " + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                // The count is reset and stored before the download is attempted, so a failed
                // download still leaves it at 0.
                clsVariables.gbSkipDownloadCount = 0;
                clsBALCommon.gobjclsFunction.UpdateHistoryTable("SKIP_DOWNLOADS", false, Convert.ToInt32(clsVariables.gbSkipDownloadCount.ToString()), DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss tt"));

                // Downloading needs both FTPAllowed and FtpDownloadReq Y; otherwise the method
                // returns false even though the history and FTP folder have already been reset.
                if (FTPAllowed == true)
                {
                    if (FtpDownloadReq == 'Y')
                    {
                        // For public single-file users, SingleFileDownload must succeed first or
                        // the login fails with false.
                        if (clsVariables.gbPublicChk == true && clsVariables.gbSingleFile == true)
                        {
                            if (!SingleFileDownload())
                            {
                                clsBALCommon.gobjclsFunction.MessageBoxShow("SingleFile not Found: ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return false;
                            }
                        }
                        clsVariables.gblnManualCltMstDownload = true;
                        lobjxmlDoc = new XmlDocument();
                        lobjxmlDoc.Load(clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath);
                        XmlNode lobjxmlNode = null;


                        // Reaching here with skip downloads on means a download was forced, and
                        // the fast-login FTP node is used; otherwise the normal-login node is
                        // used.
                        if (clsVariables.gbSkipDownloads == true)
                        {
                            lobjxmlNode = lobjxmlDoc.SelectSingleNode("//AppConfig/FTPFastLogin");
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin:TwsSettings", "Selecting Fast Login FTP node. The selected node is: " + lobjxmlNode.Name.ToString());
                        }
                        else
                        {
                            lobjxmlNode = lobjxmlDoc.SelectSingleNode("//AppConfig/FTPLogin");
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin:TwsSettings", "Selecting Normal Login FTP node. The selected node is: " + lobjxmlNode.Name.ToString());
                        }


                        // A missing FTP node ends the login with false.
                        if (lobjxmlNode == null)
                        {
                            goto ExitForLoop;
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "TWSSettings", "FTP started:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                            // A failed download returns false without mapping; on success the data
                            // is mapped to tables, then ClearTOIDb and parameter setup run before
                            // true is returned.
                            if (FtpDownloadFiles(lobjxmlNode) == false)
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "FtpDownloadFiles-Error", "Issue in FTP");
                                return false;
                            }
                            else
                            {
                                MapDataForTables();
                            }
                            ClearTOIDb();
                            clsBALCommon.gobjclsFunction.InitializeParameters();
                            return true;
                        }
                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin:TwsSettings", "FtpDownloadReq = N");
                        goto ExitForLoop;
                    }
                }
                else
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin:TwsSettings", "FTPAllowed = false");
                    goto ExitForLoop;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        // Three exits share this label and all return false: a missing FTP node, FtpDownloadReq
        // other than Y, and FTPAllowed false. Exceptions are rethrown by the catch and never reach
        // it.
        ExitForLoop:
            return false;
        }
    }
}
