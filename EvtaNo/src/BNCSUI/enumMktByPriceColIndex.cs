namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Column indexes of the buy side of the market by price grid.
    /// </summary>
    public enum enumMktByPriceColIndex
    {
        Order = 0,
        Qty = 1,
        Price = 2
    }
}
