
/*
 * Declares the delegate that report reply handlers pass to Invoke to rerun themselves on the UI
 * thread.
 */
namespace EvtaNo.BNCSUI
{
    public partial class frmTradesDone
    {
        /// <summary>
        /// Its signature matches the byte-array reply handlers.
        /// </summary>
        private delegate void DelegateForCrossThrading(byte[] bytes);
    }
}
