/*
 * Matches the market-watch update layout, except that the buy, sell, day-volume and total buy/sell
 * quantities are 64-bit. The message therefore has a different size and different field offsets
 * from the 32-bit form. As with the other feed structs, the raw bytes are marshalled into the
 * 4-byte-packed sequential layout. twiddle() then reverses each numeric field in place when the
 * interactive twiddle flag is set. The width of every field decides which byte-order overload
 * applies.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct INT_MKT_WATCH_UPD_RESP_NEW
    {
        public INT_RESP_HEADER IntRespHeader;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string SecurityId;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string MktType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string exchid;

        /// <summary>
        /// Int64 here, so twiddle() uses the 8-byte overload. 500 arrives read on a little-endian
        /// host as 0xF401000000000000, a negative number, until the swap restores it.
        /// </summary>
        public Int64 buyqty;

        public double BuyPrice;

        public Int64 SellQty;

        public double SellPrice;

        public double LastTrdPrice;

        /// <summary>
        /// Character fields are copied as they are; only numeric fields are reordered.
        /// </summary>
        public char TrdInd;
        public Int64 VolTrdToday;

        public double NetPriceChg;

        /// <summary>
        /// Still 32-bit, so it takes the 4-byte overload even though the quantities around it are
        /// 64-bit.
        /// </summary>
        public Int32 LastTrdQty;
        public double AvgTrdPrice;

        public double ClosingPrice;

        public double OpenPrice;

        public double HighPrice;

        public double LowPrice;

        public Int64 TotBuyQty;

        public Int64 TotSellQty;

        public char LtpInd;

        public float LtpTicker;

        public char NDFlg;

        public char InterestFlg;

        public char DvdndFlg;

        public char BonusFlg;

        public char RightsFlg;

        public Int32 open_intrest;

        /// <summary>
        /// Returns the converted value and also changes the caller's variable, so it must run
        /// exactly once per received message.
        /// </summary>
        public INT_MKT_WATCH_UPD_RESP_NEW twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            this.IntRespHeader.Twiddle();
            // The overload is chosen from the field's type. Changing a field's width without
            // keeping this call in step would swap the wrong number of bytes.
            this.buyqty = IPAddress.NetworkToHostOrder(buyqty);
            this.BuyPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BuyPrice)));
            this.SellQty = IPAddress.NetworkToHostOrder(SellQty);
            this.SellPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SellPrice)));
            this.LastTrdPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LastTrdPrice)));
            this.VolTrdToday = IPAddress.NetworkToHostOrder(VolTrdToday);
            this.NetPriceChg = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NetPriceChg)));
            this.LastTrdQty = IPAddress.NetworkToHostOrder(LastTrdQty);
            this.AvgTrdPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(AvgTrdPrice)));
            this.ClosingPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ClosingPrice)));
            this.OpenPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OpenPrice)));
            this.HighPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(HighPrice)));
            this.LowPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LowPrice)));
            this.TotBuyQty = IPAddress.NetworkToHostOrder(TotBuyQty);
            this.TotSellQty = IPAddress.NetworkToHostOrder(TotSellQty);
            // The float goes through its Int32 bit pattern because IPAddress offers no float
            // overload.
            this.LtpTicker = (BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(LtpTicker), 0))), 0));
            // open_intrest stays 32-bit, so only four bytes are reversed.
            this.open_intrest = IPAddress.NetworkToHostOrder(open_intrest);

            return this;
        }
    }
}
