namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Column indexes of the open position grid (frmOpenPositions).
    /// </summary>
    public enum enumOpenPosition
    {
        Exchange = 1,
        Symbol = 2,
        Product = 3,
        Instrument = 4,
        ExpiryDate = 5,
        StrikePrice = 6,
        OptType = 7
    }
}
