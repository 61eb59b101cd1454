namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Summary description for frmBulkClientCodeCorrection.
    /// </summary>
    public partial class frmBulkClientCodeCorrection : System.Windows.Forms.Form
    {
        /// <summary>
        /// Callback shape for passing raw routing-server reply bytes to this screen.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);
    }
}
