namespace EvtaNo.BNCSUI
{
    /// <summary>
    /// The signed-in participant, as the algo order forms see it (one instance a session).
    /// </summary>
    public class Client
    {
        private static readonly Client mobjInstance = new Client();

        /// <summary>Details of the signed-in user.</summary>
        public class ClientUserInfo
        {
            /// <summary>Code of the participant the user trades for.</summary>
            public int ParticipantCode { get; set; }
        }

        private readonly ClientUserInfo mobjUserInfo = new ClientUserInfo();

        private Client()
        {
        }

        public static Client GetClientInstance()
        {
            return mobjInstance;
        }

        public ClientUserInfo UserInfo
        {
            get { return mobjUserInfo; }
        }
    }
}
