namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Constants of the main window.
    /// </summary>
    public static class BNCSConstants
    {
        /// <summary>Placeholder that holder names and servlet addresses show until the server sends them.</summary>
        public const string gsMskSymbol = "*";
    }
}
