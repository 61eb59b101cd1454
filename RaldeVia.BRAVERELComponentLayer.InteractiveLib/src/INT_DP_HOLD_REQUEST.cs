/*
 * Defines the fixed-layout DP hold request: the common request header, identifiers as fixed-width
 * character arrays, a 16-bit settlement type and a one-character product id. Twiddle, gated by
 * ConstantVariables.InteractiveTwiddle, converts the header and swaps the two bytes of SettType.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region //INT_DP_HOLD_REQUEST
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_DP_HOLD_REQUEST
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public char[] DpAccountNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] DpCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] ClientType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Segment;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] HoldRelFlag;
        public Int16 SettType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductId;

        public INT_DP_HOLD_REQUEST Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            this.IntReqHeader.Twiddle();
            // For an Int16, HostToNetworkOrder and NetworkToHostOrder perform the same byte
            // reversal, so this matches the swap the bank hold request applies to its settlement
            // type.
            this.SettType = IPAddress.HostToNetworkOrder(this.SettType);
            return this;
        }
    }
    #endregion
}
