/*
 * Holds a trade report: trade and order numbers, quantity and price, market and book type as Int16
 * codes, trader ids, fixed-width client, entity, settler and security text, and single-character
 * flags. The struct's sequential, 4-byte-packed layout is what lets the incoming bytes be
 * marshalled straight into it. twiddle() reverses every numeric field in place from network to
 * host order when the interactive twiddle flag is on, and it leaves text and character fields as
 * they are. Calling it twice on the same value restores wire order.
 */
using System;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct TRADE
    {
        public INT_RESP_HEADER IntRespHeader;
        public Int32 TradeNumber;
        public Int32 tradeqty;
        public double TradePrice;
        /// <summary>
        /// A 2-byte numeric code here, rather than the five-character text used for market type in
        /// other messages.
        /// </summary>
        public Int16 MarketType;
        public Int16 BookType;
        public Int32 NewTradeQty;
        public char BuySellInd;
        public char CoverUncoverFlg;
        public char OpenCloseFlg;
        public char GivenUpFlg;
        public char ParticipantCode;
        /// <summary>
        /// Five-character inline text; its width moves TraderId and everything after it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string CBrokerCode; //C for CTCL pariticipants
        public Int32 TraderId;
        public Int32 RequestedByTraderID;
        public double OrderNumber;
        public Int16 OrderSerialNumber;
        public Int16 TradeSerialNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string clientid;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string EntityId;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string Settler;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string SecurityId;
        /// <summary>
        /// The three flags are single characters and are not reordered.
        /// </summary>
        public char SourceFlag;
        public char D2C1Flag;
        public char RetailFIFlag;
        public double InternalRefID;
        public double BasketOrdNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string Reserved;
        public char ProductID;
        public char OrderSessionType;
        public char HandleInst;

        /// <summary>
        /// Returns the converted trade and also changes the caller's variable, so assign the result
        /// once per message.
        /// </summary>
        public TRADE twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            this.IntRespHeader.Twiddle();
            this.TradeNumber = IPAddress.NetworkToHostOrder(TradeNumber);
            this.tradeqty = IPAddress.NetworkToHostOrder(tradeqty);
            // The price goes through its raw 64 bits, since IPAddress has no double overload.
            this.TradePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TradePrice))); ;
            this.MarketType = IPAddress.NetworkToHostOrder(MarketType);
            this.BookType = IPAddress.NetworkToHostOrder(BookType);
            this.NewTradeQty = IPAddress.NetworkToHostOrder(NewTradeQty);
            this.TraderId = IPAddress.NetworkToHostOrder(TraderId);
            this.RequestedByTraderID = IPAddress.NetworkToHostOrder(RequestedByTraderID);
            // OrderNumber, InternalRefID and BasketOrdNo are doubles and are reversed through
            // their bit patterns, which keeps their values exact.
            this.OrderNumber = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNumber)));
            this.OrderSerialNumber = IPAddress.NetworkToHostOrder(OrderSerialNumber);
            this.TradeSerialNumber = IPAddress.NetworkToHostOrder(TradeSerialNumber);
            this.InternalRefID = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));
            this.BasketOrdNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketOrdNo)));
            return this;
        }
    }
}
