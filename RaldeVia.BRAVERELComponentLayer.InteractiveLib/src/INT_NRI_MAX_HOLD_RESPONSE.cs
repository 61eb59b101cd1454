/*
 * Holds an NRI maximum-holding response: client, DP account and security identifiers, a settlement
 * type, and maximum, total and available holding quantities. Unless
 * ConstantVariables.InteractiveTwiddle is false, Twiddle turns the header, the short and all four
 * doubles from network to host order. The character arrays are left as received.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_NRI_MAX_HOLD_RESPONSE
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] DpAccNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        public short iSettlementType;
        public double MaxHoldQty;
        public double TotalHoldQty;
        public double AvailHoldQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Reserved1;
        public double Reserved2;

        public INT_NRI_MAX_HOLD_RESPONSE Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            iSettlementType = IPAddress.NetworkToHostOrder(iSettlementType);
            // IPAddress.NetworkToHostOrder has no double overload, so each quantity is
            // reinterpreted as a long, reversed as eight bytes and reinterpreted back.
            MaxHoldQty = BitConverter.Int64BitsToDouble(
                IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(MaxHoldQty)));
            TotalHoldQty = BitConverter.Int64BitsToDouble(
                IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalHoldQty)));
            AvailHoldQty = BitConverter.Int64BitsToDouble(
                IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(AvailHoldQty)));
            // Reserved2 is swapped as well, so every double in the struct ends up in host order.
            Reserved2 = BitConverter.Int64BitsToDouble(
                IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Reserved2)));
            
            return this;
        }
    }
}
