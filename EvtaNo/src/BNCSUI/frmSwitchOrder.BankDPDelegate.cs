/*
 * Declares a nested delegate type for parameterless methods that return nothing.
 */
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmSwitchOrder : Form
    {
        public delegate void PopulateBankDpDetails();
    }
}
