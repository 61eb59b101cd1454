namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Trade allocation modes held in clsVariables.giAllocationMode (frmTradeAllocation sets 2; mode 3 opens the client-wise form at full size).
    /// </summary>
    public enum AllocType
    {
        TRADE_SPLITTING_INTRADAY = 2,
        CONTRACT_DISTRIBUTION_INTRADAY = 3
    }
}
