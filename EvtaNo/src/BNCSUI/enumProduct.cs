namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Product ids, used by name.
    /// </summary>
    public enum enumProduct
    {
        E
    }
}
