/*
 * Holds a request with a header, a 12-char client id and a settlement type, and reverses the byte
 * order of its numeric content when ConstantVariables.InteractiveTwiddle is set.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OFB_SEC_LIMIT_DTLS_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] clientid;
        public short SettType;
        public INT_OFB_SEC_LIMIT_DTLS_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntReqHeader.Twiddle();
            // NetworkToHostOrder and HostToNetworkOrder perform the same byte reversal, so
            // SettType ends in the same order either call would give.
            SettType = IPAddress.NetworkToHostOrder(SettType);

            return this;
        }
    }
}
