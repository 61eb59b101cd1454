/*
 * Defines fixed-layout binary messages for switch order requests and responses, switch order
 * queries, quick SIP baskets and client basket lookups, each mirroring a packed native record byte
 * for byte. Every struct is marshalled sequentially with 4-byte packing, so field order, field
 * types and SizeConst values together fix the wire layout. Each Twiddle reverses the byte order of
 * its struct's multi-byte numbers. It first calls the header's Twiddle and, for container
 * messages, the Twiddle of each nested record. Request types use HostToNetworkOrder and response
 * types use NetworkToHostOrder, and all conversion is skipped when
 * ConstantVariables.InteractiveTwiddle is false.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;

using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

#endregion Using Directives

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Outgoing switch order record. Inserting, removing, resizing or reordering a field shifts
    /// every later offset. Under StructLayout's default ANSI charset each char, and each slot of a
    /// char array, marshals as one byte.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OE_SWITCH_REQUEST
    {
        /// <summary>
        /// The header comes first, so its bytes lead the message; it converts its own fields
        /// through its own Twiddle.
        /// </summary>
        public INT_REQUEST_HEADER IntReqHeader;         // Interactive Request Header
        public short ExchTcode;                         // These Tcodes are sent back to Client
        /// <summary>
        /// A ByValArray is written inline as SizeConst one-byte slots rather than as a pointer, so
        /// this field takes exactly 30 bytes of the record.
        /// </summary>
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
        /// <summary>
        /// OrderNum is declared as a double, so it is swapped as a 64-bit pattern below, not as an
        /// integer.
        /// </summary>
        public double OrderNum;
        public short SerialNum;
        public char BuyOrSell;
        public char PurchaseType;
        public double Amount;
        public double  Qty;
        public double OrigAmount;
        public double OrigQty;
        public char OrdAddnFlag;
        public char DpTxnMode;
        public char SourceFlag;
        public char SessionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;
        public short Settlementtype;
        public char SwitchInd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] FacilitatorCode;
        public char AllUnitFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] DPCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public char[] DPAccNo;
        public double NAVValue;
        public double NAVValueTo;
        public char TxnType;
        /// <summary>
        /// UCC names U1 explicitly; the other char arrays get the same one-byte slot width from the
        /// default charset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] UCC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Reser1;

        /// <summary>
        /// Reverses the bytes of the multi-byte numeric fields in place and returns a copy of the
        /// converted struct. Chars and char arrays are single bytes and are left alone. Running it
        /// twice swaps the bytes back, so an instance must be converted once only. Because it
        /// mutates, call it on a variable or keep the returned value.
        /// </summary>
        public OE_SWITCH_REQUEST Twiddle()
        {
            // With the flag off, an unconverted copy is returned and the numbers go out in host
            // order.
            if (!ConstantVariables.InteractiveTwiddle) return this;

            IntReqHeader.Twiddle();

            // On a little-endian host the short 0x0102 becomes 0x0201; on a big-endian host
            // HostToNetworkOrder leaves it unchanged.
            ExchTcode = System.Net.IPAddress.HostToNetworkOrder(ExchTcode);
            // HostToNetworkOrder has no double overload, so the double is reinterpreted as its
            // 64-bit pattern, swapped and reinterpreted back. For example 1.0, with bits
            // 0x3FF0000000000000, becomes the pattern 0x000000000000F03F. The resulting double is
            // only a byte container and reads as a meaningless value until it is swapped again.
            OrderNum = BitConverter.Int64BitsToDouble((System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrderNum))));
            SerialNum = System.Net.IPAddress.HostToNetworkOrder(SerialNum);
            Amount = BitConverter.Int64BitsToDouble((System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Amount))));
            Qty = BitConverter.Int64BitsToDouble((System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Qty))));
            OrigAmount = BitConverter.Int64BitsToDouble((System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrigAmount))));
            OrigQty = BitConverter.Int64BitsToDouble((System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrigQty))));
            Settlementtype = System.Net.IPAddress.HostToNetworkOrder(Settlementtype);
            NAVValue = BitConverter.Int64BitsToDouble((System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NAVValue))));
            NAVValueTo = BitConverter.Int64BitsToDouble((System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(NAVValueTo))));
            return this;
        }
     }

    /// <summary>
    /// Incoming switch order record. Its layout must match the sender's packing exactly. Compared
    /// with the request, it adds an exchange order number and two int timestamps, and it ends after
    /// UCC.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OE_SWITCH_RESP
    {
        public INT_RESP_HEADER IntRespHeader;               // Interactive Response Header
        public short ExchTcode;                             // These Tcodes are sent back to Client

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
        public short SerialNum;
        public char PurchRedeem;
        public char PurchaseType;
        public double Amount;
        public double Qty;
        public double OrigAmount;
        public double OrigQty;
        public char OrdAddnFlag;
        public char DpTxnMode;
        public char SourceFlag;
        public char SessionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;
        public short Settlementtype;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] ExchOrderNum;
        public char AllUnitFlag;
        /// <summary>
        /// EntryTime and LastModifiedTime are 4-byte ints and are swapped like the other numbers;
        /// their units are not interpreted in this code.
        /// </summary>
        public int EntryTime;
        public int LastModifiedTime;
        public double ToNAVValue;
        public char TxnType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] UCC;

        /// <summary>
        /// Converts the numeric fields from network to host order after unmarshalling. Like the
        /// request's Twiddle, it works in place and returns a copy.
        /// </summary>
        public OE_SWITCH_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;

            IntRespHeader.Twiddle();

            // NetworkToHostOrder performs the same byte reversal as HostToNetworkOrder, so the two
            // names differ only in the direction they describe.
            ExchTcode = System.Net.IPAddress.NetworkToHostOrder(ExchTcode);
            OrderNum = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNum))));
            SerialNum = System.Net.IPAddress.NetworkToHostOrder(SerialNum);
            Amount = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Amount))));
            Qty = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Qty))));
            OrigAmount = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrigAmount))));
            OrigQty = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrigQty))));
            EntryTime = System.Net.IPAddress.NetworkToHostOrder(EntryTime);
            LastModifiedTime = System.Net.IPAddress.NetworkToHostOrder(LastModifiedTime);
            Settlementtype = System.Net.IPAddress.NetworkToHostOrder(Settlementtype);
            ToNAVValue = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ToNAVValue))));
            return this;
        }
    }

    /// <summary>
    /// Query response holding a message type, a count and an inline array of
    /// SUB_MFE_SWITCH_ORDER_QRY_RESP. Its SizeConst of 1 gives the layout room for exactly one
    /// record, whatever TotRecords holds.
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_MFE_SWITCH_ORDER_QRY_RESP
    {
        public INT_RESP_HEADER IntRespHeader;            // Interactive Response Header
        public char MsgType;
        public short TotRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public SUB_MFE_SWITCH_ORDER_QRY_RESP[] SubRespRecords;

        public INT_MFE_SWITCH_ORDER_QRY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;

            IntRespHeader.Twiddle();
            // The count is swapped here, and the record's own fields are swapped by the loop
            // below.
            TotRecords = System.Net.IPAddress.NetworkToHostOrder(TotRecords);

            // The bound of 1 matches SizeConst = 1, so SubRespRecords must be non-null and hold at
            // least one element or the indexing throws. An array element is a variable, so its
            // Twiddle mutates it in place and the discarded return value loses nothing.
            for (int index = 0; index < 1; index++)
            {
                SubRespRecords[index].Twiddle();
            }
            return this;
        }
    }

    /// <summary>
    /// Structure for Order Query with details
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_MFE_SWITCH_ORDER_QRY_RESP
    {
        /// <summary>
        /// Most char arrays here spell out U1, while ExchOrderNum, AmcId, Holder1, Holder2,
        /// RejectionReason and the To-prefixed arrays do not. All of them marshal as one-byte slots
        /// under the default charset.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] Source;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] Acccode;
        /// <summary>
        /// Doubles such as OrderNum start on a 4-byte boundary under Pack = 4, so padding may
        /// appear before them but never more than three bytes.
        /// </summary>
        public double OrderNum;
        public short SerialNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public char[] ExcgId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public char[] SchemeId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200, ArraySubType = UnmanagedType.U1)]
        public char[] SchemeName;
        public char PurchRedeem;
        public char PurchaseType;
        public double Amount;
        public double Qty;
        public double OrigAmount;
        public double OrigQty;
        public char SessionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = UnmanagedType.U1)]
        public char[] Remarks;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] ExchOrderNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] OrderDateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public char[] TransType;
        public short Transcode;
        public char status;
        public char channel;
        public short Settlementtype;
        public char DpTxnMode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public char[] DPId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public char[] DPAccCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public char[] Folio;
        public char Kyc;
        public double LastNAV;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] NAVDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] AmcId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] Holder1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] Holder2;
        public char TransIndicator;
        /// <summary>
        /// SipRefId is a double and is swapped as a 64-bit pattern, like OrderNum.
        /// </summary>
        public double SipRefId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public char[] RejectionReason;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] FacilitatorCode;

        #region --MF Switch Stuffs--

        /// <summary>
        /// These To-prefixed fields parallel OrderNum, SchemeId, SchemeName, ExchOrderNum, LastNAV
        /// and AmcId above. Twiddle swaps the doubles among them the same way.
        /// </summary>
        public double ToOrderNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] ToSchemeId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] ToSchemeName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] ToExchOrderNum;
        public double SipOrderNum;
        public double ToLastNAV;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] ToAmcId;

        #endregion --MF Switch Stuffs--

        public double SwitchInUnits;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public char[] TxnType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] UCC;

        /// <summary>
        /// Has no header of its own. It is reached through INT_MFE_SWITCH_ORDER_QRY_RESP.Twiddle,
        /// which calls it on the array element so that the changes stick.
        /// </summary>
        public SUB_MFE_SWITCH_ORDER_QRY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;

            OrderNum = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNum))));
            SerialNum = System.Net.IPAddress.NetworkToHostOrder(SerialNum);
            Amount = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Amount))));
            Qty = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Qty))));
            OrigAmount = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrigAmount))));
            OrigQty = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrigQty))));
            Settlementtype = System.Net.IPAddress.NetworkToHostOrder(Settlementtype);
            LastNAV = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LastNAV))));
            SipRefId = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SipRefId))));
            Transcode = System.Net.IPAddress.NetworkToHostOrder(Transcode);
            ToOrderNum = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ToOrderNum))));
            SipOrderNum = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SipOrderNum))));
            ToLastNAV = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ToLastNAV))));
            SwitchInUnits = BitConverter.Int64BitsToDouble((System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(SwitchInUnits))));
            return this;
        }
    }

    #region --ALL SIP STRUCT--

    /// <summary>
    /// Structure for Sip Request
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct EQU_QUICK_SIP_REQ
    {
        // Main Header Request

        public INT_REQUEST_HEADER IntReqHeader;

        /// <summary>
        /// BasketRefId is an identifier held as a double, so Twiddle swaps it through its 64-bit
        /// pattern.
        /// </summary>
        public double BasketRefId; //mandatory
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] BasketName; //mandatory
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId; //mandatory
        public char SIPType; //mandatory
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] StartDate; //mandatory
        public char Frequency; //mandatory ( M:Monthly,W:Weekly,D:Daily,Q:Quaterly)
        public char Status;
        public int Period;  //mandatory
        public int AccType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] FacilitatorCode;


        /// <summary>
        /// The two-char ReservedField1 is left as is, while the int ReservedField2 is swapped, so
        /// both keep their positions and byte order in the record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] ReservedField1;

        public double UpperCapLimit;
        public int ReservedField2;
        public char ChangedRecord; //mandatory
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] UserIPAddr; //mandatory
        /// <summary>
        /// Twenty SECURITY_DETAILS records are laid out inline, and each is converted by its own
        /// Twiddle in the loop below.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public SECURITY_DETAILS[] SecDetails;

        /// <summary>
        /// MF SIP Extended
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] TemplateName;
        /// <summary>
        /// StepUp follows the twenty inline records and TemplateName, so its offset depends on the
        /// marshalled size of SECURITY_DETAILS.
        /// </summary>
        public short StepUp;


        /// <summary>
        /// Request to Big Endian Structure Format
        /// </summary>
        public EQU_QUICK_SIP_REQ Twiddle()
        {
            // With the flag off, the request is returned as is, including its nested records.
            if (!ConstantVariables.InteractiveTwiddle) return this;

            IntReqHeader.Twiddle();
            BasketRefId = BitConverter.Int64BitsToDouble((System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BasketRefId))));
            Period = System.Net.IPAddress.HostToNetworkOrder(Period);
            AccType = System.Net.IPAddress.HostToNetworkOrder(AccType);
            UpperCapLimit = BitConverter.Int64BitsToDouble((System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(UpperCapLimit))));
            ReservedField2 = System.Net.IPAddress.HostToNetworkOrder(ReservedField2);

            // The loop runs to the array's actual length, so a null SecDetails throws here. Each
            // element is mutated in place because array elements are variables.
            for (int index = 0; index < SecDetails.Length; index++)
            {
                SecDetails[index].Twiddle();
            }

            // Each field is swapped on its own, so the order of these statements does not change
            // the result.
            StepUp = System.Net.IPAddress.HostToNetworkOrder(StepUp);
            return this;
        }
    }

    /// <summary>
    /// Structure for Sip ViewBook REsponse
    /// </summary>
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct VIEW_QUICK_SIP_RESP
    {
        /// <summary>
        /// Book view response made of a header followed by one inline book record; its Twiddle
        /// delegates to both.
        /// </summary>
        public INT_RESP_HEADER IntRespHeader;
        public SUB_QUICK_SIP_BOOK_RESP BasketDetails;

       /// <summary>
       /// Structure Converstion To Little Endian Format
       /// </summary>
        public VIEW_QUICK_SIP_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;

            IntRespHeader.Twiddle();
            // BasketDetails is a field of this struct, so its Twiddle mutates it in place and the
            // returned copy can be ignored.
            BasketDetails.Twiddle();

            return this;
        }
    }
    /// <summary>
    /// One quick SIP basket entry as it arrives in VIEW_QUICK_SIP_RESP. The dates are fixed
    /// 11-character text fields and need no swap, while the numeric fields are converted by
    /// Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_QUICK_SIP_BOOK_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] CreatedDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] BasketName;

        public double BasketRefId;
        public char SIPType;
        public char Frequency;
        public int Period;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] FacilitatorCode;


        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] StartDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] EndDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] NextDate;

        public char Status;
        public double UpperCap;
        public int AccType;

        public short StepUp;

        /// <summary>
        /// StepUpFlg is a one-element array, so it takes a single byte, just like a plain char
        /// field.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] StepUpFlg;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
        public char[] TemplateName;        
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        public double Amount;
        public double MinimumAmount ;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] exchid;

        public int MinimumPeriod;
        public double LTP;

        /// <summary>
        /// Converts each multi-byte numeric field from network to host order. It is called from
        /// VIEW_QUICK_SIP_RESP.Twiddle rather than directly.
        /// </summary>
        public SUB_QUICK_SIP_BOOK_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;

            BasketRefId = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketRefId))));
            Period = System.Net.IPAddress.NetworkToHostOrder(Period);
            UpperCap = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(UpperCap))));
            AccType = System.Net.IPAddress.NetworkToHostOrder(AccType);
            StepUp = System.Net.IPAddress.NetworkToHostOrder(StepUp);

            Amount = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Amount))));
            MinimumAmount = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(MinimumAmount))));
            MinimumPeriod = System.Net.IPAddress.NetworkToHostOrder(MinimumPeriod);
            LTP = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LTP))));
            return this;
        }
    }

    #endregion --ALL SIP STRUCT--

    #region MF Quick Basket Book

    /// <summary>
    /// Request for a client's basket list. Its numbers are swapped to network order before sending.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CLIENT_ORDER_BASKET_DETAILS_REQ
    {
        public INT_REQUEST_HEADER intReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        public short AccType;
        /// <summary>
        /// Pack = 4 aligns BasketId to 4 bytes. The 12 chars of ClientId and the 2-byte AccType end
        /// 14 bytes past the start of ClientId, so 2 padding bytes come before BasketId when
        /// ClientId starts on a 4-byte boundary.
        /// </summary>
        public double BasketId;

        /// <summary>
        /// Swaps the header, AccType and BasketId to network order in place and returns the
        /// converted copy; calling it twice undoes the conversion.
        /// </summary>
        public CLIENT_ORDER_BASKET_DETAILS_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;

            intReqHeader.Twiddle();
            AccType = System.Net.IPAddress.HostToNetworkOrder(AccType);
            BasketId = BitConverter.Int64BitsToDouble((System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(BasketId))));

            return this;
        }
    }

    /// <summary>
    /// Response carrying a count and five inline BASKET_NAME_DETAILS slots.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CLIENT_ORDER_BASKET_DETAILS_RESP
    {
        public INT_RESP_HEADER intRespHeader;
        /// <summary>
        /// NoOfRecord is a count held separately from the fixed five-slot array, and it is swapped
        /// before the records.
        /// </summary>
        public short NoOfRecord;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public BASKET_NAME_DETAILS[] BasketDetails;

        public CLIENT_ORDER_BASKET_DETAILS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;

            intRespHeader.Twiddle();
            NoOfRecord = System.Net.IPAddress.NetworkToHostOrder(NoOfRecord);

            // Every slot of BasketDetails is converted, however many NoOfRecord reports, so
            // BasketDetails must be non-null. Each element is mutated in place.
            for (int index = 0; index < BasketDetails.Length; index++)
            {
                BasketDetails[index].Twiddle();
            }

            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BASKET_NAME_DETAILS
    {
        public double BasketId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] BasketName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        /// <summary>
        /// Worked layout from the record start: BasketId takes bytes 0 to 7, BasketName 8 to 37,
        /// ClientId 38 to 49 and ModificationAllowed byte 50. One padding byte aligns AccType to 52
        /// to 53, SerialNo takes 54 to 55, and the record totals 56 bytes.
        /// </summary>
        public char ModificationAllowed;
        public short AccType;
        public short SerialNo;

        /// <summary>
        /// Swaps BasketId, AccType and SerialNo from network to host order; the char fields stay as
        /// received.
        /// </summary>
        public BASKET_NAME_DETAILS Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            BasketId = BitConverter.Int64BitsToDouble((System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketId))));
            AccType = System.Net.IPAddress.NetworkToHostOrder(AccType);
            SerialNo = System.Net.IPAddress.NetworkToHostOrder(SerialNo);


            return this;
        }
    }

    #endregion MF Quick Basket Book 
}
