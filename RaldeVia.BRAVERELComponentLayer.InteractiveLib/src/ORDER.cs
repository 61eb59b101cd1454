using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Consists of the Combined fields used to Place an Order.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct ORDER
    {
        /// <summary>
        /// OWS Header - contains the Reply code.  
        /// </summary>
        public INT_RESP_HEADER IntRespHeader;

        /// <summary>
        /// Get or Set Participant Type
        /// </summary>
        public char ParticipantType;

        /// <summary>
        /// Get or Set Counter Party Broker Code
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] CPBrokerCode;

        /// <summary>
        /// Get or Set SecSuspInd
        /// </summary>
        public char SecSuspInd;

        /// <summary>
        /// Get or Set OrderNum
        /// </summary>
        public double OrderNum;

        /// <summary>
        /// Get or Set Client Account
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;

        /// <summary>
        /// Get or Set Book Type
        /// </summary>
        public Int16 BookType;

        /// <summary>
        /// Get or Set BuyOrSell
        /// </summary>
        public Int16 BuyOrSell;

        /// <summary>
        /// Get or Set Disc Qty
        /// </summary>
        public Int32 DiscQty;

        /// <summary>
        /// Get or Set Disc Qty Remaining
        /// </summary>
        public Int32 DiscQtyRemaining;

        /// <summary>
        /// Get or Set Total Qty Remaining
        /// </summary>
        public Int32 TotalQtyRemaining;

        /// <summary>
        /// Get or Set Total Order Qty
        /// </summary>
        public Int32 TotalQty;

        /// <summary>
        /// Get or Set QtyFilledToday
        /// </summary>
        public Int32 QtyFilledToday;

        /// <summary>
        /// Get or Set Min Fill Qty
        /// </summary>
        public Int32 MinFillQty;

        /// <summary>
        /// Get or Set Price
        /// </summary>
        public double Price;

        /// <summary>
        /// Get or Set TriggerPrice
        /// </summary>
        public double TriggerPrice;

        /// <summary>
        /// Get or Set Good Till Date
        /// </summary>
        public Int32 GoodTillDate;
       
        /// <summary>
        /// Get or Set Order Time
        /// </summary>
        public Int32 EntryTime;

        /// <summary>
        /// Get or Set LastModifiedTime
        /// </summary>
        public Int32 LastModifiedTime;

        /// <summary>
        /// Get or Set Order terms
        /// </summary>
        public ORDER_TERMS OrderTerms;

        /// <summary>
        /// Get or Set BrokerCode
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] BrokerCode;

        /// <summary>
        /// Get or Set Remarks
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] Remarks;

        /// <summary>
        /// Get or Set Settlor
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settlor;

        /// <summary>
        /// Get or Set ProClient
        /// </summary>
        public Int16 ProCLi;

        /// <summary>
        /// Get or Set Settlement Days
        /// </summary>
        public Int16 SettlementDays;

        /// <summary>
        /// Get or Set Reason Code
        /// </summary>
        public Int16 ReasonCode;

        /// <summary>
        /// Get or Set Entity Id
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;

        /// <summary>
        /// Get or Set Exchnage Order Number
        /// </summary>
        public double ExchOrderNum;

        /// <summary>
        /// Get or Set OrdSerialNo
        /// </summary>
        public Int16 OrdSerialNo;

        /// <summary>
        /// Get or Set SecurityId
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;

        /// <summary>
        /// Get or Set ClientId
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        /// <summary>
        /// Get or Set Cover Uncover Flag
        /// </summary>
        public char CoverUncoverFlg;

        /// <summary>
        /// Get or Set OpenCloseFlg
        /// </summary>
        public char OpenCloseFlg;

        /// <summary>
        /// Get or Set Source Flag
        /// </summary>
        public char SourceFlag;

        /// <summary>
        /// Get or Set Exchange Order Number
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] BseExchOrderNum;

        /// <summary>
        /// Get or Set D2C1F Lag
        /// </summary>
        public char D2C1Flag;

        /// <summary>
        /// Gor Set Retail FI Flag
        /// </summary>
        public char RetailFIFlag;

        /// <summary>
        /// Get or Set Internal Ref ID
        /// </summary>
        public double InternalRefID;

        /// <summary>
        ///Get or Set Basket Type
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BasketType;

        /// <summary>
        /// Get or Set SOR Indicator
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SORIndicator;

        /// <summary>
        /// Get or Set SquareOFF Type
        /// </summary>       
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public char[] SquareOffType;

        /// <summary>
        /// Get or Set BasketOrderNo
        /// </summary>
        public double BasketOrderNo;

        /// <summary>
        /// Get or Set OrderCheck
        /// </summary>
        public char OrderCheck;

        /// <summary>
        /// Get or Set ProductID
        /// </summary>
        public char ProductID;

        /// <summary>
        /// Get or Set OrderSessionType
        /// </summary>
        public char OrderSessionType;

        /// <summary>
        /// Get or Set ReplyText
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] ReplyText;

        /// <summary>
        /// Get or Set Sec SeriesInd
        /// </summary>
        public char SecSeriesInd;

        /// <summary>
        /// Get or Set AuctionNumber
        /// </summary>
        public Int32 AuctionNum;
       
        /// <summary>
        /// Get or Set HandlingInstruction
        /// </summary>
        public char HandleInst;
       
        /// <summary>
        /// Get or Set Market Protection for Orders
        /// </summary>
        public Int16 MktProtectPer;
       
        /// <summary>
        /// Get or Set CAClientType
        /// </summary>
        public Int16 CAClientType;
       
        /// <summary>
        /// Get Or set ClientSettlementType
        /// </summary>
        public Int16 ClientSettlemenType;

        /// <summary>
        /// Get or set leg2price
        /// </summary>
        public double Leg2Price;

        /// <summary>
        /// Get or set TrailPrice
        /// </summary>
        public double TrailPrice;

        /// <summary>
        /// Get or set TrailAmt
        /// </summary>
        public double TrailAmt;

        /// <summary>
        /// Get or set BookProfit
        /// </summary>
        public double BookProfit;

        /// <summary>
        /// Get or set Advance Trading Order Type
        /// </summary>
        public Int16 ATOrderType;

        /// <summary>
        /// Get or Set trailing order Ref Id
        /// </summary>
        public double TrailingOrderRefID;

        /// <summary>
        /// Get or set trail at mkt flag
        /// </summary>
        public char TrlAtMktFlag;

        /// <summary>
        /// Get or Set SORRefId
        /// </summary>
        public Int32 SORRefId;

        /// <summary>
        /// Get or Set SubChannel
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] SubChannel;

        /// <summary>
        /// Get or Set User IP Address
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] UserIpAddr;

        /// <summary>
        /// Get or Set ExtReferenceNo
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] ExtReferenceNo;

        /// <summary>
        /// Get or Set F&E Provider
        /// </summary>
        public char FEProvider;

        /// <summary>
        /// Get or Set HandShaking No
        /// </summary>
        public Int32 HandShakingNo;

        /// <summary>
        /// Get or Set Last Updated EBPP Date
        /// </summary>
        public double EMarginDate;

        /// <summary>
        /// Get or Set EMargin period remaining days
        /// </summary>
        public Int16 EMarginNoOfDays;

        /// <summary>
        /// Get or Set Reserved
        /// </summary>               
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public char[] Reserved;

        /// <summary>
        /// Method to Convert Network to Host Byte Order
        /// </summary>
        /// <returns></returns>
        public ORDER Twiddle()
        {
            // When the global switch is off, the record is passed through unchanged, so the
            // received bytes are used as they are.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                // This returns a copy of the struct. Callers must assign the value Twiddle
                // returns, because the original variable is not changed by the call.
                return this;
            }
            // The header converts its own fields in place, as it is a field of this copy.
            IntRespHeader.Twiddle();
            // Order numbers are carried as doubles. They are swapped through their 64-bit pattern
            // so that no numeric conversion can round them.
            OrderNum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
            // The casts repeat the field's own width. They pick the NetworkToHostOrder overload
            // that matches the field's size in the layout, and a wrong width would scramble the
            // value.
            BookType = IPAddress.NetworkToHostOrder(BookType);
            BuyOrSell = IPAddress.NetworkToHostOrder(BuyOrSell);
            // Quantities are 32-bit. For example, network bytes 00 00 01 F4 become 500 on a
            // little-endian host.
            DiscQty = IPAddress.NetworkToHostOrder(DiscQty);
            DiscQtyRemaining = IPAddress.NetworkToHostOrder(DiscQtyRemaining);
            TotalQtyRemaining = IPAddress.NetworkToHostOrder(TotalQtyRemaining);
            TotalQty = IPAddress.NetworkToHostOrder(TotalQty);
            QtyFilledToday = IPAddress.NetworkToHostOrder(QtyFilledToday);
            MinFillQty = IPAddress.NetworkToHostOrder(MinFillQty);
            // Prices use the same bit-preserving double swap. An arithmetic cast would either lose
            // the fraction or fail to reorder the bytes.
            Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
            TriggerPrice= BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
            // The date and time fields are Int32 and are swapped as plain integers. Their meaning
            // is left to the code that reads them.
            GoodTillDate = IPAddress.NetworkToHostOrder(GoodTillDate);
            EntryTime = IPAddress.NetworkToHostOrder(EntryTime);
            LastModifiedTime = IPAddress.NetworkToHostOrder(LastModifiedTime);
            ProCLi = IPAddress.NetworkToHostOrder(ProCLi);
            SettlementDays = IPAddress.NetworkToHostOrder(SettlementDays);
            ReasonCode = IPAddress.NetworkToHostOrder(ReasonCode);
            ExchOrderNum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ExchOrderNum)));
            OrdSerialNo = IPAddress.NetworkToHostOrder(OrdSerialNo);
            // Reference IDs held as doubles go through the bit-level swap so that large
            // identifiers keep every digit.
            InternalRefID = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));
            BasketOrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketOrderNo)));
            // Char and char-array fields such as BasketType, SORIndicator and SquareOffType lie
            // between the numeric fields. They are skipped because a single byte and a text field
            // have no byte order.
            AuctionNum = IPAddress.NetworkToHostOrder(AuctionNum);
            MktProtectPer = IPAddress.NetworkToHostOrder(MktProtectPer);
            CAClientType = IPAddress.NetworkToHostOrder(CAClientType);
            ClientSettlemenType = IPAddress.NetworkToHostOrder(ClientSettlemenType);
            // The price and amount fields past the fields this record shares with ORDER_OLD are
            // also doubles and are swapped at 64 bits.
            Leg2Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Leg2Price)));
            TrailPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailPrice)));
            TrailAmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailAmt)));
            BookProfit = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BookProfit)));
            ATOrderType = IPAddress.NetworkToHostOrder(ATOrderType);
            TrailingOrderRefID = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TrailingOrderRefID)));
            // SORRefId is an Int32 and is swapped as a plain integer.
            SORRefId = IPAddress.NetworkToHostOrder(SORRefId);
            HandShakingNo = IPAddress.NetworkToHostOrder(HandShakingNo);
            EMarginDate = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(EMarginDate)));
            // EMarginNoOfDays has no cast because the field is already Int16, which selects the
            // 16-bit overload directly.
            EMarginNoOfDays = IPAddress.NetworkToHostOrder(EMarginNoOfDays);
            // The converted copy is returned. Converting the same record twice would restore
            // network order.
            return this;
        }
    }
}
