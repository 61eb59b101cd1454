using System.ComponentModel;
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmPendingTrades : Form
    {
        /// <summary>
        /// The designer wires this to bwPendingTrades, but bwPendingTrades_DoWork reports no
        /// progress: the grids are bound only in bwPendingTrades_RunWorkerCompleted.
        /// </summary>
        private void bwPendingTrades_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
    }
}
