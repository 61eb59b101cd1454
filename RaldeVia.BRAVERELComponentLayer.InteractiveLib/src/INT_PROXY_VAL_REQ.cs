/*
 * Holds a proxy validation request: a header, a 12-character client id, 12 reserved characters and
 * a reserved double. When ConstantVariables.InteractiveTwiddle is set, Twiddle converts the header
 * and Reserved2.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_PROXY_VAL_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Reserved1;
        public double Reserved2;



        public INT_PROXY_VAL_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();
            // Reversing eight bytes is its own inverse, so this call produces the same bytes that
            // HostToNetworkOrder would.
            Reserved2 = BitConverter.Int64BitsToDouble(
                IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Reserved2)));



            return this;
        }
    }
}
