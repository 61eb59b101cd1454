/*
 * Request for a dealer list, keyed by dealer id, client id, security id and a one-character flag.
 * Twiddle converts the request header and swaps DealerId with HostToNetworkOrder, the direction
 * used for outgoing data.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    ///<summary>
    /// Structure for INT_RE_DEALER_LIST_REQ
    ///</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_RE_DEALER_LIST_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;

        public int DealerId;

        /// <summary>
        /// Both arrays are marshalled inline at their fixed lengths of 12 and 30, with no
        /// terminator added.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] clientid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecId;
        public char DrvFlag;

        public INT_RE_DEALER_LIST_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            this.IntReqHeader.Twiddle();
            // HostToNetworkOrder performs the same byte swap as NetworkToHostOrder, so applying it
            // twice restores the original value.
            this.DealerId = IPAddress.HostToNetworkOrder(this.DealerId);
            return this;
        }
    }
}
