/*
 * Runs a password-change dialog that first asks the server whether a change is allowed, then
 * validates and submits the new password through a shared change-password object. On Load the form
 * wires socket and validation events, disables all inputs and sends a validity request for users
 * whose type is not 'W'; a 30-second timer asks the user what to do if no answer arrives. The
 * validity response re-enables the inputs or closes the form, and OK sends the validated request.
 * The change response stores the encrypted new password and closes the form. FormClosing removes
 * every handler Load added.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using RaldeVia.MiraVex;
using RaldeVia.BRAVERELComponentLayer;
using static RaldeVia.MiraVex.clsConstantsEnums;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Provides the UI for changing the password
    /// </summary>
    public partial class frmChangePassword : Form
    {
        #region INITIALIZATION BLOCK STARTS

        /// <summary>
        /// Constructor for initializing the component
        /// </summary>
        /// <param name="mobjMdisocket">Socket layer used for sending and receiving data.</param>
        public frmChangePassword(ref clsSocketLayer mobjMdisocket)
        {
            // InitializeComponent must run first, because InitializeResources writes text into the
            // labels and buttons it creates.
            InitializeComponent();
            InitializeResources();
            // Load subscribes to this socket, so the field must be set before the form is shown;
            // only the form's own copy of the reference is cleared on closing.
            mobjSocket = mobjMdisocket;            
        }


        /// <summary>
        /// Gets form settings and displayed the resources in the selected language
        /// </summary>
        private void InitializeResources()
        {
            // GetFormSettings takes its Form by ref, and `this` cannot be passed by ref, so a
            // local copy of the reference is passed instead.
            var loForm = (Form)this;
            clsUICommon.GetFormSettings(ref loForm, EnumFormWindowType.PopUpWindow);
            // Every caption is looked up in the shared resource manager for the current culture,
            // replacing the designer's English defaults.
            lblConfirmPassword.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmChangePassword_lblConfirmPassword", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            lblNewPassword.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmChangePassword_lblNewPassword", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            lblOldPassword.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmChangePassword_lblOldPassword", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            btnCancel.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmChangePassword_btnCancel", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
            btnOk.Text = clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmChangePassword_btnOk", clsBALCommon.gobjclsVariable.CurrentCultureInfo);
        }


        /// <summary>
        /// Used to specify the position of the form.
        /// </summary>
        private void SetFormPosition()
        {
            // The offset is computed from this form's size and the MDI parent's size for the
            // top-left placement and comes back through the out fields; it runs in Load, after the
            // designer and form settings have fixed the size.
            clsBALCommon.gobjclsFunction.SetFormPosition(Height, Width, clsMain.gobjFrmMdi.Height, clsMain.gobjFrmMdi.Width, EnumFormPosition.TopLeftCorner, out _top, out _left);
            Left = _left;
            Top = _top;
        }

        #endregion INITIALIZATION BLOCK ENDS

        #region PRIVATE MEMBERS BLOCK STARTS

        /// <summary>
        /// Socket class object for getting and sending data.
        /// </summary>
        private clsSocketLayer mobjSocket;


        /// <summary>
        /// Top coordinate written by SetFormPosition's out parameter and copied to Top.
        /// </summary>
        private int _top;


        /// <summary>
        /// Left coordinate written by SetFormPosition's out parameter and copied to Left.
        /// </summary>
        private int _left;


        /// <summary>
        /// Holds the last decoded validity response; its default value also supplies the struct
        /// type that the byte-to-structure conversion targets.
        /// </summary>
        private InteractiveStructure.PASSWD_CHNG_VALID_RESP lobjStructPasswdChngValid;

        #endregion PRIVATE MEMBERS BLOCK ENDS

        #region PUBLIC METHODS BLOCK STARTS
        /// <summary>
        /// Enables composited painting of the form and its child controls.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Demands unmanaged-code permission before building the window parameters; where code
            // access security applies, a caller without it gets a SecurityException.
            get
            {
                new System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode).Demand();
                CreateParams cp = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, OR-ed in so existing
                // extended styles are kept.
                cp.ExStyle = cp.ExStyle | 0x02000000;
                return cp;
            }
        }


        /// <summary>
        /// Submits the password.
        /// </summary>
        private void SubmitPassword()
        {
            try
            {
                // The fields copied from the text boxes in btnOk_Click are checked by the shared
                // object; nothing is sent when it returns false.
                if (clsBALCommon.gobjclsChangePassword.Formvalidation())
                {
                    // The request bytes come from the same shared object and go out through the
                    // MDI parent's send path.
                    clsMain.gobjFrmMdi.SendDataToOrs(clsBALCommon.gobjclsChangePassword.SetPasswordReset());
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so the form stays open with its current inputs.
                clsBALCommon.gobjclsFunction.LogException(EnumLogFOR.UserInterface, ex);
            }
        }
        /// <summary>
        /// Handles the password change response and closes the form when it succeeded.
        /// </summary>
        /// <param name="pLogonPassword">Array of byte data</param>
        public void mobjSocket_TC_INT_CHANGE_SPEEDEX_PASSWD_RESP(byte[] pLogonPassword)
        {
            try
            {
                // Socket callbacks can arrive on a non-UI thread; Invoke re-runs this method on
                // the form's thread and the early return stops the first call from touching
                // controls.
                if (InvokeRequired)
                {
                    Invoke(new OrsLogonResponse(mobjSocket_TC_INT_CHANGE_SPEEDEX_PASSWD_RESP), new object[] { pLogonPassword });
                    return;
                }

                // The form closes only when the shared object reports the response as a success;
                // otherwise it stays open.
                if(clsBALCommon.gobjclsChangePassword.PasswordResponse(pLogonPassword)== true)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(EnumLogFOR.UserInterface, ex);
            }
        }
        #endregion PUBLIC METHODS BLOCK ENDS

        #region PRIVATE METHODS BLOCK STARTS

        /// <summary>
        /// Handles the Load event of the frmChangePassword control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void frmChangePassword_Load(object sender, System.EventArgs e)
        {
            // Positioning happens here rather than in the constructor so the final form and MDI
            // sizes are used.
            SetFormPosition();
            
            // FormClosing is hooked here so that each subscription made in Load has its matching
            // removal in the same life cycle.
            FormClosing += frmChangePassword_FormClosing;
            // Both socket events are routed to this form; the validity response re-enables or
            // closes the form, the change response finishes the change.
            mobjSocket.TC_INT_PASSWD_CHANGE_RESP_Received += mobjSocket_TC_INT_CHANGE_PASSWD_RESP;
            mobjSocket.TC_INT_PASSWD_CHANGE_VALID_RESP_Received += mobjSocket_TC_INT_PASSWD_CHNG_VALID_RESP;

            // These are the shared object's own handlers attached to its own events; because that
            // object outlives the form, FormClosing must remove them, or each reopening would add
            // another copy and each message would show once per copy.
            clsBALCommon.gobjclsChangePassword.invalidOldPasswordSent += clsBALCommon.gobjclsChangePassword.mobjPassword_invalidOldPassword;
            clsBALCommon.gobjclsChangePassword.invalidNewPasswordSent += clsBALCommon.gobjclsChangePassword.mobjPassword_invalidNewPassword;
            clsBALCommon.gobjclsChangePassword.invalidConfirmPasswordSent += clsBALCommon.gobjclsChangePassword.mobjPassword_invalidConfirmPassword;
            clsBALCommon.gobjclsChangePassword.SameOldNewPassword += clsBALCommon.gobjclsChangePassword.mobjPassword_SameOldNewPassword;
            clsBALCommon.gobjclsChangePassword.invalidPasswordLengthSent += clsBALCommon.gobjclsChangePassword.mobjPassword_invalidPasswordLengthSent;
            clsBALCommon.gobjclsChangePassword.FirstLetterAlphabet += clsBALCommon.gobjclsChangePassword.mobjPassword_FirstLetterAlphabet;
            clsBALCommon.gobjclsChangePassword.AtleastOneLowercase += clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneLoewrcase;
            clsBALCommon.gobjclsChangePassword.AtleastOneNumeric += clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneNumeric;
            clsBALCommon.gobjclsChangePassword.AtleastOneUppercase += clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneUppercase;


            // The special-character rule is dropped only for 'W' users of NORBENO, who get an
            // alphabet-only key filter instead. FormClosing repeats these exact branches so that
            // it removes the same handlers this adds.
            if (clsVariables.gstrOrganisation == "NORBENO")
            {
                // gstrUserType is a string, so 'W' is turned into a string before comparing.
                if (clsVariables.gstrUserType != 'W'.ToString())
                {
                    clsBALCommon.gobjclsChangePassword.AtleastOneSpecialCharacter += clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneSpecialCharacter;
                }
                else
                {
                    txtNewPassword.KeyPress += clsBALCommon.gobjclsFunction.KeyPressAlphabets;
                    txtConfirmPassword.KeyPress += clsBALCommon.gobjclsFunction.KeyPressAlphabets;
                }
            }
            else
            {
                clsBALCommon.gobjclsChangePassword.AtleastOneSpecialCharacter += clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneSpecialCharacter;
            }


            // The confirm-password handler is attached here a second time, to a different event.
            clsBALCommon.gobjclsChangePassword.invalidNewConfirmPassword += clsBALCommon.gobjclsChangePassword.mobjPassword_invalidConfirmPassword;
            clsBALCommon.gobjclsChangePassword.Last3DigitDifferent += clsBALCommon.gobjclsChangePassword.mobjPassword_Last3DigitDifferent;
            clsBALCommon.gobjclsChangePassword.ReservedWords += clsBALCommon.gobjclsChangePassword.mobjPassword_ReservedWords;

            // Users of type 'W' skip the server check entirely, so their inputs stay enabled as
            // the designer left them and the timer never starts.
            if (!'W'.Equals(clsBALCommon.gobjclsLogin.UserType))
            {               
                InteractiveStructure.INT_REQUEST_HEADER lstructHeader = new InteractiveStructure.INT_REQUEST_HEADER();

                // The first set exchange flag picks the exchange id, padded to 6 characters, and
                // the segment letter; with no flag set, both fields keep their defaults.
                if (clsVariables.gblnNSE == true)
                {
                    lstructHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    lstructHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSEDrv == true)
                {
                    lstructHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    lstructHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSE == true)
                {
                    lstructHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    lstructHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSEDrv == true)
                {
                    lstructHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    lstructHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSECdx == true)
                {
                    lstructHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    lstructHeader.Segment = "F".PadRight(1).ToCharArray();
                }
              
                // The request is only a header, so the message length is the marshalled size of
                // the header struct itself.
                lstructHeader.InternalTransCode = Convert.ToInt16(EnumInternalTranscode.TC_INT_PASSWD_CHNG_VALID_REQ);
                lstructHeader.MsgLength = Convert.ToInt16(Marshal.SizeOf(lstructHeader));
                lstructHeader.SeqNo = 0;
                // UserId is parsed as a 64-bit value and then narrowed; "12345" becomes 12345,
                // while a value above Int32.MaxValue makes Convert.ToInt32 throw, and Load has no
                // catch.
                lstructHeader.UserIdOrLogPktId = Convert.ToInt32(Convert.ToInt64(clsBALCommon.gobjclsLogin.UserId));
                lstructHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                // Twiddle runs after every field is set and before serialisation, so it acts on
                // the final values.
                lstructHeader.Twiddle();

                byte[] lobjBuffer = clsBALCommon.RawSerialize(lstructHeader);
               
                // Every input, Cancel included, stays disabled until the validity response or the
                // timer prompt enables something.
                txtConfirmPassword.Enabled = false;
                txtNewPassword.Enabled = false;
                txtOldPassword.Enabled = false;
                btnOk.Enabled = false;
                btnCancel.Enabled = false;

                // Both flags are reset before sending, so the timer and the response handler never
                // see values from an earlier opening.
                clsVariables.gbFirstPwdChResp = false;
                clsVariables.gbFrmChPwdShow = false;

                clsMain.gobjFrmMdi.SendDataToOrs(lobjBuffer);

                // The timer starts only after the send; its first tick comes 30000 ms (30 seconds)
                // later.
                timer_ChangePasswrd.Enabled = true;
                timer_ChangePasswrd.Start();
            }

        }

        /// <summary>
        /// Handles the Click event of the btnOk control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // The old password is taken as typed, while the new and confirm values are trimmed
            // before validation.
            clsBALCommon.gobjclsChangePassword.OldPassword = txtOldPassword.Text;
            clsBALCommon.gobjclsChangePassword.NewPassword = txtNewPassword.Text.Trim();
            clsBALCommon.gobjclsChangePassword.ConfirmPassword = txtConfirmPassword.Text.Trim();
            SubmitPassword();
        }

        /// <summary>
        /// Handles the KeyPress event of the txtNewPassword control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtNewPassword_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            // Character code 32 is the space key; it is beeped and swallowed.
            if (System.Convert.ToInt16(e.KeyChar) == 32)
            {
                Interaction.Beep();
                e.Handled = true;
            }
            // This check reads OPERATOR_SPEEDEX_USER, while Load's branch reads gstrUserType.
            if (clsVariables.gstrOrganisation == "NORBENO" && clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER == 'W')
            {
                Regex objAlphaPattern = new Regex("[A-Za-z0-9&\u0008]");
                if(!(objAlphaPattern.IsMatch(e.KeyChar.ToString())))
                {
                    // Only a warning is shown; e.Handled keeps whatever the space check set.
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Special Characters are not allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }


        /// <summary>
        /// Handles the FormClosing event of the frmChangePassword control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void frmChangePassword_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // The socket may already be null from an earlier close, so it is checked before
            // unsubscribing.
            if (mobjSocket != null)
            {
                mobjSocket.TC_INT_PASSWD_CHANGE_RESP_Received -= mobjSocket_TC_INT_CHANGE_PASSWD_RESP;
                mobjSocket.TC_INT_PASSWD_CHANGE_VALID_RESP_Received -= mobjSocket_TC_INT_PASSWD_CHNG_VALID_RESP;
            }

            clsBALCommon.gobjclsChangePassword.invalidOldPasswordSent -= clsBALCommon.gobjclsChangePassword.mobjPassword_invalidOldPassword;
            clsBALCommon.gobjclsChangePassword.invalidNewPasswordSent -= clsBALCommon.gobjclsChangePassword.mobjPassword_invalidNewPassword;
            clsBALCommon.gobjclsChangePassword.invalidConfirmPasswordSent -= clsBALCommon.gobjclsChangePassword.mobjPassword_invalidConfirmPassword;
            clsBALCommon.gobjclsChangePassword.SameOldNewPassword -= clsBALCommon.gobjclsChangePassword.mobjPassword_SameOldNewPassword;
            clsBALCommon.gobjclsChangePassword.invalidPasswordLengthSent -= clsBALCommon.gobjclsChangePassword.mobjPassword_invalidPasswordLengthSent;
            clsBALCommon.gobjclsChangePassword.FirstLetterAlphabet -= clsBALCommon.gobjclsChangePassword.mobjPassword_FirstLetterAlphabet;
            clsBALCommon.gobjclsChangePassword.AtleastOneLowercase -= clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneLoewrcase;
            clsBALCommon.gobjclsChangePassword.AtleastOneNumeric -= clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneNumeric;
            clsBALCommon.gobjclsChangePassword.AtleastOneUppercase -= clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneUppercase;

            // These branches repeat Load's exactly; a delegate that was never added is simply not
            // found by -=, so the mirroring keeps the lists balanced.
            if (clsVariables.gstrOrganisation == "NORBENO")
            {
                if (clsVariables.gstrUserType != 'W'.ToString())
                {
                    clsBALCommon.gobjclsChangePassword.AtleastOneSpecialCharacter -= clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneSpecialCharacter;
                }
                else
                {
                    txtNewPassword.KeyPress -= clsBALCommon.gobjclsFunction.KeyPressAlphabets;
                    txtConfirmPassword.KeyPress -= clsBALCommon.gobjclsFunction.KeyPressAlphabets;
                }
            }
            else
            {
                clsBALCommon.gobjclsChangePassword.AtleastOneSpecialCharacter -= clsBALCommon.gobjclsChangePassword.mobjPassword_AtleastOneSpecialCharacter;
            }

            clsBALCommon.gobjclsChangePassword.invalidNewConfirmPassword -= clsBALCommon.gobjclsChangePassword.mobjPassword_invalidConfirmPassword;
            clsBALCommon.gobjclsChangePassword.Last3DigitDifferent -= clsBALCommon.gobjclsChangePassword.mobjPassword_Last3DigitDifferent;
            clsBALCommon.gobjclsChangePassword.ReservedWords -= clsBALCommon.gobjclsChangePassword.mobjPassword_ReservedWords;

            // Dropping the reference ends this form's use of the socket; later socket callbacks no
            // longer reach it through these events.
            mobjSocket = null;
        }

        /// <summary>
        /// Handles the Tick event of the timer_ChangePasswrd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void timer_ChangePasswrd_Tick(object sender, System.EventArgs e)
        {
            // The validity handler sets this flag as soon as any response arrives, even before it
            // marshals to the UI thread, so a late tick just stops the timer.
            if (clsVariables.gbFirstPwdChResp == true)
            {
                timer_ChangePasswrd.Stop();
                return;
            }
            // With no response after 30 seconds, the user is asked whether to leave the screen.
            var lintReply = clsBALCommon.gobjclsFunction.MessageBoxShowReturn("No Response: Do you want to unload the screen", MessageBoxIcon.Question);
            if (lintReply == Convert.ToInt16(EnumMessageboxReply.yes))
            {
                // Answering yes only enables Cancel and stops the timer; the other inputs stay
                // disabled.
                btnCancel.Enabled = true;

                timer_ChangePasswrd.Enabled = false;
                timer_ChangePasswrd.Stop();
            }
            else
            {
                // Answering no leaves the timer running, so the question returns every 30 seconds
                // until a response or a yes.
                return;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing runs FormClosing, which removes the handlers added in Load.
            Close();
        }
        /// <summary>
        /// Handles the KeyDown event of the frmChangePasswrd control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyEventArgs"/> instance containing the event data.</param>
        private void frmChangePasswrd_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview lets the form see Return and Escape before the focused text box, which
            // routes them to the two buttons.
            if (e.KeyCode == Keys.Return)
            {
                btnOk.PerformClick();
            }
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel.PerformClick();
            }

            // Alt+F4 is marked as suppressed; the designer also hides the control box.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Used by both response handlers to re-invoke themselves on the UI thread with the same
        /// byte array.
        /// </summary>
        private delegate void OrsLogonResponse(byte[] pLogonPassword);

        private delegate void PasswordResponseDelegate(byte[] pLogonPassword);

        /// <summary>
        /// Interprets the logon response.
        /// </summary>
        /// <param name="pLogonPassword">Array of byte data</param>
        private void mobjSocket_TC_INT_CHANGE_PASSWD_RESP(byte[] pLogonPassword)
        {
            try
            {
                // Same marshalling pattern as the public response handler: re-invoke on the UI
                // thread, then return.
                if (InvokeRequired)
                {
                    Invoke(new OrsLogonResponse(mobjSocket_TC_INT_CHANGE_PASSWD_RESP), new object[] { pLogonPassword });
                    return;
                }
                // Any exception from parsing or from the message boxes in PasswordResponse is
                // caught and logged here.
                PasswordResponse(pLogonPassword);
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(EnumLogFOR.UserInterface, ex);
            }
        }

        /// <summary>
        /// Interprets the logon response.
        /// </summary>
        /// <param name="pLogonPassword">Array of byte data</param>
        private void PasswordResponse(byte[] pLogonPassword)
        {
            // Everything below runs only when the shared object accepts the reply bytes; otherwise
            // only the error message is shown.
            if (clsBALCommon.gobjclsChangePassword.OrsValidationForResetLogin(pLogonPassword) == true)
            {
                // gblnEncrypt selects which of two encryption routines stores the new password
                // with UserId; the text is read from the text box, so this must run before the
                // form is disposed.
                if (clsVariables.gblnEncrypt == true)
                {
                    clsVariables.gsPassword = clsBALCommon.gobjclsFunction.EncryptPassword(clsBALCommon.gobjclsLogin.UserId, txtNewPassword.Text).Trim();
                }
                else
                {
                    clsVariables.gsPassword = clsBALCommon.gobjclsFunction.EncryptPasswordLANRADEX(clsBALCommon.gobjclsLogin.UserId, txtNewPassword.Text).Trim();
                }

                // The login copy always uses EncryptPassword, keyed by LoginID rather than UserId.
                clsBALCommon.gobjclsVariable.LoginEncryptPassword = clsBALCommon.gobjclsFunction.EncryptPassword(clsBALCommon.gobjclsVariable.LoginID, txtNewPassword.Text);

                clsBALCommon.gobjclsFunction.MessageBoxShow(Convert.ToString(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmChangePassword_Error0",
                    clsBALCommon.gobjclsVariable.CurrentCultureInfo)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Close runs FormClosing before the MDI parent's reference to this form is cleared
                // on the next line.
                Close();

                clsMain.gobjFrmMdi.gobjfrmChangePassword = null;

                // Only a pure expiry change triggers the quit prompt: Expiry true with first-time
                // and reset false gives the prompt, while Expiry true with Reset true does not.
                if (clsBALCommon.gobjclsVariable.ForceChangePWDExpiry && !(clsBALCommon.gobjclsVariable.ForceChangePWD || clsBALCommon.gobjclsVariable.ForceChangePWDReset))
                {
                    clsMain.gobjFrmMdi.PopToQuitAppAfterChangePasswrd();
                    return;
                }
            }
            else
            {
                clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.GetResourceString("frmChangePassword_ErrorElse"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the txtConfirmPassword control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtConfirmPassword_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Same space-key block as the other two password boxes.
            if (System.Convert.ToInt16(e.KeyChar) == 32)
            {
                Interaction.Beep();
                e.Handled = true;
            }
            // Same warning-only check as txtNewPassword_KeyPress, using the same pattern and
            // condition.
            if (clsVariables.gstrOrganisation == "NORBENO" && clsBALCommon.gobjclsVariable.OPERATOR_SPEEDEX_USER == 'W')
            {
                Regex objAlphaPattern = new Regex("[A-Za-z0-9&\u0008]");
                if(!(objAlphaPattern.IsMatch(e.KeyChar.ToString())))
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Special Characters are not allowed", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Handles the server response telling whether the password may be changed.
        /// </summary>
        /// <param name="pPasswdChValid">Array of byte data</param>
        private delegate void PasswordResponseValidDelegate(byte[] pPasswdChValid);
        /// <summary>
        /// Runs once for the request sent in Load, re-enables the inputs when the server allows a
        /// change, and otherwise closes the form or leaves only Cancel.
        /// </summary>
        private void mobjSocket_TC_INT_PASSWD_CHNG_VALID_RESP(byte[] pPasswdChValid)
        {
            try
            {
                // Set before the thread check, so the timer sees the reply even if the UI thread
                // is still busy.
                clsVariables.gbFirstPwdChResp = true;
                if (InvokeRequired)
                {
                    Invoke(new PasswordResponseValidDelegate(mobjSocket_TC_INT_PASSWD_CHNG_VALID_RESP), new Object[] { pPasswdChValid });
                    return;
                }
                // The raw bytes are converted to the response struct, then passed through Twiddle
                // before any field is read.
                lobjStructPasswdChngValid = (InteractiveStructure.PASSWD_CHNG_VALID_RESP)clsBALCommon.ConvertByteTOStructure(pPasswdChValid, lobjStructPasswdChngValid.GetType());
                lobjStructPasswdChngValid.Twiddle();
              
                // Any ErrorId other than 0 shows the database message and enables only Cancel,
                // unless the change is forced; the other inputs stay disabled.
                if (lobjStructPasswdChngValid.intRespHeader.ErrorId == 0)
                {
                    // The allowed flag is a character field, turned into a string and trimmed;
                    // only "Y" re-enables the form.
                    if (clsBALCommon.gobjclsFunction.getString(lobjStructPasswdChngValid.PwdChngAllowed).Trim() == "Y")
                    {
                        clsVariables.gbFrmChPwdShow = true;
                        // New and confirm boxes are cleared; the old-password box keeps its text.
                        txtNewPassword.Text = "";
                        txtConfirmPassword.Text = "";
                        txtConfirmPassword.Enabled = true;
                        txtNewPassword.Enabled = true;
                        txtOldPassword.Enabled = true;
                        btnOk.Enabled = true;
                        
                        // Cancel stays disabled for forced expiry or first-time changes, but a
                        // reset-only change can still be cancelled.
                        if (clsBALCommon.gobjclsVariable.ForceChangePWDExpiry || clsBALCommon.gobjclsVariable.ForceChangePWD)
                        {
                            btnCancel.Enabled = false;
                        }
                        else
                        {
                            btnCancel.Enabled = true;
                        }
                        // The title follows a fixed priority: with Expiry and Reset both set, the
                        // expiry title wins.
                        if (clsBALCommon.gobjclsVariable.ForceChangePWDExpiry)
                        {
                            Text = "Change Password For Password Expiration";
                        }
                        else if (clsBALCommon.gobjclsVariable.ForceChangePWDReset)
                        {
                            Text = "Change Password on Password Reset";
                        }
                        else if (clsBALCommon.gobjclsVariable.ForceChangePWD)
                        {
                            Text = "Change Password For First Time LogOn";
                        }
                        else
                        {
                            Text = "Change Password";
                        }
                        txtOldPassword.Focus();
                    }
                    else
                    {
                        // A refusal closes the form after the message; the closing handlers run
                        // inside Close.
                        clsVariables.gbFrmChPwdShow = false;
                        clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.GetResourceString("frmChangePwd_2TimesPerDay"),
                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        Close();
                        // When the password change is forced because of expiration and is not allowed,
                        // the application cannot continue, so it is exited.
                        if (clsBALCommon.gobjclsVariable.ForceChangePWDExpiry && !clsVariables.gbFrmChPwdShow)
                        {
                            // All processes with the name given in the code are killed before the
                            // application exits.
                            System.Diagnostics.Process[] runningProcesses = System.Diagnostics.Process.GetProcessesByName("ClockControl");
                            foreach (System.Diagnostics.Process process in runningProcesses)
                                process.Kill();
                            Application.Exit();
                        }
                    }
                }
                else
                {
                    // A non-zero ErrorId shows the resource message; the password boxes and OK
                    // stay disabled from Load.
                    clsBALCommon.gobjclsFunction.MessageBoxShow( clsBALCommon.gobjclsFunction.GetResourceString("frmChangePwd_dbProb"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Cancel is enabled unless the change is forced by expiry or first-time logon,
                    // in which case the user has no button left.
                    btnCancel.Enabled = !(clsBALCommon.gobjclsVariable.ForceChangePWDExpiry || clsBALCommon.gobjclsVariable.ForceChangePWD);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogException(EnumLogFOR.UserInterface, ex);
            }
        }

        /// <summary>
        /// Handles the KeyPress event of the txtOldPassword control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.KeyPressEventArgs"/> instance containing the event data.</param>
        private void txtOldPassword_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Only the space key is filtered for the old password; no character-class warning
            // applies here.
            if (System.Convert.ToInt16(e.KeyChar) == 32)
            {
                Interaction.Beep();
                e.Handled = true;
            }
        }
        #endregion PRIVATE METHODS BLOCK ENDS
    }
}
