namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Definitions shared by the algo forms.
    /// </summary>
    public static class clsAlgoCommon
    {
        /// <summary>Multi-leg strategy types, compared by name with the upper-cased strategy.</summary>
        public enum enumMultiLegStrategyType
        {
            CASHARB,
            ROLLOVER
        }
    }
}
