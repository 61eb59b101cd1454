namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Side of an open position, as the reply carries it.
    /// </summary>
    public enum SIDE
    {
        BUY = 'B',
        SELL = 'S',
        CLOSED = 'C'
    }
}
