namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Log criticality, cast to clsConstantsEnums.EnumCriticality.
    /// </summary>
    public enum eCriticality
    {
        Critical = RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Critical
    }
}
