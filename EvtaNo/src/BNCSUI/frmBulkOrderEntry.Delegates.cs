
/*
 * Declares the form's delegate types for UI-thread replays and the hold button.
 */
namespace EvtaNo.BNCSUI
{
    public partial class frmBulkOrderEntry
    {
        /// <summary>
        /// Response handlers re-invoke themselves through this on the form thread.
        /// </summary>
        private delegate void ORSResp(byte[] pRelayDataReceived);
        public delegate void PopulateBankDpDetails();
        public delegate void button(object sender, System.EventArgs e);
    }
}
