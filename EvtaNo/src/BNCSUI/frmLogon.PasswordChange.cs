/*
 * Runs the password-change path of the logon form: a button opens a configured reset URL, and
 * toggleLogOn swaps between the logon controls and the change-password panel, carrying the login
 * ID and password across. When the panel's OK button is clicked, a new socket layer is created and
 * its events are subscribed, the shared clsBALCommon objects are filled, and SubmitPassword
 * validates them and sends a request built from them. UpdateMsg reports proxy status to the
 * screen. ConnectToProxy moves itself onto the UI thread before connecting and marks the matching
 * loginParameters entry as sent.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using Microsoft.VisualBasic;

namespace EvtaNo.BNCSUI
{
    public partial class frmLogon : Form
    {
        /// <summary>
        /// Opens forgotPwdURL through Process.Start, or shows a message box if the URL is null or
        /// empty; any exception, such as a failure to launch the URL, is logged rather than shown.
        /// </summary>
        private void btnChangePassword_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(clsBALCommon.gobjclsVariable.forgotPwdURL))
                {
                    Process.Start(clsBALCommon.gobjclsVariable.forgotPwdURL);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("There is some problem in interfacing with the servlet", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception exception)
            {
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Logon, exception);
            }
        }

        /// <summary>
        /// True shows and enables the logon controls and hides the change-password panel; false
        /// does the reverse; the panel's entry boxes are cleared on every call.
        /// </summary>
        private void toggleLogOn(bool value)
        {
            lblMessage.Text = "";
            txtLoginid.Visible = value;
            txtPassword.Visible = value;
            btnOk.Visible = value;
            btnExit.Visible = value;
            btnHelp.Visible = value;
            lblLoginid.Visible = value;
            lblPassword.Visible = value;
            btnChangePassword.Visible = value;
            txtLoginid.Enabled = value;
            txtPassword.Enabled = value;
            btnOk.Enabled = value;
            btnExit.Enabled = value;
            btnHelp.Enabled = value;
            lblLoginid.Enabled = value;
            lblPassword.Enabled = value;
            btnChangePassword.Enabled = value;
            pnlChangePwd.Enabled = !value;
            pnlChangePwd.Visible = !value;
            txtChangePwdLogin.Text = string.Empty;
            txtConfirmPassword.Text = string.Empty;
            txtNewPassword.Text = string.Empty;
            txtConfirmPassword.Text = string.Empty;
            // A non-blank logon ID is copied into the panel, with the password as the old
            // password, so the user need not retype them; the branches after it copy the other way
            // or blank all four boxes.
            if (!string.IsNullOrEmpty(txtLoginid.Text.Trim()))
            {
                txtChangePwdLogin.Text = txtLoginid.Text;
                txtOldPassword.Text = txtPassword.Text;
            }
            else if (!string.IsNullOrEmpty(txtChangePwdLogin.Text.Trim()))
            {
                txtLoginid.Text = txtChangePwdLogin.Text;
                txtPassword.Text = txtOldPassword.Text;
            }
            else
            {
                txtChangePwdLogin.Text = string.Empty;
                txtOldPassword.Text = string.Empty;
                txtLoginid.Text = string.Empty;
                txtPassword.Text = string.Empty;
            }
            // AcceptButton makes Enter press OK on the visible screen: btnOk for logon,
            // btnChangePwdOk for the panel.
            if (value)
            {
                base.AcceptButton = btnOk;
                return;
            }
            base.AcceptButton = btnChangePwdOk;
        }

        private void btnChangePwdOk_Click(object sender, EventArgs e)
        {
            // A fresh socket layer is created on every click, and its events are subscribed before
            // anything is sent.
            this.mobjSocketLayer = new clsSocketLayer();
            this.SubscribeEvents();
            // Fills the shared objects before SubmitPassword runs Formvalidation and
            // SetPasswordSpeedex on them.
            this.pwdValidationConditions();
            this.SubmitPassword();
        }

        /// <summary>
        /// Sets the same fixed rule values on every call, then copies the panel's text into the
        /// shared change-password object and login ID; the new and confirm passwords and the login
        /// ID are trimmed, but the old password is not.
        /// </summary>
        private void pwdValidationConditions()
        {
            clsBALCommon.gobjclsLogin.PwdMinLength = 8L;
            clsBALCommon.gobjclsLogin.PwdMaxLength = 15.0;
            clsBALCommon.gobjclsLogin.PwdOneLwrCaseChar = '1';
            clsBALCommon.gobjclsLogin.PwdOneUpperCaseChar = '1';
            clsBALCommon.gobjclsLogin.PwdOneNumeric = '1';
            clsBALCommon.gobjclsLogin.PwdOneSpecialChar = '1';
            clsBALCommon.gobjclsLogin.PwdFirstLetterAlphabet = '1';
            clsBALCommon.gobjclsChangePassword.OldPassword = this.txtOldPassword.Text;
            clsBALCommon.gobjclsChangePassword.NewPassword = this.txtNewPassword.Text.Trim();
            clsBALCommon.gobjclsChangePassword.ConfirmPassword = this.txtConfirmPassword.Text.Trim();
            clsBALCommon.gobjclsVariable.LoginID = this.txtChangePwdLogin.Text.Trim();
        }

        /// <summary>
        /// If Formvalidation passes and a request array is built, the request is sent; if
        /// validation fails, the events subscribed by btnChangePwdOk_Click are removed. A null
        /// request array does nothing further.
        /// </summary>
        private void SubmitPassword()
        {
            StringBuilder sbMsg = new StringBuilder();
            try
            {
                sbMsg.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                clsBALCommon.gobjclsVariable.lblGatewayConnect = false;
                if (clsBALCommon.gobjclsChangePassword.Formvalidation())
                {
                    this.pbtLogonRequestArray = clsBALCommon.gobjclsChangePassword.SetPasswordSpeedex();
                    if (this.pbtLogonRequestArray != null)
                    {
                        // The ORS-down handler is attached only while the connect call runs and is
                        // detached after it returns.
                        this.mobjSocketLayer.TC_INT_ORS_DOWN += this.mobjSocketLayer_TC_INT_ORS_DOWN;
                        clsBALCommon.gobjclsVariable.ProgressValue = 0;
                        // Disabling the panel stops a second submit while the reply is awaited.
                        this.pnlChangePwd.Enabled = false;
                        this.lblMessage.Text = "Please Wait. Password Change in Progress...";
                        sbMsg.Append(Environment.NewLine + "Checking for timer:SubmitPassword");
                        // The auto re-logon timer is stopped before connecting.
                        clsBALCommon.gobjclsFunction.StopTmrAutoReLogon();
                        sbMsg.Append(Environment.NewLine + "After stopping logon timer.");
                        // The request goes to the login server on this form's socket layer, whose
                        // reply raises TC_INT_PASSWD_CHANGE_RESP_Received.
                        this.mobjSocketLayer.MatrixOrsProxyConnect(this.pbtLogonRequestArray);
                        clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Logon, "frmLogon:SubmitPassword", sbMsg.ToString());
                        this.mobjSocketLayer.TC_INT_ORS_DOWN -= this.mobjSocketLayer_TC_INT_ORS_DOWN;
                    }
                }
                else
                {
                    this.UnSubscribeEvents();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are written twice: once with the steps gathered in sbMsg, and again
                // through LogException.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Logon, "frmLogon:SubmitPassword", "", ex, sbMsg.ToString(), clsConstantsEnums.EnumCriticality.Blank, clsConstantsEnums.EnumRespOutputColor.Blue, "Check the Proxy IP and Port for connection.", clsConstantsEnums.EnumRequestType.logout);
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.Logon, ex);
            }
        }

        /// <summary>
        /// AuthFailed and ServerResponse only put the message on the login screen; NoConnection
        /// also shows a box and calls LoginMode(true); any other type is only logged.
        /// </summary>
        private void UpdateMsg(string message, clsConstantsEnums.ProxyMessageType messageType)
        {
            StringBuilder sbMsg = new StringBuilder();
            try
            {
                sbMsg.Append("Time of starting: " + DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss:fffffff"));
                if (clsConstantsEnums.ProxyMessageType.AuthFailed.Equals(messageType) || clsConstantsEnums.ProxyMessageType.ServerResponse.Equals(messageType))
                {
                    clsBALCommon.gobjclsLogin.LogonStatusMessages(clsLogin.EnumLogonStaus.LogonInProgress, message);
                    sbMsg.Append(Environment.NewLine + "Message on Login screen: " + message);
                }
                else if (clsConstantsEnums.ProxyMessageType.NoConnection.Equals(messageType))
                {
                    sbMsg.Append(Environment.NewLine + "Inside NO Connection");
                    clsBALCommon.gobjclsLogin.LogonStatusMessages(clsLogin.EnumLogonStaus.LogonInProgress, message);
                    clsBALCommon.gobjclsFunction.MessageBoxShow("No Connection", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    sbMsg.Append(Environment.NewLine + "After No Connection");
                    this.LoginMode(true);
                    sbMsg.Append(Environment.NewLine + "Enabling screen controls");
                }
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Logon, "frmLogon:UpdateMsg", sbMsg.ToString());
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Logon, "frmLogon:UpdateMsg", "", ex, sbMsg.ToString(), clsConstantsEnums.EnumCriticality.Blank, clsConstantsEnums.EnumRespOutputColor.Blue, "Check the Proxy IP and Port for connection.", clsConstantsEnums.EnumRequestType.logout);
            }
        }

        /// <summary>
        /// Returns to the logon controls, which copies any panel login ID back, and puts focus in
        /// the login ID box.
        /// </summary>
        private void btnChangePwdCncl_Click(object sender, EventArgs e)
        {
            this.toggleLogOn(true);
            this.txtLoginid.Focus();
        }

        /// <summary>
        /// Character code 32 is the space; marking it handled drops the key and beeps. The old and
        /// new password handlers below do the same.
        /// </summary>
        private void txtConfirmPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Strings.Asc(e.KeyChar) == 32)
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        private void txtOldPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Strings.Asc(e.KeyChar) == 32)
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        private void txtNewPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (Strings.Asc(e.KeyChar) == 32)
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }

        /// <summary>
        /// When called off the UI thread, Invoke reruns this method on the UI thread with the same
        /// arguments, so the socket call and dictionary update happen there.
        /// </summary>
        public void ConnectToProxy(byte[] pbtLogonRequestArray, string IP, int port, string id)
        {
            if (!this.InvokeRequired)
            {
                clsVariables.LoginParameters value = default(clsVariables.LoginParameters);
                try
                {
                    this.mobjSocketLayer.MatrixOrsProxyConnect(pbtLogonRequestArray, IP, port);
                    // The entry is read, changed and stored back so the flag reaches the
                    // dictionary even if the type is a value type; it is set only when the connect
                    // call did not throw and the ID exists.
                    if (clsVariables.loginParameters.ContainsKey(id))
                    {
                        value = clsVariables.loginParameters[id];
                        value.isConnectionSent = true;
                        clsVariables.loginParameters[id] = value;
                    }
                }
                catch (Exception ex)
                {
                    clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Logon, "frmLogon", "ConnectToProxy", ex, "", clsConstantsEnums.EnumCriticality.Blank, clsConstantsEnums.EnumRespOutputColor.Blue, "", clsConstantsEnums.EnumRequestType.logout);
                }
                return;
            }
            base.Invoke(new clsFunctions.Login(this.ConnectToProxy), new object[]
            {
                pbtLogonRequestArray,
                IP,
                port,
                id
            });
        }

        private void picLoginMidStrip_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes the designer's components container when disposing is true, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
