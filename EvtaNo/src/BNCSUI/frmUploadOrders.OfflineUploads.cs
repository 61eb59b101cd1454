/*
 * Uploads offline order files line by line for equity, derivative, commodity and derivative spread
 * orders, with one method per kind. Each method builds a log path beside the input file, reads the
 * file once to count its lines, then reopens it and passes each comma-split line to a matching
 * insert method. A result above zero marks that line as failed. Every line gets a log entry
 * holding either the lblErrMsg text or a success note. A full run ends with a CreateCSV call and a
 * message box giving the success and failure counts, while the shared canceluplaod field, cleared
 * before the second pass and checked before each line, can stop the run early.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvtaNo;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{
    public partial class frmUploadOrders : Form
    {
        #region      UploadNSE.EQ.DRV.Orders

        /// <summary>
        /// Equity upload. The input file is opened before the try, so a missing or locked file
        /// throws to the caller instead of reaching the catch below. Once inside the try, the
        /// finally closes the input on every exit: normal end, cancel or error.
        /// </summary>
        private void UploadNSEEQOfflineOrders(string filename)
        {
            double noofrows = 0;
            string strvalues = string.Empty;
            string[] strUploadOrderArr;
            int count = 0;
            int counterror = 0;
            string logfile = string.Empty;

            FileStream fsr = new FileStream(filename, FileMode.Open);
            StreamReader myfilestreamReader1 = new StreamReader(fsr);
            try
            {
                if (File.Exists(filename))
                {
                    // The log path is the input name minus its last three characters, plus "log".
                    // For "orders.csv" (10 chars), Mid(1, 7) gives "orders.", so the log is
                    // "orders.log". A name whose extension is not three letters gives something
                    // else: "a.xlsx" becomes "a.xlog".
                    logfile = Strings.Mid(filename, 1, filename.Length - 3) + "log";
                    if (File.Exists(logfile))
                    {
                        // An old log is deleted first, so the Append open below starts an empty
                        // file and the log only ever covers this run.
                        File.Delete(logfile);
                    }
                }
                FileStream fslog = new FileStream(logfile, FileMode.Append, FileAccess.Write);
                StreamWriter swlog = new StreamWriter(fslog);

                // The first pass only counts lines into noofrows. It leaves the reader at end of
                // stream, which is why the file is closed and reopened before the real pass.
                while (myfilestreamReader1.EndOfStream == false)
                {

                    myfilestreamReader1.ReadLine();
                    noofrows++;

                }
                myfilestreamReader1.Close();
                fsr.Close();

                fsr = new FileStream(filename, FileMode.Open);
                myfilestreamReader1 = new StreamReader(fsr);
                // The cancel flag is cleared only here, so a cancel request made before this point
                // is dropped. From here on it is checked before each line is read.
                canceluplaod = false;
                count = 0;



                while (myfilestreamReader1.EndOfStream == false)
                {
                    // Cancelling closes all four streams and returns at once. CreateCSV is not
                    // called and no summary message is shown.
                    if (canceluplaod)
                    {
                        myfilestreamReader1.Close();
                        fsr.Close();
                        swlog.Close(); swlog.Dispose();
                        fslog.Close();
                        return;
                    }
                    strvalues = myfilestreamReader1.ReadLine();
                    // Double quotes become spaces rather than being removed, so quoted fields keep
                    // padding: "ABC",10 turns into ' ABC ,10' and splits into ' ABC ' and '10'.
                    // The split ignores quoting, so a comma inside quotes still splits the field.
                    // Every line is sent on, including a header or blank line; a blank line gives
                    // one empty field.
                    strvalues = strvalues.Replace('"', ' ');
                    strUploadOrderArr = strvalues.Split(Convert.ToChar(","));

                    //---------------validations       

                    if (NSEEQInsert((strUploadOrderArr)) > 0)
                    {
                        // A failed line is logged as the cleaned text, a pipe, then whatever
                        // lblErrMsg shows at this moment. Any result of zero or below counts as
                        // success.
                        swlog.WriteLine(strvalues + "|" + lblErrMsg.Text);
                        counterror++;
                    }
                    else
                    {
                        swlog.WriteLine(strvalues + "|uploaded successfully!");
                        count++;
                    }

                }

                // Reached only after the whole file has been read without a cancel or an
                // exception.
                clsBALCommon.gobjclsFunction.CreateCSV("EQUITY_ORDERS_OFFLINE", 0);
                myfilestreamReader1.Close();
                fsr.Close();
                swlog.Close(); swlog.Dispose();
                fslog.Close();
                // Both counts cover only lines actually read. For a 10-line file with 2 failures,
                // the message shows 8 and 2.
                clsBALCommon.gobjclsFunction.MessageBoxShow(count.ToString() + " Equity Order(s) Uploaded Successfully!!" + "\r\n" + counterror.ToString() + " Equity Order(s) upload Failed !!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            catch (Exception ex)
            {
                // An exception ends the upload. Lines already placed stay placed, and the counts
                // so far are reported with the error.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSTERMINAL, "UPLOADORDERS", "UploadNSEEQOfflineOrders", ex);
                clsBALCommon.gobjclsFunction.MessageBoxShow("Upload stopped: " + ex.Message + "\r\n" + count.ToString() + " Equity Order(s) Uploaded Successfully!!" + "\r\n" + counterror.ToString() + " Equity Order(s) upload Failed !!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
            finally
            {
                // On the normal path these were already closed. Closing a closed stream or reader
                // again has no effect, so this is harmless there and matters for the cancel and
                // exception exits.
                fsr.Close();
                myfilestreamReader1.Close();
           

            }
        }

        /// <summary>
        /// Derivative upload, with the same flow as the equity method. Here the input is opened
        /// inside the try, so an open failure is logged and shown with counts of zero instead of
        /// propagating, and there is no finally.
        /// </summary>
        private void UploadNSEDRVOfflineOrders(string filename)
        {
            double noofrows = 0;
            string strvalues = string.Empty;
            string[] strUploadOrderArr;
            int count = 0;
            int counterror = 0;
            string logfile = string.Empty;
            try
            {
               
                FileStream fsr = new FileStream(filename, FileMode.Open);
                StreamReader myfilestreamReader1 = new StreamReader(fsr);

                if (File.Exists(filename))
                {
                    // The same log path rule as the equity upload applies: the last three
                    // characters of the name are replaced by "log".
                    logfile = Strings.Mid(filename, 1, filename.Length - 3) + "log";
                    if (File.Exists(logfile))
                    {
                        File.Delete(logfile);
                    }
                }

                FileStream fslog = new FileStream(logfile, FileMode.Append, FileAccess.Write);
                StreamWriter swlog = new StreamWriter(fslog);

                while (myfilestreamReader1.EndOfStream == false)
                {

                    myfilestreamReader1.ReadLine();
                    noofrows++;

                }
                myfilestreamReader1.Close();
                fsr.Close();

                fsr = new FileStream(filename, FileMode.Open);
                myfilestreamReader1 = new StreamReader(fsr);
                // Reset here so a cancel left over from an earlier upload does not stop this one
                // before its first line.
                canceluplaod = false;
                count = 0;
                counterror = 0;



                while (myfilestreamReader1.EndOfStream == false)
                {
                    if (canceluplaod)
                    {
                        myfilestreamReader1.Close();
                        fsr.Close();
                        swlog.Close(); swlog.Dispose();
                        fslog.Close();
                        return;
                    }
                    strvalues = myfilestreamReader1.ReadLine();
                    strvalues = strvalues.Replace('"', ' ');
                    strUploadOrderArr = strvalues.Split(Convert.ToChar(","));


                    // The split array goes to the derivative insert as is. This method checks
                    // neither the field count nor the field contents, so a short or long line is
                    // left for that insert to judge.
                    if (NSEDRVInsert((strUploadOrderArr)) > 0)
                    {
                        // As in the equity upload, a result above zero logs the current lblErrMsg
                        // text and counts as a failure.
                        swlog.WriteLine(strvalues + "|" + lblErrMsg.Text);
                        counterror++;
                    }
                    else
                    {
                        swlog.WriteLine(strvalues + "|uploaded successfully!");

                        count++;
                    }

                }

                // Both derivative methods pass the same "orders_offline" name to CreateCSV, while
                // equity and commodity use names of their own.
                clsBALCommon.gobjclsFunction.CreateCSV("orders_offline", 0);
                myfilestreamReader1.Close();
                fsr.Close();
                swlog.Close();
                swlog.Dispose();
                fslog.Close();
                // The message wording differs from the equity one ("Uploaded !!"), but the counts
                // are built the same way.
                clsBALCommon.gobjclsFunction.MessageBoxShow(count.ToString() + " Derivative Order(s) Uploaded !!"
                    + "\r\n" + counterror.ToString() + " Derivative Order(s) upload Failed !!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);


            }
            catch (Exception ex)
            {
                // The catch block logs the exception and reports the counts so far with it. The
                // input file is not closed here.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSTERMINAL, "UPLOADORDERS", "UploadNSEEQOfflineOrders", ex);
                clsBALCommon.gobjclsFunction.MessageBoxShow("Upload stopped: " + ex.Message + "\r\n" + count.ToString() + " Derivative Order(s) Uploaded !!" + "\r\n" + counterror.ToString() + " Derivative Order(s) upload Failed !!", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            
        }

        /// <summary>
        /// Commodity upload, with the same flow and open-inside-try behaviour as the derivative
        /// method, ending in its own CreateCSV name.
        /// </summary>
        private void UploadMCXCMDOfflineOrders(string filename)
        {
            double noofrows = 0;
            string strvalues = string.Empty;
            string[] strUploadOrderArr;
            int count = 0;
            int counterror = 0;

            string logfile = string.Empty;
            try
            {
                FileStream fsr = new FileStream(filename, FileMode.Open);
                StreamReader myfilestreamReader1 = new StreamReader(fsr);

                if (File.Exists(filename))
                {
                    // For example, "cmd.txt" gives "cmd." plus "log", that is "cmd.log".
                    logfile = Strings.Mid(filename, 1, filename.Length - 3) + "log";
                    if (File.Exists(logfile))
                    {
                        File.Delete(logfile);
                    }
                }
                FileStream fslog = new FileStream(logfile, FileMode.Append, FileAccess.Write);
                StreamWriter swlog = new StreamWriter(fslog);
             

                while (myfilestreamReader1.EndOfStream == false)
                {

                    myfilestreamReader1.ReadLine();
                    noofrows++;

                }
                myfilestreamReader1.Close();
                fsr.Close();

                fsr = new FileStream(filename, FileMode.Open);
                myfilestreamReader1 = new StreamReader(fsr);
                // Clearing the flag before the loop means only a cancel raised during the second
                // pass takes effect.
                canceluplaod = false;
                count = 0;
                counterror = 0;


                while (myfilestreamReader1.EndOfStream == false)
                {
                    if (canceluplaod)
                    {
                        myfilestreamReader1.Close();
                        fsr.Close();
                        swlog.Close(); swlog.Dispose();
                        fslog.Close();
                        // The return skips CreateCSV and the summary. The counts gathered so far
                        // are not shown anywhere, only logged line by line.
                        return;
                    }
                    strvalues = myfilestreamReader1.ReadLine();
                    strvalues = strvalues.Replace('"', ' ');
                    strUploadOrderArr = strvalues.Split(Convert.ToChar(","));


                    // A result above zero is a failure; anything else counts as uploaded.
                    if (MCXCMDInsert((strUploadOrderArr)) > 0)
                    {
                        swlog.WriteLine(strvalues + "|" + lblErrMsg.Text);
                        counterror++;
                    }
                    else
                    {
                        swlog.WriteLine(strvalues + "|uploaded successfully!");

                        count++;
                    }

                }

                // Runs only when the loop ends at end of file.
                clsBALCommon.gobjclsFunction.CreateCSV("cmd_orders_offline", 0);
                myfilestreamReader1.Close();
                fsr.Close();
                swlog.Close(); swlog.Dispose();
                fslog.Close();
                clsBALCommon.gobjclsFunction.MessageBoxShow(count.ToString() + " Commodity Order(s) Uploaded !!"
                    + "\r\n" + counterror.ToString() + " Commodity Order(s) upload Failed !!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // The exception is logged under this method's own name before the partial counts
                // are shown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSTERMINAL, "UPLOADORDERS", "UploadMCXCMDOfflineOrders", ex);
                clsBALCommon.gobjclsFunction.MessageBoxShow("Upload stopped: " + ex.Message + "\r\n" + count.ToString() + " Commodity Order(s) Uploaded !!" + "\r\n" + counterror.ToString() + " Commodity Order(s) upload Failed !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Spread upload. It differs from the derivative method only in clearing lblErrMsg first
        /// and in the insert method it calls.
        /// </summary>
        private void UploadNSEDRVSPREADOfflineOrders(string filename)
        {
            double noofrows = 0;
            string strvalues = string.Empty;
            string[] strUploadOrderArr;
            int count = 0;
            int counterror = 0;
            string logfile = string.Empty;

            try
            {
                // Starting with an empty lblErrMsg means a failed line does not log text left from
                // an earlier run unless it is set again. The other three methods skip this step.
                lblErrMsg.Text = string.Empty;
                FileStream fsr = new FileStream(filename, FileMode.Open);
                StreamReader myfilestreamReader1 = new StreamReader(fsr);

                if (File.Exists(filename))
                {
                    logfile = Strings.Mid(filename, 1, filename.Length - 3) + "log";
                    if (File.Exists(logfile))
                    {
                        File.Delete(logfile);
                    }
                }
                // Append on a path whose file was just deleted creates a new empty log.
                FileStream fslog = new FileStream(logfile, FileMode.Append, FileAccess.Write);
                StreamWriter swlog = new StreamWriter(fslog);

                while (myfilestreamReader1.EndOfStream == false)
                {

                    myfilestreamReader1.ReadLine();
                    noofrows++;

                }
                myfilestreamReader1.Close();
                fsr.Close();

                fsr = new FileStream(filename, FileMode.Open);
                myfilestreamReader1 = new StreamReader(fsr);
                canceluplaod = false;
                count = 0;
                counterror = 0;


                while (myfilestreamReader1.EndOfStream == false)
                {
                    if (canceluplaod)
                    {
                        myfilestreamReader1.Close();
                        fsr.Close();
                        swlog.Close(); swlog.Dispose();
                        fslog.Close();
                        return;
                    }
                    strvalues = myfilestreamReader1.ReadLine();
                    strvalues = strvalues.Replace('"', ' ');
                    strUploadOrderArr = strvalues.Split(Convert.ToChar(","));
                    // A result above zero from the spread insert sends the line to the failure
                    // branch.
                    if (NSEDRVSpreadOrderInsert((strUploadOrderArr)) > 0)
                    {
                        swlog.WriteLine(strvalues + "|" + lblErrMsg.Text);
                        counterror++;
                    }
                    else
                    {
                        swlog.WriteLine(strvalues + "|uploaded successfully!");

                        count++;
                    }

                }

                // This uses the same CreateCSV name as the plain derivative upload.
                clsBALCommon.gobjclsFunction.CreateCSV("orders_offline", 0);
                myfilestreamReader1.Close();
                fsr.Close();
                swlog.Close(); swlog.Dispose();
                fslog.Close();

                clsBALCommon.gobjclsFunction.MessageBoxShow(count.ToString() + " Derivative Order(s) Uploaded !!"
                   + "\r\n" + counterror.ToString() + " Derivative Order(s) upload Failed!!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Any exception from opening, counting, inserting or logging ends here, with the
                // counts reached so far.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.BNCSTERMINAL, "UPLOADORDERS", "UploadNSEDRVSPREADOfflineOrders", ex);
                clsBALCommon.gobjclsFunction.MessageBoxShow("Upload stopped: " + ex.Message + "\r\n" + count.ToString() + " Derivative Order(s) Uploaded !!" + "\r\n" + counterror.ToString() + " Derivative Order(s) upload Failed!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

     }
}
