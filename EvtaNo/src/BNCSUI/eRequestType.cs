namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Request type, cast to clsConstantsEnums.EnumRequestType.
    /// </summary>
    public enum eRequestType
    {
        Client = (int)RaldeVia.MiraVex.clsConstantsEnums.EnumRequestType.Client
    }
}
