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
    public struct ORDER_OLD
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
        /// Get or Set Reserved
        /// </summary>      
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] Reserved;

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
        /// Method to Convert Network to Host Byte Order
        /// </summary>
        /// <returns></returns>
        public ORDER_OLD Twiddle()
        {
            // This record has the same numeric fields as ORDER up to ClientSettlemenType, and its
            // swap follows the same global switch.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                // The copy is returned untouched when swapping is disabled. Callers must still use
                // the return value for consistency.
                return this;
            }
            // The nested header is swapped in place on this copy.
            IntRespHeader.Twiddle();
            // The double is swapped through its 64-bit pattern so the order number is kept bit for
            // bit.
            OrderNum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
            BookType = IPAddress.NetworkToHostOrder(BookType);
            BuyOrSell = IPAddress.NetworkToHostOrder(BuyOrSell);
            // Each quantity field is swapped as a 32-bit integer, matching its Int32 layout.
            DiscQty = IPAddress.NetworkToHostOrder(DiscQty);
            DiscQtyRemaining = IPAddress.NetworkToHostOrder(DiscQtyRemaining);
            TotalQtyRemaining = IPAddress.NetworkToHostOrder(TotalQtyRemaining);
            TotalQty = IPAddress.NetworkToHostOrder(TotalQty);
            QtyFilledToday = IPAddress.NetworkToHostOrder(QtyFilledToday);
            MinFillQty = IPAddress.NetworkToHostOrder(MinFillQty);
            // The prices are doubles and go through the bit-preserving 64-bit swap.
            Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
            TriggerPrice= BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
            GoodTillDate = IPAddress.NetworkToHostOrder(GoodTillDate);
            EntryTime = IPAddress.NetworkToHostOrder(EntryTime);
            LastModifiedTime = IPAddress.NetworkToHostOrder(LastModifiedTime);
            ProCLi = IPAddress.NetworkToHostOrder(ProCLi);
            SettlementDays = IPAddress.NetworkToHostOrder(SettlementDays);
            ReasonCode = IPAddress.NetworkToHostOrder(ReasonCode);
            ExchOrderNum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ExchOrderNum)));
            OrdSerialNo = IPAddress.NetworkToHostOrder(OrdSerialNo);
            // The four-char Reserved block lies before BasketOrderNo. It is text, so it is not
            // swapped, and the next numeric field is the double that follows it.
            InternalRefID = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));
            BasketOrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketOrderNo)));
            // AuctionNum is swapped at 32 bits. The char fields placed before it are left as they
            // are.
            AuctionNum = IPAddress.NetworkToHostOrder(AuctionNum);
            MktProtectPer = IPAddress.NetworkToHostOrder(MktProtectPer);
            CAClientType = IPAddress.NetworkToHostOrder(CAClientType);
            ClientSettlemenType = IPAddress.NetworkToHostOrder(ClientSettlemenType);
            // The converted copy is returned and must not be passed through Twiddle again, or its
            // bytes would be reversed back.
            return this;
        }
    }
}
