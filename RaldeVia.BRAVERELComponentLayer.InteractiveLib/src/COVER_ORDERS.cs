/*
 * Describes one fixed-layout cover order record, with order prices, traded quantities,
 * trailing-order values and profit figures, for marshalling to and from raw bytes. The response
 * header comes first, then the fields in declaration order. When
 * ConstantVariables.InteractiveTwiddle is set, Twiddle swaps the header and the multi-byte numeric
 * fields from network to host byte order and leaves the character fields as they are.
 */
using Microsoft.VisualBasic;
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Sequential layout with Pack = 4 keeps the fields in declaration order and aligns none beyond
    /// 4 bytes, so a double may start on any 4-byte boundary. Reordering fields or changing a
    /// SizeConst shifts every later offset, and the layout then no longer matches the received
    /// bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct COVER_ORDERS
    {
        public INT_RESP_HEADER IntRespHeader;
        public short NoOfRecords;
        public char MsgType;
        /// <summary>
        /// Each ByValArray is inlined as exactly SizeConst one-byte characters, so the array held
        /// here must have exactly that length when the struct is marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ExpiryDate;
        public double StrikePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OptionType;
        public char Side;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BookType;
        public char OrdStatus;
        public short AccType;
        public int TradedQty;
        public int OpenOrderQuantity;
        public double TradedATP;
        public double TriggerPrice;
        public double LimitPrice;
        public double UnrealisedPL;
        public double OrderNo;
        public double CMP;
        public short SerialNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExcgId;
        public char OpenCloseFlg;
        public char CoverUncoverFlg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProCLi;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settlor;
        public int BuyTradedQty;
        public int SellTradedQty;
        public double BookedPrfLoss;
        public double BasketOrderNo;
        public short TrlOrdType;
        public double TrlOrderRefID;
        public double TrlProfitBookingPrice;
        public double TrlAtPrice;
        public double TrlAmount;
        public double TrlLeg2Price;
        public char TrlAtMktFlag;

        /// <summary>
        /// The byte swap happens in place on this value, and a copy is also returned. Calling it
        /// twice swaps the bytes back: an int 1 received as 00 00 00 01 reads as 16777216 on a
        /// little-endian host, becomes 1 after one call and 16777216 again after a second.
        /// </summary>
        public COVER_ORDERS Twiddle()
        {
            // With the flag off, the record is returned exactly as it was marshalled and no field
            // is touched.
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            // The header swaps its own fields through its own Twiddle, and the returned value is
            // not assigned back.
            IntRespHeader.Twiddle();
            AccType = IPAddress.NetworkToHostOrder(AccType);
            NoOfRecords = IPAddress.NetworkToHostOrder(NoOfRecords);
            TradedQty = IPAddress.NetworkToHostOrder(TradedQty);
            // Doubles are swapped through their 64-bit pattern: DoubleToInt64Bits takes the raw
            // bits, NetworkToHostOrder reverses the eight bytes, and Int64BitsToDouble turns them
            // back, so the bytes are moved and no numeric conversion or rounding takes place.
            TradedATP = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TradedATP)));
            OpenOrderQuantity = IPAddress.NetworkToHostOrder(OpenOrderQuantity);
            LimitPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LimitPrice)));
            StrikePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(StrikePrice)));
            TriggerPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
            UnrealisedPL = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(UnrealisedPL)));
            OrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNo)));
            CMP = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(CMP)));
            SerialNum = IPAddress.NetworkToHostOrder(SerialNum);
            BuyTradedQty = IPAddress.NetworkToHostOrder(BuyTradedQty);
            SellTradedQty = IPAddress.NetworkToHostOrder(SellTradedQty);
            BookedPrfLoss = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BookedPrfLoss)));
            BasketOrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketOrderNo)));
            TrlOrdType = IPAddress.NetworkToHostOrder(TrlOrdType);
            TrlProfitBookingPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrlProfitBookingPrice)));
            TrlAtPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrlAtPrice)));
            TrlOrderRefID = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrlOrderRefID)));
            TrlAmount = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrlAmount)));
            TrlLeg2Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrlLeg2Price)));
            return this;
        }
    }
}
