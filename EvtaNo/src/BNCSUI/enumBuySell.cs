namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Order side, compared by name (long and short forms).
    /// </summary>
    public enum enumBuySell
    {
        BUY,
        SELL,
        B,
        S
    }
}
