/*
 * Request made of a request header and a 12-character client id. Twiddle passes the header to
 * INT_REQUEST_HEADER.Twiddle, or returns the struct unchanged when InteractiveTwiddle is off.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    public struct INT_OWS_CLIENT_BANK_DP_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        /// <summary>
        /// The array is copied inline at exactly 12 elements, and no terminator is added.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        public INT_OWS_CLIENT_BANK_DP_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            this.IntReqHeader.Twiddle();
            return this;
        }
    }
}
