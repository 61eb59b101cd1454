/*
 * Part of the upload-orders form. It fills the segment drop-down from the licence flags, and it
 * uploads offline currency and currency-spread order files. Each upload reads its file line by
 * line, splits every line on commas and passes the fields to an insert routine. For each input
 * line it writes a result line to a .log file beside the input, then shows how many lines
 * succeeded and failed. Both uploads share the canceluplaod flag: each resets it before its loop
 * and checks it before every record.
 */
#define TRACE
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using FarPoint.Win.Spread;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
using FarPoint.Win.Spread.CellType;
namespace EvtaNo.BNCSUI
{
    #region "Class Object Reference"
    public partial class frmUploadOrders : Form
    {
        /// <summary>
        /// Cancel flag for the uploads below. When it is true at the top of the read loop, the
        /// upload closes its reader and log writer and returns at once. In that case CreateCSV is
        /// not called and no summary message is shown.
        /// </summary>
        private bool canceluplaod;
        #region "function called at loading"
        /// <summary>
        /// Populates the ComboBox with Segments depending upon what the user is licensed to Trade.
        /// </summary>
        private void PopulateSegment()
        {
            try
            {
                // Clearing first means repeated calls rebuild the list instead of adding duplicate
                // entries.
                cboSegment.Items.Clear();
                if (clsVariables.gblnBSE) cboSegment.Items.Add("BSE EQUITY");
                if (clsVariables.gblnNSE) cboSegment.Items.Add("NSE EQUITY");
                // When either equity exchange is licensed, the per-exchange entries added just
                // above are removed and replaced by a single "EQUITY" entry. For example, with
                // only BSE licensed, "BSE EQUITY" is added, then removed, and "EQUITY" is added.
                if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                {
                    if (cboSegment.Items.Contains("BSE EQUITY")) cboSegment.Items.Remove("BSE EQUITY");
                    if (cboSegment.Items.Contains("NSE EQUITY")) cboSegment.Items.Remove("NSE EQUITY");
                    cboSegment.Items.Add("EQUITY");
                }
                // Either exchange's derivatives flag adds the NSE DERIVATIVE entry, so a user
                // licensed only for BSE derivatives still sees it.
                if (clsVariables.gblnBSEDrv || clsVariables.gblnNSEDrv) cboSegment.Items.Add("NSE DERIVATIVE");
                if (clsVariables.gblnBSECdx || clsVariables.gblnNSECdx)
                {
                    // The currency entry is hidden from users whose UserType string equals
                    // OPERATOR_SPEEDEX_USER. The two values are compared as strings.
                    if (clsBALCommon.gobjclsLogin.UserType.ToString() != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                        cboSegment.Items.Add("NSE CURRENCY");
                }
                if (clsVariables.gblnBSEDrv || clsVariables.gblnNSEDrv)
                {
                    if (clsBALCommon.gobjclsLogin.UserType.ToString() != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                        cboSegment.Items.Add("NSE SPREAD");
                }
                if (clsVariables.gblnBSECdx || clsVariables.gblnNSECdx)
                {
                    if (clsBALCommon.gobjclsLogin.UserType.ToString() != clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER.ToString())
                        cboSegment.Items.Add("NSE SPREAD CURRENCY");
                }
                if (clsVariables.gblnMCXCmd) cboSegment.Items.Add("MCX COMMODITY");
                if (clsVariables.gblnNCDEXCmd) cboSegment.Items.Add("NCDEX COMMODITY");
                // If no licence flag added any item, setting index 0 on the empty list throws
                // ArgumentOutOfRangeException. The catch block below then logs it.
                cboSegment.SelectedIndex = 0;
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraceLog, "UPLOADORDERS", "PopulateSegment",
                                                                  Ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red,
                                                                   "", clsConstantsEnums.EnumRequestType.UI);
            }
        }
        #endregion

        #region "UploadNSECurrOfflineOrders"
        /// <summary>
        /// NSECURR OFFLINE ORDERS 
        /// </summary>
        /// <param name="filename">File Path</param>
        private void UploadNSECurrOfflineOrders(string filename)
        {
            double noOfRecords = 0;
            string strRecord = String.Empty;
            string[] strDividedRecord;
            int SuccessCount = 0, FailureCount = 0;
            string strFilename = string.Empty;

            try
            {
                // FileMode.Open throws if the input file does not exist, so control jumps straight
                // to the catch block and no log file is created.
                FileStream fs = new FileStream(filename, FileMode.Open); StreamReader sr = new StreamReader(fs);
                if (File.Exists(filename))
                {
                    // Strings.Mid is 1-based and keeps all but the last three characters, so the
                    // log path reuses the input name with "log" in place of its extension. For
                    // example, "orders.csv" (10 characters) keeps "orders." and becomes
                    // "orders.log". Any older log is deleted, so the append below starts with an
                    // empty file.
                    strFilename = Strings.Mid(filename, 1, filename.Length - 3) + "log";
                    if (File.Exists(strFilename)) File.Delete(strFilename);
                }
                FileStream outfs = new FileStream(strFilename, FileMode.Append, FileAccess.Write);
                StreamWriter sw = new StreamWriter(outfs);

                // This first pass only counts lines. The file is then closed and reopened so the
                // upload loop reads from the start.
                while (!sr.EndOfStream) { sr.ReadLine(); noOfRecords = noOfRecords + 1; }
                sr.Close(); fs.Close();
                fs = new FileStream(filename, FileMode.Open); sr = new StreamReader(fs);
                canceluplaod = false;
                SuccessCount = 0;
                FailureCount = 0;
                while (!sr.EndOfStream)
                {
                    // Checked before each line, so a cancel takes effect between records and never
                    // part-way through one.
                    if (canceluplaod) { sr.Close(); fs.Close();
                        sw.Close();
                        sw.Dispose();
                        outfs.Close();
                        return; }
                    strRecord = sr.ReadLine();
                    // Quotes become spaces rather than being removed, so quoted fields keep
                    // padding. A comma inside quotes still splits the field.
                    strRecord = strRecord.Replace('"', ' ');
                    strDividedRecord = strRecord.Split(Convert.ToChar(","));
                    // A positive return from NSECurrInsert counts as a failure. The log line then
                    // gets the current text of lblErrMsg after a pipe. This method does not clear
                    // the label first, so that text is whatever the label holds at that moment.
                    if (NSECurrInsert(strDividedRecord) > 0) { sw.WriteLine(strRecord + "|" + lblErrMsg.Text );FailureCount = FailureCount + 1; }
                    else { sw.WriteLine(strRecord + "|uploaded successfully!"); SuccessCount = SuccessCount + 1; }
                }
                // Runs only after every line has been processed, before the streams are closed.
                clsBALCommon.gobjclsFunction.CreateCSV("cdx_orders_offline");
                sr.Close(); fs.Close();
                sw.Close();
                sw.Dispose();
                outfs.Close();
                // MessageBoxShow
                clsBALCommon.gobjclsFunction.MessageBoxShow(SuccessCount + " Currency Order(s) Uploaded !!" + "\r\n" +
                        FailureCount + " Currency Order(s) upload Failed !!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                // Any failure, including a missing input file, is logged and shown with the counts
                // so far; streams opened before the failure are not closed here.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraceLog, "UPLOADORDERS", "UploadNSECurrOfflineOrders", Ex, "", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.UI);
                clsBALCommon.gobjclsFunction.MessageBoxShow("Upload stopped: " + Ex.Message + "\r\n" + SuccessCount + " Currency Order(s) Uploaded !!" + "\r\n" + FailureCount + " Currency Order(s) upload Failed !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region "UploadNSECurrSPREADOfflineOrders"
        /// <summary>
        /// NSECURR SPREAD OFFLINE ORDERS
        /// </summary>
        /// <param name="filename">File Path</param>
        private void UploadNSECurrSPREADOfflineOrders(string filename)
        {
            double noOfRecords = 0;
            string strRecord = String.Empty;
            string[] strDividedRecord;
            int SuccessCount = 0, FailureCount = 0;
            string strFilename = string.Empty;
            
            try
            {
                // The label is cleared before any record is read, so text left in it before this
                // upload cannot appear in the log lines written below.
                lblErrMsg.Text = string.Empty;                
                FileStream fs = new FileStream(filename, FileMode.Open); StreamReader sr = new StreamReader(fs);
                if (File.Exists(filename))
                {
                    strFilename = Strings.Mid(filename, 1, filename.Length - 3) + "log";
                    if (File.Exists(strFilename)) File.Delete(strFilename);
                }
                FileStream outfs = new FileStream(strFilename, FileMode.Append, FileAccess.Write);
                StreamWriter sw = new StreamWriter(outfs);

                // Same two-pass read as the currency upload: count the lines, then reopen the file
                // to process it.
                while (!sr.EndOfStream) { sr.ReadLine(); noOfRecords = noOfRecords + 1; }
                sr.Close(); fs.Close();
                fs = new FileStream(filename, FileMode.Open); sr = new StreamReader(fs);

                canceluplaod = false;
                SuccessCount = 0;
                FailureCount = 0;
                while (!sr.EndOfStream)
                {
                    // A cancel returns here with the log holding only the lines processed so far.
                    if (canceluplaod) { sr.Close(); fs.Close();
                        sw.Close();
                        sw.Dispose();
                        outfs.Close();
                        return; }
                    strRecord = sr.ReadLine();
                    strRecord = strRecord.Replace('"', ' ');
                    strDividedRecord = strRecord.Split(Convert.ToChar(","));
                    // NSECurrSpreadOrderInsert follows the same convention as the currency insert:
                    // a positive return means failure, and lblErrMsg is appended to that line of
                    // the log.
                    if (NSECurrSpreadOrderInsert(strDividedRecord) > 0) { sw.WriteLine(strRecord + "|" + lblErrMsg.Text); FailureCount = FailureCount + 1; }
                    else {  sw.WriteLine(strRecord + "|uploaded successfully!"); SuccessCount = SuccessCount + 1; }
                }
                // The same "cdx_orders_offline" name is passed as in the plain currency upload, so
                // both upload types call CreateCSV with the same argument.
                clsBALCommon.gobjclsFunction.CreateCSV("cdx_orders_offline");
                sr.Close(); fs.Close();
                sw.Close();
                sw.Dispose();
                outfs.Close();
                // MessageBoxShow
                clsBALCommon.gobjclsFunction.MessageBoxShow(SuccessCount + " Currency Order(s) Uploaded !!" + "\r\n" +
                        FailureCount + " Currency Order(s) upload Failed!!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TraceLog, "UPLOADORDERS", "UploadNSECurrSPREADOfflineOrders", Ex,"", clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.UI);
                // The counts reflect only the lines handled before the exception. The log may be
                // left open and partly written.
                clsBALCommon.gobjclsFunction.MessageBoxShow("Upload stopped: " + Ex.Message + "\r\n" + SuccessCount + " Currency Order(s) Uploaded !!" + "\r\n" + FailureCount + " Currency Order(s) upload Failed!!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    #endregion
    }
}
