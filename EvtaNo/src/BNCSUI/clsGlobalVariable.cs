namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Global definitions of the order books.
    /// </summary>
    public static class clsGlobalVariable
    {
        /// <summary>Market segments by name: E equity, D derivatives, F currency, SS spread, EQUITY the instrument name.</summary>
        public enum EnumMarket
        {
            E,
            D,
            F,
            SS,
            EQUITY
        }
    }
}
