/*
 * Defines the request to modify an existing trade and the trade record returned for it. The
 * request converts its header, the double ExchTradeNo and the Int16 TrdSerialNo before sending.
 * TRD_MOD_RESP converts its header and every double, Int32 and Int16 field after receipt, and
 * leaves its one-char and fixed-length text arrays untouched. Both steps are gated on the
 * InteractiveTwiddle setting.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct INT_TRD_MOD_REQ
    {
        public INT_REQUEST_HEADER intReqHeader;
        /// <summary>
        /// Held as a double, so it is byte-swapped through its Int64 bit pattern below.
        /// </summary>
        public Double ExchTradeNo;
        public Int16 TrdSerialNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] TrdSecurityId;
        public Char BuySell;
        /// <summary>
        /// c_ProductId and BuySell are single chars that pass through Twiddle unchanged.
        /// </summary>
        public Char c_ProductId;

        public INT_TRD_MOD_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            
            this.intReqHeader.Twiddle();
            this.ExchTradeNo = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(this.ExchTradeNo)));
            // This is an Int16 swap: on a little-endian host, 1 becomes 256.
            this.TrdSerialNo = IPAddress.HostToNetworkOrder(TrdSerialNo);

            return this;
        }
    }
    /// <summary>
    /// Pack = 4 lets ExchOrdNo and the other doubles start on 4-byte boundaries, so after the 57
    /// chars of text before ExchOrdNo, their offsets round up to a multiple of four.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct TRD_MOD_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] TrdSettler;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Char[] TrdExchId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Char[] TrdBookType;

        /// <summary>
        /// A one-element char array takes a single byte slot in the marshaled layout, like the
        /// other flag fields below.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] TrdBuySellInd;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] TrdClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] CounterBrokerCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] EntityId;

        public Double ExchOrdNo;

        public Double ExchTradeNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Char[] MktType;
        public Int16 TrdOrdSerialNo;
        public Int16 TrdSerialNo;
        public Double TrdOrdOrderNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] TrdSecurityId;
        public Double TrdPrice;
        public Int32 TrdQtyRem;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] TrdCoverUnCoverFlg;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] OpenCloseFlg;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] BuyBackFlg;
        public Int32 TrdQty;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] ProductID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] OrderSessionType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] SecSeriesInd;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] PreOpenFlg;
        public Int16 ClientSettlemenType;

        /// <summary>
        /// Converts nine numeric fields: four doubles, two Int32 values and three Int16 values.
        /// Calling it a second time reverses the bytes back.
        /// </summary>
        public TRD_MOD_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;

            this.IntRespHeader.Twiddle();
            this.ExchOrdNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.ExchOrdNo)));

            this.ExchTradeNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.ExchTradeNo)));

            this.TrdOrdSerialNo = IPAddress.NetworkToHostOrder(this.TrdOrdSerialNo);

            this.TrdSerialNo = IPAddress.NetworkToHostOrder(this.TrdSerialNo);

            this.TrdOrdOrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.TrdOrdOrderNo)));

            this.TrdPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.TrdPrice)));

            this.TrdQtyRem = IPAddress.NetworkToHostOrder(this.TrdQtyRem);

            this.TrdQty = IPAddress.NetworkToHostOrder(this.TrdQty);

            // ClientSettlemenType is the last field in the layout and the last one converted. It
            // is an Int16, so two bytes swap.
            this.ClientSettlemenType = IPAddress.NetworkToHostOrder(this.ClientSettlemenType);
            return this;
        }
    }
}
