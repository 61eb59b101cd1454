using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// One leg of a bracket order. Pack = 4 puts Price at offset 4 after the 2-byte LegNo, leaving
    /// 2 bytes of padding, not at offset 8.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct BRACKET_LEG_DETAIL
    {
        public Int16 LegNo;
        public double Price;
        public double TriggerPrice;
        public Int16 MktProtectPer;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BookType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BuyOrSell;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] StopLossFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] IOCFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DayFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MktFlag;

        public double MarginPlusOrderNumber;
        public Int16 MarginPlusSerialNumber;

        /// <summary>
        /// Twiddle the current Bracket leg object for int.<br></br>
        /// Convert Int16, Int32 and Int64 datatype from Host Byte Order to Network Byte Order.<br></br>
        /// Returns the network byte order value of current Bracket leg object.
        /// </summary>
        /// <returns>Network byte order value of current Bracket leg object</returns>
        public BRACKET_LEG_DETAIL Twiddle()
        {
            // Every numeric field is reversed unconditionally. Applying this twice restores the
            // original values, so the same call serves for sending and for receiving.
            LegNo = IPAddress.HostToNetworkOrder(LegNo);
            // The double is reinterpreted as Int64 bits, swapped and turned back. Converting the
            // value numerically would corrupt it.
            Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
            TriggerPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
            MktProtectPer = IPAddress.HostToNetworkOrder(MktProtectPer);
            MarginPlusOrderNumber = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(MarginPlusOrderNumber)));
            MarginPlusSerialNumber = IPAddress.HostToNetworkOrder(MarginPlusSerialNumber);
            return this;
        }
    }
}
