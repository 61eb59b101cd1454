/*
 * Lays out the request and reply for changing the class on an exchange trade, as sequential
 * structs packed to 4 bytes so they match a fixed binary message. The request's Twiddle swaps its
 * header and ExchTradeNo into network order before sending. The reply's Twiddle swaps its header
 * and numeric fields back after receipt. The char arrays pass through unchanged.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct INT_CA_CLASS_RECTIFY_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]

        public Char[] CaClass;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]

        public Char[] NewCaClass;
        public Int32 ExchTradeNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]

        public Char[] buysell;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]

        public Char[] SecurityId;

        public INT_CA_CLASS_RECTIFY_REQ Twiddle()

        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            IntReqHeader.Twiddle();
            // On a little-endian host this reverses the four bytes, so 258 (0x00000102) becomes
            // 0x02010000. On a big-endian host the value is left as is.
            ExchTradeNo = IPAddress.HostToNetworkOrder(ExchTradeNo);
            return this;
        }
    }
    /// <summary>
    /// Class correction reply; Twiddle converts the header, InternalRefId, ExchTradeNo and
    /// ReplyCode, and leaves the text fields as received.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct INT_CA_CLASS_RECTIFY_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public double InternalRefId;
        public int ExchTradeNo;
        public char HandlInst;
        public Int16 ReplyCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]

        public Char[] ReplyText;

        /// <summary>
        /// Returns a new value, so assign the result to keep the converted fields.
        /// </summary>
        public INT_CA_CLASS_RECTIFY_RESP Twiddle()

        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            this.IntRespHeader.Twiddle();
            // A double is swapped through its Int64 bit pattern, since the byte reversal works on
            // integers only.
            this.InternalRefId = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.InternalRefId)));
            this.ExchTradeNo = IPAddress.NetworkToHostOrder(ExchTradeNo);
            ReplyCode = IPAddress.NetworkToHostOrder(ReplyCode);
            return this;
        }
    }
}
