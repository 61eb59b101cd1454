/*
 * Holds a proxy validation response: a header and a client id, then ProxyName, ProxyDOB and
 * ProxyPAN as 60-, 20- and 10-character arrays, then reserved space. Twiddle is gated by
 * ConstantVariables.InteractiveTwiddle and converts the header and Reserved2 to host order. The
 * character arrays need no swap and are returned as received.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_PROXY_VAL_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] ProxyName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] ProxyDOB;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] ProxyPAN;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Reserved1;
        public double Reserved2;


        public INT_PROXY_VAL_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            Reserved2 = BitConverter.Int64BitsToDouble(
                IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Reserved2)));



            return this;
        }
    }
}
