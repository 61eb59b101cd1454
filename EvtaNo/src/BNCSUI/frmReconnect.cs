/*
 * Shows a small top-most dialog that asks for the logged-in user's password and, once it matches
 * the stored encoded login password, restarts whichever server connections have dropped. The
 * parameter-taking constructor stores two socket wrappers. Clicking the button or pressing Return
 * in the text box runs validateReconnect and then Reconnect. validateReconnect closes a set of
 * market-data windows on the main MDI form when the broadcast socket is down, and resets the login
 * try count. Reconnect checks the password, calls the MDI form's connect methods for each dropped
 * socket, and closes the dialog; closing then clears the MDI form's reference to it. Most methods
 * catch and log exceptions instead of letting them escape.
 */
using System;
using System.Windows.Forms;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer.BRAVERELOrsSocket;

namespace EvtaNo.BNCSUI
{
    public partial class frmReconnect : Form
    {
        #region Members
        /// <summary>
        /// Reconnect reads this wrapper's mobjMartixSock state and calls ConnectToOrs when it is
        /// down; only the parameter-taking constructor assigns it.
        /// </summary>
        private clsSocketLayer mobjOrsMatrixSock;
        /// <summary>
        /// In both validateReconnect and Reconnect, a null wrapper or a null inner
        /// mobjSelectiveSock counts the same as a dropped connection.
        /// </summary>
        private clsSelectiveBcast mobjStreamerSock;
        #endregion

        #region[Methods]
        /// <summary>
        /// Adds an extended style to the creation parameters each time the window handle is
        /// created; it ORs into the value from base, so the styles the framework already set are
        /// kept.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // LinkDemand makes callers that link to this getter hold unmanaged code permission.
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
            get
            {
                CreateParams cp = base.CreateParams;
                // Composited painting draws the form and its child controls through a double
                // buffer, which cuts flicker when the red status label is rewritten.
                cp.ExStyle |= 0x02000000;   // WS_EX_COMPOSITED
                return cp;
            }
        }
        #endregion

        #region[Constructor]

        /// <summary>
        /// Leaves both socket fields null and only builds and localizes the controls.
        /// </summary>
        public frmReconnect()
        {
            try
            {
                // InitializeComponent must run first because InitializeResources writes to the
                // controls it creates.
                InitializeComponent();
                InitializeResources();

            }
            catch (Exception ex)
            {
                // The failure is logged as a high-criticality crash entry and not rethrown, so the
                // constructor returns normally even if setup did not finish.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmReconnect", "frmReconnect()", ex, string.Empty,
                     clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Crash);

            }
        }
        /// <summary>
        /// Builds the dialog and keeps the two socket wrappers that Reconnect and validateReconnect
        /// inspect later.
        /// </summary>
        public frmReconnect(clsSocketLayer OrsSock, clsSelectiveBcast StreamSock)
        {
            try
            {
                InitializeComponent();
                InitializeResources();
                // These assignments come after the UI setup, so an exception from
                // InitializeComponent skips them and leaves both fields null.
                this.mobjOrsMatrixSock = OrsSock;
                this.mobjStreamerSock = StreamSock;

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmReconnect", "frmReconnect()-parameterized", ex, string.Empty,
                     clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Crash);

            }
        }

        #endregion

        #region[Events]

        /// <summary>
        /// Applies the shared general-window settings, then replaces the designer's captions with
        /// resource strings; lblReconnect is not set here, and its messages are written as fixed
        /// text in Reconnect.
        /// </summary>
        private void InitializeResources()
        {
            try
            {
                // GetFormSettings takes its form by ref, and `this` cannot be passed by ref, so
                // the form is copied into a Form-typed local first.
                Form frmParent = this;
                clsUICommon.GetFormSettings(ref frmParent, clsConstantsEnums.EnumFormWindowType.GeneralWindow);
                this.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmReconnect_Text");
                lblPassword.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmReconnect_lblPassword");
                btnReconnect.Text = clsBALCommon.gobjclsFunction.GetResourceString("frmReconnect_btnReconnect");
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmReconnect", "InitializeResources()", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Crash);
            }
        }
        private void frmReconnect_Load(object sender, EventArgs e)
        {
            try
            {
                this.TopLevel = true;
                // TopMost keeps the dialog above other windows, including the MDI parent, while
                // the password is typed.
                this.TopMost = true;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmReconnect", "frmReconnect_Load", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Crash);
            }

        }

        /// <summary>
        /// Runs the same two steps as pressing Return in the password box: validateReconnect first,
        /// then Reconnect.
        /// </summary>
        private void btnReconnect_Click(object sender, EventArgs e)
        {
            try
            {
                validateReconnect();
                this.Reconnect();
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmReconnect", "btnReconnect_Click", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Crash);
            }
        }

        /// <summary>
        /// Clears the main form's reference, so it no longer holds this closed instance; this runs
        /// on every close, including the close at the end of Reconnect.
        /// </summary>
        private void frmReconnect_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                clsMain.gobjFrmMdi.gobjfrmReconnect = null;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmReconnect", "frmReconnect_FormClosing", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Crash);
            }
        }

        /// <summary>
        /// Clears the red status message whenever the pointer leaves the form, so an old error does
        /// not stay on screen.
        /// </summary>
        private void frmReconnect_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                lblReconnect.Text = string.Empty;
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmReconnect", "frmReconnect_MouseLeave", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Crash);
            }
        }
        /// <summary>
        /// Only the Return key triggers the reconnect sequence; every other key is left to the text
        /// box.
        /// </summary>
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    validateReconnect();
                    this.Reconnect();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmReconnect", "txtPassword_KeyDown", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Crash);
            }
        }
        /// <summary>
        /// Runs before the password is checked. In selective-broadcast or multicast mode with the
        /// streamer socket missing, disconnected or in error, it closes each open window the MDI
        /// form holds in the fields below and sets that field to null. In every mode it then resets
        /// the ORS login try counter.
        /// </summary>
        private void validateReconnect()

        {
            try
            {
                // Other broadcast modes skip the window cleanup and go straight to resetting the
                // try counter.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.SelBCast || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Multicast)
                {
                    
                        // The || chain short-circuits, so State is read only when both the wrapper
                        // and its inner socket are non-null.
                        if (mobjStreamerSock == null || mobjStreamerSock.mobjSelectiveSock == null ||
                            mobjStreamerSock.mobjSelectiveSock.State == WinsockStates.Disconnected ||
                            mobjStreamerSock.mobjSelectiveSock.State == WinsockStates.Error ||
                            mobjStreamerSock.mobjSelectiveSock.State == WinsockStates.Error)
                        {
                            // Each block follows the same pattern: the null check skips a window
                            // that is not open, Close runs, and the field is nulled so it no
                            // longer points at a closed form.
                            if (clsMain.gobjFrmMdi.gobjfrmSnapQuote != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmSnapQuote.Close();
                                clsMain.gobjFrmMdi.gobjfrmSnapQuote = null;

                            }
                            if (clsMain.gobjFrmMdi.gobjfrmAddPortfolio != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmAddPortfolio.Close();
                                clsMain.gobjFrmMdi.gobjfrmAddPortfolio = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmAddMulSecurity != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmAddMulSecurity.Close();
                                clsMain.gobjFrmMdi.gobjfrmAddMulSecurity = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmAlertPopup != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmAlertPopup.Close();
                                clsMain.gobjFrmMdi.gobjfrmAlertPopup = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmAlertQuery != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmAlertQuery.Close();
                                clsMain.gobjFrmMdi.gobjfrmAlertQuery = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmAlerts != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmAlerts.Close();
                                clsMain.gobjFrmMdi.gobjfrmAlerts = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmHeatMap != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmHeatMap.Close();
                                clsMain.gobjFrmMdi.gobjfrmHeatMap = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmPortfolioMaster != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmPortfolioMaster.Close();
                                clsMain.gobjFrmMdi.gobjfrmPortfolioMaster = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmMask != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmMask.Close();
                                clsMain.gobjFrmMdi.gobjfrmMask = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmMktByPrice != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmMktByPrice.Close();
                                clsMain.gobjFrmMdi.gobjfrmMktByPrice = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmMBP != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmMBP.Close();
                                clsMain.gobjFrmMdi.gobjfrmMBP = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmMBPQuery != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmMBPQuery.Close();
                                clsMain.gobjFrmMdi.gobjfrmMBPQuery = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmConsolMBP != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmConsolMBP.Close();
                                clsMain.gobjFrmMdi.gobjfrmConsolMBP = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmCumMBP != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmCumMBP.Close();
                                clsMain.gobjFrmMdi.gobjfrmCumMBP = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmDepthBar != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmDepthBar.Close();
                                clsMain.gobjFrmMdi.gobjfrmDepthBar = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmDepthChain != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmDepthChain.Close();
                                clsMain.gobjFrmMdi.gobjfrmDepthChain = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmShortMktByPrice != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmShortMktByPrice.Close();
                                clsMain.gobjFrmMdi.gobjfrmShortMktByPrice = null;
                            }
                            if (clsMain.gobjFrmMdi.gobjfrmVWAPCalculator != null)
                            {
                                clsMain.gobjFrmMdi.gobjfrmVWAPCalculator.Close();
                                clsMain.gobjFrmMdi.gobjfrmVWAPCalculator = null;
                            }

                        }
                    

                }
                // Resets the counter for the ORSLogin type whatever the mode or socket state.
                clsBALCommon.gobjclsFunction.ClearNoOfTries(clsConstantsEnums.LoginType.ORSLogin);

            }
            catch (Exception ex)
            {

                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmReconnect", "", ex, string.Empty,
                                     clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Crash);

            }
        }
        private void Reconnect()
        {
            try
            {
                // The typed password is encoded by one of two routines chosen by gblnEncrypt, both
                // keyed by the login ID. The result is compared with the stored
                // LoginEncryptPassword. Because of Trim, typing " abc " encodes the same as "abc".
                string endecrpt = string.Empty;
                if (clsVariables.gblnEncrypt)
                {
                    endecrpt = clsBALCommon.gobjclsFunction.EncryptPassword(clsBALCommon.gobjclsVariable.LoginID,
                        txtPassword.Text.Trim());
                }
                else
                {
                    endecrpt = clsBALCommon.gobjclsFunction.EncryptPasswordLANRADEX(clsBALCommon.gobjclsVariable.LoginID,
                        txtPassword.Text.Trim());
                }

                // The empty check uses the untrimmed text, so a password made only of spaces
                // passes here and is caught by the comparison below instead.
                if (txtPassword.Text == string.Empty)
                {
                    lblReconnect.Text = "Please type the password";
                    txtPassword.Focus();
                    // Returning keeps the dialog open with the message shown and focus in the box,
                    // so the user can type again.
                    return;
                }
                else if (endecrpt != clsBALCommon.gobjclsVariable.LoginEncryptPassword)
                {
                    lblReconnect.Text = "Please enter correct Password.";
                    txtPassword.Focus();
                    return;
                }

                // The order link is restarted when its socket is Disconnected, only
                // DNSResolvedSuccessfully, or Error; in any other state it is left alone.
                if (mobjOrsMatrixSock.mobjMartixSock.State == WinsockStates.Disconnected || mobjOrsMatrixSock.mobjMartixSock.State == WinsockStates.DNSResolvedSuccessfully || mobjOrsMatrixSock.mobjMartixSock.State == WinsockStates.Error)
                {
                    // The flag is set before the call, so it is already true while ConnectToOrs
                    // runs.
                    clsBALCommon.gobjclsVariable.RelayReConnect = true;
                    lblReconnect.Text = "Restoring the Connection ...";
                    clsMain.gobjFrmMdi.ConnectToOrs();
                }

                // Uses the same streamer condition as validateReconnect, checked again after any
                // order-link reconnect has been started.
                if (clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.SelBCast || clsVariables.RegistryBCastMode == clsConstantsEnums.EnumBCastMode.Multicast)
                {
                    if (mobjStreamerSock == null || mobjStreamerSock.mobjSelectiveSock == null ||
                        mobjStreamerSock.mobjSelectiveSock.State == WinsockStates.Disconnected ||
                        mobjStreamerSock.mobjSelectiveSock.State == WinsockStates.Error ||
                        mobjStreamerSock.mobjSelectiveSock.State == WinsockStates.Error)
                    {
                        // As with the order link, the flag is already true when ConnectToStreamer
                        // is called.
                        clsBALCommon.gobjclsVariable.StreamerReconnect = true;
                        lblReconnect.Text = "Restoring the Streamer Connection ...";
                        clsMain.gobjFrmMdi.ConnectToStreamer();
                    }
                }
                // Reached after any password match, whether or not a reconnect was started; the
                // "Restoring" messages above are therefore visible only until this close, which
                // also fires FormClosing.
                this.Close();

            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.Client, "frmReconnect", "", ex, string.Empty,
                    clsConstantsEnums.EnumCriticality.High, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.Crash);
            }
        }
        #endregion

        /// <summary>
        /// KeyPreview is on, so this handler sees Alt+F4 before the focused control does, and marks
        /// that key press as suppressed.
        /// </summary>
        private void frmReconnect_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                e.SuppressKeyPress = true;
            }
        }
    }
}
