/*
 * Runs the reconnect resync of orders, trades and order instructions for the main MDI window, and
 * opens or re-activates several child windows. ReconnectUpdateOrdersTrades asks the user, then
 * calls ReconnectUpdateClientOrderBook, which clears three local stores and sends inquiry requests
 * to the order server, and then starts the FTP download of orders and trades. Both paths reset a
 * set of shared download-status flags on clsMain.gobjFrmMdi and start
 * tmr_ReConnect_UpdateOrdersTrades. Its Tick handler only reads those flags every five seconds and
 * stops once each is NONE or DONE. The reset must therefore come before any request is sent.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using System.Security.Cryptography;
using INT_UPDATE_COMMON_REQ = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure.INT_UPDATE_COMMON_REQ;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        /// <summary>
        /// Table name passed to TcpDeleteLdb so the local order-instruction store is emptied before
        /// the resync requests run.
        /// </summary>
        private const string _clientOrderBook = "ORDER_INSTRUCTION";


        /// <summary>
        /// Polling timer shared by both reconnect paths; each request send and the
        /// orders-and-trades path re-arm it at 5000 ms, and the Tick handler below disables it once
        /// every status flag settles.
        /// </summary>
        private System.Windows.Forms.Timer tmr_ReConnect_UpdateOrdersTrades;
        /// <summary>
        /// Ends any running process named KillExisting, then launches KillExisting.exe from the
        /// application folder, hidden and without a window, if that file exists; it does not wait
        /// for the new process. Any failure, such as a Kill that is refused, is logged at low
        /// criticality and swallowed.
        /// </summary>
        private void KillTWS()
        {
            try
            {
                Process[] processObj = Process.GetProcessesByName("KillExisting");

                foreach (Process process in processObj)
                {
                    // Kill does not wait for the process to exit, so the new instance below may
                    // start while an old one is still shutting down.
                    process.Kill();
                }

                //Kill Process New
                if (System.IO.File.Exists(clsBALCommon.gobjclsVariable.ExeAppPath + "\\KillExisting.exe"))
                {
                    Process process = new Process();

                    process.StartInfo.FileName = clsBALCommon.gobjclsVariable.ExeAppPath + "\\KillExisting.exe";
                    process.StartInfo.CreateNoWindow = true;
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    process.Start();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(
                   clsConstantsEnums.EnumLogFOR.Within_Exception, "KillTWS", string.Empty, ex, string.Empty,
                   clsConstantsEnums.EnumCriticality.Low, clsConstantsEnums.EnumRespOutputColor.Orange,
                   string.Empty,
                   clsConstantsEnums.EnumRequestType.FR_REQ);
            }
        }

        #region Reconnect_UpdateOrderbook

        /// <summary>
        /// Returns false when the user declines or any step throws, and true after all four
        /// inquiries are sent; the caller uses false to decide that it must start the polling timer
        /// itself.
        /// </summary>
        private bool ReconnectUpdateClientOrderBook()
        {
            byte[] arrBufferCOmm = null;
            INT_UPDATE_COMMON_REQ objUpdCommonReq = new INT_UPDATE_COMMON_REQ();
            // This fixed date becomes the last-update time in every request. It is built from its
            // parts, so it does not depend on the current culture's day/month order.
            DateTime dtDate = new DateTime(1889, 12, 31, 0, 0, 0);

            try
            {
                // Resetting to NONE clears any REQUESTED left from an earlier attempt, which would
                // otherwise keep the Tick handler polling; only the segments requested below are
                // moved to REQUESTED again.
                clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnTrdAllocDnload = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnEqOIDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnDrvOIDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnEqAlgoOIDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnDrvAlgoOIDone = DownladStatus.NONE;
                clsBALCommon.gobjclsUpdateRequest.mblnOnlyFTPDownloadFiles = clsUpdateRequest.DownladStatus.NONE;
                clsVariables.UpdateNSEOrdersAndTrades = false;
                clsVariables.UpdateNSEDRVOrdersAndTrades = false;
                clsVariables.UpdateBSEOrdersAndTrades = false;
                clsVariables.UpdateBSEDRVOrdersAndTrades = false;
                clsVariables.UpdateALLOrdersAndTrades = false;
                clsVariables.UpdateOrdersAndTrades = false;

                // Asked after the reset and before any deletion, so declining leaves the local
                // stores intact while the flags are already reset.
                if (MessageBox.Show("Updation of Client Order Book may take some time. Would you like to continue ?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return false;
                }

                // Clears the local order-instruction, audit-trail and algo order-instruction
                // stores, so nothing from before the reconnect remains in them when the inquiries
                // below are sent.
                TcpDeleteLdb(_clientOrderBook, string.Empty, string.Empty); //ORDER_INSTRUCTION
                TcpDeleteLdb("AUDIT_TRAIL", string.Empty, string.Empty);
                TcpDeleteLdb("ALGO_OIB", string.Empty, string.Empty);

                // X picks the inquiry (1 = order-instruction update, 2 = new algo order) and h
                // picks the segment (1 = equity, 2 = derivative), so four requests go out in the
                // order X1h1, X1h2, X2h1, X2h2. The same request object is reused, so a field not
                // set in an iteration keeps its value from the previous one.
                for (Int32 X = 1; X <= 2; X++)
                {
                    for (Int32 h = 1; h <= 2; h++)
                    {
                        objUpdCommonReq.IntReqHeader.SeqNo = 1000;
                        // Header fields are fixed-width char arrays; the exchange id is padded
                        // with spaces to six characters, and every request carries NSE here
                        // whatever the segment.
                        objUpdCommonReq.IntReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        objUpdCommonReq.IntReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                        objUpdCommonReq.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();


                        if (X == 1)
                            objUpdCommonReq.IntReqHeader.InternalTransCode = Convert.ToInt16((Int32)clsConstantsEnums.EnumInternalTranscode.OI_ORD_UPDATE_INQUIRY_REQ_IN);
                        else
                            objUpdCommonReq.IntReqHeader.InternalTransCode = Convert.ToInt16((Int32)clsConstantsEnums.EnumInternalTranscode.NEW_ALGO_ORDER_INQ_REQ_IN);

                        // Length is the marshalled size of the whole request struct, so any change
                        // to the struct layout changes the length sent.
                        objUpdCommonReq.IntReqHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(objUpdCommonReq));

                        // A segment is tagged and its two status flags set to REQUESTED only when
                        // the user is logged into at least one exchange for it. For example, with
                        // only gblnNSEDrv set, h = 1 changes nothing and h = 2 sets Segment to D
                        // and both derivative flags.
                        if ((h == 1))
                        {
                            if (clsVariables.gblnBSE || clsVariables.gblnNSE)
                            {
                                objUpdCommonReq.IntReqHeader.Segment = "E".PadRight(1).ToCharArray();
                                clsMain.gobjFrmMdi.mblnEqOIDone = DownladStatus.REQUESTED;
                                clsMain.gobjFrmMdi.mblnEqAlgoOIDone = DownladStatus.REQUESTED;
                                clsBALCommon.gobjclsFunction.LogData("ReconnectUpdateClientOrderBook : clsMain.gobjFrmMdi.mblnEqOIDone : " + mblnEqOIDone + " clsMain.gobjFrmMdi.mblnEqAlgoOIDone : " + mblnEqAlgoOIDone);
                            }
                        }
                        else
                        {
                            if (clsVariables.gblnBSEDrv || clsVariables.gblnNSEDrv)
                            {
                                objUpdCommonReq.IntReqHeader.Segment = "D".PadRight(1).ToCharArray();
                                clsMain.gobjFrmMdi.mblnDrvOIDone = DownladStatus.REQUESTED;
                                clsMain.gobjFrmMdi.mblnDrvAlgoOIDone = DownladStatus.REQUESTED;
                                clsBALCommon.gobjclsFunction.LogData("ReconnectUpdateClientOrderBook : clsMain.gobjFrmMdi.mblnDrvOIDone : " + mblnDrvOIDone + " clsMain.gobjFrmMdi.mblnDrvAlgoOIDone : " + mblnDrvAlgoOIDone);
                            }
                        }

                        // Each date part is stored as the char whose code is that number. Century
                        // takes the first two digits of the four-digit year string and Year the
                        // last two, so a year written abcd becomes the codes ab and cd. Day, Hour,
                        // Minute, second and month are stored as their plain numeric values.
                        objUpdCommonReq.LastUpdTime.Century = Convert.ToChar(Convert.ToInt16(dtDate.Year.ToString().Substring(0, 2)));
                        objUpdCommonReq.LastUpdTime.Day = Convert.ToChar(dtDate.Day);
                        objUpdCommonReq.LastUpdTime.Hour = Convert.ToChar(dtDate.Hour);
                        objUpdCommonReq.LastUpdTime.Minute = Convert.ToChar(dtDate.Minute);
                        objUpdCommonReq.LastUpdTime.second = Convert.ToChar(dtDate.Second);
                        objUpdCommonReq.LastUpdTime.month = Convert.ToChar(dtDate.Month);
                        objUpdCommonReq.LastUpdTime.Year = Convert.ToChar(Convert.ToInt16(dtDate.Year.ToString().Substring(2, 2)));

                        // Twiddle runs after every field is set and before RawSerialize, so the
                        // serialized bytes reflect the twiddled struct.
                        objUpdCommonReq.Twiddle();

                        arrBufferCOmm = clsBALCommon.RawSerialize(objUpdCommonReq);

                        // Re-armed on every one of the four sends; with Enabled already true, the
                        // repeated Start calls leave the timer running at 5000 ms.
                        tmr_ReConnect_UpdateOrdersTrades.Interval = 5000;
                        tmr_ReConnect_UpdateOrdersTrades.Enabled = true;

                        tmr_ReConnect_UpdateOrdersTrades.Start();

                        // Marks that the order-book resync has started, before the bytes go out to
                        // the order server.
                        clsVariables.ReconnectUpdateClientOrderBook = true;
                        clsMain.gobjFrmMdi.SendDataToOrs(arrBufferCOmm);
                        clsBALCommon.gobjclsVariable.isShiftF12Done = false;
                    }
                }

                return true;
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Within_Exception, "Updation of OI:Reconnect", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Orange, string.Empty, clsConstantsEnums.EnumRequestType.FR_REQ);

                return false;
            }
        }

        /// <summary>
        /// Drives the full reconnect resync. Declining its prompt still runs
        /// ReconnectUpdateClientOrderBook, which asks its own question, so the user sees a second
        /// prompt and at most the order-book part runs; the FTP download is skipped in that case.
        /// </summary>
        private void ReconnectUpdateOrdersTrades()
        {
            try
            {
                if (MessageBox.Show("Updation of Orders and Trades may take some time. Would you like to continue ?", clsBALCommon.gobjclsVariable.MessageboxTitle, MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    ReconnectUpdateClientOrderBook();
                    return;
                }

                // The order-book step runs first; its return value decides below whether this
                // method must start the timer itself.
                Boolean blnOIDone = ReconnectUpdateClientOrderBook();

                // Only the FTP and trade-allocation flags are reset again here. The OI flags that
                // the call above set to REQUESTED are left untouched, so the timer still waits for
                // them.
                clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone = DownladStatus.NONE;
                clsMain.gobjFrmMdi.mblnTrdAllocDnload = DownladStatus.NONE;
                clsBALCommon.gobjclsUpdateRequest.mblnOnlyFTPDownloadFiles = clsUpdateRequest.DownladStatus.NONE;

                clsVariables.UpdateNSEOrdersAndTrades = false;
                clsVariables.UpdateNSEDRVOrdersAndTrades = false;
                clsVariables.UpdateBSEOrdersAndTrades = false;
                clsVariables.UpdateBSEDRVOrdersAndTrades = false;
                clsVariables.UpdateALLOrdersAndTrades = false;
                clsVariables.UpdateOrdersAndTrades = false;

                // When the order-book step returned false it may not have reached the timer, so
                // the timer is started here to watch the FTP download flags.
                if (!blnOIDone)
                {
                    tmr_ReConnect_UpdateOrdersTrades.Interval = 5000;
                    tmr_ReConnect_UpdateOrdersTrades.Enabled = true;

                    tmr_ReConnect_UpdateOrdersTrades.Start();
                }

                // Set before the download starts, so the Tick handler reports success once all
                // flags settle. ReconnectUpdateClientOrderBook never sets this flag, so the
                // order-book path on its own finishes without a message.
                clsVariables.ReconnectUpdateOrdersTrades = true;
                FtpUpdateOrdersTrades(true, true, true, true, true);
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Within_Exception, "Updation of Orders and Trades:Reconnect", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Orange, string.Empty, clsConstantsEnums.EnumRequestType.FR_REQ);
            }
        }

        #endregion

        /// <summary>
        /// Creates the offline order log window on first use, owned by the main MDI form and
        /// centred. Later calls reuse the same instance, move it to the bottom position through
        /// SettingsManager and bring it forward with Activate.
        /// </summary>
        public void ShowOfflineOrdersLog()
        {
            try
            {
                if (gobjfrmOfflineOrderLog == null)
                {
                    this.gobjfrmOfflineOrderLog = new frmOfflineOrderLog();
                    this.gobjfrmOfflineOrderLog.Owner = clsMain.gobjFrmMdi;
                    this.gobjfrmOfflineOrderLog.StartPosition = FormStartPosition.CenterScreen;
                    this.gobjfrmOfflineOrderLog.ShowInTaskbar = false;
                    this.gobjfrmOfflineOrderLog.Show();
                }
                else
                {
                    SettingsManager.SetFormPosition(gobjfrmOfflineOrderLog, clsConstantsEnums.EnumFormPosition.BOTTOM);
                    this.gobjfrmOfflineOrderLog.Owner = clsMain.gobjFrmMdi;
                    this.gobjfrmOfflineOrderLog.StartPosition = FormStartPosition.CenterScreen;
                    this.gobjfrmOfflineOrderLog.ShowInTaskbar = false;
                    this.gobjfrmOfflineOrderLog.Activate();
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Within_Exception, "ShowOfflineOrdersLog", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Orange, string.Empty, clsConstantsEnums.EnumRequestType.FR_REQ);
            }
        }

        /// <summary>
        /// Same create-or-activate pattern, and a disposed form is also rebuilt. FileArr reaches
        /// the window only through its constructor, so a call that finds a live window ignores the
        /// array it is given.
        /// </summary>
        public void ShowOfflineOILogs(string[] FileArr)
        {
            try
            {
                if (gobjfrmViewOffLog == null || gobjfrmViewOffLog.IsDisposed)
                {
                    this.gobjfrmViewOffLog = new frmViewOffLog(FileArr);
                    this.gobjfrmViewOffLog.Owner = clsMain.gobjFrmMdi;
                    this.gobjfrmViewOffLog.StartPosition = FormStartPosition.CenterScreen;
                    this.gobjfrmViewOffLog.ShowInTaskbar = false;
                    this.gobjfrmViewOffLog.Show();
                }
                else
                {
                    this.gobjfrmViewOffLog.Owner = clsMain.gobjFrmMdi;
                    this.gobjfrmViewOffLog.StartPosition = FormStartPosition.CenterScreen;
                    this.gobjfrmViewOffLog.ShowInTaskbar = false;
                    this.gobjfrmViewOffLog.Activate();
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Within_Exception, "ShowOfflineOILog", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Orange, string.Empty, clsConstantsEnums.EnumRequestType.FR_REQ);
            }
        }

        /// <summary>
        /// Owned by this form rather than clsMain.gobjFrmMdi; a live instance is just shown again,
        /// without changing its owner or position.
        /// </summary>
        public void ShowAllSystemMessages()
        {
            try
            {
                if (gobjfrmAllSystemMessages == null || gobjfrmAllSystemMessages.IsDisposed)
                {
                    gobjfrmAllSystemMessages = new frmAllSystemMessages();
                    gobjfrmAllSystemMessages.Owner = this;
                    gobjfrmAllSystemMessages.ShowInTaskbar = false;
                    gobjfrmAllSystemMessages.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmAllSystemMessages.Show();
                }
                else
                {
                    gobjfrmAllSystemMessages.Show();
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Within_Exception, Ex);
            }
        }

        /// <summary>
        /// Acts only when the active MDI child is a frmBlotter and its snapshot has a nonzero
        /// OIB_ID that AlgoBoundOI does not report as NON_ALGO; otherwise it does nothing. The
        /// snapshot is read from gobjfrmBlotter, not from the active child object itself.
        /// </summary>
        public void ShowAlgoOrderBlotter()
        {
            try
            {
                Form activeMDIForm = clsMain.gobjFrmMdi.ActiveMdiChild;
                BlotterSnapShot objBlotterSnapShot = new BlotterSnapShot();
                int pintRespStatus = 0;
                if (gobjfrmAlgoOrderBlotter == null)
                {
                    if (activeMDIForm.GetType() == typeof(frmBlotter))
                    {
                        activeMDIForm.Focus();
                        objBlotterSnapShot = gobjfrmBlotter.GetBlotterSnapShot();

                        if (objBlotterSnapShot.OIB_ID != 0)
                        {
                            if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(objBlotterSnapShot.OIB_ID, false, out pintRespStatus) != "NON_ALGO")
                            {
                                gobjfrmAlgoOrderBlotter = new frmAlgoOrderBlotter();
                                gobjfrmAlgoOrderBlotter.Owner = clsMain.gobjFrmMdi;
                                gobjfrmAlgoOrderBlotter.StartPosition = FormStartPosition.CenterScreen;
                                gobjfrmAlgoOrderBlotter.ShowInTaskbar = false;
                                gobjfrmAlgoOrderBlotter.Show();
                                // Show runs before the ids are set, so PopulateStrategies, called
                                // last, sees the new oiRefID; previousOIRefID keeps the id shown
                                // before, which on a fresh window is the form's initial value.
                                gobjfrmAlgoOrderBlotter.previousOIRefID = gobjfrmAlgoOrderBlotter.oiRefID;
                                gobjfrmAlgoOrderBlotter.oiRefID = objBlotterSnapShot.OIB_ID;
                                gobjfrmAlgoOrderBlotter.PopulateStrategies();
                            }
                        }
                    }
                }
                else
                {
                    if (activeMDIForm.GetType() == typeof(frmBlotter))
                    {
                        activeMDIForm.Focus();
                        objBlotterSnapShot = gobjfrmBlotter.GetBlotterSnapShot();

                        if (objBlotterSnapShot.OIB_ID != 0)
                        {
                            if (clsBALCommon.gobjclsAlgo.AlgoBoundOI(objBlotterSnapShot.OIB_ID, false, out pintRespStatus) != "NON_ALGO")
                            {
                                gobjfrmAlgoOrderBlotter.Owner = clsMain.gobjFrmMdi;
                                gobjfrmAlgoOrderBlotter.StartPosition = FormStartPosition.CenterScreen;
                                gobjfrmAlgoOrderBlotter.ShowInTaskbar = false;
                                // The old id is saved before it is overwritten. Activate comes
                                // before PopulateStrategies, so the window is in front while its
                                // strategies refresh for the newly selected order.
                                gobjfrmAlgoOrderBlotter.previousOIRefID = gobjfrmAlgoOrderBlotter.oiRefID;
                                gobjfrmAlgoOrderBlotter.oiRefID = objBlotterSnapShot.OIB_ID;
                                gobjfrmAlgoOrderBlotter.Activate();
                                gobjfrmAlgoOrderBlotter.PopulateStrategies();
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Within_Exception, "ShowAlgoOrderBlotter", string.Empty, Ex, string.Empty, clsConstantsEnums.EnumCriticality.High,
                    clsConstantsEnums.EnumRespOutputColor.Orange, string.Empty, clsConstantsEnums.EnumRequestType.FR_REQ);
            }
        }

        /// <summary>
        /// Every five seconds checks the four order FTP flags, the FTP-files flag, the four OI
        /// flags and the trade-allocation flag. It stops the timer only when each one is NONE or
        /// DONE, so a single REQUESTED, or any other state, keeps it polling. Success is announced
        /// as a system message and a message box only when the orders-and-trades path set
        /// ReconnectUpdateOrdersTrades. That flag is then cleared, so a later stop stays silent.
        /// </summary>
        private void tmr_ReConnect_UpdateOrdersTrades_Tick(object sender, EventArgs e)
        {
            if ((clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnBseEqOrdFTPDone == DownladStatus.DONE) && (clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnNseEqOrdFTPDone == DownladStatus.DONE)
                && (clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnNseDrvOrdFTPDone == DownladStatus.DONE) && (clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnBseDrvOrdFTPDone == DownladStatus.DONE))
            {
                if (clsBALCommon.gobjclsUpdateRequest.mblnOnlyFTPDownloadFiles == clsUpdateRequest.DownladStatus.DONE || clsBALCommon.gobjclsUpdateRequest.mblnOnlyFTPDownloadFiles == clsUpdateRequest.DownladStatus.NONE)
                {
                    if (clsMain.gobjFrmMdi.mblnEqOIDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnEqOIDone == DownladStatus.DONE)
                    {
                        if (clsMain.gobjFrmMdi.mblnDrvOIDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnDrvOIDone == DownladStatus.DONE)
                        {
                            if (clsMain.gobjFrmMdi.mblnEqAlgoOIDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnEqAlgoOIDone == DownladStatus.DONE)
                            {
                                if (clsMain.gobjFrmMdi.mblnDrvAlgoOIDone == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnDrvAlgoOIDone == DownladStatus.DONE)
                                {
                                    if (clsMain.gobjFrmMdi.mblnTrdAllocDnload == DownladStatus.NONE || clsMain.gobjFrmMdi.mblnTrdAllocDnload == DownladStatus.DONE)
                                    {
                                        tmr_ReConnect_UpdateOrdersTrades.Enabled = false;
                                        tmr_ReConnect_UpdateOrdersTrades.Stop();

                                        if (clsVariables.ReconnectUpdateOrdersTrades)
                                        {
                                            clsVariables.ReconnectUpdateOrdersTrades = false;
                                            clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Updation Succesfull!!");
                                            clsBALCommon.gobjclsFunction.MessageBoxShow("Updation Succesfull", MessageBoxButtons.OK, MessageBoxIcon.None);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #region "Update Orders & Trades"

        /// <summary>
        /// Runs UpdateOIOrdersTrades with "ALL" asynchronously through the delegate's BeginInvoke
        /// on a thread-pool thread and returns at once. The catch here only sees failures in
        /// starting the call; an exception inside UpdateOIOrdersTrades would surface at EndInvoke,
        /// which is not called here.
        /// </summary>
        public void UpdateOrdersST()
        {
            try
            {
                STOrders UpdateOrderTradeUPDST = UpdateOIOrdersTrades;
                UpdateOrderTradeUPDST.BeginInvoke("ALL", null, null);
            }
            catch (Exception Ex)
            {
                clsBALCommon.gobjclsFunction.LogException(
                    clsConstantsEnums.EnumLogFOR.Within_Exception, Ex);
            }
        }

        #endregion
    }

}
