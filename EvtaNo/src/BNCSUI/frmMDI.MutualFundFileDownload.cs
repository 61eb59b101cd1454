/*
 * Handles mutual fund (MF) and MF Switch data downloads at login and a few other main-window
 * actions. The download method reads the last download date and the skip counters from the history
 * store, may ask the user whether to fetch data, and then either runs an FTP download described by
 * an XML configuration node or records a skipped download. Progress goes through the bwMFFtp
 * worker and the isShowProgress field, and the gbIsMFDownload flag carries the user's Yes answer
 * from the prompts to the download decision. The remaining handlers clear stored graph files,
 * reopen order entry from a graph, change an index combo, and track file-wise equity order
 * responses per exchange from the socket layer.
 */
using EvtaNo.BNCSUI;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using RaldeVia.DrataVex.MarketWatch;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using RKLib.ExportData;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Returns true only after a finished FTP download or a recorded skip. DownloadDetails must
        /// be "MFFTP" or "MFSwitchFTP": it picks the history keys, the prompt text and the XML node
        /// name. With any other value the header stays empty and the last date stays at the
        /// sentinel below.
        /// </summary>
        public bool MFFileDownload(string DownloadDetails)
        {
            string header = string.Empty;
            // A date of 1899-12-31 marks "no MF data present"; the first prompt tests for exactly
            // this value.
            DateTime mfLastDate = new DateTime(1899, 12, 31);
            bool status = false;
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "clsLogon.MFFileDownload", string.Concat(DownloadDetails, " from Application Configuration File"));
                if ("MFFTP".Equals(DownloadDetails))
                {
                    header = "MF";
                    mfLastDate = clsBALCommon.gobjclsLogin.GetLastLoginStatus("MF_DOWNLOADS");
                }
                else if ("MFSwitchFTP".Equals(DownloadDetails))
                {
                    header = "MF Switch";
                    mfLastDate = clsBALCommon.gobjclsLogin.GetLastLoginStatus("MF_SWITCH_DOWNLOADS");
                }

                // currentDate's text is written as the download date into the history rows when a
                // download starts.
                DateTime currentDate = clsBALCommon.gobjclsLogin.GetLastLoginStatus("CM_DATE");
                DateTime currentDrvDate = clsBALCommon.gobjclsLogin.GetLastLoginStatus("CM_DRV_DATE");
                DateTime currentTradeDate = clsBALCommon.gobjclsLogin.GetLastLoginStatus("CM_TRADE_DATE");


                // Both counters are loaded on every call and kept in shared globals, whichever
                // download type is being handled.
                clsVariables.gbMFSkipDownloadCount = clsBALCommon.gobjclsLogin.GetSkipDownloadsCount("MF_SKIP_DOWNLOADS");
                clsVariables.gbMFSwitchSkipDownloadCount = clsBALCommon.gobjclsLogin.GetSkipDownloadsCount("MF_SWITCH_SKIP_DOWNLOADS");

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "MFFileDownload", "Skip Download Count MF: " + clsVariables.gbMFSkipDownloadCount);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "MFFileDownload", "Skip Download Count MF Switch: " + clsVariables.gbMFSwitchSkipDownloadCount);
                DialogResult result;

                // This runs only when no data has ever been recorded and skip-download mode is on.
                // The result is preset to No and compared with the user's answer. A No shows a
                // warning, sets isShowProgress to 2 and returns false without touching history. A
                // Yes sets gbIsMFDownload, which forces the download branch below even in skip
                // mode.
                if (mfLastDate == new DateTime(1899, 12, 31) && clsVariables.gbSkipDownloads)
                {
                    result = DialogResult.No;
                    if (result.Equals(MessageBox.Show(clsMain.gobjFrmMdi, "There is no " + header + " data present. \nDo you want to get the "
                                + header + " data?", header + " Data Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)))
                    {

                        MessageBox.Show(header + " data is not available, hence "
                            + header + " may not work properly.", header + " Data Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        isShowProgress = 2;
                        return false;
                    }
                    else
                    {
                        clsVariables.gbIsMFDownload = true;
                        isShowProgress = 1;
                        Thread.Sleep(10);
                        this.bwMFFtp.ReportProgress(30);

                    }
                }
                // This prompt only appears for MF once the skip counter exceeds 1. For example, a
                // counter of 2 (two skipped logins) asks the user. Yes forces the download. No
                // only sets isShowProgress to 2, so the download still depends on the date test
                // below.
                if (clsVariables.gbMFSkipDownloadCount > 1 && "MFFTP".Equals(DownloadDetails))
                {
                    result = DialogResult.Yes;
                    if (result.Equals(MessageBox.Show(
                        "Available " + header + " data is older than 1 days. \nDo you want to download new data?"
                        , header + " Data Confirmation"
                        , MessageBoxButtons.YesNo
                        , MessageBoxIcon.Question
                        , MessageBoxDefaultButton.Button1)))
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "MFFileDownload", "Skip Download Count Warning YES selected");
                        clsVariables.gbIsMFDownload = true;
                        isShowProgress = 1;
                        Thread.Sleep(10);
                        this.bwMFFtp.ReportProgress(30);

                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "MFFileDownload", "Skip Download Count Warning NO selected");
                        isShowProgress = 2;
                    }


                }
                // This is the same stale-data prompt for MF Switch, driven by its own counter, so
                // each type warns independently.
                if (clsVariables.gbMFSwitchSkipDownloadCount > 1 && "MFSwitchFTP".Equals(DownloadDetails))
                {
                    result = DialogResult.Yes;
                    if (result.Equals(MessageBox.Show(
                        "Available " + header + " data is older than 1 days. \nDo you want to download new data?"
                        , header + " Data Confirmation"
                        , MessageBoxButtons.YesNo
                        , MessageBoxIcon.Question
                        , MessageBoxDefaultButton.Button1)))
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "MFFileDownload", "Skip Download Count Warning YES selected");
                        clsVariables.gbIsMFDownload = true;
                        isShowProgress = 1;
                        Thread.Sleep(10);
                        this.bwMFFtp.ReportProgress(30);

                    }
                    else
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "MFFileDownload", "Skip Download Count Warning NO selected");
                        isShowProgress = 2;
                    }

                }

                var currentTradeDateVal = clsBALCommon.gobjclsLogin.CurrentTradeDate.Date;

                // A download runs when the stored date differs from the current trade date outside
                // skip mode, or when a prompt set gbIsMFDownload. Example: last download 10 Jan,
                // trade date 11 Jan, normal login gives a download. In skip mode without a Yes,
                // control goes to the skip branch instead.
                if (((DateTime.Compare(mfLastDate.Date, clsBALCommon.gobjclsLogin.CurrentTradeDate.Date) != 0 && !clsVariables.gbSkipDownloads)
                        || clsVariables.gbIsMFDownload))
                {
                    isShowProgress = 1;
                    Thread.Sleep(10);
                    this.bwMFFtp.ReportProgress(40);

                    // Clearing the flag here keeps a forced download from carrying over into the
                    // next call.
                    clsVariables.gbIsMFDownload = false;

                    // The open transaction is committed before files are fetched. A new one is
                    // started only after a successful FTP, just before the form reload.
                    clsBALCommon.gobjclsFunction.CommitTranscation();
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "MFFTPDownload", "...MF FTP Started:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"));

                    String tempFTPSchemaPath = clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\Schema.ini";
                    String tempSchemaPath = clsBALCommon.gobjclsVariable.ApplicationDatabaseDirectory + "\\Schema.ini";

                    // The schema file is moved, not copied, into the FTP directory, and only when
                    // the FTP directory lacks one. A later call leaves an existing copy alone.
                    if (!File.Exists(tempFTPSchemaPath) && File.Exists(tempSchemaPath))
                    {
                        System.IO.File.Move(tempSchemaPath, tempFTPSchemaPath);
                    }

                    if ("MFFTP".Equals(DownloadDetails))
                    {
                        // The download date is recorded and the skip counter reset to 0 before the
                        // FTP attempt. So these history rows are already updated even if FTP is
                        // disallowed or fails afterwards.
                        clsBALCommon.gobjclsFunction.UpdateHistoryTable("MF_DOWNLOADS", false, 0, currentDate.ToString());
                        clsBALCommon.gobjclsFunction.UpdateHistoryTable("MF_SKIP_DOWNLOADS", false, 0, currentDate.ToString());
                    }
                    else if ("MFSwitchFTP".Equals(DownloadDetails))
                    {
                        clsBALCommon.gobjclsFunction.UpdateHistoryTable("MF_SWITCH_DOWNLOADS", false, 0, currentDate.ToString());
                        clsBALCommon.gobjclsFunction.UpdateHistoryTable("MF_SWITCH_SKIP_DOWNLOADS", false, 0, currentDate.ToString());
                    }

                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "MFFileDownload", "Setting skip download count to Zero " + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"));

                    #region FTP Download
                    // Two gates must both pass: FTP must be allowed, and the download request flag
                    // must be 'Y'. Failing either shows a message, closes any progress form, logs
                    // the reason and leaves status false.
                    if (clsBALCommon.gobjclsLogin.FTPAllowed)
                    {
                        if (clsBALCommon.gobjclsLogin.FtpDownloadReq == 'Y')
                        {
                            clsVariables.gblnManualCltMstDownload = true;
                            XmlDocument xmlDoc = new XmlDocument();
                            xmlDoc.Load(clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath);
                            // The node is looked up by the DownloadDetails name, for example
                            // //AppConfig/MFFTP. If it is absent, nothing is downloaded, no
                            // message is shown and false is returned.
                            XmlNode xmlNode = xmlDoc.SelectSingleNode("//AppConfig/" + DownloadDetails);
                            if (xmlNode != null)
                            {
                                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "MFFileDownload", "FTP started:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"));

                                // On failure the method returns at once. Progress stays at 40, no
                                // transaction is restarted and the form is not reloaded.
                                if (!clsBALCommon.gobjclsLogin.FtpDownloadFiles(xmlNode))
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "MFFileDownload", "FTP Failed:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"));
                                    return false;
                                }
                                else
                                {
                                    this.bwMFFtp.ReportProgress(90);

                                    clsBALCommon.gobjclsFunction.StartTranscation();
                                    // The main form reload runs after the transaction restart, so
                                    // any data it loads uses the new transaction.
                                    OnMDIFormLoad();
                                    this.bwMFFtp.ReportProgress(100);
                                    status = true;
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Not allowed to download " + header + " Files, FTP download request failed."
                              , header + " Data Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            if (gobjfrmReportProgress != null)
                            {
                                gobjfrmReportProgress.Close();
                            }
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "MFFileDownload", ("FTP Failed:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff") + Environment.NewLine + "FTP Download Req is N"));
                        }
                    }
                    else
                    {
                        MessageBox.Show("Not allowed to download  " + header + "  Files, FTP not allowed."
                                , header + " Data Confirmation", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        if (gobjfrmReportProgress != null)
                        {
                            gobjfrmReportProgress.Close();
                        }
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "MFFileDownload", ("FTP Failed:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff") + Environment.NewLine + "FTP Allowed is false"));
                    }
                    #endregion FTP download
                }
                else
                {
                    // This is the no-download path. isShowProgress is set to 2 whichever
                    // sub-branch follows.
                    isShowProgress = 2;
                    #region Skip Downloads
                    if (clsVariables.gbSkipDownloads)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "MFFileDownload", "Skip Downloads " + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"));
                        var currentDrvDateVal = clsBALCommon.gobjclsLogin.CurrentDrvDate.Date;
                        var currentCmDateVal = clsBALCommon.gobjclsLogin.CurrentCmDate.Date;
                        var skipTradeDateVal = clsBALCommon.gobjclsLogin.CurrentTradeDate.Date;

                        if ("MFFTP".Equals(DownloadDetails))
                        {
                            // The skip counter is raised when the last download date differs from
                            // any of the derivative, cash or trade dates. Example: last download
                            // 10 Jan and all current dates 11 Jan turn a counter of 1 into 2,
                            // stored with the current timestamp. The next login then sees more
                            // than 1 and shows the stale-data prompt.
                            if (DateTime.Compare(mfLastDate.Date, clsBALCommon.gobjclsLogin.CurrentDrvDate.Date) != 0
                                || DateTime.Compare(mfLastDate.Date, clsBALCommon.gobjclsLogin.CurrentCmDate.Date) != 0
                                || DateTime.Compare(mfLastDate.Date, clsBALCommon.gobjclsLogin.CurrentTradeDate.Date) != 0)
                            {
                                clsVariables.gbMFSkipDownloadCount = clsVariables.gbMFSkipDownloadCount + 1;
                                clsBALCommon.gobjclsFunction.UpdateHistoryTable("MF_SKIP_DOWNLOADS", false, Convert.ToInt32(clsVariables.gbMFSkipDownloadCount.ToString()), DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss tt"));
                            }
                        }
                        else if ("MFSwitchFTP".Equals(DownloadDetails))
                        {
                            // This is the MF Switch counterpart; it updates only the switch
                            // counter and its history key.
                            if (DateTime.Compare(mfLastDate.Date, clsBALCommon.gobjclsLogin.CurrentDrvDate.Date) != 0
                                || DateTime.Compare(mfLastDate.Date, clsBALCommon.gobjclsLogin.CurrentCmDate.Date) != 0
                                || DateTime.Compare(mfLastDate.Date, clsBALCommon.gobjclsLogin.CurrentTradeDate.Date) != 0)
                            {
                                clsVariables.gbMFSwitchSkipDownloadCount = clsVariables.gbMFSwitchSkipDownloadCount + 1;
                                clsBALCommon.gobjclsFunction.UpdateHistoryTable("MF_SWITCH_SKIP_DOWNLOADS", false, Convert.ToInt32(clsVariables.gbMFSwitchSkipDownloadCount.ToString()), DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss tt"));
                            }
                        }
                    }
                    else
                    {
                        // This path is reached on a normal login when the stored date equals the
                        // trade date. The matching skip counter is reset to 0, and here the fourth
                        // argument is the old counter's text rather than a date.
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "MFFileDownload", "Normal Login " + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"));
                        if ("MFFTP".Equals(DownloadDetails))
                        {
                            clsBALCommon.gobjclsFunction.UpdateHistoryTable("MF_SKIP_DOWNLOADS", false, 0, clsVariables.gbMFSkipDownloadCount.ToString());
                        }
                        else if ("MFSwitchFTP".Equals(DownloadDetails))
                        {
                            clsBALCommon.gobjclsFunction.UpdateHistoryTable("MF_SWITCH_SKIP_DOWNLOADS", false, 0, clsVariables.gbMFSwitchSkipDownloadCount.ToString());
                        }

                    }
                    // The database integrity check runs on every skip path before status is set to
                    // true.
                    clsBALCommon.gobjclsLogin.CheckDatabaseIntegrity();
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "MFFTPDownload", "...MF FTP Skipped:" + DateTime.Now.ToString("dd MMM yyyy HH:mm:ss:fffffff"));
                    status = true;
                    #endregion Skip Downloads
                }

            }
            catch (Exception MFFTPException)
            {
                // Any exception is logged and isShowProgress set to 2. The method then returns the
                // status reached so far, which is false unless it was already set.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.MainIds, "frmMDI", "MFFileDownload", MFFTPException);
                isShowProgress = 2;
            }
            return status;

        }

        /// <summary>
        /// Deletes every file directly inside the GraphData folder under the default directory's
        /// TWS folder; subfolders are left in place. GetFiles returns full paths, so Path.Combine
        /// hands back the file path unchanged. The success message is shown even when the folder
        /// does not exist. An exception is only logged, and files already deleted stay deleted.
        /// </summary>
        private void mnuClearHistoricalData_Click(object sender, EventArgs e)
        {
            try
            {
                string folderPath = Convert.ToString(clsBALCommon.gobjclsVariable.DefaultDirectory + "/TWS/") + "GraphData";
                if (Directory.Exists(folderPath))
                {
                    string[] textPath = Directory.GetFiles(folderPath);
                    foreach (string file in textPath)
                    {
                        File.Delete(Path.Combine(folderPath, file));
                    }
                }
                MessageBox.Show("The directory is cleared successfully.", "Clear Directory", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GeneralErrors, "frmMDI", "mnuClearHistoricalData_Click", exp);
            }
        }

        /// <summary>
        /// Opens order entry from a chart with the side taken from the enum's first letter, for
        /// example "B" for a B side. Any visible equity ("E"), derivative ("D") or spread ("SS")
        /// order entry form is unloaded first, so only the newly loaded one remains open.
        /// </summary>
        public void showOrderEntryFromGraph(clsConstantsEnums.EnumOrderSide BuySellInd)
        {
            try
            {
                clsBALCommon.gobjclsClientQueries.BuySellInd = BuySellInd.ToString().Substring(0, 1);

                #region close other order entry if already loaded
                if (gobjfrmOrderEntry != null && gobjfrmOrderEntry.Visible)
                {
                    ShowOrderEntry("E", string.Empty, string.Empty, EnumLoadUnload.Unload, clsConstantsEnums.EnumOrderSide.B);
                }
                if (gobjfrmOrderEntryDrv != null && gobjfrmOrderEntryDrv.Visible)
                {
                    ShowOrderEntry("D", string.Empty, string.Empty, EnumLoadUnload.Unload, clsConstantsEnums.EnumOrderSide.B);
                }
                if (gobjfrmSpreadOrderEntry != null && gobjfrmSpreadOrderEntry.Visible)
                {
                    ShowOrderEntry("SS", string.Empty, string.Empty, EnumLoadUnload.Unload, clsConstantsEnums.EnumOrderSide.B);
                }
                #endregion close other order entry if already loaded
                LoadOrderEntry(BuySellInd);
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.GeneralErrors, "frmMDI", "showOrderEntryFromGraph", exp);
            }
        }

        /// <summary>
        /// The combo marker is set to "3" before GetIndexData runs, and the selected position is
        /// stored as the user's third index choice. Errors are logged, and the marker may already
        /// be changed.
        /// </summary>
        private void tscbInquiry2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                gbIndexCombo = "3";
                GetIndexData(tscbInquiry2.Text);
                clsBALCommon.gobjclsVariable.UserIndex3 = tscbInquiry2.SelectedIndex;

            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GeneralErrors, exp);
            }
        }

        #region FTP Orders Response
        /// <summary>
        /// Socket callbacks may arrive off the UI thread. The handler re-invokes itself on the UI
        /// thread and returns, so the body below runs only once, on the UI thread.
        /// </summary>
        private void mobjSocketLayer_TC_INT_EQU_FILE_WISE_ORDERS_UPD_RESP_Received(byte[] pRelayDataReceived)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(this.mobjSocketLayer_TC_INT_EQU_FILE_WISE_ORDERS_UPD_RESP_Received), new object[] { pRelayDataReceived });
                return;
            }
            INT_FILE_WISE_ORDERS_UPD_RESP lobjStructDnResp = new INT_FILE_WISE_ORDERS_UPD_RESP();
            // Parsing and Twiddle run before the try block, so an exception from them is not
            // logged by this handler.
            lobjStructDnResp = StructureFactory<INT_FILE_WISE_ORDERS_UPD_RESP>.GetStructure(pRelayDataReceived);
            lobjStructDnResp.Twiddle();

            try
            {
                clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.Prod, clsConstantsEnums.EnumAlgoMessageType.PreOpen, "FTPUpdateEqOrders : lstEqOrdResp collection before Addition : mlstFileEqOrd count : " + mlstFileEqOrd.Count.ToString());
                // Every response is appended to the shared list, including 'D' messages. The list
                // keeps growing across calls and is passed whole to FTPUpdateEqOrders.
                mlstFileEqOrd.Add(lobjStructDnResp);
                clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.Prod, clsConstantsEnums.EnumAlgoMessageType.PreOpen, "FTPUpdateEqOrders : lstEqOrdResp collection After Addition : mlstFileEqOrd count : " + mlstFileEqOrd.Count.ToString());
                // 'D' responses are only stored. All other types update per-exchange status: "ALL"
                // sets both BSE and NSE, while "BSE" or "NSE" sets only that exchange.
                if (lobjStructDnResp.MsgType != 'D')
                {
                    if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "ALL")
                    {
                        mblnBseFileEqOrdDone = DownladStatus.DATA_RECEIVED;
                        mblnNseFileEqOrdDone = DownladStatus.DATA_RECEIVED;
                    }
                    else
                    {
                        if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "BSE")
                        {
                            mblnBseFileEqOrdDone = DownladStatus.DATA_RECEIVED;
                        }
                        if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "NSE")
                        {
                            mblnNseFileEqOrdDone = DownladStatus.DATA_RECEIVED;
                        }
                    }
                    // A response with zero records moves the named exchange straight from
                    // DATA_RECEIVED to DONE, so no upload or update is started for it.
                    if (lobjStructDnResp.TotalNumOfRec == 0)
                    {
                        if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "ALL")
                        {
                            mblnBseFileEqOrdDone = DownladStatus.DONE;
                            mblnNseFileEqOrdDone = DownladStatus.DONE;
                        }
                        else
                        {
                            if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "BSE")
                            {
                                mblnBseFileEqOrdDone = DownladStatus.DONE;
                            }
                            if (clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim() == "NSE")
                            {
                                mblnNseFileEqOrdDone = DownladStatus.DONE;
                            }
                        }
                    }
                    else
                    {
                        // The operation code picks the next step. "L" starts the file order
                        // upload. Codes other than "E" and "S" update orders from the accumulated
                        // list. "E" and "S" process the named file with the message code,
                        // exchange, file name, operation and an empty group list.
                        if (lobjStructDnResp.Operation.ToString() == "L")// Start Loop
                        {
                            this.StartEqFileOrderUpload();
                        }
                        else if (lobjStructDnResp.Operation.ToString() != "E" && lobjStructDnResp.Operation.ToString() != "S")
                        {
                            FTPUpdateEqOrders(ref mlstFileEqOrd);
                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.Prod, clsConstantsEnums.EnumAlgoMessageType.PreOpen, "FTPUpdateEqOrders Thread started with  mlstFileEqOrd count : " + mlstFileEqOrd.Count.ToString());
                            List<string> GroupFiles = new List<string>();

                            FTPOrdersFile((clsConstantsEnums.EnumInternalTranscode)lobjStructDnResp.IntRespHeader.MsgCode, clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.Exch).Trim(),
                                clsBALCommon.gobjclsFunction.getString(lobjStructDnResp.FileName).Trim(), lobjStructDnResp.Operation.ToString().Trim(), GroupFiles);
                            clsBALCommon.gobjclsFunction.LogAlgoInformation(clsConstantsEnums.EnumAlgoType.Prod, clsConstantsEnums.EnumAlgoMessageType.PreOpen, "EQ : lobjStructDnResp.IntRespHeader.SeqNo " + lobjStructDnResp.IntRespHeader.SeqNo.ToString() + " lobjStructDnResp.TotalNumOfRec :" + lobjStructDnResp.TotalNumOfRec.ToString());
                        }
                    }

                }
            }
            catch (Exception exp)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.GeneralErrors, exp);
            }
        }
        #endregion FTP Orders Response
    }
}
