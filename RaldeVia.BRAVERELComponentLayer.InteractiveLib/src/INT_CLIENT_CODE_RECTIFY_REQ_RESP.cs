/*
 * Holds the request and reply used to move an exchange trade from one client id to another. Both
 * structs follow the same pattern: fixed-size char arrays stay as bytes, and Twiddle reverses the
 * byte order of the header and the integer and double fields when InteractiveTwiddle is on.
 * BuySell is a single char, so it needs no swap.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_CLIENT_CODE_RECTIFY_REQ
    {
        public INT_REQUEST_HEADER intReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] OldClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] NewClientId;
        public Int32 ExchTradeNo;
        public Char BuySell;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] SecurityId;

        public INT_CLIENT_CODE_RECTIFY_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            intReqHeader.Twiddle();
            ExchTradeNo = IPAddress.HostToNetworkOrder(ExchTradeNo);
            return this;
        }

    }
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct INT_CLIENT_CODE_RECTIFY_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public Int16 ReplyCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public Char[] ReplyText;
        /// <summary>
        /// Has no access modifier, so it is private to the struct. It still takes eight bytes in
        /// the marshaled layout between ReplyText and NewClientId, and Twiddle still converts it.
        /// </summary>
        double InternalRefId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] NewClientId;
        public Int32 ExchTradeNo;
        public Char BuySell;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] SecurityId;
        public Char HandlInst;

        public INT_CLIENT_CODE_RECTIFY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            this.IntRespHeader.Twiddle();
            // ReplyCode is an Int16, so only two bytes are exchanged; for example, 0x0102 becomes
            // 0x0201.
            this.ReplyCode = IPAddress.NetworkToHostOrder(ReplyCode);
            this.InternalRefId = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.InternalRefId)));
            this.ExchTradeNo = IPAddress.NetworkToHostOrder(ExchTradeNo);
            return this;
        }
    }
}
