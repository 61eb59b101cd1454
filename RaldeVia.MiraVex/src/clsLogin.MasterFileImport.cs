/*
 * Loads master data files fetched from an FTP or SFTP server into the local database and runs
 * related checks at login. DownloadFile fetches one file and unpacks it if it is gzip. SaveToDb
 * then routes each file by its target table name. The security and reason masters are parsed line
 * by line into string-built INSERT statements. Every other table is read into a DataTable and
 * handed to clsBALCommon.UploadMaster. A table is emptied only the first time it appears in
 * arrTables, so later files for the same table are appended. The remaining methods check the
 * settings file, read the client master into a shared table and turn password expiry data into
 * flags in clsVariables and clsBALCommon.gobjclsVariable.
 */
using RaldeVia.DrataVex.BcastLib;
using Microsoft.VisualBasic;
using Microsoft.Win32;
using System;
using System.Data;
using System.Globalization;
using System.IO;

using System.Net.Security;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace RaldeVia.MiraVex
{
    public partial class clsLogin
    {
        #region "UserSettings"
        /// <summary>
        /// Checks that the application settings XML exists, applies its theme through
        /// ReadUserThemeSetting, and then returns whatever TwsSettings returns. A missing file
        /// shows a message and returns false without touching logout info. Only an exception also
        /// calls UpdateLogoutInfo for the current UserId. The path is trimmed before both the
        /// existence check and the read, so stray spaces in the configured value do not matter.
        /// </summary>
        [PermissionSetAttribute(SecurityAction.Demand, Name = "FullTrust")]
        private bool DownloadUserSettngs()
        {
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin.DownloadUserSettings", "Download Application Settings File", null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Others);
                if (!File.Exists(Strings.Trim(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath)))
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("App Settings file does not exists", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (!File.Exists(Strings.Trim(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath)))
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("App Settings file does not exists", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // The theme is read before TwsSettings runs, so it is already applied even when
                // TwsSettings then fails and the method returns false.
                ReadUserThemeSetting(Strings.Trim(clsBALCommon.gobjclsVariable.ApplicationSettingsXMLPath));

                if (!TwsSettings())
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
                // Login has already gone far enough to be recorded, so an unexpected failure marks
                // this user as logged out before reporting false to the caller.
                UpdateLogoutInfo(UserId);
                return false;
            }
        }


        #endregion

        #region "Download Files"

        /// <summary>
        /// Empties SYSTEM_MESSAGES first, then reads the configuration XML and deletes every table
        /// it lists. Only elements named DELETE_TABLE directly under a top-level node are looked
        /// at. Each of their children gives one table through its Name attribute. For example, a
        /// root holding a DELETE_TABLE element with children named ORDERS and TRADES issues "Delete
        /// FROM ORDERS" and then "Delete FROM TRADES".
        /// </summary>
        private void ClearTOIDb()
        {
            try
            {
                XmlDocument objXmldoc = null;
                string tableName = string.Empty;
                string strQuery = string.Empty;

                string command1 = "DELETE FROM SYSTEM_MESSAGES";
                // SYSTEM_MESSAGES is cleared through its own ExecuteNonQuerySysMsg call before the
                // XML is loaded, so it is emptied even if the configuration file then fails to
                // load.
                clsBALCommon.gobjSqlLiteDB.ExecuteNonQuerySysMsg(command1);
                objXmldoc = new XmlDocument();

                objXmldoc.Load(clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath);
                if (objXmldoc.HasChildNodes)
                {
                    foreach (XmlNode node in objXmldoc.ChildNodes)
                    {
                        foreach (XmlNode child in node.ChildNodes)
                        {
                            if (child.Name == "DELETE_TABLE")
                            {
                                foreach (XmlNode node1 in child.ChildNodes)
                                {
                                    // Every child of DELETE_TABLE must carry a Name attribute.
                                    // Otherwise the lookup fails, the exception goes to the
                                    // caller, and the tables after it in the list are not cleared.
                                    tableName = node1.Attributes["Name"].Value.ToString();
                                    strQuery = "Delete FROM " + tableName;
                                    clsBALCommon.gobjclsFunction.ExecuteReader(strQuery);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        private void DeleteProgTrdOrders()
        {

        }


        private void WriteCsvToTable(string lstrTable)
        {

        }

        /// <summary>
        /// Replaces the shared clsVariables.gdtClientMaster with a fresh read of every
        /// CLIENT_MASTER row. Code that reads that table sees the new contents only after this
        /// call. Any failure is passed to the caller.
        /// </summary>
        public void UpdCltArrayIntrdayLogin()
        {
            try
            {
                clsVariables.gdtClientMaster = new DataTable();
                clsVariables.gdtClientMaster = clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters("mstrGetClientMaster", "SELECT * FROM CLIENT_MASTER ");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Fetches one file from the server folder FilePathToFtp into pstrLocalFileName. It uses
        /// SFTP when the registry mode says so and plain FTP otherwise, with the FTPServer,
        /// FTPLoginId and FTPPassword members as credentials. The remote path is FilePathToFtp, a
        /// slash, and the file name. A result of true means the file is on disk at the path now
        /// held in pstrLocalFileName. Every failure, including an exception, is logged and returned
        /// as false rather than thrown.
        /// </summary>
        public bool DownloadFile(string pstrFileName, string pstrFileExtn, ref string pstrLocalFileName)
        {
            try
            {
                bool status = false;

                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                {
                    status = clsBALCommon.gobjclsFunction.SFtpFileDownload(FTPServer, FTPLoginId, FTPPassword, clsBALCommon.gobjclsVariable.FilePathToFtp + "/" + pstrFileName, pstrLocalFileName);
                }
                else
                {
                    status = clsBALCommon.gobjclsFunction.FtpFileDownload(FTPServer, FTPLoginId, FTPPassword, clsBALCommon.gobjclsVariable.FilePathToFtp + "/" + pstrFileName, pstrLocalFileName);
                }
                if (status == true)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin.FtpDownloadFiles", "File Downloaded from Server  to Local Machine " + pstrLocalFileName, null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Others);

                    // Only "gz" changes the file. Decompress returns the path of the unpacked
                    // file, and that path replaces the ref argument, so the caller goes on with
                    // the unpacked file. "txt", "tar.gz" and any other extension leave the
                    // downloaded file and its path as they are.
                    switch (pstrFileExtn)
                    {
                        case "gz":
                            pstrLocalFileName = clsFunctions.Decompress(pstrLocalFileName);
                            break;
                        case "txt":
                            break;
                        case "tar.gz":
                            break;
                    }
                    return true;
                }
                else
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin.FtpDownloadFiles", "File Downloaded Failed from Server  to Local Machine " + pstrLocalFileName, null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, string.Empty, clsConstantsEnums.EnumRequestType.Others);

                    return false;
                }

            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin.FtpDownloadFiles", "File Downloaded Failed from Server  to Local Machine " + pstrLocalFileName + "Error occured :" + exp.Message, null, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Others);
                return false;
            }
        }

        /// <summary>
        /// Imports a pipe-delimited security master file into SECURITY_EXCH_MAP. Nothing happens if
        /// the file does not exist. The file name decides which instrument rows are deleted first,
        /// and each data line then becomes one INSERT. Rows are inserted only when pstrTableName is
        /// _securityMaster. For any other table name the file is read but nothing is written.
        /// </summary>
        public void ReadFTPFileForSecurityExchMap(string filename, string pstrTableName)
        {
            if (File.Exists(filename))
            {
                string line;
                StreamReader sr = null;
                string[] fields;
                char[] cDelimiter = { '|' };
                try
                {
                    var file = new FileInfo(filename);
                    var fileName = file.Name;
                    // Both the versioned name and the plain name are accepted. With
                    // CurrentVersionNumber "5", both "EquSecurityMaster5.txt" and
                    // "EquSecurityMaster.txt" clear the equity rows. A file whose name matches
                    // none of the three patterns clears nothing, so its rows are added to what is
                    // already there.
                    if (fileName == "EquSecurityMaster" + clsBALCommon.gobjclsVariable.CurrentVersionNumber + ".txt" || fileName == "EquSecurityMaster.txt")
                    {
                        string command;
                        command = "Delete from SECURITY_EXCH_MAP where INSTRUMENT_NAME = 'EQUITY'";
                        clsBALCommon.gobjclsFunction.ExecuteReaderMasters(command);
                    }
                    else if (fileName == "DrvSecurityMaster" + clsBALCommon.gobjclsVariable.CurrentVersionNumber + ".txt" || fileName == "DrvSecurityMaster.txt")
                    {
                        string command;
                        command = "Delete from SECURITY_EXCH_MAP where INSTRUMENT_NAME in ('FUTIDX','FUTSTK','OPTIDX','OPTSTK')";
                        clsBALCommon.gobjclsFunction.ExecuteReaderMasters(command);
                    }
                    else if (fileName == "CDXSecurityMaster" + clsBALCommon.gobjclsVariable.CurrentVersionNumber + ".txt" || fileName == "CDXSecurityMaster.txt")
                    {
                        string command;
                        command = "Delete from SECURITY_EXCH_MAP where INSTRUMENT_NAME in ('OPTCUR','FUTCUR')";
                        clsBALCommon.gobjclsFunction.ExecuteReaderMasters(command);
                    }
                    sr = new StreamReader(filename);
                    var lineCount = 0;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Single quotes are stripped because every value is later placed inside
                        // quoted SQL literals. NUL characters are removed as well, so a field
                        // containing either loses those characters before it is stored.
                        if (line.Contains("'"))
                        {
                            line = line.Replace("'", "");
                        }
                        if (line.Contains("\0"))
                        {
                            line = line.Replace("\0", "");
                        }
                        fields = line.Split(cDelimiter);
                        lineCount = lineCount + 1;
                        // A line whose first field contains an asterisk is skipped, which lets the
                        // file carry header or comment lines. An empty line still yields one empty
                        // field and is therefore not skipped.
                        if (!fields[0].Contains("*"))
                        {
                            try
                            {
                                if (pstrTableName == _securityMaster)
                                {
                                    // The field count picks the insert builder. Without the AFI
                                    // flag, a 36-field line goes to the retail equity insert and
                                    // every other length goes to the derivative insert. With AFI,
                                    // a 29-field line goes to the equity insert and every other
                                    // length goes to the derivative insert.
                                    if ((!clsVariables.gstrAFI))
                                    {
                                        if (fields.Length == 36)
                                        {
                                            //Equity
                                            InsertIntoSecurityMasterEquRetail(fields);
                                        }
                                        else
                                        {
                                            // A line exactly SEM_VOLATILITY fields long lacks the
                                            // element at index SEM_VOLATILITY that the derivative
                                            // insert reads. It is grown to DIVIDEND elements and
                                            // its last element is set to "1". Array.Resize leaves
                                            // any other added elements null, and string
                                            // concatenation writes those as empty text.
                                            if (fields.Length == SEM_VOLATILITY)
                                            {
                                                Array.Resize(ref fields, DIVIDEND);
                                                fields[fields.Length - 1] = "1";
                                            }
                                            InsertIntoSecurityMasterDrv(fields);
                                        }
                                    }
                                    else
                                    {
                                        if (fields.Length == 29)
                                        {
                                            InsertIntoSecurityMasterEqu(fields);
                                        }
                                        else
                                        {
                                            InsertIntoSecurityMasterDrv(fields);
                                        }
                                    }
                                }
                            }

                            catch (Exception ex)
                            {
                                // A bad line, such as one too short for an index or one with a
                                // non-numeric value caught by NumericField, is logged together
                                // with its text and skipped. The rest of the file is still
                                // imported.
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "UpdateRequest", "Data: " + line, ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                            }
                        }

                    }
                    sr.Close();
                    sr.Dispose();
                }
                catch (Exception ex)
                {
                    // If opening or reading the file fails, the reader is closed here and the
                    // error is only logged. Rows already deleted or inserted before the failure
                    // stay as they are.
                    if ((sr != null))
                    {
                        sr.Close();
                        sr.Dispose();
                    }
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "UpdateRequest", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
            }
        }

        /// <summary>
        /// Builds and runs one 22-column INSERT into SECURITY_EXCH_MAP. Columns and values pair by
        /// position. The first ten take elements 0 to 9. After SEM_MW_TM_DRV_LIMIT, the next five
        /// columns take the ISIN, COLLATERAL_FLAG, HAIRCUT, SEM_EXCH_IDENT and SEM_VOLATILITY
        /// elements. The strike price, MKT_LOT, SETTLEMENT_PRICE, SEM_ISSUED_CAPITAL and
        /// SEM_MW_TM_DRV_LIMIT values are written without quotes, after passing NumericField. Every
        /// other value is quoted.
        /// </summary>
        private void InsertIntoSecurityMasterDrv(string[] fields)
        {
            string lstrInseartQry = string.Empty;
            try
            {
                lstrInseartQry = "Insert into SECURITY_EXCH_MAP(" +
                          "SEM_SMST_SECURITY_ID, INSTRUMENT_NAME, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, SEM_EXM_EXCH_ID, SEM_EXCH_SECURITY_ID," +
                          "SEM_DEMAT_FLG, SEM_DERIVATIVE_FLG, SEM_ASSET_TOKEN, MKT_LOT, SETTLEMENT_PRICE, SERIES, SEM_PRICE_RANGE, SEM_ISSUED_CAPITAL, SEM_MW_TM_DRV_LIMIT, OPTION_SERIES, " +
                          "NSE_FREEZE_QUANTITY, SEM_ILIQUID_STATUS, MULTIPLIER_FACTOR, SEM_TICK_SIZE) values(" +
                          "'" + fields[0] + "', '" + fields[1] + "', '" + fields[2] + "', '" + fields[3] + "', " + NumericField(fields[4]) + ", '" + fields[5] + "','" + fields[6] + "','" + fields[7] + "'," +
                          "'" + fields[8] + "', '" + fields[9] + "', '" + fields[SEM_ASSET_TOKEN] + "', " + NumericField(fields[MKT_LOT]) + "," + NumericField(fields[SETTLEMENT_PRICE]) + ",  '" + fields[SERIES] +
                          "', '" + fields[SEM_PRICE_RANGE] + "', " + NumericField(fields[SEM_ISSUED_CAPITAL]) + ", " + NumericField(fields[SEM_MW_TM_DRV_LIMIT]) + ",  '" + fields[ISIN] +
                          "', '" + fields[COLLATERAL_FLAG] + "', '" + fields[HAIRCUT] + "', '" + fields[SEM_EXCH_IDENT] + "', '" + fields[SEM_VOLATILITY] + "')";

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrInseartQry);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds and runs the 36-column INSERT used for 36-field equity lines when AFI is off.
        /// Values pair with columns by position. After SEM_DIV_EX_DATE, the SMST_SECURITY_NAME
        /// column takes the OPTION_SERIES element, SEM_ILIQUID_STATUS takes the SMST_SECURITY_NAME
        /// element, and SEM_SIP_FLAG takes element 29. Eight values go in unquoted after
        /// NumericField: the strike price, MKT_LOT, SETTLEMENT_PRICE, SEM_ISSUED_CAPITAL,
        /// SEM_MW_TM_DRV_LIMIT, HAIRCUT, SEM_VOLATILITY and DIVIDEND.
        /// </summary>
        private void InsertIntoSecurityMasterEquRetail(string[] fields)
        {
            string lstrInseartQry = string.Empty;
            try
            {
                lstrInseartQry = "Insert into SECURITY_EXCH_MAP(" +
                          "SEM_SMST_SECURITY_ID, INSTRUMENT_NAME, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, SEM_EXM_EXCH_ID, SEM_EXCH_SECURITY_ID," +
                          "SEM_DEMAT_FLG, SEM_DERIVATIVE_FLG, SEM_ASSET_TOKEN, MKT_LOT, SETTLEMENT_PRICE, SERIES, SEM_PRICE_RANGE, SEM_ISSUED_CAPITAL, SEM_MW_TM_DRV_LIMIT, " +
                          "ISIN, COLLATERAL_FLAG, HAIRCUT, SEM_EXCH_IDENT, SEM_VOLATILITY, DIVIDEND, SEM_REUTERS_CODE, SEM_BLOOMBERG_CODE, SEM_DIV_RECORD_DATE, SEM_DIV_EX_DATE, " +
                          "SMST_SECURITY_NAME, SEM_ILIQUID_STATUS, SEM_SIP_FLAG, SEM_MAX_SIP_QTY_LMT, SEM_MAX_SIP_VALUE_LMT, SEM_MIN_SIP_QTY_LMT, SEM_MIN_SIP_VALUE_LMT, SEM_ETF_FLAG,SEM_TICK_SIZE) values(" +
                          "'" + fields[0] + "', '" + fields[1] + "', '" + fields[2] + "', '" + fields[3] + "', " + NumericField(fields[4]) + ", '" + fields[5] + "','" + fields[6] + "','" + fields[7] + "'," +
                          "'" + fields[8] + "', '" + fields[9] + "', '" + fields[SEM_ASSET_TOKEN] + "', " + NumericField(fields[MKT_LOT]) + "," + NumericField(fields[SETTLEMENT_PRICE]) + ",  '" + fields[SERIES] + "', '" +
                          fields[SEM_PRICE_RANGE] + "', " + NumericField(fields[SEM_ISSUED_CAPITAL]) + ", " + NumericField(fields[SEM_MW_TM_DRV_LIMIT]) + ",  " + "'" + fields[ISIN] + "', '" + fields[COLLATERAL_FLAG] + "', " + NumericField(fields[HAIRCUT]) +
                          ",  '" + fields[SEM_EXCH_IDENT] + "', " + NumericField(fields[SEM_VOLATILITY]) + ", " + NumericField(fields[DIVIDEND]) + ", " +
                          " '" + fields[SEM_REUTERS_CODE] + "', " + " '" + fields[SEM_BLOOMBERG_CODE] + "',  '" + fields[SEM_DIV_RECORD_DATE] + "', '" + fields[SEM_DIV_EX_DATE] +
                          "',  '" + fields[OPTION_SERIES] + "',  '" + fields[SMST_SECURITY_NAME] + "', " + " '" + fields[29] + "', '" + fields[SEM_MAX_SIP_QTY_LMT] + "', '" + fields[SEM_MAX_SIP_VALUE_LMT] + "', '" + fields[SEM_MIN_SIP_QTY_LMT] + "', '" + fields[SEM_MIN_SIP_VALUE_LMT] + "', '" + fields[SEM_ETF_FLAG] + "', '" + fields[SEM_TICK_SIZE] + "')";

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrInseartQry);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Builds and runs the 29-column INSERT used for 29-field equity lines when AFI is on. It
        /// matches the first 27 columns of the retail form. The last two columns,
        /// SMST_SECURITY_NAME and SEM_ILIQUID_STATUS, take the OPTION_SERIES and SMST_SECURITY_NAME
        /// elements by position. No SIP, ETF or tick size columns are written.
        /// </summary>
        private void InsertIntoSecurityMasterEqu(string[] fields)
        {
            string lstrInseartQry = string.Empty;
            try
            {
                lstrInseartQry = "Insert into SECURITY_EXCH_MAP(" +
                          "SEM_SMST_SECURITY_ID, INSTRUMENT_NAME, SYMBOL, EXPIRY_DATE, STRIKE_PRICE, OPTION_TYPE, SEM_EXM_EXCH_ID, SEM_EXCH_SECURITY_ID," +
                          "SEM_DEMAT_FLG, SEM_DERIVATIVE_FLG, SEM_ASSET_TOKEN, MKT_LOT, SETTLEMENT_PRICE, SERIES, SEM_PRICE_RANGE, SEM_ISSUED_CAPITAL, SEM_MW_TM_DRV_LIMIT, " +
                          "ISIN, COLLATERAL_FLAG, HAIRCUT, SEM_EXCH_IDENT, SEM_VOLATILITY, DIVIDEND, SEM_REUTERS_CODE, SEM_BLOOMBERG_CODE, SEM_DIV_RECORD_DATE, SEM_DIV_EX_DATE, " +
                                  "SMST_SECURITY_NAME, SEM_ILIQUID_STATUS" + ") values(" +
                          "'" + fields[0] + "', '" + fields[1] + "', '" + fields[2] + "', '" + fields[3] + "', " + NumericField(fields[4]) + ", '" + fields[5] + "','" + fields[6] + "','" + fields[7] + "'," +
                          "'" + fields[8] + "', '" + fields[9] + "', '" + fields[SEM_ASSET_TOKEN] + "', " + NumericField(fields[MKT_LOT]) + "," + NumericField(fields[SETTLEMENT_PRICE]) + ",  '" + fields[SERIES] + "', '" +
                          fields[SEM_PRICE_RANGE] + "', " + NumericField(fields[SEM_ISSUED_CAPITAL]) + ", " + NumericField(fields[SEM_MW_TM_DRV_LIMIT]) + ",  " +
                          "'" + fields[ISIN] + "', '" + fields[COLLATERAL_FLAG] + "', " + NumericField(fields[HAIRCUT]) + ",  '" + fields[SEM_EXCH_IDENT] + "', " + NumericField(fields[SEM_VOLATILITY]) + ", " +
                          NumericField(fields[DIVIDEND]) + ", " + " '" + fields[SEM_REUTERS_CODE] + "', " + " '" + fields[SEM_BLOOMBERG_CODE] + "',  '" + fields[SEM_DIV_RECORD_DATE] + "', '" +
                          fields[SEM_DIV_EX_DATE] + "',  '" + fields[OPTION_SERIES] + "',  '" + fields[SMST_SECURITY_NAME] + "')";

                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrInseartQry);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Guards the values that the insert builders place into SQL without quotes. The text is
        /// returned unchanged only if double.TryParse accepts it with the invariant culture and
        /// float style. For example, "12.5" and " 1e3 " pass as they are. "1,000", an empty string
        /// and null throw FormatException, and the caller's per-line handler then skips that row.
        /// </summary>
        private static string NumericField(string value)
        {
            double parsed;
            if (value == null || !double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out parsed))
            {
                throw new FormatException("Invalid numeric value: " + value);
            }
            return value;
        }

        /// <summary>
        /// Imports a pipe-delimited reason master file into EXCH_REASON_MASTER. Nothing happens if
        /// the file does not exist. The versioned equity file first deletes rows flagged N and the
        /// versioned derivative file deletes rows flagged Y. Unlike the security master, names
        /// without the version number clear nothing. After that, every line not marked with an
        /// asterisk in its first field becomes one insert, and a failing line is logged and
        /// skipped.
        /// </summary>
        public void ReadFTPFileForReasonMaster(string filename, string pstrTableName)
        {
            if (File.Exists(filename))
            {
                string line;
                StreamReader sr = null;
                string[] fields;
                char[] cDelimiter = { '|' };
                try
                {
                    var file = new FileInfo(filename);
                    var fileName = file.Name;

                    if (fileName == "EquReasonMaster" + clsBALCommon.gobjclsVariable.CurrentVersionNumber + ".txt")
                    {
                        string command;
                        command = "Delete from EXCH_REASON_MASTER where ERM_DRV_FLG = 'N'";
                        clsBALCommon.gobjclsFunction.ExecuteReaderMasters(command);
                    }
                    else if (fileName == "DrvReasonMaster" + clsBALCommon.gobjclsVariable.CurrentVersionNumber + ".txt")
                    {
                        string command;
                        command = "Delete from EXCH_REASON_MASTER where ERM_DRV_FLG = 'Y'";
                        clsBALCommon.gobjclsFunction.ExecuteReaderMasters(command);
                    }
                    sr = new StreamReader(filename);
                    var lineCount = 0;
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.Contains("'"))
                        {
                            line = line.Replace("'", "");
                        }
                        if (line.Contains("\0"))
                        {
                            line = line.Replace("\0", "");
                        }
                        fields = line.Split(cDelimiter);
                        lineCount = lineCount + 1;
                        if (!fields[0].Contains("*"))
                        {
                            try
                            {
                                InsertIntoReasonMaster(fields);
                            }
                            catch (Exception ex)
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "ReadFTPFileForReasonMaster", "ReadFTPFileForReasonMaster", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                            }
                        }
                    }
                    sr.Close();
                    sr.Dispose();
                }
                catch (Exception ex)
                {
                    if ((sr != null))
                    {
                        sr.Close();
                        sr.Dispose();
                    }
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "UpdateRequest", "", ex, "", clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.EXCEPTION);
                }
            }
        }

        /// <summary>
        /// Writes elements 0 to 4 into the five reason columns, all quoted. A line with fewer than
        /// five fields throws here and is skipped by the reader's per-line handler.
        /// </summary>
        private void InsertIntoReasonMaster(string[] fields)
        {
            string lstrInseartQry = string.Empty;
            try
            {
                lstrInseartQry = "Insert into EXCH_REASON_MASTER(" +
                          "ERM_REASON_CODE, ERM_EXM_EXCH_ID, ERM_DRV_FLG, ERM_REASON_TYPE, ERM_REASON_DESCRIPTION " + " ) values(" +
                          "'" + fields[0] + "', '" + fields[1] + "', '" + fields[2] + "', '" + fields[3] + "',  '" + fields[4] + "' )";
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrInseartQry);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Writes the same record into CMD_EXCH_REASON_MASTER with four columns. Element 3, which
        /// EXCH_REASON_MASTER stores as the reason type, is left out, and the description still
        /// comes from element 4.
        /// </summary>
        private void InsertIntoReasonMasterCmd(string[] fields)
        {
            string lstrInseartQry = string.Empty;
            try
            {
                lstrInseartQry = "Insert into CMD_EXCH_REASON_MASTER(" +
                          "ERM_REASON_CODE, ERM_EXM_EXCH_ID, ERM_DRV_FLG, ERM_REASON_DESCRIPTION " +
                          " ) values(" +
                          "'" + fields[0] + "', '" + fields[1] + "', '" + fields[2] + "',  '" + fields[4] + "' )";
                clsBALCommon.gobjclsFunction.CommonDatabaseQuery(lstrInseartQry);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Imports one downloaded master file into the table named by pstrTableName. The security
        /// and reason masters go to their own line parsers. _rdaMaster stops after the schema check
        /// with no import. Every other table is read into a DataTable through
        /// clsBALCommon.GetFileData and uploaded. Errors are logged and not thrown, so the caller
        /// cannot tell a failed import from a successful one.
        /// </summary>
        public void SaveToDb(string pstrFilename, string pstrTableName)
        {
            string txtFilePath = string.Empty;
            string msgHdr = pstrTableName;
            try
            {
                // For a single-file download, the file is first copied into the FTP directory and
                // the rest of the method works on that copy. A file with that name already there
                // is replaced, and a file picked from that directory is used where it is.
                if (clsVariables.gbFromSingleFileDwnld == true)
                {
                    // Only the last backslash-separated part is kept. For "D:\in\CLIENT.txt" the
                    // target becomes the FTP directory plus "\CLIENT.txt".
                    var strParts = pstrFilename.Split("\\".ToCharArray());
                    string lstrDestFile = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + strParts[strParts.Length - 1];
                    if (!string.Equals(Path.GetFullPath(pstrFilename.Trim()), Path.GetFullPath(lstrDestFile), StringComparison.OrdinalIgnoreCase))
                        File.Copy(pstrFilename.Trim(), lstrDestFile, true);
                    pstrFilename = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + strParts[strParts.Length - 1];
                }
                // Schema.ini is created in the FTP directory before any file there is read, and
                // only when it is missing. An existing one is reused as it is.
                if ((!System.IO.File.Exists(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\Schema.ini")))
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "SaveToDb", "Creating Schema file:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                    clsBALCommon.gobjclsFunction.CreateSchemaFile();
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "SaveToDb", "Schema file done:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                }
                // The RDA master needs no import here, so the method returns early and also skips
                // the "Insertion Completed" log entry.
                if (pstrTableName == _rdaMaster)
                {
                    return;
                }
                else if (pstrTableName == _securityMaster)
                {
                    ReadFTPFileForSecurityExchMap(pstrFilename, pstrTableName);
                }
                else if (pstrTableName == _reasonMaster)
                {
                    ReadFTPFileForReasonMaster(pstrFilename, pstrTableName);
                }
                else
                {
                    DataTable objDataTable = new DataTable();
                    // arrTables remembers the tables already emptied in this session. The first
                    // file for a table deletes all its rows. A second file for the same table
                    // skips the delete, so its rows are added to those of the first.
                    if (!arrTables.Contains(pstrTableName))
                    {
                        object[] param1 = null;
                        arrTables.Add(pstrTableName);
                        clsBALCommon.gobjSqlLiteDB.ExecuteNonQuery("DeleteTable", "Delete from " + pstrTableName, ref param1);

                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "SaveToDb", pstrTableName + " MFC_LOG Delete table Completed:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                    }

                    // The client master is copied next to the source as "<table>.txt", replacing
                    // any earlier copy, and that copy is what gets read. Both the copy and the
                    // source are deleted once the upload finishes.
                    if (pstrTableName == _clientMaster)
                    {
                        var objFileInfo = new FileInfo(pstrFilename);
                        txtFilePath = objFileInfo.DirectoryName + "\\" + pstrTableName + ".txt";
                        if (File.Exists(txtFilePath))
                            File.Delete(txtFilePath);
                        File.Copy(pstrFilename, txtFilePath);
                        objDataTable = clsBALCommon.GetFileData(txtFilePath, false);
                    }
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "SaveToDb", msgHdr + "---Getting the data from txt file:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                    if (pstrTableName != _clientMaster)
                    {
                        objDataTable = clsBALCommon.GetFileData(pstrFilename, false);
                    }
                    // GetFileData can return null. In that case the row count is not logged and
                    // null is passed on to UploadMaster.
                    if (!(objDataTable == null))
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "SaveToDb", msgHdr + String.Format(" MFC_LOG Datatable rows {0} , Columns: {1} received in datatable:", objDataTable.Rows.Count, objDataTable.Columns.Count) + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                    }
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "SaveToDb", msgHdr + "---Data received in datatable:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);

                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "SaveToDb", msgHdr + "---Inserting into DB from datatable:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                    clsBALCommon.UploadMaster(pstrTableName, objDataTable);


                    // Without the AFI flag, the same client rows are also uploaded to
                    // _remoteClientMaster. From here on, pstrTableName and msgHdr name the remote
                    // table, so the clean-up check below and the final log entry refer to it.
                    if (!clsVariables.gstrAFI && pstrTableName == _clientMaster)
                    {
                        pstrTableName = _remoteClientMaster;
                        msgHdr = pstrTableName;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "SaveToDb", msgHdr + "---Inserting into DB from datatable:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
                        clsBALCommon.UploadMaster(pstrTableName, objDataTable);
                    }
                    // For either client table, the temporary copy and the file that was read are
                    // removed. After a single-file download, the file removed is the copy in the
                    // FTP directory, not the file the user picked elsewhere.
                    if (pstrTableName == _clientMaster || pstrTableName == _remoteClientMaster)
                    {
                        if (File.Exists(txtFilePath))
                            File.Delete(txtFilePath);
                        if (File.Exists(pstrFilename))
                            File.Delete(pstrFilename);
                    }
                }
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "SaveToDb", msgHdr + "---Insertion Completed:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), null, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Blue, "Logging", clsConstantsEnums.EnumRequestType.Others);
            }
            catch (Exception ex)
            {

                // The exception is logged together with the table name current at the time of
                // failure and then swallowed. Any deletes or uploads already done are not undone.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "SaveToDb", msgHdr + "---Insertion Failed:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"), ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "Logging", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        #endregion
        #region "Login Check"

        /// <summary>
        /// Turns the expiry and first-logon data into flags that later steps of login read. The
        /// days left come from clsBALCommon.gobjclsVariable.DaysToPasswordExpiry, not from the
        /// parameters. One to six days sets the PassWordExp warning. Zero or fewer shows a message
        /// and forces a change. Seven or more sets nothing. The checks are independent, so a single
        /// call can set several flags, and none are cleared here. For example, 3 days left with a
        /// blank pstrUpdatedBy sets PassWordExp, IsDefaultPasswordSet and ForceChangePWD.
        /// </summary>
        private void CheckForPassword(long pntdate, int pintExpiry, string pstrUpdatedBy, System.Char pchrPasswordFlag)
        {
            try
            {
                if (clsBALCommon.gobjclsVariable.DaysToPasswordExpiry < 7 && clsBALCommon.gobjclsVariable.DaysToPasswordExpiry > 0)
                {
                    clsVariables.PassWordExp = true;
                }
                else if (clsBALCommon.gobjclsVariable.DaysToPasswordExpiry <= 0)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("PASSWORD_EXPIRED") + Environment.NewLine + clsBALCommon.gobjclsVariable.TWSResMgr.GetString("CHANGE_PASSWORD"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    clsBALCommon.gobjclsVariable.ForceChangePWDExpiry = true;
                }

                // Strings.Space(1).Trim() is an empty string, so this tests whether pstrUpdatedBy
                // is empty or only spaces. Strings.Trim turns null into an empty string, so null
                // also counts here as a first logon.
                if (Strings.Trim(pstrUpdatedBy) == Strings.Space(1).Trim())
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("PASSWORD_CHANGE_FIRST_LOGON") + Environment.NewLine + clsBALCommon.gobjclsVariable.TWSResMgr.GetString("CHANGE_PASSWORD"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    clsVariables.IsDefaultPasswordSet = true;
                    clsBALCommon.gobjclsVariable.ForceChangePWD = true;
                }
                //If First Time
                if (pchrPasswordFlag.ToString() == "Y")
                {
                    clsVariables.IsDefaultPasswordSet = true;
                    clsBALCommon.gobjclsVariable.ForceChangePWDReset = true;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not thrown, so any flags set before the failure stay set
                // and login goes on.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogin", "CheckForPassword", ex, string.Empty, clsConstantsEnums.EnumCriticality.Information, clsConstantsEnums.EnumRespOutputColor.Red, "Logging", clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }




        #endregion
    }
}
