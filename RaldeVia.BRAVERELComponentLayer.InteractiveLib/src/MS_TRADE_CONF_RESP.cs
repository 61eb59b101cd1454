/*
 * Holds a trade confirmation: order and trade numbers, quantities, prices, timestamps, identifiers
 * and many single-character flags, laid out to match the message byte for byte. Identifiers are
 * char arrays of fixed length rather than strings. Their lengths are fixed by SizeConst, and the
 * 4-byte packing decides where each following number sits. twiddle() reverses the numeric fields
 * from network to host order in place, field by field, when the interactive twiddle flag is on.
 * Text and character fields pass through unchanged.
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

    public struct MS_TRADE_CONF_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// An order number held as a double. The byte swap works on its raw bits, so any value the
        /// sender packed is restored exactly.
        /// </summary>
        public double TradedOrdNumber;
        public int TradeNumber;
        /// <summary>
        /// ByValArray keeps exactly 12 characters inline, with no null terminator. Unlike the
        /// string fields in the market-watch structs, it is read as a plain array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] AccountNumber;
        public Int16 BuyOrSell;
        public char D2C1Flag;
        public char RetailFIFlag;
        public Int32 OriginalQty;
        public Int32 DiscQty;
        public Int32 QtyTraded;
        public Int32 QtyRemaining;
        public Int32 DiscQtyRemaining;
        public Int32 QtyFilledToday;
        public double OrderPrice;
        public double TradePrice;
        public ORDER_TERMS OrderTerms;
        public Int32 GoodTillDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] ActivityType;
        public Int32 TradeTime;
        public double CounterOrdNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] CPBrokerCode;
        public Int16 BookType;
        public Int16 NewQty;
        public double OrderNumber;
        public Int16 OrderSerialNumber;
        public Int16 TradeSerialNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settler;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        public Int32 UserId;
        public char SourceFlag;
        public char OpenCloseFlag;
        public char OldOpenCloseFlag;
        public char CoverUncoverFlag;
        public char OldCoverUncoverFlag;
        public char GiveUpFlag;
        public char BuyBackFlag;
        /// <summary>
        /// Twenty-five inline characters; together with the other char arrays this sets where
        /// InternalRefID and the fields after it fall.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] BseExchOrderNum;
        public double InternalRefID;
        public double BasketOrdNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] BasketType;
        public char ProductID;
        public char OrderSessionType;
        public char HandleInst;

        public Int16 ClientSettlemenType;
        public Int32 SORRefId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] SubChannel;   /* Broker Client/Mobile/Web, NI/NB/BH/BI */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] UserIpAddr;   /* User IP for FI API Orders */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] ExtReferenceNo;  /* User Extrenal reference No. */
        public char FEProvider;  /* Front End Provider MDS for MII front end */
        public int HandShakingNo;
        public double EMarginDate;
        /// <summary>
        /// Unsigned 32-bit, which IPAddress has no overload for; see the end of twiddle().
        /// </summary>
        public UInt32 BseTradeNumber;
        /// <summary>
        /// Sixteen characters of padding that keep the struct at its full size; twiddle() does not
        /// touch them.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] Reserved; //To be used in scheme release


        /// <summary>
        /// Returns the converted confirmation and also changes the caller's variable, so use the
        /// result and call it once per received message.
        /// </summary>
        public MS_TRADE_CONF_RESP twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            // The header converts its own fields before the body fields are handled.
            this.IntRespHeader.Twiddle();
            // A double is reversed through DoubleToInt64Bits and back, because there is no double
            // overload.
            this.TradedOrdNumber = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TradedOrdNumber)));
            this.TradeNumber = IPAddress.NetworkToHostOrder(TradeNumber);

            // Int16 fields such as this one, BookType, NewQty and the serial numbers use the
            // 2-byte overload.
            this.BuyOrSell = IPAddress.NetworkToHostOrder(BuyOrSell);

            this.OriginalQty = IPAddress.NetworkToHostOrder(OriginalQty);

            this.DiscQty = IPAddress.NetworkToHostOrder(DiscQty);

            this.QtyTraded = IPAddress.NetworkToHostOrder(QtyTraded);

            this.QtyRemaining = IPAddress.NetworkToHostOrder(QtyRemaining);
            this.DiscQtyRemaining = IPAddress.NetworkToHostOrder(DiscQtyRemaining);

            this.QtyFilledToday = IPAddress.NetworkToHostOrder(QtyFilledToday);

            this.OrderPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderPrice)));

            this.TradePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TradePrice)));

            // GoodTillDate and TradeTime are plain Int32 values and are swapped like the
            // quantities.
            this.GoodTillDate = IPAddress.NetworkToHostOrder(GoodTillDate);

            this.TradeTime = IPAddress.NetworkToHostOrder(TradeTime);
            this.CounterOrdNum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(CounterOrdNum)));
            this.BookType = IPAddress.NetworkToHostOrder(BookType);
            this.NewQty = IPAddress.NetworkToHostOrder(NewQty);
            this.OrderNumber = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNumber)));


            this.OrderSerialNumber = IPAddress.NetworkToHostOrder(OrderSerialNumber);

            this.TradeSerialNumber = IPAddress.NetworkToHostOrder(TradeSerialNumber);

            this.UserId = IPAddress.NetworkToHostOrder(UserId);


            this.InternalRefID = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));
            this.BasketOrdNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketOrdNo)));
            // Each call must match its field's width. A 2-byte field swapped as 4 bytes would not
            // compile here, but changing a field's type silently changes which overload is picked.
            this.ClientSettlemenType = IPAddress.NetworkToHostOrder(ClientSettlemenType);
            this.SORRefId = IPAddress.NetworkToHostOrder(SORRefId);
            this.HandShakingNo = IPAddress.NetworkToHostOrder(HandShakingNo);
            this.EMarginDate = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EMarginDate)));

            // The unsigned value goes through its Int32 bit pattern and back to UInt32.
            // HostToNetworkOrder reverses bytes the same way NetworkToHostOrder does, so 1, read
            // as 0x01000000 = 16777216 on a little-endian host, comes back as 1.
            BseTradeNumber = BitConverter.ToUInt32(BitConverter.GetBytes(IPAddress.HostToNetworkOrder(BitConverter.ToInt32(BitConverter.GetBytes(BseTradeNumber), 0))), 0);

            return this;
        }
    }
}
