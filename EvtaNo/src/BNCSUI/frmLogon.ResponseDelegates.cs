/*
 * Declares two private delegate types for the logon form, each taking the logon password as a byte
 * array.
 */
#region "NameSpaces"

#endregion



namespace EvtaNo.BNCSUI
{
    public partial class frmLogon : System.Windows.Forms.Form
    {
        #region "Delegates"

        private delegate void OrsLogonResponse(byte[] pLogonPassword);
        private delegate void PasswordResponseDelegate(byte[] pLogonPassword);
        #endregion
    }
}
