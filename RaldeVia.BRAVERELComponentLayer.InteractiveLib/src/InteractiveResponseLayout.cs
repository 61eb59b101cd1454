/*
 * Fixed-layout structs describing incoming response records for order, trade and net-position
 * queries, each with a Twiddle method that converts its multi-byte numbers from network
 * (big-endian) byte order to host order. A container struct pairs an INT_RESP_HEADER and a record
 * count with either one record or an inline array of records. Its Twiddle converts the header,
 * then the count, then calls each record's Twiddle. Every Twiddle does nothing unless
 * ConstantVariables.InteractiveTwiddle is set, and char array fields are never touched because
 * under the default Ansi marshaling each character is a single byte. Twiddle reverses bytes rather
 * than recording a state, so it must run once on each freshly received message.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region subordmodcanqryresp_old

    /// <summary>
    /// Sequential layout with Pack = 4 caps field alignment at four bytes, so a double that follows
    /// an odd-sized run of char arrays starts at the next multiple of 4 rather than of 8. Field
    /// order, every SizeConst and this packing together fix each byte offset, so inserting,
    /// removing or resizing a field shifts every later field.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct SUB_ORD_MOD_CAN_QRY_RESP_OLD
    {
        public double IntOrderNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExcgId; //Exchange Identifier
        public short LegNo; //MULTI LEG ORDER BOOK DETAIL
        public double Price;
        public int Qty; //int Size
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BookType; //CNX,NSE,BSE
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType; //leave also
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] OrdTrdDateTime; //Order to Traded Timestamp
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
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OpenCloseFlg;/*For IOC Order 2*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] CoverUncoverFlg; /**For Cover Order*/
        public int MFQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks; //Leave in this for a while
        public double TriggerPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] AON_MF; //Junk
        public int DiscQty;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DQFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MINFillFlg;
        public int QtyDiscRem;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] CBrokerCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProCLi; //FOR FUTURE USE only leave.
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId; //It is used in place of ORS ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ParticipantType;
        public int QtyFilledToday;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] StopLossFlag;/*Added in Ver 4.1(29thApr15)*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MKTFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MITFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Symbol; //Scrip Name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] ExpiryDate; //date of expiry, for derivatives
        public double strikeprice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OptionType;
        public short SerialNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] ExchOrdTrdNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderSessionType; //changing it to script session, Regular = R,Normal = N,Middle = M
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SecSeriesInd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ExchClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] CAClientType;
        public short ClientSettlemenType;
        public short MultiplierFactor;

        /// <summary>
        /// Converts every numeric field in place and returns a copy of the converted struct,
        /// leaving char arrays alone. Called on a local variable or array element it updates that
        /// storage; called on a temporary such as a property result, only the returned copy
        /// changes, so keep the return value. Running it twice restores the original byte order.
        /// </summary>
        public SUB_ORD_MOD_CAN_QRY_RESP_OLD Twiddle()
        {
            // With the flag cleared no bytes are moved and an unchanged copy is returned.
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            // A double cannot be byte-swapped directly, so its 64 bits are reinterpreted as a
            // long, reversed and reinterpreted back. For example 1.0 arrives as bytes 3F F0 00 00
            // 00 00 00 00; a little-endian host reads 0x000000000000F03F, a tiny denormal, and the
            // swap restores 0x3FF0000000000000, which is 1.0. On a big-endian host the call leaves
            // the bits as they are.
            IntOrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(IntOrderNo)));
            Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
            TriggerPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
            strikeprice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(strikeprice)));

            // The short overload reverses two bytes: a leg number of 1 sent as 00 01 reads as 256
            // on a little-endian host until swapped.
            LegNo = IPAddress.NetworkToHostOrder(LegNo);

            // Int fields use the four-byte overload. Each numeric field must appear exactly once
            // across these swaps, since a skipped field stays in network order and a repeated one
            // is swapped back.
            Qty = IPAddress.NetworkToHostOrder(Qty);
            QtyRemaining = IPAddress.NetworkToHostOrder(QtyRemaining);
            MFQty = IPAddress.NetworkToHostOrder(MFQty);
            DiscQty = IPAddress.NetworkToHostOrder(DiscQty);
            QtyDiscRem = IPAddress.NetworkToHostOrder(QtyDiscRem);
            QtyFilledToday = IPAddress.NetworkToHostOrder(QtyFilledToday);
            SerialNo = IPAddress.NetworkToHostOrder(SerialNo);
            ClientSettlemenType = IPAddress.NetworkToHostOrder(ClientSettlemenType);
            MultiplierFactor = IPAddress.NetworkToHostOrder(MultiplierFactor);

            return this;
        }
    }
    #endregion

    /// <summary>
    /// Wraps a single order record after the common response header; MsgType is a lone char that
    /// marshals as one byte, so it needs no swap.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_ORD_MOD_CAN_QRY_RESP_OLD
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public short TotRecords;
        /// <summary>
        /// Only one record is laid out inline; Twiddle converts just this record whatever
        /// TotRecords says.
        /// </summary>
        public SUB_ORD_MOD_CAN_QRY_RESP_OLD SubRespRecords;

        /// <summary>
        /// Converts the header, then the count, then the embedded record. The nested calls act on
        /// fields of this struct, so they update those fields in place and their return values can
        /// be ignored.
        /// </summary>
        public INT_ORD_MOD_CAN_QRY_RESP_OLD Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            // The discarded return value means this relies on INT_RESP_HEADER.Twiddle changing the
            // header field in place, as the record structs here do.
            IntRespHeader.Twiddle();

            TotRecords = IPAddress.NetworkToHostOrder(TotRecords);
            // The record's Twiddle checks the same flag, so it is skipped along with everything
            // else when conversion is off.
            SubRespRecords.Twiddle();

            return this;
        }
    }

    /// <summary>
    /// Carries only the response header and a record count, with no records inline. It has no
    /// StructLayout attribute, so marshaling uses the default sequential layout and default packing
    /// rather than the Pack = 4 used by the other structs here.
    /// </summary>
    public struct INT_D2C1_ORD_TRD_RESP_HEADER
    {
        public INT_RESP_HEADER IntRespHeader;
        public short NoOfRecord;

        /// <summary>
        /// Same flag check and header conversion as the other containers. NoOfRecord is a short, so
        /// a count of 3 sent as 00 03 reads as 768 until swapped.
        /// </summary>
        public INT_D2C1_ORD_TRD_RESP_HEADER Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            NoOfRecord = IPAddress.NetworkToHostOrder(NoOfRecord);

            return this;
        }
    }

    #region subtrademodcanqryresp_new

    /// <summary>
    /// Trade record whose fields through MultiplierFactor match SUB_TRADES_MOD_CAN_QRY_RESP_OLD
    /// exactly, followed by six extra fields from Leg2Price to TrailingOrderRefID. Because the
    /// additions come last, shared fields sit at the same offsets in both layouts, but the total
    /// sizes differ.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct SUB_TRADES_MOD_CAN_QRY_RESP
    {
        public double IntOrderNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExcgId; //Exchange Identifier
        public short LegNo; //MULTI LEG ORDER BOOK DETAIL
        public double Price;
        public int Qty; //int Size
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BookType; //CNX,NSE,BSE
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType; //leave also
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] OrdTrdDateTime; //Order to Traded Timestamp
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BuySellInd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] status;
        public int QtyRemaining;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settlor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OpenCloseFlg;//For IOC Order 2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] CoverUncoverFlg; //For Cover Order
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] CBrokerCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId; //It is used in place of ORS ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Symbol; //Scrip Name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] ExpiryDate; //date of expiry, for derivatives
        public double strikeprice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OptionType;
        public short SerialNo;
        /// <summary>
        /// Here ExchOrdTrdNo is a four-byte integer swapped in Twiddle, whereas the order record
        /// carries it as 25 characters that are never converted.
        /// </summary>
        public int ExchOrdTrdNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderSessionType; //changing it to script session, Regular = R,Normal = N,Middle = M
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] c_GiveupFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] CAClientType;
        public short ClientSettlemenType;
        public short MultiplierFactor;
        public double Leg2Price;
        public double TrailPrice;
        public double TrailAmt;
        public double BookProfit;
        /// <summary>
        /// A short between doubles: with Pack = 4, two padding bytes follow it, so
        /// TrailingOrderRefID starts at the next multiple of 4.
        /// </summary>
        public short ATOrderType;
        public double TrailingOrderRefID;
        /// <summary>
        /// Does the same conversion as the old trade record plus the six trailing fields. Each swap
        /// touches only its own field, so their order within the method does not matter.
        /// </summary>
        public SUB_TRADES_MOD_CAN_QRY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntOrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(IntOrderNo)));
            Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
            strikeprice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(strikeprice)));

            LegNo = IPAddress.NetworkToHostOrder(LegNo);
            Qty = IPAddress.NetworkToHostOrder(Qty);
            QtyRemaining = IPAddress.NetworkToHostOrder(QtyRemaining);
            ExchOrdTrdNo = IPAddress.NetworkToHostOrder(ExchOrdTrdNo);
            ClientSettlemenType = IPAddress.NetworkToHostOrder(ClientSettlemenType);
            MultiplierFactor = IPAddress.NetworkToHostOrder(MultiplierFactor);
            SerialNo = IPAddress.NetworkToHostOrder(SerialNo);
            Leg2Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Leg2Price)));
            TrailPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailPrice)));
            TrailAmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailAmt)));
            BookProfit = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BookProfit)));
            ATOrderType = IPAddress.NetworkToHostOrder(ATOrderType);
            TrailingOrderRefID = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailingOrderRefID)));

            return this;
        }
    }

    /// <summary>
    /// Container for the longer trade record. Its header and count convert as in the order
    /// container, but its marshaled size exceeds that of INT_TRADES_MOD_CAN_QRY_RESP_OLD by the six
    /// trailing fields and their padding.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_TRADES_MOD_CAN_QRY_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public short TotRecords;
        public SUB_TRADES_MOD_CAN_QRY_RESP SubRespRecords;

        public INT_TRADES_MOD_CAN_QRY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            TotRecords = IPAddress.NetworkToHostOrder(TotRecords);
            SubRespRecords.Twiddle();

            return this;
        }
    }
    #endregion

    #region subtrademodcanqryresp_old

    /// <summary>
    /// Trade record without the trailing price fields; its layout is the leading part of
    /// SUB_TRADES_MOD_CAN_QRY_RESP.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct SUB_TRADES_MOD_CAN_QRY_RESP_OLD
    {
        public double IntOrderNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExcgId; //Exchange Identifier
        public short LegNo;//MULTI LEG ORDER BOOK DETAIL
        public double Price;
        public int Qty; //int Size
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BookType; //CNX,NSE,BSE
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType; //leave also
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] OrdTrdDateTime; //Order to Traded Timestamp
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BuySellInd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] status;
        public int QtyRemaining;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settlor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OpenCloseFlg;//For IOC Order 2
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] CoverUncoverFlg;//For Cover Order
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] CBrokerCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId; //It is used in place of ORS ID
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Symbol; //Scrip Name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] ExpiryDate; //date of expiry, for derivatives
        public double strikeprice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OptionType;
        public short SerialNo;
        public int ExchOrdTrdNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderSessionType; //changing it to script session, Regular = R,Normal = N,Middle = M
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] c_GiveupFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] CAClientType;
        public short ClientSettlemenType;
        public short MultiplierFactor;

        /// <summary>
        /// Swaps its ten numeric fields: three doubles (IntOrderNo, Price, strikeprice), three ints
        /// (Qty, QtyRemaining, ExchOrdTrdNo) and four shorts.
        /// </summary>
        public SUB_TRADES_MOD_CAN_QRY_RESP_OLD Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntOrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(IntOrderNo)));
            Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
            strikeprice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(strikeprice)));

            LegNo = IPAddress.NetworkToHostOrder(LegNo);

            Qty = IPAddress.NetworkToHostOrder(Qty);
            QtyRemaining = IPAddress.NetworkToHostOrder(QtyRemaining);
            ExchOrdTrdNo = IPAddress.NetworkToHostOrder(ExchOrdTrdNo);
            ClientSettlemenType = IPAddress.NetworkToHostOrder(ClientSettlemenType);
            MultiplierFactor = IPAddress.NetworkToHostOrder(MultiplierFactor);
            SerialNo = IPAddress.NetworkToHostOrder(SerialNo);

            return this;
        }
    }

    /// <summary>
    /// Container for the old trade record: header first, then the count, then the single embedded
    /// record.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_TRADES_MOD_CAN_QRY_RESP_OLD
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public short TotRecords;
        public SUB_TRADES_MOD_CAN_QRY_RESP_OLD SubRespRecords;

        /// <summary>
        /// The flag is checked here and again inside each nested Twiddle, so either level alone
        /// leaves the data untouched when conversion is off.
        /// </summary>
        public INT_TRADES_MOD_CAN_QRY_RESP_OLD Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();
            TotRecords = IPAddress.NetworkToHostOrder(TotRecords);
            SubRespRecords.Twiddle();

            return this;
        }
    }
    #endregion

    #region subnetposqryresp_new

    /// <summary>
    /// Net position record per client and security, with int quantities and double values,
    /// averages, M2M and last traded price. Offsets with one-byte chars: ExcgId 0–5, ClientId 6–17,
    /// BookType 18–19, SecurityId 20–31, BuyQty 32–35, so TotBuyVal starts at 36. Under the default
    /// eight-byte packing that double would move to 40 and every later field would shift.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct SUB_NETPOS_QRY_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExcgId; //Exchange Identifier
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BookType; //CNX,NSE,BSE
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        public int BuyQty;
        public double TotBuyVal;
        public double BuyAvg;
        public int SellQty;
        public double TotSellVal;
        public double SellAvg;
        public int NetQty;
        public double TotNetVal;
        public double NetAvg;
        public int GrossQty;
        public double TotGrossVal;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Instrument; //CNX,Global,Item Name: Oct-F&O
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Symbol; //Scrip Name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] ExpiryDate; //date of expiry, for derivatives
        public double strikeprice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OptionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;
        public double M2M;
        public double LastTradedPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;
        public short SettlementType;
        public short MultiplierFactor;
        /// <summary>
        /// Converts all sixteen numeric fields. The swaps do not follow declaration order, so when
        /// adding a field check the whole list rather than just its end.
        /// </summary>
        public SUB_NETPOS_QRY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            TotBuyVal = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotBuyVal)));
            BuyAvg = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BuyAvg)));
            TotSellVal = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotSellVal)));
            SellQty = IPAddress.NetworkToHostOrder(SellQty);
            BuyQty = IPAddress.NetworkToHostOrder(BuyQty);
            NetQty = IPAddress.NetworkToHostOrder(NetQty);
            GrossQty = IPAddress.NetworkToHostOrder(GrossQty);
            SellAvg = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SellAvg)));
            TotNetVal = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotNetVal)));
            NetAvg = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NetAvg)));
            TotGrossVal = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TotGrossVal)));
            strikeprice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(strikeprice)));
            M2M = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(M2M)));
            LastTradedPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LastTradedPrice)));
            MultiplierFactor = IPAddress.NetworkToHostOrder(MultiplierFactor);
            SettlementType = IPAddress.NetworkToHostOrder(SettlementType);
            return this;
        }
    }

    /// <summary>
    /// Unlike the other containers, holds an inline fixed array of records, so the marshaled
    /// message always reserves room for two SUB_NETPOS_QRY_RESP entries whatever TotRecords says.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_NETPOS_QRY_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public short TotRecords;

        /// <summary>
        /// SizeConst = 2 fixes both the marshaled size and the length of the array produced when
        /// marshaling; the struct elements are laid out one after another, each with its own Pack =
        /// 4 layout.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public SUB_NETPOS_QRY_RESP[] SubRespRecords;

        public INT_NETPOS_QRY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();

            // The count must be converted before the loop because the loop bound reads it: a count
            // of 2 sent as 00 02 would otherwise read as 512 on a little-endian host.
            TotRecords = IPAddress.NetworkToHostOrder(TotRecords);
        
            // Only the first TotRecords entries are converted. With a count of 1 the second slot
            // keeps its network byte order, and a count of zero or less converts none. The count
            // must not exceed the array length of 2.
            for (int cnt2 = 0; cnt2 < TotRecords; cnt2++)
            {
                // Indexing the array element directly, rather than copying it to a local first,
                // lets each record's Twiddle update the stored element in place.
                SubRespRecords[cnt2].Twiddle();
            }

            return this;
        }
    }
    #endregion
}
