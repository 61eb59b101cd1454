/*
 * Adds to the form's partial class a delegate type taking one byte array.
 */
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoCashFutureArbitrage : System.Windows.Forms.Form
    {
        /// <summary>
        /// Matches any void method whose single parameter is a byte array.
        /// </summary>
        private delegate void DelegateForCrossThrading(byte[] bytes);
    }
}
