namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Request type, cast to clsConstantsEnums.EnumRequestType.
    /// </summary>
    public enum eRequestType
    {
        Client = RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Client
    }
}
