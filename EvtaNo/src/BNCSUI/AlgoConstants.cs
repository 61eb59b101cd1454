namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Constants of the algo order forms.
    /// </summary>
    public static class AlgoConstants
    {
        /// <summary>Seconds in a minute: slice intervals must be whole minutes.</summary>
        public const int SecPerMinInt = 60;
    }
}
