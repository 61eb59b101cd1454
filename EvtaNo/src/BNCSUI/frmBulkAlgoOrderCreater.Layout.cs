namespace EvtaNo.BNCSUI
{
    partial class frmBulkAlgoOrderCreater
    {
        // No piece creates or places this box; it holds the POV "% of max volume" that the code
        // fills from the algo defaults and checks before sending.
        private System.Windows.Forms.TextBox txtPOVMaxPerVolume = new System.Windows.Forms.TextBox();
    }
}
