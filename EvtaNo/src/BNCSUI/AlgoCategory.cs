namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Algo categories an algo order type maps to (frmAlgoOrderCreater.AlgoCategoryType).
    /// </summary>
    public enum AlgoCategory
    {
        Iceberg,
        VWAP,
        POV,
        TWAP
    }
}
