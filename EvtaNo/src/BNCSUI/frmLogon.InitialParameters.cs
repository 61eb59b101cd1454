/*
 * Loads the saved startup parameters, shows them in the logon controls and registers each
 * configured proxy endpoint in shared static collections. It then reads the controls back into the
 * same shared settings, so the stored values match what the form shows. A timer tick polls shared
 * logon status fields (message text, progress value, logon flags) and mirrors them into a label
 * and progress bar. The tick stops itself when logon ends in a socket error, success or failure;
 * on success it disposes forms from a worker thread that marshals back to the UI thread. Control
 * handlers enable or disable input areas and reload initialization parameters for the chosen
 * channel and broadcast mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using RaldeVia.MiraVex;

namespace EvtaNo.BNCSUI
{
    public partial class frmLogon : System.Windows.Forms.Form
    {
        #region "Get/Set Initial Parameters"

        /// <summary>
        /// Everything runs inside one try block, so any exception is logged and all later steps are
        /// skipped, which can leave controls and shared settings partly filled. The order matters:
        /// registry values go into controls first, then the controls are written back.
        /// </summary>
        private void GetIntialParameter()
        {
            try
            {
                // Login controls are switched with false while loading; the timer paths call
                // LoginMode(true) once logon activity ends.
                this.LoginMode(false);
                this.prgBarLogon.Visible = false;
                // Fills gobjclsVariable from stored startup parameters; every control assignment
                // below reads values this call must already have set.
                clsBALCommon.gobjclsLogin.GetStartupParametersREG();
                lblMessage.Text = "";

                txtServer.Text = clsBALCommon.gobjclsVariable.ProxyServerAddress;

                // The radio chosen here is read back further down to set both InteractiveTwiddle
                // and BCastTwiddle, so the two flags end up equal.
                if (RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle == true)
                {
                    rdoUnix.Checked = true;
                }
                else
                {
                    rdoLinux.Checked = true;
                }
                txtProxyPort.Text = Convert.ToString(clsBALCommon.gobjclsVariable.ProxyPort);

                // With multi-ORS support off, the second endpoint boxes are disabled and blanked,
                // though the registration below still reads ProxyServerAddress2 directly from the
                // shared settings.
                if (clsBALCommon.gobjclsVariable.MultiORSSupportFlg == false)
                {
                    txtServer2.Enabled = false;
                    txtProxyPort2.Enabled = false;
                    txtServer2.Text = string.Empty;
                    txtProxyPort2.Text = string.Empty;
                }
                else
                {
                    txtServer2.Text = clsBALCommon.gobjclsVariable.ProxyServerAddress2;
                    // A stored second port of 0 is shown as an empty box rather than "0".
                    txtProxyPort2.Text = clsBALCommon.gobjclsVariable.ProxyPort2 != 0 ? Convert.ToString(clsBALCommon.gobjclsVariable.ProxyPort2) : string.Empty;
                }

                clsVariables.LoginParameters objLoginParam = default(clsVariables.LoginParameters);
                if (!string.IsNullOrEmpty(clsBALCommon.gobjclsVariable.ProxyServerAddress) && clsBALCommon.gobjclsVariable.ProxyPort != 0)
                {
                    objLoginParam.IP = clsBALCommon.gobjclsVariable.ProxyServerAddress;
                    objLoginParam.port = clsBALCommon.gobjclsVariable.ProxyPort;
                    objLoginParam.logType = default(clsConstantsEnums.LoginType);
                    objLoginParam.isConnectionSent = false;
                    objLoginParam.isRetry = true;
                    objLoginParam.retryTimes = 0;
                    objLoginParam.priority = 0;
                    // The key is the IP text joined to the port text, so "host" with port 8080
                    // gives "host8080". The indexer replaces an entry with the same key instead of
                    // throwing, so running this again does not fail on duplicates.
                    clsVariables.loginParameters[objLoginParam.IP + objLoginParam.port.ToString()] = objLoginParam;
                }
                // Registered only when both an address and a nonzero port are stored; this
                // endpoint gets priority 1, the first one priority 0.
                if (!string.IsNullOrEmpty(clsBALCommon.gobjclsVariable.ProxyServerAddress2) && clsBALCommon.gobjclsVariable.ProxyPort2 != 0)
                {
                    objLoginParam.IP = clsBALCommon.gobjclsVariable.ProxyServerAddress2;
                    objLoginParam.port = clsBALCommon.gobjclsVariable.ProxyPort2;
                    objLoginParam.logType = default(clsConstantsEnums.LoginType);
                    objLoginParam.isConnectionSent = false;
                    objLoginParam.isRetry = true;
                    objLoginParam.retryTimes = 0;
                    objLoginParam.priority = 1;
                    clsVariables.loginParameters[objLoginParam.IP + objLoginParam.port.ToString()] = objLoginParam;
                }

                // Walks every entry in loginParameters, including any added before this method
                // ran, and adds each port and FTP port to clsVariables.Ports unless its text is a
                // run of zeros, so a zero port is not added.
                foreach (KeyValuePair<string, clsVariables.LoginParameters> item in clsVariables.loginParameters)
                {
                    string strPort = item.Value.port.ToString();
                    if (!strPort.Equals("0") && !strPort.Equals("00") && !strPort.Equals("000") && !strPort.Equals("0000"))
                    {
                        clsVariables.Ports.Add(strPort);
                    }
                    string strFtpPort = item.Value.FTPPort.ToString();
                    if (!strFtpPort.Equals("0") && !strFtpPort.Equals("00") && !strFtpPort.Equals("000") && !strFtpPort.Equals("0000"))
                    {
                        clsVariables.Ports.Add(strFtpPort);
                    }
                }

                txtIVRSPort.Text = clsBALCommon.gobjclsVariable.IVRSPort;
                txtGroup.Text = clsBALCommon.gobjclsVariable.RegistryMulticastGroup;
                ofdLocatePublicKey.FileName = clsBALCommon.gobjclsVariable.RegistryPublicKeyPath;
                // For an enum value with no case, the radios keep their designer state; UnKnown
                // clears both so neither mode is preselected.
                switch (clsBALCommon.gobjclsVariable.RegistryNetworkMode)
                {
                    case clsConstantsEnums.EnumNetworkMode.MULTICAST:
                        {
                            rbtnMulticast.Checked = true;
                            break;
                        }

                    case clsConstantsEnums.EnumNetworkMode.BROADCAST:
                        {
                            rbtnBroadcast.Checked = true;
                            break;
                        }

                    case clsConstantsEnums.EnumNetworkMode.UnKnown:
                        {
                            rbtnMulticast.Checked = false;
                            rbtnBroadcast.Checked = false;
                            break;
                        }
                }

                switch (clsBALCommon.gobjclsVariable.RegistryDisplayMode)
                {
                    case clsConstantsEnums.EnumDisplayMode.SINGLE:
                        {
                            rbtnSingle.Checked = true;
                            break;
                        }

                    case clsConstantsEnums.EnumDisplayMode.DUAL:
                        {
                            rbtnDual.Checked = true;
                            break;
                        }

                    case clsConstantsEnums.EnumDisplayMode.UnKnown:
                        {
                            rbtnSingle.Checked = false;
                            rbtnDual.Checked = false;
                            break;
                        }
                }

                // The FTP mode comes from clsVariables rather than gobjclsVariable; UnKnown clears
                // all three transfer radios.
                switch (clsVariables.RegistryFTPMode)
                {
                    case clsConstantsEnums.EnumFtpMode.FTP:
                        {
                            rbtnFtp.Checked = true;
                            break;
                        }

                    case clsConstantsEnums.EnumFtpMode.SFTP:
                        {
                            rbtnSftp.Checked = true;
                            break;
                        }
                    case clsConstantsEnums.EnumFtpMode.HTTP:
                        {
                            rbtnHTTP.Checked = true;
                            break;
                        }

                    case clsConstantsEnums.EnumFtpMode.UnKnown:
                        {
                            rbtnFtp.Checked = false;
                            rbtnSftp.Checked = false;
                            rbtnHTTP.Checked = false;
                            break;
                        }
                }

                // If IVRSCheck is neither CHECKED nor UNCHECKED, both chkIVRS and gbIVRSchk keep
                // their current values.
                if (clsVariables.IVRSCheck == clsConstantsEnums.EnumIVRSCheck.CHECKED)
                {
                    chkIVRS.Checked = true;
                    clsVariables.gbIVRSchk = true;
                }
                else if (clsVariables.IVRSCheck == clsConstantsEnums.EnumIVRSCheck.UNCHECKED)
                {
                    chkIVRS.Checked = false;
                    clsVariables.gbIVRSchk = false;
                }

                // Only the flag matching the stored mode is set true here; the other two flags are
                // cleared later, when the radios are read back.
                switch (clsVariables.RegistryBCastMode)
                {
                    case clsConstantsEnums.EnumBCastMode.PUBLIC:
                        {

                            rbtnPublicBroadCast.Checked = true;
                            clsVariables.gbPublicChk = true;
                            break;
                        }

                    case clsConstantsEnums.EnumBCastMode.SELECTIVE:
                        {
                            rbtnSelectiveBroadCast.Checked = true;
                            clsVariables.gbSelectiveChk = true;
                            break;
                        }

                    case clsConstantsEnums.EnumBCastMode.INTERNAL:
                        {
                            rbtnInternalBroadCast.Checked = true;
                            clsVariables.gbInternalChk = true;
                            break;
                        }
                }

                switch (clsVariables.protocolType)
                {
                    case clsConstantsEnums.EnumProtocol.TCP:
                        {
                            rbtnTCP.Checked = true;
                            clsVariables.gbTcpChk = true;
                            break;
                        }

                    case clsConstantsEnums.EnumProtocol.UDP:
                        {

                            rbtnUDP.Checked = true;
                            clsVariables.gbUdpChk = true;
                            break;
                        }
                }

                // Setting Checked raises CheckedChanged when the value changes, so the broadcast
                // radio is set before this point and the channel handlers below see it.
                switch (clsBALCommon.gobjclsVariable.LoginChannel)
                {
                    case clsConstantsEnums.EnumLoginChannel.Production: { rbtnPROD.Checked = true; break; }
                    case clsConstantsEnums.EnumLoginChannel.UAT: { rbtnUAT.Checked = true; break; }
                }

                // Because & binds tighter than |, this reads as (port text non-empty and not "0")
                // or (server text non-empty and not "0" and multicast group non-empty). Example:
                // port "8080" gives the small window; port empty, server "host" and an empty group
                // give the full window with the parameter group enabled.
                if (txtProxyPort.Text.Length > 0 & txtProxyPort.Text != Convert.ToString(0) | txtServer.Text.Length > 0 & txtServer.Text != Convert.ToString(0) & clsBALCommon.gobjclsVariable.RegistryMulticastGroup.Length > 0)
                {
                    LoginWindowSize(clsMain.EnumLoginWindowSize.Small);
                }
                else
                {
                    LoginWindowSize(clsMain.EnumLoginWindowSize.FullSize);
                    this.chkInitParam.CheckState = CheckState.Checked;
                    grpInitParam.Enabled = true;
                }

                // Passes the current exchange checkbox states, which this method does not change,
                // and the next line logs two of them.
                clsBALCommon.gobjclsLogin.SetExchangePrivilage(chkNSEEq.Checked, chkNSEDrv.Checked, chkBSEEq.Checked, chkBSEDrv.Checked);

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.TEXTLOG, "getInitialParameter()", "getInitialParameter() - chkNSEDrv.Checked : " + chkNSEDrv.Checked + " BSEDrv : " + chkBSEDrv.Checked);

                // Write-back of trimmed control text. Empty or non-numeric port text makes
                // Convert.ToInt32 throw, which skips every step after this one.
                clsBALCommon.gobjclsVariable.ProxyServerAddress = txtServer.Text.Trim();
                clsBALCommon.gobjclsVariable.ProxyPort = Convert.ToInt32(txtProxyPort.Text.Trim());
                clsBALCommon.gobjclsVariable.IVRSPort = txtIVRSPort.Text.Trim();
                clsBALCommon.gobjclsVariable.RegistryMulticastGroup = txtGroup.Text.Trim();
                clsBALCommon.gobjclsVariable.RegistryPublicKeyPath = ofdLocatePublicKey.FileName;

                if (chkIVRS.Checked == true)
                {
                    clsVariables.IVRSCheck = clsConstantsEnums.EnumIVRSCheck.CHECKED;
                }
                else if (chkIVRS.Checked == false)
                {
                    clsVariables.IVRSCheck = clsConstantsEnums.EnumIVRSCheck.UNCHECKED;
                }

                // isMultiCast is only ever set true here, never reset to false.
                if (rbtnMulticast.Checked == true)
                {
                    clsVariables.isMultiCast = true;
                    clsVariables.MulticastGroupID = txtGroup.Text;
                }

                // When neither network radio is checked, as after UnKnown, RegistryNetworkMode
                // keeps its previous value; the display and FTP modes behave the same way below.
                if (rbtnBroadcast.Checked == true)
                {
                    clsBALCommon.gobjclsVariable.RegistryNetworkMode = clsConstantsEnums.EnumNetworkMode.BROADCAST;
                }
                else if (rbtnMulticast.Checked == true)
                {
                    clsBALCommon.gobjclsVariable.RegistryNetworkMode = clsConstantsEnums.EnumNetworkMode.MULTICAST;
                }

                if (rbtnSingle.Checked == true)
                {
                    clsBALCommon.gobjclsVariable.RegistryDisplayMode = clsConstantsEnums.EnumDisplayMode.SINGLE;
                }
                else if (rbtnDual.Checked == true)
                {
                    clsBALCommon.gobjclsVariable.RegistryDisplayMode = clsConstantsEnums.EnumDisplayMode.DUAL;
                }

                if (rbtnFtp.Checked == true)
                {
                    clsVariables.RegistryFTPMode = clsConstantsEnums.EnumFtpMode.FTP;
                }
                else if (rbtnSftp.Checked == true)
                {
                    clsVariables.RegistryFTPMode = clsConstantsEnums.EnumFtpMode.SFTP;
                }
                else if (rbtnHTTP.Checked == true)
                {
                    clsVariables.RegistryFTPMode = clsConstantsEnums.EnumFtpMode.HTTP;
                }

                // Both libraries' twiddle flags are always set together from the same radio pair.
                if (rdoLinux.Checked == true)
                {
                    RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle = false;
                    RaldeVia.DrataVex.BcastLib.BroadCastConstantVariables.BCastTwiddle = false;
                }
                else if (rdoUnix.Checked == true)
                {
                    RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle = true;
                    RaldeVia.DrataVex.BcastLib.BroadCastConstantVariables.BCastTwiddle = true;
                }

                // Unlike the load step, each branch here sets one broadcast flag and clears the
                // other two, keeping them mutually exclusive.
                if (rbtnPublicBroadCast.Checked == true)
                {
                    clsVariables.RegistryBCastMode = clsConstantsEnums.EnumBCastMode.PUBLIC;
                    clsVariables.gbPublicChk = true;
                    clsVariables.gbSelectiveChk = false;
                    clsVariables.gbInternalChk = false;
                }
                else if (rbtnSelectiveBroadCast.Checked == true)
                {
                    clsVariables.RegistryBCastMode = clsConstantsEnums.EnumBCastMode.SELECTIVE;
                    clsVariables.gbPublicChk = false;
                    clsVariables.gbSelectiveChk = true;
                    clsVariables.gbInternalChk = false;

                }
                else if (rbtnInternalBroadCast.Checked == true)
                {
                    clsVariables.RegistryBCastMode = clsConstantsEnums.EnumBCastMode.INTERNAL;
                    clsVariables.gbPublicChk = false;
                    clsVariables.gbSelectiveChk = false;
                    clsVariables.gbInternalChk = true;
                }

                // Any state other than TCP checked, including neither radio checked, is stored as
                // UDP.
                if (rbtnTCP.Checked == true)
                {

                    clsVariables.protocolType = clsConstantsEnums.EnumProtocol.TCP;
                    clsVariables.gbTcpChk = true;
                    clsVariables.gbUdpChk = false;

                }
                else
                {
                    clsVariables.protocolType = clsConstantsEnums.EnumProtocol.UDP;
                    clsVariables.gbTcpChk = false;
                    clsVariables.gbUdpChk = true;
                }

                if (!clsBALCommon.gobjclsVariable.StartupParameters)
                {
                    clsBALCommon.gobjclsVariable.StartupParameters = true;
                }
                // Calling Equals on the literal means a null sourceValue simply compares false.
                if ("STW".Equals(clsBALCommon.gobjclsVariable.sourceValue))
                {
                    chkSingleFile.Checked = false;
                }
                // Copied from the shared setting every time this runs, replacing any earlier state
                // of the box.
                chkSkipDownload.Checked = clsBALCommon.gobjclsVariable.skipDownloads;
            }
            catch (Exception e)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.TEXTLOG, e);
            }
        }
        #endregion

        #region "Timer"
        /// <summary>
        /// Each tick clears the label and shows LogonMessage unless it is the "PROGRESS_STOP"
        /// marker, then copies ProgressValue into the bar.
        /// </summary>
        private void tmrLogonStatus_Tick(object sender, EventArgs e)
        {
            lblMessage.Visible = true;

            lblMessage.Text = string.Empty;

            if (clsBALCommon.gobjclsVariable.LogonMessage != "PROGRESS_STOP")
            {
                lblMessage.Text = clsBALCommon.gobjclsVariable.LogonMessage;
            }
            if (prgBarLogon.Value <= prgBarLogon.Maximum)
            {
                prgBarLogon.Value = clsBALCommon.gobjclsVariable.ProgressValue;
            }
            // StopTimer resets LogonMessage to an empty string and ProgressValue to 0, so in the
            // same tick the label gets that empty text and none of the branches below, which all
            // need progress 100, can match.
            if (clsBALCommon.gobjclsVariable.LogonMessage == "ErrorWinSock")
            {
                StopTimer();
                if (mstrLogonMessage != "PROGRESS_STOP")
                {
                    lblMessage.Text = clsBALCommon.gobjclsVariable.LogonMessage;
                }
                txtLoginid.Focus();
                LoginMode(true);
                LoginWindowSize(clsMain.EnumLoginWindowSize.FullSize);
                this.Cursor = Cursors.Default;
            }
            // Success is recognized either by "ProgressStop" at 100 percent or by 100 percent
            // alone while IsTWSLogon is true; both paths stop polling and start the disposal.
            if (clsBALCommon.gobjclsVariable.LogonMessage == "ProgressStop" & clsBALCommon.gobjclsVariable.ProgressValue == 100 & clsBALCommon.gobjclsVariable.IsTWSLogon == true)
            {
                StopTimer();
                this.Cursor = Cursors.Default;

                // The disposal starts on a new thread and immediately marshals back to the UI
                // thread, so the tick handler returns before the form is disposed.
                mObjThread = new System.Threading.Thread(DisposeLoginObject);
                mObjThread.Start();
            }
            else if (clsBALCommon.gobjclsVariable.TWSLogonFailed & clsBALCommon.gobjclsVariable.LogonMessage == "ProgressStop" & clsBALCommon.gobjclsVariable.ProgressValue == 100)
            {
                StopTimer();
            }
            else if (clsBALCommon.gobjclsVariable.ProgressValue == 100 & clsBALCommon.gobjclsVariable.IsTWSLogon == true)
            {
                StopTimer();
                this.Cursor = Cursors.Default;

                mObjThread = new System.Threading.Thread(DisposeLoginObject);
                mObjThread.Start();
            }
            else if (!clsBALCommon.gobjclsVariable.IsTWSLogon && clsBALCommon.gobjclsVariable.TWSLogonFailed && clsBALCommon.gobjclsVariable.LogonMessage == "ProgressStop" && clsBALCommon.gobjclsVariable.ProgressValue == 100)
            {
                StopTimer();
                LoginMode(true);
            }
        }
        #endregion
        /// <summary>
        /// Resets the shared progress and message so a later logon starts polling from zero, hides
        /// the bar and restores login mode. Focus goes to the password box when it is empty,
        /// otherwise to the login id box.
        /// </summary>
        private void StopTimer()
        {
            tmrLogonStatus.Stop();
            tmrLogonStatus.Enabled = false;
            clsBALCommon.gobjclsVariable.ProgressValue = 0;
            clsBALCommon.gobjclsVariable.LogonMessage = "";
            prgBarLogon.Value = 0;
            prgBarLogon.Visible = false;
            lblMessage.Text = clsBALCommon.gobjclsVariable.LogonMessage;
            if (txtPassword.Text == "")
            {
                txtPassword.Focus();
            }
            else
            {
                txtLoginid.Focus();
            }
            LoginMode(true);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Dispose login and logon formobject after successfull login
        /// </summary>
        /// <remarks></remarks>
        private void DisposeLoginObject()
        {
            try
            {
                // When called from the worker thread started by the tick, InvokeRequired is true
                // and Invoke reruns this method on the UI thread, blocking the worker until it
                // finishes; the else branch therefore runs only on the UI thread.
                if (this.InvokeRequired)
                {
                    this.Invoke(new System.Windows.Forms.MethodInvoker(DisposeLoginObject));
                }
                else
                {
                    this.tmrLogonStatus.Stop();
                    // The form held in clsMain.gobjFrmScreen is disposed before this form;
                    // failures in either call are logged, not rethrown.
                    clsMain.gobjFrmScreen.Dispose();
                    this.Dispose(true);

                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.TEXTLOG, ex);
            }
        }

        #region "Control Events"

        /// <summary>
        /// Checking enables the parameter group and moves focus to the server box; unchecking
        /// disables it and returns focus to the login id box.
        /// </summary>
        private void chkInitParam_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (chkInitParam.CheckState == CheckState.Checked)
            {
                grpInitParam.Enabled = true;
                txtServer.Focus();
            }
            else
            {
                grpInitParam.Enabled = false;
                txtLoginid.Focus();
            }
        }
        /// <summary>
        /// Only the newly checked radio acts: broadcast disables the multicast group box, multicast
        /// enables it, and each clears the message label.
        /// </summary>
        private void rbtnBroadcast_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (rbtnBroadcast.Checked == true)
            {
                txtGroup.Enabled = false;
                txtGroup.BackColor = SystemColors.Window;
                lblMessage.Text = string.Empty;
            }
        }

        private void rbtnMulticast_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (rbtnMulticast.Checked == true)
            {
                txtGroup.Enabled = true;
                txtGroup.BackColor = SystemColors.Window;
                lblMessage.Text = string.Empty;
            }
        }
        #endregion

        /// <summary>
        /// Channel depends on the broadcast radio: public gives ProductionPublic, selective gives
        /// PublicIP and internal gives PrivateIP, after which PopulateInitializeParameters
        /// refreshes the controls. The handler also fires when rbtnPROD is unchecked, but the
        /// rbtnPROD.Checked test makes that a no-op, as does having no broadcast radio checked.
        /// </summary>
        private void rbtnPROD_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnPublicBroadCast.Checked && rbtnPROD.Checked)
            {
                clsBALCommon.gobjclsFunction.GetInitializeParameters(clsConstantsEnums.EnumLoginChannel.ProductionPublic);
                PopulateInitializeParameters();
            }
            else if (rbtnSelectiveBroadCast.Checked && rbtnPROD.Checked)
            {
                clsBALCommon.gobjclsFunction.GetInitializeParameters(clsConstantsEnums.EnumLoginChannel.PublicIP);
                PopulateInitializeParameters();
            }
            else if (rbtnInternalBroadCast.Checked && rbtnPROD.Checked)
            {
                clsBALCommon.gobjclsFunction.GetInitializeParameters(clsConstantsEnums.EnumLoginChannel.PrivateIP);
                PopulateInitializeParameters();
            }
        }

        /// <summary>
        /// Same mapping for UAT: public gives UATPublic, selective gives UATPrivate and internal
        /// gives UATInternal; unchecking rbtnUAT or having no broadcast radio checked loads
        /// nothing.
        /// </summary>
        private void rbtnUAT_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtnPublicBroadCast.Checked && rbtnUAT.Checked)
            {
                clsBALCommon.gobjclsFunction.GetInitializeParameters(clsConstantsEnums.EnumLoginChannel.UATPublic);
                PopulateInitializeParameters();
            }
            else if (rbtnSelectiveBroadCast.Checked && rbtnUAT.Checked)
            {
                clsBALCommon.gobjclsFunction.GetInitializeParameters(clsConstantsEnums.EnumLoginChannel.UATPrivate);
                PopulateInitializeParameters();
            }
            else if (rbtnInternalBroadCast.Checked && rbtnUAT.Checked)
            {
                clsBALCommon.gobjclsFunction.GetInitializeParameters(clsConstantsEnums.EnumLoginChannel.UATInternal);
                PopulateInitializeParameters();
            }
        }
    }
}
