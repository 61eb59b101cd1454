/*
 * Runs a background file logger. Callers hand LogStructure entries to the static EnqueLogs, which
 * queues them under LogLock and signals the auto-reset event _go. A worker thread started by the
 * constructor wakes on that signal, takes a snapshot of the whole queue, empties it and routes
 * each entry by its MethodName text to one writer method. Each writer builds a text record and,
 * holding the static _lock, appends it to a file in ApplicationLogDirectory, then renames the file
 * with a timestamp once it reaches 3145728 bytes. The queue, both locks, the event and the thread
 * reference are static, so all instances share them.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using RaldeVia.DrataVex.BcastLib;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Globalization;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// Two locks are kept apart: LogLock guards only the queue and _lock guards only file writes.
    /// Callers of EnqueLogs therefore never wait for disk I/O, only for a queue operation.
    /// </summary>
    public class clsLogs
    {
        /// <summary>
        /// Pending entries, shared by every producer thread and drained by ProcessQ. Every access
        /// goes through LogLock.
        /// </summary>
        private static Queue<LogStructure> LogQ = new Queue<LogStructure>();
        /// <summary>
        /// Guards LogQ only. It is held just long enough to enqueue, or to copy and clear the
        /// queue.
        /// </summary>
        private static object LogLock = new object();
        /// <summary>
        /// Holds the most recently started worker. Each new instance overwrites it with a fresh
        /// thread.
        /// </summary>
        private static Thread Logger;
        /// <summary>
        /// Each construction starts another worker thread running ProcessQ on this instance.
        /// </summary>
        public clsLogs():base()
        {
            try
            {
                Logger = new Thread(new ThreadStart(ProcessQ));
                // A background thread does not keep the process alive at exit. Entries still
                // queued or in a snapshot when the process ends are not written.
                Logger.IsBackground = true;
                Logger.Name = "Logger";
                Logger.Priority = ThreadPriority.AboveNormal;
                Logger.Start();
            }
            catch (Exception ex)
            {
                // A failure to create or start the thread is only logged, so the object is still
                // built and queued entries stay unwritten.
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);
            }
        }
        /// <summary>
        /// Worker loop. It drains the queue in batches and dispatches each entry, and it ends only
        /// when clsVariables.killAll is found true. Any exception thrown while writing restarts the
        /// inner loop instead of ending the thread.
        /// </summary>
        public void ProcessQ()
        {
            // Set by the catch so that the code after the inner loop can tell an exception exit
            // from a killAll exit.
            Boolean isKilled = false;
            while (true)
            {
                try
                {
                    // killAll is checked only after a wake-up and a full batch. When it is set
                    // while the thread waits on _go, the thread stays blocked until something
                    // signals _go, for example setGo or a new EnqueLogs.
                    while (!(clsVariables.killAll))
                    {
                        // Blocks until _go is signalled. Because the event is auto-reset, several
                        // Set calls made during one batch produce a single extra wake-up. Nothing
                        // is lost, because each wake takes the whole queue.
                        _go.WaitOne();
                        LogStructure[] dataSet = null;
                        // Copying to an array and clearing under the lock lets the slow file
                        // writes below run without holding LogLock, so producers can keep
                        // enqueuing during them.
                        Monitor.Enter(LogLock);
                        try
                        {
                            if (LogQ.Count > 0)
                            {
                                dataSet = LogQ.ToArray();
                                LogQ.Clear();
                            }
                        }
                        finally
                        {
                            Monitor.Exit(LogLock);
                        }
                        // dataSet stays null when the thread woke to an empty queue, for example a
                        // wake from setGo.
                        if (dataSet != null)
                        {
                            foreach (LogStructure oLog in dataSet)
                            {
                                // Routing is by exact, case-sensitive text. Any other value,
                                // including null, falls to the default branch and LoggerGeneric.
                                switch (oLog.MethodName)
                                {
                                    case "LoggerInformation":
                                        // The entry's FileName field supplies the EnumLogFOR
                                        // target that picks the file.
                                        LoggerInformation(oLog.FileName, oLog.Source, oLog.Message, oLog.Ex, oLog.RequestString, oLog.Criticality, oLog.RespColor, oLog.ActionToBeTaken, oLog.RequestType);
                                        break;
                                    case "LoggerException":
                                        // The entry's Message becomes the timelog text appended at
                                        // the end of the exception record.
                                        LoggerException(oLog.FileName, oLog.Ex, oLog.Message);
                                        break;
                                    case "LoggerAlgoInformation":
                                        // Algo entries always go to AlgoLog.txt, and no FileName
                                        // target is used.
                                        LoggerAlgoInformation(oLog.AlgoType, oLog.AlgoMessgeType, oLog.Message);
                                        break;
                                    case "LoggerInformationForBenchMark":
                                        LoggerInformationForBenchMark(oLog.Message);
                                        break;
                                    default:
                                        // LoggerGeneric may discard the entry, depending on its
                                        // RequestType and the Show... flags.
                                        LoggerGeneric(oLog.FileName, oLog.Source, oLog.Message, oLog.Ex, oLog.RequestString, oLog.Criticality, oLog.RespColor, oLog.ActionToBeTaken, oLog.RequestType);
                                        break;
                                }
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Writer methods rethrow their errors. One that fails here abandons the rest
                    // of the current snapshot, because dataSet is local and the restart below
                    // begins with a new wait.
                    clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, exception);
                    // Marks an exception exit so the code below re-enters the loop instead of
                    // reaching the break.
                    isKilled = true;
                }
                try
                {
                    if (isKilled)
                    {
                        isKilled = false;
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogs:ProcessQ", "Thread is killed");
                        // Goes back to the outer loop, which re-enters the inner loop. If killAll
                        // is already set, the inner loop ends straight away and the break follows.
                        continue;
                    }
                }
                catch (Exception exception) 
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGTWS, "clsLogs -  ProcessQ()", " ", exception, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, String.Empty, clsConstantsEnums.EnumRequestType.Others);
                }
            // Reached only when the inner loop ended because killAll was true. The thread then
            // ends.
            break;
            }
        }
        /// <summary>
        /// Producer entry point for any thread. It needs no instance, but entries are only written
        /// while some instance's worker is running.
        /// </summary>
        public static void EnqueLogs(LogStructure Logging)
        {
            try
            {
                // Exceptions thrown inside are caught below and logged through LogException, so
                // the caller never sees a failure to enqueue.
                Monitor.Enter(LogLock);
                try
                {
                    LogQ.Enqueue(Logging);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    Monitor.Exit(LogLock);
                    // Signalled after LogLock is released, so a worker that wakes straight away
                    // can take the lock at once. If no worker is waiting, the event stays set and
                    // the next WaitOne returns at once.
                    _go.Set();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGTWS, ex);                
            }
        }
        /// <summary>
        /// Writes an exception record to the TWS or service log. It appends one block with a
        /// separator, the time, the machine, the user, the culture, the uptime, the exception
        /// class, the chained messages and the top-level stack trace, then the caller's timelog
        /// text. The FullTrust demand is checked against the callers on the stack before the body
        /// runs.
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        public void LoggerException(clsConstantsEnums.EnumLogFOR pEnumLogFOR, Exception exception,string timelog)
        {
            try
            {
                StringBuilder errorMsg = new StringBuilder();

                errorMsg.Append(System.Environment.NewLine);
                errorMsg.Append("=============================================================================================================" + System.Environment.NewLine);//Some kind of separator
                // The time uses seven fractional-second digits, for example 14:03:07:1234567.
                errorMsg.Append("Date: " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                errorMsg.Append("Type: " + "Exception" + " ");
                errorMsg.Append("Computer name: " + SystemInformation.ComputerName + " ");
                errorMsg.Append("User name: " + clsBALCommon.gobjclsVariable.LoginID + " ");
                errorMsg.Append("Culture: " + CultureInfo.CurrentCulture.Name + " ");
                // Uptime is the TimeSpan from the process start to now, in the TimeSpan's default
                // text, for example 01:02:03.4567890.
                errorMsg.Append("App up time: " + (System.DateTime.Now - Process.GetCurrentProcess().StartTime).ToString() + " ");

                if (exception != null)
                {

                    errorMsg.Append("Exception class: " + exception.GetType().ToString() + " ");
                    // GetExceptionStack joins the message of this exception and every inner
                    // exception, outer first, one per line.
                    errorMsg.Append("Exception message: " + GetExceptionStack(exception) + " ");
                }
                errorMsg.Append(System.Environment.NewLine);
                errorMsg.Append("Stack Trace:");
                // Only the outermost exception's stack trace is written. Inner exceptions
                // contribute their messages alone.
                if (exception != null)
                {
                    errorMsg.Append(exception.StackTrace);
                }
                errorMsg.Append(System.Environment.NewLine);
                errorMsg.Append(timelog);

                string ExceptionErrorLog = String.Empty;
                string strOldFile = String.Empty;
                // Only LOGTWS and LOGSERVICE pick a file here. Any other value leaves both paths
                // as String.Empty, and opening an empty path throws an exception that reaches the
                // caller.
                switch (pEnumLogFOR)
                {
                    case clsConstantsEnums.EnumLogFOR.LOGTWS:
                        {
                            ExceptionErrorLog = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\TWSLog.txt";
                            // The archive name is fixed before the write and ends in 14 digits:
                            // year, month, day, then hour in 12-hour form, minute and second.
                            strOldFile = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\TWSLog" + Strings.Format(System.DateTime.Now, "yyyyMMddhhmmss") + ".txt";
                            break;
                        }
                    case clsConstantsEnums.EnumLogFOR.LOGSERVICE:
                        {
                            ExceptionErrorLog = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\DBserviceLog.txt";
                            strOldFile = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\DBserviceLog" + Strings.Format(System.DateTime.Now, "yyyyMMddhhmmss") + ".txt";
                            break;
                        }
                }

                // The lock is static and shared by every writer method, so only one append or
                // rename runs at a time across all threads and instances, including direct calls
                // that bypass the queue.
                Monitor.Enter(_lock);
                StreamWriter writer = null;
                try
                {
                    writer = File.AppendText(ExceptionErrorLog);
                    writer.Write(errorMsg);
                    // Closing before measuring flushes the buffered text, so Length includes this
                    // record. It also releases the handle, so MoveTo can rename the file.
                    writer.Close();
                    FileInfo info = new FileInfo(ExceptionErrorLog);
                    // 3145728 is 3 × 1024 × 1024 bytes. The check runs after the write, so the
                    // record that crosses the limit is archived, and the next write recreates the
                    // base file.
                    if (info.Length >= 3145728)
                    {
                        // MoveTo throws if a file with the archive name already exists. The
                        // exception then leaves the method through the finally.
                        info.MoveTo(strOldFile);
                    }
                }
                finally
                {
                    // Covers a failure in AppendText's stream or in Write before the first Close.
                    // Calling Close again on a closed writer does nothing.
                    if (writer != null) writer.Close();
                    Monitor.Exit(_lock);
                }
            }
            catch (Exception ex)
            {
                // Every failure, including a missing directory or a locked file, goes back to the
                // caller. In the worker that is ProcessQ's catch.
                throw ex;
            }
        }
        /// <summary>
        /// Appends a two-line benchmark record, the request time and then the message followed by a
        /// blank line, to BenchMarking.txt. It uses the same locking and 3145728-byte rollover as
        /// the other writers.
        /// </summary>
        public void LoggerInformationForBenchMark(string pstrMessage)
        {
            try
            {
                string strExceptionErrorLog = String.Empty;
                string strOldFile = String.Empty;
                StringBuilder msg = new StringBuilder();
                StringBuilder newFileCreated = new StringBuilder();

                strExceptionErrorLog = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\BenchMarking.txt";
                strOldFile = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\BenchMarking" + Strings.Format(System.DateTime.Now, "yyyyMMddhhmmss") + ".txt";

                msg.AppendLine("Request time: " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                msg.AppendLine(pstrMessage + System.Environment.NewLine);

                Monitor.Enter(_lock);
                StreamWriter writer = null;
                try
                {
                    // The existence check runs under _lock, so the "New File Created" header is
                    // written only by the call that creates the file. That holds after a rollover
                    // too.
                    if (!File.Exists(strExceptionErrorLog))
                    {
                        newFileCreated.Append("Date : " +System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff") + " ");
                        newFileCreated.Append("Source : TWS BENCH MARKING ");
                        newFileCreated.Append("Message : New File Created" + System.Environment.NewLine);
                        newFileCreated.Append("=============================================================================================================" + System.Environment.NewLine);

                    }
                    writer = File.AppendText(strExceptionErrorLog);
                    // The header text is non-empty only when the file did not exist at the check
                    // above.
                    if (Strings.Len(newFileCreated.ToString()) > 0)
                    {
                        writer.Write(newFileCreated);
                    }
                    writer.Write(msg);
                    writer.Close();
                    FileInfo info = new FileInfo(strExceptionErrorLog);
                    if (info.Length >= 3145728)
                    {
                        info.MoveTo(strOldFile);
                    }
                }
                finally
                {
                    if (writer != null) writer.Close();
                    Monitor.Exit(_lock);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Appends a request or diagnostic record to the service, TWS or MF log, chosen by
        /// pEnumLogFOR. Request and message text are passed through HideIPData before they are
        /// written.
        /// </summary>
        public void LoggerInformation(clsConstantsEnums.EnumLogFOR pEnumLogFOR, string pstrSource, string pstrMessage, Exception Ex, string pstrRequestString, clsConstantsEnums.EnumCriticality Criticality, clsConstantsEnums.EnumRespOutputColor RespOutColor, string pstrActionToBetaken, clsConstantsEnums.EnumRequestType pEnumRequsetType)
        {
            try
            {
                string strExceptionErrorLog = String.Empty;
                string strOldFile = String.Empty;
                string stackTrace = String.Empty;
                string errorMessage = String.Empty;
                string strRequestString = String.Empty;

                // The exception's message and stack trace are taken only for LOGTWS. For the other
                // two targets the Display and Error fields stay empty even when Ex is given. An
                // unlisted target leaves the path empty, and the open below throws.
                switch (pEnumLogFOR)
                {
                    case clsConstantsEnums.EnumLogFOR.LOGSERVICE:
                        {
                            strExceptionErrorLog = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\DBserviceLog.txt";
                            strOldFile = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\DBserviceLog" + Strings.Format(System.DateTime.Now, "yyyyMMddhhmmss") + ".txt";
                            break;
                        }
                    case clsConstantsEnums.EnumLogFOR.LOGTWS:
                        {
                            strExceptionErrorLog = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\TWSLog.txt";
                            strOldFile = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\TWSLog" + Strings.Format(System.DateTime.Now, "yyyyMMddhhmmss") + ".txt";
                            if (Ex != null)
                            {
                                stackTrace = Ex.StackTrace;
                                errorMessage = Ex.Message;
                            }
                            break;
                        }
                    case clsConstantsEnums.EnumLogFOR.LOGMF:
                        {
                            strExceptionErrorLog = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\LOGMF.txt";
                            strOldFile = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\LOGMF" + Strings.Format(System.DateTime.Now, "yyyyMMddhhmmss") + ".txt";
                            break;
                        }
                }
                strRequestString = pstrRequestString;
                // pstrRequestString and pstrMessage must not be null, because their Length is read
                // directly. Empty strings skip HideIPData.
                if (strRequestString.Length > 0)
                {
                    strRequestString = clsBALCommon.gobjclsFunction.HideIPData(strRequestString);
                }
                if (pstrMessage.Length > 0)
                {
                    pstrMessage = clsBALCommon.gobjclsFunction.HideIPData(pstrMessage);
                }

                StringBuilder msg = new StringBuilder();
                StringBuilder newFileCreated = new StringBuilder();
                // The record starts with a line break and a separator. That break also ends the
                // previous record, whose last field line has no trailing newline.
                msg.AppendLine(System.Environment.NewLine + "=============================================================================================================");
                msg.AppendLine("Request time: " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                // Append, not AppendLine, so the request string and "Internal Message" share one
                // line.
                msg.Append("Requested String: " + strRequestString);
                msg.AppendLine("Internal Message: " + pstrMessage);
                msg.Append("Criticality: " + Criticality.ToString() + " ");
                msg.Append("Response Output Color: " + RespOutColor.ToString() + " ");
                msg.Append("Application: Trader Workstation ");
                msg.Append("Source Message: " + pstrSource + " ");
                msg.Append("Display Message: " + errorMessage + " ");
                msg.Append("Error Message: " + stackTrace + " ");
                // Criticality through the action text form a single space-separated line, left
                // open until the next record's leading line break.
                msg.Append("Action to be taken: " + pstrActionToBetaken);

                Monitor.Enter(_lock);
                StreamWriter writer = null;
                try
                {
                    // A missing file gets a "New File Created" header before the first record.
                    // After a rollover this marks the start of the new file.
                    if (!File.Exists(strExceptionErrorLog))
                    {
                        newFileCreated.Append("Date : " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff") + " ");
                        newFileCreated.Append("Source : TWS ");
                        newFileCreated.Append("Message : New File Created" + System.Environment.NewLine);
                        newFileCreated.Append("=============================================================================================================" + System.Environment.NewLine);

                    }
                    writer = File.AppendText(strExceptionErrorLog);
                    if (Strings.Len(newFileCreated.ToString()) > 0)
                    {
                        writer.Write(newFileCreated);
                    }
                    writer.Write(msg);
                    writer.Close();
                    FileInfo info = new FileInfo(strExceptionErrorLog);
                    // Same rollover rule as the other writers: at 3145728 bytes or more, the file
                    // that was just written is renamed to the timestamped archive.
                    if (info.Length >= 3145728)
                    {
                        info.MoveTo(strOldFile);
                    }
                }
                finally
                {
                    if (writer != null) writer.Close();
                    Monitor.Exit(_lock);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }        
        }

        /// <summary>
        /// Appends one line per algo message to AlgoLog.txt in the form "date time :
        /// TYPE-MESSAGETYPE : message". For example, BULK_ALGO with CREATE_REQ and "x" gives "... :
        /// BULK-CREATE REQ : x".
        /// </summary>
        public void LoggerAlgoInformation(clsConstantsEnums.EnumAlgoType pEnumAlgoType, clsConstantsEnums.EnumAlgoMessageType pEnumAlgoMessageType, string pstrMessage)
        {
            try
            {
                string strExceptionErrorLog = String.Empty;
                string strOldFile = String.Empty;
                string strAlgoType = String.Empty;
                string strAlgoMessageType = String.Empty;
                StringBuilder msg = new StringBuilder();
                StringBuilder newFileCreated = new StringBuilder();

                strExceptionErrorLog = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\AlgoLog.txt";
                strOldFile = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\AlgoLog" + Strings.Format(System.DateTime.Now, "yyyyMMddhhmmss") + ".txt";

                // A value not listed leaves the label empty, which yields a line such as " :
                // -CREATE REQ : x".
                switch (pEnumAlgoType)
                {
                    case clsConstantsEnums.EnumAlgoType.BULK_ALGO: strAlgoType = "BULK"; break;
                    case clsConstantsEnums.EnumAlgoType.MULTI_LEG_ALGO: strAlgoType = "MULTILEG"; break;
                    case clsConstantsEnums.EnumAlgoType.SINGLE_LEG_ALGO: strAlgoType = "ALGO"; break;
                    case clsConstantsEnums.EnumAlgoType.SWITCH_ALGO: strAlgoType = "SWITCH"; break;
                    case clsConstantsEnums.EnumAlgoType.DSA_ALGO: strAlgoType = "DSA"; break;
                }
                // DSA_REQ is written as "FIX REQ". Unlisted values leave this label empty, giving
                // for example "BULK- : x".
                switch (pEnumAlgoMessageType)
                {
                    case clsConstantsEnums.EnumAlgoMessageType.CANCEL_REQ: strAlgoMessageType = "CANCEL REQ"; break;
                    case clsConstantsEnums.EnumAlgoMessageType.CANCEL_RESP: strAlgoMessageType = "CANCEL RESP"; break;
                    case clsConstantsEnums.EnumAlgoMessageType.CREATE_REQ: strAlgoMessageType = "CREATE REQ"; break;
                    case clsConstantsEnums.EnumAlgoMessageType.CREATE_RESP: strAlgoMessageType = "CREATE RESP"; break;
                    case clsConstantsEnums.EnumAlgoMessageType.MODIFY_REQ: strAlgoMessageType = "MODIFY REQ"; break;
                    case clsConstantsEnums.EnumAlgoMessageType.MODIFY_RESP: strAlgoMessageType = "MODIFY RESP"; break;
                    case clsConstantsEnums.EnumAlgoMessageType.ORS_ACKNOWLEDGE: strAlgoMessageType = "ORS ACK"; break;
                    case clsConstantsEnums.EnumAlgoMessageType.ORS_REJECT: strAlgoMessageType = "ORS REJECT"; break;
                    case clsConstantsEnums.EnumAlgoMessageType.REJECT_RESP: strAlgoMessageType = "REJECT RESP"; break;
                    case clsConstantsEnums.EnumAlgoMessageType.EXPIRY_RESP: strAlgoMessageType = "EXPIRY RESP"; break;
                    case clsConstantsEnums.EnumAlgoMessageType.DSA_REQ: strAlgoMessageType = "FIX REQ"; break;
                }

                // DateTime.Now is read twice, once for the date and once for TimeOfDay. TimeOfDay
                // prints as hh:mm:ss followed by seven fractional digits.
                msg.AppendLine(System.DateTime.Now.ToString("dd/MM/yyyy") + " " + System.DateTime.Now.TimeOfDay.ToString() + " : " + strAlgoType + "-" + strAlgoMessageType + " : " + pstrMessage);

                Monitor.Enter(_lock);
                StreamWriter writer = null;
                try
                {
                    // Header for a new or freshly rolled file, written under the same lock as the
                    // append.
                    if (!File.Exists(strExceptionErrorLog))
                    {
                        newFileCreated.Append("Date : " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff") + " ");
                        newFileCreated.Append("Source : TWS ");
                        newFileCreated.Append("Message : New File Created" + System.Environment.NewLine);
                        newFileCreated.Append("=============================================================================================================" + System.Environment.NewLine);

                    }
                    writer = File.AppendText(strExceptionErrorLog);
                    if (Strings.Len(newFileCreated.ToString()) > 0)
                    {
                        writer.Write(newFileCreated);
                    }
                    writer.Write(msg);
                    writer.Close();
                    FileInfo info = new FileInfo(strExceptionErrorLog);
                    if (info.Length >= 3145728)
                    {
                        info.MoveTo(strOldFile);
                    }
                }
                finally
                {
                    if (writer != null) writer.Close();
                    Monitor.Exit(_lock);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }                

        }

        /// <summary>
        /// Fallback writer for queued entries whose MethodName is not recognised. It always appends
        /// to GenericLog.txt, but only when the Show... flag for the entry's request type is on.
        /// Otherwise it returns before building anything.
        /// </summary>
        private void LoggerGeneric(clsConstantsEnums.EnumLogFOR pEnumLogFOR, string pstrSource, string pstrMessage, Exception Ex, string pstrRequestString, clsConstantsEnums.EnumCriticality Criticality, clsConstantsEnums.EnumRespOutputColor RespOutColor, string pstrActionToBetaken, clsConstantsEnums.EnumRequestType pEnumRequsetType)
        {
            try
            {
                // A request type outside these six cases is not filtered and is always written.
                switch (pEnumRequsetType)
                {
                    case clsConstantsEnums.EnumRequestType.TCP_IP_REQUEST:
                        {
                            if (!clsBALCommon.gobjclsVariable.ShowTCPIPRequestLogs)
                            {
                                return;
                            }
                            break;
                        }
                    case clsConstantsEnums.EnumRequestType.TCP_IP_RESPONSE:
                        {
                            if (!clsBALCommon.gobjclsVariable.ShowTCPIPResponseLogs)
                            {
                                return;
                            }
                            break;
                        }
                    case clsConstantsEnums.EnumRequestType.BCAST:
                        {
                            if (!clsBALCommon.gobjclsVariable.ShowBcastLogs)
                            {
                                return;
                            }
                            break;
                        }
                    case clsConstantsEnums.EnumRequestType.HTTP_REQUEST:
                        {
                            if (!clsBALCommon.gobjclsVariable.ShowHTTPRequestLogs)
                            {
                                return;
                            }
                            break;
                        }
                    case clsConstantsEnums.EnumRequestType.HTTP_RESPONSE:
                        {
                            if (!clsBALCommon.gobjclsVariable.ShowHTTPResponseLogs)
                            {
                                return;
                            }
                            break;
                        }
                    case clsConstantsEnums.EnumRequestType.Others:
                        {
                            if (!clsBALCommon.gobjclsVariable.ShowOtherLogs)
                            {
                                return;
                            }
                            break;
                        }
                }

                string strExceptionErrorLog = String.Empty;
                string strOldFile = String.Empty;
                string stackTrace = String.Empty;
                string errorMessage = String.Empty;
                string strRequestString = String.Empty;
                // pEnumLogFOR does not affect the file: every record from this method goes to
                // GenericLog.txt.
                strExceptionErrorLog = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\GenericLog.txt";
                strOldFile = clsBALCommon.gobjclsVariable.ApplicationLogDirectory + "\\GenericLog" + Strings.Format(System.DateTime.Now, "yyyyMMddhhmmss") + ".txt";

                // Unlike LoggerInformation, the exception fields are filled for any entry that
                // carries an exception.
                if (Ex != null)
                {
                    stackTrace = Ex.StackTrace;
                    errorMessage = Ex.Message;
                }
                // The request string is written as given only when ShowRequestParameters is on.
                // Otherwise the "Requested String:" field is left blank.
                if (clsBALCommon.gobjclsVariable.ShowRequestParameters)
                {
                    strRequestString = pstrRequestString;
                }
                else
                {
                    strRequestString = String.Empty;
                }

                // Same record layout as LoggerInformation: a separator line, the request time,
                // request and message on one line, then the remaining fields on one line.
                StringBuilder msg = new StringBuilder();
                StringBuilder newFileCreated = new StringBuilder();
                msg.AppendLine(System.Environment.NewLine + "=============================================================================================================");
                msg.AppendLine("Request time: " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                msg.Append("Requested String: " + strRequestString);
                msg.AppendLine("Internal Message: " + pstrMessage);
                msg.Append("Criticality: " + Criticality.ToString() + " ");
                msg.Append("Response Output Color: " + RespOutColor.ToString() + " ");
                msg.Append("Application: Trader Workstation ");
                msg.Append("Source Message: " + pstrSource + " ");
                msg.Append("Display Message: " + errorMessage + " ");
                msg.Append("Error Message: " + stackTrace + " ");
                msg.Append("Action to be taken: " + pstrActionToBetaken);

                Monitor.Enter(_lock);
                StreamWriter writer = null;
                try
                {
                    if (!File.Exists(strExceptionErrorLog))
                    {
                        newFileCreated.Append("Date : " + System.DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff") + " ");
                        newFileCreated.Append("Source : TWS ");
                        newFileCreated.Append("Message : New File Created" + System.Environment.NewLine);
                        newFileCreated.Append("=============================================================================================================" + System.Environment.NewLine);

                    }
                    writer = File.AppendText(strExceptionErrorLog);
                    if (Strings.Len(newFileCreated.ToString()) > 0)
                    {
                        writer.Write(newFileCreated);
                    }
                    writer.Write(msg);
                    writer.Close();
                    FileInfo info = new FileInfo(strExceptionErrorLog);
                    // Rolls GenericLog.txt over at 3145728 bytes, after the write and under _lock,
                    // like the other files.
                    if (info.Length >= 3145728)
                    {
                        info.MoveTo(strOldFile);
                    }
                }
                finally
                {
                    if (writer != null) writer.Close();
                    Monitor.Exit(_lock);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }        
        }
        /// <summary>
        /// Static, so every instance and thread serialises on it. Each writer takes it around its
        /// file existence check, append, size check and rename.
        /// </summary>
        private static object _lock = new object();
        /// <summary>
        /// Joins the exception's message with each inner exception's message, outer first,
        /// separated by line breaks. For example, an outer "A" wrapping "B" gives "A", a line
        /// break, then "B". e must not be null.
        /// </summary>
        public string GetExceptionStack(Exception e)
        {
            StringBuilder excStr = new StringBuilder();
            excStr.Append(e.Message);
            // Walks the InnerException chain until it ends, reusing the parameter as the cursor.
            while (e.InnerException != null)
            {
                e = e.InnerException;
                excStr.Append(System.Environment.NewLine);
                excStr.Append(e.Message);
            }
            return excStr.ToString();
        }
        /// <summary>
        /// An auto-reset event that starts unsignalled. Each Set releases a single WaitOne in
        /// ProcessQ and then resets itself.
        /// </summary>
        static EventWaitHandle _go = new EventWaitHandle(false, EventResetMode.AutoReset);
        /// <summary>
        /// Wakes the worker without queuing anything. This lets it re-check clsVariables.killAll
        /// and leave its loop once that flag is set.
        /// </summary>
        public void setGo()
        {
            try
            {
                _go.Set();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
