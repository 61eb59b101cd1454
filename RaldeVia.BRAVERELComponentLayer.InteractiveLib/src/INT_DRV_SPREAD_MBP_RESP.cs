/*
 * Maps a spread market-by-price reply for two securities: summary price differences and volumes,
 * plus five depth levels, each a SUB_SPREAD_MBP_DATA. The reply's twiddle converts its header and
 * summary fields, then walks SpreadMbp and calls twiddle on each level in place. With Pack = 4
 * every double is aligned to 4 bytes rather than 8, so the layout matches a sender that uses the
 * same packing.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_DRV_SPREAD_MBP_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Char[] SecurityId1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Char[] SecurityId2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Char[] exchid;
        public Double LastTradedPriceDiff;
        public Int16 MbpBuy;
        public Int16 MbpSell;
        public Int32 TradedVolume;
        public Double TotalTradedValue;
        public Double TotalBuyVol;
        public Double TotalSellVol;
        public Double OpenPriceDifference;
        public Double DayHighPriceDiff;
        public Double DayLowPriceDiff;
        /// <summary>
        /// Holds five levels of 32 bytes each in the marshaled layout, 160 bytes in all.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_SPREAD_MBP_DATA[] SpreadMbp;



        public INT_DRV_SPREAD_MBP_RESP twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            this.IntRespHeader.Twiddle();
            LastTradedPriceDiff= BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LastTradedPriceDiff)));
            MbpBuy = IPAddress.NetworkToHostOrder(MbpBuy);
            MbpSell = IPAddress.NetworkToHostOrder(MbpSell);
            TradedVolume = IPAddress.NetworkToHostOrder(TradedVolume);
            TotalTradedValue = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalTradedValue)));
            TotalBuyVol=BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalBuyVol)));
            TotalSellVol= BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalSellVol)));
            OpenPriceDifference= BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OpenPriceDifference)));
            DayHighPriceDiff= BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(DayHighPriceDiff)));
            DayLowPriceDiff= BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(DayLowPriceDiff)));
            // Calling twiddle through the array element works on the stored struct itself, so each
            // level is converted in place and the returned copy is discarded. A null SpreadMbp
            // throws NullReferenceException when Length is read.
            for (Int16 ictr = 0; ictr < this.SpreadMbp.Length; ictr++) this.SpreadMbp[ictr].twiddle();
            return this;
        }
    }
    /// <summary>
    /// One depth level with buy and sell order count, quantity and price. Under Pack = 4 the
    /// offsets are: BuyNoOfOrders at 0, then two bytes of padding, buyqty at 4, BuyPrice at 8,
    /// SellNoOfOrders at 16, SellQty at 20 and SellPrice at 24, for 32 bytes in total.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_SPREAD_MBP_DATA
    {
        public Int16 BuyNoOfOrders;
        public Int32 buyqty;
        public Double BuyPrice;
        public Int16 SellNoOfOrders;
        public Int32 SellQty;
        public Double SellPrice;
        public SUB_SPREAD_MBP_DATA twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;

            BuyNoOfOrders = IPAddress.NetworkToHostOrder(BuyNoOfOrders);
            buyqty = IPAddress.NetworkToHostOrder(buyqty);
            BuyPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BuyPrice)));
            SellNoOfOrders = IPAddress.NetworkToHostOrder(SellNoOfOrders);
            SellQty = IPAddress.NetworkToHostOrder(SellQty);
            SellPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SellPrice)));
            return this;
        }
    }
    
}
