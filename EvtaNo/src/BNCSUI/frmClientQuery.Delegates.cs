namespace EvtaNo.BNCSUI
{
    public partial class frmClientQuery : System.Windows.Forms.Form
    {
        /// <summary>
        /// Callback shape that takes a flag and message text and returns nothing.
        /// </summary>
        private delegate void delNoDataFound(bool isVal, string msg);
        /// <summary>
        /// Callback shape with no parameters and no return value.
        /// </summary>
        private delegate void delOpenDelegate();
    }
}
