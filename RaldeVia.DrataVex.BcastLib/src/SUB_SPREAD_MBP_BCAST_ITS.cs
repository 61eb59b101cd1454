using System;
using System.Runtime.InteropServices;
using System.Net;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SUB_SPREAD_MBP_BCAST_ITS
    {
        /// <summary>
        /// contain security token.
        /// <para><br/>Datatype ="long"; size = 4.<br/></para>
        /// </summary>
        public Int32 Token1;
        /// <summary>
        /// contain security token.
        /// <para><br/>Datatype ="long"; size = 4.<br/></para>
        /// </summary>
        public Int32 Token2;
        /// <summary>
        /// contain security mbp buy.
        /// <para><br/>Datatype ="short"; size = 2.<br/></para>
        /// </summary>
        public short MbpBuy;
        /// <summary>
        /// contain security mbp sell.
        /// <para><br/>Datatype ="short"; size = 2.<br/></para>
        /// </summary>
        public short MbpSell;
        /// <summary>
        /// contain last TradePrice time.
        /// <para><br/>Datatype ="long"; size = 4.<br/></para>
        /// </summary>
        public Int32 LastActiveTime;
        /// <summary>
        /// contain security Volume.
        /// <para><br/>Datatype ="long"; size = 4.<br/></para>
        /// </summary>
        public Int32 TradedVolume;
        /// <summary>
        /// contain Value.
        /// <para><br/>Datatype ="double"; size = 8.<br/></para>
        /// </summary>
        public double TotalTradedValue;
        /// <summary>
        /// contain TotalBuyQty.
        /// <para><br/>Datatype ="double"; size = 8.<br/></para>
        /// </summary>
        public double TotalBuyVol;
        /// <summary>
        /// contain TotalSellQty.
        /// <para><br/>Datatype ="double"; size = 8.<br/></para>
        /// </summary>
        public double TotalSellVol;
        /// <summary>
        /// contain OpenPrice .
        /// <para><br/>Datatype ="double"; size = 8.<br/></para>
        /// </summary>
        public double OpenPriceDiff;
        /// <summary>
        /// contain High Price.
        /// <para><br/>Datatype ="double"; size = 8.<br/></para>
        /// </summary>
        public double DayHighPriceDiff;
        /// <summary>
        /// contain LowPrice.
        /// <para><br/>Datatype ="double"; size = 8.<br/></para>
        /// </summary>
        public double DayLowPriceDiff;
        /// <summary>
        /// contain TradePrice.
        /// <para><br/>Datatype ="double"; size = 8.<br/></para>
        /// </summary>
        public double LastTradedPriceDiff;
        /// <summary>
        /// contain updatetime.
        /// <para><br/>Datatype ="long"; size = 4.<br/></para>
        /// </summary>
        public Int32 LastUpdatedTime;
        /// <summary>
        /// contain mbp buy and sell data.
        /// <para><br/>Datatype ="SUB_SPREAD_MBP_DATA[]"; size = 5.<br/></para>
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_SPREAD_MBP_DATA[] SpreadMBPRecords;
        /// <summary>
        /// Reverses the byte order of every numeric field in place and returns the modified copy.
        /// Callers must use the returned value, because a struct method works on its own copy of
        /// the caller's value. Calling it twice restores the original order.
        /// </summary>
        public SUB_SPREAD_MBP_BCAST_ITS Twiddle()
        {
            // When the global flag is off, the record is returned unchanged and no field is
            // touched.
            if (!BroadCastConstantVariables.BCastTwiddle)
                return this;        // If Input read directly no need for swapping

            Token1 = IPAddress.HostToNetworkOrder(Token1);
            Token2 = IPAddress.HostToNetworkOrder(Token2);
            MbpBuy = IPAddress.HostToNetworkOrder(MbpBuy);
            MbpSell = IPAddress.HostToNetworkOrder(MbpSell);
            LastActiveTime = IPAddress.HostToNetworkOrder(LastActiveTime);
            TradedVolume = IPAddress.HostToNetworkOrder(TradedVolume);
            // A double has no byte-swap overload, so its 64 bits are reinterpreted as a long,
            // swapped, and turned back into a double. For example, 1.0 has bits
            // 0x3FF0000000000000, which swap to 0x000000000000F03F.
            TotalTradedValue = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TotalTradedValue)));
            TotalBuyVol = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TotalBuyVol)));
            TotalSellVol = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TotalSellVol)));
            OpenPriceDiff = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OpenPriceDiff)));
            DayHighPriceDiff = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(DayHighPriceDiff)));
            DayLowPriceDiff = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(DayLowPriceDiff)));
            LastTradedPriceDiff = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(LastTradedPriceDiff)));
            LastUpdatedTime = IPAddress.HostToNetworkOrder(LastUpdatedTime);
            // This assumes the array was filled by marshalling, with 5 elements. On a
            // default-constructed struct the array is null and this line throws.
            for (int i = 0; i < this.SpreadMBPRecords.Length; i++)
                SpreadMBPRecords[i].Twiddle();

            return this;
        }

    }
}
