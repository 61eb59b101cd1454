/*
 * Fixed-layout request and reply records for a cover-order limit calculation, marshaled
 * sequentially with 4-byte packing. Each Twiddle checks the shared InteractiveTwiddle flag. When
 * it is set, Twiddle byte-reverses the header and the double fields in place, leaves the char
 * arrays alone, and returns a copy. Running Twiddle twice restores the doubles' original bytes, so
 * a record should pass through it once per transfer.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct COVER_ORDERS_LIMIT_CAL_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Instrument;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Side2Leg;

        public double TriggerPrice;
        public COVER_ORDERS_LIMIT_CAL_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntReqHeader.Twiddle();

            // IPAddress only swaps integers, so the double is read as its 64-bit pattern, reversed
            // and read back. For example, 1.0 (0x3FF0000000000000) becomes the value with bits
            // 0x000000000000F03F on a little-endian host. NetworkToHostOrder and
            // HostToNetworkOrder do the same reversal.
            TriggerPrice = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct COVER_ORDERS_LIMIT_CAL_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Instrument;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
        public char[] RmsErrorMsg;
        public double MinInterval;
        public double MaxInterval;
        public double SLTPLmtPct;
        public double SLTPLmtAbs;
        public COVER_ORDERS_LIMIT_CAL_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();

            // Each of the four doubles gets the same 64-bit reversal as the request. RmsErrorMsg
            // and the identifier arrays are character data and are not reordered.
            MinInterval = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(MinInterval)));
            MaxInterval = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(MaxInterval)));
            SLTPLmtPct = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SLTPLmtPct)));
            SLTPLmtAbs = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SLTPLmtAbs)));
            
            return this;
        }
    }
}
