namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Order types of the blotter's order instructions, compared by name.
    /// </summary>
    public enum enmOrderType
    {
        CD
    }
}
