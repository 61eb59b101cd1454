/*
 * Appends diagnostic entries to a fixed log file under the given base path, and keeps it bounded
 * by rotating it into a single backup file once it grows past a size limit. Both log overloads
 * build the entry text in a StringBuilder, append it to the file inside a lock on this instance,
 * and then check the size. The exception overload also uses GetExceptionStack to flatten the chain
 * of inner exceptions. Each call returns null.
 */
using System;
using System.IO;
using System.Text;

namespace TorteNix
{
    public class Clogger
    {
        public Clogger()
        {
        }

        /// <summary>
        /// Writes a block with a separator, timestamp, culture, process uptime, exception class,
        /// chained messages and stack trace. A null Ex still produces the header and an empty stack
        /// trace section.
        /// </summary>
        public object log(Exception Ex, string Path)
        {
            object objReturn = default;
            StringBuilder ErrorMessage = new StringBuilder();
            ErrorMessage.Append("=============================================================================================================================" + System.Environment.NewLine);
            ErrorMessage.Append("Date: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + System.Environment.NewLine);
            ErrorMessage.Append("Type: Exception   " + System.Environment.NewLine);
            ErrorMessage.Append("Culture: " + System.Globalization.CultureInfo.CurrentCulture.Name + Environment.NewLine);
            // Uptime is the current local time minus the process start time, formatted by
            // TimeSpan.ToString, for example 01:02:03.1234567.
            ErrorMessage.Append("App up time: " + (DateTime.Now - System.Diagnostics.Process.GetCurrentProcess().StartTime).ToString() + Environment.NewLine);
            if (Ex != null)
            {
                ErrorMessage.Append("Exception class: " + Ex.GetType().ToString() + Environment.NewLine);
                ErrorMessage.Append("Exception message: " + GetExceptionStack(Ex) + Environment.NewLine);
            }
            ErrorMessage.Append(Environment.NewLine);
            ErrorMessage.Append("Stack Trace:");
            ErrorMessage.Append(Environment.NewLine);
            if ((Ex != null))
                ErrorMessage.Append(Ex.StackTrace);
            ErrorMessage.Append(Environment.NewLine);
            ErrorMessage.Append(Environment.NewLine);
            string strFilePath = string.Empty;
            string strBackupFilePath = string.Empty;

            // The path is joined with backslashes, so it is Windows-style, and the logs directory
            // must already exist because File.AppendText does not create folders.
            strFilePath = (Path) + "\\TWS\\logs\\RTDLOG035000.txt";
            strBackupFilePath = (Path) + "\\TWS\\logs\\RTDLOG035000_old.txt";

            // The lock only serializes writers that share this same instance, and the size check
            // and rename below run outside it.
            lock (this)
            {
                StreamWriter objStreamwriter = File.AppendText(strFilePath);
                objStreamwriter.Write(ErrorMessage);
                objStreamwriter.Close();
            }

            //---If the file size > 3 MB, rename the file.
            FileInfo objFileInfo = new FileInfo(strFilePath);
            // 3145728 is 3 × 1024 × 1024 bytes, so a file of exactly 3 MiB is already rotated. The
            // old backup is deleted first because MoveTo throws if the destination exists, which
            // means only one backup generation is kept.
            if (objFileInfo.Length >= 3145728L)
            {
                File.Delete(strBackupFilePath);
                objFileInfo.MoveTo(strBackupFilePath);
            }

            return objReturn;
        }

        /// <summary>
        /// Writes only the message line followed by two blank lines, with no timestamp. A null
        /// Message writes just the blank lines.
        /// </summary>
        public object log(string Message, string Path)
        {
            object objReturn = default;
            StringBuilder createText = new StringBuilder();
            if ((Message != null))
                createText.Append("Exception message: " + Message + Environment.NewLine);

            createText.Append(Environment.NewLine);
            createText.Append(Environment.NewLine);
            string strFilePath = string.Empty;
            string strBackupFilePath = string.Empty;
            strFilePath = (Path) + "\\TWS\\logs\\RTDLOG035000.txt";
            strBackupFilePath = (Path) + "\\TWS\\logs\\RTDLOG035000_old.txt";

            lock (this)
            {
                StreamWriter objStreamwriter = File.AppendText(strFilePath);
                objStreamwriter.Write(createText);
                objStreamwriter.Close();
            }

            //---If the file size > 3 MB, rename the file.
            FileInfo objFileInfo = new FileInfo(strFilePath);
            if (objFileInfo.Length >= 3145728L)
            {
                File.Delete(strBackupFilePath);
                objFileInfo.MoveTo(strBackupFilePath);
            }

            return objReturn;
        }

        /// <summary>
        /// Joins the outermost message and each inner exception's message, one per line, so an
        /// outer "A" wrapping "B" yields "A", a newline, then "B". The caller must pass a non-null
        /// exception.
        /// </summary>
        private string GetExceptionStack(Exception e)
        {
            StringBuilder ErrorMessages = new StringBuilder();
            ErrorMessages.Append(e.Message);
            while ((e.InnerException != null))
            {
                e = e.InnerException;
                ErrorMessages.Append(Environment.NewLine);
                ErrorMessages.Append(e.Message);
            }
            return ErrorMessages.ToString();
        }
    }
}
