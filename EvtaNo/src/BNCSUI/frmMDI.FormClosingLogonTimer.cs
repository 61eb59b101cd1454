/*
 * Handles three jobs of the main MDI window: turning buy or sell keys from the market-depth
 * windows into order entry, shutting the application down when the window closes, and finishing
 * startup once the logon downloads have settled. An order request first moves onto the UI thread,
 * then sets the flag that matches its depth window and hands off to the buy or sell menu handler.
 * Closing follows one of three routes; each commits, saves market watches and settings,
 * unregisters streamer feeds, stops the broadcast layer and kills helper processes. The logon
 * timer only reads the download status fields and, once all have settled, runs the final startup
 * step exactly once.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using System.Diagnostics;
using System.Threading;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using RaldeVia.DrataVex.BcastLib;
using System.IO.MemoryMappedFiles;
using RaldeVia.DrataVex.MarketWatch;
using System.IO.Compression;
using System.Runtime.Remoting.Messaging;
using FarPoint.Win.Spread;
using TormeDex;
using static RaldeVia.MiraVex.clsConstantsEnums;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RKLib.ExportData;
using FarPoint.Win;
using static RaldeVia.MiraVex.clsVariables;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Delegates
        /// <summary>
        /// Same signature as gobjfrm_MBP_TO_ORDER, so BeginInvoke can post the handler back to
        /// itself with the same four arguments when it is raised off the UI thread.
        /// </summary>
        public delegate void DelegateForMBP(object sender, KeyEventArgs e, clsConstantsEnums.EnumMBP enumMBP, clsConstantsEnums.EnumOrderSide side);
        #endregion
        #region Event Handlers

        #region MBP - TO BE REMAINED
        /// <summary>
        /// Executes when order is placed from MBP Market Wathces
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gobjfrm_MBP_TO_ORDER(object sender, KeyEventArgs e, clsConstantsEnums.EnumMBP enumMBP, clsConstantsEnums.EnumOrderSide side)
        {
            // Any exception is logged under the handler's name and not rethrown, so a failure here
            // only means no order window opens.
            try
            {
                // The depth windows can raise this from another thread; controls may only be
                // touched on the thread that created them.
                if (this.InvokeRequired)
                {
                    // BeginInvoke queues the same call on the UI thread and returns at once,
                    // without waiting for it. When the queued call runs there, InvokeRequired is
                    // false and the checks below go ahead.
                    this.BeginInvoke(new DelegateForMBP(gobjfrm_MBP_TO_ORDER), new object[] { sender, e, enumMBP, side });
                    return;
                }

                // An operator user of the SPEEDEX type must have a client chosen first; a null or
                // empty client id makes the key press do nothing.
                if (clsBALCommon.gobjclsLogin.UserType == clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER)
                {
                    if (clsVariables.gstrClientId == String.Empty || clsVariables.gstrClientId == null)
                    {
                        return;
                    }
                }
                // Users of type 'Q' can never place orders from a depth window; the request is
                // dropped without a message.
                if (clsBALCommon.gobjclsLogin.UserType == 'Q')
                {
                    return;
                }
                // Each depth-window kind sets only its own flag, then routes by side. The flag is
                // set before the side is checked, so it stays set even when the side is neither
                // BUY nor SELL and no handler runs.
                switch (enumMBP)
                {
                    // Example: a BUY key in the depth chain sets _isDepthChain to true and calls
                    // mnuBuy_Click with the original sender and key arguments.
                    case EnumMBP.DepthChain:
                        _isDepthChain = true;
                        switch (side)
                        {
                            case EnumOrderSide.BUY:
                                mnuBuy_Click(sender, e);
                                break;
                            case EnumOrderSide.SELL:
                                mnuSell_Click(sender, e);
                                break;
                            default:
                                break;
                        }
                        break;
                    // Same pattern as the depth chain, with _isDepthBar as the flag.
                    case EnumMBP.DepthBar:
                        _isDepthBar = true;
                        switch (side)
                        {
                            case EnumOrderSide.BUY:
                                mnuBuy_Click(sender, e);
                                break;
                            case EnumOrderSide.SELL:
                                mnuSell_Click(sender, e);
                                break;
                            default:
                                break;
                        }
                        break;
                    // Orders coming from the MBO window set _isMBO before the same buy or sell
                    // routing.
                    case EnumMBP.MBO:
                        _isMBO = true;
                        switch (side)
                        {
                            case EnumOrderSide.BUY:
                                mnuBuy_Click(sender, e);
                                break;
                            case EnumOrderSide.SELL:
                                mnuSell_Click(sender, e);
                                break;
                            default:
                                break;
                        }
                        break;
                    case EnumMBP.MBP:
                        _isMBP = true;
                        switch (side)
                        {
                            case EnumOrderSide.BUY:
                                mnuBuy_Click(sender, e);
                                break;
                            case EnumOrderSide.SELL:
                                mnuSell_Click(sender, e);
                                break;
                            default:
                                break;
                        }
                        break;
                    case EnumMBP.SimMBP:
                        _isSimMBP = true;
                        switch (side)
                        {
                            case EnumOrderSide.BUY:
                                mnuBuy_Click(sender, e);
                                break;
                            case EnumOrderSide.SELL:
                                mnuSell_Click(sender, e);
                                break;
                            default:
                                break;
                        }
                        break;
                    case EnumMBP.CumMBP:
                        _isCumMBP = true;
                        switch (side)
                        {
                            case EnumOrderSide.BUY:
                                mnuBuy_Click(sender, e);
                                break;
                            case EnumOrderSide.SELL:
                                mnuSell_Click(sender, e);
                                break;
                            default:
                                break;
                        }
                        break;
                    case EnumMBP.ConsolMBP:
                        _isConsolMBP = true;
                        switch (side)
                        {
                            case EnumOrderSide.BUY:
                                mnuBuy_Click(sender, e);
                                break;
                            case EnumOrderSide.SELL:
                                mnuSell_Click(sender, e);
                                break;
                            default:
                                break;
                        }
                        break;
                    // The VWAP calculator window follows the same path, setting _isVWAPCalc.
                    case EnumMBP.VWAPCalc:
                        _isVWAPCalc = true;
                        switch (side)
                        {
                            case EnumOrderSide.BUY:
                                mnuBuy_Click(sender, e);
                                break;
                            case EnumOrderSide.SELL:
                                mnuSell_Click(sender, e);
                                break;
                            default:
                                break;
                        }
                        break;
                    // An unknown kind sets no flag and opens nothing.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // The log entry names this handler, so a failure in either menu handler called
                // above is recorded here too.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File, @"mdi-gobjfrm_MBP_TO_ORDER","gobjfrm_MBP_TO_ORDER", ex);
            }
        }
        #endregion

        #region Forms events
        /// <summary>
        /// Form closing event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmMDI_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Three routes lead to an exit: a forced password change, a forced exit or password
            // reset, and a normal quit that asks the user first. An operator with a client still
            // logged in is stopped before any of them.
            try
            {
                // An operator client who is not a 'W' user cannot exit until the client is logged
                // off, unless a forced logoff is under way. Setting e.Cancel keeps the window
                // open.
                if (clsBALCommon.gobjclsLogin.UserType != 'W' && clsVariables.gblnOperatorClient && !clsVariables.gblnForcedLogoff)
                {
                    e.Cancel = true;
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please log off the client before exiting the workstation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                // A pending forced password change, whether from expiry while the change-password
                // form is not showing or from a direct demand, closes without asking for
                // confirmation.
                if ((clsBALCommon.gobjclsVariable.ForceChangePWDExpiry && !clsVariables.gbFrmChPwdShow) || clsBALCommon.gobjclsVariable.ForceChangePWD)
                {
                    // The commit, culture reset and IsMdiClosing flag come before the market watch
                    // save and the logoff CSVs, so those steps see the closing state.
                    clsBALCommon.gobjclsFunction.CommitTranscation();
                    clsBALCommon.gobjclsVariable.TWSCulture = false;
                    clsBALCommon.gobjclsVariable.IsMdiClosing = true;
                    SaveOpenMktWatch();
                    CreateLogoffCSVs();
                    // Only Streamer and Combination broadcast modes have streamer registrations to
                    // cancel.
                    if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Combination)
                    {
                        byte[] UnRegStream = null;
                        // The streamer helper is created here if needed, so the unregister-all
                        // request can be built even when no streamer object was made during the
                        // session.
                        if (mobjStreamerBCast == null)
                        {
                            mobjStreamerBCast = new clsStreamerBCast();
                        }
                        UnRegStream = mobjStreamerBCast.StreamerAllUnRegRequest();
                        // The request is sent only while the streamer connection is not flagged as
                        // lost. Otherwise a line is logged and shutdown carries on.
                        if( clsConstantsEnums.gbIsStreamerConnectionLost == false)
                        {
                            mobjSelectiveBcast.SendData(UnRegStream);
                        }
                        else
                            clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File, @"isConnectionLost is False", "Socket Closed");
                    }
                    
                    // Clears any earlier cancel so the window really closes once this handler
                    // returns.
                    e.Cancel = false;
                    // Both helper process lists go into one array so a single loop kills them.
                    Process[] objProccess = Process.GetProcessesByName("ClockControl");
                    Process[] objHHProccess = Process.GetProcessesByName("hh");
                    int clockCount = objProccess.Length;
                    // Example: two ClockControl processes and one hh process give clockCount 2.
                    // The array grows to 3, and the hh process is copied into index 2.
                    Array.Resize(ref objProccess, clockCount + objHHProccess.Length);
                    Array.Copy(objHHProccess, 0, objProccess, clockCount, objHHProccess.Length);
                    foreach (Process proc in objProccess)
                    {
                        // The close event is raised once for each process in the merged list, so
                        // never when none are found. The null-conditional call skips it when
                        // nobody subscribes.
                        RaiseCloseEvent?.Invoke();
                        // A process that has already exited or cannot be accessed is skipped, so
                        // the settings saves after the loop still run.
                        try
                        {
                            proc.Kill();
                        }
                        catch (InvalidOperationException)
                        {
                        }
                        catch (System.ComponentModel.Win32Exception)
                        {
                        }
                    }

                    // Window bounds are saved under the "MDI" key before SaveSettings writes them
                    // out.
                    SettingsManager.SaveGridPositionSettings(this.Top, this.Left, this.Width, this.Height, "MDI");
                    SettingsManager.SaveSettings();
                    // On this route the broadcast service stops after the settings are saved. The
                    // field is then set to null, which leaves it null for any later code that
                    // reads it.
                    mobjBcastSocketLayer.StopBcastService();
                    mobjBcastSocketLayer = null;
                }
                else
                {
                    // Without a forced exit or password reset, the user must confirm quitting; the
                    // prompt text comes from the resource string QUIT_APPLICATION.
                    if (!clsBALCommon.gobjclsVariable.ForcefulExit && !clsBALCommon.gobjclsVariable.ForceChangePWDReset)
                    {
                        // The reply is compared with the Yes value converted to Int16; any other
                        // reply goes to the else branch and cancels the close.
                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn(this.Handle,
                            clsBALCommon.gobjclsFunction.GetResourceString("QUIT_APPLICATION")
                                        , MessageBoxIcon.Question) == Convert.ToInt16(EnumMessageboxReply.Yes))
                        {
                            clsBALCommon.gobjclsFunction.CommitTranscation();
                            clsBALCommon.gobjclsVariable.TWSCulture = false;
                            clsBALCommon.gobjclsVariable.IsMdiClosing = true;
                            SaveOpenMktWatch();
                            CreateLogoffCSVs();
                            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Combination)
                            {
                                byte[] UnRegStream = null;
                                if (mobjStreamerBCast == null)
                                {
                                    mobjStreamerBCast = new clsStreamerBCast();
                                }
                                UnRegStream = mobjStreamerBCast.StreamerAllUnRegRequest();
                                if (clsConstantsEnums.gbIsStreamerConnectionLost == false)
                                {
                                    mobjSelectiveBcast.SendData(UnRegStream);
                                }
                                else
                                    clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File, @"isConnectionLost is False", "Socket Closed");
                            }
                            // On this route the broadcast service stops before the helper
                            // processes are killed and before the settings are saved.
                            mobjBcastSocketLayer.StopBcastService();
                            mobjBcastSocketLayer = null;
                            e.Cancel = false;
                            // Same merge and kill of ClockControl and hh processes as on the
                            // password-change route.
                            Process[] objProccess = Process.GetProcessesByName("ClockControl");
                            Process[] objHHProccess = Process.GetProcessesByName("hh");
                            int clockCount = objProccess.Length;
                            Array.Resize(ref objProccess, clockCount + objHHProccess.Length);
                            Array.Copy(objHHProccess, 0, objProccess, clockCount, objHHProccess.Length);
                            foreach (Process proc in objProccess)
                            {
                                RaiseCloseEvent?.Invoke();
                                try
                                {
                                    proc.Kill();
                                }
                                catch (InvalidOperationException)
                                {
                                }
                                catch (System.ComponentModel.Win32Exception)
                                {
                                }
                            }

                            // Bounds and settings are saved, then user preferences are written
                            // with the Set mode. The password-change route does not write
                            // preferences.
                            SettingsManager.SaveGridPositionSettings(this.Top, this.Left, this.Width, this.Height, "MDI");
                            SettingsManager.SaveSettings();
                            clsBALCommon.gobjclsFunction.GetSetUserPreferences(clsConstantsEnums.EnumGetSetSettings.Set);
                        }
                        else
                        {
                            // Declining the prompt leaves the application running with nothing
                            // saved or stopped.
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        // Forced exit or password reset runs the same shutdown as a confirmed
                        // quit, without asking.
                        clsBALCommon.gobjclsFunction.CommitTranscation();
                        clsBALCommon.gobjclsVariable.TWSCulture = false;
                        clsBALCommon.gobjclsVariable.IsMdiClosing = true;
                        SaveOpenMktWatch();
                        CreateLogoffCSVs();
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Streamer || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Combination)
                        {
                            byte[] UnRegStream = null;
                            if (mobjStreamerBCast == null)
                            {
                                mobjStreamerBCast = new clsStreamerBCast();
                            }
                            UnRegStream = mobjStreamerBCast.StreamerAllUnRegRequest();
                            if (clsConstantsEnums.gbIsStreamerConnectionLost == false)
                            {
                                mobjSelectiveBcast.SendData(UnRegStream);
                            }
                            else
                                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File, @"isConnectionLost is False", "Socket Closed");
                        }
                        // As on the confirmed-quit route, broadcast stops before the processes are
                        // killed.
                        mobjBcastSocketLayer.StopBcastService();
                        mobjBcastSocketLayer = null;
                        e.Cancel = false;
                        Process[] objProccess = Process.GetProcessesByName("ClockControl");
                        Process[] objHHProccess = Process.GetProcessesByName("hh");
                        int clockCount = objProccess.Length;
                        Array.Resize(ref objProccess, clockCount + objHHProccess.Length);
                        Array.Copy(objHHProccess, 0, objProccess, clockCount, objHHProccess.Length);
                        foreach (Process proc in objProccess)
                        {
                            RaiseCloseEvent?.Invoke();
                            try
                            {
                                proc.Kill();
                            }
                            catch (InvalidOperationException)
                            {
                            }
                            catch (System.ComponentModel.Win32Exception)
                            {
                            }
                        }

                        SettingsManager.SaveGridPositionSettings(this.Top, this.Left, this.Width, this.Height, "MDI");
                        SettingsManager.SaveSettings();
                        // Preferences are written last, after window bounds and settings.
                        clsBALCommon.gobjclsFunction.GetSetUserPreferences(clsConstantsEnums.EnumGetSetSettings.Set);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged, and the close goes ahead with whatever e.Cancel held
                // when the throw happened.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File, "MDI-Closing",  string.Empty, ex);
            }

        }
        #endregion
        #region Timer click event

        /// <summary>
        /// Logon Timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmr_Logon_Tick(object sender, EventArgs e)
        {
            // Runs on every timer tick. Nothing happens until logon is complete and is a relay
            // logon; until then each tick only makes sure the loading form is shown.
            try
            {
                // Both flags are read on every tick; the timer only polls these values and does
                // not change them.
                if (clsBALCommon.gobjclsVariable.IsLogonComplete)
                {
                    if (clsBALCommon.gobjclsVariable.isRelayLogon)
                    {
                        // The four OI statuses count as finished at INITIALIZE, DONE or ERROR,
                        // like the order downloads below.
                        if (mblnEqAlgoOIDone == DownladStatus.INITIALIZE ||
                            mblnEqAlgoOIDone == DownladStatus.DONE ||
                            mblnEqAlgoOIDone == DownladStatus.ERROR)
                        {
                            #region EQAlgoOI
                            // Each nested check needs one more status to be INITIALIZE, DONE or
                            // ERROR. A single status still in progress skips the whole block until
                            // a later tick.
                            if (mblnDrvAlgoOIDone == DownladStatus.INITIALIZE ||
                                mblnDrvAlgoOIDone == DownladStatus.DONE ||
                                mblnDrvAlgoOIDone == DownladStatus.ERROR)
                            {
                                if (mblnDrvOIDone == DownladStatus.INITIALIZE ||
                                    mblnDrvOIDone == DownladStatus.DONE ||
                                    mblnDrvOIDone == DownladStatus.ERROR)
                                {
                                    if (mblnEqOIDone == DownladStatus.INITIALIZE ||
                                        mblnEqOIDone == DownladStatus.DONE ||
                                        mblnEqOIDone == DownladStatus.ERROR)
                                    {
                                        // Exchange order downloads over FTP, then the file order
                                        // downloads further in, use the same three settled states.
                                        // An ERROR status still allows startup to finish and is
                                        // reported later.
                                        if (mblnNseEqOrdFTPDone == DownladStatus.INITIALIZE ||
                                            mblnNseEqOrdFTPDone == DownladStatus.DONE ||
                                            mblnNseEqOrdFTPDone == DownladStatus.ERROR)
                                        {
                                            if (mblnBseEqOrdFTPDone == DownladStatus.INITIALIZE ||
                                                mblnBseEqOrdFTPDone == DownladStatus.DONE ||
                                                mblnBseEqOrdFTPDone == DownladStatus.ERROR)
                                            {
                                                if (mblnNseDrvOrdFTPDone == DownladStatus.INITIALIZE ||
                                                    mblnNseDrvOrdFTPDone == DownladStatus.DONE ||
                                                    mblnNseDrvOrdFTPDone == DownladStatus.ERROR)
                                                {
                                                    if (mblnBseDrvOrdFTPDone == DownladStatus.INITIALIZE ||
                                                        mblnBseDrvOrdFTPDone == DownladStatus.DONE ||
                                                        mblnBseDrvOrdFTPDone == DownladStatus.ERROR)
                                                    {
                                                        #region
                                                        if (mblnNseCDXOrdFTPDone == DownladStatus.INITIALIZE ||
                                                        mblnNseCDXOrdFTPDone == DownladStatus.DONE ||
                                                        mblnNseCDXOrdFTPDone == DownladStatus.ERROR)
                                                        {
                                                            if (mblnBseCDXOrdFTPDone == DownladStatus.INITIALIZE ||
                                                                mblnBseCDXOrdFTPDone == DownladStatus.DONE ||
                                                                mblnBseCDXOrdFTPDone == DownladStatus.ERROR)
                                                            {
                                                                if (mblnMcxCmdOrdFTPDone == DownladStatus.INITIALIZE ||
                                                                mblnMcxCmdOrdFTPDone == DownladStatus.DONE ||
                                                                mblnMcxCmdOrdFTPDone == DownladStatus.ERROR)
                                                                {
                                                                    if (mblnNcdexCmdOrdFTPDone == DownladStatus.INITIALIZE ||
                                                                    mblnNcdexCmdOrdFTPDone == DownladStatus.DONE ||
                                                                    mblnNcdexCmdOrdFTPDone == DownladStatus.ERROR)
                                                                    {
                                                                        // System messages must also have settled before the
                                                                        // final step.
                                                                        if (mblnSystemMsgDone == DownladStatus.INITIALIZE ||
                                                                            mblnSystemMsgDone == DownladStatus.DONE ||
                                                                            mblnSystemMsgDone == DownladStatus.ERROR)
                                                                        {
                                                                            if (mblnNseFileDrvOrdDone == DownladStatus.INITIALIZE ||
                                                                                mblnNseFileDrvOrdDone == DownladStatus.DONE ||
                                                                                mblnNseFileDrvOrdDone == DownladStatus.ERROR)
                                                                            {
                                                                                if (mblnBseFileDrvOrdDone == DownladStatus.INITIALIZE ||
                                                                                mblnBseFileDrvOrdDone == DownladStatus.DONE ||
                                                                                mblnBseFileDrvOrdDone == DownladStatus.ERROR)
                                                                                {
                                                                                    if (mblnMcxFileCmdOrdDone == DownladStatus.INITIALIZE ||
                                                                                    mblnMcxFileCmdOrdDone == DownladStatus.DONE ||
                                                                                    mblnMcxFileCmdOrdDone == DownladStatus.ERROR)
                                                                                    {
                                                                                        if (mblnNCdexFileCmdOrdDone == DownladStatus.INITIALIZE ||
                                                                                        mblnNCdexFileCmdOrdDone == DownladStatus.DONE ||
                                                                                        mblnNCdexFileCmdOrdDone == DownladStatus.ERROR)
                                                                                        {
                                                                                            if (mblnNseFileEqOrdDone == DownladStatus.INITIALIZE ||
                                                                                            mblnNseFileEqOrdDone == DownladStatus.DONE ||
                                                                                            mblnNseFileEqOrdDone == DownladStatus.ERROR)
                                                                                            {
                                                                                                if (mblnBseFileEqOrdDone == DownladStatus.INITIALIZE ||
                                                                                                mblnBseFileEqOrdDone == DownladStatus.DONE ||
                                                                                                mblnBseFileEqOrdDone == DownladStatus.ERROR)
                                                                                                {
                                                                                                    #region CompleteProcessDone - Final Step
                                                                                                    // Records that all downloads have settled, together
                                                                                                    // with the main socket's current state, for later
                                                                                                    // diagnosis.
                                                                                                    clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.File, null, @"tmr_logon_tick() downloads completed : " + mobjSocketLayer.mobjMartixSock.State.ToString());
                                                                                                    // The timer is stopped first so the final step runs
                                                                                                    // only once, even if something after it throws.
                                                                                                    tmr_Logon.Enabled = false;
                                                                                                    tmr_Logon.Stop();
                                                                                                    // The loading form is hidden and closed. The field
                                                                                                    // keeps its reference, so the check below never
                                                                                                    // creates a new one.
                                                                                                    if (gobjfrmLoading != null)
                                                                                                    {
                                                                                                        gobjfrmLoading.Hide();
                                                                                                        gobjfrmLoading.Close();
                                                                                                    }

                                                                                                    // The application is loaded before any failed order
                                                                                                    // download is reported. The report covers only the
                                                                                                    // four NSE and BSE equity and derivative order
                                                                                                    // downloads.
                                                                                                    LoadTWSApplication();
                                                                                                    CheckForOrdersUpdation(mblnNseEqOrdFTPDone, mblnBseEqOrdFTPDone, mblnNseDrvOrdFTPDone, mblnBseDrvOrdFTPDone);
                                                                                                    mnuMainMenu.Enabled = true;
                                                                                                    mnuMainMenu.Visible = true;
                                                                                                    tsIndex.Visible = true;
                                                                                                    // IconBarHide is a string. When it is exactly
                                                                                                    // "false" the menu item offers to enable toolbars;
                                                                                                    // any other value gives the disable wording and
                                                                                                    // image.
                                                                                                    if (clsBALCommon.gobjclsVariable.IconBarHide == "false")
                                                                                                    {
                                                                                                        mnuEnableToolbar.Text = "Enable Toolbars";
                                                                                                        mnuEnableToolbar.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("EnableToolbar", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        mnuEnableToolbar.Text = "Disable Toolbars";
                                                                                                        mnuEnableToolbar.Image = (Image)clsBALCommon.gobjclsVariable.TWSResMgr.GetObject("DisableToolbar", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
                                                                                                    }
                                                                                                    // Convert.ToBoolean accepts only "true" or "false"
                                                                                                    // in any letter case; any other text throws, and the
                                                                                                    // outer catch logs it, skipping the rest of this
                                                                                                    // step.
                                                                                                    tsLogOn.Visible = Convert.ToBoolean(clsBALCommon.gobjclsVariable.IconBarHide);
                                                                                                    // The theme's alternate spread colour is set first,
                                                                                                    // but the assignment below replaces it, so the
                                                                                                    // user's MDI back colour is what shows.
                                                                                                    ctlMDI.BackColor = clsBALCommon.gobjclsVariable.ConvertToColor(clsBALCommon.gobjclsVariable.ActiveTheme.SpreadAlternateColor);
                                                                                                    // An empty path clears the background image. A file
                                                                                                    // that cannot be loaded is logged here, so startup
                                                                                                    // continues with the Stretch layout already set.
                                                                                                    if (clsBALCommon.gobjclsVariable.UserMDIBackgroundImage != string.Empty)
                                                                                                    {
                                                                                                        try
                                                                                                        {
                                                                                                            clsMain.gobjFrmMdi.BackgroundImageLayout = ImageLayout.Stretch;
                                                                                                            clsMain.gobjFrmMdi.BackgroundImage = Image.FromFile(clsBALCommon.gobjclsVariable.UserMDIBackgroundImage);
                                                                                                        }
                                                                                                        catch (Exception ex)
                                                                                                        {
                                                                                                            clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.File, ex);
                                                                                                        }
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        clsMain.gobjFrmMdi.BackgroundImage = null;
                                                                                                    }
                                                                                                    ctlMDI.BackColor = clsBALCommon.gobjclsVariable.UserMDIBackColor;
                                                                                                    // The restart transaction is committed after the UI
                                                                                                    // is set up and before the speedex client step.
                                                                                                    clsBALCommon.gobjclsFunction.CommitRestartTranscation();
                                                                                                    // Only 'W' users get the client authorisation step
                                                                                                    // for speedex.
                                                                                                    if (clsBALCommon.gobjclsLogin.UserType == 'W')
                                                                                                    {
                                                                                                        OpenClientAuthForSpeedex();

                                                                                                    }
                                                                                                    // && binds tighter than ||, so this reads as:
                                                                                                    // selective broadcast object and its socket present
                                                                                                    // and the main socket Connected, or the broadcast
                                                                                                    // mode is MartixMonitor. Either case ends the step
                                                                                                    // without a prompt.
                                                                                                    if (mobjSelectiveBcast != null && mobjSelectiveBcast.mobjSelectiveSock != null && mobjSocketLayer.mobjMartixSock.State == WinsockStates.Connected || RegistryBCastMode == clsConstantsEnums.EnumBCastMode.MartixMonitor)
                                                                                                    {
                                                                                                        return;
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // A return value of 1 is taken as the user choosing
                                                                                                        // to retry the streamer connection.
                                                                                                        if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn("Unable to establish Streamer Connection." + Environment.NewLine + "Do you want to try again?", MessageBoxIcon.Information) == 1)
                                                                                                        {
                                                                                                            // The reconnect dialog is created once, owned by
                                                                                                            // this window and centred on screen, then reused on
                                                                                                            // later retries. ShowDialog blocks until the user
                                                                                                            // closes it.
                                                                                                            if (gobjfrmReconnect == null)
                                                                                                            {
                                                                                                                gobjfrmReconnect = new frmReconnect(mobjSocketLayer, mobjSelectiveBcast);
                                                                                                                gobjfrmReconnect.Owner = this;
                                                                                                                gobjfrmReconnect.ShowInTaskbar = false;
                                                                                                                gobjfrmReconnect.StartPosition = FormStartPosition.CenterScreen;
                                                                                                                gobjfrmReconnect.ShowDialog();
                                                                                                            }
                                                                                                            else
                                                                                            {
                                                                                                                gobjfrmReconnect.ShowDialog();
                                                                                                            }
                                                                                                            // Every path out of the final step returns, so the
                                                                                                            // loading-form code below never runs after it.
                                                                                                            return;
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            return;
                                                                                                        }
                                                                                                    }

                                                                                                    #endregion

                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        #endregion
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                    }
                }
                // Reached on ticks before logon completes, on non-relay logons, or while downloads
                // are pending. The loading form is created and shown only on the first such tick.
                if (gobjfrmLoading == null)
                {
                    gobjfrmLoading = new frmLoading();
                    gobjfrmLoading.Owner = this;
                    gobjfrmLoading.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmLoading.Show();
                    gobjfrmLoading.Focus();
                }
            }
            catch (Exception ex)
            {
                // A failure on one tick is logged, and the timer keeps running unless it was
                // already stopped in the final step.
                clsBALCommon.gobjclsFunction.LogInformation(EnumLogFOR.File, "tmrLogon_Tick", string.Empty, ex);
            }
        }
        /// <summary>
        /// The parameters share names with the status fields and receive their values. Each status
        /// equal to ERROR shows its own modal message in turn, so up to four boxes can appear one
        /// after another. Any other status shows nothing.
        /// </summary>
        private void CheckForOrdersUpdation(DownladStatus mblnNseEqOrdFTPDone, DownladStatus mblnBseEqOrdFTPDone, DownladStatus mblnNseDrvOrdFTPDone, DownladStatus mblnBseDrvOrdFTPDone)
        {
            if (mblnNseEqOrdFTPDone == DownladStatus.ERROR)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Updation of NSE EQUITY ORDERS not Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (mblnBseEqOrdFTPDone == DownladStatus.ERROR)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Updation of BSE EQUITY ORDERS not Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (mblnNseDrvOrdFTPDone == DownladStatus.ERROR)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Updation of NSE DERIVTIVE ORDERS not Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (mblnBseDrvOrdFTPDone == DownladStatus.ERROR)
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow("Updation of BSE DERIVTIVE ORDERS not Successful", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
        #endregion
    }
}
