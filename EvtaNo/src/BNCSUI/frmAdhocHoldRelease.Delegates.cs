/*
 * Declares two void delegate types nested in the partial form class: one takes a byte array, the
 * other takes no arguments.
 */
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmAdhocHoldRelease : Form
    {
        #region Variable

        public delegate void DelegateForCrossThrading(byte[] bytes);

        public delegate void PopulateBankDpDetails();

        #endregion
    }
}
