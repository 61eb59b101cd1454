/*
 * Reads an offline equity order file line by line, inserts each line through a per-exchange insert
 * routine, and writes a per-line result log next to the input file. UploadBSEEQOfflineOrders and
 * UploadEQOfflineOrders follow the same sequence and differ in the insert method they call and the
 * method name they log on error. Each one resets the log, passes through the file once, reopens
 * it, runs the insert loop, calls CreateCSV, and shows a success/failure summary. Both read the
 * shared canceluplaod field, which can stop the loop between lines, and the lblErrMsg label, whose
 * text becomes the failure reason in the log.
 */
using System;
using System.Windows.Forms;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.IO;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;
using RaldeVia.FenreNor;
using Microsoft.VisualBasic.CompilerServices;

namespace EvtaNo.BNCSUI
{
    public partial class frmUploadOrders : Form
    {
        #region BSE EQ

        /// <summary>
        /// Each input line is split on commas and passed to BSEEQInsert, where a result above zero
        /// counts as a failure. A line is never retried, and the success and failed counters are
        /// only shown to the user, not returned.
        /// </summary>
        private void UploadBSEEQOfflineOrders(string filename)
        {
            double linecount = 0;
            string strline = string.Empty;
            string[] arr;
            int success = 0;
            int failed = 0;
            string strlogfile = string.Empty;
            FileStream fs = new FileStream(filename, FileMode.Open);
            StreamReader sr = new StreamReader(fs);
            FileStream fs1 = null;
            StreamWriter sr1 = null;
            try
            {
                //----For error log file deleting at the beginning of upload -------//
                if (File.Exists(filename))
                {
                    // Strings.Mid is 1-based and keeps all but the last three characters, so
                    // "orders.csv" (10 chars) keeps "orders." and becomes "orders.log". The log is
                    // deleted here and then opened for append, so each upload starts with an empty
                    // log.
                    strlogfile = Strings.Mid(filename, 1, filename.Length - 3) + "log";
                    if (File.Exists(strlogfile))
                    {
                        File.Delete(strlogfile);
                    }
                }
                //------deleted-------------//
                fs1 = new FileStream(strlogfile, FileMode.Append, FileAccess.Write);
                sr1 = new StreamWriter(fs1);

                // This first pass reads to end of file only to count lines into linecount. The
                // stream is then at its end, so the file has to be reopened before the insert loop
                // can read from the first line.
                while (!sr.EndOfStream)
                {
                    sr.ReadLine();
                    linecount++;
                }

                sr.Close();
                fs.Close();

                fs = new FileStream(filename, FileMode.Open);
                sr = new StreamReader(fs);

                // The flag is cleared before the loop so that a cancel left over from an earlier
                // upload does not stop this one right away.
                canceluplaod = false;

                success = 0;

                while (!sr.EndOfStream)
                {
                    // Cancellation is checked only between lines, so the line being inserted
                    // always finishes. An early return skips CreateCSV and the summary message,
                    // but the lines already processed stay in the log.
                    if (canceluplaod == true)
                    {
                        sr.Close();
                        fs.Close();
                        return;
                    }

                    strline = sr.ReadLine();
                    // Quotes become spaces rather than being removed, so a line such as "INFY",10
                    // splits into " INFY " and "10", with the padding kept. A quoted field that
                    // contains a comma is still split into two elements.
                    strline = strline.Replace('"', ' ');
                    arr = strline.Split(System.Convert.ToChar(","));
                    if (BSEEQInsert(arr) > 0)
                    {
                        // The log gets the raw line (after quote replacement) followed by "|" and
                        // whatever text lblErrMsg holds at this moment, which is taken as the
                        // reason for the failed insert.
                        sr1.WriteLine(strline + "|" + lblErrMsg.Text);
                        failed++;
                    }
                    else
                    {
                        sr1.WriteLine(strline + "|uploaded successfully!");
                        success++;
                    }
                }

                // This call runs only when the loop reaches end of file, not after a cancel or an
                // exception.
                clsBALCommon.gobjclsFunction.CreateCSV("EQUITY_ORDERS_OFFLINE", 0);
                sr.Close();
                fs.Close();
                sr1.Close();
                sr1.Dispose();
                fs1.Close();

                clsBALCommon.gobjclsFunction.MessageBoxShow(success + " Equity Order(s) Uploaded Successfully!!" + System.Environment.NewLine + failed + " Equity Order(s) upload Failed !!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Lines processed before the exception keep their log entries, and the message box
                // reports the counts reached so far.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UPLOADORDERS, "UPLOADORDERS", "UploadNSEEQOfflineOrders", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.ApplicationError);
                clsBALCommon.gobjclsFunction.MessageBoxShow("Upload stopped: " + ex.Message + System.Environment.NewLine + success + " Equity Order(s) Uploaded Successfully!!" + System.Environment.NewLine + failed + " Equity Order(s) upload Failed !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // These Close calls run on every exit path. They also run after the streams were
                // already closed in the try block or in the cancel branch.
                fs.Close();
                sr.Close();
                if (sr1 != null)
                {
                    sr1.Close();
                }
                if (fs1 != null)
                {
                    fs1.Close();
                }
            }
        }

        # endregion

        #region Equity

        /// <summary>
        /// This is the same flow as the BSE variant, with EQInsert deciding each line's outcome. A
        /// result above zero is logged as a failure using lblErrMsg's text.
        /// </summary>
        private void UploadEQOfflineOrders(string filename)
        {
            double linecount = 0;
            string strline = string.Empty;
            string[] arr;
            int success = 0;
            int failed = 0;
            string strlogfile = string.Empty;
            FileStream fs = new FileStream(filename, FileMode.Open);
            StreamReader sr = new StreamReader(fs);
            FileStream fs1 = null;
            StreamWriter sr1 = null;
            try
            {
                //----For error log file deleting at the beginning of upload -------//
                if (File.Exists(filename))
                {
                    // The last three characters of the input name are replaced with "log", so
                    // "trades.txt" becomes "trades.log". An existing log is removed so results
                    // from earlier runs are not mixed in.
                    strlogfile = Strings.Mid(filename, 1, filename.Length - 3) + "log";
                    if (File.Exists(strlogfile))
                    {
                        File.Delete(strlogfile);
                    }
                }
                //------deleted-------------//
                fs1 = new FileStream(strlogfile, FileMode.Append, FileAccess.Write);
                // The log writer is declared before the try block, so the finally block also
                // closes it when the loop exits early.
                sr1 = new StreamWriter(fs1);


                while (!sr.EndOfStream)
                {
                    sr.ReadLine();
                    linecount++;
                }

                sr.Close();
                fs.Close();

                // The counting pass above left the reader at end of file, so the file is reopened
                // to restart reading from the first line.
                fs = new FileStream(filename, FileMode.Open);
                sr = new StreamReader(fs);

                canceluplaod = false;

                success = 0;

                while (!sr.EndOfStream)
                {
                    if (canceluplaod == true)
                    {
                        sr.Close();
                        fs.Close();
                        return;
                    }
                    strline = sr.ReadLine();
                    // Double quotes become spaces and fields are split on every comma with no
                    // quote handling. An empty line yields a single empty element.
                    strline = strline.Replace('"', ' ');
                    arr = strline.Split(System.Convert.ToChar(","));
                    if (EQInsert(arr) > 0)
                    {
                        sr1.WriteLine(strline + "|" + lblErrMsg.Text);
                        failed++;
                    }
                    else
                    {
                        sr1.WriteLine(strline + "|uploaded successfully!");
                        success++;
                    }
                }

                // This is reached only after every line has been read, so a canceled or failed
                // upload does not call it.
                clsBALCommon.gobjclsFunction.CreateCSV("EQUITY_ORDERS_OFFLINE", 0);

                sr.Close();
                fs.Close();
                sr1.Close();
                sr1.Dispose();
                fs1.Close();

                clsBALCommon.gobjclsFunction.MessageBoxShow(success + " Equity Order(s) Uploaded Successfully!!" + System.Environment.NewLine + failed + " Equity Order(s) upload Failed !!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // The log entry and the message box report partial counts. Rows already inserted
                // are not undone here.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UPLOADORDERS, "UPLOADORDERS", "UploadEQOfflineOrders", ex, "", clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.ApplicationError);
                clsBALCommon.gobjclsFunction.MessageBoxShow("Upload stopped: " + ex.Message + System.Environment.NewLine + success + " Equity Order(s) Uploaded Successfully!!" + System.Environment.NewLine + failed + " Equity Order(s) upload Failed !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                fs.Close();
                sr.Close();
                if (sr1 != null)
                {
                    sr1.Close();
                }
                if (fs1 != null)
                {
                    fs1.Close();
                }
            }
        }

        #endregion
    }
}
