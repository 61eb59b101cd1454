/*
 * Declares a nested delegate type that can hold any method taking no arguments and returning
 * nothing.
 */
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    public partial class frmMFSIPSWPOrderEntry : Form
    {
        public delegate void PopulateBankDpDetails();
    }
}
