/*
 * Callback signatures that each take a raw byte array, a status enum for download progress, and a
 * string-only security record.
 */
using System.Windows.Forms;

namespace EvtaNo.BNCSUI
{
    //----Handler Class used to Process Query Response 
    public delegate void SendQueryHandler(byte[] data);
    //--------------------------------ORSSocket Responses--------------
    public delegate void ORSResp3(byte[] pRelayDataReceived);
    /// <summary>
    /// ORSResp3 names its parameter differently, but every delegate here has the same shape, a byte
    /// array and no return value.
    /// </summary>
    public delegate void ORSResp1(byte[] data);
    public delegate void RandomTokenResponse(byte[] data);
    public delegate void RandomTokenResponse1(byte[] data);
    //--------------------------------SIP Response--------------
    public delegate void SIPSWPOrderEntryResponse1(byte[] data);
    public delegate void SIPSWPOrderEntryResponse11(byte[] data);
    public delegate void SIPSWPQueryResponse1(byte[] data);
    public delegate void frmMFDOrderEntryResponse(byte[] data);
    //--------------------------------For Download Status--------------
    public enum DownladStatus
    {
        /// <summary>
        /// Values are explicit and non-contiguous in meaning: NONE is 0, so a default-initialised
        /// field reads as NONE, and NotStarted and UNKNOWN come after DONE and NOTDONE.
        /// </summary>
        NONE = 0,
        REQUESTED = 1,
        HDR_RECEIVED = 2,
        DATA_RECEIVED = 3,
        ERROR = 4,
        DONE = 5,
        INITIALIZE = 6,
        NOTDONE = 7,
        NotStarted = 8,
        UNKNOWN = 9,
    }
    /// <summary>
    /// StrikePrice is a string here, unlike the double strikePrice in the basket order structs.
    /// </summary>
    public struct SecurityData
    {
        public string Instrument;
        public string SecurityName;
        public string SecurityId;
        public string ExpiryDate;
        public string StrikePrice;
        public string OptionType;
    }
}
