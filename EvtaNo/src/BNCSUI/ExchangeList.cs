namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Exchanges the algo order form trades on.
    /// </summary>
    public enum ExchangeList
    {
        NSE,
        BSE
    }
}
