/*
 * Manages three SQLite files: the main one at the path given to the constructor, and two siblings
 * whose paths replace "ClientDB" in it with "SliceDB" and "SysMsgDB". Each file has its own
 * connection, command, adapter and transaction fields. The constructor opens all three and runs a
 * schema script for any file that did not exist beforehand. Main-file queries go through two
 * commands on one connection, guarded by dbLock and dbLockMasters, while the sibling files use
 * their own static locks. Positional values are named by parsing @names from the SQL and caching
 * them per command name, and a "malformed" error raises promptRelogin.
 */
using System;
using System.Diagnostics;
using System.Data.SQLite;
using System.Data;
using System.Collections;
using System.IO;
using System.Text;
using System.Threading;
using System.Collections.Generic;
namespace RaldeVia.FenreNor
{
    public class clsSQLLiteDBManager : IDisposable
    {
        /// <summary>
        /// Main-family command on cnSqlLite, guarded by dbLock. Most readers and the scalar methods
        /// swap in a fresh instance. ExecuteDBReader, the non-query methods and ExecuteQueries
        /// reuse whichever instance is current, including its parameter collection.
        /// </summary>
        private SQLiteCommand cmdSqlLite = new SQLiteCommand();
        /// <summary>
        /// Second command on the same cnSqlLite connection, guarded by dbLockMasters rather than
        /// dbLock. The masters readers and scalars replace it, while
        /// ExecuteReaderMastersTransaction reuses whatever instance is current.
        /// </summary>
        private SQLiteCommand cmdSqlLiteMasters = new SQLiteCommand();
        private SQLiteCommand cmdSqlLiteTransactionTables = new SQLiteCommand();

        /// <summary>
        /// Replaced in the constructor by a command bound to the Slice connection. Every Slice
        /// method then reuses that one instance for every call.
        /// </summary>
        private SQLiteCommand cmdSqlLiteSlice = new SQLiteCommand();

        /// <summary>
        /// Replaced in the constructor by a command bound to the SysMsg connection and reused by
        /// every SysMsg method afterwards.
        /// </summary>
        private SQLiteCommand cmdSqlLiteSysMsg = new SQLiteCommand();

        /// <summary>
        /// Holds the script path exactly as passed to the constructor. The Slice and SysMsg script
        /// paths derived from it live only in a local copy there.
        /// </summary>
        string strScriptFile;
        public string ScriptFile
        {
            get { return strScriptFile; }
            set
            {
                strScriptFile = value;
            }
        }
        private SQLiteConnection cnSqlLite;
        private SQLiteDataAdapter daSqlLite;
        private SQLiteDataAdapter daSqlLiteMasters;
        /// <summary>
        /// Set by CreateDatabase and UploadCSVFile, each of which begins and commits it within one
        /// call.
        /// </summary>
        private SQLiteTransaction transSqlLite;
        /// <summary>
        /// Long-lived transaction on the main connection. StartTranscations begins it,
        /// CommitStartTranscations commits and replaces it, CommitTranscat commits it, and
        /// Dispose(true) commits it and clears the field.
        /// </summary>
        private SQLiteTransaction transRunTimeSqlLite;
        /// <summary>
        /// Maps a command name to its ordered parameter names, stored without the '@' and filled
        /// lazily by LoadParameters. The key is the name alone, so two different SQL texts passed
        /// under one name share the names parsed from the first one.
        /// </summary>
        public Dictionary<string, ArrayList> paramCache = new Dictionary<string, ArrayList>();
        /// <summary>
        /// Instance lock covering cmdSqlLite, daSqlLite and transRunTimeSqlLite.
        /// </summary>
        public object dbLock = new Object();
        /// <summary>
        /// Instance lock covering cmdSqlLiteMasters and daSqlLiteMasters. It is separate from
        /// dbLock even though both commands use cnSqlLite, so holding one does not block callers of
        /// the other.
        /// </summary>
        public object dbLockMasters = new Object();
        private SQLiteConnection cnSqlLiteSlice;
        private SQLiteDataAdapter daSqlLiteSlice;
        private SQLiteTransaction transSqlLiteSlice;
        private SQLiteTransaction transRunTimeSqlLiteSlice;

        /// <summary>
        /// Static, so log appends from every instance in the process are serialized.
        /// </summary>
        static object _lockSql = new Object();
        /// <summary>
        /// Static lock for the Slice methods, shared by all instances even though each instance has
        /// its own Slice connection.
        /// </summary>
        static object dbLockSlice = new object();
        /// <summary>
        /// Appended after the timestamp in the name that a full log file is renamed to.
        /// </summary>
        int fileCounter = 1;

        private SQLiteConnection cnSqlLiteSysMsg;

        private SQLiteDataAdapter daSqlLiteSysMsg;

        private SQLiteTransaction transSqlLiteSysMsg;

        private SQLiteTransaction transRunTimeSqlLiteSysMsg;

        /// <summary>
        /// Static lock for the SysMsg methods, shared across all instances.
        /// </summary>
        static object dbLockSysMsg = new Object();

        /// <summary>
        /// Raised with no arguments from the catch blocks when an error message contains "database
        /// disk image is malformed". The call has no null check, so a handler must be attached
        /// before queries run. Handlers run while the failing method still holds its lock.
        /// </summary>
        public delegate void checkDBCorruption();

        public event checkDBCorruption promptRelogin;

        /// <summary>
        /// Sets up the three files in order: main, then Slice, then SysMsg. A failure at any step
        /// is logged and rethrown, and connections already opened by then stay open.
        /// </summary>
        public clsSQLLiteDBManager(string dataSource, string pwd, string scriptFile)
        {
            try
            {
                string dbPath = string.Empty;
                string dbPathSysMsg = string.Empty;
                bool fileexists = false;
                bool fileexistsSlice = false;
                bool fileexistsSysMsg = false;
                ScriptFile = scriptFile;
                //Database
                //Check and load master database.
                if (File.Exists(dataSource))
                {
                    fileexists = true;
                }

                // The file's existence was recorded before this connection opens. Open with
                // FailIfMissing false creates an empty file, so a check made afterwards would
                // always succeed and the schema script would never run.
                cnSqlLite = new SQLiteConnection();

                //0.Connect to database

                SQLiteConnectionStringBuilder gnSqlLiteConnectionString = new SQLiteConnectionStringBuilder();
                gnSqlLiteConnectionString.DataSource = dataSource;
                // DefaultTimeout is measured in seconds in System.Data.SQLite, so commands may
                // wait up to 5000 seconds.
                gnSqlLiteConnectionString.DefaultTimeout = 5000;
                // With sync off and an in-memory journal, writes return without waiting for the
                // disk, and an interrupted write has no on-disk rollback journal to recover from.
                gnSqlLiteConnectionString.SyncMode = SynchronizationModes.Off;
                gnSqlLiteConnectionString.JournalMode = SQLiteJournalModeEnum.Memory;
                gnSqlLiteConnectionString.PageSize = 65535;
                gnSqlLiteConnectionString.CacheSize = 16777216;
                gnSqlLiteConnectionString.FailIfMissing = false;
                gnSqlLiteConnectionString.ReadOnly = false;
                cnSqlLite.ConnectionString = gnSqlLiteConnectionString.ToString();
                cnSqlLite.Open();

                // The commands from the field initializers are replaced here by ones bound to
                // cnSqlLite. daSqlLite and daSqlLiteMasters wrap these exact instances until a
                // reader swaps them.
                cmdSqlLite = new SQLiteCommand();
                cmdSqlLite.Connection = cnSqlLite;
                cmdSqlLite.CommandType = CommandType.Text;
                daSqlLite = new SQLiteDataAdapter(cmdSqlLite);

                cmdSqlLiteMasters = new SQLiteCommand();
                cmdSqlLiteMasters.Connection = cnSqlLite;
                cmdSqlLiteMasters.CommandType = CommandType.Text;
                daSqlLiteMasters = new SQLiteDataAdapter(cmdSqlLiteMasters);

                //this code creates the database if it doesnt exist
                if (!fileexists)
                {
                    // Runs the whole script text as one command on cmdSqlLite. ScriptFile still
                    // holds this unmodified path.
                    CreateDatabase(scriptFile);
                }

                //----------------------------------------
                // Fpr Slice DB
                //-----------------------------------------
                cnSqlLiteSlice = new SQLiteConnection();
                // Replaces every "ClientDB" in the full path, so "data\ClientDB.db" becomes
                // "data\SliceDB.db". A path without "ClientDB" comes back unchanged, in which case
                // the Slice connection opens the main file and the existence check below sees it.
                dbPath = dataSource.Replace("ClientDB", "SliceDB");
                // Built by string concatenation rather than the builder: no journal, sync off and
                // a 2000-page cache. The main connection's timeout and page size are not applied
                // here.
                cnSqlLiteSlice.ConnectionString = "Data Source=" + dbPath + " ;Synchronous = Off; Journal Mode=Off; Cache Size=2000;";

                // Checked before Open for the same reason as the main file: opening creates a
                // missing file.
                if (File.Exists(dbPath))
                {
                    fileexistsSlice = true;
                }
                cnSqlLiteSlice.Open();

                cmdSqlLiteSlice = new SQLiteCommand();
                cmdSqlLiteSlice.Connection = cnSqlLiteSlice;
                cmdSqlLiteSlice.CommandType = CommandType.Text;
                daSqlLiteSlice = new SQLiteDataAdapter(cmdSqlLiteSlice);


                if (!fileexistsSlice)
                {
                    // Derives the Slice script path from the main one, so "TWS_DB.sql" becomes
                    // "SLICE_DB.sql". Only the local copy changes; ScriptFile keeps the original.
                    scriptFile = scriptFile.Replace("TWS_DB", "SLICE_DB");
                    CreateSliceDatabase(scriptFile);

                }

                //----------------------------------------
                // Fpr Sys Msg DB
                //-----------------------------------------
                cnSqlLiteSysMsg = new SQLiteConnection();
                dbPathSysMsg = dataSource.Replace("ClientDB", "SysMsgDB");
                cnSqlLiteSysMsg.ConnectionString = "Data Source=" + dbPathSysMsg + " ;Synchronous = Off; Journal Mode=Off; Cache Size=2000;";
                if (File.Exists(dbPathSysMsg))
                {
                    fileexistsSysMsg = true;
                }
                cnSqlLiteSysMsg.Open();

                cmdSqlLiteSysMsg = new SQLiteCommand();
                cmdSqlLiteSysMsg.Connection = cnSqlLiteSysMsg;
                cmdSqlLiteSysMsg.CommandType = CommandType.Text;
                daSqlLiteSysMsg = new SQLiteDataAdapter(cmdSqlLiteSysMsg);


                if (!fileexistsSysMsg)
                {
                    // Works on the local scriptFile as the Slice block left it. "SLICE_DB.sql"
                    // becomes "SYSMSG_DB.sql", while a path the Slice block did not rewrite passes
                    // through unchanged.
                    scriptFile = scriptFile.Replace("SLICE_DB", "SYSMSG_DB");
                    CreateSysMsgDatabase(scriptFile);

                }


            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "clsSQLLiteDBManager(string dataSource, string pwd, string scriptFile)", ex, "Error has occurred", "Logging");
                throw;
            }

        }
        /// <summary>
        /// Touches only the main connection. The Slice and SysMsg connections are reopened by their
        /// own Prepare methods.
        /// </summary>
        public void OpenConnection()
        {
            try
            {
                if (cnSqlLite.State != ConnectionState.Open)
                {
                    cnSqlLite.Open();
                }
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "OpenConnection", ex, "Error has occurred", "Logging");
                throw;
            }
        }
        /// <summary>
        /// Later calls reopen the connection through PrepareCommand and PrepareCommandMasters.
        /// ExecuteNonQuery(string), ExecuteNRowsAffected(string) and
        /// ExecuteReaderMastersTransaction do not reopen it.
        /// </summary>
        public void CloseConnection()
        {
            try
            {
                if (cnSqlLite.State != ConnectionState.Closed)
                {
                    cnSqlLite.Close();
                }
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "CloseConnection", ex, "Error has occurred", "Logging");
                throw;
            }
        }

        /// <summary>
        /// Changing this affects only the main connection. The Slice and SysMsg paths were derived
        /// once, in the constructor.
        /// </summary>
        public string ConnectionString
        {
            get { return cnSqlLite.ConnectionString; }
            set { cnSqlLite.ConnectionString = value; }
        }
        /// <summary>
        /// Same effect as CloseConnection, with its own log label.
        /// </summary>
        public void Close()
        {
            try
            {
                if (cnSqlLite.State != ConnectionState.Closed)
                {
                    cnSqlLite.Close();
                }
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "Close", ex, "Error has occurred", "Logging");
                throw;
            }
        }
        /// <summary>
        /// Runs the disposing cleanup, then stops the finalizer from running it again.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "Dispose", ex, "Error has occurred", "Logging");
                throw ex;
            }

        }
        ~clsSQLLiteDBManager()
        {
            Dispose(false);
        }

        /// <summary>
        /// With disposing true, it first commits transRunTimeSqlLite, so StartTranscations must
        /// have run before Dispose. It then closes and disposes only the main command, adapter and
        /// connection. The masters command and the Slice and SysMsg objects are not released here,
        /// and the finalizer path does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                transRunTimeSqlLite.Commit();
                transRunTimeSqlLite = null;
                this.Close();
                this.cmdSqlLite.Dispose();
                this.daSqlLite.Dispose();
                this.cnSqlLite.Dispose();
            }
            // Release unmanaged resources.
            // If disposing equals false, the method has been called by the
            // runtime from inside the finalizer and you should not reference
            // other objects. Only unmanaged resources can be disposed.
        }
        public void PrepareCommandTransaction(string cmdTxt, CommandType cmdType)
        {
            try
            {
                if (cnSqlLite.State != ConnectionState.Open)
                {
                    OpenConnection();
                }
                cmdSqlLiteTransactionTables.CommandText = cmdTxt;
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "PrepareCommandTransaction(string cmdTxt, CommandType cmdType)", ex, "Error has occurred", "Logging");
                throw;
            }
        }

        /// <summary>
        /// Sets only CommandText on the masters command, so parameters already on cmdSqlLiteMasters
        /// stay attached.
        /// </summary>
        public void PrepareCommandMasters(string cmdTxt, CommandType cmdType)
        {
            try
            {
                if (cnSqlLite.State != ConnectionState.Open)
                {
                    OpenConnection();
                }
                cmdSqlLiteMasters.CommandText = cmdTxt;
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "PrepareCommandMasters(string cmdTxt, CommandType cmdType)", ex, "Error has occurred", "Logging");
                throw;
            }
        }
        /// <summary>
        /// Sets only CommandText on whatever cmdSqlLite is current, so its parameters stay
        /// attached. Callers that need an empty parameter list create a new command before calling
        /// this.
        /// </summary>
        public void PrepareCommand(string cmdTxt, CommandType cmdType)
        {
            try
            {
                if (cnSqlLite.State != ConnectionState.Open)
                {
                    OpenConnection();
                }
                cmdSqlLite.CommandText = cmdTxt;
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "PrepareCommand(string cmdTxt, CommandType cmdType)", ex, "Error has occurred", "Logging");
                throw;
            }
        }
        /// <summary>
        /// Returns the parameter names for cmdName, parsing sql only when no non-empty list is
        /// cached. The returned list is the cached instance itself, so changing it changes the
        /// cache.
        /// </summary>
        public ArrayList LoadParameters(string cmdName, string sql)
        {
            String cacheKey = cmdName;
            ArrayList cmdParms = null;

            ArrayList parameters = new ArrayList();
            char[] charSeparators = new char[] { '@' };
            char[] charIdentifier = new char[] { ' ', ',', ')' };
            string[] parameterList = null;

            try
            {
                if (paramCache.ContainsKey(cacheKey))
                {
                    cmdParms = paramCache[cacheKey];
                    // These two names are never served from the cache. Their SQL is parsed on
                    // every call and the cache entry overwritten.
                    if (cacheKey.Equals("Getting_Keys") || cacheKey.Equals("Delete_Book_Type"))
                    { cmdParms = null; }
                }
                // An empty cached list also forces a reparse, so a statement with no parameters is
                // parsed on every call.
                if (cmdParms == null || cmdParms.Count == 0)
                {
                    // Splits on '@' and keeps each later piece up to its first space, ',' or ')'.
                    // For "select * from T where a=@x and b=@y" the pieces are "select * from T
                    // where a=", "x and b=" and "y", giving ["x", "y"]. Piece 0 is always taken as
                    // text before the first name.
                    parameterList = sql.Split(charSeparators, StringSplitOptions.RemoveEmptyEntries);
                    // If sql begins with '@', RemoveEmptyEntries drops the empty leading piece, so
                    // the first name lands in piece 0 and is skipped. Only a space, ',' or ')'
                    // ends a name: "@x;" yields "x;", and a name ending at a line break keeps that
                    // break.
                    for (int i = 1; i <= parameterList.Length - 1; i++)
                    {
                        String tst = parameterList[i].Split(charIdentifier)[0];
                        // A repeated name is kept once, at its first position. So "a=@x or b=@x"
                        // gives ["x"], and one value binds both places.
                        if (parameters.IndexOf(tst) == -1)
                            parameters.Add(tst);
                    }
                    paramCache[cacheKey] = parameters;
                    cmdParms = paramCache[cacheKey];
                }
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "LoadParameters(string cmdName, string sql)", ex, "Error has occurred", "Logging");
                throw;
            }
            return cmdParms;
        }
        /// <summary>
        /// Binds values by position: param[i] gets the name parameterNames[i]. Names ["x","y"] with
        /// values {5,"a"} add x=5 and y="a". An empty cmdName binds nothing, which the
        /// parameterless overloads use by passing "".
        /// </summary>
        public void AssignParameterValues(SQLiteCommand cmd, String cmdName, Object[] param)
        {
            int i = 0;
            if (String.IsNullOrEmpty(cmdName))
            {
                return;
            }
            ArrayList parameterNames = LoadParameters(cmdName, cmd.CommandText);
            // When no names were parsed, no parameters are added even if values are given.
            if (parameterNames.Count == 0)
            {
                return;
            }
            try
            {
                // More values than names makes the ArrayList indexer throw
                // ArgumentOutOfRangeException, and a null array throws at param.Length; both are
                // logged and rethrown. Fewer values leave the later names unbound. Parameters are
                // added, not replaced, so a reused command keeps earlier ones.
                for (i = 0; i <= param.Length - 1; i++)
                {
                    cmd.Parameters.Add(new SQLiteParameter((string)parameterNames[i], param[i]));
                }
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "AssignParameterValues(SQLiteCommand cmd, string cmdName, object[] param)", ex, "Error has occurred", "Logging");
                throw;
            }
        }
        /// <summary>
        /// Runs the whole script as a single command inside a transaction on the main connection;
        /// System.Data.SQLite executes multi-statement text one statement at a time. The
        /// StreamReader is created before the try, so a missing script file throws
        /// FileNotFoundException without being logged here.
        /// </summary>
        public void CreateDatabase(string scriptFilePath)
        {
            StreamReader sr = new StreamReader(scriptFilePath);

            try
            {
                string script = "";
                script = sr.ReadToEnd();
                PrepareCommand(script, CommandType.Text);
                transSqlLite = cnSqlLite.BeginTransaction();
                cmdSqlLite.ExecuteNonQuery();
                transSqlLite.Commit();
            }
            catch (Exception ex)

            {
                LogInformation("clsDBManager", "CreateDatabase(string scriptFilePath)", ex, "Error has occurred", "Logging");
                throw;
            }
            finally { sr.Close(); }
        }

        /// <summary>
        /// Same steps on the Slice connection and command, reopening the connection first if it was
        /// closed.
        /// </summary>
        public void CreateSliceDatabase(string scriptFilePath)
        {
            StreamReader sr = new StreamReader(scriptFilePath);

            try
            {
                string script = "";
                script = sr.ReadToEnd();
                if (cnSqlLiteSlice.State != ConnectionState.Open)
                {
                    cnSqlLiteSlice.Open();
                }

                cmdSqlLiteSlice.CommandText = script;
                transSqlLiteSlice = cnSqlLiteSlice.BeginTransaction();
                cmdSqlLiteSlice.ExecuteNonQuery();
                transSqlLiteSlice.Commit();
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "CreateSliceDatabase(string scriptFilePath)", ex, "Error has occurred", "Logging");
                throw ex;
            }
            finally { sr.Close(); }
        }
        //Create the System Msg DB
        public void CreateSysMsgDatabase(string scriptFilePath)
        {
            // Same steps again on the SysMsg connection and command.
            StreamReader sr = new StreamReader(scriptFilePath);

            try
            {
                string script = "";
                script = sr.ReadToEnd();
                if (cnSqlLiteSysMsg.State != ConnectionState.Open)
                {
                    cnSqlLiteSysMsg.Open();
                }

                cmdSqlLiteSysMsg.CommandText = script;
                transSqlLiteSysMsg = cnSqlLiteSysMsg.BeginTransaction();
                cmdSqlLiteSysMsg.ExecuteNonQuery();
                transSqlLiteSysMsg.Commit();
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "CreateSysMsgDatabase(string scriptFilePath)", ex, "Error has occurred", "Logging");
                throw;
            }
            finally { sr.Close(); }
        }
        /// <summary>
        /// Returns all rows of the table, not just its columns, through the main reader with no
        /// parameters. The table name goes straight into the SQL.
        /// </summary>
        private DataTable GetTableSchema(string tablename)
        {
            String sql; sql = "select * from " + tablename;
            return ExecuteReader("", sql);
        }
        /// <summary>
        /// Has two paths. For any master except ATTRIBUTE_MASTER, rows are merged into a copy of
        /// the whole table and written back through a command builder. For ATTRIBUTE_MASTER, an
        /// INSERT is built from dt's column names and run row by row in one transaction. Both paths
        /// leave dt's last row out.
        /// </summary>
        public void UploadCSVFile(string master, DataTable dt, string fieldList)
        {
            int i, j = 0;
            String sql = "";
            try
            {

                if (master != "ATTRIBUTE_MASTER")
                {
                    DataTable dt1 = new DataTable();
                    if (daSqlLite != null)
                    {
                        daSqlLite.Dispose();
                    }
                    // Replaces the shared main adapter with one selecting the whole master table;
                    // the command builder derives its insert from this select.
                    daSqlLite = new SQLiteDataAdapter("SELECT * FROM " + master, cnSqlLite);
                    using (SQLiteCommandBuilder cmdBuilder = new SQLiteCommandBuilder(daSqlLite))
                    {
                        LogInformation("clsSQLLiteDBManager", "UploadCSVFile MFC_LOG Insert command was null, if added " +
                            master + " ,da for cmdBuilder: " + cmdBuilder.DataAdapter.SelectCommand.CommandText + " , insert cmd: "
                            + cmdBuilder.GetInsertCommand().CommandText, null, "log6", "6");

                        // Loads every existing row so the appended rows share the table's schema.
                        // Rows are added by ItemArray, so dt's columns are matched to the table's
                        // columns by position.
                        daSqlLite.Fill(dt1);
                        LogInformation("clsSQLLiteDBManager", "UploadCSVFile" +
                            String.Format(" MFC_LOG Info on dt1 ROWS: {0}  Columns: {1}",
                            dt1.Rows.Count, dt1.Columns.Count), null, "log8", "8");
                        foreach (DataRow Row in dt.Rows)
                        {
                            dt1.Rows.Add(Row.ItemArray);
                        }
                        // Delete on a row still in Added state removes it outright, so dt's last
                        // row is never inserted, as in the other branch. If dt is empty, the last
                        // row is an existing one: Delete marks it, and Update then issues a DELETE
                        // for it. If the table is also empty, Rows[-1] throws.
                        dt1.Rows[dt1.Rows.Count - 1].Delete();
                        // Update sends an INSERT for each row in Added state; rows loaded by Fill
                        // are Unchanged and produce no statement.
                        daSqlLite.Update(dt1);
                    }

                }
                else
                {
                    // Clears parameters left on the current command by earlier calls before new
                    // ones are added.
                    cmdSqlLite.Parameters.Clear();
                    if (fieldList == "")
                    {
                        sql = "insert into " + master + " values ( ";
                    }
                    else
                    {
                        sql = "insert into " + master + " (" + fieldList + ") values ( ";
                    }
                    // The loop names every column but the last, and the line after it closes the
                    // list with the last one. With columns A, B, C, D, colcount is 2, so the loop
                    // adds @A, @B and @C, and then @D ) follows.
                    int colcount = dt.Columns.Count - 2;

                    if (!string.IsNullOrEmpty(fieldList))
                    {
                        // With a field list, the count comes from the list instead. "A,B" gives
                        // colcount 0, so dt's first two columns are used whatever their names. The
                        // list must name dt's leading columns in the same order.
                        colcount = fieldList.Split(Convert.ToChar(",")).Length - 2;
                    }



                    for (j = 0; j <= colcount; j++)
                    {
                        sql = sql + " @" + dt.Columns[j].ColumnName + " ,";

                        cmdSqlLite.Parameters.Add(new SQLiteParameter("@" + dt.Columns[j].ColumnName, dt.Columns[j].DataType));
                        cmdSqlLite.Parameters["@" + dt.Columns[j].ColumnName].SourceColumn = dt.Columns[j].ColumnName;
                    }

                    // Here j is colcount+1, left over from the loop, so this is the last column
                    // taken.
                    sql = sql + " @" + dt.Columns[j].ColumnName + " )";
                    cmdSqlLite.Parameters.Add(new SQLiteParameter("@" + dt.Columns[j].ColumnName, dt.Columns[j].DataType));
                    cmdSqlLite.Parameters["@" + dt.Columns[j].ColumnName].SourceColumn = dt.Columns[j].ColumnName;


                    // PrepareCommand only sets the text, so the parameters added above stay on the
                    // command.
                    PrepareCommand(sql, CommandType.Text);

                    transSqlLite = cnSqlLite.BeginTransaction();
                    // Stops at Rows.Count-2, so ten rows insert rows 0 to 8.
                    for (i = 0; i <= dt.Rows.Count - 2; i++)
                    {
                        for (j = 0; j <= cmdSqlLite.Parameters.Count - 1; j++)
                        {
                            // Parameter j takes column j of row i, matching the positions used to
                            // build the statement.
                            cmdSqlLite.Parameters["@" + dt.Columns[j].ColumnName].Value = dt.Rows[i].ItemArray[j];
                        }

                        // A failing row is logged and skipped. The loop goes on, and the rows that
                        // succeeded are committed together.
                        try
                        {
                            cmdSqlLite.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            LogInformation("clsSQLLiteDBManager", "UploadCSVFile", ex, "Inner Catch", "To be decided by the user.");
                        }
                    }
                    transSqlLite.Commit();

                }
            }
            catch (Exception ex)
            {
                LogInformation("clsSQLLiteDBManager", "UploadCSVFile", ex, "Outer Catch", "To be decided by the user.");
                throw;
            }

        }
        /// <summary>
        /// Runs sql on the current cmdSqlLite without creating a fresh command, so parameters left
        /// on it by ExecuteNonQuery, ExecuteNRowsAffected or ExecuteQueries stay attached.
        /// </summary>
        public DataTable ExecuteDBReader(string sql)
        {
            DataTable dt = new DataTable();
            try
            {
                Monitor.Enter(dbLock);
                PrepareCommand(sql, CommandType.Text);
                // As the other readers do: the shared adapter may wrap another command (the master
                // upload's select, or the command ExecuteReaderForLog replaced).
                daSqlLite = new SQLiteDataAdapter(cmdSqlLite);
                daSqlLite.Fill(dt);
                Monitor.Exit(dbLock);
                return dt;
            }
            catch (Exception e)
            {
                // Only this message text triggers promptRelogin; any other failure is just
                // unlocked and rethrown. The query methods below follow the same lock, check,
                // unlock pattern.
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLock);
                throw;
            }
        }

        /// <summary>
        /// Uses a fresh command per call, so only this call's parameters are bound. The table sits
        /// in a DataSet with EnforceConstraints off, so constraint checks are suspended while Fill
        /// loads it. parameterValues is passed by ref but never reassigned.
        /// </summary>
        public DataTable ExecuteReader(string cmdName, string sql, ref object[] parameterValues)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            ds.EnforceConstraints = false;
            ds.Tables.Add(dt);
            try
            {
                Monitor.Enter(dbLock);
                cmdSqlLite = new SQLiteCommand();
                cmdSqlLite.Connection = cnSqlLite;
                cmdSqlLite.CommandType = CommandType.Text;
                PrepareCommand(sql, CommandType.Text);
                daSqlLite = new SQLiteDataAdapter(cmdSqlLite);

                AssignParameterValues(cmdSqlLite, cmdName, parameterValues);
                daSqlLite.Fill(dt);
                Monitor.Exit(dbLock);
                return dt;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLock);
                throw;
            }
        }
        /// <summary>
        /// Passing "" as the name means no parameters are bound.
        /// </summary>
        public DataTable ExecuteReader(string sql)
        {
            return ExecuteReader("", sql);
        }
        public DataTable ExecuteReader(string cmdName, string sql)
        {
            DataTable dt = new DataTable();
            try
            {
                Monitor.Enter(dbLock);
                cmdSqlLite = new SQLiteCommand();
                cmdSqlLite.Connection = cnSqlLite;
                cmdSqlLite.CommandType = CommandType.Text;
                PrepareCommand(sql, CommandType.Text);
                daSqlLite = new SQLiteDataAdapter(cmdSqlLite);
                daSqlLite.Fill(dt);
                Monitor.Exit(dbLock);
                return dt;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLock);
                throw;
            }
        }
        /// <summary>
        /// Fills the caller's table, so new rows are appended to any it already holds and its
        /// existing columns are reused.
        /// </summary>
        public void ExecuteReaderMasters(ref DataTable dt, string cmdName, string sql)
        {
            try
            {
                Monitor.Enter(dbLockMasters);
                cmdSqlLiteMasters = new SQLiteCommand();
                cmdSqlLiteMasters.Connection = cnSqlLite;
                cmdSqlLiteMasters.CommandType = CommandType.Text;

                PrepareCommandMasters(sql, CommandType.Text);
                daSqlLiteMasters = new SQLiteDataAdapter(cmdSqlLiteMasters);

                daSqlLiteMasters.Fill(dt);
                Monitor.Exit(dbLockMasters);
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLockMasters);
                throw;
            }
        }
        /// <summary>
        /// The adapter is built before the text is set. It holds the command object itself, so Fill
        /// still runs this sql.
        /// </summary>
        public DataTable ExecuteReaderMasters(string cmdName, string sql)
        {
            DataTable dtMasters = new DataTable();
            try
            {
                Monitor.Enter(dbLockMasters);
                cmdSqlLiteMasters = new SQLiteCommand();
                cmdSqlLiteMasters.Connection = cnSqlLite;
                cmdSqlLiteMasters.CommandType = CommandType.Text;
                daSqlLiteMasters = new SQLiteDataAdapter(cmdSqlLiteMasters);

                PrepareCommandMasters(sql, CommandType.Text);
                daSqlLiteMasters.Fill(dtMasters);
                Monitor.Exit(dbLockMasters);
                return dtMasters;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLockMasters);
                throw;
            }
        }
        /// <summary>
        /// Masters counterpart of the parameterised ExecuteReader, running under dbLockMasters
        /// instead of dbLock.
        /// </summary>
        public DataTable ExecuteReaderMasters(string cmdName, string sql, ref object[] parameterValues)
        {
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            ds.EnforceConstraints = false;
            ds.Tables.Add(dt);
            try
            {
                Monitor.Enter(dbLockMasters);
                cmdSqlLiteMasters = new SQLiteCommand();
                cmdSqlLiteMasters.Connection = cnSqlLite;
                cmdSqlLiteMasters.CommandType = CommandType.Text;

                PrepareCommandMasters(sql, CommandType.Text);

                daSqlLiteMasters = new SQLiteDataAdapter(cmdSqlLiteMasters);

                AssignParameterValues(cmdSqlLiteMasters, cmdName, parameterValues);
                daSqlLiteMasters.Fill(dt);
                Monitor.Exit(dbLockMasters);
                return dt;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLockMasters);
                throw;
            }

        }

        /// <summary>
        /// Passes no name, so nothing is bound.
        /// </summary>
        public DataTable ExecuteReaderMasters(string sql)
        {
            return ExecuteReaderMasters("", sql);
        }

        /// <summary>
        /// Runs sql as a non-query on the current masters command and returns ExecuteNonQuery's
        /// count. It neither reopens the connection nor replaces the command, so parameters left by
        /// an earlier parameterised masters call remain attached.
        /// </summary>
        public int ExecuteReaderMastersTransaction(string sql)
        {
            int i = 0 ;
            try
            {
                Monitor.Enter(dbLockMasters);
              
                cmdSqlLiteMasters.CommandText = sql;

                i =  cmdSqlLiteMasters.ExecuteNonQuery();

                Monitor.Exit(dbLockMasters);

            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLockMasters);
                throw;
            }

            return i;
        }

        /// <summary>
        /// ExecuteScalar returns the first column of the first row: null when there are no rows,
        /// and DBNull for a NULL value.
        /// </summary>
        public object ExecuteScalarMasters(string cmdName, string sql)
        {
            try
            {
                Monitor.Enter(dbLockMasters);
                cmdSqlLiteMasters = new SQLiteCommand();
                cmdSqlLiteMasters.Connection = cnSqlLite;
                cmdSqlLiteMasters.CommandType = CommandType.Text;
                daSqlLiteMasters = new SQLiteDataAdapter(cmdSqlLiteMasters);
                PrepareCommandMasters(sql, CommandType.Text);
                object o =  cmdSqlLiteMasters.ExecuteScalar();
                Monitor.Exit(dbLockMasters);
                return o;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLockMasters);
                throw;
            }
        }


        /// <summary>
        /// Same as the overload above, but binds parameterValues by position before ExecuteScalar
        /// runs.
        /// </summary>
        public object ExecuteScalarMasters(string cmdName, string sql, ref object[] parameterValues)
        {
            try
            {
                Monitor.Enter(dbLockMasters);
                cmdSqlLiteMasters = new SQLiteCommand();
                cmdSqlLiteMasters.Connection = cnSqlLite;
                cmdSqlLiteMasters.CommandType = CommandType.Text;
                daSqlLiteMasters = new SQLiteDataAdapter(cmdSqlLiteMasters);
                PrepareCommandMasters(sql, CommandType.Text);
                AssignParameterValues(cmdSqlLiteMasters, cmdName, parameterValues);
                object o = cmdSqlLiteMasters.ExecuteScalar();
                Monitor.Exit(dbLockMasters);
                return o;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLockMasters);
                throw;
            }
        }
        /// <summary>
        /// Main-family counterpart of the ref overload of ExecuteReaderMasters; rows are appended
        /// to the caller's table.
        /// </summary>
        public void ExecuteReader(ref DataTable dt, string cmdName, string sql)
        {
            try
            {

                Monitor.Enter(dbLock);

                cmdSqlLite = new SQLiteCommand();
                cmdSqlLite.Connection = cnSqlLite;
                cmdSqlLite.CommandType = CommandType.Text;

                PrepareCommand(sql, CommandType.Text);
                daSqlLite = new SQLiteDataAdapter(cmdSqlLite);

                daSqlLite.Fill(dt);
                Monitor.Exit(dbLock);
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLock);
                throw;
            }
        }
        /// <summary>
        /// Fills through a local adapter disposed right after. So daSqlLite keeps wrapping
        /// whichever command it held before cmdSqlLite was replaced here.
        /// </summary>
        public DataTable ExecuteReaderForLog(string sql)
        {
            DataTable dt = new DataTable();
            try
            {
                Monitor.Enter(dbLock);
                cmdSqlLite = new SQLiteCommand();
                cmdSqlLite.Connection = cnSqlLite;
                cmdSqlLite.CommandType = CommandType.Text;

                PrepareCommand(sql, CommandType.Text);
                using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmdSqlLite))
                {
                    da.Fill(dt);
                }
                Monitor.Exit(dbLock);

                return dt;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLock);
                throw;
            }
        }

        /// <summary>
        /// Reuses the current command, so AssignParameterValues adds this call's values to any
        /// parameters already on it. Returns ExecuteNonQuery's count.
        /// </summary>
        public int ExecuteNonQuery(string cmdName, string sql, ref object[] parameterValues)
        {
            int i = 0;
            try
            {
                Monitor.Enter(dbLock);
                PrepareCommand(sql, CommandType.Text);
                AssignParameterValues(cmdSqlLite, cmdName, parameterValues);
                i = cmdSqlLite.ExecuteNonQuery();

                Monitor.Exit(dbLock);
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLock);
                throw;
            }
            return i;
        }

        /// <summary>
        /// cmdName is run as the SQL text. It runs on the current command with whatever parameters
        /// that holds, and the connection is not reopened if closed.
        /// </summary>
        public void ExecuteNonQuery(string cmdName)
        {
            try
            {
                Monitor.Enter(dbLock);
                cmdSqlLite.CommandText = cmdName;
                if (cmdName.Trim().Length != 0) cmdSqlLite.ExecuteNonQuery(); // an empty batch runs nothing, as in System.Data.SQLite 1.0 (2.0 throws)
                Monitor.Exit(dbLock);
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLock);
                throw;
            }

        }
        /// <summary>
        /// Same steps as the parameterised ExecuteNonQuery, returning the count directly.
        /// </summary>
        public int ExecuteNRowsAffected(string cmdName, string sql, ref object[] parameterValues)
        {
            try
            {
                Monitor.Enter(dbLock);
                PrepareCommand(sql, CommandType.Text);
                AssignParameterValues(cmdSqlLite, cmdName, parameterValues);
                int rows = cmdSqlLite.ExecuteNonQuery();
                Monitor.Exit(dbLock);
                return rows;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLock);
                throw;
            }

        }
        /// <summary>
        /// Same as ExecuteNonQuery(string) but without the blank-text check, so blank text reaches
        /// ExecuteNonQuery.
        /// </summary>
        public int ExecuteNRowsAffected(string cmdName)
        {
            try
            {
                Monitor.Enter(dbLock);
                cmdSqlLite.CommandText = cmdName;
                int rows = cmdSqlLite.ExecuteNonQuery();
                Monitor.Exit(dbLock);
                return rows;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLock);
                throw;
            }
        }
        /// <summary>
        /// Fill on a DataSet makes one table per result set, named "Table", "Table1" and so on, so
        /// a batch of selects returns all of them.
        /// </summary>
        public DataSet ExecuteQueries(string cmdName, string sql, ref object[] parameterValues)
        {
            DataSet ds = new DataSet();
            try
            {
                Monitor.Enter(dbLock);
                PrepareCommand(sql, CommandType.Text);
                AssignParameterValues(cmdSqlLite, cmdName, parameterValues);
                daSqlLite = new SQLiteDataAdapter(cmdSqlLite); // as ExecuteQueries(sql)
                daSqlLite.Fill(ds);
                Monitor.Exit(dbLock);
                return ds;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLock);
                throw;
            }

        }
        /// <summary>
        /// No binding happens here, but parameters already on the current command stay attached.
        /// </summary>
        public DataSet ExecuteQueries(string sql)
        {
            DataSet ds = new DataSet();
            try
            {
                Monitor.Enter(dbLock);
                PrepareCommand(sql, CommandType.Text);
                daSqlLite = new SQLiteDataAdapter(cmdSqlLite); // as ExecuteDBReader: after ExecuteReaderForLog the shared adapter ran the command before it
                daSqlLite.Fill(ds);
                Monitor.Exit(dbLock);
                return ds;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLock);
                throw e;
            }
        }
        /// <summary>
        /// Builds a fresh command, binds the values, then runs ExecuteScalar.
        /// </summary>
        public object ExecuteScalar(string cmdName, string sql, ref object[] parameterValues)
        {
            try
            {
                Monitor.Enter(dbLock);
                cmdSqlLite = new SQLiteCommand();
                cmdSqlLite.Connection = cnSqlLite;
                cmdSqlLite.CommandType = CommandType.Text;
                daSqlLite = new SQLiteDataAdapter(cmdSqlLite);
                PrepareCommand(sql, CommandType.Text);
                AssignParameterValues(cmdSqlLite, cmdName, parameterValues);
                object o = cmdSqlLite.ExecuteScalar();
                Monitor.Exit(dbLock);
                return o;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLock);
                throw;
            }

        }
        public object ExecuteScalar(string cmdName, string sql)
        {
            try
            {
                Monitor.Enter(dbLock);
                cmdSqlLite = new SQLiteCommand();
                cmdSqlLite.Connection = cnSqlLite;
                cmdSqlLite.CommandType = CommandType.Text;
                daSqlLite = new SQLiteDataAdapter(cmdSqlLite);
                PrepareCommand(sql, CommandType.Text);
                object o = cmdSqlLite.ExecuteScalar();
                Monitor.Exit(dbLock);
                return o;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLock);
                throw;
            }

        }

        /// <summary>
        /// Begins the long-lived transaction on the main connection. Until it is committed, main
        /// and masters commands on that connection run inside it.
        /// </summary>
        public void StartTranscations()
        {
            Monitor.Enter(dbLock);
            //Begin transaction 
            transRunTimeSqlLite = cnSqlLite.BeginTransaction();
            Monitor.Exit(dbLock);
        }
        /// <summary>
        /// Commits the current transaction and starts the next, so work done since the last call is
        /// saved while a transaction stays open. After Commit a SQLiteTransaction's Connection is
        /// null, so one already committed by CommitTranscat is not committed again. A null field
        /// throws, and the lock is released before the rethrow.
        /// </summary>
        public void CommitStartTranscations()
        {
            try
            {
                Monitor.Enter(dbLock);
                if (transRunTimeSqlLite.Connection != null)
                    transRunTimeSqlLite.Commit();
                transRunTimeSqlLite = cnSqlLite.BeginTransaction();
                Monitor.Exit(dbLock);
            }
            catch
            {
                Monitor.Exit(dbLock);
                throw;
            }
        }
        /// <summary>
        /// Commits without starting a new transaction. The field keeps the committed object, which
        /// CommitStartTranscations recognises by its null Connection.
        /// </summary>
        public void CommitTranscat()
        {
            try
            {
                Monitor.Enter(dbLock);
                if (transRunTimeSqlLite != null)
                    transRunTimeSqlLite.Commit();
                Monitor.Exit(dbLock);
            }
            catch (Exception Ex)
            {
                Monitor.Exit(dbLock);
                throw Ex;
            }
        }

        /// <summary>
        /// Formats an entry and appends it to DBserviceLog_sqlite.txt in the parent of the current
        /// directory. FileInfo on a directory path gives that path's parent as DirectoryName, so
        /// from "...\App\bin" the log goes to "...\App". Any exception is rethrown, so a logging
        /// failure inside a caller's catch block replaces the error being handled.
        /// </summary>
        public void LogInformation(string pstrSource, string pstrMessage, Exception Ex, string pstrRequestString, string pstrActionToBetaken)
        {
            try
            {
                String strExceptionMessage = string.Empty;
                String strExceptionTrace = string.Empty;
                String txtLogFile = string.Empty;
                String strFileName = string.Empty;
                string strRequestString = string.Empty;
                FileInfo fi = new FileInfo(Environment.CurrentDirectory);
                string dir = fi.DirectoryName;
                txtLogFile = dir + "\\DBserviceLog_sqlite.txt";
                // The rename target carries a timestamp from the day down to the second, followed
                // by fileCounter.
                strFileName = dir + "\\DBserviceLog_sqlite" + DateTime.Now.ToString("ddMMyyyyHHmmss") + "_" + fileCounter.ToString() + ".txt";
                StringBuilder objMsg = new StringBuilder();
                StringBuilder objHd = new StringBuilder();
                System.IO.StreamWriter objSW = null;

                if (Ex != null)
                {
                    strExceptionTrace = Ex.StackTrace;
                    strExceptionMessage = Ex.Message;
                }
                objMsg.AppendLine("=============================================================================================================");
                objMsg.AppendLine("Request time: " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss"));
                objMsg.AppendLine("Requestted String: " + strRequestString);
                objMsg.AppendLine("Internal Message: " + pstrMessage);
                objMsg.AppendLine("Application: Trader Workstation");

                objMsg.AppendLine("Display Message: " + strExceptionMessage);
                objMsg.AppendLine("Error Message: " + strExceptionTrace);
                objMsg.AppendLine("Action to be taken: " + pstrActionToBetaken);

                // The static lock keeps appends from separate instances and threads from
                // interleaving.
                Monitor.Enter(_lockSql);
                try
                {
                    if (!System.IO.File.Exists(txtLogFile))
                    {
                        objHd.Append(("Date").PadRight(20));
                        objHd.Append(("Source").PadRight(55));
                        objHd.Append("Message" + Environment.NewLine);
                        objHd.Append("=============================================================================================================" + Environment.NewLine);
                    }

                    objSW = System.IO.File.AppendText(txtLogFile);
                    objSW.Write(objMsg);
                    objSW.Close();
                }
                finally
                {
                    // Closes again in case Write threw before the first Close; closing a
                    // StreamWriter twice is allowed.
                    if (objSW != null) objSW.Close();
                    Monitor.Exit(_lockSql);
                }
                FileInfo fileNew = new FileInfo(txtLogFile);
                // 3 * 1024 * 1024 is 3,145,728 bytes. Once the file reaches that size after an
                // append, it is renamed aside and the next entry starts a new file. The size check
                // and rename run after the lock is released.
                if (fileNew.Length >= Convert.ToInt64(3 * 1024 * 1024))
                {
                    fileNew.MoveTo(strFileName);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //----------------------------------------------
        // Functions for the Slice DB
        //-----------------------------------------------
        public void StartTranscationsSlice()
        {
            // Begins the Slice long-lived transaction under the static Slice lock, which
            // serializes Slice calls across all instances.
            Monitor.Enter(dbLockSlice);
            //Begin transaction 
            transRunTimeSqlLiteSlice = cnSqlLiteSlice.BeginTransaction();
            Monitor.Exit(dbLockSlice);
        }
        /// <summary>
        /// Commits and begins the next Slice transaction. There is no committed-already check here,
        /// so the current transaction must still be open.
        /// </summary>
        public void CommitStartTranscationsSlice()
        {
            try
            {
                Monitor.Enter(dbLockSlice);
                transRunTimeSqlLiteSlice.Commit();
                transRunTimeSqlLiteSlice = cnSqlLiteSlice.BeginTransaction();
                Monitor.Exit(dbLockSlice);
            }
            catch
            {
                Monitor.Exit(dbLockSlice);
                throw;
            }
        }
        /// <summary>
        /// Commits the Slice transaction and leaves the field holding it; a null field throws, and
        /// the lock is released before the rethrow.
        /// </summary>
        public void CommitTranscatSlice()
        {
            try
            {
                Monitor.Enter(dbLockSlice);
                transRunTimeSqlLiteSlice.Commit();
                Monitor.Exit(dbLockSlice);
            }
            catch
            {
                Monitor.Exit(dbLockSlice);
                throw;
            }
        }
        /// <summary>
        /// Reopens the Slice connection if closed and sets the text on the single Slice command.
        /// Errors are rethrown without logging.
        /// </summary>
        public void PrepareCommandSlice(string cmdTxt, CommandType cmdType)
        {
            try
            {
                if (cnSqlLiteSlice.State != ConnectionState.Open)
                {
                    cnSqlLiteSlice.Open();
                }
                cmdSqlLiteSlice.CommandText = cmdTxt;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// daSqlLiteSlice was built in the constructor around cmdSqlLiteSlice, which is never
        /// replaced, so setting the text is enough for Fill to run sql.
        /// </summary>
        public DataTable ExecuteReaderSlice(string sql)
        {
            DataTable dtSlice = new DataTable();
            try
            {
                Monitor.Enter(dbLockSlice);
                PrepareCommandSlice(sql, CommandType.Text);
                daSqlLiteSlice.Fill(dtSlice);
                Monitor.Exit(dbLockSlice);
                return dtSlice;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLockSlice);
                throw;
            }

        }

        /// <summary>
        /// Binding adds to the one Slice command's collection. Parameters from earlier calls
        /// therefore stay attached and travel with later ExecuteReaderSlice, ExecuteNonQuerySlice
        /// and ExecuteScalarSlice calls.
        /// </summary>
        public int ExecuteNonQuerySlice(string cmdName, string sql, ref object[] parameterValues)
        {
            int i = 0;
            try
            {
                Monitor.Enter(dbLockSlice);
                PrepareCommandSlice(sql, CommandType.Text);
                AssignParameterValues(cmdSqlLiteSlice, cmdName, parameterValues);
                i = cmdSqlLiteSlice.ExecuteNonQuery();
                Monitor.Exit(dbLockSlice);
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLockSlice);
                throw;
            }
            return i;
        }

        /// <summary>
        /// Runs cmdName as the SQL text on the Slice command without reopening the connection.
        /// Blank text is not screened out here.
        /// </summary>
        public void ExecuteNonQuerySlice(string cmdName)
        {
            try
            {
                Monitor.Enter(dbLockSlice);
                cmdSqlLiteSlice.CommandText = cmdName;
                cmdSqlLiteSlice.ExecuteNonQuery();
                Monitor.Exit(dbLockSlice);
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLockSlice);
                throw;
            }

        }
        /// <summary>
        /// Returns the first column of the first row, or null when no row comes back.
        /// </summary>
        public object ExecuteScalarSlice(string sql)
        {
            try
            {
                Monitor.Enter(dbLockSlice);
                PrepareCommandSlice(sql, CommandType.Text);
                object o = cmdSqlLiteSlice.ExecuteScalar();
                Monitor.Exit(dbLockSlice);
                return o;
            }
            catch (Exception e)
            {
                if (e.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                Monitor.Exit(dbLockSlice);
                throw;
            }
        }

        //----------------------------------------------
        // Functions for the SysMsg DB
        //-----------------------------------------------
        public void StartTranscationsSysMsg()
        {
            // Begins the SysMsg long-lived transaction under the static SysMsg lock.
            Monitor.Enter(dbLockSysMsg);
            //Begin transaction 
            transRunTimeSqlLiteSysMsg = cnSqlLiteSysMsg.BeginTransaction();
            Monitor.Exit(dbLockSysMsg);
        }
        /// <summary>
        /// Commits, then begins the next transaction, with the lock released in finally. Failures
        /// are logged before the rethrow.
        /// </summary>
        public void CommitStartTranscationsSysMsg()
        {
            try
            {
                Monitor.Enter(dbLockSysMsg);
                transRunTimeSqlLiteSysMsg.Commit();
                transRunTimeSqlLiteSysMsg = cnSqlLiteSysMsg.BeginTransaction();

            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "CommitStartTranscationsSysMsg()", ex, "Error has occurred", "Logging");
                throw;
            }
            finally
            {
                Monitor.Exit(dbLockSysMsg);
            }
        }
        /// <summary>
        /// Commits without logging; the finally releases the lock whether or not Commit succeeds.
        /// </summary>
        public void CommitTranscationsSysMsg()
        {
            try
            {
                Monitor.Enter(dbLockSysMsg);
                transRunTimeSqlLiteSysMsg.Commit();
            }
            finally
            {
                Monitor.Exit(dbLockSysMsg);
            }
        }

        /// <summary>
        /// Reopens the SysMsg connection if closed, sets the text, and logs any failure before
        /// rethrowing it.
        /// </summary>
        public void PrepareCommandSysMsg(string cmdTxt, CommandType cmdType)
        {
            try
            {
                if (cnSqlLiteSysMsg.State != ConnectionState.Open)
                {
                    cnSqlLiteSysMsg.Open();
                }
                cmdSqlLiteSysMsg.CommandText = cmdTxt;
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "PrepareCommandSysMsg(String cmdTxt, CommandType cmdType)", ex, "Error has occurred", "Logging");
                throw ex;
            }
        }

        /// <summary>
        /// The return value is taken inside try, and the lock is released in finally. Failures are
        /// logged before the malformed check, so promptRelogin runs after the log write but before
        /// the lock is released.
        /// </summary>
        public DataTable ExecuteReaderSysMsg(string sql)
        {
            DataTable dtSysMsg = new DataTable();
            try
            {
                Monitor.Enter(dbLockSysMsg);
                PrepareCommandSysMsg(sql, CommandType.Text);
                daSqlLiteSysMsg.Fill(dtSysMsg);
                return dtSysMsg;
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "ExecuteReaderSysMsg(string sql)", ex, "Error has occurred", "Logging");
                if (ex.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                throw;
            }
            finally
            {
                Monitor.Exit(dbLockSysMsg);
            }

        }


        /// <summary>
        /// cmdName is run as the SQL text; the connection is not reopened here.
        /// </summary>
        public void ExecuteNonQuerySysMsg(string cmdName)
        {
            try
            {
                Monitor.Enter(dbLockSysMsg);
                cmdSqlLiteSysMsg.CommandText = cmdName;
                cmdSqlLiteSysMsg.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "ExecuteNonQuerySysMsg(string cmdName)", ex, "Error has occurred", "Logging");
                if (ex.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                throw;
            }
            finally
            {
                Monitor.Exit(dbLockSysMsg);
            }

        }

        /// <summary>
        /// Binding adds to the single SysMsg command's parameters, which stay attached for the next
        /// SysMsg calls.
        /// </summary>
        public int ExecuteNonQuerySysMsg(string cmdName, string sql, ref object[] parameterValues)
        {
            int i = 0;
            try
            {
                Monitor.Enter(dbLockSysMsg);
                PrepareCommandSysMsg(sql, CommandType.Text);
                AssignParameterValues(cmdSqlLiteSysMsg, cmdName, parameterValues);
                i = cmdSqlLiteSysMsg.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "ExecuteNonQuerySysMsg(string cmdName, string sql, ref object[] parameterValues)", ex, "Error has occurred", "Logging");
                if (ex.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                throw;
            }
            finally
            {
                Monitor.Exit(dbLockSysMsg);
            }
            return i;
        }

        /// <summary>
        /// Returns ExecuteScalar's result from inside try; the finally releases the lock after the
        /// value is computed.
        /// </summary>
        public object ExecuteScalarSysMsg(string sql)
        {
            try
            {
                Monitor.Enter(dbLockSysMsg);
                PrepareCommandSysMsg(sql, CommandType.Text);
                return cmdSqlLiteSysMsg.ExecuteScalar();
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "ExecuteScalarSysMsg(string sql)", ex, "Error has occurred", "Logging");
                if (ex.Message.Contains("database disk image is malformed"))
                {
                    promptRelogin();
                }
                throw;
            }
            finally
            {
                Monitor.Exit(dbLockSysMsg);
            }

        }

    }
}
