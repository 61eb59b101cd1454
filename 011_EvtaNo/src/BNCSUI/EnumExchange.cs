namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Exchanges by name.
    /// </summary>
    public enum EnumExchange
    {
        NSE,
        BSE
    }
}
