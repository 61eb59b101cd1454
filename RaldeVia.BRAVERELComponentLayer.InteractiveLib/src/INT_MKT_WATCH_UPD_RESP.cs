using System;
using System.Text;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct INT_MKT_WATCH_UPD_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]
        public string SecurityId;

        /// <summary>
        /// Five-character inline text; widening or narrowing it shifts every field below.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string MktType;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string exchid;

        public Int32 buyqty;

        public double BuyPrice;

        public Int32 SellQty;

        public double SellPrice;

        public double LastTrdPrice;

        /// <summary>
        /// Single characters such as this one and the flag fields further down are never reordered
        /// by twiddle().
        /// </summary>
        public char TrdInd;
        public Int32 VolTrdToday;

        public double NetPriceChg;

        public Int32 LastTrdQty;
        public double AvgTrdPrice;

        public double ClosingPrice;

        public double OpenPrice;

        public double HighPrice;

        public double LowPrice;

        public Int32 TotBuyQty;

        public Int32 TotSellQty;

        public char LtpInd;

        public float LtpTicker;

        public char NDFlg;

        public char InterestFlg;

        public char DvdndFlg;

        public char BonusFlg;

        public char RightsFlg;

        public Int32 open_intrest;

        /// <summary>
        /// Converts in place and returns a copy, so callers should write msg = msg.twiddle() once
        /// per received message. A second call swaps the bytes back.
        /// </summary>
        public INT_MKT_WATCH_UPD_RESP twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            // The embedded header converts its own fields first; this method only handles the
            // fields declared here.
            this.IntRespHeader.Twiddle();
            // Example: a quantity of 100 is sent as bytes 00 00 00 64. A little-endian host reads
            // that as 0x64000000 = 1677721600, and reversing the bytes restores 100.
            this.buyqty  = IPAddress.NetworkToHostOrder(buyqty);
            this.BuyPrice  = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BuyPrice)));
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
            // There is no float overload either, so the four bytes go through an Int32, are
            // reversed, and are turned back into a float. For example, 1.5f is 0x3FC00000.
            this.LtpTicker = ( BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(LtpTicker), 0))), 0));
            this.open_intrest = IPAddress.NetworkToHostOrder(open_intrest);

            return this;
        }
    }
}
