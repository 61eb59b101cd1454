namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Login user types by letter (clsVariables.gstrUserType).
    /// </summary>
    public enum EnumUserType
    {
        T,
        H,
        O,
        Q,
        W
    }
}
