
/*
 * Declares the callback type that SetText wraps itself in when it passes a text update to Invoke.
 */
namespace EvtaNo.BNCSUI
{
    public partial class frmAlgoOrderCreater
    {
        private delegate void SetTextCallback(string text);
    }
}
