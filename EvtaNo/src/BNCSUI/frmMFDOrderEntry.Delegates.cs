
/*
 * Adds a parameterless, void-returning delegate type nested inside the form class.
 */
namespace EvtaNo.BNCSUI
{
    public partial class frmMFDOrderEntry
    {
        public delegate void PopulateBankDpDetails();
    }
}
