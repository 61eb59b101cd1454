/*
 * Declares a delegate type, nested in the partial frmCollaterals form, for methods taking one byte
 * array.
 */
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmCollaterals : Form
    {
        #region "Delegate"

        public delegate void DelegateForCrossThrading(byte[] bytes);

        #endregion
    }
}
