namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Extended window styles (CreateParams.ExStyle).
    /// </summary>
    public enum ExtendedWindowStyles
    {
        WS_EX_COMPOSITED = 0x02000000
    }
}
