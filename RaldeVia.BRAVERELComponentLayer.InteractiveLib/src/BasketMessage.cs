/*
 * Defines fixed-layout messages for creating a basket and for placing orders in it, as request and
 * response pairs. The marshaller turns each one into raw bytes using declaration order, Pack = 4
 * alignment and the SizeConst array lengths. Every struct has a Twiddle method that, when the
 * global InteractiveTwiddle flag is set, reverses the byte order of its header and of each short,
 * int and double field, leaving one-byte char data untouched. Twiddle changes the struct in place
 * and also returns the changed copy, so a caller can write msg = msg.Twiddle(). A byte reversal is
 * its own inverse, so a second call restores the original order.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Carries a 41-character file name, an action code and a basket id after the request header.
    /// StructLayout defaults to the Ansi character set, so each char marshals as one byte. The name
    /// and Action therefore fill 42 bytes, and Pack = 4 pads to the next 4-byte boundary before
    /// BasketId instead of to 8.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BASKET_ORDER_CREATION_REQ
    {
        public INT_REQUEST_HEADER       intReqHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
        public char[] BasketFileName;  //41 bytes

        public char Action;              //1Byte   

        public double BasketId;          //8 bytes

        /// <summary>
        /// When the flag is off, the struct comes back unchanged. Otherwise the header is swapped
        /// through its own Twiddle, whose returned copy is discarded. BasketId is reversed as raw
        /// bits: DoubleToInt64Bits keeps the exact 8 bytes, HostToNetworkOrder reverses them on a
        /// little-endian host, and Int64BitsToDouble stores them back. The field then holds a
        /// meaningless number until it is swapped again.
        /// </summary>
        public BASKET_ORDER_CREATION_REQ Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
                return this;

            intReqHeader.Twiddle();

            BasketId = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BasketId)));

            return this;
        }
    }

    /// <summary>
    /// Here BasketId comes before Action, the reverse of the creation request. Layout follows
    /// declaration order, so the two messages do not share byte offsets after the header.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BASKET_ORDER_CREATION_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public double BasketId;           //8 Bytes

        public char Action;              //1Byte   

        /// <summary>
        /// Swaps only the response header and BasketId; Action is a single byte and has no byte
        /// order.
        /// </summary>
        public BASKET_ORDER_CREATION_RESP Twiddle()
        {

            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
                return this;

            IntRespHeader.Twiddle();

            BasketId = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BasketId)));

            return this;
        }

    }
    /// <summary>
    /// Holds the order terms, single-character flags and fixed-width account, bank, depository and
    /// settlor text. Only the short, int and double fields need swapping. Any such field added here
    /// must also be added to Twiddle, or it will be sent in host order.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BASKET_ORDER_REQ
    {
        public INT_REQUEST_HEADER intReqHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] buySell;

        public double amount;
        public int quantity;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] AONFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] IOCFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] GTCFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DayFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] sourceflag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MKTFlag;

        public double BasketId;

        public double BasketOrdNo;

        public short BasketOrdSerialNo;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Entity_Id;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Client_Id;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProCLi;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] D2C1Flag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] RetailFIFlag;

        public double InternalRefID;

        public short ExchTcode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ParticipantCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderSessionType;

        public double BankDpTxnId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] UserInfoProg;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] BankCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] BankAccNo;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] DPCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public char[] DpAccNo;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BasketType;
        


        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Price;




        public short PriceType;
        public short MktProtectPer;
        public short CAClientType;
        public short ClientSettlemenType;
        // SEBI Waterfall - BSE & NSE HO setlemnet A/Cs
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] NSeEqSettlor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] NSeDrvSettlor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] BSeEqSettlor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] BSeDrvSettlor;

        /// <summary>
        /// On a little-endian host, quantity 1 (bytes 01 00 00 00) becomes 16777216 (bytes 00 00 00
        /// 01), and PriceType 1 becomes 256. Char arrays such as the settlor, bank and DP fields
        /// are left as they are, since one-byte characters have no byte order.
        /// </summary>
        public BASKET_ORDER_REQ Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
                return this;

            intReqHeader.Twiddle();

            amount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(amount)));
            quantity = System.Net.IPAddress.HostToNetworkOrder(quantity);
            BasketId = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BasketId)));
            BasketOrdNo = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BasketOrdNo)));
            BasketOrdSerialNo = System.Net.IPAddress.HostToNetworkOrder(BasketOrdSerialNo);
            InternalRefID = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));
            ExchTcode = System.Net.IPAddress.HostToNetworkOrder(ExchTcode);
            BankDpTxnId = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BankDpTxnId)));
            PriceType = System.Net.IPAddress.HostToNetworkOrder(PriceType);
            MktProtectPer = System.Net.IPAddress.HostToNetworkOrder(MktProtectPer);
            CAClientType = System.Net.IPAddress.HostToNetworkOrder(CAClientType);
            ClientSettlemenType = System.Net.IPAddress.HostToNetworkOrder(ClientSettlemenType);

            return this;
        }
    }

    /// <summary>
    /// Repeats most of the order request's leading fields, then adds a single Settlor and a
    /// SettType code. It lacks the request's bank, depository and price-type fields, so its layout
    /// differs from the request after Acccode.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BASKET_ORDER_RESP
    {
        public INT_RESP_HEADER intRespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] buySell;

        public double amount;
        public int quantity;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] AONFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] IOCFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] GTCFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] DayFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] sourceflag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MKTFlag;

        public double BasketId;

        public double BasketOrdNo;

        public short BasketOrdSerialNo;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Entity_Id;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Client_Id;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProCLi;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] D2C1Flag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] RetailFIFlag;

        public double InternalRefID;

        public short ExchTcode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ParticipantCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Settlor;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OrderSessionType;

        public short SettType;

        /// <summary>
        /// NetworkToHostOrder performs the same reversal as HostToNetworkOrder. Applied to received
        /// bytes, it yields host-order values; for example, a SettType arriving as bytes 00 02
        /// reads as 2.
        /// </summary>
        public BASKET_ORDER_RESP Twiddle()
        {

            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
                return this;

            intRespHeader.Twiddle();

            amount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(amount)));
            quantity = System.Net.IPAddress.NetworkToHostOrder(quantity);
            BasketId = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketId)));
            BasketOrdNo = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketOrdNo)));
            BasketOrdSerialNo = BasketOrdSerialNo = System.Net.IPAddress.NetworkToHostOrder(BasketOrdSerialNo);
            InternalRefID = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(InternalRefID)));
            ExchTcode = System.Net.IPAddress.NetworkToHostOrder(ExchTcode);
            SettType = System.Net.IPAddress.NetworkToHostOrder(SettType);
            return this;
        }
    }
}
