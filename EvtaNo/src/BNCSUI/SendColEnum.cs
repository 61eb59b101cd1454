namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Column indexes of the upper (allocation) grid of frmClientWiseAllocation not named by its CLW_ALLOC_ constants.
    /// </summary>
    public enum SendColEnum
    {
        ALLOC_TIME = 16,
        EXCEED_WAP_MSG = 21
    }
}
