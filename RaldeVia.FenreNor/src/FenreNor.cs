/*
 * Holds three data-access classes: a holder with one SQLite manager and one file manager, an
 * Oracle-based manager, and a reader that loads a comma-delimited text file into a DataTable
 * through the Jet OLE DB text driver. In clsDBManager the constructor only builds the connection
 * string, and OpenConnection and Close change its state. Each Execute method enters the
 * per-instance dbLock, most call PrepareCommand, and each one that returns a value returns an
 * object it creates itself. LoadParameters pulls @-prefixed names out of SQL text and caches them
 * per command name. Every failure is written by LogInformation to a text log, which is moved aside
 * at 3 MB, and then rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;
using System.Data.SQLite;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Threading;
using System.IO;

namespace RaldeVia.FenreNor
{
    /// <summary>
    /// Only groups a SQLite manager and a file manager as public fields; the constructor leaves
    /// both null, so callers assign them before use.
    /// </summary>
    public class clsDBCommon
    {
        public clsSQLLiteDBManager mobjSqlLiteDB;
        public clsFileDBManager mobjFileDB;


        public clsDBCommon()
        {
        }
        
    }

    public class clsDBManager
    {
        private string strScriptFile;

        public string ScriptFile
        {
            get { return strScriptFile; }
            set { strScriptFile = value; }
        }
        /// <summary>
        /// Maps a command name to the parameter names LoadParameters found for it; once a name is
        /// stored, later calls with that name get the stored list even if their SQL differs.
        /// </summary>
        public Dictionary<string, ArrayList> paramCache = new Dictionary<string, ArrayList>();
        /// <summary>
        /// Per-instance lock entered by every Execute and transaction method, so calls on one
        /// instance run one at a time while separate instances don't block each other.
        /// </summary>
        public object dbLock = new object();
        /// <summary>
        /// Suffix for rolled-over log names; starts at 1 and grows by one per roll on this
        /// instance, so two rolls within the same second get distinct names.
        /// </summary>
        private int fileCounter = 1;
        private OracleConnection cnOracle;



        public clsDBManager(string database, string uid, string pwd)
        {
            try
            {
                // Only the connection string is set here; nothing opens the connection yet.
                cnOracle = new OracleConnection("Data Source=" + database + ";User Id=" + uid + ";Password=" + pwd + ";");
            }
            catch (Exception ex)
            {
                // A failure while building the connection is logged and rethrown, so no instance
                // is returned.
                LogInformation("clsDBManager", "clsDBManager(string database, string uid, string pwd)", ex, "Error has occurred", "Logging");
                throw;
            }
        }
        /// <summary>
        /// Opens only when the state isn't already Open, so a second call doesn't try to reopen;
        /// Close likewise closes only when the state isn't Closed.
        /// </summary>
        public void OpenConnection()
        {
            try
            {
                if (cnOracle.State != ConnectionState.Open)
                {
                    cnOracle.Open();
                }
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "OpenConnection", ex, "Error has occurred", "Logging");
                throw;
            }
        }
        public void Close()
        {
            try
            {
                if (cnOracle.State != ConnectionState.Closed)
                {
                    cnOracle.Close();
                }
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "Close", ex, "Error has occurred", "Logging");
                throw;
            }
        }
        /// <summary>
        /// Routes to Dispose(true) and suppresses the finalizer; Dispose(bool) has an empty body,
        /// so the Oracle connection is neither closed nor disposed here and closing is left to
        /// Close.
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
                throw;
            }
        }
        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~clsDBManager()
        {
            Dispose(false);
        }
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Has an empty body, so the command text and type passed by the Execute methods are not
        /// used.
        /// </summary>
        public void PrepareCommand(string cmdTxt, System.Data.CommandType cmdType)
        {
        }
        public ArrayList LoadParameters(string cmdName, string sql)
        {
            string key = cmdName;
            ArrayList cachedParams = null;
            ArrayList cmdParameters = new ArrayList();
            char[] delimitersArray = { '@' };

            char[] delimitersArray1 = { ' ' };
            string[] splitString = null;
            string[] splitString1 = null;

            // A null cmdName makes the Dictionary lookup throw ArgumentNullException.
            if (paramCache.ContainsKey(key))
            {
                cachedParams = paramCache[key];
            }

            if (cachedParams == null)
            {

                // RemoveEmptyEntries drops the empty piece that two adjacent '@' characters would
                // produce.
                splitString = sql.Split(delimitersArray, StringSplitOptions.RemoveEmptyEntries);

                // Index 0 is skipped; for SQL that doesn't begin with '@' it holds the text before
                // the first parameter. SQL without any '@' yields an empty list, which is still
                // cached.
                for (int counter = 1; counter <= splitString.Length - 1; counter++)
                {
                    string fullString = splitString[counter];
                    splitString1 = fullString.Split(delimitersArray1);
                    //Get only Parameter name and remove extra
                    string param = splitString1[0].ToString();

                    //Set Parameter to Cache Parameter Array
                    if (cmdParameters.IndexOf(param) == -1)
                    {

                        cmdParameters.Add(param);
                    }

                }

                //Set Parameter Cache Dictionary
                //parameters set for the command name as KEY
                paramCache[key] = cmdParameters;

                //Load Array with Cached Parameter
                cachedParams = paramCache[key];
            }

            return cachedParams;
        }
        /// <summary>
        /// Builds "select * from" plus the table name and returns whatever the two-argument
        /// ExecuteReader returns for it.
        /// </summary>
        private DataTable GetTableSchema(string tablename)
        {
            string sql = null;
            sql = "select * from " + tablename;
            return ExecuteReader("", sql);
        }
        /// <summary>
        /// Holds dbLock while calling PrepareCommand and returns the table created above; the
        /// finally releases the lock even though the return happens inside try.
        /// </summary>
        public DataTable ExecuteDBReader(string sql)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                Monitor.Enter(dbLock);
                this.PrepareCommand(sql, CommandType.Text);
                return dt;
            }
            catch (Exception ex)
            {

                LogInformation("clsDBManager", "ExecuteDBReader(string sql)", ex, "Error has occurred", "Logging");
                throw;
            }
            finally
            {
                Monitor.Exit(dbLock);
            }

        }
        /// <summary>
        /// The returned table belongs to ds, whose constraint checking is turned off;
        /// parameterValues is neither read nor changed.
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
                this.PrepareCommand(sql, CommandType.Text);
                return dt;
            }
            catch (Exception ex)
            {

                LogInformation("clsDBManager", "ExecuteReader(string cmdName, string sql, ref object[] parameterValues)", ex, "Error has occurred", "Logging");
                throw;
            }
            finally
            {
               

                Monitor.Exit(dbLock);
            }


        }
        /// <summary>
        /// Delegates with an empty command name.
        /// </summary>
        public DataTable ExecuteReader(string sql)
        {
            return this.ExecuteReader("", sql);
        }
        public DataTable ExecuteReader(string cmdName, string sql)
        {
            DataTable dt = new DataTable();
            try
            {
                Monitor.Enter(dbLock);
                this.PrepareCommand(sql, CommandType.Text);
                return dt;
            }
            catch (Exception ex)
            {

                LogInformation("clsDBManager", "ExecuteReader(string cmdName, string sql)", ex, "Error has occurred", "Logging");
                throw;
            }
            finally
            {
                
                Monitor.Exit(dbLock);
            }

        }
        /// <summary>
        /// dt is passed by ref but never reassigned or filled, so the caller's table comes back as
        /// it went in.
        /// </summary>
        public void ExecuteReader(ref System.Data.DataTable dt, string cmdName, string sql)
        {
            try
            {
                Monitor.Enter(dbLock);
                this.PrepareCommand(sql, CommandType.Text);
            }
            catch (Exception ex)
            {

                LogInformation("clsDBManager", "ExecuteReader(ref DataTable dt, string cmdName, string sql)", ex, "Error has occurred", "Logging");
                throw;
            }
            finally
            {
                
                Monitor.Exit(dbLock);
            }
        }

        /// <summary>
        /// Returning inside try still runs the finally, so dbLock is always released.
        /// </summary>
        public void ExecuteNonQuery(string cmdName, string sql, ref object[] parameterValues)
        {
            try
            {
                Monitor.Enter(dbLock);
                this.PrepareCommand(sql, CommandType.Text);
                return;
            }
            catch (Exception ex)
            {

                LogInformation("clsDBManager", "ExecuteNonQuery(string cmdName, string sql, ref object[] parameterValues)", ex, "Error has occurred", "Logging");
                throw;
            }
            finally
            {
                
                Monitor.Exit(dbLock);

            }
        }
        /// <summary>
        /// Only enters and leaves dbLock, so the call waits until no other call on this instance
        /// holds the lock.
        /// </summary>
        public void ExecuteNonQuery(string cmdName)
        {
            try
            {
                Monitor.Enter(dbLock);
            }
            catch (Exception ex)
            {

                LogInformation("clsDBManager", "ExecuteNonQuery(string cmdName)", ex, "Error has occurred", "Logging");
                throw;
            }
            finally
            {
               
                Monitor.Exit(dbLock);
            }
        }
        /// <summary>
        /// Returns the local returnCode, which stays 0, after PrepareCommand runs under the lock.
        /// </summary>
        public int ExecuteNRowsAffected(string cmdName, string sql, ref object[] parameterValues)
        {
            try
            {
                int returnCode = 0;
                Monitor.Enter(dbLock);
                this.PrepareCommand(sql, CommandType.Text);
                return returnCode;
            }
            catch (Exception ex)
            {

                LogInformation("clsDBManager", "ExecuteNRowsAffected(string cmdName, string sql, ref object[] parameterValues)", ex, "Error has occurred", "Logging");
                throw;
            }
            finally
            {
                
                Monitor.Exit(dbLock);
            }
        }
        public int ExecuteNRowsAffected(string cmdName)
        {
            try
            {
                int returnCode = 0;
                Monitor.Enter(dbLock);
                return returnCode;
            }
            catch (Exception ex)
            {

                LogInformation("clsDBManager", "ExecuteNRowsAffected(string cmdName)", ex, "Error has occurred", "Logging");
                throw;
            }
            finally
            {
                
                Monitor.Exit(dbLock);
            }
        }
        /// <summary>
        /// The DataSet is returned only after the finally has released dbLock.
        /// </summary>
        public DataSet ExecuteQueries(string cmdName, string sql, ref object[] parameterValues)
        {
            DataSet ds = new DataSet();
            try
            {
                Monitor.Enter(dbLock);
                this.PrepareCommand(sql, CommandType.Text);
            }
            catch (Exception ex)
            {

                LogInformation("clsDBManager", "ExecuteQueries(string cmdName, string sql, ref object[] parameterValues)", ex, "Error has occurred", "Logging");
                throw;
            }
            finally
            {
                
                Monitor.Exit(dbLock);
            }

            return ds;

        }
        public DataSet ExecuteQueries(string sql)
        {
            DataSet ds = new DataSet();
            try
            {
                Monitor.Enter(dbLock);
                this.PrepareCommand(sql, CommandType.Text);
            }
            catch (Exception ex)
            {

                LogInformation("clsDBManager", "ExecuteQueries(string sql)", ex, "Error has occurred", "Logging");
                throw;
            }
            finally
            {
                
                Monitor.Exit(dbLock);
            }

            return ds;

        }
        /// <summary>
        /// Returns ret, which nothing in the method assigns after its null initialisation.
        /// </summary>
        public object ExecuteScalar(string cmdName, string sql, ref object[] parameterValues)
        {
            object ret = null;
            try
            {
                Monitor.Enter(dbLock);
                this.PrepareCommand(sql, CommandType.Text);
            }
            catch (Exception ex)
            {
                LogInformation("clsDBManager", "ExecuteScalar(string cmdName, string sql, ref object[] parameterValues)", ex, "Error has occurred", "Logging");
                throw;
            }
            finally
            {
               
                Monitor.Exit(dbLock);
            }

            return ret;
        }
        public object ExecuteScalar(string cmdName, string sql)
        {
            object ret = null;
            try
            {
                Monitor.Enter(dbLock);
                this.PrepareCommand(sql, CommandType.Text);
            }
            catch (Exception ex)
            {

                LogInformation("clsDBManager", "ExecuteScalar(string cmdName, string sql)", ex, "Error has occurred", "Logging");
                throw;
            }
            finally
            {
                
                Monitor.Exit(dbLock);
            }

            return ret;
        }
        /// <summary>
        /// Enters and immediately leaves dbLock without try/finally; the net effect is waiting
        /// until no other call on this instance holds the lock. CommitTranscat does the same.
        /// </summary>
        public void StartTranscations()
        {
            Monitor.Enter(dbLock);
            Monitor.Exit(dbLock);
        }
        /// <summary>
        /// Same lock wait as StartTranscations, but inside try/finally with failure logging.
        /// </summary>
        public void CommitStartTranscations()
        {
            try
            {
                Monitor.Enter(dbLock);
                return;
            }
            catch (Exception ex)
            {

                LogInformation("clsDBManager", "ExecuteScalar(string cmdName, string sql)", ex, "Error has occurred", "Logging");
                throw;
            }
            finally
            {
                Monitor.Exit(dbLock);
            }
        }
        public void CommitTranscat()
        {
            Monitor.Enter(dbLock);
            Monitor.Exit(dbLock);
        }
        /// <summary>
        /// Callers in this class pass the class name as source, the method signature as internal
        /// message, "Error has occurred" as request string and "Logging" as action. The entry is
        /// appended to a text file, and the file is renamed once it reaches 3 MB.
        /// </summary>
        public void LogInformation(string pstrSource, string pstrMessage, System.Exception Ex, string pstrRequestString, string pstrActionToBetaken)
        {
            try
            {

                string AppPath, AppBackupPath, KillFileName, TxtPath, Module;
                AppPath = String.Empty;
                AppBackupPath = String.Empty;
                Module = String.Empty;
                string DispMessage = string.Empty;
                KillFileName = string.Empty;


                //Log directory below the local application data folder
                string sProfilepath = "/OBDAVIOSelneVan(TWS)035000/TWS/Logs";


                //Create an instance of FileInfo
                System.IO.FileInfo objFinfo = new FileInfo(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData).ToString() + sProfilepath);

                //Get the directory name
                string lsfilPath = (objFinfo.DirectoryName);

                // FileInfo treats the final segment, Logs, as a file name, so DirectoryName is the
                // folder containing Logs and the log file sits beside it.
                KillFileName = lsfilPath + "\\DBserviceLog_sqlite.txt";

                // Computed on every call even when no roll happens: the base name plus a
                // ddMMyyyyHHmmss timestamp plus "_" and fileCounter, e.g. "..._1.txt" for the
                // first roll.
                AppBackupPath = lsfilPath + "\\DBserviceLog_sqlite" + DateTime.Now.ToString("ddMMyyyyHHmmss") + "_" + this.fileCounter + ".txt";

                StringBuilder objData = new StringBuilder();

                StringBuilder objDefaultData = new StringBuilder();

                objData.AppendLine("=============================================================================================================");
                objData.AppendLine("Request time: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                objData.AppendLine("Source: " + pstrSource);
                objData.AppendLine("Internal Message: " + pstrMessage);
                objData.AppendLine("Request String: " + pstrRequestString);
                // DispMessage is never assigned after its initialisation, so this line always
                // shows an empty value.
                objData.AppendLine("Display Message: " + DispMessage);
                // A null Ex throws NullReferenceException here, which the outer catch rethrows.
                objData.AppendLine("Error Message: " + Ex.StackTrace.ToString());
                objData.AppendLine("InnerException: " + GetExceptionStack(Ex));
                objData.AppendLine("Action to be taken: " + pstrActionToBetaken);

                // _lock is static, so appends from every clsDBManager instance in the process are
                // serialized, unlike dbLock.
                Monitor.Enter(_lock);
                StreamWriter w = null;
                try
                {
                    if (!File.Exists(KillFileName))
                    {
                        objDefaultData.Append("Date".PadRight(20));
                        objDefaultData.Append("Source".PadRight(55));
                        objDefaultData.Append("Message" + Environment.NewLine);
                        objDefaultData.Append("=============================================================================================================" + Environment.NewLine);
                    }

                    // AppendText creates the file when it doesn't exist and opens it for appending
                    // otherwise.
                    w = File.AppendText(KillFileName);
                    w.Write(objData);
                    w.Close();
                }
                finally
                {
                    // The second Close has no effect after the one in try; it matters only when
                    // the write threw, so the file handle is still released before the lock.
                    if (w != null) w.Close();
                    Monitor.Exit(_lock);
                }

                //Check File size 3MB = 3x1024x1024= 3145728Byte
                FileInfo objKillFileInfo = new FileInfo(KillFileName);
                // Runs after _lock is released; at 3,145,728 bytes or more the file is renamed to
                // the backup name, so the next entry creates a fresh file. MoveTo throws
                // IOException if a file with the backup name already exists.
                if (objKillFileInfo.Length >= 3145728)
                {
                    objKillFileInfo.MoveTo(AppBackupPath);
                    this.fileCounter++;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Joins the message of the exception and of each inner exception with newlines; an outer
        /// "A" wrapping "B" gives "A", newline, "B".
        /// </summary>
        public string GetExceptionStack(Exception e)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(e.Message);

            while (e.InnerException != null)
            {
                e = e.InnerException;
                sb.Append(Environment.NewLine);
                sb.Append(e.Message);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Shared by all instances; guards only the append to the log file.
        /// </summary>
        private static Object _lock = new Object();
    }

    /// <summary>
    /// Reads a delimited text file into a DataTable; the connection, command and file fields are
    /// reused and overwritten on each call, so calls on one instance must not overlap.
    /// </summary>
    public class clsFileDBManager : System.IDisposable
    {
        private System.Data.OleDb.OleDbConnection cnFile = new System.Data.OleDb.OleDbConnection();
        private System.Data.OleDb.OleDbCommand cmdTxt = new System.Data.OleDb.OleDbCommand();

        private System.String PathtoTextFile;
        private System.Data.OleDb.OleDbDataAdapter daCsvFile;
        private string lsFileName;

        //file  info
        private FileInfo objFile;
        /// <summary>
        /// Releases the command, the adapter if one was created, and the connection only when
        /// called from Dispose; there is no finalizer, so cleanup happens only through Dispose.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                objFile = null;
                this.cmdTxt.Dispose();
                if (this.daCsvFile != null)
                {
                    this.daCsvFile.Dispose();
                }
                this.cnFile.Dispose();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public clsFileDBManager() : base()
        {
        }

        /// <summary>
        /// The Jet text driver treats the file's folder as the database and the file as a table.
        /// retcode is "S" on success and "E" on failure, and the exception is still rethrown.
        /// </summary>
        public DataTable ExecuteFileReader(string fileFullName, bool hdr, out string retcode)
        {
            DataTable dt = new DataTable();
            // Invariant locale makes sorting, filtering and string comparison on the table
            // independent of the machine's culture.
            dt.Locale = System.Globalization.CultureInfo.InvariantCulture;
            try
            {
                retcode = "S";
                objFile = new FileInfo(fileFullName);
                this.PathtoTextFile = objFile.DirectoryName + "\\";
                lsFileName = objFile.Name;
                cnFile.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.PathtoTextFile + ";Extended Properties=\"Text;HDR=No;FMT=Delimited(,)\"";
               
                // HDR=Yes takes column names from the file's first line; otherwise that line is
                // read as data. Either way commas separate fields.
                if (hdr == true)
                {
                    cnFile.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + this.PathtoTextFile + ";Extended Properties=\"Text;HDR=Yes;FMT=Delimited(,)\"";
                }
                this.cnFile.Open();
                // Select the data from the text file using SQL

                this.cmdTxt.Connection = this.cnFile;

                this.cmdTxt.CommandType = CommandType.Text;

                // Brackets let a file name containing a dot, such as data.csv, serve as the table
                // name.
                this.cmdTxt.CommandText = "SELECT * FROM [" + this.lsFileName + "]";

                this.daCsvFile = new System.Data.OleDb.OleDbDataAdapter(cmdTxt);
                // Fill reads all rows, then the adapter is disposed; the field keeps the disposed
                // adapter, which Dispose(bool) disposes again without effect.
                this.daCsvFile.Fill(dt);
                this.daCsvFile.Dispose();
                cnFile.Close();
                return dt;
            }
            catch (Exception)
            {
                retcode = "E";
                throw;
            }
            finally
            {
                // Closing in finally also covers the failure path; this matters because
                // ConnectionString can only be set while the connection is closed, and the next
                // call sets it again.
                cnFile.Close();
                
            }
        }
        
    }
}
