/*
 * Declares a void delegate type, nested in the form, that takes one byte array.
 */
#region Imports
using RaldeVia.MiraVex;
#endregion

namespace EvtaNo.BNCSUI
{
    public partial class frmNewOrderInstruction : System.Windows.Forms.Form
    {
        public delegate void DelegateForCrossThrading(byte[] bytes);
    }
}
