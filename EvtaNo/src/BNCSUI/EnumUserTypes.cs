namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Login user types as characters: the broker (supervising) login receives the packets of every user under it.
    /// </summary>
    public enum EnumUserTypes
    {
        TRADER = 'T',
        BROKER = 'H'
    }
}
