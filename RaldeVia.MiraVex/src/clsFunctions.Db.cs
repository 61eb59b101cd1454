/*
 * Forwards queries, statements and transaction calls to the shared database manager in
 * clsBALCommon.gobjSqlLiteDB, and builds a few helpers on top of it: the HISTORY table of
 * per-table refresh times, creation of the user's local database from the AppConfig XML, a
 * Schema.ini for the FTP text files, and lookups on the in-memory master tables. Every database
 * call goes through LocalDB, which reads that static field on each access, so once
 * CreateLogUserLocalDB swaps in a new manager, all later calls use it. Parameterised statements
 * take an object array whose values bind to the statement's @ names in order. UpdateHistoryTable
 * and CreateLogUserLocalDB log their failures instead of throwing; the other members let
 * exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using RaldeVia.FenreNor;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// The database front end over clsBALCommon.gobjSqlLiteDB: queries, transactions, the HISTORY
    /// table, the creation of the local database and the cached master tables.
    /// </summary>
    public partial class clsFunctions
    {
        /// <summary>
        /// Not cached: each access reads the current global manager, so a manager set later by
        /// CreateLogUserLocalDB is picked up without touching this class.
        /// </summary>
        private static clsSQLLiteDBManager LocalDB
        {
            get { return clsBALCommon.gobjSqlLiteDB; }
        }

        #region "Queries"
        public DataTable ExecuteReader(string pstrQuery)
        {
            return LocalDB.ExecuteReader(pstrQuery);
        }

        public DataTable ExecuteReaderMasters(string pstrQuery)
        {
            return LocalDB.ExecuteReaderMasters(pstrQuery);
        }

        public DataTable ExecuteReaderMasters(string pstrCommandName, string pstrQuery, ref object[] pobjParameters)
        {
            return LocalDB.ExecuteReaderMasters(pstrCommandName, pstrQuery, ref pobjParameters);
        }

        public DataTable ExecuteReaderForLog(string pstrQuery)
        {
            return LocalDB.ExecuteReaderForLog(pstrQuery);
        }

        /// <summary>
        /// Runs a statement on the local database; the number of rows it changed.
        /// </summary>
        public int ExecuteNonQuery(string pstrQuery)
        {
            // No parameters, so a null array and an empty command name are passed; this goes
            // through ExecuteNRowsAffected so that the changed-row count comes back.
            object[] objNone = null;
            return LocalDB.ExecuteNRowsAffected(string.Empty, pstrQuery, ref objNone);
        }

        /// <summary>
        /// Unlike the one-argument overload, this uses the manager's ExecuteNonQuery and passes the
        /// caller's array by reference.
        /// </summary>
        public int ExecuteNonQuery(string pstrCommandName, string pstrQuery, ref object[] pobjParameters)
        {
            return LocalDB.ExecuteNonQuery(pstrCommandName, pstrQuery, ref pobjParameters);
        }

        /// <summary>
        /// Runs a statement on the system message database; the values bind to its @ names in
        /// order of appearance.
        /// </summary>
        public int ExecuteNonQueryOnSystemMsg(string pstrQuery, object[] pobjParameters = null)
        {
            // Without values, the unparameterised call is used and its result is not read, so the
            // method returns 0 whatever the statement changed.
            if (pobjParameters == null)
            {
                LocalDB.ExecuteNonQuerySysMsg(pstrQuery);
                return 0;
            }
            // The command name is "SysMsg:" plus the statement text, so each distinct statement
            // text gets its own name.
            return LocalDB.ExecuteNonQuerySysMsg("SysMsg:" + pstrQuery, pstrQuery, ref pobjParameters);
        }

        /// <summary>
        /// A master query whose values bind to the @ names of the statement in order.
        /// </summary>
        public static DataTable ExecuteReaderMasterParamQuery(string pstrCommandName, string pstrQuery, params object[] pobjValues)
        {
            // Static and reads the field directly rather than through LocalDB; the params array
            // goes by ref, so values given inline arrive as a new array.
            return clsBALCommon.gobjSqlLiteDB.ExecuteReaderMasters(pstrCommandName, pstrQuery, ref pobjValues);
        }

        public DataTable CommonDatabaseQuery(string pstrQuery)
        {
            return LocalDB.ExecuteReader(pstrQuery);
        }

        public DataTable CommonDatabaseQueryMasters(string pstrQuery)
        {
            return LocalDB.ExecuteReaderMasters(pstrQuery);
        }

        /// <summary>
        /// A query whose result takes the form the mode asks for: rows changed, a table, a data
        /// set (its table named after pstrTableName when asked) or the first value as text.
        /// </summary>
        public object CommonDatabaseQuery(string pstrQuery, string pstrTableName, clsConstantsEnums.EnumGetConnectionString pConnection, clsConstantsEnums.EnumQueryOperationalMode pMode)
        {
            // pMode alone chooses the shape of the result; every branch runs on the local
            // database.
            switch (pMode)
            {
                case clsConstantsEnums.EnumQueryOperationalMode.ReturnInteger:
                    // ReturnInteger gives the changed-row count from the parameterless
                    // ExecuteNonQuery.
                    return ExecuteNonQuery(pstrQuery);
                case clsConstantsEnums.EnumQueryOperationalMode.ReturnString:
                    object objValue = LocalDB.ExecuteScalar(string.Empty, pstrQuery);
                    // A missing first cell (null) and a database NULL (DBNull) both come back as
                    // an empty string, so callers never get null in this mode.
                    return objValue == null || objValue == DBNull.Value ? string.Empty : objValue.ToString();
                case clsConstantsEnums.EnumQueryOperationalMode.ReturnDataSet:
                case clsConstantsEnums.EnumQueryOperationalMode.ReturnDataSetWithTableName:
                    DataSet dsResult = new DataSet();
                    // Invariant culture so that sorting and filtering in the set do not depend on
                    // the machine's regional settings.
                    dsResult.Locale = System.Globalization.CultureInfo.InvariantCulture;
                    DataTable dtResult = LocalDB.ExecuteReader(pstrQuery);
                    // The name is applied only in the WithTableName mode and only when it is
                    // non-empty; otherwise the table keeps whatever name the manager gave it.
                    if (pMode == clsConstantsEnums.EnumQueryOperationalMode.ReturnDataSetWithTableName && !string.IsNullOrEmpty(pstrTableName))
                    {
                        dtResult.TableName = pstrTableName;
                    }
                    dsResult.Tables.Add(dtResult);
                    return dsResult;
                default:
                    // Any other mode, including ones not listed, returns the plain DataTable.
                    return LocalDB.ExecuteReader(pstrQuery);
            }
        }

        /// <summary>
        /// Empties a local table.
        /// </summary>
        public void FlushTable(string pstrTableName)
        {
            // Removes every row but keeps the table and its schema; the changed-row count is
            // discarded.
            ExecuteNonQuery("delete from " + pstrTableName);
        }
        #endregion

        #region "Transactions"
        public void StartTranscation()
        {
            LocalDB.StartTranscations();
        }

        public void CommitTranscation()
        {
            LocalDB.CommitTranscat();
        }

        /// <summary>
        /// Commits what has been written and opens the next transaction at once.
        /// </summary>
        public void CommitRestartTranscation()
        {
            // One manager call does both steps, so no statement can run between the commit and the
            // new start.
            LocalDB.CommitStartTranscations();
        }
        #endregion

        #region "History"
        /// <summary>
        /// Records when a table was last brought up to date (the login compares these dates to
        /// decide on downloads). pblnAddRow counts one more row, otherwise pintNumRows is stored
        /// as the count.
        /// </summary>
        public void UpdateHistoryTable(string pstrTableName, bool pblnAddRow, double pdblNumRows, string pstrLastTime)
        {
            try
            {
                // Rows changed by the update; zero means the table has no HISTORY row yet.
                int intChanged;
                // Adding a row increments the stored count and ignores pdblNumRows; otherwise the
                // count is overwritten.
                if (pblnAddRow)
                {
                    object[] objValues = { pstrLastTime, pstrTableName };
                    intChanged = LocalDB.ExecuteNRowsAffected("UpdateHistoryAddRow", "update HISTORY set LastTime = @LastTime , NumRows = NumRows + 1 where TableName = @TableName ", ref objValues);
                }
                else
                {
                    object[] objValues = { pstrLastTime, pdblNumRows, pstrTableName };
                    intChanged = LocalDB.ExecuteNRowsAffected("UpdateHistorySetRows", "update HISTORY set LastTime = @LastTime , NumRows = @NumRows where TableName = @TableName ", ref objValues);
                }
                // Update-then-insert: e.g. the first call for "CLIENT" with pblnAddRow true
                // changes 0 rows, so a row with NumRows 1 is inserted; a later call with false and
                // 250 updates that row to 250 and inserts nothing.
                if (intChanged == 0)
                {
                    // Values are ordered to match @TableName, @LastTime and @NumRows in the
                    // insert.
                    object[] objInsert = { pstrTableName, pstrLastTime, pblnAddRow ? 1 : pdblNumRows };
                    LocalDB.ExecuteNonQuery("InsertHistory", "insert into HISTORY (TableName, LastTime, NumRows) values ( @TableName , @LastTime , @NumRows )", ref objInsert);
                }
            }
            catch (Exception ex)
            {
                // Logged as critical and swallowed, so the caller cannot tell that the HISTORY row
                // was not written.
                LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "clsFunctions:UpdateHistoryTable", pstrTableName, ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }
        #endregion

        #region "Local database"
        /// <summary>
        /// Opens the user's local databases (created from their scripts on first use) at the
        /// place the AppConfig Database node names: Name + "_" + user + the four exchange flags +
        /// Ext, under the default directory.
        /// </summary>
        public bool CreateLogUserLocalDB()
        {
            try
            {
                XmlDocument xmlConfig = new XmlDocument();
                // The configuration file is read from disk again on every call.
                xmlConfig.Load(clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath);
                XmlNode xmlDatabase = xmlConfig.SelectSingleNode("//AppConfig/MainDirectory/Directory/SubDirectory[@Name='Database']");
                // Without the Database node there is nothing to open, so false is returned and the
                // global manager is left as it was.
                if (xmlDatabase == null)
                {
                    return false;
                }
                foreach (XmlNode xmlFile in xmlDatabase.ChildNodes)
                {
                    // Skips children without a Name or whose Name does not contain "ClientDB"
                    // (case-sensitive match).
                    if (xmlFile.Attributes == null || xmlFile.Attributes["Name"] == null || !xmlFile.Attributes["Name"].Value.Contains("ClientDB"))
                    {
                        continue;
                    }
                    // Folder is DefaultDirectory / the parent directory node's Name / the Database
                    // node's Name; a missing attribute here throws and ends in the catch,
                    // returning false.
                    string strFolder = Path.Combine(clsBALCommon.gobjclsVariable.DefaultDirectory, xmlDatabase.ParentNode.Attributes["Name"].Value, xmlDatabase.Attributes["Name"].Value);
                    Directory.CreateDirectory(strFolder);
                    // The first letter of each bool's text, "True" or "False": e.g. NSE on, NSE
                    // derivatives off, BSE on, BSE derivatives off gives "TFTF", so each exchange
                    // combination gets its own file.
                    string strFlags = (clsVariables.gblnNSE.ToString().Substring(0, 1) + clsVariables.gblnNSEDrv.ToString().Substring(0, 1)
                        + clsVariables.gblnBSE.ToString().Substring(0, 1) + clsVariables.gblnBSEDrv.ToString().Substring(0, 1)).ToUpperInvariant();
                    // E.g. Name "ClientDB", user "U1", flags "TFTF" and Ext ".db" give
                    // "ClientDB_U1TFTF.db"; a missing Ext attribute throws into the catch.
                    string strDBFile = Path.Combine(strFolder, xmlFile.Attributes["Name"].Value + "_" + clsBALCommon.gobjclsLogin.UserId + strFlags + xmlFile.Attributes["Ext"].Value);
                    // The script is looked for under the application directory first and, if
                    // absent there, in the data folder.
                    string strScript = Path.Combine(clsBALCommon.gobjclsVariable.ApplicationDirectory, xmlDatabase.Attributes["Name"].Value, xmlFile.Attributes["ScriptFileName"].Value);
                    if (!File.Exists(strScript))
                    {
                        strScript = Path.Combine(strFolder, xmlFile.Attributes["ScriptFileName"].Value);
                    }
                    // Replaces the global manager that LocalDB and every query here use from now
                    // on.
                    clsBALCommon.gobjSqlLiteDB = new clsSQLLiteDBManager(strDBFile, string.Empty, strScript);
                    clsBALCommon.gobjclsVariable.ApplicationDbPath = strDBFile;
                    // Only the first matching child is used; any later ClientDB entries are
                    // ignored.
                    return true;
                }
                // Reached when no child matched, leaving the previous manager in place.
                return false;
            }
            catch (Exception ex)
            {
                LogInformation(clsConstantsEnums.EnumLogFOR.LOGSERVICE, "clsFunctions:CreateLogUserLocalDB", "Database not created", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
                return false;
            }
        }

        /// <summary>
        /// Writes Schema.ini into the FTP directory: every file of the AppConfig FTP lists is a
        /// '|'-delimited text without a header line (GetFileData reads it back).
        /// </summary>
        public void CreateSchemaFile()
        {
            XmlDocument xmlConfig = new XmlDocument();
            xmlConfig.Load(clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath);
            StringBuilder sbSchema = new StringBuilder();
            HashSet<string> setFiles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            // Matches File elements one level below any direct child of AppConfig.
            foreach (XmlNode xmlFile in xmlConfig.SelectNodes("//AppConfig/*/File"))
            {
                // LocalName takes precedence over Name when both are present.
                XmlAttribute attrName = xmlFile.Attributes["LocalName"] ?? xmlFile.Attributes["Name"];
                // The set ignores case, so "Trade.txt" and "TRADE.TXT" produce one section; the
                // first one seen wins.
                if (attrName == null || !setFiles.Add(attrName.Value))
                {
                    continue;
                }
                // One section per file: the text driver reads the file name in brackets, the pipe
                // delimiter, no header row and ANSI text.
                sbSchema.AppendLine("[" + attrName.Value + "]");
                sbSchema.AppendLine("Format=Delimited(|)");
                sbSchema.AppendLine("ColNameHeader=False");
                sbSchema.AppendLine("CharacterSet=ANSI");
            }
            Directory.CreateDirectory(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory);
            // Overwrites any existing Schema.ini; with no matching File nodes, the file is written
            // empty.
            File.WriteAllText(Path.Combine(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory, "Schema.ini"), sbSchema.ToString());
        }

        /// <summary>
        /// The rows of a cached master table that match a DataTable filter; none when the table
        /// is not loaded.
        /// </summary>
        public DataRow[] GetDataTableResult(clsConstantsEnums.EnumGlobalDataTable pTable, string pstrFilter)
        {
            // The remote client list is not mapped in GlobalTable and is read here directly.
            if (pTable == clsConstantsEnums.EnumGlobalDataTable.RemoteClientList)
            {
                return clsVariables.gdtRemoteClientMaster.Select(pstrFilter) ?? new DataRow[0];
            }
            DataTable dtSource = GlobalTable(pTable);
            // An unloaded table yields an empty array instead of null; a null or empty filter
            // returns all rows.
            return dtSource == null ? new DataRow[0] : dtSource.Select(pstrFilter);
        }

        private static DataTable GlobalTable(clsConstantsEnums.EnumGlobalDataTable pTable)
        {
            // Several enum values share one table, e.g. StockExchMaster and Exch both give the
            // exchange master.
            switch (pTable)
            {
                case clsConstantsEnums.EnumGlobalDataTable.ClientList: return clsVariables.gdtClientMaster;
                case clsConstantsEnums.EnumGlobalDataTable.AttributeMaster: return clsVariables.gdtAttributeMst;
                case clsConstantsEnums.EnumGlobalDataTable.StockExchMaster:
                case clsConstantsEnums.EnumGlobalDataTable.Exch: return clsVariables.gdtExchMaster;
                case clsConstantsEnums.EnumGlobalDataTable.DrvCustodian: return clsVariables.gdtDrvCustodian;
                case clsConstantsEnums.EnumGlobalDataTable.EqCustodian: return clsVariables.gdtEQCustodian;
                case clsConstantsEnums.EnumGlobalDataTable.CdxCustodian: return clsVariables.gdtCdxCustodian;
                case clsConstantsEnums.EnumGlobalDataTable.CmdCustodian: return clsVariables.gdtCmdCustodian;
                case clsConstantsEnums.EnumGlobalDataTable.DealerMaster:
                case clsConstantsEnums.EnumGlobalDataTable.Dealer: return clsVariables.gdtDealerMaster;
                case clsConstantsEnums.EnumGlobalDataTable.InstrumentMaster:
                case clsConstantsEnums.EnumGlobalDataTable.INSTRUMENT: return clsVariables.gdtInstrmstr;
                case clsConstantsEnums.EnumGlobalDataTable.EquityBookTypeMaster: return clsVariables.gdtEqBookTypeMstr;
                case clsConstantsEnums.EnumGlobalDataTable.McxBookTypeMaster: return clsVariables.gdtCmdBookTypeMstr;
                case clsConstantsEnums.EnumGlobalDataTable.MasterScripBhavDataTable: return clsVariables.gdtEquBhavCopy;
                // The clause-applied SEM table is preferred whenever it has been loaded.
                case clsConstantsEnums.EnumGlobalDataTable.SEMINFOMASTER: return clsVariables.gdtClausedSEMMaster ?? clsVariables.gdtSEMMaster;
                // Any value not listed falls back to the SEM master.
                default: return clsVariables.gdtSEMMaster;
            }
        }

        /// <summary>
        /// Keeps only the given book types in a book type master.
        /// </summary>
        public void keepSelectedBookType(string[] pstrBookTypes, string pstrTableName)
        {
            object[] objValues = pstrBookTypes.Cast<object>().ToArray();
            // E.g. {"RL", "SL"} gives "@BookType0 , @BookType1", matching the order of objValues.
            string strNames = string.Join(" , ", pstrBookTypes.Select((b, i) => "@BookType" + i));
            // The command name includes the table and the count, so each statement shape gets its
            // own name.
            ExecuteNonQuery("keepSelectedBookType:" + pstrTableName + pstrBookTypes.Length, "delete from " + pstrTableName + " where BTM_BOOK_TYPE not in ( " + strNames + " )", ref objValues);
        }

        /// <summary>
        /// Makes sure the NSE equity book type master has the stop loss book (SL) next to the
        /// regular one (RL).
        /// </summary>
        public void getForceInsertBookTypeSLoss()
        {
            DataTable dtRegular = ExecuteReaderMasters("select * from EQUITY_BOOK_TYPE_MASTER where BTM_EMM_EXM_EXCH_ID = 'NSE' and BTM_BOOK_TYPE = 'RL'");
            DataTable dtStopLoss = ExecuteReaderMasters("select * from EQUITY_BOOK_TYPE_MASTER where BTM_EMM_EXM_EXCH_ID = 'NSE' and BTM_BOOK_TYPE = 'SL'");
            // Nothing to copy without an RL row; if SL already exists, the method returns, so
            // repeated calls add no duplicates.
            if (dtRegular.Rows.Count == 0 || dtStopLoss.Rows.Count > 0)
            {
                return;
            }
            // One SL row is inserted for each RL row found.
            foreach (DataRow drRegular in dtRegular.Rows)
            {
                List<string> lstColumns = new List<string>();
                List<object> lstValues = new List<object>();
                foreach (DataColumn column in dtRegular.Columns)
                {
                    lstColumns.Add(column.ColumnName);
                    // Every column is copied from the RL row except BTM_BOOK_TYPE, which becomes
                    // "SL".
                    lstValues.Add(column.ColumnName.Equals("BTM_BOOK_TYPE", StringComparison.OrdinalIgnoreCase) ? "SL" : drRegular[column]);
                }
                object[] objValues = lstValues.ToArray();
                // Parameter names are "@" plus the column name, built in the same order as
                // lstValues, e.g. (BTM_EMM_EXM_EXCH_ID, BTM_BOOK_TYPE) gets ('NSE', 'SL').
                ExecuteNonQuery("ForceInsertBookTypeSL", "insert into EQUITY_BOOK_TYPE_MASTER (" + string.Join(", ", lstColumns) + ") values ("
                    + string.Join(" , ", lstColumns.Select(c => "@" + c)) + " )", ref objValues);
            }
        }

        /// <summary>
        /// The value of the settings table for a key; empty when it has none.
        /// </summary>
        internal string GetAttributeText(string pstrAttributeType, string pstrCode)
        {
            // Value order follows @code then @type in the query.
            object[] objValues = { pstrCode, pstrAttributeType };
            DataTable dtAttribute = ExecuteReaderMasters("GetAttributeText", "select AM_ATTRIBUTE_DESC from ATTRIBUTE_MASTER where AM_ATTRIBUTE_NO = @code and AM_ATTRIBUTE_TYPE = @type ", ref objValues);
            // Only the first match is used, trimmed; a database NULL gives an empty string, as
            // does no row.
            return dtAttribute.Rows.Count > 0 ? dtAttribute.Rows[0][0].ToString().Trim() : string.Empty;
        }

        /// <summary>
        /// The code that ATTRIBUTE_MASTER gives a text of an attribute type, e.g. ("LMT",
        /// "ORDER_TYPE").
        /// </summary>
        public string GetAttributeId(string pstrDescription, string pstrAttributeType)
        {
            // The reverse of GetAttributeText: it matches on the description and returns the
            // number, trimmed, from the first row found.
            object[] objValues = { pstrDescription, pstrAttributeType };
            DataTable dtAttribute = ExecuteReaderMasters("GetAttributeId", "select AM_ATTRIBUTE_NO from ATTRIBUTE_MASTER where AM_ATTRIBUTE_DESC = @desc and AM_ATTRIBUTE_TYPE = @type ", ref objValues);
            return dtAttribute.Rows.Count > 0 ? dtAttribute.Rows[0][0].ToString().Trim() : string.Empty;
        }
        #endregion
    }
}
