/*
 * Fixed-layout good-till-date order book response: a response header, a message type, a record
 * count and one embedded order record carrying prices, quantities, character-coded dates and
 * flags. INT_GTDT_ORD_BOOK_RESP.Twiddle swaps the header and TotRecords, then calls
 * SUB_GTDT_ORD_BOOK_RESP.Twiddle on the embedded record, which swaps its doubles, ints and Int16
 * fields from network to host order. Both steps are skipped when
 * ConstantVariables.InteractiveTwiddle is off.
 */
using Microsoft.VisualBasic;
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// With Pack = 4 and one byte per character, the offsets run as follows: IntOrderNo at 0,
    /// ExcgId from 8 to 13, Price at 16 after two padding bytes, and Qty at 24. The character
    /// arrays then follow up to status at 80, and QtyRemaining starts at 84 after three padding
    /// bytes. Changing any SizeConst moves everything after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct SUB_GTDT_ORD_BOOK_RESP
    {
        public double IntOrderNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExcgId;
        public double Price;
        public int Qty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BookType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] OrdTrdDateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BuySellInd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] status;
        public int QtyRemaining;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] GTDayDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settlor;
        public int MFQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;
        public double TriggerPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] AON_MF;
        public int DiscQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DQFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MINFillFlg;
        public int QtyDiscRem;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] CBrokerCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProCLi;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ParticipantType;
        public int QtyFilledToday;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] StopLossFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MKTFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MITFlag;
        public Int16 SerialNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] ExchOrdTrdNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderSessionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SecSeriesInd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ExchClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] CAClientType;
        public Int16 ClientSettlemenType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] OrderPlacementDate;
        public int PreviousTradedQty;
        public int TodayTradedQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] ValidityDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OfflineOnline;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ModifyFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] CancelFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public char[] Reason;
        public double BobBasketOrdNo;

        /// <summary>
        /// Only the numeric fields are swapped; date, identifier and flag fields are character
        /// arrays whose byte order is already fixed. Each call flips the bytes again, so it must
        /// run exactly once per received record.
        /// </summary>
        public SUB_GTDT_ORD_BOOK_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            // Doubles are reordered through their raw 64-bit pattern, so the bytes move while the
            // numeric value is never converted.
            IntOrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(IntOrderNo)));
            Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
            TriggerPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
            Qty = IPAddress.NetworkToHostOrder(Qty);
            QtyRemaining = IPAddress.NetworkToHostOrder(QtyRemaining);
            MFQty = IPAddress.NetworkToHostOrder(MFQty);
            DiscQty = IPAddress.NetworkToHostOrder(DiscQty);
            QtyDiscRem = IPAddress.NetworkToHostOrder(QtyDiscRem);
            QtyFilledToday = IPAddress.NetworkToHostOrder(QtyFilledToday);
            // Int16 fields use the short overload, which reverses two bytes: a SerialNo of 1
            // arriving as 00 01 reads as 256 on a little-endian host and becomes 1 after the swap.
            SerialNo = IPAddress.NetworkToHostOrder(SerialNo);
            ClientSettlemenType = IPAddress.NetworkToHostOrder(ClientSettlemenType);
            PreviousTradedQty = IPAddress.NetworkToHostOrder(PreviousTradedQty);
            TodayTradedQty = IPAddress.NetworkToHostOrder(TodayTradedQty);
            BobBasketOrdNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BobBasketOrdNo)));
            return this;
        }
    }
    /// <summary>
    /// Holds one SUB_GTDT_ORD_BOOK_RESP inline after TotRecords, so the marshalled size covers
    /// exactly one order record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct INT_GTDT_ORD_BOOK_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// MsgType takes a single byte, and TotRecords, being an Int16, is then aligned to the next
        /// 2-byte boundary under Pack = 4.
        /// </summary>
        public char MsgType;
        public Int16 TotRecords;
        public SUB_GTDT_ORD_BOOK_RESP SubRespRecords;

        public INT_GTDT_ORD_BOOK_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntRespHeader.Twiddle();
            TotRecords = IPAddress.NetworkToHostOrder(TotRecords);
            // The call is made directly on the field, so the embedded record is changed in place
            // and the returned copy is not needed.
            SubRespRecords.Twiddle();
            return this;
        }
    }
}
