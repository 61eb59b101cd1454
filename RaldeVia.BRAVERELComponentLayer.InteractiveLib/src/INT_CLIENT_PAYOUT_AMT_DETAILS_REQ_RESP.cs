/*
 * Defines fixed-layout structs for a client payout amount-details response and a payout-processing
 * response. Each starts with the common response header and ends with a 128-character return
 * string. Twiddle, gated by ConstantVariables.InteractiveTwiddle, converts the header and then the
 * byte order of every double. The return string is not touched because its single-byte characters
 * need no swap.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region // INT_CLIENT_PAYOUT_AMT_DETAILS_RESP
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_CLIENT_PAYOUT_AMT_DETAILS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// The fourteen doubles from fClientAmt1 to fMLBLimit1 follow the header directly, and
        /// under Pack = 4 each starts on a 4-byte boundary rather than an 8-byte one.
        /// </summary>
        public double fClientAmt1;
        public double fClientAmt2;
        public double fClientAmt3;
        public double fClientAmt4;
        public double fMarginLimit1;
        public double fMarginLimit2;
        public double fMarginLimit3;
        public double fMarginLimit4;
        public double fM2MLimit1;
        public double fM2MLimit2;
        public double fM2MLimit3;
        public double fM2MLimit4;
        public double fCCLimit;
        public double fMLBLimit1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public char[] sRetStr;

        public INT_CLIENT_PAYOUT_AMT_DETAILS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            // The return value of the header's Twiddle is ignored, so the conversion has to take
            // effect on the IntRespHeader field itself.
            IntRespHeader.Twiddle();
            // Each line applies the same bits, swap, bits sequence to one double. A double added
            // to the struct needs its own line here, or it will be read with its bytes reversed.
            this.fClientAmt1 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fClientAmt1)));
            this.fClientAmt2 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fClientAmt2)));
            this.fClientAmt3 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fClientAmt3)));
            this.fClientAmt4 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fClientAmt4)));
            this.fMarginLimit1 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fMarginLimit1)));
            this.fMarginLimit2 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fMarginLimit2)));
            this.fMarginLimit3 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fMarginLimit3)));
            this.fMarginLimit4 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fMarginLimit4)));
            this.fM2MLimit1 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fM2MLimit1)));
            this.fM2MLimit2 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fM2MLimit2)));
            this.fM2MLimit3 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fM2MLimit3)));
            this.fM2MLimit4 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fM2MLimit4)));
            this.fCCLimit = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fCCLimit)));
            this.fMLBLimit1 = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.fMLBLimit1)));
            return this;
        }
    }
    #endregion

    #region // INT_PROCESS_CLIENT_PAYOUT_RESP
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_PROCESS_CLIENT_PAYOUT_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public char[] sRetStr;

        public INT_PROCESS_CLIENT_PAYOUT_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            // Only the header holds multi-byte numbers, so it is the only thing converted.
            IntRespHeader.Twiddle();
            return this;
        }
    }
    #endregion
}
