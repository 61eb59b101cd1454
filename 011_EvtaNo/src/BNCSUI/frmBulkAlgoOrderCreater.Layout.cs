namespace EvtaNo.BNCSUI
{
    partial class frmBulkAlgoOrderCreater
    {
        private System.Windows.Forms.TextBox txtPOVMaxPerVolume;
    }
}
