/*
 * Defines fixed-layout message structures for mutual-fund order requests, rejections,
 * modify/cancel queries, activity queries and order queries, laid out sequentially with 4-byte
 * packing so they can be marshaled to and from raw byte buffers. Each structure has a Twiddle
 * method that reverses the byte order of its multi-byte numeric fields when
 * ConstantVariables.InteractiveTwiddle is set. Request structures call HostToNetworkOrder before
 * sending, and response structures call NetworkToHostOrder after receiving. Container responses
 * first convert their own header and count, then pass their single embedded sub-record to that
 * record's Twiddle. Char fields and ByValArray char arrays are never swapped, since under the
 * default Ansi struct marshaling each character is one byte.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    #region INT_MFD_REQUEST
    ///<summary>STP_MFD_REQUEST</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct STP_MFD_REQUEST
    {
        ///<summary>INT_REQUEST_HEADER</summary>
        public INT_REQUEST_HEADER IntRespHeader;
        ///<summary>short ExchTcode</summary>
        public Int16 ExchTcode;
        ///<summary>char[12] ClientId </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        ///<summary>char[12] EntityId </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        ///<summary>char[30] SchemeId </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SchemeId;
        ///<summary>char[30] OldSchemeId </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] OldSchemeId;
        ///<summary>char[30] AmcId   </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] AmcId;
        ///<summary>double OrderNum</summary>
        public double OrderNum;
        ///<summary>short SerialNum</summary>
        public Int16 SerialNum;
        ///<summary>char SipSwpInd</summary>
        public char SipSwpInd;
        ///<summary>char SipType</summary>
        public char SipType;
        ///<summary>double Amount</summary>
        public double Amount;
        ///<summary>double Qty</summary>
        public double Qty;
        ///<summary>double NAVValue</summary>
        public double NAVValue;
        ///<summary>char[20] StartDate</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] StartDate;
        ///<summary>char FrequencyType</summary>
        public char FrequencyType;
        ///<summary>int FreqIntv</summary>
        public Int32 FreqIntv;
        ///<summary>char Sipstatus</summary>
        public char Sipstatus;
        ///<summary>int Validperiod</summary>
        public Int32 Validperiod;
        ///<summary>short AccType</summary>
        public Int16 AccType;
        ///<summary>char BuyOrSell</summary>
        public char BuyOrSell;
        ///<summary>char OrdAddnFlag</summary>
        public char OrdAddnFlag;
        ///<summary>char[2] ClientType</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] ClientType;
        ///<summary>char ProductId</summary>
        public char ProductId;
        ///<summary>short Settlementtype</summary>
        public Int16 Settlementtype;
        ///<summary>char[5] TransType</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] TransType;
        ///<summary>char SourceFlag</summary>
        public char SourceFlag;
        ///<summary>char ReinvestFlag</summary>
        public char ReinvestFlag;
        ///<summary>double SipRefId</summary>
        public double SipRefId;
        ///<summary>char[16] Folio</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] Folio;
        ///<summary>char[60] Holder1</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] Holder1;
        ///<summary>char[60] Holder2</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] Holder2;
        ///<summary>char TransIndicator</summary>
        public char TransIndicator;
        ///<summary>char[30] sHolder1Type</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] sHolder1Type;
        ///<summary>char[30] sHolder2Type</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] sHolder2Type;
        ///<summary>char[50] sFirstNominee  </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sFirstNominee;
        ///<summary>short iFirstHoldPer</summary>
        public Int16 iFirstHoldPer;
        ///<summary>char[50] sSecondNominee</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sSecondNominee;
        ///<summary>short iSecondHoldPer </summary>
        public Int16 iSecondHoldPer;
        ///<summary>char[50] sThirdNominee </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sThirdNominee;
        ///<summary>short iThirdHoldPer</summary>
        public Int16 iThirdHoldPer;
        ///<summary>char[15] IpAddress</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] IpAddress;
        ///<summary>char[48] Remark</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public char[] Remark;

        /// <summary>
        /// Converts this outgoing request's numeric fields from host to network byte order in place
        /// and also returns the converted copy. Because every swap is a plain byte reversal,
        /// calling it twice on a little-endian host restores the original values. Call it exactly
        /// once, just before marshaling to bytes, and don't do arithmetic on the struct afterwards.
        /// </summary>
        public STP_MFD_REQUEST Twiddle()
        {
            // When the flag is off, no field is touched and an unchanged copy is returned, so the
            // same call site works whether or not byte swapping is needed.
            if (!ConstantVariables.InteractiveTwiddle) { return this; }

            // Calling Twiddle directly on the header field lets any in-place change reach this
            // struct's copy. The returned value is discarded, so only changes made in place take
            // effect.
            this.IntRespHeader.Twiddle();

            // Example: ExchTcode 258 (bytes 0x01 0x02) becomes 513 on a little-endian host, so the
            // bytes on the wire read 0x01 0x02 in big-endian order.
            this.ExchTcode = System.Net.IPAddress.HostToNetworkOrder(this.ExchTcode);

            // A double has no byte-order overload, so its 8-byte image is reinterpreted as a long,
            // swapped, and reinterpreted back. Example: 1.0 has bits 0x3FF0000000000000 and
            // becomes 0x000000000000F03F, a meaningless tiny value that is only correct as wire
            // bytes.
            this.OrderNum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(this.OrderNum)));

            // SerialNum is a 2-byte field, so the Int16 overload swaps exactly its two bytes.
            this.SerialNum = System.Net.IPAddress.HostToNetworkOrder(this.SerialNum);

            // Amount, Qty and NAVValue use the same bit-reinterpretation swap as OrderNum. Any new
            // double field needs this same pattern, or it will go out in host order.
            this.Amount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(this.Amount)));

            this.Qty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(this.Qty)));

            this.NAVValue = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(this.NAVValue)));

            // Example: a FreqIntv of 1 (0x00000001) becomes 0x01000000, which reads as 16777216 in
            // host order.
            this.FreqIntv = System.Net.IPAddress.HostToNetworkOrder(this.FreqIntv);

            this.Validperiod = System.Net.IPAddress.HostToNetworkOrder(this.Validperiod);

            // AccType and Settlementtype are Int16, so they use the two-byte overload. The
            // single-byte char fields between them need no conversion.
            this.AccType = System.Net.IPAddress.HostToNetworkOrder(this.AccType);

            this.Settlementtype = System.Net.IPAddress.HostToNetworkOrder(this.Settlementtype);

            // SipRefId is a double, so it needs the bit-reinterpretation swap even though it is
            // used as an identifier.
            this.SipRefId= BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(this.SipRefId)));

            // The three Int16 fields that follow the nominee name arrays are each swapped. The
            // nominee, holder, IP and remark char arrays next to them are left as they are.
            this.iFirstHoldPer = System.Net.IPAddress.HostToNetworkOrder(this.iFirstHoldPer);

            this.iSecondHoldPer = System.Net.IPAddress.HostToNetworkOrder(this.iSecondHoldPer);

            this.iThirdHoldPer = System.Net.IPAddress.HostToNetworkOrder(this.iThirdHoldPer);

            // Returns a copy of the struct. The caller's variable has already changed in place, so
            // either the return value or the original variable holds the converted data.
            return this;
        }

    }
    #endregion

    #region   OE_MF_REJ
    ///<summary>OE_MF_REJ</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct OE_MF_REJ
    {
        ///<summary>INT_RESP_HEADER</summary>
        public INT_RESP_HEADER IntRespHeader;
        ///<summary>short ExchTcode</summary>
        public Int16 ExchTcode;
        ///<summary>char[30] SecurityId</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityId;
        ///<summary>char[12] EntityId</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        ///<summary>char[12] ClientId</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        ///<summary>char[12] Acccode</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;
        ///<summary>char[17] Folio</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public char[] Folio;
        ///<summary>char Kyc</summary>
        public char Kyc;
        ///<summary>double OrderNum</summary>
        public double OrderNum;
        ///<summary>short SerialNum</summary>
        public Int16 SerialNum;
        ///<summary>char PurchRedeem</summary>
        public char PurchRedeem;
        ///<summary>char PurchaseType</summary>
        public char PurchaseType;
        ///<summary>double Amount</summary>
        public double Amount;
        ///<summary>double Qty</summary>
        public double Qty;
        ///<summary>double OrigAmount</summary>
        public double OrigAmount;
        ///<summary>double OrigQty</summary>
        public double OrigQty;
        ///<summary>char DpTxnMode</summary>
        public char DpTxnMode;
        ///<summary>char SourceFlag</summary>
        public char SourceFlag;
        ///<summary>char SessionType</summary>
        public char SessionType;
        ///<summary>char[24] Remarks</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;
        ///<summary>char[25] ExchOrderNum</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] ExchOrderNum;
        ///<summary>int EntryTime</summary>
        public int EntryTime;
        ///<summary>int LastModifiedTime</summary>
        public int LastModifiedTime;
        ///<summary>short ReplyCode</summary>
        public Int16 ReplyCode;
        ///<summary>char[1000] ReplyText</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
        public char[] ReplyText;
        ///<summary>short Settlementtype</summary>
        public Int16 Settlementtype;
        ///<summary>char MandateType</summary>
        public char MandateType;
        ///<summary>char[20] SipMandateID</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] SipMandateID;
        ///<summary>char TxnType</summary>
        public char TxnType;
        ///<summary>char[12] UCC</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] UCC;
        ///<summary>char AllUnitFlag</summary>
        public char AllUnitFlag;

        /// <summary>
        /// Converts a received rejection message from network to host byte order after it has been
        /// marshaled from bytes. It mirrors the request conversion but uses NetworkToHostOrder,
        /// which performs the same byte reversal. Applying it a second time undoes the conversion.
        /// </summary>
        public OE_MF_REJ Twiddle()
        {
            // With the flag off, the raw values are returned as they were marshaled.
            if (!ConstantVariables.InteractiveTwiddle) { return this; }

            // The response header converts itself in place, the same way the request header does
            // in outgoing messages.
            this.IntRespHeader.Twiddle();

            // Example: wire bytes 0x00 0x05 marshal to 1280 on a little-endian host, and this swap
            // restores 5.
            this.ExchTcode = System.Net.IPAddress.NetworkToHostOrder(this.ExchTcode);

            // OrderNum, Amount, Qty, OrigAmount and OrigQty each arrive as 8 big-endian bytes.
            // They must be swapped as a long image before their double values make sense.
            this.OrderNum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrderNum)));

            this.SerialNum = System.Net.IPAddress.NetworkToHostOrder(this.SerialNum);

            this.Amount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.Amount)));

            this.Qty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.Qty)));

            this.OrigAmount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrigAmount)));

            this.OrigQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrigQty)));

            // EntryTime and LastModifiedTime are 4-byte ints. Example: a raw 0x3C000000 becomes
            // 60.
            this.EntryTime = System.Net.IPAddress.NetworkToHostOrder(this.EntryTime);

            this.LastModifiedTime = System.Net.IPAddress.NetworkToHostOrder(this.LastModifiedTime);

            // ReplyCode is converted, but the 1000-character ReplyText is single-byte text and
            // needs no swap.
            this.ReplyCode = System.Net.IPAddress.NetworkToHostOrder(this.ReplyCode);

            // Settlementtype is the last multi-byte field in this layout. The trailing mandate,
            // transaction-type, UCC and flag fields are all char-based.
            this.Settlementtype = System.Net.IPAddress.NetworkToHostOrder(this.Settlementtype);

            // Returns the converted copy, which the caller typically assigns back or uses
            // directly.
            return this;
        }
    }
    #endregion

    #region INT_MF_ORD_MOD_CAN_QRY_RESP

    ///<summary>INT_MF_ORD_MOD_CAN_QRY_RESP</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_MF_ORD_MOD_CAN_QRY_RESP
    {
        ///<summary>INT_RESP_HEADER</summary>
        public INT_RESP_HEADER IntRespHeader;
        ///<summary>char MsgType</summary>
        public Char MsgType;
        ///<summary>short TotRecords</summary>
        public Int16 TotRecords;
        ///<summary>SUB_MF_ORD_MOD_CAN_QRY_RESP[1] SubRespRecords</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public SUB_MF_ORD_MOD_CAN_QRY_RESP[] SubRespRecords;

        /// <summary>
        /// Converts a modify/cancel query response envelope: first its header, then the record
        /// count, then the one embedded sub-record.
        /// </summary>
        public INT_MF_ORD_MOD_CAN_QRY_RESP Twiddle()
        {
            // When the flag is off, the nested record is also left unconverted, because the early
            // return skips the loop.
            if (!ConstantVariables.InteractiveTwiddle) { return this; }

            this.IntRespHeader.Twiddle();

            // TotRecords is converted for callers to read, but the loop below does not use it as a
            // bound.
            this.TotRecords = System.Net.IPAddress.NetworkToHostOrder(this.TotRecords);

            // The loop visits exactly one element, matching SizeConst = 1. SubRespRecords must be
            // non-null with at least one element, as it is after marshaling. Array elements are
            // structs, so the indexed Twiddle call updates the element inside the array in place.
            for (int i = 0; i < 1; i++) { this.SubRespRecords[i].Twiddle(); }

            // The returned copy shares the same SubRespRecords array reference, so the converted
            // sub-record is visible through both the copy and the original.
            return this;
        }
    }

    ///<summary>SUB_MF_ORD_MOD_CAN_QRY_RESP</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct SUB_MF_ORD_MOD_CAN_QRY_RESP
    {
        ///<summary>char[6] ExcgId</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public char[] ExcgId;
        ///<summary>char[30] SecurityId</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public char[] SecurityId;
        ///<summary>char[12] EntityId</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] EntityId;
        ///<summary>char[12] ClientId</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] ClientId;
        ///<summary>char[12] Acccode</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] Acccode;
        ///<summary>char[17] Folio</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17, ArraySubType = UnmanagedType.U1)]
        public char[] Folio;
        ///<summary>char Kyc</summary>
        public char Kyc;
        ///<summary>double OrderNum</summary>
        public double OrderNum;
        ///<summary>short SerialNum</summary>
        public Int16 SerialNum;
        ///<summary>char PurchRedeem</summary>
        public char PurchRedeem;
        ///<summary>char PurchaseType</summary>
        public char PurchaseType;
        ///<summary>double Amount</summary>
        public double Amount;
        ///<summary>double Qty</summary>
        public double Qty;
        ///<summary>double OrigAmount</summary>
        public double OrigAmount;
        ///<summary>double OrigQty</summary>
        public double OrigQty;
        ///<summary>char DpTxnType</summary>
        public char DpTxnType;
        ///<summary>char SourceFlag</summary>
        public char SourceFlag;
        ///<summary>char SessionType</summary>
        public char SessionType;
        ///<summary>char[24] Remarks</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = UnmanagedType.U1)]
        public char[] Remarks;
        ///<summary>char[25] ExchOrderNum</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] ExchOrderNum;
        ///<summary>char[20] OrderDateTime</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] OrderDateTime;
        ///<summary>short Settlementtype</summary>
        public Int16 Settlementtype;
        ///<summary>char status</summary>
        public char status;

        /// <summary>
        /// Converts one modify/cancel query record from network to host order. It has no header of
        /// its own, so the enclosing response converts the header, and this method only handles the
        /// record's double and Int16 fields.
        /// </summary>
        public SUB_MF_ORD_MOD_CAN_QRY_RESP Twiddle()
        {
            // The flag is checked again here, so calling this directly on a standalone record
            // behaves the same as calling it through the envelope.
            if (!ConstantVariables.InteractiveTwiddle) { return this; }

            // This is the same 8-byte reinterpretation swap used for doubles throughout the file.
            // Without it, OrderNum would hold reversed bytes.
            this.OrderNum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrderNum)));
            
            // SerialNum is the only Int16 among the leading fields. The ID, folio and KYC fields
            // are single-byte characters.
            this.SerialNum = System.Net.IPAddress.NetworkToHostOrder(this.SerialNum);

            // Amount, Qty, OrigAmount and OrigQty are converted one by one in layout order. The
            // order of these independent swaps does not affect the result.
            this.Amount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.Amount)));

            this.Qty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.Qty)));

            this.OrigAmount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrigAmount)));

            this.OrigQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrigQty)));

            // Settlementtype is the last numeric field. OrderDateTime and status are character
            // data and stay as received.
            this.Settlementtype = System.Net.IPAddress.NetworkToHostOrder(this.Settlementtype);

            // Returns the converted record, which the envelope's loop discards because the array
            // element was already updated in place.
            return this;
        }
    }

    #endregion

    #region INT_MFD_ACTIVITY_QRY_REQ

    ///<summary>INT_MFD_ACTIVITY_QRY_REQ</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_MFD_ACTIVITY_QRY_REQ
    {
        ///<summary>INT_REQUEST_HEADER</summary>
        public INT_REQUEST_HEADER IntReqHeader;
        ///<summary>double OrderNum</summary>
        public double OrderNum;
        ///<summary>char Source</summary>
        public char Source;

        /// <summary>
        /// Prepares an activity query request for sending. Its header and OrderNum are
        /// byte-swapped, and Source is a single char that needs no conversion.
        /// </summary>
        public INT_MFD_ACTIVITY_QRY_REQ Twiddle()
        {
            // With the flag off, the request is returned ready to marshal in host order.
            if (!ConstantVariables.InteractiveTwiddle) { return this; }

            // The request header is converted in place, the same way as in the order request
            // structure.
            this.IntReqHeader.Twiddle();

            // OrderNum is a double, so its bits are reversed through a long. Example: 1.0 goes out
            // as the bytes 0x3F 0xF0 followed by six zero bytes.
            this.OrderNum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(this.OrderNum)));
          
            // Returns the converted copy for marshaling into the send buffer.
            return this;
        }
    }

    #endregion

    #region INT_MFD_ORDER_QRY_RESP
    ///<summary>INT_MFD_ORDER_QRY_RESP</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_MFD_ORDER_QRY_RESP
    {
        ///<summary>INT_RESP_HEADER</summary>
        public INT_RESP_HEADER IntRespHeader;
        ///<summary>char MsgType</summary>
        public Char MsgType;
        ///<summary>short TotRecords</summary>
        public Int16 TotRecords;
        ///<summary>SUB_MFD_ORDER_QRY_RESP[1] SubRespRecords</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public SUB_MFD_ORDER_QRY_RESP[] SubRespRecords;

        /// <summary>
        /// Converts an order query response envelope: header, record count, then its single
        /// embedded order record.
        /// </summary>
        public INT_MFD_ORDER_QRY_RESP Twiddle()
        {
            // Skipping here also leaves the nested record in wire order.
            if (!ConstantVariables.InteractiveTwiddle) { return this; }

            // The header conversion happens in place on the field. The discarded return value does
            // not matter.
            this.IntRespHeader.Twiddle();

            // TotRecords becomes readable in host order. Example: raw 0x0100 becomes 1.
            this.TotRecords = System.Net.IPAddress.NetworkToHostOrder(this.TotRecords);

            // Only index 0 is converted, matching SizeConst = 1. A null or empty array here would
            // throw, so this must run only on a marshaled instance.
            for (int i = 0; i < 1; i++) { this.SubRespRecords[i].Twiddle(); }

            // The returned copy references the same record array, which now holds the converted
            // record.
            return this;
        }
    }
    ///<summary>SUB_MFD_ORDER_QRY_RESP</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct SUB_MFD_ORDER_QRY_RESP
    {
        ///<summary>char[12] Source</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] Source;
        ///<summary>char[12] EntityId</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] EntityId;
        ///<summary>char[12] ClientId</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] ClientId;
        ///<summary>char[12] Acccode</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] Acccode;
        ///<summary>double OrderNum</summary>
        public double OrderNum;
        ///<summary>short SerialNum</summary>
        public Int16 SerialNum;
        ///<summary>char[6] ExcgId</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public char[] ExcgId ;
        ///<summary>char[30] SchemeId</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public char[] SchemeId  ;
        ///<summary>char[200] SchemeName</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200, ArraySubType = UnmanagedType.U1)]
        public char[] SchemeName ;
        ///<summary>char PurchRedeem</summary>
        public char PurchRedeem;
        ///<summary>char PurchaseType</summary>
        public char PurchaseType;
        ///<summary>double Amount</summary>
        public double Amount;
        ///<summary>double Qty</summary>
        public double Qty;
        ///<summary>double OrigAmount</summary>
        public double OrigAmount;
        ///<summary>double OrigQty</summary>
        public double OrigQty;
        ///<summary>char SessionType</summary>
        public char SessionType;
        ///<summary>char[24] Remarks</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = UnmanagedType.U1)]
        public char[] Remarks;
        ///<summary>char[25] ExchOrderNum</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] ExchOrderNum;
        ///<summary>char[20] OrderDateTime</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] OrderDateTime;
        ///<summary>char[5] TransType</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public char[] TransType;
        ///<summary>short Transcode</summary>
        public Int16 Transcode;
        ///<summary>char status</summary>
        public char status;
        ///<summary>char channel</summary>
        public char channel;
        ///<summary>short Settlementtype</summary>
        public Int16 Settlementtype;
        ///<summary>char DpTxnMode</summary>
        public char DpTxnMode;
        ///<summary>char[30] DPId</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public char[] DPId;
        ///<summary>char[30] DPAccCode</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public char[] DPAccCode;
        ///<summary>char[16] Folio</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public char[] Folio;
        ///<summary>char Kyc</summary>
        public char Kyc;
        ///<summary>double LastNAV</summary>
        public double LastNAV;
        ///<summary>char[20] NAVDate</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] NAVDate;
        ///<summary>char[30] AmcId</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] AmcId ;
        ///<summary>char[60] Holder1</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] Holder1;
        ///<summary>char[60] Holder2</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] Holder2 ;
        ///<summary>char TransIndicator</summary>
        public char TransIndicator;
        ///<summary>double SipRefId</summary>
        public double SipRefId;
        ///<summary>char[128] RejectionReason</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public char[] RejectionReason;
        ///<summary>char[30] sSecondHolderType</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] sSecondHolderType;
        ///<summary>char[30] sThirdHolderType</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] sThirdHolderType;
        ///<summary>char[50] sFirstNominee</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sFirstNominee ;
        ///<summary>char[50] sFirstNomineeRelation</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sFirstNomineeRelation;
        ///<summary>short iFirstHoldPer</summary>
        public Int16 iFirstHoldPer;
        ///<summary>char[50] sSecondNominee</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sSecondNominee ;
        ///<summary>char[50] sSecondNomineeRelation</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sSecondNomineeRelation;
        ///<summary>short iSecondHoldPer</summary>
        public Int16 iSecondHoldPer;
        ///<summary>char[50] sThirdNominee</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sThirdNominee;
        ///<summary>char[50] sThirdNomineeRelation</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sThirdNomineeRelation;
        ///<summary>short iThirdHoldPer</summary>
        public Int16 iThirdHoldPer;
        ///<summary>char[15] FacilitatorCode</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] FacilitatorCode;
        ///<summary>char[48] SchCategory</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public char[] SchCategory;
        ///<summary>char[48] Ord_Remarks</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public char[] Ord_Remarks;
        ///<summary>char[5] TxnType</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public char[] TxnType;
        ///<summary>char[12] UCC</summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12,ArraySubType = UnmanagedType.U1)]
        public char[] UCC;

        /// <summary>
        /// Converts one order query record from network to host order. It covers its double and
        /// Int16 fields; the many text fields, such as scheme, DP, holder and nominee fields, are
        /// single-byte arrays and stay untouched.
        /// </summary>
        public SUB_MFD_ORDER_QRY_RESP Twiddle()
        {
            // With the flag off, the record's numeric fields keep their marshaled bytes.
            if (!ConstantVariables.InteractiveTwiddle) { return this; }

            // OrderNum uses the long-reinterpretation swap needed for every double in these
            // layouts.
            this.OrderNum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrderNum)));

            this.SerialNum = System.Net.IPAddress.NetworkToHostOrder(this.SerialNum);

            // Amount, Qty, OrigAmount and OrigQty follow the same pattern. If one is left out, it
            // reads as a garbage magnitude on a little-endian host.
            this.Amount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.Amount)));

            this.Qty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.Qty)));

            this.OrigAmount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrigAmount)));

            this.OrigQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrigQty)));

            // Settlementtype comes before LastNAV in the layout, but each field is swapped on its
            // own, so the statement order is free.
            this.Settlementtype = System.Net.IPAddress.NetworkToHostOrder(this.Settlementtype);

            // LastNAV and SipRefId are doubles further down the layout, separated from the earlier
            // amounts by character fields.
            this.LastNAV = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.LastNAV)));

            this.SipRefId = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.SipRefId)));

            // Transcode is an Int16 that sits between TransType and status in the layout.
            this.Transcode = System.Net.IPAddress.NetworkToHostOrder(this.Transcode);

            // The three Int16 values that follow the nominee name and relation arrays are
            // converted. Those char arrays are left as received.
            this.iFirstHoldPer = System.Net.IPAddress.NetworkToHostOrder(this.iFirstHoldPer);

            this.iSecondHoldPer = System.Net.IPAddress.NetworkToHostOrder(this.iSecondHoldPer);

            this.iThirdHoldPer = System.Net.IPAddress.NetworkToHostOrder(this.iThirdHoldPer);

            // Returns the converted record. The envelope's loop has already updated the array
            // element in place.
            return this;
        }
    }
    #endregion

}
