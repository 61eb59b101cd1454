/*
 * Describes a ticker broadcast made of a header, a record count and a fixed block of 29 entries.
 * Each entry holds a character token, a double trade price, an int volume and a character market
 * type. When BCastTwiddle is set, the outer Twiddle runs the header's Twiddle, swaps the count,
 * then swaps every entry's price and volume in place.
 */
using System;
using System.Runtime.InteropServices;
using System.Net;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct NSE_ST_TICKER_INDEX_INFO_ITS
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Token;
        public double TradePrice;
        public int TradeVolume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MarketType;

        public NSE_ST_TICKER_INDEX_INFO_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            // A double has no HostToNetworkOrder overload, so its 64 bits are read as a long,
            // swapped as eight bytes and read back as a double.
            this.TradePrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(this.TradePrice)));
            this.TradeVolume = IPAddress.HostToNetworkOrder(this.TradeVolume);
            return this;
        }

    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NSE_MS_TICKER_TRADE_BCAST_ITS
    {
        public BCAST_HEADER_ITS bHeader;
        public short NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 29)]
        public NSE_ST_TICKER_INDEX_INFO_ITS[] TickerIndexInfo;

        public NSE_MS_TICKER_TRADE_BCAST_ITS Twiddle()
        {
            if (!BroadCastConstantVariables.BCastTwiddle)
            {
                return this;
            }

            //header to host conversion
            this.bHeader.Twiddle();

            this.NoOfRecords = IPAddress.HostToNetworkOrder(this.NoOfRecords);

            // The loop covers all 29 marshalled slots rather than just the first NoOfRecords, and
            // it requires TickerIndexInfo to be non-null.
            for (int i = 0; i < TickerIndexInfo.Length; i++)
            {
                this.TickerIndexInfo[i].Twiddle();
            }

            return this;
        }
    }
}
