namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Login user types as characters (clsVariables.gstrUserType).
    /// </summary>
    public enum enumUserStyle
    {
        TRADER = 'T',
        SuperDealer = 'H'
    }
}
