/*
 * Marshalled market-by-price snapshot for one security: a header, message type and token, day
 * statistics, ten depth levels, then price limits and totals. When InteractiveTwiddle is set,
 * twiddle swaps each listed double, int and short and every depth record from network to host
 * order. On a little-endian host a second call restores the original bytes, so convert each
 * received value exactly once.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_MBP_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// A single char marshals as one byte under the default Ansi char set and is never
        /// byte-swapped.
        /// </summary>
        public char MsgType;
        public INT_SECID_TOKEN SecIDToken;
        public char NetChangeIndicator;
        /// <summary>
        /// Quantities here are doubles, unlike the long quantities of INT_MBP_RESP_NEW, so they are
        /// converted through their 64-bit pattern.
        /// </summary>
        public double TotalBuyQty;
        public double TotalSellQty;
        public double ClosePrice;
        public double OpenPrice;
        public double HighPrice;
        public double LowPrice;
        public short BookType;
        public short TradingStatus;
        public int VolTradedToday;
        public double LastTradedPrice;
        public double NetPriceChange;
        public int LastTradeQty;
        public double AverageTradePrice;
        /// <summary>
        /// Ten depth levels of 16 bytes each, stored inline as 160 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public INT_ST_MBP_DATA[] MBPRecords;
        public int UpperCktLimit;
        public int LowerCktLimit;
        public double FiftyTwoHigh;
        public double FiftyTwoLow;
        public int LastTradedTime;
        public double TotalTradedvalue;
        public int HighExecPrice;
        public int LowExecPrice;

        public INT_MBP_RESP twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            // NetworkToHostOrder has no double overload, so the bits are read as a long, reversed
            // and read back; converting the numeric value itself would corrupt it.
            TotalBuyQty = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalBuyQty)));
            TotalSellQty = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalSellQty)));
            ClosePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ClosePrice)));
            OpenPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OpenPrice)));
            HighPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(HighPrice)));
            LowPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LowPrice)));
            // An unswapped short on a little-endian host is wrong by a byte swap: 1, sent as 00
            // 01, reads as 256.
            BookType = IPAddress.NetworkToHostOrder(BookType);
            TradingStatus = IPAddress.NetworkToHostOrder(TradingStatus);
            VolTradedToday = IPAddress.NetworkToHostOrder(VolTradedToday);
            LastTradedPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LastTradedPrice)));
            NetPriceChange = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NetPriceChange)));
            LastTradeQty = IPAddress.NetworkToHostOrder(LastTradeQty);
            AverageTradePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(AverageTradePrice)));
            // Each of the ten levels is swapped in place through its array element; a value built
            // with default has a null array, and Length throws.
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
            return this;
        }
    }
}
