namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Column indexes of the lower (client) grid of frmClientWiseAllocation: client id, percent, quantity, WAP, remarks, unallocated quantity.
    /// </summary>
    public enum ClientWiseColEnum
    {
        OLD_CLIENT_ID = 0,
        PERCENT = 1,
        WAP_PRC = 3,
        UNALLOC_QTY = 5
    }
}
