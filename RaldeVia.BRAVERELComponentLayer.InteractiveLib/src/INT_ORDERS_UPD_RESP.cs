/*
 * Describes the order-update reply as a tree of structs. INT_ORDERS_UPD_RESP wraps a header, a
 * message type and one SUB_ORDERS_UPD_REC, and that record holds a SUB_ORDERS_DETAIL plus five
 * timestamps. Each Twiddle converts its own numbers, then calls Twiddle on the part it contains,
 * so one call on the outer reply converts the whole tree in place from network to host order.
 * InteractiveTwiddle is tested at every level, so switching it off leaves every value as received.
 * The swaps are plain byte reversals, so running Twiddle twice on the same value restores wire
 * order; convert each received buffer once.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
    {
    /// <summary>
    /// Sequential layout with Pack = 4 fixes every field offset to match the sender's layout.
    /// Doubles sit on 4-byte rather than 8-byte boundaries, so reordering, adding or resizing any
    /// field shifts all later offsets and misreads the rest of the record.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct SUB_ORDERS_DETAIL
        {
        /// <summary>
        /// Order numbers travel as 8-byte doubles, so Twiddle has to swap their raw bits rather
        /// than use an integer swap.
        /// </summary>
        [MarshalAs(UnmanagedType.R8)]
        public Double OrderNo;     /* Primary Key*/
        [MarshalAs(UnmanagedType.I2)]
        public Int16 SerialNo;     /* Primary Key*/
        /// <summary>
        /// Fixed-width character arrays are copied byte for byte and have no byte order, so Twiddle
        /// skips every Char[] field. Under CharSet.Ansi each element takes one byte on the wire.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Char[] MktType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Char[] BookType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Char[] exchid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public Char[] ExchOrderNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] clientid;
        /// <summary>
        /// Single-character flags are still one-element arrays, so callers read them as
        /// BuySellInd[0] rather than as a plain char.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] BuySellInd;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 Transcode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] status;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 QtyOriginal;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 QtyRemaining;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 QtyDisc;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 QtyDiscRemaining;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 QtyFilledToday;
        [MarshalAs(UnmanagedType.R8)]
        public Double OrderPrice;
        [MarshalAs(UnmanagedType.R8)]
        public Double TriggerPrice;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 DiscQtyFlg;
        [MarshalAs(UnmanagedType.ByValArray,
            SizeConst = 1)]
            public Char[] GtcFlg;
        [MarshalAs(UnmanagedType.ByValArray,
            SizeConst = 1)]
            public Char[] DayFlg;
        [MarshalAs(UnmanagedType.ByValArray,
            SizeConst = 1)]
            public Char[] IocFlg;
        [MarshalAs(UnmanagedType.ByValArray,
            SizeConst = 1)]
            public Char[] MINFillFlg;
        [MarshalAs(UnmanagedType.ByValArray,
            SizeConst = 1)]
            public Char[] MktFlg;
        [MarshalAs(UnmanagedType.ByValArray,
            SizeConst = 1)]
            public Char[] StopLossFlg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] AonFlg;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 GoodTillDays; /* For GTD Orders Only*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)] 
                    public Char[] Acccode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Char[] UmUserId;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 MinFillQty;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 SettlementDays;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 CompetitorPeriod;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 SolicitorPeriod;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] Proclient;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] ParticipantType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)] 
        public Char[] ParticipantCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Char[] CounterBrokerCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Char[] CustodianCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] Settler;
        [MarshalAs(UnmanagedType.ByValArray,SizeConst = 40)]
        public Char[] Remarks;
        [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
        public Char[] SourceFlg;
        [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
        public Char[] MITFlg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Char[] OrderType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] OpenClose;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] CoverUncover;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] LegNo;
        [MarshalAs(UnmanagedType.R8)]
        public Double SpreadPriceDiff;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 ErrCode;
        [MarshalAs(UnmanagedType.ByValArray,SizeConst = 1)]
        public Char[] GiveUpFlg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] SessionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] ProductID;
        /*******************************************EXCHANGE TRADE DETAIL***********************************************/
        [MarshalAs(UnmanagedType.I4)]
        public Int32 OrdTrdExchTradeNo;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 OrdTrdSerialNo;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 OrdTrdTransCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] OrdTrdStatus;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 OrdTrdTradeQty;
        [MarshalAs(UnmanagedType.R8)]
        public Double OrdTrdTradePrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] OrdTrdModifyingClientId;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 OrdTrdSeqNo;
        [MarshalAs(UnmanagedType.R8)]
        public Double OrdBobBasketOrderNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] OrdBobBasketType;
        [MarshalAs(UnmanagedType.R8)]
        public Double OIRefNumber;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] RetailFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] D2C1Flag;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 ClientSettlemenType;
        [MarshalAs(UnmanagedType.R8)]
        public Double Leg2Price;
        [MarshalAs(UnmanagedType.R8)]
        public Double TrailPrice;
        [MarshalAs(UnmanagedType.R8)]
        public Double TrailAmt;
        [MarshalAs(UnmanagedType.R8)]
        public Double BookProfit;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 ATOrderType;
        [MarshalAs(UnmanagedType.R8)]
        public Double TrailingOrderRefID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] TrlAtMktFlag;

        /// <summary>
        /// Swaps every Int16, Int32 and Double field, leaving all character data alone. Because it
        /// changes this before returning a copy, calling it on a field or array element converts
        /// that storage in place. The enclosing structs rely on this when they ignore the returned
        /// value.
        /// </summary>
        public SUB_ORDERS_DETAIL Twiddle()
            {
            if (ConstantVariables.InteractiveTwiddle == false)
                {
                return this;
                }

            // A double is swapped by reading its 8 bytes as a long, reversing them and reading
            // them back. For example, on a little-endian host 1.0 arrives as bytes 3F F0 00 00 00
            // 00 00 00 and is read as the long 0x000000000000F03F. The swap gives
            // 0x3FF0000000000000, which is 1.0.
            this.OrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrderNo)));     /* Primary Key*/
            // For a 2-byte field, the wire bytes 00 05 are read on a little-endian host as 1280
            // and become 5 after the swap. On a big-endian host NetworkToHostOrder leaves every
            // value unchanged.
            this.SerialNo = IPAddress.NetworkToHostOrder(this.SerialNo);     /* Primary Key*/
            this.Transcode = IPAddress.NetworkToHostOrder(this.Transcode);
            this.QtyOriginal = IPAddress.NetworkToHostOrder(this.QtyOriginal);
            this.QtyRemaining = IPAddress.NetworkToHostOrder(this.QtyRemaining);
            this.QtyDisc = IPAddress.NetworkToHostOrder(this.QtyDisc);
            this.QtyDiscRemaining = IPAddress.NetworkToHostOrder(this.QtyDiscRemaining);
            this.QtyFilledToday = IPAddress.NetworkToHostOrder(this.QtyFilledToday);
            this.OrderPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrderPrice)));
            this.TriggerPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.TriggerPrice)));
            this.DiscQtyFlg = IPAddress.NetworkToHostOrder(this.DiscQtyFlg);
            this.GoodTillDays = IPAddress.NetworkToHostOrder(this.GoodTillDays); /* For GTD Orders Only*/
            this.MinFillQty = IPAddress.NetworkToHostOrder(this.MinFillQty);
            this.SettlementDays = IPAddress.NetworkToHostOrder(this.SettlementDays);
            this.CompetitorPeriod = IPAddress.NetworkToHostOrder(this.CompetitorPeriod);
            this.SolicitorPeriod = IPAddress.NetworkToHostOrder(this.SolicitorPeriod);
            this.SpreadPriceDiff = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.SpreadPriceDiff)));
            this.ErrCode = IPAddress.NetworkToHostOrder(this.ErrCode);
            /*******************************************EXCHANGE TRADE DETAIL***********************************************/
            this.OrdTrdExchTradeNo = IPAddress.NetworkToHostOrder(this.OrdTrdExchTradeNo);
            this.OrdTrdSerialNo = IPAddress.NetworkToHostOrder(this.OrdTrdSerialNo);
            this.OrdTrdTransCode = IPAddress.NetworkToHostOrder(this.OrdTrdTransCode);
            this.OrdTrdTradeQty = IPAddress.NetworkToHostOrder(this.OrdTrdTradeQty);
            this.OrdTrdTradePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrdTrdTradePrice)));
            this.OrdTrdSeqNo = IPAddress.NetworkToHostOrder(this.OrdTrdSeqNo);
            this.OrdBobBasketOrderNum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrdBobBasketOrderNum)));
            this.OIRefNumber = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OIRefNumber)));
            this.ClientSettlemenType = IPAddress.NetworkToHostOrder(this.ClientSettlemenType);
            this.Leg2Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.Leg2Price)));
            this.TrailPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.TrailPrice)));
            this.TrailAmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.TrailAmt)));
            this.BookProfit = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.BookProfit)));
            // On any given host, HostToNetworkOrder reverses the bytes exactly as
            // NetworkToHostOrder does, so this field ends up converted the same way as its
            // neighbours.
            this.ATOrderType = IPAddress.HostToNetworkOrder(this.ATOrderType);
            // The last numeric field; TrlAtMktFlag after it is a single byte and needs no swap.
            this.TrailingOrderRefID = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.TrailingOrderRefID)));
            return this;
            }
        }

    /// <summary>
    /// One order record followed by five timestamps, laid out in this order with the same Pack = 4
    /// rule.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct SUB_ORDERS_UPD_REC
        {
        public SUB_ORDERS_DETAIL SubOrdersDetail;
        public INT_TIMESTAMP EntryDate;
        public INT_TIMESTAMP OrderTime;
        public INT_TIMESTAMP GoodTillDate;
        public INT_TIMESTAMP TradeTime;
        public INT_TIMESTAMP TrdLastModifyTime;

        public SUB_ORDERS_UPD_REC Twiddle()
            {
            if (ConstantVariables.InteractiveTwiddle == false)
                {
                return this;
                }
            // Only the order detail is converted here. The five INT_TIMESTAMP fields are returned
            // exactly as received.
            this.SubOrdersDetail.Twiddle();
            return this;
            }

        }
    /// <summary>
    /// The outer order-update reply, as it is read from the wire.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct INT_ORDERS_UPD_RESP
        {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.U1)]
        public char MsgType;
        public SUB_ORDERS_UPD_REC SubOrder;
        public INT_ORDERS_UPD_RESP Twiddle()
            {
            if (ConstantVariables.InteractiveTwiddle == false)
                {
                return this;
                }
            // The header and the record occupy separate fields, so the order of these two
            // conversions does not change the result. MsgType is one byte and stays as it is.
            this.IntRespHeader.Twiddle();
            this.SubOrder.Twiddle();
            return this;
            }
        }
    }
