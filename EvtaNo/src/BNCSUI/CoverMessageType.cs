namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Message types of the cover open position query replies: pages of records, then the closing message.
    /// </summary>
    public enum CoverMessageType
    {
        RESPONSE = 'R',
        TERMINATE = 'T'
    }
}
