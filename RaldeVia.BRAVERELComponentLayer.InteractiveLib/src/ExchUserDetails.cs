namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// An exchange user of the logged-on user as the program keeps it (clsVariables.ExchUserDetail): the logon
    /// reply's EXCH_USER_DETAILS with the settlor as text.
    /// </summary>
    public struct ExchUserDetails
    {
        public int ExchUserId;
        public short ExchGroupId;
        public string Settlor;
        public short ExchOffset;
    }
}
