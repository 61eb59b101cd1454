/*
 * Describes a market-by-order reply: a header, a security token, day summary prices and
 * quantities, and ten depth records. twiddle converts the header and every double and integer in
 * the summary, then converts each record through its own twiddle, all in one pass. A second call
 * would reverse the bytes back, so each received value should pass through once.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]


    public struct INT_MBO_RESP
    {

        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// MsgType and NetChangeIndicator are one-byte chars and are not converted.
        /// </summary>
        public Char MsgType;
        /// <summary>
        /// twiddle does not touch SecIDToken, so any multi-byte numbers inside it keep their
        /// received byte order.
        /// </summary>
        public INT_SECID_TOKEN SecIDToken;
        public Char NetChangeIndicator;
        public Double TotalBuyQty;
        public Double TotalSellQty;
        public Double ClosePrice;
        public Double OpenPrice;
        public Double HighPrice;
        public Double LowPrice;
        public Int16 BookType;
        public Int16 TradingStatus;
        public Int32 VolTradedToday;
        public Double LastTradedPrice;
        public Double NetPriceChange;
        public Int32 LastTradeQty;
        public Double AverageTradePrice;
        /// <summary>
        /// SizeConst fixes ten records in the layout, while the loop below uses the array's actual
        /// Length.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]

        public INT_MBO_DATA[] MBPRecords;



        public INT_MBO_RESP twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            
            this.IntRespHeader.Twiddle();
            TotalBuyQty = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalBuyQty)));
           
            TotalSellQty = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotalSellQty)));
           
            ClosePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ClosePrice)));
            
            OpenPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OpenPrice)));
            
            HighPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(HighPrice)));
            
            LowPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LowPrice)));
           
            // BookType and TradingStatus are Int16 values, so two bytes swap for each.
            BookType = IPAddress.NetworkToHostOrder(BookType);

            TradingStatus = IPAddress.NetworkToHostOrder(TradingStatus);
            
            VolTradedToday = IPAddress.NetworkToHostOrder(VolTradedToday);
            
            LastTradedPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LastTradedPrice)));
          

            NetPriceChange = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NetPriceChange)));
           

            LastTradeQty = IPAddress.NetworkToHostOrder(LastTradeQty);

            AverageTradePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(AverageTradePrice)));

            // Each record is converted in place through its array element. A null MBPRecords
            // throws when Length is read.
            for (Int16 ictr = 0; ictr < MBPRecords.Length; ictr++) this.MBPRecords[ictr].twiddle();

            return this;

        }
    }
}
