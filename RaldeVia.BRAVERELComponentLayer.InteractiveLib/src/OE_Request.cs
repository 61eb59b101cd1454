using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Fixed-layout order entry record in the current layout. Field order, widths and Pack = 4
    /// together set every byte offset on the wire, so fields must not be reordered, resized or
    /// inserted without the same change on the server side.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OE_REQUEST
    {
        /// <summary>
        /// Nested header, byte-swapped by its own Twiddle, which is called on this field in place.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        public short ExchTcode;

        /// <summary>
        /// Each ByValArray is marshalled as exactly SizeConst elements, so arrays are expected at
        /// that length before the record is converted to bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProCLi; // 1 byte: proprietary client flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ParticipantCode; 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] CBrokerCode; // 7 byte: CBrokerCode

        /// <summary>
        /// Double is swapped through its 64-bit pattern in Twiddle, so it keeps its exact bits
        /// rather than being converted numerically.
        /// </summary>
        public double OrderNum;

        public short SerialNum;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] CoverUncoverFlg;         // 1 byte: cover/uncover flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OpenCloseFlg; // 1 byte: open/close flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode; // 12 bytes: account code 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BookType;         // 2 bytes: book type (book type 41,42) 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BuyOrSell; // 1 bytes: buy or sell indicator Buy => B, Sell => S 

        public int DiscQty;

        public int DiscQtyRemaining;

        public int TotalQtyRemaining;

        public int TotalQty;

        public int QtyFilledToday;

        public int MinFillQty;

        public double Price;

        public double TriggerPrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] GoodTillDate; 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MFFlag; // 1 byte: minimum fill flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] AONFlag; // 1 byte: all or none flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] IOCFlag; // 1 byte: IOC flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] GTCFlag; // 1 byte: GTC flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DayFlag; // 1 byte: Day flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] StopLossFlag; // 1 byte: Stop Loss flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MITFlag; // 1 byte: MIT flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MarketType; // 5 bytes: market type 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks; // 24 bytes: remarks

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settlor; // 12 bytes: settlor 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DQFlag; // 1 byte: disclosed quantity flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MKTFlag; // 1 byte: market flag Market Order=>'Y', Reg Order=>'N' 

        /// <summary>
        /// Numeric fields like this one are byte-swapped in Twiddle, while the single-byte and
        /// char-array fields around them are left as they are.
        /// </summary>
        public short GoodTillDays;  // 2 bytes: number of days (for IOC orders) 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ParticipantType;  //1 byte: client type (BCast_client_code) 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlag;       // 1 byte: Source Flag ('O', 'A' or 'M') 

        // following three fields used for client orders through PCOD feature
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BuyBackFlag;  // 1 byte: if 'Y', PCOD opted 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] GiveUpFlag; // 1 byte: typically 'N'

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] D2C1Flag;     //1 byte: typically 'Y'

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] RetailFIFlag; //1 byte defines retail individual order / FI order

        /// <summary>
        /// InternalRefID and BasketOrderNo are carried as doubles and swapped bit for bit like the
        /// prices.
        /// </summary>
        public double InternalRefID;

        /// <summary>
        /// A plain char here takes one slot with no array, unlike the one-element arrays above, so
        /// both forms must stay as they are to keep the offsets.
        /// </summary>
        public char BasketType; // 1 byte: basket type

        public char SORIndicator; // 1 byte: smart order routing indicator

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public char[] SquareOffType; // 3 bytes: square off type

        public double BasketOrderNo;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;  // 1 byte: Product Identifier (normal, carry, delivery etc)

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderSessionType;  //1 byte: Order session type identifier

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SecSeriesInd; //1 byte indicates the security instrument series this order pertains to
                                    //'N' = normal order
                                    //'O' = odd series order
                                    //'F' = previous expiry series order
        public int AuctionNum;  // 4 bytes: unique sequence number associated with the auction carried out on the exchange.

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] HandleInst; // 1 byte: Handle Inst: '' default, ´1´ Automated Orders with no Intervention, '2' Automated Orders OR Intervention Brokered

        public short MktProtectPer; // 2 bytes: MarketProtection Percentage 0.00 – 100.00% ; 0.01-0.25 is a default percentage

        public short CAClientType; // 2 bytes: Client type(fi, pro, individual etc) 0 – NEST; 4 and 7 – SLBM; 6 - Pledger; 5 - NCL/SPOS, 1&8 - Super CM

        public short ClientSettlemenType; // 2 bytes: Client Settlement type(early pay in/ early pay out/ normal) 0 – normal; 1 - early pay in; 3 - early pay out 

        public double Leg2Price; // 8 bytes: Leg2 price for CO Order only - else 0

        public double TrailPrice; // 8 bytes: trail price for ALO order only - else ignored/0

        public double TrailAmt; // 8 bytes: amount for ALO order only else ignored/0

        public double BookProfit; // 8 bytes: book profit for ALO order only else ignored/0

        public short ATOrderType; // 2 bytes: 1 - CLO order else ignored/0

        public double TrailingOrderRefID; // 8 bytes: Unique ID for all ALO orders, Should be 0 for all other orders 

        /// <summary>
        /// TrlAtMktFlag is not swapped in Twiddle; SORRefId is.
        /// </summary>
        public char TrlAtMktFlag; // 1 byte: Trigger the order at market to book / limit of the order to book order

        public int SORRefId; // 4 bytes: only for Smart order routing

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] SubChannel; //  //client sub channel: DEALERONDT/ALGO

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] UserIpAddr; // IP address of the client

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] ExtReferenceNo; //Client uniqueID: used for audit trail to pass Client unique ID to SLBM trading servers may be CAT tag = "CAT" + "Reference field Tag 1-23 value" = "CAT23003000001"

        /// <summary>
        /// FEProvider is a single char, so it has no byte order to convert.
        /// </summary>
        public char FEProvider; // to identify CAT, AMD and NICE is the FE provider. Value: 49 is default for NICE, 50 AMD and 51 CAT

        /// <summary>
        /// HandShakingNo, EMarginDate and EMarginNoOfDays are swapped at the end of Twiddle.
        /// </summary>
        public int HandShakingNo; // 4 bytes: The order request message for Broker Handshake TCM

        public double EMarginDate; // 8 bytes: Eligible Margin End Date

        public short EMarginNoOfDays;  // 2 bytes: Eligible for Number of Days

        /// <summary>
        /// Padding that sets the total record size, so its length must change with any field added
        /// or removed above it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public char[] Reserved; //  18 bytes: to ensure step step = 16 bytes

        /// <summary>
        /// Swaps every multi-byte numeric field between host and network order, but only when
        /// InteractiveTwiddle is on. A byte swap is its own inverse, so the same call serves
        /// outgoing requests and incoming bytes, and calling it twice restores the values. Fields
        /// of this struct are changed in place and a copy is returned. A caller holding only the
        /// returned copy must keep using that copy.
        /// </summary>
        public OE_REQUEST Twiddle()
        {
            // With the setting off, the record is returned untouched and native order is sent as
            // is.
            if (ConstantVariables.InteractiveTwiddle == false) return this;
            
            IntReqHeader.Twiddle();
            ExchTcode = IPAddress.HostToNetworkOrder(ExchTcode);
            // HostToNetworkOrder has no double overload, so the value goes through Int64 bits. For
            // example, 1.0 has bits 0x3FF0000000000000; after the swap they are 0x000000000000F03F
            // on a little-endian host.
            OrderNum = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(OrderNum)));
            SerialNum = IPAddress.HostToNetworkOrder(SerialNum);
            DiscQty = IPAddress.HostToNetworkOrder(DiscQty);
            DiscQtyRemaining = IPAddress.HostToNetworkOrder(DiscQtyRemaining);
            TotalQtyRemaining = IPAddress.HostToNetworkOrder(TotalQtyRemaining);
            TotalQty = IPAddress.HostToNetworkOrder(TotalQty);
            QtyFilledToday = IPAddress.HostToNetworkOrder(QtyFilledToday);
            MinFillQty = IPAddress.HostToNetworkOrder(MinFillQty);
            Price = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(Price)));
            TriggerPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(TriggerPrice)));
            GoodTillDays = IPAddress.HostToNetworkOrder(GoodTillDays);
            InternalRefID = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(InternalRefID)));
            BasketOrderNo = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(BasketOrderNo)));
            AuctionNum = IPAddress.HostToNetworkOrder(AuctionNum);
            MktProtectPer = IPAddress.HostToNetworkOrder(MktProtectPer);
            CAClientType = IPAddress.HostToNetworkOrder(CAClientType);
            ClientSettlemenType = IPAddress.HostToNetworkOrder(ClientSettlemenType);
            Leg2Price = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(Leg2Price)));
            TrailPrice= System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(TrailPrice)));
            TrailAmt = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(TrailAmt)));
            BookProfit = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(BookProfit)));
            ATOrderType = IPAddress.HostToNetworkOrder(ATOrderType);
            TrailingOrderRefID = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(TrailingOrderRefID)));
            SORRefId = IPAddress.HostToNetworkOrder(SORRefId);

            // The other fields between TrailingOrderRefID and HandShakingNo are all byte-wide or
            // char data, so nothing is swapped for them.
            HandShakingNo = IPAddress.HostToNetworkOrder(HandShakingNo);
            EMarginDate = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(EMarginDate)));
            EMarginNoOfDays = IPAddress.HostToNetworkOrder(EMarginNoOfDays);
            return this;
        }

    }

    /// <summary>
    /// Older order entry layout. It matches OE_REQUEST up to InternalRefID, then has a 4-byte
    /// Reserved block where BasketType, SORIndicator and SquareOffType sit in the current layout.
    /// It ends after ClientSettlemenType. The two structs are not interchangeable on the wire.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OE_REQUEST_OLD
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public short ExchTcode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProCLi; // 1 byte: proprietary client flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ParticipantCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] CBrokerCode; // 7 byte: CBrokerCode

        public double OrderNum;

        public short SerialNum;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] CoverUncoverFlg;         // 1 byte: cover/uncover flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OpenCloseFlg; // 1 byte: open/close flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode; // 12 bytes: account code 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BookType;         // 2 bytes: book type (book type 41,42) 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BuyOrSell; // 1 bytes: buy or sell indicator Buy => B, Sell => S 

        public int DiscQty;

        public int DiscQtyRemaining;

        public int TotalQtyRemaining;

        public int TotalQty;

        public int QtyFilledToday;

        public int MinFillQty;

        public double Price;

        public double TriggerPrice;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] GoodTillDate; 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MFFlag; // 1 byte: minimum fill flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] AONFlag; // 1 byte: all or none flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] IOCFlag; // 1 byte: IOC flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] GTCFlag; // 1 byte: GTC flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DayFlag; // 1 byte: Day flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] StopLossFlag; // 1 byte: Stop Loss flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MITFlag; // 1 byte: MIT flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MarketType; // 5 bytes: market type 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks; // 24 bytes: remarks

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settlor; // 12 bytes: settlor 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DQFlag; // 1 byte: disclosed quantity flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MKTFlag; // 1 byte: market flag 

        public short GoodTillDays;  // 2 bytes: number of days (for IOC orders) 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ParticipantType;  //1 byte: client type (BCast_client_code) 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlag;       // 1 byte: Source Flag ('O', 'A' or 'M') 

        // following three fields used for client orders through PCOD feature
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BuyBackFlag;  // 1 byte: PCOD flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] GiveUpFlag; // 1 byte: Give up flag 

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] D2C1Flag;     //1 byte: D2C1 flag default to N

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] RetailFIFlag; //1 byte defines retail individual order / FI order

        public double InternalRefID;
 
        /// <summary>
        /// Occupies the slot where the current layout carries its basket and routing bytes, keeping
        /// BasketOrderNo at its expected offset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] Reserved; //4 bytes of reserved space

        public double BasketOrderNo;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;  // 1 byte: Product Identifier

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderSessionType;  //1 byte: Order session type identifier

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SecSeriesInd; //1 byte indicates the security instrument series this order pertains to
                                    //'N' = normal order
                                    //'O' = odd series order
                                    //'F' = previous expiry series order
        public int AuctionNum;  // 4 bytes: unique sequence number associated with the auction carried out on the exchange.

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] HandleInst; // 1 byte: Handle Inst Automated Orders with no Intervention, '2' Automated Orders OR Intervention Brokered

        public short MktProtectPer; // 2 bytes: MarketProtection Percentage 0.00 – 100.00% ; 0.01-0.25 is a default percentage

        public short CAClientType; // 2 bytes: Client type(fi, pro, individual etc) 0 – NEST; 4 and 7 – SLBM; 6 - Pledger; 5 - NCL/SPOS, 1&8 - Super CM

        public short ClientSettlemenType; // 2 bytes: Client Settlement type(early pay in/ early pay out/ normal) 0 – normal; 1 - early pay in; 2 - early pay out 

        /// <summary>
        /// Same symmetric swap as OE_REQUEST.Twiddle, limited to the fields this layout has.
        /// </summary>
        public OE_REQUEST_OLD Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false) return this;

            IntReqHeader.Twiddle();
            ExchTcode = IPAddress.HostToNetworkOrder(ExchTcode);
            OrderNum = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(OrderNum)));
            SerialNum = IPAddress.HostToNetworkOrder(SerialNum);
            DiscQty = IPAddress.HostToNetworkOrder(DiscQty);
            DiscQtyRemaining = IPAddress.HostToNetworkOrder(DiscQtyRemaining);
            TotalQtyRemaining = IPAddress.HostToNetworkOrder(TotalQtyRemaining);
            TotalQty = IPAddress.HostToNetworkOrder(TotalQty);
            QtyFilledToday = IPAddress.HostToNetworkOrder(QtyFilledToday);
            MinFillQty = IPAddress.HostToNetworkOrder(MinFillQty);
            Price = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(Price)));
            TriggerPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(TriggerPrice)));
            GoodTillDays = IPAddress.HostToNetworkOrder(GoodTillDays);
            InternalRefID = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(InternalRefID)));
            BasketOrderNo = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(BasketOrderNo)));
            AuctionNum = IPAddress.HostToNetworkOrder(AuctionNum);
            MktProtectPer = IPAddress.HostToNetworkOrder(MktProtectPer);
            CAClientType = IPAddress.HostToNetworkOrder(CAClientType);
            ClientSettlemenType = IPAddress.HostToNetworkOrder(ClientSettlemenType);
            return this;
            
        }

    }
}
