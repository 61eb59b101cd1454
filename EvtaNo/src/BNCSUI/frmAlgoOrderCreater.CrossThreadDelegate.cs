/*
 * Nests, in the form, a delegate type that takes a byte array and returns nothing.
 */
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoOrderCreater : Form
    {
        public delegate void DelegateForCrossThrading(byte[] bytes);
    }
}
