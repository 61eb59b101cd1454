using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// This struct has no Twiddle, so its numbers are used in the order they were read. Pack = 4
    /// inserts padding after the 2-char mktType before HighPrice.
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
    }
}
