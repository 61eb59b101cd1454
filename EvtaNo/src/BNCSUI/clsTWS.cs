namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// Workstation-wide definitions.
    /// </summary>
    public static class clsTWS
    {
        /// <summary>Login user types, as the character the logon reply carries.</summary>
        public enum UserType
        {
            TRADER = 'T',
            WEB = 'W'
        }
    }
}
