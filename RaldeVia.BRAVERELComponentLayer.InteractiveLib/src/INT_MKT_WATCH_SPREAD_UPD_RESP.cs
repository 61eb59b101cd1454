/*
 * Holds one spread market-watch update as read from the interactive feed: a response header, two
 * security identifiers and an exchange id as fixed-width text, then quantities and price
 * differences. The sequential, 4-byte-packed layout lets the raw message bytes be marshalled
 * straight into the struct. After that, twiddle() turns every numeric field from network byte
 * order into host order. The swap works in place, so a second call on the same value puts the
 * bytes back into wire order.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct INT_MKT_WATCH_SPREAD_UPD_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        /// <summary>
        /// Inline fixed 30-character text field, so each identifier takes the same width in the
        /// byte layout whatever the string's length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string SecurityId1;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string SecurityId2;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string exchid;

        public Int32 buyqty;

        public double BuyPriceDiff;

        public Int32 SellQty;

        public double SellPriceDiff;

        public double LastTradedPriceDiff;

        public Int16 MbpBuy;

        public Int16 MbpSell;

        public Int32 TradedVolume;

        public double TotalTradedValue;

        public double TotalBuyVol;

        public double TotalSellVol;

        public double OpenPriceDifference;

        public double DayHighPriceDiff;

        public double DayLowPriceDiff;



        /// <summary>
        /// Returns the struct with its multi-byte numbers reordered. Because a struct method writes
        /// through this, the caller's variable changes as well, so assign the result and call it
        /// only once per message. Text fields are left alone because byte order does not apply to
        /// characters.
        /// </summary>
        public INT_MKT_WATCH_SPREAD_UPD_RESP twiddle()
        {
            // When the flag is off, the bytes are taken to be in host order already and the value
            // comes back unchanged.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            this.IntRespHeader.Twiddle();
            this.buyqty  = IPAddress.NetworkToHostOrder(buyqty);
            // A double has no byte-order overload, so its raw 64 bits are reversed as a long and
            // reinterpreted. 100.0 is 0x4059000000000000; a little-endian host reads it off the
            // wire as 0x0000000000005940 and gets 100.0 back after the swap.
            this.BuyPriceDiff  = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BuyPriceDiff)));
            this.SellQty = IPAddress.NetworkToHostOrder(SellQty);
            this.SellPriceDiff = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SellPriceDiff)));
            this.LastTradedPriceDiff = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LastTradedPriceDiff)));
            // Int16 fields use the 2-byte overload, so only their two bytes trade places.
            this.MbpBuy = IPAddress.NetworkToHostOrder(MbpBuy);
            this.MbpSell = IPAddress.NetworkToHostOrder(MbpSell);
            this.TradedVolume = IPAddress.NetworkToHostOrder(TradedVolume);
            this.TotalTradedValue = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalTradedValue))); ;
            this.TotalBuyVol = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalBuyVol))); ;
            this.TotalSellVol = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalSellVol))); ;
            this.OpenPriceDifference = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OpenPriceDifference))); ;
            this.DayHighPriceDiff = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(DayHighPriceDiff))); ;            
            this.DayLowPriceDiff = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(DayLowPriceDiff))); ;
            return this;
        }
    }
}
