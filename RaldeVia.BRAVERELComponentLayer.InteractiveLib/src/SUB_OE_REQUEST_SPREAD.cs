using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// One leg of a spread order, with no header of its own. Single flags are plain chars here, not
    /// one-element arrays as in OE_REQUEST, so the byte layout differs from the matching fields
    /// there.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_OE_REQUEST_SPREAD
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId; // 12 bytes: security id 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BuyOrSell; // 1 byte: buy or sell indicator Buy => B, Sell => S 

        /// <summary>
        /// The six quantity ints are consecutive and each is swapped in Twiddle.
        /// </summary>
        public int DiscQty;

        public int DiscQtyRemaining;

        public int TotalQtyRemaining;

        public int TotalQty;

        public int QtyFilledToday;

        public int MinFillQty;

        public double Price;

        public double TriggerPrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MarketType; // 5 bytes: market type 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BookType;         // 2 bytes: book type (book type 41,42) 

        /// <summary>
        /// The run of single-char flags from here to GiveUpFlag carries no byte order and is not
        /// touched by Twiddle.
        /// </summary>
        public char MKTFlag; // 1 byte: Market Flag 'Y' In case of Market Order, 'N' In Case of Limit order. 

        public char MFFlag; // 1 byte: minimum fill flag 

        public char AONFlag; //1 byte: All or none flag 

        public char IOCFlag; // 1 byte: IOC flag

        public char GTCFlag; // 1 byte: GTC flag 

        public char DayFlag; // 1 byte: Day flag 

        public char MITFlag; // 1 byte: MIT flag

        public char StopLossFlag; // 1 byte: Stop Loss flag 

        public char OpenCloseFlg; // 1 byte: open/close flag: 0=None, 1=Open, 2=Close 

        public char CoverUncoverFlg; // 1 byte: cover/uncover flag 

        public char GiveUpFlag; //1 byte: Give up flag: 'N' (normal) or 'Y' (give up flag) 

        /// <summary>
        /// Swaps only the quantities and the two prices. The char and char-array fields are byte
        /// data and keep their order.
        /// </summary>
        public SUB_OE_REQUEST_SPREAD Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false) return this;

            DiscQty = IPAddress.HostToNetworkOrder(DiscQty);
            DiscQtyRemaining = IPAddress.HostToNetworkOrder(DiscQtyRemaining);
            TotalQtyRemaining = IPAddress.HostToNetworkOrder(TotalQtyRemaining);
            TotalQty = IPAddress.HostToNetworkOrder(TotalQty);
            QtyFilledToday = IPAddress.HostToNetworkOrder(QtyFilledToday);
            MinFillQty = IPAddress.HostToNetworkOrder(MinFillQty);
            Price = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(Price)));
            TriggerPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(TriggerPrice)));
            return this;
        }
    }
}
