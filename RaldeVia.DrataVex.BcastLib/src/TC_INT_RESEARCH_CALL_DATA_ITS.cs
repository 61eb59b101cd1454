/*
 * Lays out a packed research-call record made of a header, fixed-width text fields, a flag and a
 * run of prices and integers. When the global switch is on, Twiddle swaps the header through the
 * header's own Twiddle and then swaps each multi-byte number, leaving the text fields as they are.
 * Callers must keep the returned copy, or call Twiddle on a variable, so the swapped fields are
 * not lost.
 */
using RaldeVia.DrataVex.BcastLib;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct TC_INT_RESEARCH_CALL_DATA_ITS
    {
        public BCAST_HEADER_ITS IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] SecuritySymbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] Recommendation;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] ExpiryDateofCall;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public char[] MessageType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public char[] SubMessageType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] ExpiryDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] CallStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] ValidPeriodTenure;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] CreatedDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] UpdateDate;
        /// <summary>
        /// This single char is marshaled as one Ansi byte, so it has no byte order to swap.
        /// </summary>
        public Char DrvFlag;
        /// <summary>
        /// The prices and SequenceNo are 8-byte doubles, and with Pack = 1 no padding sits before
        /// them.
        /// </summary>
        public Double TargetPrice;
        public Double StopLossPrice;
        public Double StrikePrice;
        public Double EntryPrice1;
        public Double EntryPrice2;
        public Int32 ExchSecurityId;
        public Int32 ValidPeriodNo;
        public Double SequenceNo;
        public TC_INT_RESEARCH_CALL_DATA_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;        // If Input read directly no need for swapping
            // The call is made on the field itself, so the header is swapped in place inside this
            // struct.
            IntRespHeader.Twiddle();
            // A double cannot be passed to NetworkToHostOrder directly, so its raw bits are read
            // as a long, the eight bytes are reversed on a little-endian host, and the bits are
            // turned back into a double.
            TargetPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TargetPrice)));
            StopLossPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(StopLossPrice)));
            StrikePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(StrikePrice)));
            EntryPrice1 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EntryPrice1)));
            EntryPrice2 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EntryPrice2)));
            // On a little-endian host NetworkToHostOrder reverses the same bytes that
            // HostToNetworkOrder would, so wire bytes 00 00 00 07, first read as 117440512, become
            // 7.
            ExchSecurityId = IPAddress.NetworkToHostOrder(ExchSecurityId);
            ValidPeriodNo = IPAddress.NetworkToHostOrder(ValidPeriodNo);
            SequenceNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SequenceNo)));
            return this;
        }
    }
}
