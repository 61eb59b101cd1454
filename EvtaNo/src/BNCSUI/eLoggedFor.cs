namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Log area, cast to clsConstantsEnums.EnumLogFOR.
    /// </summary>
    public enum eLoggedFor
    {
        UI = (int)RaldeVia.MiraVex.clsConstantsEnums.EnumLogFOR.UI
    }
}
