/*
 * Builds and sends interactive requests and handles several main-window menu actions. The logon
 * request and the freeze, unfreeze and status requests are built the same way: a fixed-layout
 * struct has its header and body fields filled, then Twiddle is called, then the struct is
 * raw-serialized to bytes and the bytes go to SendDataToOrs. The FATCA and change-log handlers
 * keep their window in a form field so that instance can be reused. The update check runs on a
 * worker task and exits through the Exit menu item. ReloadMktWatch recreates market watch windows
 * from the XML files saved under the login ID, registers their securities with the streamer up to
 * a limit, and then starts a timer that sends market-watch login requests.
 */
using TormeDex;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.ExtendedControls;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.DrataVex.MarketWatch;
using Microsoft.Win32;
using System;
using System.IO;
using System.Windows.Forms;
using RKLib.ExportData;
using System.Linq;
using System.Threading.Tasks;
using System.Security.Cryptography.X509Certificates;
using static RaldeVia.MiraVex.clsConstantsEnums;
using System.Runtime.InteropServices;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    public partial class frmMDI : Form
    {
        #region Request For Additional Login Data
        /// <summary>
        /// Sends a logon request for the current LoginID through the main form's ORS connection.
        /// The method is static, so it reaches the connection through clsMain.gobjFrmMdi rather
        /// than through this instance. Any exception is logged as a failure, and no retry is made.
        /// </summary>
        static void RequestForAdditionalLoginData()
        {
            try
            {
                InteractiveStructure.LOGON_REQ udtLogonRequest = new InteractiveStructure.LOGON_REQ();
                // The transaction code is stored as a negative value.
                udtLogonRequest.IntReqHeader.InternalTransCode = 7930 * (-1);
                // The length is the marshalled size of the whole struct, and it is measured before
                // Twiddle and serialization. The struct's layout therefore fixes this value, not
                // the content of its strings.
                udtLogonRequest.IntReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(udtLogonRequest);
                // The same LoginID goes into the numeric header field through ConvertToInt and
                // into the character UserId field below.
                udtLogonRequest.IntReqHeader.UserIdOrLogPktId = clsBALCommon.gobjclsFunction.ConvertToInt(clsBALCommon.gobjclsVariable.LoginID);
                udtLogonRequest.IntReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // The trimmed ID is padded to 30 characters. PadRight never shortens a string, so
                // an ID longer than 30 characters stays at its full length.
                udtLogonRequest.UserId = clsBALCommon.gobjclsVariable.LoginID.Trim().PadRight(30).ToCharArray();
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmMDI-RequestForAdditionalData", "");
                // Twiddle is called only after every field is set, so any field assigned after
                // this call would not be included in its processing.
                udtLogonRequest.Twiddle();
                byte[] bytes = clsBALCommon.RawSerialize(udtLogonRequest);
                clsMain.gobjFrmMdi.SendDataToOrs(bytes);
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmMDI", "Request for addtional data : sent", null, String.Empty, clsConstantsEnums.EnumCriticality.System, clsConstantsEnums.EnumRespOutputColor.Red, String.Empty, clsConstantsEnums.EnumRequestType.Success);
            }
            catch (Exception EX)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmMDI", "Request for addtional data : error", EX, String.Empty, clsConstantsEnums.EnumCriticality.System, clsConstantsEnums.EnumRespOutputColor.Red, String.Empty, clsConstantsEnums.EnumRequestType.Failure);
            }
        }
        public static void CreateTaskForUpiCheck(Form sender, String upiId)
        {
        }
        #endregion

        #region FATCA Menu Item
        /// <summary>
        /// If the FATCA window is still open it is closed first. A new frmFATCA is then built on
        /// the shared socket layer only when the gobjfrmFATCA field is null.
        /// </summary>
        private void mnuFATCATerms_Click(object sender, EventArgs e)
        {
            try
            {
                if (gobjfrmFATCA != null && !gobjfrmFATCA.IsDisposed)
                {
                    gobjfrmFATCA.Close();
                }
                if (gobjfrmFATCA == null)
                {
                    gobjfrmFATCA = new frmFATCA(mobjSocketLayer);
                    // The window is owned by the main form and is kept off the taskbar, so it does
                    // not get its own taskbar button.
                    gobjfrmFATCA.Owner = clsMain.gobjFrmMdi;
                    gobjfrmFATCA.ShowInTaskbar = false;
                    gobjfrmFATCA.StartPosition = FormStartPosition.CenterScreen;
                    gobjfrmFATCA.Show();
                    gobjfrmFATCA.Focus();
                }

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmMDI",
                    "mnuFATCATerms_Click", ex, String.Empty, clsConstantsEnums.EnumCriticality.System, clsConstantsEnums.EnumRespOutputColor.Red, String.Empty, clsConstantsEnums.EnumRequestType.Failure);
            }
        }
        #endregion

        #region Check for update - Menu Option
        /// <summary>
        /// This method is used when user tries to update workstation manually from menuitem
        /// </summary>
        private void mnuCheckForUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // An operator-client session whose user type is not 'W' and that was not forced
                // off is told to log off and the update stops here. Any other combination goes on
                // to the version check.
                if (clsBALCommon.gobjclsLogin.UserType != 'W' && clsVariables.gblnOperatorClient && !clsVariables.gblnForcedLogoff)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Please log off the client before updating the workstation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                clsBALCommon.gobjclsSystemMessages.SendSystemMessage("Checking for New version.... ");
                // The update check runs on a thread-pool task, so the menu click returns at once.
                // The surrounding catch only covers the code that schedules the task, not anything
                // thrown inside it.
                Task.Run(async () =>
                {
                    // AutoUpdateWorkstation is called with false. Only a true result leads to the
                    // exit path below; a false result leaves the application running.
                    if(await clsFunctions.AutoUpdateWorkstation(false))
                    {
                        // ForcefulExit is set before the Exit item is clicked, so the exit handler
                        // can read it when it runs.
                        clsBALCommon.gobjclsVariable.ForcefulExit = true;
                        // PerformClick is posted back to the UI thread that owns the menu.
                        this.BeginInvoke(new Action(() => mnuExit.PerformClick()));
                    }
                });
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmMDI", "mnuCheckForUpdate_Click",
                    ex, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Failure);
            }
        }

        #endregion

        #region Change log
        private void mnuChangeLog_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one change-log window is created. Later clicks call Show on the same stored
                // instance instead of building a new one.
                if (gobjfrmChangeLog == null)
                {
                    gobjfrmChangeLog = new frmChangeLogDisplay();
                    gobjfrmChangeLog.Owner = this;
                    gobjfrmChangeLog.Show();
                }
                else
                {
                    gobjfrmChangeLog.Show();                    
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmMDI",
                    "mnuChangeLog_Click", ex, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Failure);
            }
        }
        #endregion

        #region Additional Login Data

        #region Reload Market Watch Selection WithOut Login
        /// <summary>
        /// Reload Market Watch.
        /// </summary>
        public void InvokeReloadMktWatch()
        {
            try
            {
                // The null-conditional call does nothing when no handler is attached to
                // reloginLoadMktWatch. Exceptions thrown by the handler are caught and logged
                // here.
                reloginLoadMktWatch?.Invoke();
            }
            catch (Exception EX)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "clsFileDownload", "InvokeReloadMktWatch",
                     EX, String.Empty, clsConstantsEnums.EnumCriticality.System, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Failure);
            }
        }

        /// <summary>
        /// Reload Market Watch.
        /// </summary>
        public void ReloadMktWatch()
        {
            try
            {
                // The reload happens only after the market watch has been loaded once and a
                // streamer response has arrived. Otherwise the method does nothing.
                if (clsVariables.gbMarketWatchLoaded && clsVariables.gbStreamerResponse)
                {
                    string strMktWatchSaveFilePath;
                    string strInsSegment = string.Empty;
                    int intSecuritiesAllowed = 0;
                    int intNoOfFormOpen = 0;
                    string strKey = string.Empty;
                    // Saved layouts are read from a subfolder named after the LoginID under the
                    // market-watch save directory. A missing folder skips the whole reload,
                    // including the login-request timer.
                    strMktWatchSaveFilePath = clsBALCommon.gobjclsVariable.ApplicationMktWtchSaveDirectory + "\\" + clsBALCommon.gobjclsVariable.LoginID;
                    if (Directory.Exists(strMktWatchSaveFilePath))
                    {
                        string[] strFiles = Directory.GetFiles(strMktWatchSaveFilePath, "*.xml");
                        // The request collection is emptied before any window is rebuilt, so the
                        // count taken after the loop covers only entries added during this reload.
                        mdctReqCollection.Clear();
                        foreach (string strPath in strFiles)
                        {
                            // A new frmMarketWatch is created for each XML file and assigned to
                            // the shared gobjMarketWatch field. After the loop that field refers
                            // to the last window built.
                            gobjMarketWatch = new frmMarketWatch(mobjBcastSocketLayer, strPath);
                            // The window is registered under the Text it has right after
                            // construction. A title already present is not added again, but the
                            // new window is still shown.
                            if (!clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.ContainsKey(gobjMarketWatch.Text))
                            {
                                clsBALCommon.gobjclsVariable.gobjMarketWatchCollection.Add(gobjMarketWatch.Text, gobjMarketWatch);
                            }
                            gobjMarketWatch.MdiParent = this;
                            gobjMarketWatch.Show();
                            // The broadcast-handling call is made through clsMain.gobjFrmMdi's
                            // gobjMarketWatch field, not through this instance's field.
                            clsMain.gobjFrmMdi.gobjMarketWatch.mwControl1.MWBcastHandling();
                            // The title is set to the file name only after the collection entry is
                            // made. The "-Contracts" checks further down test this file-name
                            // title.
                            gobjMarketWatch.Text = Path.GetFileNameWithoutExtension(strPath);
                            MarketWatchSnapShot udpMarketWatch = new MarketWatchSnapShot();
                            int intRowsCount = 0;
                            // The loop runs over rows 0 to GetRowsCount() - 1. A window with no
                            // rows skips it.
                            for (intRowsCount = 0; intRowsCount <= gobjMarketWatch.mwControl1.GetRowsCount() - 1; intRowsCount++)
                            {
                                udpMarketWatch = gobjMarketWatch.mwControl1.GetDetailsOfRow(intRowsCount);
                                // A row is skipped when its InstrumentType is null, its SecurityID
                                // is "0", or its SecurityID is blank.
                                if (udpMarketWatch.InstrumentType != null)
                                {
                                    if (udpMarketWatch.SecurityID != "0")
                                    {
                                        if (udpMarketWatch.SecurityID.ToString().Trim() != string.Empty)
                                        {
                                            // Streamer registration is done only in the two
                                            // MaxToken byte-array broadcast modes. In other modes
                                            // the windows are still rebuilt, but no security is
                                            // registered here.
                                            if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.MaxTokenByteArrayBcast || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.UDPMaxTokenByteArrayBcast)
                                            {
                                                // Windows whose titles contain "-Contracts" or
                                                // "-SpreadContracts" are left out of streamer
                                                // registration.
                                                if (!gobjMarketWatch.Text.Contains("-Contracts") && !gobjMarketWatch.Text.Contains("-SpreadContracts"))
                                                {
                                                    strInsSegment = clsBALCommon.gobjclsVariable.GetSegment[udpMarketWatch.InstrumentType.ToString()];
                                                    // The key joins exchange, segment and security ID
                                                    // with no separator. For example, ExchID "1",
                                                    // segment "E" and SecurityID "22" give the key
                                                    // "1E22".
                                                    strKey = udpMarketWatch.ExchID.ToString() + strInsSegment + udpMarketWatch.SecurityID.ToString();
                                                    // The count is taken again for each row, from the
                                                    // token and MBP collections combined.
                                                    intSecuritiesAllowed = clsVariables.Streamer_Token_RegUnReg_Coll.Count + clsVariables.Streamer_MBP_RegUnReg_Coll.Count;
                                                    // A key not yet in the token collection uses up a
                                                    // slot and is checked against the limit. For
                                                    // example, with 98 tokens, 1 MBP entry and a limit
                                                    // of 100, the count becomes 100 and the request is
                                                    // sent. With 99 tokens the count becomes 101, so it
                                                    // is set back to 100 and the row is counted as
                                                    // rejected.
                                                    if (!clsVariables.Streamer_Token_RegUnReg_Coll.ContainsKey(strKey))
                                                    {
                                                        intSecuritiesAllowed = intSecuritiesAllowed + 1;
                                                        if (intSecuritiesAllowed <= clsVariables.SecuritiesAllowed)
                                                        {
                                                            MaxTokenArray_SendBulkReq(udpMarketWatch.ExchID.ToString(), strInsSegment, udpMarketWatch.MktType.ToString(),
                                                                                        udpMarketWatch.SecurityID.ToString(), "R", ref clsVariables.liStreamerEqNSECnt,
                                                                                        ref clsVariables.liStreamerDrvNSECnt, ref clsVariables.liStreamerEqBSECnt,
                                                                                        ref clsVariables.liStreamerDrvBSECnt, udpMarketWatch.SecurityName.ToString(),
                                                                                        udpMarketWatch.InstrumentType.ToString(), ref clsVariables.liStreamerDrvSPREADCnt,
                                                                                        ref clsVariables.liStreamerCDXNSECnt, ref clsVariables.liStreamerCDXSPREADCnt,
                                                                                        ref clsVariables.liStreamerCDXUNDCnt);
                                                        }
                                                        else
                                                        {
                                                            intSecuritiesAllowed--;
                                                            intNoOfFormOpen++;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A key that is already registered is sent again
                                                        // with "R" without checking the limit, because it
                                                        // uses no new slot.
                                                        MaxTokenArray_SendBulkReq(udpMarketWatch.ExchID.ToString(), strInsSegment, udpMarketWatch.MktType.ToString(),
                                                                                        udpMarketWatch.SecurityID.ToString(), "R", ref clsVariables.liStreamerEqNSECnt,
                                                                                        ref clsVariables.liStreamerDrvNSECnt, ref clsVariables.liStreamerEqBSECnt,
                                                                                        ref clsVariables.liStreamerDrvBSECnt, udpMarketWatch.SecurityName.ToString(),
                                                                                        udpMarketWatch.InstrumentType.ToString(), ref clsVariables.liStreamerDrvSPREADCnt,
                                                                                        ref clsVariables.liStreamerCDXNSECnt, ref clsVariables.liStreamerCDXSPREADCnt,
                                                                                        ref clsVariables.liStreamerCDXUNDCnt);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.MaxTokenByteArrayBcast || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.UDPMaxTokenByteArrayBcast)
                        {
                            // intSecuritiesAllowed holds the value from the last row that reached
                            // the limit logic. It stays 0 when no row did, and in that case no
                            // streamer request or rejection message is produced.
                            if (intSecuritiesAllowed > 0)
                            {
                                SendStreamerRequest();
                                displayMessages(intNoOfFormOpen, 2);
                            }
                        }
                        // The total is taken before the first market-watch login request is sent
                        // and before the timer starts, so the timer-driven sends can be measured
                        // against it.
                        mintTotalRecCount = mdctReqCollection.Count;
                        SendMwLoginRequest();
                        // The timer ticks every 50 ms to continue the market-watch login requests
                        // that SendMwLoginRequest starts.
                        tmrMWLoginReq.Enabled = true;
                        tmrMWLoginReq.Interval = 50;
                        tmrMWLoginReq.Start();
                    }
                }
            }
            catch (Exception EX)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmMDI", "ReloadMktWatch",
                     EX, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Failure);
            }
        }
        #endregion
        #endregion

        #region Freeze/UnFreeze Block in Account Status

        /// <summary>
        /// Sends an account-status request with action flag "S" for the current client. It uses the
        /// same transaction code, exchange and segment as the freeze and unfreeze handlers, and its
        /// Remarks field is padded blank.
        /// </summary>
        private void mnuAccountStatus_Click(object sender, EventArgs e)
        {
            try
            {
                InteractiveStructure.FREEZE_UNFREEZE_REQ udtFreezeUnFreezeReq = new InteractiveStructure.FREEZE_UNFREEZE_REQ();
                udtFreezeUnFreezeReq.intReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(udtFreezeUnFreezeReq);
                udtFreezeUnFreezeReq.intReqHeader.SeqNo = 0;
                // Convert.ToInt32 throws on a non-numeric UserId. The exception is caught below
                // and logged, and nothing is sent.
                udtFreezeUnFreezeReq.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                udtFreezeUnFreezeReq.intReqHeader.InternalTransCode = Convert.ToInt16((int)clsConstantsEnums.EnumInternalTranscode.FREEZE);
                udtFreezeUnFreezeReq.intReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                udtFreezeUnFreezeReq.ActionFlag = "S".PadRight(4).ToCharArray();
                udtFreezeUnFreezeReq.Remarks = Convert.ToString(" ").PadRight(24).ToCharArray();
                // The client ID is padded to 12 characters, the exchange to 6 and the segment to
                // 1. "E".PadRight(1) stays "E".
                udtFreezeUnFreezeReq.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                udtFreezeUnFreezeReq.intReqHeader.Segment = "E".PadRight(1).ToCharArray();
                udtFreezeUnFreezeReq.intReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                udtFreezeUnFreezeReq.Twiddle();
                Byte[] Ba = clsBALCommon.RawSerialize(udtFreezeUnFreezeReq);
                clsMain.gobjFrmMdi.SendDataToOrs(Ba);
            }
            catch (Exception EX)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmMDI", "mnuAccountStatus_Click_Click",
                     EX, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Failure);
            }
        }
        /// <summary>
        /// Builds the same request as the status handler, but with action flag "F" and a remark
        /// naming the dealer's UserId.
        /// </summary>
        private void mnuFreezeAccount_Click(object sender, EventArgs e)
        {
            try
            {
                InteractiveStructure.FREEZE_UNFREEZE_REQ udtFreezeUnFreezeReq = new InteractiveStructure.FREEZE_UNFREEZE_REQ();
                udtFreezeUnFreezeReq.intReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(udtFreezeUnFreezeReq);
                udtFreezeUnFreezeReq.intReqHeader.SeqNo = 0;
                udtFreezeUnFreezeReq.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                udtFreezeUnFreezeReq.intReqHeader.InternalTransCode = Convert.ToInt16((int)clsConstantsEnums.EnumInternalTranscode.FREEZE);
                udtFreezeUnFreezeReq.intReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                udtFreezeUnFreezeReq.ActionFlag = "F".PadRight(4).ToCharArray();
                // The fixed text is 19 characters long, so only a UserId of up to 5 characters
                // keeps the remark at 24. A longer ID makes it longer, because PadRight never
                // shortens a string.
                udtFreezeUnFreezeReq.Remarks = Convert.ToString("Frezeed by dealer  " + clsBALCommon.gobjclsLogin.UserId).PadRight(24).ToCharArray();
                udtFreezeUnFreezeReq.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                udtFreezeUnFreezeReq.intReqHeader.Segment = "E".PadRight(1).ToCharArray();
                udtFreezeUnFreezeReq.intReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                udtFreezeUnFreezeReq.Twiddle();
                Byte[] Ba = clsBALCommon.RawSerialize(udtFreezeUnFreezeReq);
                clsMain.gobjFrmMdi.SendDataToOrs(Ba);
            }
            catch (Exception EX)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmMDI", "mnuFreezeAccount_Click",
                     EX, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Failure);
            }
        }
        /// <summary>
        /// Builds the same request with action flag "U" to unfreeze the client. The status, freeze
        /// and unfreeze requests differ only in the flag and the remark.
        /// </summary>
        private void mnuUnfreezeAccount_Click(object sender, EventArgs e)
        {
            try
            {
                InteractiveStructure.FREEZE_UNFREEZE_REQ udtFreezeUnFreezeReq = new InteractiveStructure.FREEZE_UNFREEZE_REQ();
                udtFreezeUnFreezeReq.intReqHeader.MsgLength = (short)System.Runtime.InteropServices.Marshal.SizeOf(udtFreezeUnFreezeReq);
                udtFreezeUnFreezeReq.intReqHeader.SeqNo = 0;
                udtFreezeUnFreezeReq.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(clsBALCommon.gobjclsLogin.UserId);
                udtFreezeUnFreezeReq.intReqHeader.InternalTransCode = Convert.ToInt16((int)clsConstantsEnums.EnumInternalTranscode.FREEZE);
                udtFreezeUnFreezeReq.intReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                udtFreezeUnFreezeReq.ActionFlag = "U".PadRight(4).ToCharArray();
                // This fixed text is 20 characters long, so a UserId of up to 4 characters keeps
                // the remark at the padded 24 characters.
                udtFreezeUnFreezeReq.Remarks = Convert.ToString("Unfrezed by dealer  " + clsBALCommon.gobjclsLogin.UserId).PadRight(24).ToCharArray();
                udtFreezeUnFreezeReq.ClientId = clsVariables.gstrClientId.PadRight(12).ToCharArray();
                udtFreezeUnFreezeReq.intReqHeader.Segment = "E".PadRight(1).ToCharArray();
                udtFreezeUnFreezeReq.intReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                udtFreezeUnFreezeReq.Twiddle();
                Byte[] Ba = clsBALCommon.RawSerialize(udtFreezeUnFreezeReq);
                clsMain.gobjFrmMdi.SendDataToOrs(Ba);
            }
            catch (Exception EX)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.UILayer, "frmMDI", "mnuUnFreezeAccount_Click",
                     EX, String.Empty, clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, "", clsConstantsEnums.EnumRequestType.Failure);
            }
        }
        #endregion
    }
}
