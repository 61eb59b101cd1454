namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Log area, cast to clsConstantsEnums.EnumLogFOR.
    /// </summary>
    public enum eLoggedFor
    {
        UI = RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.UI
    }
}
