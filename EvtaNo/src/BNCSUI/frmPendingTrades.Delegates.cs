
/*
 * Declares delegate types the form passes to Invoke to rerun its callbacks on the UI thread.
 */
namespace EvtaNo.BNCSUI
{
    public partial class frmPendingTrades
    {
        private delegate void delNoDataFound(bool isVal, string msg);
        private delegate void delOpenPendingTrade();
        private delegate void ORSOrderModifyCancelResp(byte[] data);
    }
}
