using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// Only MS_MBP_BCAST twiddles this record; INT_MBP_BCAST and MS_MBO_MBP_BCAST carry it in host
    /// order. Pack = 4 inserts padding after the 2-char mktType before HighPrice.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_MBO_MBP_BCAST
    {
        /// <summary>
        /// contain security token.
        /// <para><br/>Datatype ="int"; size = 4.<br /></para>
        /// </summary>
        public int Token_Id;

        /// <summary>
        /// MarketType
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] mktType;

        /// <summary>
        /// contain High Price.
        /// <para><br/>Datatype ="double"; size = 8.<br /></para>
        /// </summary>
        public Double HighPrice;

        /// <summary>
        /// contain LowPrice.
        /// <para><br/>Datatype ="double"; size = 8.<br /></para>
        /// </summary>
        public Double LowPrice;

        /// <summary>
        /// Last Trade Quantity
        /// </summary>
        public int LastTradedQty;

        /// <summary>
        /// contain TradePrice.
        /// <para><br/>Datatype ="double"; size = 8.<br /></para>
        /// </summary>
        public Double LastTradedPrice;

        /// <summary>
        /// contain TradeTime.
        /// <para><br/>Datatype ="int"; size = 4.<br /></para>
        /// </summary>
        public int LastTradedTime;

        /// <summary>
        /// Contain NetChange Indicator Flag.
        /// <para><br/>Datatype ="char"; size = 1.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] NetChangeIndicator;

        /// <summary>
        /// Price Change in Rs & Paise.
        /// <para><br/>Datatype ="double"; size = 8.<br /></para>
        /// </summary>
        public Double NetPriceChange;

        /// <summary>
        /// contain Average TradePrice.
        /// <para><br/>Datatype ="double"; size = 8.<br /></para>
        /// </summary>
        public Double AverageTradePrice;

        /// <summary>
        /// contain TotalBuyQty.
        /// <para><br/>Datatype ="double"; size = 8.<br /></para>
        /// </summary>
        public Double TotalBuyQty;

        /// <summary>
        /// contain TotalSellQty.
        /// <para><br/>Datatype ="double"; size = 8.<br /></para>
        /// </summary>
        public Double TotalSellQty;

        /// <summary>
        /// contain Volume.
        /// <para><br/>Datatype ="int"; size = 4.<br /></para>
        /// </summary>
        public int VolTradedToday;

        /// <summary>
        /// Contain Best Bid Not exists Flag.
        /// <para><br/>Datatype ="char"; size = 1.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BbTotalBuyFlg;

        /// <summary>
        /// Contain Best Bid Not exists Flag.
        /// <para><br/>Datatype ="char"; size = 1.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BbTotalSellFlg;

        /// <summary>
        /// contain mbp buy and sell data.
        /// <para><br/>Datatype ="SUB_MBP_DATA[]"; size = 5.<br /></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_MBP_DATA[] MBPRecords;

        public SUB_MBO_MBP_BCAST Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;

            Token_Id = IPAddress.HostToNetworkOrder(Token_Id);
            HighPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(HighPrice)));
            LowPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LowPrice)));
            LastTradedQty = IPAddress.HostToNetworkOrder(LastTradedQty);
            LastTradedPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LastTradedPrice)));
            LastTradedTime = IPAddress.HostToNetworkOrder(LastTradedTime);
            NetPriceChange = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NetPriceChange)));
            AverageTradePrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(AverageTradePrice)));
            TotalBuyQty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TotalBuyQty)));
            TotalSellQty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TotalSellQty)));
            VolTradedToday = IPAddress.HostToNetworkOrder(VolTradedToday);
            for (int i = 0; i < MBPRecords.Length; i++)
                MBPRecords[i].Twiddle();
            return this;
        }
    }
}
