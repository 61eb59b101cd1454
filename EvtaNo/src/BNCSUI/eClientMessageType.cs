namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Message colours, cast to clsConstantsEnums.EnumRespOutputColor.
    /// </summary>
    public enum eClientMessageType
    {
        Default = 0
    }
}
