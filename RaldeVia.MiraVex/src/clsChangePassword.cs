/*
 * Validates a password change entered in a form and builds and reads the matching network
 * messages. Formvalidation checks OldPassword, NewPassword and ConfirmPassword against the stored
 * login password and the policy flags on the shared login object, raising one InvalidPassword
 * event for the first rule that fails. SetPasswordSpeedex and SetPasswordReset turn both passwords
 * into encrypted strings, fill a request header from global exchange flags and login data, and
 * serialize the structure to bytes; only the Speedex form RSA-encrypts the session keys with a
 * public key file. The two OrsValidation methods parse the reply and, on ErrorId 0, copy the new
 * password into the shared LoginPassword. PasswordResponse wraps the Speedex check and also
 * refreshes the stored encrypted password forms.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib;
using RaldeVia.BRAVERELComponentLayer.InterLib;
using InteractiveStructure = RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure;

namespace RaldeVia.MiraVex
{
    /// <summary>
    /// The three password values set by the form are read by every later step, so they must be
    /// filled before Formvalidation or either request builder is called.
    /// </summary>
    public class clsChangePassword
    {
        #region globalvariable
        /// <summary>
        /// These public fields are the same storage the properties below read and write; the
        /// response methods read lstrNewPassword directly.
        /// </summary>
        public string lstrOldPassword;
        public string lstrNewPassword;
        public string lstrConfirmPassword;

        #endregion globalvariable

        #region properties

        public string NewPassword
        {
            get { return lstrNewPassword; }
            set { lstrNewPassword = value; }
        }


        public string OldPassword
        {
            get { return lstrOldPassword; }
            set { lstrOldPassword = value; }
        }
        public string ConfirmPassword
        {
            get { return lstrConfirmPassword; }
            set { lstrConfirmPassword = value; }
        }
        #endregion properties
        #region events

        /// <summary>
        /// Formvalidation raises at most one of these per call, passing an English message, and
        /// returns false immediately afterwards.
        /// </summary>
        public event InvalidPassword invalidOldPasswordSent;
        public event InvalidPassword invalidNewPasswordSent;
        public event InvalidPassword invalidConfirmPasswordSent;
        public event InvalidPassword invalidPasswordLengthSent;
        public event InvalidPassword invalidNewConfirmPassword;
        public event InvalidPassword SameOldNewPassword;
        public event InvalidPassword FirstLetterAlphabet;
        public event InvalidPassword AtleastOneNumeric;
        public event InvalidPassword AtleastOneUppercase;
        public event InvalidPassword AtleastOneLowercase;
        public event InvalidPassword AtleastOneSpecialCharacter;
        public event InvalidPassword Last3DigitDifferent;
        public event InvalidPassword ReservedWords;


        #endregion events

        #region delegates
        /// <summary>
        /// The mobjPassword_ handlers in the Events region match this signature, so they can be
        /// attached to the events above.
        /// </summary>
        public delegate void InvalidPassword(string pstrMessage);
        private delegate void OrsLogonResponse(byte[] pLogonPassword);
        private delegate void PasswordResponseDelegate(byte[] pLogonPassword);

        #endregion delegates

      
        #region SetPasswordSpeedex

        /// <summary>
        ///  This function is used for making the password change request
        /// </summary>
        /// <returns></returns>
        public byte[] SetPasswordSpeedex()
        {

            // desChange carries the keys, the plaintext and the encrypted output between the DES3
            // calls below.
            InteractiveStructure.DESSTRUCT desChange = new InteractiveStructure.DESSTRUCT();
            InteractiveStructure.SPEEDEX_PASSWD_CHANGE_REQ SetPassword = new InteractiveStructure.SPEEDEX_PASSWD_CHANGE_REQ();
            string strNewPassword = string.Empty;
            string strOldPassword = string.Empty;
            // EncryptKeys stays null unless RsaEncrypt returns a result; a null result stops the
            // request with a message.
            byte[] EncryptKeys = null;
            string PublicKeyPath = string.Empty;
            try
            {
                clsFunctions.DES3_Gen_Keys(ref desChange);
                desChange.Key1 = "KEY1HERE".ToCharArray();
                // Without the public key file no request is built and the else branch returns
                // null.
                if (System.IO.File.Exists(clsBALCommon.gobjclsVariable.RegistryPublicKeyPath))
                {
                    // The key file's attributes are reset to Normal before it is passed to
                    // RsaEncrypt.
                    System.IO.File.SetAttributes(clsBALCommon.gobjclsVariable.RegistryPublicKeyPath, System.IO.FileAttributes.Normal);
                    // The three DES keys are joined into one string and RSA-encrypted with the
                    // public key from the file.
                    EncryptKeys = clsBALCommon.gobjclsFunction.RsaEncrypt(clsBALCommon.gobjclsFunction.getString(desChange.Key1) + clsBALCommon.gobjclsFunction.getString(desChange.Key2) + clsBALCommon.gobjclsFunction.getString(desChange.Key3), clsBALCommon.gobjclsVariable.RegistryPublicKeyPath, PublicKeyPath);
                    if (EncryptKeys == null)
                    {
                        clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("LOCATE_PUBLIC_KEY"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return null;
                    }
                    // Keeping the encrypted keys on the shared variables object makes them
                    // available after this method returns.
                    clsBALCommon.gobjclsVariable.GlobalSessionKeysEnc = EncryptKeys; 
                    // The encrypted bytes are turned into text with the system default code page
                    // and right-padded with spaces to 256 characters.
                    SetPassword.sessionKey = (System.Text.Encoding.Default.GetString(EncryptKeys)).PadRight(256).ToCharArray();
                    // These EncryptPassword results are only fallbacks: they are sent when a
                    // DES3_Encrypt call below returns 0 or less.
                    strNewPassword = clsBALCommon.gobjclsFunction.EncryptPassword(clsBALCommon.gobjclsLogin.UserId, NewPassword).Trim();
                    strOldPassword = clsBALCommon.gobjclsFunction.EncryptPassword(clsBALCommon.gobjclsLogin.UserId, OldPassword).Trim(); 
                    desChange.Key2 = clsBALCommon.gobjclsFunction.RPad(desChange.Key2.ToString(), 8).ToCharArray();
                    desChange.Key3 = clsBALCommon.gobjclsFunction.RPad(desChange.Key3.ToString(), 8).ToCharArray();
                    // The plaintext is right-padded to 16 characters with RPad before encryption.
                    desChange.PlainText = clsBALCommon.gobjclsFunction.RPad(NewPassword, 16).ToCharArray();
                    // The second encryption reuses the same keys and replaces only PlainText. If
                    // the first call fails, both passwords keep their fallback form; if only the
                    // second fails, the new password is DES output and the old one stays in
                    // fallback form.
                    if (clsFunctions.DES3_Encrypt(ref desChange) > 0)
                    {
                        strNewPassword = clsBALCommon.gobjclsFunction.vbf(ref desChange);
                        desChange.PlainText = clsBALCommon.gobjclsFunction.RPad(OldPassword, 16).ToCharArray();
                        if (clsFunctions.DES3_Encrypt(ref desChange) > 0)
                        {
                            strOldPassword = clsBALCommon.gobjclsFunction.vbf(ref desChange);
                        }
                    }
                    // The header sequence number depends only on the ForceChangePWDReset flag.
                    if (clsBALCommon.gobjclsVariable.ForceChangePWDReset)
                    {
                        SetPassword.intReqHeader.SeqNo = 1111;
                    }
                    else
                    {
                        SetPassword.intReqHeader.SeqNo = 1010;
                    }
                    // The first true flag wins, in the order NSE, NSEDrv, BSE, BSEDrv, NSECdx. If
                    // none is set, ExcgId and Segment keep their default values.
                    if (clsVariables.gblnNSE)
                    {
                        SetPassword.intReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        SetPassword.intReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnNSEDrv)
                    {
                        SetPassword.intReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        SetPassword.intReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnBSE)
                    {
                        SetPassword.intReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        SetPassword.intReqHeader.Segment = "E".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnBSEDrv)
                    {
                        SetPassword.intReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                        SetPassword.intReqHeader.Segment = "D".PadRight(1).ToCharArray();
                    }
                    else if (clsVariables.gblnNSECdx)
                    {
                        SetPassword.intReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                        SetPassword.intReqHeader.Segment = "F".PadRight(1).ToCharArray();

                    }
                    // UserId is parsed as Int64 and then narrowed to Int32. A non-numeric id, or
                    // one above 2147483647, throws; the catch below then returns null.
                    if (!string.IsNullOrEmpty(clsBALCommon.gobjclsLogin.UserId))
                    {
                        SetPassword.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(Convert.ToInt64(clsBALCommon.gobjclsLogin.UserId));
                    }
                    else
                    {
                        SetPassword.intReqHeader.UserIdOrLogPktId = 0;
                    }
                    // A zero UserType is replaced, on the shared login object, by the character
                    // with code 87 before it is copied into the header.
                    if (string.IsNullOrEmpty(Convert.ToString(clsBALCommon.gobjclsLogin.UserType)) || clsBALCommon.gobjclsLogin.UserType==0)
                    {
                        clsBALCommon.gobjclsLogin.UserType = Convert.ToChar(87);
                    }
                     
                    SetPassword.intReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                    SetPassword.intReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_SPEEDEX_PASSWD_CHANGE_REQ);
                    SetPassword.NewPwd = strNewPassword.ToCharArray();
                    SetPassword.OldPwd = strOldPassword.ToCharArray();
                    // LoginId is padded to 30 characters, and Reserved is 30 spaces.
                    SetPassword.LoginId = clsBALCommon.gobjclsVariable.LogonID.PadRight(30).ToCharArray();
                    SetPassword.Reserved = string.Empty.PadRight(30).ToCharArray();
                    // Marshal.SizeOf gives the marshalled size of the structure's layout, not of
                    // its contents. It is set before Twiddle, so the length field is in place when
                    // Twiddle runs.
                    SetPassword.intReqHeader.MsgLength = (short)Marshal.SizeOf(SetPassword);
                    SetPassword.Twiddle();
                    // The serialized bytes are the whole request packet. Every failure path
                    // returns null instead, so callers must check for null before sending.
                    return clsBALCommon.RawSerialize(SetPassword);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow("Public key not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return null;
                }
                
            }
            catch (Exception ex)
            {
                // Create log file for Error Messages
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGMF, ex);
                // Any exception, including a bad UserId conversion, is logged and turns into a
                // null request.
                return null;
            }
        }

        #endregion SetPasswordSpeedex

        #region SetPasswordReset
        /// <summary>
        ///  This function is used for making the password reset request
        /// </summary>
        /// <returns></returns>
        public byte[] SetPasswordReset()
        {

            // The reset request follows the same encryption steps but skips the RSA session key,
            // LoginId and Reserved fields.
            InteractiveStructure.DESSTRUCT desChange = new InteractiveStructure.DESSTRUCT();
            InteractiveStructure.PASSWD_CHANGE_REQ SetPassword = new InteractiveStructure.PASSWD_CHANGE_REQ();
            string strNewPassword = string.Empty;
            string strOldPassword = string.Empty;

            try
            {
                clsFunctions.DES3_Gen_Keys(ref desChange);
                desChange.Key1 = "KEY1HERE".ToCharArray();

                // Fallback values, replaced below only when DES3_Encrypt returns a positive
                // result.
                strNewPassword = clsBALCommon.gobjclsFunction.EncryptPassword(clsBALCommon.gobjclsLogin.UserId, NewPassword).Trim();
                strOldPassword = clsBALCommon.gobjclsFunction.EncryptPassword(clsBALCommon.gobjclsLogin.UserId, OldPassword).Trim();

                desChange.Key2 = clsBALCommon.gobjclsFunction.RPad(desChange.Key2.ToString(), 8).ToCharArray();
                desChange.Key3 = clsBALCommon.gobjclsFunction.RPad(desChange.Key3.ToString(), 8).ToCharArray();
                desChange.PlainText = clsBALCommon.gobjclsFunction.RPad(NewPassword, 16).ToCharArray();

                // The same two-step encryption with shared keys as in SetPasswordSpeedex.
                if (clsFunctions.DES3_Encrypt(ref desChange) > 0)
                {
                    strNewPassword = clsBALCommon.gobjclsFunction.vbf(ref desChange);

                    desChange.PlainText = clsBALCommon.gobjclsFunction.RPad(OldPassword, 16).ToCharArray();
                    if (clsFunctions.DES3_Encrypt(ref desChange) > 0)
                    {
                        strOldPassword = clsBALCommon.gobjclsFunction.vbf(ref desChange);
                    }
                }

                // Only the transaction code and structure type differ from the Speedex request
                // header.
                SetPassword.intReqHeader.InternalTransCode = Convert.ToInt16(clsConstantsEnums.EnumInternalTranscode.TC_INT_PASSWD_CHANGE_REQ);
                if (clsBALCommon.gobjclsVariable.ForceChangePWDReset)
                {
                    SetPassword.intReqHeader.SeqNo = 1111;
                }
                else
                {
                    SetPassword.intReqHeader.SeqNo = 1010;
                }
                if (clsVariables.gblnNSE)
                {
                    SetPassword.intReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    SetPassword.intReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSEDrv)
                {
                    SetPassword.intReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    SetPassword.intReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSE)
                {
                    SetPassword.intReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    SetPassword.intReqHeader.Segment = "E".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnBSEDrv)
                {
                    SetPassword.intReqHeader.ExcgId = "BSE".PadRight(6).ToCharArray();
                    SetPassword.intReqHeader.Segment = "D".PadRight(1).ToCharArray();
                }
                else if (clsVariables.gblnNSECdx)
                {
                    SetPassword.intReqHeader.ExcgId = "NSE".PadRight(6).ToCharArray();
                    SetPassword.intReqHeader.Segment = "F".PadRight(1).ToCharArray();

                }
                
                // Unlike the Speedex builder, an empty UserId is not mapped to 0. Convert.ToInt64
                // throws on an empty string and the method returns null.
                SetPassword.intReqHeader.UserIdOrLogPktId = Convert.ToInt32(Convert.ToInt64(clsBALCommon.gobjclsLogin.UserId));
                SetPassword.intReqHeader.UserTypeOrLogInfoType = Convert.ToString(clsBALCommon.gobjclsLogin.UserType).ToCharArray();
                SetPassword.NewPwd = strNewPassword.ToCharArray();
                SetPassword.OldPwd = strOldPassword.ToCharArray();

                SetPassword.intReqHeader.MsgLength = (short)Marshal.SizeOf(SetPassword);
                SetPassword.Twiddle();
                return clsBALCommon.RawSerialize(SetPassword);
            }
            catch (Exception ex)
            {
                // Create log file for Error Messages
                clsBALCommon.gobjclsFunction.LogException(clsConstantsEnums.EnumLogFOR.LOGMF, ex);
                return null;
            }
        }
        #endregion SetPasswordReset

        #region OrsValidationForResetLogin

        /// <summary>
        ///  This function is used to validate the server response to the password change request
        /// </summary>
        /// <param name="pObjByte"></param>
        /// <returns></returns>
        public bool OrsValidationForSpeedexLogin(object pObjByte)
        {
            bool blnChanged = false;
            try
            {
                // A payload that is not a byte array throws InvalidCastException; it is logged and
                // the method returns false.
                byte[] byMessages = (byte[])pObjByte;
                InteractiveStructure.PASSWD_CHANGE_RESP objPasswdResponse;
                objPasswdResponse = new InteractiveStructure.PASSWD_CHANGE_RESP();
                // The bytes are mapped onto the full response structure, and Twiddle runs before
                // ErrorId is read.
                objPasswdResponse = StructureFactory<InteractiveStructure.PASSWD_CHANGE_RESP>.GetStructure(byMessages);
                objPasswdResponse.Twiddle();

                if (objPasswdResponse.intRespHeader.ErrorId == 0)
                {
                    // The trimmed new password becomes the stored LoginPassword, which
                    // Formvalidation checks OldPassword against on the next change.
                    clsBALCommon.gobjclsVariable.LoginPassword = lstrNewPassword.Trim();
                    blnChanged = true;
                }
                // The server's message is logged and shown whatever the ErrorId, so the user sees
                // it on both success and failure.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGMF, "ChangePassword_OrsValidationResetLogin", clsBALCommon.gobjclsFunction.getString(objPasswdResponse.Message));
                clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.getString(objPasswdResponse.Message), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                // Parsing errors are logged as critical and leave blnChanged false.
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGMF, "ChangePassword_OrsValidationResetLogin", string.Empty, ex, string.Empty,
                                        clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return blnChanged;
        }

        public bool OrsValidationForResetLogin(object pObjByte)
        {
            bool blnChanged = false;
            try
            {
                byte[] byMessages = (byte[])pObjByte;

                // Only the response header is parsed here; its ErrorId alone decides the outcome.
                InteractiveStructure.INT_RESP_HEADER objPasswdChangeResponse;
                objPasswdChangeResponse = new InteractiveStructure.INT_RESP_HEADER();

                objPasswdChangeResponse = StructureFactory<InteractiveStructure.INT_RESP_HEADER>.GetStructure(byMessages);

                objPasswdChangeResponse.Twiddle();

                if (objPasswdChangeResponse.ErrorId == 0)
                {
                    clsBALCommon.gobjclsVariable.LoginPassword = lstrNewPassword.Trim();
                    blnChanged = true;
                }
                else if (objPasswdChangeResponse.ErrorId == 5)
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(Convert.ToString(clsBALCommon.gobjclsVariable.TWSResMgr.GetString("frmChangePassword_Error5", clsBALCommon.gobjclsVariable.CurrentCultureInfo)), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.GetResourceString(("frmChangePassword_ErrorElse")), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception ex)
            {
                clsBALCommon.gobjclsFunction.LogInformation(clsConstantsEnums.EnumLogFOR.LOGMF, "ChangePassword_OrsValidationResetLogin", string.Empty, ex, string.Empty,
                                        clsConstantsEnums.EnumCriticality.Critical, clsConstantsEnums.EnumRespOutputColor.Red, string.Empty, clsConstantsEnums.EnumRequestType.EXCEPTION);
            }

            return blnChanged;
        }
        #endregion OrsValidationForResetLogin

        #region Events


        /// <summary>
        /// event method for invalid old password
        /// </summary>
        /// <param name="pstrMessage">error message</param>
        /// 
        public void mobjPassword_invalidOldPassword(string pstrMessage)
        {
            // Each handler in this region only shows the message it receives, with an OK button
            // and the Asterisk icon.
            clsBALCommon.gobjclsFunction.MessageBoxShow(pstrMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// event method for invalid new password
        /// </summary>
        /// <param name="pstrMessage">error message</param>
        /// 
        public void mobjPassword_invalidNewPassword(string pstrMessage)
        {
            clsBALCommon.gobjclsFunction.MessageBoxShow(pstrMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// event method for invalid confirm password
        /// </summary>
        /// <param name="pstrMessage">error message</param>
        /// 
        public void mobjPassword_invalidConfirmPassword(string pstrMessage)
        {
            clsBALCommon.gobjclsFunction.MessageBoxShow(pstrMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        /// <summary>
        /// event method for new password same as old password
        /// </summary>
        /// <param name="pstrMessage">error message</param>
        /// 
        public void mobjPassword_SameOldNewPassword(string pstrMessage)
        {
            clsBALCommon.gobjclsFunction.MessageBoxShow(pstrMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        /// <summary>
        /// event method for password length
        /// </summary>
        /// <param name="pstrMessage">error message</param>
        /// 
        public void mobjPassword_invalidPasswordLengthSent(string pstrMessage)
        {
            clsBALCommon.gobjclsFunction.MessageBoxShow(pstrMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        /// <summary>
        /// event method for invalid first letter of password
        /// </summary>
        /// <param name="pstrMessage">error message</param>
        /// 
        public void mobjPassword_FirstLetterAlphabet(string pstrMessage)
        {
            clsBALCommon.gobjclsFunction.MessageBoxShow(pstrMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// event method for invalid Uppercase character in password
        /// </summary>
        /// <param name="pstrMessage">error message</param>
        public void mobjPassword_AtleastOneUppercase(string pstrMessage)
        {
            clsBALCommon.gobjclsFunction.MessageBoxShow(pstrMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// event method for invalid loewrcase character in password
        /// </summary>
        /// <param name="pstrMessage">error message</param>
        public void mobjPassword_AtleastOneLoewrcase(string pstrMessage)
        {
            clsBALCommon.gobjclsFunction.MessageBoxShow(pstrMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// event method for atlease one numeric in password
        /// </summary>
        /// <param name="pstrMessage">error message</param>
        public void mobjPassword_AtleastOneNumeric(string pstrMessage)
        {
            clsBALCommon.gobjclsFunction.MessageBoxShow(pstrMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// event method for atlease one special character in new password
        /// </summary>
        /// <param name="pstrMessage">error message</param>
        public void mobjPassword_AtleastOneSpecialCharacter(string pstrMessage)
        {
            clsBALCommon.gobjclsFunction.MessageBoxShow(pstrMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }


        /// <summary>
        /// event method for Last 3 Previous passwords different in password
        /// </summary>
        /// <param name="pstrMessage">error message</param>
        /// 
        public void mobjPassword_Last3DigitDifferent(string pstrMessage)
        {
            clsBALCommon.gobjclsFunction.MessageBoxShow(pstrMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// event method for Reserved words are used in new password
        /// </summary>
        /// <param name="pstrMessage">error message</param>
        public void mobjPassword_ReservedWords(string pstrMessage)
        {
            clsBALCommon.gobjclsFunction.MessageBoxShow(pstrMessage, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion

        #region Formvalidation

        /// <summary>
        ///  This function is used to validate the change password form
        /// </summary>
        /// <returns></returns>
        public bool Formvalidation()
        {
            // lintCount counts differing characters for the three-character rule. lblnStatus is
            // reused by each character-class rule, and each loop sets it from the first character
            // it examines.
            Int32 lintCount = default(Int32);
            DataTable ldt;
            string lstrSql;
            bool lblnStatus = false;

            // When a login password is stored, OldPassword must match it exactly (case-sensitive,
            // untrimmed). Otherwise OldPassword only has to be non-empty.
            if (!string.IsNullOrEmpty(clsBALCommon.gobjclsVariable.LoginPassword))
            {
                if (OldPassword == "" || OldPassword != clsBALCommon.gobjclsVariable.LoginPassword)
                {   
                    if (invalidOldPasswordSent != null)
                    {
                        invalidOldPasswordSent("Invalid Old Password");
                    }
                    return false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(OldPassword))
                {
                    if (invalidNewPasswordSent != null)
                    {
                        invalidNewPasswordSent("Invalid Old Password");
                    }

                    return false;
                }
            }

            // The login id is required even though it plays no part in the later password rules.
            if (string.IsNullOrEmpty(clsBALCommon.gobjclsVariable.LoginID))
            {
                if (invalidNewPasswordSent != null)
                {
                    invalidNewPasswordSent("Invalid Login ID");
                }

                return false;
            }

            if (string.IsNullOrEmpty(NewPassword))
            {

                if (invalidNewPasswordSent != null)
                {
                    invalidNewPasswordSent("Invalid New Password");
                }
                return false;
            }

            // Confirmation must be non-empty and exactly equal to NewPassword.
            if (string.IsNullOrEmpty(ConfirmPassword) || ConfirmPassword != NewPassword)
            {
                if (invalidConfirmPasswordSent != null)
                {
                    invalidConfirmPasswordSent("Invalid Confirm Password");
                }

                return false;
            }

            if (OldPassword == NewPassword)
            {
                SameOldNewPassword("New password is same as Old password");
                return false;
            }

            if (NewPassword != ConfirmPassword)
            {
                invalidNewConfirmPassword("New and Confirm password should match..");
                return false;
            }

            // Both bounds are inclusive. For example, with minimum 8 and maximum 12, lengths 7 and
            // 13 are rejected, while 8 and 12 pass.
            if (NewPassword.Length < clsBALCommon.gobjclsLogin.PwdMinLength || NewPassword.Length > clsBALCommon.gobjclsLogin.PwdMaxLength)
            {
                invalidPasswordLengthSent("Check password length! Maximum length should be " + clsBALCommon.gobjclsLogin.PwdMaxLength + " and Minimum length should be  " + clsBALCommon.gobjclsLogin.PwdMinLength);
                return false;
            }

            // When the lengths differ by less than 3, characters are compared position by position
            // over the shorter length and the length difference is added. For example, "Abc12345"
            // changed to "Abc12399" gives 2 mismatches plus 0 and is rejected; "Abc12999" gives 3
            // and passes.
            if (System.Math.Abs(NewPassword.Length - OldPassword.Length) < 3)
            {
                Int32 x;
                for (x = 0; x <= (NewPassword.Length < OldPassword.Length ? NewPassword.Length : OldPassword.Length) - 1; x++)
                {
                    if (x > Int32.MaxValue) break;

                    if (NewPassword.Substring(x, 1) != OldPassword.Substring(x, 1))
                    {
                        lintCount = lintCount + 1;
                        // Counting stops once 4 mismatches are found, because anything above 3
                        // already passes.
                        if (lintCount > 3)
                        {
                            break;
                        }
                    }
                }
                // Extra length counts as extra differences: "Abc12345" to "Abc1234567" gives 0
                // mismatches plus 2, which is rejected.
                lintCount = lintCount + System.Math.Abs(NewPassword.Length - OldPassword.Length);
            }
            else
            {
                // A length difference of 3 or more passes by itself, with no character comparison.
                lintCount = System.Math.Abs(NewPassword.Length - OldPassword.Length);
            }
            if (lintCount < 3)
            {
                Last3DigitDifferent("New Password should have at least three characters different from previous one");
                return false;
            }

            // The query returns every WORD_MASTER entry that occurs inside the new password;
            // single quotes in the password are doubled so they stay inside the SQL literal.
            lstrSql = "Select WORD from WORD_MASTER where '" + NewPassword.Replace("'", "''") + "' like '%' || WORD || '%'";
            // Without a database object, the reserved-word rule is skipped.
            if (clsBALCommon.gobjSqlLiteDB != null)
            {
                ldt = clsBALCommon.gobjclsFunction.ExecuteReader(lstrSql);
            }
            else
            {
                ldt = null;
            }
            if (ldt != null && ldt.Rows.Count != 0)
            {
                for (int i = 0; i < ldt.Rows.Count; i++)
                {
                    // Each returned word is checked again with a case-sensitive Contains, and only
                    // a match here rejects the password.
                    if (NewPassword.Contains(ldt.Rows[i][0].ToString()))
                    {
                        ReservedWords("Your password contains one or more reserved words");
                        return false;
                    }
                }
            }

            // Policy flags are compared with the character '1'. The first character must be an
            // ASCII letter, codes 65–90 or 97–122.
            if (clsBALCommon.gobjclsLogin.PwdFirstLetterAlphabet == '1')
            {
                int c = Convert.ToInt32(NewPassword.Substring(0, 1)[0]);
                if ((c >= 65 && c <= 90) || (c >= 97 && c <= 122))
                {
                    lblnStatus = true;
                }
                else
                {
                    lblnStatus = false;
                    FirstLetterAlphabet("Password first character should be an alphabet");
                    return false;
                }
            }

            // The scan stops at the first ASCII digit (48–57). If none is found, lblnStatus stays
            // false and the rule fails.
            if (clsBALCommon.gobjclsLogin.PwdOneNumeric == '1')
            {
                for (int i = 0; i < NewPassword.Length; i++)
                {
                    if (i > Int32.MaxValue) break;

                    int n = Convert.ToInt32(NewPassword.Substring(i, 1)[0]);
                    if (!(n >= 48 && n <= 57))
                    {
                        lblnStatus = false;
                    }
                    else
                    {
                        lblnStatus = true;
                        break;
                    }
                }
                if (!lblnStatus)
                {
                    AtleastOneNumeric("Password should have atleast one numeric character");
                    return false;
                }
            }

            // The same scan for an ASCII lowercase letter, codes 97–122.
            if (clsBALCommon.gobjclsLogin.PwdOneLwrCaseChar == '1')
            {
                for (int i = 0; i < NewPassword.Length; i++)
                {
                    if (i > Int32.MaxValue) break;

                    int n = Convert.ToInt32(NewPassword.Substring(i, 1)[0]);
                    if (!(n >= 97 && n <= 122))
                    {
                        lblnStatus = false;
                    }
                    else
                    {
                        lblnStatus = true;
                        break;
                    }
                }
                if (!lblnStatus)
                {
                    AtleastOneLowercase("Password should have atleast one lower case character");
                    return false;
                }
            }

            // The same scan for an ASCII uppercase letter, codes 65–90.
            if (clsBALCommon.gobjclsLogin.PwdOneUpperCaseChar == '1')
            {
                for (int i = 0; i < NewPassword.Length; i++)
                {
                    if (i > Int32.MaxValue) break;

                    int n = Convert.ToInt32(NewPassword.Substring(i, 1)[0]);
                    if (!(n >= 65 && n <= 90))
                    {
                        lblnStatus = false;
                    }
                    else
                    {
                        lblnStatus = true;
                        break;
                    }
                }
                if (!lblnStatus)
                {
                    AtleastOneUppercase("Password should have atleast one upper case character");
                    return false;
                }
            }

            // The rule passes when NewPassword contains at least one character from this list. Any
            // other symbol, such as '-', does not count.
            if (clsBALCommon.gobjclsLogin.PwdOneSpecialChar == '1')
            {
                string strSpecialChar = "~!@#$%^&*_+:<>./\\";
                for (int i = 0; i < NewPassword.Length; i++)
                {
                    if (i > Int32.MaxValue) break;

                    for (int j = 0; j < strSpecialChar.Length; j++)
                    {
                        if (j > Int32.MaxValue) break;

                        if (NewPassword.IndexOf(strSpecialChar[j]) >= 0)
                        {
                            lblnStatus = true;
                            break;
                        }
                        else
                        {
                            lblnStatus = false;
                        }
                    }
                }
                if (!lblnStatus)
                {
                    AtleastOneSpecialCharacter("Password should contain atleast one special character");
                    return false;
                }
            }
            // Reaching here means every enabled rule passed.
            lblnStatus = true;
            return lblnStatus;
        }
        #endregion Formvalidation

        #region PasswordResponse
        /// <summary>
        ///  This function is used to Handle the password response
        /// </summary>
        /// <param name="pLogonPassword"></param>
        /// <returns></returns>
        public bool PasswordResponse(byte[] pLogonPassword)
        {

            bool blnChanged = false;

            // The response is checked on the shared instance clsBALCommon.gobjclsChangePassword.
            // That instance's new password sets LoginPassword, while the lines below use this
            // instance's NewPassword.
            if (clsBALCommon.gobjclsChangePassword.OrsValidationForSpeedexLogin(pLogonPassword))
            {
                blnChanged = true;

                // gblnEncrypt chooses which of the two encryption routines produces the stored
                // gsPassword.
                if (clsVariables.gblnEncrypt)
                {
                    clsVariables.gsPassword = clsBALCommon.gobjclsFunction.EncryptPassword(clsBALCommon.gobjclsLogin.UserId, NewPassword).Trim();
                }
                else
                {
                    clsVariables.gsPassword = clsBALCommon.gobjclsFunction.EncryptPasswordIBSL(clsBALCommon.gobjclsLogin.UserId, NewPassword).Trim();
                }
                // This stored form is keyed by LoginID rather than UserId and is not trimmed.
                clsBALCommon.gobjclsVariable.LoginEncryptPassword = clsBALCommon.gobjclsFunction.EncryptPassword(clsBALCommon.gobjclsVariable.LoginID, NewPassword);
            }
            else
            {
                // On failure this generic message follows the server message already shown by
                // OrsValidationForSpeedexLogin, so the user sees two boxes.
                clsBALCommon.gobjclsFunction.MessageBoxShow(clsBALCommon.gobjclsFunction.GetResourceString(("frmChangePassword_ErrorElse")), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return blnChanged;

        }

        #endregion PasswordResponse
    }
}
