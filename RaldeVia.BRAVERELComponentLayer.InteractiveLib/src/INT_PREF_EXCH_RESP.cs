/*
 * Holds a response layout with a header, ClientId, ExchId and GetSet character fields, a
 * 12-character reserve and a trailing double. Unless ConstantVariables.InteractiveTwiddle is
 * false, Twiddle converts the header and Reserved from network to host order. The character fields
 * need no reordering and stay as received.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_PREF_EXCH_RESP
    {
        public INT_RESP_HEADER RespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExchId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] GetSet;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Reserve;
        public double Reserved;

        public INT_PREF_EXCH_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            RespHeader.Twiddle();
            Reserved = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Reserved)));

            return this;
        }
    }
}
