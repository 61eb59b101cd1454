
/*
 * Declares the delegate that the socket reply handlers pass to Invoke so they run again on the UI
 * thread.
 */
namespace EvtaNo.BNCSUI
{
    public partial class frmTrdModify
    {
        /// <summary>
        /// The signature matches each reply handler: one received byte array and no return value.
        /// </summary>
        private delegate void DelegateForCrossThrading(byte[] bytes);
    }
}
