namespace EvtaNo.BNCSUI
{
    partial class frmPendingOrders
    {
    }
}
