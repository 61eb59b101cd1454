/*
 * Fixed-layout structures for order requests, replies and rejections, built so that each can be
 * marshaled to or from a flat byte block with sequential fields, 4-byte packing and fixed-length
 * character arrays. Every struct has a Twiddle method that reverses the byte order of its
 * multi-byte numeric fields in place and returns the result. All six Twiddle methods read the same
 * switch, ConstantVariables.InteractiveTwiddle; when it is off they return the struct untouched.
 * The reversal undoes itself, so a value twiddled twice goes back to its first byte order; each
 * value should pass through Twiddle once per conversion.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Field order here is the wire order, because LayoutKind.Sequential places fields in
    /// declaration order. Pack = 4 caps alignment at 4 bytes, so a double may start at offset 12
    /// instead of being pushed to 16. Inserting, removing or resizing any field moves every later
    /// offset.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OE_MF_REQUEST
    {
        /// <summary>
        /// The header comes first, so every field below starts after the header's marshaled size.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;
        public short ExchTcode;

        /// <summary>
        /// ByValArray reserves exactly SizeConst elements inline, here 30, whatever length the
        /// managed array has. Each array below is a fixed slot of its declared width.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public char[] Folio;
        public char Kyc;
        /// <summary>
        /// Doubles and shorts are the only fields Twiddle reorders in this struct, apart from the
        /// header. Single chars and char arrays keep their bytes as stored.
        /// </summary>
        public double OrderNum;
        public Int16 SerialNum;
        public char PurchRedeem;
        public char PurchaseType;
        public double Amount;
        public double Qty;
        public double OrigAmount;
        public double OrigQty;
        public char DpTxnMode;
        public char SourceFlag;
        public char SessionType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;
        public Int16 Settlementtype;
        public char FreqType;
        public char SIPSWPInd;
        public Int16 Validperiod;

        /// <summary>
        /// ArraySubType U1 marshals each char as one unsigned byte, so this slot spans 12 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] StartDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] FacilitatorCode;
        public char FirstChildOrdFlg;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] DPCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public char[] DPAccNo;
        public char MandateType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] SipMandateID;
        public char TxnType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] UCC;
        public char AllUnitFlag;
        public char SwpChildIndicator;

        /// <summary>
        /// Trailing filler that pads the block to its full length. Twiddle leaves it unchanged.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 90)]
        public char[] Reser1;

        /// <summary>
        /// Byte-swaps the numeric fields of the struct it is called on and also returns that
        /// struct. On a readonly field or a temporary value, only the returned struct carries the
        /// change, so callers should use the return value.
        /// </summary>
        public OE_MF_REQUEST Twiddle()
        {
            // With the switch off, numbers keep host byte order and the struct comes back as it
            // was.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // The header is reordered by its own Twiddle first. Its return value is not used here.
            IntReqHeader.Twiddle();
            // On a little-endian host, HostToNetworkOrder turns 0x0102 into 0x0201. On a
            // big-endian host it leaves the value unchanged.
            ExchTcode = IPAddress.HostToNetworkOrder(ExchTcode);
            // A double has no byte-order overload. Its 64 bits are read as a long, reversed, and
            // read back as a double. The double in between is only a byte container, not a
            // meaningful number.
            OrderNum = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
            SerialNum = IPAddress.HostToNetworkOrder(SerialNum);
            Amount = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Amount)));
            Qty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Qty)));
            OrigAmount = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrigAmount)));
            OrigQty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrigQty)));
            Settlementtype = IPAddress.HostToNetworkOrder(Settlementtype);
            Validperiod = IPAddress.HostToNetworkOrder(Validperiod);
            // Char fields, such as PurchRedeem and the arrays, are returned unchanged.
            return this;
        }
    }

    /// <summary>
    /// Reply counterpart of the request above. It drops the SIP and depository fields and adds an
    /// exchange order number and two int time stamps.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OE_MF_REPLY
    {
        public INT_RESP_HEADER IntRespHeader;
        public short ExchTcode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public char[] Folio;

        public char Kyc;
        public double OrderNum;
        public short SerialNum;
        public char PurchRedeem;

        public char PurchaseType;

        public double Amount;
        public double Qty;
        public double OrigAmount;
        public double OrigQty;
        public char DpTxnMode;
        public char SourceFlag;
        public char SessionType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;

        /// <summary>
        /// A 25-element fixed slot. Like every ByValArray here, it is not swapped by Twiddle.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] ExchOrderNum;

        public int EntryTime;
        public int LastModifiedTime;
        public short Settlementtype;
        public char MandateType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] SipMandateID;
        public char TxnType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] UCC;
        public char AllUnitFlag;

        /// <summary>
        /// NetworkToHostOrder performs the same reversal as HostToNetworkOrder. Only the direction
        /// of intent differs, so applying it to a received block converts it to host order.
        /// </summary>
        public OE_MF_REPLY Twiddle()
        {
            // Uses the same switch as the requests, so both directions are either swapped or left
            // alone together.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            ExchTcode = IPAddress.NetworkToHostOrder(ExchTcode);
            OrderNum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
            SerialNum = IPAddress.NetworkToHostOrder(SerialNum);
            Amount = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Amount)));
            Qty = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Qty)));
            OrigAmount = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrigAmount)));
            OrigQty = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrigQty)));
            // The 4-byte time fields get a full 4-byte reversal: 0x01020304 becomes 0x04030201 on
            // a little-endian host.
            EntryTime = IPAddress.NetworkToHostOrder(EntryTime);
            LastModifiedTime = IPAddress.NetworkToHostOrder(LastModifiedTime);
            Settlementtype = IPAddress.NetworkToHostOrder(Settlementtype);
            return this;
        }
    }

    /// <summary>
    /// A request layout with scheme, holder and nominee details. Its numeric fields, including the
    /// three holding shares, are listed in Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OE_MFD_REQUEST
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public short ExchTcode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SchemeId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] OldSchemeId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] AmcId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        public double OrderNum;
        public short SerialNum;
        public double Amount;
        public double Qty;
        public double NAVValue;
        public char PurchRedeem;
        public char OrdAddnFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] ClientType;
        public char ProductId;
        public short Settlementtype;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] TransType;
        public char SourceFlag;
        public char ReinvestFlag;
        /// <summary>
        /// SipRefId is a double, so it is swapped through its 64-bit pattern like the amounts.
        /// </summary>
        public double SipRefId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] Folio;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] Holder1;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] Holder2;
        public char TransIndicator;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] sHolder1Type;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] sHolder2Type;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sFirstNominee;
        /// <summary>
        /// Each holding share is a 2-byte short that sits right after its 50-element nominee array.
        /// All three are reordered by Twiddle.
        /// </summary>
        public short iFirstHoldPer;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sSecondNominee;
        public short iSecondHoldPer;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sThirdNominee;
        public short iThirdHoldPer;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] UserIpAddr;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public char[] Remark;

        /// <summary>
        /// Swaps seven numeric fields plus the header, in declaration-independent order. Each field
        /// is handled on its own, so the order of the statements does not matter.
        /// </summary>
        public OE_MFD_REQUEST Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntReqHeader.Twiddle();
            ExchTcode = IPAddress.HostToNetworkOrder(ExchTcode);
            OrderNum = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
            SerialNum = IPAddress.HostToNetworkOrder(SerialNum);
            Amount = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Amount)));
            Qty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Qty)));
            // NAVValue needs the same long round trip as the other doubles.
            NAVValue = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NAVValue)));
            Settlementtype = IPAddress.HostToNetworkOrder(Settlementtype);
            SipRefId = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(SipRefId)));
            // The three holding shares use the short overload, so only their two bytes are
            // exchanged.
            iFirstHoldPer = IPAddress.HostToNetworkOrder(iFirstHoldPer);
            iSecondHoldPer = IPAddress.HostToNetworkOrder(iSecondHoldPer);
            iThirdHoldPer = IPAddress.HostToNetworkOrder(iThirdHoldPer);
            return this;
        }
    }

    /// <summary>
    /// A request moving between two securities, so it carries From and To pairs for security and
    /// AMC ids. It also has a second NAV value, ToNAVValue.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OE_STP_REQUEST
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public short ExchTcode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] FromSecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] ToSecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] FromAmcId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] ToAmcId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public char[] Folio;
        public char Kyc;
        public double OrderNum;
        public Int16 SerialNum;
        public char BuyOrSell;
        public char PurchaseType;
        public double Amount;
        public double Qty;
        public double OrigAmount;
        public double OrigQty;
        public char OrdAddnFlag;
        public char DpTxnType;
        public char SourceFlag;
        public char SessionType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;
        public Int16 Settlementtype;
        public char FreqType;
        public char SIPSWPInd;
        public Int16 SIPPeriod;

        /// <summary>
        /// Stored as one byte per element, like StartDate in the first request.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] SIPStartDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] FacilitatorCode;
        public char FirstChildOrdFlg;

        /// <summary>
        /// DPCode and DPAccNo are 10 elements here, where the first request uses 12 and 18. The two
        /// request layouts are not interchangeable.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] DPCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] DPAccNo;
        public double NAVValue;
        public double ToNAVValue;
        public char TxnType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] UCC;
        public char AllUnitFlag;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public char[] Reser1;

        /// <summary>
        /// Covers the same amount and quantity fields as the first request, plus SIPPeriod and both
        /// NAV values.
        /// </summary>
        public OE_STP_REQUEST Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntReqHeader.Twiddle();
            ExchTcode = IPAddress.HostToNetworkOrder(ExchTcode);
            OrderNum = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
            SerialNum = IPAddress.HostToNetworkOrder(SerialNum);
            Amount = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Amount)));
            Qty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Qty)));
            OrigAmount = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrigAmount)));
            OrigQty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrigQty)));
            Settlementtype = IPAddress.HostToNetworkOrder(Settlementtype);
            // SIPPeriod sits where Validperiod sits in the first request and is swapped the same
            // way as a 2-byte short.
            SIPPeriod = IPAddress.HostToNetworkOrder(SIPPeriod);
            NAVValue = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NAVValue)));
            // ToNAVValue is swapped separately from NAVValue. Leaving it out would keep host order
            // for only that field.
            ToNAVValue = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(ToNAVValue)));
            return this;
        }
    }

    /// <summary>
    /// Response for the two-security request. It adds one-byte start and end date slots, the
    /// exchange order number, time stamps and a single NAV value.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OE_STP_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public short ExchTcode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] FromSecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] ToSecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] FromAMCId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] ToAmcId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public char[] Folio;
        public char Kyc;

        /// <summary>
        /// Twenty one-byte elements, wider than the 12-element start date in the requests.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] StartDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] EndDate;
        public double OrderNum;
        public short SerialNum;
        public char BuyOrSell;
        public char PurchaseType;
        public double Amount;
        public double Qty;
        public double OrigAmount;
        public double OrigQty;
        public char OrdAddnFlag;
        public char DpTxnType;
        public char SourceFlag;
        public char SessionType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;
        public short Settlementtype;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] ExchOrderNum;
        public int EntryTime;
        public int LastModifiedTime;
        public double NAVValue;
        public char TxnType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] UCC;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public char[] Reser1;

        /// <summary>
        /// Converts with HostToNetworkOrder even though this is a response. The byte reversal is
        /// identical, so the result matches NetworkToHostOrder.
        /// </summary>
        public OE_STP_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            ExchTcode = IPAddress.HostToNetworkOrder(ExchTcode);
            OrderNum = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
            SerialNum = IPAddress.HostToNetworkOrder(SerialNum);
            Amount = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Amount)));
            Qty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Qty)));
            OrigAmount = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrigAmount)));
            OrigQty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrigQty)));
            Settlementtype = IPAddress.HostToNetworkOrder(Settlementtype);
            // EntryTime and LastModifiedTime are ints, so the 4-byte overload is chosen by their
            // type.
            EntryTime = IPAddress.HostToNetworkOrder(EntryTime);
            LastModifiedTime = IPAddress.HostToNetworkOrder(LastModifiedTime);
            NAVValue = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NAVValue)));
            return this;
        }
    }

    /// <summary>
    /// Rejection layout. It matches the response field for field through NAVValue, then inserts
    /// ReplyCode and a 1000-element ReplyText before TxnType and UCC. Unlike the response, it has
    /// no AllUnitFlag or reserved-field change.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OE_STP_REJ
    {
        public INT_RESP_HEADER IntRespHeader;
        public short ExchTcode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] FromSecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] ToSecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] FromAMCId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] ToAmcId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public char[] Folio;
        public char Kyc;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] StartDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] EndDate;
        public double OrderNum;
        public short SerialNum;
        public char BuyOrSell;
        public char PurchaseType;
        public double Amount;
        public double Qty;
        public double OrigAmount;
        public double OrigQty;
        public char OrdAddnFlag;
        public char DpTxnType;
        public char SourceFlag;
        public char SessionType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;
        public short Settlementtype;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] ExchOrderNum;
        public int EntryTime;
        public int LastModifiedTime;
        public double NAVValue;
        /// <summary>
        /// A 2-byte code, reordered in Twiddle like the other shorts.
        /// </summary>
        public short ReplyCode;

        /// <summary>
        /// The largest slot in the file. Its 1000 elements dominate the size of this struct and are
        /// not swapped.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
        public char[] ReplyText;
        public char TxnType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] UCC;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public char[] Reser1;

        /// <summary>
        /// Same steps as the response's Twiddle, with ReplyCode as the one extra swapped field.
        /// </summary>
        public OE_STP_REJ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            ExchTcode = IPAddress.HostToNetworkOrder(ExchTcode);
            OrderNum = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
            SerialNum = IPAddress.HostToNetworkOrder(SerialNum);
            Amount = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Amount)));
            Qty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Qty)));
            OrigAmount = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrigAmount)));
            OrigQty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrigQty)));
            Settlementtype = IPAddress.HostToNetworkOrder(Settlementtype);
            EntryTime = IPAddress.HostToNetworkOrder(EntryTime);
            LastModifiedTime = IPAddress.HostToNetworkOrder(LastModifiedTime);
            NAVValue = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NAVValue)));
            // ReplyCode is swapped last, but each swap is independent, so its position in the
            // sequence has no effect.
            ReplyCode = IPAddress.HostToNetworkOrder(ReplyCode);
            return this;
        }
    }
}
