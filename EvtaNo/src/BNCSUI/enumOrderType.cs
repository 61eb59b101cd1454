namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Pro/client types of an order, compared by name.
    /// </summary>
    public enum enumOrderType
    {
        C,
        CLI,
        FI,
        NC,
        PRO,
        W
    }
}
