/*
 * Handles a group of frmMDI events: server responses to date-of-birth and proxy-detail checks, a
 * background worker that loads FTP files into database tables, an idle-time auto lock, keep-alive
 * timer rescheduling, and several menu and toolbar clicks. Socket responses arrive as byte arrays
 * on another thread. They are moved onto the UI thread, converted into structures and branched on
 * the header ErrorId. The FTP worker and its completion handler share clsVariables.gbIsFtpFile.
 * DoWork sets it after a single-file load, and the completion handler clears it and skips the
 * commit-and-reload path it otherwise takes.
 */
using System;
using System.Data;
using System.Text;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using System.Media;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.VisualBasic;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
namespace EvtaNo.BNCSUI
{
    public partial class frmMDI
    {


       





        /// <summary>
        /// Handles speedex DOB Validation Response
        /// </summary>
        private void mobjSocketLayer_TC_SPEEDEX_DOB_VAL_RESP_Received(byte[] data)
        {
            // Socket callbacks run off the UI thread, but this handler closes forms and shows
            // message boxes, so it must run on the thread that owns the form.
            if (this.InvokeRequired)
            {
                // Invoke blocks until the re-entered call finishes on the UI thread.
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_SPEEDEX_DOB_VAL_RESP_Received), new object[] { data });
                // The return stops the original background call from running the body a second
                // time.
                return;
            }

            try
            {
                // The empty instance exists only to supply its runtime type to the
                // byte-to-structure conversion.
                InteractiveStructure.INT_DOWNLOAD_ERROR_RESP stcDownloadError = new InteractiveStructure.INT_DOWNLOAD_ERROR_RESP();

                // The bytes are mapped onto INT_DOWNLOAD_ERROR_RESP, so the buffer has to match
                // that layout for the header fields to be read correctly.
                stcDownloadError = (InteractiveStructure.INT_DOWNLOAD_ERROR_RESP)clsBALCommon.ConvertByteTOStructure(data, stcDownloadError.GetType());
                // Twiddle is called before any field is read, so every check below sees the value
                // it leaves.
                stcDownloadError.Twiddle();
                // This check stands apart from the if/else chain below. A response with ErrorId 97
                // fails the 0 and 26 tests, so it also reaches the final else branch after this
                // block.
                if (stcDownloadError.IntRespHeader.ErrorId == 97)
                {
                    // Only users whose UserType is 'W' are forced out on this code. Other users go
                    // straight on to the chain below.
                    if ('W'.Equals(clsBALCommon.gobjclsLogin.UserType))
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("Maximum number of tries for Date of Birth input has been reached. System is exiting.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // ForcefulExit is set before Application.Exit so that the closing logic
                        // can see the exit was forced.
                        clsBALCommon.gobjclsVariable.ForcefulExit = true;
                        Application.Exit();
                        // Form close further activities will take place on form closing.
                    }
                }
                // ErrorId 0 means the date of birth was accepted. The done flag is set before the
                // DOB form closes and before the client-authentication form continues, so that
                // later code sees it already set.
                if (stcDownloadError.IntRespHeader.ErrorId == 0)
                {
                    clsVariables.gblnSpeedexDOBValDone = true;

                    //set done flag to true

                    gobjfrmDOB.Close();

                    //done is placed with any value, because we directly want to check master download
                    clsMain.gobjFrmMdi.gobjfrmClientAuthSuccess.continueClick();

                    // The status text is built from the client id, for example "C123 Client
                    // Details Download in Progress...".
                    clsBALCommon.gobjclsSystemMessages.SendSystemMessage(clsVariables.gstrClientId + " Client Details Download in Progress...");
                }
                //If Error Code is 26 then Application will be closed.       
                else if (stcDownloadError.IntRespHeader.ErrorId == 26)
                {
                    // On code 26 the DOB form is closed first. The flag is then cleared so the
                    // validation does not count as done, and a localized USER_LOCKED message is
                    // shown before the application exits.
                    gobjfrmDOB.Close();

                    //setting value to false for spedex dob validation done
                    clsVariables.gblnSpeedexDOBValDone = false;

                    // The message text comes from the TWSResMgr resource manager under the key
                    // USER_LOCKED, so it follows the loaded resources.
                    MessageBox.Show(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("USER_LOCKED"), "USER ID LOCKED", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    Application.Exit();

                }
                else
                {
                    ////setting value to false for spedex dob validation done
                    clsVariables.gblnSpeedexDOBValDone = false;

                    // Any other code is treated as a wrong date. The user stays on the DOB form
                    // and can try again.
                    MessageBox.Show("Date of Birth is incorrect", "Date of Birth Validation Failed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The picker is first cleared, then given a custom format, then set to a date
                    // written in that same format. The string "01 01 1900" has to match "dd MM
                    // yyyy" to be parsed.
                    gobjfrmDOB.dtpDOB.Text = "";
                    gobjfrmDOB.dtpDOB.CustomFormat = "dd MM yyyy";
                    gobjfrmDOB.dtpDOB.Text = "01 01 1900";
                    //enabling continue/submit button again so that use can again enter correct DOB
                    gobjfrmDOB.btnSubmit.Enabled = true;
                }

            }
            catch (Exception objException)
            {
                // Failures are logged as CRITICAL and are not shown to the user.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmMDI", "mobjSocketLayer_TC_SPEEDEX_DOB_VAL_RESP_Received", objException, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL);
            }

        }

        private void frmMDI_Deactivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread. e.Argument must be a boxed short. A zero value runs
        /// the full pass over dictToFileTableFTP, and any other value is a file id for a single
        /// download. A boxed value of another type makes the cast throw, and the catch below logs
        /// it.
        /// </summary>
        private void bwFtpWorker_DoWork(System.Object sender, DoWorkEventArgs e)
        {
            try
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmMDI-BwftpDoWorker Thread First line", "");
                // A value of 0 selects the full pass, and any non-zero value is looked up as one
                // file id.
                if ((short)e.Argument != 0)
                {
                    // Id 53 is skipped only when the mutual-fund flag is off. With the flag on, it
                    // is processed like any other id.
                    if (!clsVariables.gblnMutualFund)
                    {
                        if ((short)e.Argument == 53)
                        {
                            // This return and the one on a missing gz entry leave gbIsFtpFile
                            // unchanged. The completion handler then acts on whatever value the
                            // flag already held.
                            return;
                        }
                    }

                    // The id must be present in all three dictionaries (file name, table and
                    // extension). If any one lacks it, nothing is downloaded and the id is logged.
                    if (clsVariables.dictFtpFileIdList.ContainsKey((short)e.Argument) && clsVariables.dictFtpFileTableList.ContainsKey((short)e.Argument) && clsVariables.dictFtpFileExtList.ContainsKey((short)e.Argument))
                    {
                        string lstrFileName = clsVariables.dictFtpFileIdList[(short)e.Argument];
                        string lstrTableName = clsVariables.dictFtpFileTableList[(short)e.Argument];
                        string lstrFileExt = clsVariables.dictFtpFileExtList[(short)e.Argument];

                        // The local path is the FTP directory, a backslash and the trimmed file
                        // name, with the whole result trimmed again. It is passed by ref, so
                        // DownloadFile can change it.
                        string lstrDownloadedFile = Strings.Trim(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + Strings.Trim(lstrFileName));

                        if (clsBALCommon.gobjclsLogin.DownloadFile(lstrFileName, lstrFileExt, ref lstrDownloadedFile))
                        {
                            // For a "gz" download, dictFtpGzFileList gives a different file name.
                            // The SaveToDb path below is built from that name instead of the
                            // downloaded one.
                            if (lstrFileExt == "gz")
                            {
                                if (clsVariables.dictFtpGzFileList.ContainsKey((short)e.Argument))
                                {
                                    lstrFileName = clsVariables.dictFtpGzFileList[(short)e.Argument];
                                }
                                else
                                {
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "bwFtpWorker_DoWork", "txt file not found " + e.Argument.ToString());
                                    return;
                                }
                            }
                           
                            // The flag is set before the table is touched. The completion handler
                            // sees a single-file run even if the flush or load below throws.
                            clsVariables.gbIsFtpFile = true;
                            // The table is flushed before the load, so the file's rows replace the
                            // table's contents rather than being added to them.
                            clsBALCommon.gobjclsFunction.FlushTable(lstrTableName);

                            // The path here is rebuilt from lstrFileName, which holds the
                            // gz-mapped name for gz files, rather than taken from
                            // lstrDownloadedFile.
                            clsBALCommon.gobjclsUpdateRequest.SaveToDb(Strings.Trim(clsBALCommon.gobjclsVariable.ApplicationFTPDirectory + "\\" + Strings.Trim(lstrFileName)), lstrTableName, true);

                            // After the load, some tables are also held in memory. Those cached
                            // DataTables are rebuilt here so they match the new rows. Other tables
                            // are only logged.
                            switch (lstrTableName)
                            {
                                // One table feeds two caches, one for NSE and one for BSE, so both
                                // are rebuilt.
                                case "MF_EXCH_SERIES_OPERATION_TIME":
                                    clsVariables.tblNseExchSeriesOpTime = clsBALCommon.gobjclsFunction.PopulatetblNseExchSeriesOpTime();
                                    clsVariables.tblBseExchSeriesOpTime = clsBALCommon.gobjclsFunction.PopulatetblBseExchSeriesOpTime();
                                    break;
                                case "OFB_SECURITY_MASTER":
                                    clsVariables.tblofbSecurityMaster = clsBALCommon.gobjclsFunction.PopulatetblOfbSecurityMaster();
                                    break;
                                default:
                                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "bwFtpWorker_DoWork--switch case", "lstrTableName:" + lstrTableName);
                                    break;
                            }
                           

                        }
                        else
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "bwFtpWorker_DoWork", "unable to download file id " + e.Argument.ToString());
                        }
                    }
                    else
                    {
                       clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "bwFtpWorker_DoWork", "file not present in collection " + e.Argument.ToString());
                    }
                }
                else
                {
                    // In the full pass, only the MFD_SCHEME_SWITCH_MASTER entry is loaded into the
                    // database. A history row is written for every entry, stamped with the current
                    // CM date.
                    foreach (KeyValuePair<string, string> kvP in clsBALCommon.gobjclsLogin.dictToFileTableFTP)
                    {
                        if (kvP.Value == "MFD_SCHEME_SWITCH_MASTER")
                        {
                            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmMDI-BwftpDoWorker Thread Inside For loop Table Name: ", kvP.Value.ToString());
                            clsBALCommon.gobjclsLogin.SaveToDb(kvP.Key.ToString(), kvP.Value.ToString());
                        }
                        clsBALCommon.gobjclsFunction.UpdateHistoryTable(kvP.Value.ToString(), true, 0, Convert.ToString(clsBALCommon.gobjclsLogin.CurrentCmDate));
                        // The FTP_STATUS history row is written once per dictionary entry, inside
                        // the loop, and not once after it.
                        clsBALCommon.gobjclsFunction.UpdateHistoryTable("FTP_STATUS", true, 0, Convert.ToString(clsBALCommon.gobjclsLogin.CurrentCmDate));
                    }

                    // Cleared at the end of the full pass. It is not reached if the loop throws.
                    clsVariables.gbFromSingleFileDwnld = false;
                }


            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmMDI", "bwFtpWorker_DoWork", objException);
            }
            finally
            {
                // The finally block closes the SFTP connection on every exit path, including the
                // early returns and exceptions, whenever the registry mode is SFTP.
                if (clsVariables.RegistryFTPMode == clsConstantsEnums.EnumFtpMode.SFTP)
                {
                    clsBALCommon.gobjclsFunction.SftpConnClose();
                }
            }
        }
        /// <summary>
        /// Completion of the FTP worker. When gbIsFtpFile is set, a single-file run took place. The
        /// flag is reset so the next run starts clean, only a timestamp is logged, and the form is
        /// not reloaded.
        /// </summary>
        private void bwFtpWorker_RunWorkerCompleted(System.Object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (clsVariables.gbIsFtpFile)
                {
                    clsVariables.gbIsFtpFile = false;
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "2", DateTime.Now.ToString());
                }
                else
                {
                    // When the flag is clear and the worker was not cancelled, pending work is
                    // committed and the MDI load logic runs again.
                    if (e.Cancelled)
                    {
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "bwFtpWorker_RunWorkerCompleted", "file not updated properly");
                    }
                    else if (e.Cancelled)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow("FTP of Some Mutual fund files has not been done Properly.Please update.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // CommitRestartTranscation is called before OnMDIFormLoad, so the reload
                        // runs after the commit.
                        clsBALCommon.gobjclsFunction.CommitRestartTranscation();

                        //load is called irrespwctive of complete file or table wise ftp
                        OnMDIFormLoad();
                    }
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmMDI", "bwFtpWorker_RunWorkerCompleted", objException);
                // The flag is also cleared on failure, so one failed completion does not carry the
                // single-file state into the next run.
                clsVariables.gbIsFtpFile = false;
            }
        }

        /// <summary>
        /// Locks the screen once the user has been idle for at least UserSetAutoLockValue seconds.
        /// It uses the Win32 GetLastInputInfo call, which gives the tick count of the last keyboard
        /// or mouse input.
        /// </summary>
        public void AutoLock()
        {
            try
            {
                InteractiveStructure.LASTINPUTINFO LastInPut = new InteractiveStructure.LASTINPUTINFO();
               
                // GetLastInputInfo requires cbSize to hold the structure size before the call.
                LastInPut.cbSize = (uint)Marshal.SizeOf(LastInPut);
                LastInPut.dwTime = 0;

                if ((GetLastInputInfo(ref LastInPut)))
                {
                    // Idle seconds are the milliseconds since the last input divided by 1000,
                    // using integer division. With a setting of 300 and 301000 ms idle, 300 - 301
                    // = -1, so the screen locks. With 299999 ms idle, 300 - 299 = 1, so it does
                    // not.
                    if ((clsBALCommon.gobjclsVariable.UserSetAutoLockValue - ((Environment.TickCount - LastInPut.dwTime)) / 1000) <= 0)
                    {
                        // A lock form is created only when none exists or the old one was
                        // disposed. An existing, undisposed instance leaves things as they are, so
                        // repeated calls do not stack lock dialogs.
                        if (gobjfrmSysLock == null)
                        {
                            gobjfrmSysLock = new frmSysLock();
                            gobjfrmSysLock.Owner = this;
                            gobjfrmSysLock.StartPosition = FormStartPosition.CenterScreen;
                            // ShowDialog blocks this call until the lock form closes.
                            gobjfrmSysLock.ShowDialog();
                        }
                        else if (gobjfrmSysLock.IsDisposed)
                        {
                            // A disposed form cannot be shown again, so a fresh instance replaces
                            // it before the modal display.
                            gobjfrmSysLock = new frmSysLock();
                            gobjfrmSysLock.Owner = this;
                            gobjfrmSysLock.StartPosition = FormStartPosition.CenterScreen;
                            gobjfrmSysLock.Activate();
                            gobjfrmSysLock.Visible = false;
                            gobjfrmSysLock.Focus();
                            gobjfrmSysLock.ShowDialog();
                        }
                     }
                }
                
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmMDI", "AutoLock", objException);
            }
        }



        /// <summary>
        /// The mouse-hover handlers for several toolbar buttons all move focus to ctlMDI when the
        /// pointer rests on the button.
        /// </summary>
        private void tsbSell_MouseHover(object sender, EventArgs e)
        {
            ctlMDI.Focus();
        }

        private void tsbMktbyPrice_MouseHover(object sender, EventArgs e)
        {
            ctlMDI.Focus();
        }

        private void tsbExit_MouseHover(object sender, EventArgs e)
        {
            ctlMDI.Focus();
        }

        private void tsbBuy_MouseHover(object sender, EventArgs e)
        {
            ctlMDI.Focus();
        }

        private void tsbMktWatch_MouseHover(object sender, EventArgs e)
        {
            ctlMDI.Focus();
        }


        /// <summary>
        /// Sends an IVRS message in the form "flag|clientId|I". The first send uses flag 0 and sets
        /// mbIVRSLogOffReq. Any click after that sends flag 1 while the request flag stays set.
        /// </summary>
        private void mnuLoginIPOT_Click(object sender, EventArgs e)
        {
            string strIvrsData = string.Empty;
            try
            {
                // The IPOT process check applies only before the first send. Once mbIVRSLogOffReq
                // is true, the message is sent whether or not the process is running.
                if (Process.GetProcessesByName("IPOT").Length == 0 && !clsVariables.mbIVRSLogOffReq)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("First Login to IPO.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            if (!clsVariables.mbIVRSLogOffReq)
            {
                // The request flag is set before the send, so a later click takes the "1" branch
                // even if this send fails and is logged.
                strIvrsData = "0|" + clsVariables.gstrClientId + "|I";
                clsVariables.mbIVRSLogOffReq = true;
                mobjBBSocketLayer.SendDataToIVRS(strIvrsData);
            }
            else
            {
                strIvrsData = "1" + "|" + clsVariables.gstrClientId + "|I";
                mobjBBSocketLayer.SendDataToIVRS(strIvrsData);
            }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmMDI", "mnuLoginIPOT_Click", objException);
            }
        }
        #region mnuFATCA_Click

        private void mnuFATCA_Click(object sender, EventArgs e)
        {
            try
            {
                // A live instance is closed first. A new form is then built only when the field is
                // null.
                if (gobjfrmFATCA != null && gobjfrmFATCA.IsDisposed != true)
                {
                    gobjfrmFATCA.Close();
                }
                if (gobjfrmFATCA == null)
                {
                    // The form receives the main socket layer, so it sends and receives through
                    // the same connection as the MDI.
                    gobjfrmFATCA = new frmFATCA(mobjSocketLayer);
                    gobjfrmFATCA.Owner = clsMain.gobjFrmMdi;
                    gobjfrmFATCA.ShowInTaskbar = false;
                    gobjfrmFATCA.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmFATCA.Show();
                    gobjfrmFATCA.Focus();
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmMDI", "mnuFATCA_Click", objException);
            }
        }
        #endregion

        private void tsbAddSecurity_MouseHover(object sender, EventArgs e)
        {
            ctlMDI.Focus();
        }

        /// <summary>
        /// The toolbar button reuses the menu handler, so both entry points behave the same.
        /// </summary>
        private void tsbAddSecurity_Click(object sender, EventArgs e)
        {
            mnuAddModSecurity_Click(sender, e);
        }

        /// <summary>
        /// The toolbar button reuses the Open Positions menu handler.
        /// </summary>
        private void tsbOpenPosition_Click(object sender, EventArgs e)
        {
            mnuOpenPositions_Click(sender, e);
        }

        /// <summary>
        /// The menu caption holds the state. "Recover Session" switches recovery on and relabels
        /// the item "Normal Session", and the next click reverses it. Changing either caption
        /// string breaks the toggle.
        /// </summary>
        private void mnuRecoveQueries_Click(object sender, EventArgs e)
        {
            if (mnuRecoveQueries.Text== "Recover Session")
            {
                clsVariables.gbRecoverQueries = true;
                mnuRecoveQueries.Text = "Normal Session";
            }
            else
            {
                clsVariables.gbRecoverQueries = false;
                mnuRecoveQueries.Text = "Recover Session";
            }
        }

        /// <summary>
        /// Passes raw broadcast bytes to the broadcast socket layer. If that layer has not been
        /// created, the data is dropped without an error.
        /// </summary>
        public void CallBcastFunction(byte[] data)
        {
            try
            {

                if (mobjBcastSocketLayer != null)
                {
                    mobjBcastSocketLayer.OnBCastDataArrival(data);
                }
                    
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmMDI", "CallBcastFunction", objException);
            }
        }

        private void mnuFundTransfer_Click(object sender, EventArgs e)
        {
            try
            {
                // A hidden instance is discarded so the next step builds a new form. A visible one
                // is kept, so clicking while the form is open does nothing.
                if (gobjfrmFundTransfer != null)
                {
                    if (!gobjfrmFundTransfer.Visible)
                    {
                        gobjfrmFundTransfer = null;
                    }
                }

                if (gobjfrmFundTransfer == null)
                {
                    gobjfrmFundTransfer = new frmFundTransfer(mobjSocketLayer);
                    gobjfrmFundTransfer.ShowInTaskbar = false;
                    gobjfrmFundTransfer.Owner = this;
                    gobjfrmFundTransfer.Show();

                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmMDI", "mnuFundTransfer_Click", objException);
            }
        }

        /// <summary>
        /// Proxy Details Response
        /// </summary>
        /// response will be sent in case of proxy activated client

        private void mobjSocketLayer_TC_PROXY_DETAILS_VAL_RESP_Received(byte[] data)
        {
            // Socket callbacks arrive off the UI thread. The call is re-sent through Invoke, and
            // the original call returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new DelegateForCrossThrading(mobjSocketLayer_TC_PROXY_DETAILS_VAL_RESP_Received), new object[] { data });
                return;
            }

            try
            {
                InteractiveStructure.INT_PROXY_VAL_RESP stcProxyDetailsRes = new InteractiveStructure.INT_PROXY_VAL_RESP();
                stcProxyDetailsRes = (InteractiveStructure.INT_PROXY_VAL_RESP)clsBALCommon.ConvertByteTOStructure(data, stcProxyDetailsRes.GetType());
                stcProxyDetailsRes.Twiddle();
                // On success, the proxy form is created and shown only once. Each later success
                // passes its response to the same instance through ProxyDetailsResponse.
                if (stcProxyDetailsRes.IntRespHeader.ErrorId == 0)
                {
                    //in case gobjfrmProxyDetails is null, create a new object and show it.
                    if (gobjfrmProxyDetails == null)
                    {
                        gobjfrmProxyDetails = new frmProxyDetails();
                        gobjfrmProxyDetails.Owner = this;
                        gobjfrmProxyDetails.StartPosition = FormStartPosition.CenterScreen;
                        
                        gobjfrmProxyDetails.Show();
                    }
                    gobjfrmProxyDetails.ProxyDetailsResponse(stcProxyDetailsRes);
                }
                else if (stcProxyDetailsRes.IntRespHeader.ErrorId != 0)
                {
                    // Any non-zero ErrorId gives the same message. The specific code is not shown
                    // to the user.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Proxy Details are not available", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmMDI", "mobjSocketLayer_TC_PROXY_DETAILS_VAL_RESP_Received", objException, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL);
            }
        }

        #region mnuGTDOrderBook_Click


        private void mnuGTDOrderBook_Click(object sender, EventArgs e)
        {
            try
            {
                // UnloadForm is called only on an instance that is not disposed. A new form is
                // built only when the field is null.
                if (gobjfrmGTDOrderBook != null)
                {
                    if (gobjfrmGTDOrderBook.IsDisposed != true)
                    {
                        gobjfrmGTDOrderBook.UnloadForm();
                    }
                }

                if (gobjfrmGTDOrderBook == null)
                {

                    // The order book gets the shared socket layer and is owned by the main MDI
                    // form referenced through clsMain.
                    gobjfrmGTDOrderBook = new frmGTDOrderBook(mobjSocketLayer);
                    gobjfrmGTDOrderBook.Owner = clsMain.gobjFrmMdi;
                    gobjfrmGTDOrderBook.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmGTDOrderBook.Show();
                    gobjfrmGTDOrderBook.Focus();
                }
            }
            catch (Exception objException)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmMDI", "mnuGTDOrderBook_Click", objException);
            }
        }
        #endregion mnuGTDOrderBook_Click
        /// <summary>
        /// Keep-alive cycle. A keep-alive request is sent only when both the selective-broadcast
        /// socket and the main socket report Connected. In either case the timers are stopped and
        /// restarted, so checking continues.
        /// </summary>
        private void tmrThreadingKeepAlive_TimerCallback(object state)
        {
            try
            {
              
                if (mobjSelectiveBcast.mobjSelectiveSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.Connected && mobjSocketLayer.mobjMartixSock.State == RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket.WinsockStates.Connected)
                {
              
                    // The timers are stopped before the request and restarted after it, so the
                    // response timeout is measured from this request and not from an earlier one.
                    StopKeepAliveThreadingTimer();
                    StopKeepAliveRespThreadingTimer();
                    // The selective response timer is used only when public or selective broadcast
                    // checking is enabled. Its stop and start both use the same condition.
                    if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                    {
                        StopKeepAliveSelectiveRespThreadingTimer();
                    }
                    KeepAliveRequest();
                    StartKeepAliveThreadingTimer();
                    StartKeepAliveRespThreadingTimer();
                    if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                    {
                        StartKeepAliveSelectvieRespThreadingTimer();
                    }
                }
                else
                {
                    // When disconnected, no request is sent, but the timers restart so the check
                    // runs again on the next interval.
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "tmrThreadingKeepAlive_TimerCallback", "connection found disconnected");
                    StopKeepAliveThreadingTimer();
                    StopKeepAliveRespThreadingTimer();
                    if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                    {
                        StopKeepAliveSelectiveRespThreadingTimer();
                    }
                    StartKeepAliveThreadingTimer();
                    StartKeepAliveRespThreadingTimer();
                    if (clsVariables.gbPublicChk || clsVariables.gbSelectiveChk)
                    {
                        StartKeepAliveSelectvieRespThreadingTimer();
                    }
                }
            }
            catch (Exception objException)
            {
                // Failures in the callback are logged as CRITICAL and are not rethrown.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.INTERACTIVE, "frmMDI", "tmrThreadingKeepAlive_TimerCallback", objException, string.Empty, clsConstantsEnums.EnumCriticality.CRITICAL);
            }
        }
    }
}
