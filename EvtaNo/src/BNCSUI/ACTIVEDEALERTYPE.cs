namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Dealer types of the dealer master (DM_UM_USER_TYPE), as characters.
    /// </summary>
    public enum ACTIVEDEALERTYPE
    {
        TRADER = 'T',
        DEALER = 'H'
    }
}
