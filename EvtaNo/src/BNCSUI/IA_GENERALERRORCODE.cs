namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Error ids of the response header; 0 is success.
    /// </summary>
    public enum IA_GENERALERRORCODE
    {
        IA_ER_NOERROR = 0
    }
}
