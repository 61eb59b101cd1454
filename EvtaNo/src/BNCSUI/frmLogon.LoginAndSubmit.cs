/*
 * Drives the logon form's sign-in flow. login checks the typed id, password, server and exchange
 * choices, stores them in shared global objects and then calls Submit. Submit checks local
 * components and the proxy address, builds the proxy login data and, when that data exists,
 * creates the socket layer and starts the automatic re-logon timer. Results travel mostly through
 * shared static state, such as the logon message, progress value and login ids, rather than
 * through return values. Form load wires static events and input filters, and key handlers steer
 * focus, window size and Enter-to-login. Change-password handlers are attached in SubscribeEvents
 * and detached in UnSubscribeEvents once the server's password response arrives.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    // Logon Screen. Code for Sending the loggin data , and receiving the 
    // Login response.

    public partial class frmLogon : System.Windows.Forms.Form
    {
        //The login function checks the user input and stops if no input is found..
        //if inpu, further checks for server  and privilege are done and a connection 
        //is established to the server.
        private void login()
        {
            // The wait cursor is set first and LoginMode(false) takes the form out of login mode
            // while the request is prepared; each early exit below calls LoginMode(true) before
            // returning.
            this.Cursor = Cursors.WaitCursor;

            LoginMode(false);
            // Logon progress bar is made visible.
            this.prgBarLogon.Visible = true;
            this.lblMessage.Visible = true;

            // The shared logon message is cleared so text from an earlier attempt is not carried
            // over. The skip-downloads choice is copied into global state before any validation,
            // so it is stored even when a check below stops the login.
            RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LogonMessage = string.Empty;
            RaldeVia.MiraVex.clsVariables.gbSkipDownloads = chkSkipDownload.Checked;
            // If logon id  and password is not valid , appropriate message is displayed.
            if (txtLoginid.Text.Length == 0 | txtLoginid.Text.Trim() == "")
            {
                LoginMode(true);
                this.lblMessage.Text = "Please Enter Login Id";
                this.txtLoginid.Focus();
                return;
            }

            // Whitespace-only input is rejected because Trim turns it into an empty string, the
            // same rule used for the login id just above; for example a password of three spaces
            // gives the "Please Enter Password" message and focus moves to that box.
            if (txtPassword.Text.Length == 0 | txtPassword.Text.Trim() == "")
            {
                LoginMode(true);
                this.lblMessage.Text = "Please Enter Password";
                this.txtPassword.Focus();
                return;
            }

            if (txtPassword.Text != "")
            {
                // The encoded password is stored in the global gsPassword before the server and
                // exchange checks, so a later failed check still leaves it there. The gblnEncrypt
                // flag picks which of the two encoding functions is used; both take the login id
                // as typed and the trimmed password.
                if (RaldeVia.MiraVex.clsVariables.gblnEncrypt == true)
                {
                    RaldeVia.MiraVex.clsVariables.gsPassword =
                        RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.EncryptPassword(txtLoginid.Text, txtPassword.Text.Trim());
                }
                else
                {
                    RaldeVia.MiraVex.clsVariables.gsPassword =
                            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.EncryptPasswordLANRADEX(txtLoginid.Text, txtPassword.Text.Trim());
                }
            }
            //If server and post port are not valid , info is displayed and the login
            //screen is showed with more details , till valid info is entered..
            if (txtServer.Text.Length == 0 | txtServer.Text.Trim() == "" | txtServer.Text == Convert.ToString(0))
            {
                // A server value that is empty, blank or the text "0" counts as missing. The
                // window is expanded so the server fields can be filled in, the status timer is
                // halted, and the progress value, shared message and progress bar are reset so
                // nothing from this attempt stays on screen.
                this.txtServer.Focus();

                LoginWindowSize(clsMain.EnumLoginWindowSize.FullSize);

                tmrLogonStatus.Stop();
                tmrLogonStatus.Enabled = false;

                RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ProgressValue = 0;
                RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LogonMessage = "";

                this.prgBarLogon.Value = 0;
                this.prgBarLogon.Visible = false;

                LoginMode(true);
                lblMessage.Text = "INVALID_SERVER_ADDRESS";
                return;
            }
            if (!this.chkNSEDrv.Checked & !this.chkNSEEq.Checked & !this.chkBSEEq.Checked & !this.chkBSEDrv.Checked)
            {
                // At least one of the four exchange boxes must be ticked. The message goes both to
                // the label and to a message box, and focus moves to the first exchange box so the
                // user can pick one.
                this.lblMessage.Text = "Select Exchange Privilege";
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("Select Exchange Privilege", MessageBoxButtons.OK, MessageBoxIcon.Question);
                
                LoginMode(true);
                this.chkNSEEq.Focus();
                this.Cursor = Cursors.Default;

                return;
            }




            //Gather privilages checked and set the string to the login class.
            RaldeVia.MiraVex.clsBALCommon.gobjclsLogin
                .SetExchangePrivilage(this.chkNSEEq.Checked, this.chkNSEDrv.Checked, this.chkBSEEq.Checked, this.chkBSEDrv.Checked);

            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction
                .LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.GUI, "login()", "login() - chkNSEDrv.Checked : "
                        + this.chkNSEDrv.Checked + " BSEDrv : " + this.chkBSEDrv.Checked);

            //set Login id, logon id to the login and global class.
            RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginID = this.txtLoginid.Text.Trim();
            // LoginID and LogonID both receive the same trimmed id; Submit writes LoginID again
            // together with SpeedexLoginID and the password.
            RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LogonID = this.txtLoginid.Text.Trim();


            // Setting Enabled to true already starts a Windows Forms timer, and Start below does
            // the same again; because its ticks run on the UI thread, none can fire until this
            // method and Submit have returned. The multicast radio button maps straight onto
            // isDailUp: checked gives true, otherwise false.
            tmrLogonStatus.Enabled = true;
            if (this.rbtnMulticast.Checked == true)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.isDailUp = true;
            }
            else
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.isDailUp = false;
            }

            //Set current date time to the download date..
            RaldeVia.MiraVex.clsVariables.gdtFTPTime = DateTime.Now;

            //set the to NSE connection parameters..
            RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.SetORSConnectionParameter("NSE", "E");
            // The shared LogonMessage is given the same key as the label, so code reading the
            // global sees the waiting text too.
            tmrLogonStatus.Start();
            lblMessage.Text = "PLEASE_WAIT";
            RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LogonMessage = "PLEASE_WAIT";

            //Login page toggles between long and small view.voew.
            LoginWindowSize(clsMain.EnumLoginWindowSize.Small);

            // An information entry of medium criticality marks the start of loading, then Submit
            // does the connection work. login does not look at Submit's outcome, which is reported
            // only through the form controls and the shared message.
            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction
                .LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.GUI,
                this.ToString(), "Application Loading started.",
                null, string.Empty, 
                RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Mediam, 
                RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Black, 
                string.Empty, 
                RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Information);
            Submit();
        }


        //Submit function send the login data to the server..
        private void Submit()
        {
            // FunctionTrace gathers one note per setup step in the successful path and is written
            // as a single log entry once the socket setup is done.
            System.Text.StringBuilder FunctionTrace = new System.Text.StringBuilder();
            // Any exception in the checks or the setup puts the form back into login mode and is
            // logged, so the user can retry instead of staying in the waiting state.
            try
            {
                //if Gatway is running or proxy is not taking request , and proxy port is not valid 
                if (RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.CheckTWSComponents() == false)
                {
                    // When CheckTWSComponents returns false, the form goes back to login mode with
                    // focus on the login id, the status timer is halted, and the label shows
                    // whatever text the shared LogonMessage holds at that moment; the same text is
                    // logged.
                    LoginMode(true);
                    //If invalid, Login text area is focussed and logon button is disabled and login page is visible.
                    txtLoginid.Focus();
                    tmrLogonStatus.Enabled = false;
                    tmrLogonStatus.Stop();
                    lblMessage.Text = RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LogonMessage;

                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction
                             .LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.GUI,
                    this.ToString(),
                    RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LogonMessage,
                    null, string.Empty,
                    RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Mediam,
                    RaldeVia.MiraVex.clsConstantsEnums.EnumRespOutputColor.Black,
                    string.Empty,
                    RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Information);
                }
                //If gateway is running and proxy server to which the user wants to connect to 
                //has the ip adress.
                else if (RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ProxyServerAddress == null)
                {
                    // On a null proxy address a message box is shown, the form is returned to
                    // login mode and the status timer is stopped.
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("EMPTY_DNS", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    LoginMode(true);
                    tmrLogonStatus.Enabled = false;
                    tmrLogonStatus.Stop();
                }
                //If proxy server authenticates the login with valid user name and password and
                //server response to login response is valid..
                else
                {
                    // The trimmed id and password are written to the shared variables before
                    // SendProxyLoginData runs; the byte array it returns is kept in
                    // pbtLogonRequestArray.
                    RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginID = this.txtLoginid.Text.Trim();
                    RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.SpeedexLoginID = this.txtLoginid.Text.Trim();
                    RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LoginPassword = this.txtPassword.Text.Trim();
                    this.pbtLogonRequestArray = RaldeVia.MiraVex.clsBALCommon.gobjclsLogin.SendProxyLoginData();


                    if (pbtLogonRequestArray == null)
                    {
                        // A null result is handled as a missing public key. The full window opens
                        // with the initial-parameter box ticked and focus on the public-key
                        // button, so the user can locate the key before trying again.
                        LoginMode(true);
                        LoginWindowSize(clsMain.EnumLoginWindowSize.FullSize);
                        chkInitParam.Checked = true;

                        lblMessage.Text = "LOCATE_PUBLIC_KEY";
                        RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.LogonMessage = "LOCATE_PUBLIC_KEY";

                        btnPublicKey.Focus();

                        return;
                    }

                    // The opening status is reported before the socket layer is created.
                    RaldeVia.MiraVex.clsBALCommon.gobjclsLogin
                       .LogonStatusMessages(RaldeVia.MiraVex.clsLogin.EnumLogonStaus.Opening, "");

                    //if login response is valid and login data is sent..
                    if (this.pbtLogonRequestArray != null)
                    {
                        //sets the socket layer object to the input data.
                        mobjSocketLayer = new clsSocketLayer();

                        // A new socket layer object is created on each submit and its ORS-down
                        // event is wired to mobjSocketLayer_TC_INT_ORS_DOWN. SubscribeEvents and
                        // UnSubscribeEvents attach to this same field, so a Submit that reached
                        // this point must have run before they are called.
                        mobjSocketLayer.TC_INT_ORS_DOWN 
                            += new clsSocketLayer.TC_INT_ORS_DOWNEventHandler(mobjSocketLayer_TC_INT_ORS_DOWN);


                        // The progress is reset, the request bytes are published in proxyLoginData
                        // and the login type is set to AutoReconnect. All of these are in place
                        // before StartTmrAutoReLogon is called with 0.
                        RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.ProgressValue = 0;
                        FunctionTrace.Append(Environment.NewLine + "Setting the loginData variable");
                        RaldeVia.MiraVex.clsVariables.proxyLoginData = pbtLogonRequestArray;
                        FunctionTrace.Append(Environment.NewLine + "Setting the loginType variable");
                        RaldeVia.MiraVex.clsVariables.loginType =
                            RaldeVia.MiraVex.clsConstantsEnums.LoginType.AutoReconnect;

                        FunctionTrace.Append(Environment.NewLine + "Checking for timer:Submit");

                        RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.StartTmrAutoReLogon(0);
                    }
                    else
                    {

                        tmrLogonStatus.Enabled = true;
                        tmrLogonStatus.Stop();
                        LoginWindowSize(clsMain.EnumLoginWindowSize.FullSize);

                        prgBarLogon.Value = 0;
                        prgBarLogon.Visible = false;
                    }
                    RaldeVia.MiraVex.clsBALCommon.gobjclsFunction
                        .LogInformation(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.GUI,
                                "frmLogon:Submit", FunctionTrace.ToString());
                }
            }

            catch (Exception exc)
            {
                LoginMode(true);
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction
                    .LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.GUI, exc);
            }
        }

        //Save the key data.
        private void ofdLocatePublicKey_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // FileOk is raised only when the user confirms a file in the dialog, so the shared
            // public key path changes only on a confirmed choice and cancelling leaves the
            // previous path.
            RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.RegistryPublicKeyPath = ofdLocatePublicKey.FileName;
        }

        private void frmLogon_Activated(object sender, System.EventArgs e)
        {
            // Because & binds tighter than |, this reads as (proxy port filled and not "0") or
            // (server filled and not "0" and a multicast group set). For example a proxy port of
            // 8080 with an empty server still passes. When it passes, focus goes to the password
            // box if only the id is filled, otherwise to the login id; when it fails, focus goes
            // to the server box.
            if (this.txtProxyPort.Text.Length > 0 & this.txtProxyPort.Text != Convert.ToString(0)
                | this.txtServer.Text.Length > 0 & this.txtServer.Text != Convert.ToString(0)
                & RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.RegistryMulticastGroup.Length > 0)
            {
                if (this.txtPassword.Text == "" && this.txtLoginid.Text != "")
                {
                    this.txtPassword.Focus();
                    return;
                }

                this.txtLoginid.Focus();
            }
            else
            {
                this.txtServer.Focus();
            }
        }

        #region Change Password
        /// <summary>
        /// Hooks the socket layer's password-change response and each password-rule event of the
        /// shared change-password object to that object's own handlers. mobjSocketLayer must
        /// already exist, which Submit provides. Each call adds one more copy of every handler, so
        /// it is paired with one UnSubscribeEvents call, which the password response handler makes.
        /// </summary>
        public void SubscribeEvents()
        {
            this.mobjSocketLayer.TC_INT_PASSWD_CHANGE_RESP_Received += new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_CHANGE_PASSWD_RESP);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.invalidOldPasswordSent += new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_invalidOldPassword);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.invalidNewPasswordSent += new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_invalidNewPassword);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.invalidConfirmPasswordSent += new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_invalidConfirmPassword);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.SameOldNewPassword += new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_SameOldNewPassword);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.invalidPasswordLengthSent += new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_invalidPasswordLengthSent);

            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.FirstLetterAlphabet += new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_FirstLetterAlphabet);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.AtleastOneLowercase += new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneLoewrcase);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.AtleastOneNumeric += new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneNumeric);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.AtleastOneUppercase += new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneUppercase);

            // The special-character rule depends on organisation and user type. For "NORBENO"
            // with user type "W", that rule is dropped and the new and confirm boxes instead pass
            // keystrokes through KeyPressAlphabets.
            if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "NORBENO")
            {
                if (RaldeVia.MiraVex.clsVariables.gstrUserType != 'W'.ToString())
                {
                    RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.AtleastOneSpecialCharacter += new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneSpecialCharacter);
                }
                else
                {
                    txtNewPassword.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressAlphabets);
                    txtConfirmPassword.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressAlphabets);
                }
            }
            else
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.AtleastOneSpecialCharacter += new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneSpecialCharacter);
            }

            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.invalidNewConfirmPassword += new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_invalidConfirmPassword);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.Last3DigitDifferent += new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_Last3DigitDifferent);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.ReservedWords += new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_ReservedWords);
        }

        public void UnSubscribeEvents()
        {
            // Removal with a newly built delegate works because delegates compare equal when they
            // refer to the same method on the same target. The branch below mirrors
            // SubscribeEvents, so the organisation and user type must still hold their values from
            // subscription for the matching special-character or key-press handler to be removed.
            this.mobjSocketLayer.TC_INT_PASSWD_CHANGE_RESP_Received -= new clsSocketLayer.DataReceivedEventHandler(mobjSocket_TC_INT_CHANGE_PASSWD_RESP);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.invalidOldPasswordSent -= new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_invalidOldPassword);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.invalidNewPasswordSent -= new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_invalidNewPassword);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.invalidConfirmPasswordSent -= new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_invalidConfirmPassword);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.SameOldNewPassword -= new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_SameOldNewPassword);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.invalidPasswordLengthSent -= new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_invalidPasswordLengthSent);

            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.FirstLetterAlphabet -= new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_FirstLetterAlphabet);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.AtleastOneLowercase -= new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneLoewrcase);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.AtleastOneNumeric -= new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneNumeric);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.AtleastOneUppercase -= new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneUppercase);
            if (RaldeVia.MiraVex.clsVariables.gstrOrganisation == "NORBENO")
            {
                if (RaldeVia.MiraVex.clsVariables.gstrUserType != 'W'.ToString())
                {
                    RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.AtleastOneSpecialCharacter -= new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneSpecialCharacter);
                }
                else
                {
                    txtNewPassword.KeyPress -= new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressAlphabets);
                    txtConfirmPassword.KeyPress -= new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressAlphabets);
                }
            }
            else
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.AtleastOneSpecialCharacter -= new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneSpecialCharacter);
            }

            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.invalidNewConfirmPassword -= new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_invalidConfirmPassword);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.Last3DigitDifferent -= new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_Last3DigitDifferent);
            RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.ReservedWords -= new RaldeVia.MiraVex.clsChangePassword.InvalidPassword(RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.mobjPassword_ReservedWords);
        }

        #endregion


        private void frmLogon_Load(object sender, System.EventArgs e)
        {
            // The change-password button and panel start hidden and disabled; only the
            // organisation and source check at the end of this method can make the button visible
            // again.
            this.btnChangePassword.Enabled = false;
            this.btnChangePassword.Visible = false;
            this.pnlChangePwd.Enabled = false;
            this.pnlChangePwd.Visible = false;

            // This and the ConnectingServer, StartProxyLogin and UpdateMessage events are static,
            // reached through the type name, so each load of a logon form adds one more
            // subscription to them.
            RaldeVia.MiraVex.clsLogin.UploadSingleFileEvent += new RaldeVia.MiraVex.UploadFile(UploadSingleFile);

            // The two port boxes get a numeric-only key filter.
            this.txtProxyPort.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);
            this.txtIVRSPort.KeyPress += new KeyPressEventHandler(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.KeyPressNumeric);

            RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.InvalidCredential += new RaldeVia.MiraVex.clsFunctions.InvalidLoginCredentials(ClearDetails);

            // A fresh loginParameters dictionary replaces any earlier one before the initial
            // parameters are read.
            RaldeVia.MiraVex.clsVariables.loginParameters = new Dictionary<string, RaldeVia.MiraVex.clsVariables.LoginParameters>();

            RaldeVia.MiraVex.clsFunctions.ConnectingServer += new RaldeVia.MiraVex.clsFunctions.ConnectServer(RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.ConnectToServer);
            RaldeVia.MiraVex.clsFunctions.StartProxyLogin += new RaldeVia.MiraVex.clsFunctions.Login(ConnectToProxy);
            RaldeVia.MiraVex.clsFunctions.UpdateMessage += new RaldeVia.MiraVex.clsFunctions.UpdateMessageOnLogin(UpdateMsg);

            GetIntialParameter();
            txtWarningBanner.Enabled = false;
            grpPrivilage.Visible = false;

            // Dealer change password option
            if ("AXIS".Equals(RaldeVia.MiraVex.clsVariables.gstrOrganisation))
            {
                // The button is shown only for one organisation value together with the source
                // value STW. Equals is called on the literal, so a null organisation or source
                // gives false instead of an exception.
                if (!string.IsNullOrEmpty(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.sourceValue) && "STW".Equals(RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.sourceValue))
                {
                    this.btnChangePassword.Visible = true;
                }
            }
            // Registry.SetValue creates the current-user key when it is missing and writes the
            // application's startup folder as InstallLocation on every load.
            Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\Software\OBDAVIO BaNCS Securities Trading V14", "InstallLocation", Application.StartupPath);
        }

        //loginId is restricted to 12 characters max and all characters are converted to uppercase.
        private void txtLoginid_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Key code 8 is backspace and always passes, so a full id can still be shortened; any
            // other key is swallowed once the box holds 12 characters. Codes 97 to 122 are the
            // ASCII letters a to z and are replaced by their uppercase form, so typing 'k' inserts
            // 'K'.
            if (e.KeyChar != 8)
            {
                if (txtLoginid.Text.Length >= 12)
                {
                    Beep(500, 200);
                    e.Handled = true;
                }
            }
            if (e.KeyChar >= 97 && e.KeyChar <= 122)
            {
                e.KeyChar = Convert.ToChar(e.KeyChar.ToString().ToUpper());
            }

        }

        //enter login id and password to enable login button
        private void txtLoginid_TextChanged(object sender, System.EventArgs e)
        {
            // The OK button is enabled when either the id or the password box has text; for
            // example an empty id with a typed password still enables it, and login then stops on
            // the empty id.
            if (txtLoginid.Text != "" || txtPassword.Text != "")
            {
                btnOk.Enabled = true;
            }
            else
            {
                btnOk.Enabled = false;
            }
        }

        //Ctrl to go to larger version of login screen
        //esc to go the smaller version of login screen 
        //Enter to login.
        private void Key_Down(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The three shortcuts only work once the OK button has been enabled.
            if (btnOk.Enabled == true)
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    LoginWindowSize(clsMain.EnumLoginWindowSize.Small);
                }
                if (e.KeyCode == System.Windows.Forms.Keys.ControlKey)
                {
                    LoginWindowSize(clsMain.EnumLoginWindowSize.FullSize);
                }
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    if (chkInitParam.CheckState == System.Windows.Forms.CheckState.Checked)
                    {
                        // Enter applies the initial parameters first and then logs in, as long as
                        // a login id is present. A failed check leaves a message and stops here.
                        btnDone_Click(sender, e);
                        if (lblMessage.Text != string.Empty)
                            return;
                    }
                    if (txtLoginid.Text.Length > 0)
                    {
                        login();
                    }
                }
            }
        }

        //fecth the changed password response from server to password change structure.
        public void mobjSocket_TC_INT_CHANGE_PASSWD_RESP(byte[] pLogonPassword)
        {
            try
            {
                // When the response arrives off the UI thread, Invoke re-enters this method on the
                // form's thread with the same bytes and the current call returns, so the control
                // updates below run on the UI thread.
                if (this.InvokeRequired == true)
                {
                    this.Invoke(new OrsLogonResponse(mobjSocket_TC_INT_CHANGE_PASSWD_RESP), new object[] { pLogonPassword });
                    return;
                }
                // After PasswordResponse handles the bytes, the gateway flag is set and the
                // handlers from SubscribeEvents are removed so a later change attempt does not
                // stack duplicates. The password box is cleared, and the change panel is
                // re-enabled only when PasswordResponse returns true.
                bool isPasswordLogonSent = RaldeVia.MiraVex.clsBALCommon.gobjclsChangePassword.PasswordResponse(pLogonPassword);

                RaldeVia.MiraVex.clsBALCommon.gobjclsVariable.lblGatewayConnect = true;
                UnSubscribeEvents();
                toggleLogOn(true);
                txtPassword.Text = string.Empty;
                if (isPasswordLogonSent == true)
                {
                    pnlChangePwd.Enabled = true;
                }
                lblMessage.Text = string.Empty;
            }
            catch (Exception exc)
            {
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction
                    .LogException(RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.GUI, exc);
            }
        }

        // if the connection to secondary link is down..
        private void mobjSocketLayer_TC_INT_ORS_DOWN()
        {
            //If the connection is to primary link which is down, message is provided.
            if (mobjSocketLayer.CurrentPort == RaldeVia.MiraVex.clsConstantsEnums.EnumReconnectToServer.ORSProxyPortNo)
            {
                // The warning box appears only when the socket layer's current port equals the ORS
                // proxy port; in every case the form returns to login mode with focus on the login
                // id.
                RaldeVia.MiraVex.clsBALCommon.gobjclsFunction.MessageBoxShow("NO_CONNECTION", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                LoginMode(true);
            }
            LoginMode(true);
            txtLoginid.Focus();
        }
    }
}
