/*
 * Checks and saves the logon form's connection settings, then drives sign-in and the window's
 * size. btnDone_Click runs its input checks in a fixed order and stops at the first one that
 * fails, leaving a message in lblMessage. If every check passes, it copies the choices into shared
 * static and global variable objects, rebuilds the login-server table and its port list, writes
 * the IVRS values to the current user's registry, and shrinks the window. When the settings box is
 * ticked, btnOk_Click runs that same check first and treats a non-empty lblMessage as failure.
 * LoginMode and LoginWindowSize switch controls on or off and resize the form, and
 * SetServerSettings puts the current twiddle flag into the configuration XML.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;

using RaldeVia.MiraVex;
using static RaldeVia.MiraVex.clsConstantsEnums;
using DateTime = System.DateTime; // not clsConstantsEnums.DateTime, the "Datetime" column name
using RaldeVia.BRAVERELComponentLayer;
using RaldeVia.DrataVex.BcastLib;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using FarPoint.Win.Spread;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;
using static RaldeVia.MiraVex.clsVariables;

namespace EvtaNo.BNCSUI
{
    public partial class frmLogon : System.Windows.Forms.Form
    {
        #region DECLARATIONS

        #region "BTN. EVENTS"
        /// <summary>
        /// Button Done Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDone_Click(object sender, System.EventArgs e)
        {
            // The busy cursor is set first, and each early return below puts it back to Default so
            // that a failed check does not leave the form looking busy.
            Cursor = Cursors.WaitCursor;

            // An empty label is the pass signal: btnOk_Click reads lblMessage after calling this
            // handler and goes on to sign in only if the label is still empty.
            this.lblMessage.Text = string.Empty;

            // Trim means text made only of spaces counts as empty; the form of the address itself
            // is not checked here.
            if (txtServer.Text.Trim() == string.Empty)
            {
                this.lblMessage.Text = "INVALID_SERVER_ADDRESS";
                txtServer.Focus();
                // Yellow marks the field that failed, and the else branch turns it white again on
                // a later pass that gets past this check.
                txtServer.BackColor = Color.Yellow;
                Cursor = Cursors.Default;
                return;
            }
            else
            {
                txtServer.BackColor = Color.White;
            }

            // The group is required only when multicast is chosen; in broadcast mode an empty
            // group is accepted.
            if (rbtnMulticast.Checked == true && txtGroup.Text.Trim() == string.Empty)
            {
                lblMessage.Text = "INVALID_MULTICAST_GROUP";
                txtGroup.Focus();
                txtGroup.BackColor = Color.Yellow;
                this.Cursor = Cursors.Default;
                return;
            }

            // Only emptiness is checked here; the text is turned into a number later by
            // ConvertToInt.
            if (this.txtProxyPort.Text.Trim() == string.Empty)
            {
                this.lblMessage.Text = "INVALID_PORT_NO";
                this.txtProxyPort.Focus();
                this.txtProxyPort.BackColor = Color.Yellow;
                this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                this.txtProxyPort.BackColor = Color.White;
            }

            // At least one display mode must be chosen before the later branches can set
            // RegistryDisplayMode.
            if ((this.rbtnSingle.Checked == false) & (this.rbtnDual.Checked == false))
            {
                this.lblMessage.Text = "DISPLAY_TYPE";
                this.rbtnSingle.Focus();
                this.rbtnSingle.BackColor = Color.Yellow;
                this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                this.rbtnSingle.BackColor = Color.White;
            }

            // One of the three transfer methods is required; on success the highlight goes back to
            // Transparent, not White.
            if ((rbtnSftp.Checked == false) & (rbtnFtp.Checked == false) & (rbtnHTTP.Checked == false))
            {
                this.lblMessage.Text = "FTP_METHOD";
                rbtnFtp.Focus();
                rbtnFtp.BackColor = Color.Yellow;
                this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                this.rbtnFtp.BackColor = Color.Transparent;
            }

            // A link type is required because the network mode below is set only from these two
            // buttons.
            if (this.rbtnBroadcast.Checked == false & this.rbtnMulticast.Checked == false)
            {
                this.lblMessage.Text = "BCAST_LINK_TYPE";
                rbtnBroadcast.Focus();
                rbtnBroadcast.BackColor = Color.Yellow;
                this.Cursor = Cursors.Default;
                return;
            }
            else
            {
                this.rbtnBroadcast.BackColor = Color.Transparent;
            }

            //Public Key
            if (clsBALCommon.gobjclsVariable.RegistryPublicKeyPath == string.Empty)
            {
                lblMessage.Text = "LOCATE_PUBLIC_KEY";
                clsBALCommon.gobjclsFunction.MessageBoxShow("LOCATE_PUBLIC_KEY", MessageBoxButtons.OK,
                    MessageBoxIcon.Question);
                btnPublicKey.Focus();
                Cursor = Cursors.Default;
                return;
            }


            // At least one of the four exchange privileges must be ticked before they are handed
            // to SetExchangePrivilage.
            if ((chkNSEDrv.Checked == false) && (chkNSEEq.Checked == false) && (chkBSEEq.Checked == false) && (chkBSEDrv.Checked == false))
            {
                lblMessage.Text = "Select Exchange Privilege";
                clsBALCommon.gobjclsFunction.MessageBoxShow("Select Exchange Privilege", MessageBoxButtons.OK, MessageBoxIcon.Question);
                chkNSEEq.Focus();
                Cursor = Cursors.Default;
                return;
            }

            // The IVRS port is checked only when IVRS is turned on; if it is off, the port field
            // is ignored.
            if ((chkIVRS.Checked) && (txtIVRSPort.Text.Trim() == string.Empty))
            {
                lblMessage.Text = "IVRS port cannot be blank";
                Cursor = Cursors.Default;
                txtIVRSPort.Focus();
                return;
            }


            // The untrimmed text is compared exactly with "0", so only that single character is
            // rejected by this check.
            if ((chkIVRS.Checked) && (txtIVRSPort.Text == "0"))
            {
                lblMessage.Text = "IVRS port cannot be zero";
                Cursor = Cursors.Default;
                txtIVRSPort.Focus();
                return;
            }

            // One broadcast type is required; it decides both the broadcast flags and the startup
            // channel chosen further down.
            if (!(rbtnPublicBroadCast.Checked) && !(rbtnSelectiveBroadCast.Checked) && !(rbtnInternalBroadCast.Checked))
            {
                lblMessage.Text = "Please select one of the BroadCast options";
                rbtnSelectiveBroadCast.Focus();
                Cursor = Cursors.Default;
                return;
            }
            // A protocol choice is enforced only for these three organisation values; for any
            // other value with neither box ticked, the else branch below records UDP.
            if (clsVariables.gstrOrganisation == "NORBENO" || clsVariables.gstrOrganisation == "FENSANOR" || clsVariables.gstrOrganisation == "AXIS")
            {
                if (!(rbtnTCP.Checked) && !(rbtnUDP.Checked))
                {
                    lblMessage.Text = "Please select one of the Protcol options";
                    rbtnTCP.Focus();
                    Cursor = Cursors.Default;
                    return;
                }
            }
            //SetExchangePrivilage
            clsBALCommon.gobjclsLogin.SetExchangePrivilage(chkNSEEq.Checked, chkNSEDrv.Checked, chkBSEEq.Checked, chkBSEDrv.Checked);

            // This is reached only when every check has passed; the lines from here on write the
            // settings into shared state.
            clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.API_LOG, "btnDone_click()", "btnDone_click() - chkNSEDrv.Checked : " + chkNSEDrv.Checked.ToString() + " BSEDrv : " + chkBSEDrv.Checked.ToString());
            // The addresses are saved trimmed, and the ports go through ConvertToInt before they
            // are stored.
            clsBALCommon.gobjclsVariable.ProxyServerAddress = txtServer.Text.Trim();
            clsBALCommon.gobjclsVariable.ProxyPort = clsBALCommon.gobjclsFunction.ConvertToInt(txtProxyPort.Text.Trim());
            clsBALCommon.gobjclsVariable.ProxyServerAddress2 = txtServer2.Text.Trim();
            clsBALCommon.gobjclsVariable.ProxyPort2 = clsBALCommon.gobjclsFunction.ConvertToInt(txtProxyPort2.Text.Trim());

			// One LoginParameters value is filled for the first server and then filled again for
			// the second.
			var loginParameters = new clsVariables.LoginParameters();
			// Both shared collections are emptied before they are filled again, so servers and
			// ports from an earlier pass do not stay behind.
			clsVariables.loginParameters.Clear();
			clsVariables.Ports.Clear();

			// A server is added only when it has both an address and a non-zero port, so a blank
			// second server adds nothing.
			if (!string.IsNullOrEmpty(clsBALCommon.gobjclsVariable.ProxyServerAddress) && clsBALCommon.gobjclsVariable.ProxyPort != 0)
			{
				loginParameters.IP = clsBALCommon.gobjclsVariable.ProxyServerAddress;
				loginParameters.port = clsBALCommon.gobjclsVariable.ProxyPort;

				loginParameters.logType = clsConstantsEnums.LoginType.LOGIN_SERVER;
				loginParameters.isConnectionSent = false;
				loginParameters.isRetry = true;
				loginParameters.retryTimes = 0;
				// Priority 0 goes to the first server here and priority 1 to the second server
				// below.
				loginParameters.priority = 0;

				// The key is the IP followed straight by the port text, with no separator; for
				// example, host "srv" and port 8080 give "srv8080".
				if (!clsVariables.loginParameters.ContainsKey(loginParameters.IP + loginParameters.port.ToString()))
				{
					clsVariables.loginParameters.Add(loginParameters.IP + loginParameters.port.ToString(), loginParameters);
				}
				else
				{
					clsVariables.loginParameters[loginParameters.IP + loginParameters.port.ToString()] = loginParameters;
				}
			}

			// If the second server has the same address and port as the first, the key is the same
			// and the else branch replaces that entry with priority 1.
			if (!string.IsNullOrEmpty(clsBALCommon.gobjclsVariable.ProxyServerAddress2) && clsBALCommon.gobjclsVariable.ProxyPort2 != 0)
			{
				loginParameters.IP = clsBALCommon.gobjclsVariable.ProxyServerAddress2;
				loginParameters.port = clsBALCommon.gobjclsVariable.ProxyPort2;

				loginParameters.logType = clsConstantsEnums.LoginType.LOGIN_SERVER;
				loginParameters.isConnectionSent = false;
				loginParameters.isRetry = true;
				loginParameters.retryTimes = 0;
				loginParameters.priority = 1;

				if (!clsVariables.loginParameters.ContainsKey(loginParameters.IP + loginParameters.port.ToString()))
				{
					clsVariables.loginParameters.Add(loginParameters.IP + loginParameters.port.ToString(), loginParameters);
				}
				else
				{
					clsVariables.loginParameters[loginParameters.IP + loginParameters.port.ToString()] = loginParameters;
				}
			}



			// Ports is rebuilt from every entry in the table; a port whose text is "0" up to
			// "0000" is left out, and the same rule applies to FTPPort.
			foreach (var loginParameter in clsVariables.loginParameters)
			{
				if (!loginParameter.Value.port.ToString().Equals("0") && !loginParameter.Value.port.ToString().Equals("00") 
					&& !loginParameter.Value.port.ToString().Equals("000") && !loginParameter.Value.port.ToString().Equals("0000"))
				{
					clsVariables.Ports.Add(loginParameter.Value.port.ToString());
				}

				if (!loginParameter.Value.FTPPort.ToString().Equals("0") && !loginParameter.Value.FTPPort.ToString().Equals("00")
					&& !loginParameter.Value.FTPPort.ToString().Equals("000") && !loginParameter.Value.FTPPort.ToString().Equals("0000"))
				{
					clsVariables.Ports.Add(loginParameter.Value.FTPPort.ToString());
				}
				
			}

            // The group is stored trimmed here, but MulticastGroupID below takes the untrimmed
            // text.
            clsBALCommon.gobjclsVariable.RegistryMulticastGroup = txtGroup.Text.Trim();
            // The key path from the file dialog is saved only now, after every check has passed.
            clsBALCommon.gobjclsVariable.RegistryPublicKeyPath = ofdLocatePublicKey.FileName;


            // Save to Registry initial parameters
            if (rbtnMulticast.Checked == true)
            {
                // Only the value true is ever written to isMultiCast in this method.
                clsVariables.isMultiCast = true;
                clsVariables.MulticastGroupID = txtGroup.Text;
            }

            // Validation has already made sure one of the two link buttons is checked, so one
            // branch always sets the mode.
            if (rbtnBroadcast.Checked)
            {
                clsBALCommon.gobjclsVariable.RegistryNetworkMode = clsConstantsEnums.EnumNetworkMode.BROADCAST;
            }
            else if (rbtnMulticast.Checked)
            {
                clsBALCommon.gobjclsVariable.RegistryNetworkMode = clsConstantsEnums.EnumNetworkMode.MULTICAST;
            }

            if (rbtnSingle.Checked)
            {
                clsBALCommon.gobjclsVariable.RegistryDisplayMode = clsConstantsEnums.EnumDisplayMode.SINGLE;
            }
            else if (rbtnDual.Checked)
            {
                clsBALCommon.gobjclsVariable.RegistryDisplayMode = clsConstantsEnums.EnumDisplayMode.DUAL;
            }

            // The transfer mode is stored in the static clsVariables, unlike the display and
            // network modes, which go to the global variable object.
            if (rbtnFtp.Checked)
            {
                clsVariables.RegistryFTPMode = clsConstantsEnums.EnumFtpMode.FTP;
            }
            else if (rbtnSftp.Checked)
            {
                clsVariables.RegistryFTPMode = clsConstantsEnums.EnumFtpMode.SFTP;
            }
            else if (rbtnHTTP.Checked)
            {
                clsVariables.RegistryFTPMode = clsConstantsEnums.EnumFtpMode.HTTP;
            }

            // IVRS is stored twice, as an enum value and as a bool; code elsewhere may read either
            // of them.
            if (chkIVRS.Checked)
            {
                clsVariables.IVRSCheck = clsConstantsEnums.EnumIVRSCheck.TRUE;
                clsVariables.gbIVRSchk = true;
            }
            else
            {
                clsVariables.IVRSCheck = clsConstantsEnums.EnumIVRSCheck.FALSE;
                clsVariables.gbIVRSchk = false;
            }

            // When IVRS is off, IVRSPort keeps its earlier value, and that value is still written
            // to the registry below.
            if (clsVariables.gbIVRSchk)
            {
                clsBALCommon.gobjclsVariable.IVRSPort = txtIVRSPort.Text.Trim();
            }


            // Three separate twiddle flags are set to the same value; if neither radio button is
            // checked, all three keep what they held before.
            if (rdoLinux.Checked)
            {
                ConstantVariables.InteractiveTwiddle = false;
                clsBALCommon.gobjclsVariable.Twiddle = false;
                BroadCastConstantVariables.BCastTwiddle = false;
            }
            else if (rdoUnix.Checked)
            {
                ConstantVariables.InteractiveTwiddle = true;
                clsBALCommon.gobjclsVariable.Twiddle = true;
                BroadCastConstantVariables.BCastTwiddle = true;
            }


            // These are separate ifs; each one sets exactly one of the three flags to true, so the
            // flags always match the chosen type.
            if (rbtnPublicBroadCast.Checked)
            {
                clsVariables.RegistryBCastMode = EnumBCastMode.ENUM_PUBLIC;
                clsVariables.gbPublicChk = true;
                clsVariables.gbSelectiveChk = false;
                clsVariables.gbInternalChk = false;
            }

            if (rbtnSelectiveBroadCast.Checked)
            {
                clsVariables.RegistryBCastMode = EnumBCastMode.ENUM_SELECTIVE;
                clsVariables.gbPublicChk = false;
                clsVariables.gbSelectiveChk = true;
                clsVariables.gbInternalChk = false;
            }

            if (rbtnInternalBroadCast.Checked)
            {
                clsVariables.RegistryBCastMode = EnumBCastMode.ENUM_INTERNAL;
                clsVariables.gbPublicChk = false;
                clsVariables.gbSelectiveChk = false;
                clsVariables.gbInternalChk = true;
            }

            // UDP is stored whenever TCP is not checked, including when neither button was
            // selected.
            if (rbtnTCP.Checked)
            {
                clsVariables.protocolType = EnumProtocol.TCP;
                clsVariables.gbTcpChk = true;
                clsVariables.gbUdpChk = false;
            }
            else
            {
                clsVariables.protocolType = EnumProtocol.UDP;
                clsVariables.gbTcpChk = false;
                clsVariables.gbUdpChk = true;
            }

            // The channel comes from the environment and the broadcast type together; if neither
            // PROD nor UAT is checked, SetStartupParametersREG is not called.
            if (rbtnPROD.Checked && rbtnPublicBroadCast.Checked)
            {
                clsBALCommon.gobjclsLogin.SetStartupParametersREG(clsConstantsEnums.EnumLoginChannel.PROD_PublicBrodcasting);
            }
            else if (rbtnPROD.Checked && rbtnSelectiveBroadCast.Checked)
            {
                clsBALCommon.gobjclsLogin.SetStartupParametersREG(clsConstantsEnums.EnumLoginChannel.PROD_SelectiveBrodcasting);
            }
            else if (rbtnPROD.Checked && rbtnInternalBroadCast.Checked)
            {
                clsBALCommon.gobjclsLogin.SetStartupParametersREG(clsConstantsEnums.EnumLoginChannel.PROD_InterBrodcasting);
            }
            else if (rbtnUAT.Checked && rbtnPublicBroadCast.Checked)
            {
                clsBALCommon.gobjclsLogin.SetStartupParametersREG(clsConstantsEnums.EnumLoginChannel.UAT_PublicBrodcasting);
            }
            else if (rbtnUAT.Checked && rbtnSelectiveBroadCast.Checked)
            {
                clsBALCommon.gobjclsLogin.SetStartupParametersREG(clsConstantsEnums.EnumLoginChannel.UAT_SelectiveBrodcasting);
            }
            else if (rbtnUAT.Checked && rbtnInternalBroadCast.Checked)
            {
                clsBALCommon.gobjclsLogin.SetStartupParametersREG(clsConstantsEnums.EnumLoginChannel.UAT_InterBrodcasting);
            }


            // Registry.SetValue creates the key under HKEY_CURRENT_USER if it is missing; the port
            // and the log folder are written whether or not IVRS is on.
            Registry.SetValue(
                @"HKEY_CURRENT_USER\Software\VB and VBA Program Settings\DTWS035000\Logon",
                "IVRSPort",
            clsBALCommon.gobjclsVariable.IVRSPort);
            Registry.SetValue(
                @"HKEY_CURRENT_USER\Software\VB and VBA Program Settings\DTWS035000\Logon",
                "IVRSLogPath",
            clsBALCommon.gobjclsVariable.ApplicationLogDirectory);

            // The IVRS switch is kept in the registry as the string "1" or "0".
            if (chkIVRS.Checked)
            {
                Registry.SetValue(
                    @"HKEY_CURRENT_USER\Software\VB and VBA Program Settings\DTWS035000\Logon",
                    "IVRS",
                "1");
            }
            else
            {
                Registry.SetValue(
                    @"HKEY_CURRENT_USER\Software\VB and VBA Program Settings\DTWS035000\Logon",
                    "IVRS",
                "0");
            }

            // This flags that the startup parameters have been set; it only moves from false to
            // true.
            if (!clsBALCommon.gobjclsVariable.StartupParameters)
            {
                clsBALCommon.gobjclsVariable.StartupParameters = true;
            }


            
            // Making the window small also disables the settings group and its checkbox, so the
            // settings cannot be changed again until the window is full size.
            LoginWindowSize(clsMain.EnumLoginWindowSize.Small);            

            this.Cursor = Cursors.Default;
            
        }

        /// <summary>
        /// Loads the configuration XML and sets the Twiddle attribute on a top-level AppConfig node
        /// to "True" or "False". Only the document's direct children are searched, so AppConfig has
        /// to be the root element.
        /// </summary>
        private void SetServerSettings()
        {
            XmlDocument lobjXmlDoc = null;

            lobjXmlDoc = new XmlDocument();
            try
            {
                lobjXmlDoc.Load(clsBALCommon.gobjclsVariable.ApplicationConfigurationXMLPath);
                if (lobjXmlDoc.HasChildNodes == true)
                {
                    foreach (XmlNode n in lobjXmlDoc.ChildNodes)
                    {
                        if (n.Name == "AppConfig")
                        {
                            // If there is no Twiddle attribute, the indexer returns null and this
                            // line throws; the catch below logs that error, as it does for a
                            // missing file or bad XML.
                            n.Attributes["Twiddle"].Value = ConstantVariables.InteractiveTwiddle.ToString(); //Interactive
                        }
                    }
                }
            }
            catch (Exception excp)
            {
                // Errors are logged with HIGH criticality and are not passed on, so a caller
                // cannot tell that the update failed.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.API_LOG, "frmLogon", "frmLogon_SetServerSettings", excp, string.Empty, clsConstantsEnums.EnumCriticality.HIGH, clsConstantsEnums.EnumRespOutputColor.RED, DateTime.Now.ToString(), clsConstantsEnums.EnumRequestType.EXCEPTION);
            }
        }

        /// <summary>
        /// Select Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPublicKey_Click(object sender, System.EventArgs e)
        {
            // Clearing both the stored message and the label removes any earlier LOCATE_PUBLIC_KEY
            // prompt.
            clsBALCommon.gobjclsVariable.LogonMessage = string.Empty;
            lblMessage.Text = clsBALCommon.gobjclsVariable.LogonMessage;

            // The dialog's result is not checked; btnDone_Click reads ofdLocatePublicKey.FileName
            // later instead.
            ofdLocatePublicKey.ShowDialog();

      
        }

        /// <summary>
        /// Button OK Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, System.EventArgs e)
        {

            // When the settings box is checked, the settings are saved before signing in. If a
            // check fails, btnDone_Click leaves a message and the sign-in below does not run.
            if (chkInitParam.Checked)
            {
                btnDone_Click(sender, e);
                if (lblMessage.Text != string.Empty)
                    return;
            }

            // The buttons and text fields are disabled before sign-in so the user cannot submit
            // again while it runs; LoginMode(true) turns the same controls back on.
            btnOk.Enabled = false;
            btnExit.Enabled = false;
            btnHelp.Enabled = false;
            txtLoginid.Enabled = false;
            txtPassword.Enabled = false;
            btnChangePassword.Enabled = false;

            login();
            // TWSCulture is reset after login() returns, whatever the result of the sign-in.
            clsBALCommon.gobjclsVariable.TWSCulture = false;
            
        }

        /// <summary>
        /// ExitProgram Click Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, System.EventArgs e)
        {

            // The reply is compared with YES converted to Int16, because MessageBoxShowReturn is
            // compared as a number.
            if (clsBALCommon.gobjclsFunction.MessageBoxShowReturn(
                    clsBALCommon.gobjclsFunction.GetResourceString("QUIT_APPLICATION"),
                    MessageBoxIcon.Question) == Convert.ToInt16(EnumMessageboxReply.MESSAGEBOX_YES))
            {
                clsBALCommon.gobjclsVariable.TWSCulture = false;
                // Close comes before the log call, and the handler still writes the "Closing
                // Application" entry after it.
                this.Close();

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.API_LOG, "frmLogon.btnExit_Click", "Closing Application", null, string.Empty, clsConstantsEnums.EnumCriticality.LOW, clsConstantsEnums.EnumRespOutputColor.BLACK, string.Empty, clsConstantsEnums.EnumRequestType.INFORMATION);
                return;
            }
            // If the user answers no, focus goes back to the login id field.
            txtLoginid.Focus();
        }

        #endregion

        ///<summary>
        ///This subroutine is used to enable and disable the components in the dialog depending upon the value of the boolean Expression
        ///</summary>
        public void LoginMode(bool pblnmode)
        {
            // With true, these controls are enabled; with false, they are disabled and the
            // progress bar is shown in their place.
            btnChangePassword.Enabled = pblnmode;
            btnOk.Enabled = pblnmode;
            btnExit.Enabled = pblnmode;
            btnHelp.Enabled = pblnmode;
            txtLoginid.Enabled = pblnmode;
            txtPassword.Enabled = pblnmode;

            // The progress bar is visible only while the form is locked for sign-in.
            prgBarLogon.Visible = !(pblnmode);

            // The message is cleared only when the form is unlocked, so a status shown while
            // signing in stays until then.
            if (pblnmode)
            {
                this.lblMessage.Text = string.Empty;
            }

            this.Cursor = Cursors.Default;
        }


        public void LoginWindowSize(clsMain.EnumLoginWindowSize pEnumWindowSizeValue)
        {
            lblMessage.Text = string.Empty;

            // Small mode hides the settings by disabling both the group and its checkbox, and
            // gives focus to the login id.
            if (pEnumWindowSizeValue == clsMain.EnumLoginWindowSize.Small)
            {
                grpInitParam.Enabled = false;
                chkInitParam.Enabled = false;


                txtLoginid.Focus();
                // The height comes from the progress bar: for a bar at Y=200, a borderless form
                // becomes 223 high and a tool-window form 243. Any other border style leaves the
                // height as it is.
                if (FormBorderStyle == FormBorderStyle.None)
                {
                    Height = (prgBarLogon.Location.Y + 3 + 20); 
                }
                else if (FormBorderStyle == FormBorderStyle.FixedToolWindow)
                {
                    Height = (prgBarLogon.Location.Y + 3 + 40);
                }
            }
            else if (pEnumWindowSizeValue == clsMain.EnumLoginWindowSize.FullSize)
            {
                btnCancel.Enabled = true;

                // Full size re-enables the checkbox but leaves the group disabled and unticks the
                // box, so the settings start out locked.
                Height = mintfrmLargeSizeHeight;
                grpInitParam.Enabled = false;
                chkInitParam.Enabled = true;
                chkInitParam.Checked = false;
                txtServer.Focus();
                // grpNW is shown only in full size; small mode does not hide it again.
                grpNW.Visible = true;
            }
        }
        #endregion
    }
}
