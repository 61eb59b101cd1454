/*
 * Declares nested enums with fixed integer codes for buy/sell sides and modify/cancel actions,
 * plus delegate signatures that take raw byte arrays, a flag with a message, or no arguments.
 */
using System.Windows.Forms;

using FarPoint.Win.Spread;

using RKLib.ExportData;






namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Displays all the pending orders for the current selected client
    /// </summary>
    public partial class frmPendingOrders : Form
    {
        /// <summary>
        /// Explicit values keep each member's integer code fixed, so casts to and from int hold
        /// even if members are reordered.
        /// </summary>
        private enum BuySell : int
        {
            Buy = 1,
            Sell = 2,
        }

        public delegate void DelegateForCrossThrading(byte[] bytes);

        private enum ModifyCancel : int
        {
            Modify = 1,
            Cancel = 2,
        }

        private delegate void ORSResp(byte[] pRelayDataReceived);

        private delegate void delNoDataFound(bool isVal, string msg);

        private delegate void delOpenPendingOrder();

        private delegate void delOpenSpreadPendingOrder();
    }
}
