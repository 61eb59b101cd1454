namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Log criticality, cast to clsConstantsEnums.EnumCriticality.
    /// </summary>
    public enum eCriticality
    {
        Critical = (int)RaldeVia.MiraVex.clsConstantsEnums.EnumCriticality.Critical
    }
}
