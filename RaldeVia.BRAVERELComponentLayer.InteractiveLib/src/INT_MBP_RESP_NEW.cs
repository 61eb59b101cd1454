/*
 * Newer marshalled market-by-price snapshot. It keeps the field order of INT_MBP_RESP but uses
 * 64-bit integer quantities and volume, INT_ST_MBP_DATA_NEW depth levels, and an extra
 * IndicativeClosePrice at the end. When InteractiveTwiddle is set, twiddle converts the header,
 * the listed numeric fields and each depth record from network to host order.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_MBP_RESP_NEW
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public INT_SECID_TOKEN SecIDToken;
        public char NetChangeIndicator;
        /// <summary>
        /// A long, not a double, so it is swapped directly with the Int64 overload rather than by
        /// reinterpreting its bits.
        /// </summary>
        public long TotalBuyQty;
        public long TotalSellQty;
        public double ClosePrice;
        public double OpenPrice;
        public double HighPrice;
        public double LowPrice;
        public short BookType;
        public short TradingStatus;
        public long VolTradedToday;
        public double LastTradedPrice;
        public double NetPriceChange;
        public int LastTradeQty;
        public double AverageTradePrice;
        /// <summary>
        /// Ten levels of 20 bytes each under Pack 4, stored inline as 200 bytes, so this struct's
        /// layout is not interchangeable with INT_MBP_RESP.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public INT_ST_MBP_DATA_NEW[] MBPRecords;
        public int UpperCktLimit;
        public int LowerCktLimit;
        public double FiftyTwoHigh;
        public double FiftyTwoLow;
        public int LastTradedTime;
        public double TotalTradedvalue;
        public int HighExecPrice;
        public int LowExecPrice;
        public long IndicativeClosePrice;

        public INT_MBP_RESP_NEW twiddle()
        {
            // With the switch off, callers get the value exactly as it was marshalled and can call
            // twiddle without checking the switch themselves.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            // A quantity of 1 arrives as 00 00 00 00 00 00 00 01; a little-endian host reads it as
            // 2^56 = 72057594037927936 until it is swapped.
            TotalBuyQty = IPAddress.NetworkToHostOrder(TotalBuyQty);
            TotalSellQty = IPAddress.NetworkToHostOrder(TotalSellQty);
            // Doubles go through their 64-bit pattern because NetworkToHostOrder only takes
            // integer types.
            ClosePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ClosePrice)));
            OpenPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OpenPrice)));
            HighPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(HighPrice)));
            LowPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LowPrice)));
            BookType = IPAddress.NetworkToHostOrder(BookType);
            TradingStatus = IPAddress.NetworkToHostOrder(TradingStatus);
            VolTradedToday = IPAddress.NetworkToHostOrder(VolTradedToday);
            LastTradedPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LastTradedPrice)));
            NetPriceChange = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NetPriceChange)));
            LastTradeQty = IPAddress.NetworkToHostOrder(LastTradeQty);
            AverageTradePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(AverageTradePrice)));
            // Swaps each depth record in place through its array element; this throws if the array
            // is null, as in a value built with default.
            for (short i = 0; i <= (MBPRecords.Length - 1); i = (short)(i + 1))
            {
                MBPRecords[i].twiddle();
            }
            UpperCktLimit = IPAddress.NetworkToHostOrder(UpperCktLimit);
            LowerCktLimit = IPAddress.NetworkToHostOrder(LowerCktLimit);
            FiftyTwoHigh = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(FiftyTwoHigh)));
            FiftyTwoLow = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(FiftyTwoLow)));
            LastTradedTime = IPAddress.NetworkToHostOrder(LastTradedTime);
            TotalTradedvalue = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalTradedvalue)));
            HighExecPrice = IPAddress.NetworkToHostOrder(HighExecPrice);
            LowExecPrice = IPAddress.NetworkToHostOrder(LowExecPrice);
            // IndicativeClosePrice is a long, so a plain Int64 swap is enough; as the last field,
            // it shifts no earlier offset.
            IndicativeClosePrice = IPAddress.NetworkToHostOrder(IndicativeClosePrice);
            return this;
        }
    }
}
