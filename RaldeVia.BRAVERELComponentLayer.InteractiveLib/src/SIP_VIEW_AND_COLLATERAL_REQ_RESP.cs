/*
 * Defines fixed binary records for an SIP MFD view-details reply and for collateral detail,
 * release, withdrawal and margin-utilization requests and replies. Every struct uses sequential
 * layout with 4-byte packing, and each Char array carries a SizeConst, so every text field fills a
 * fixed run of bytes and every later field sits at a fixed offset. Each Twiddle method byte-swaps
 * only the multi-byte numeric fields (Int16 and double) between network and host order, and calls
 * Twiddle on embedded headers and sub-records. It does nothing when
 * ConstantVariables.InteractiveTwiddle is false. The swap is its own inverse, so the same call
 * prepares an outgoing request and decodes an incoming reply, but it must run exactly once per
 * record.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
	/// <summary>
	/// One view-details record. With Pack=4 and one-byte characters, OrdRef takes bytes 0-7,
	/// SipSwpInd byte 8, SchemeId 9-38, ClientId 39-50 and Date 51-70, and Tcode is padded up to
	/// offset 72. Resizing or reordering any field shifts every later offset and breaks decoding.
	/// </summary>
	[Serializable]
	[StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    public struct SUB_SIP_MFD_VIEW_DETAILS_RESP
    {
        public double OrdRef;
        public Char SipSwpInd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Char[] SchemeId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] ClientId;
        /// <summary>
        /// Date is the only array here that states a one-byte element type. The other Char arrays
        /// rely on the default ANSI marshalling of char as one byte, which gives the same width.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public Char[] Date;
        public Int16 Tcode;
        public Char Status;
        /// <summary>
        /// Status ends at byte 74, so Qty starts at 76 rather than 80, because Pack=4 caps the
        /// alignment of a double at 4 bytes.
        /// </summary>
        public double Qty;
        public double Amount;
        public Int16 AccType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public Char[] Remarks;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public Char[] Folio;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public Char[] Holder1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public Char[] Holder2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Char[] sSecondHolderType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Char[] sThirdHolderType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public Char[] sFirstNominee;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public Char[] sFirstNomineeRelation;
        /// <summary>
        /// Each holding field is an Int16 between text arrays, so it is swapped in Twiddle while
        /// the nominee names around it are not.
        /// </summary>
        public Int16 iFirstHoldPer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public Char[] sSecondNominee;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public Char[] sSecondNomineeRelation;
        public Int16 iSecondHoldPer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public Char[] sThirdNominee;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public Char[] sThirdNomineeRelation;
        public Int16 iThirdHoldPer;

        /// <summary>
        /// Swaps three doubles and five Int16 fields in place and returns a copy of the updated
        /// struct. Char fields and arrays are left unchanged because each character is a single
        /// byte with no byte order. Calling it on a variable also changes that variable, so a
        /// second call restores the original bytes.
        /// </summary>
        public SUB_SIP_MFD_VIEW_DETAILS_RESP Twiddle()
        {
            // When the flag is off, numbers are used exactly as they were read and the struct
            // comes back unchanged.
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            // A double cannot be swapped directly, so its raw 64 bits are taken as a long,
            // reversed, and reinterpreted. For example, 1.0 sent big-endian reads on a
            // little-endian host as bits 0x000000000000F03F, and the swap gives
            // 0x3FF0000000000000, which is 1.0 again.
            OrdRef = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.OrdRef)));

            // On a little-endian host, a value of 5 sent as bytes 00 05 first reads as 1280
            // (0x0500), and reversing the two bytes gives 5.
            Tcode = System.Net.IPAddress.NetworkToHostOrder(this.Tcode);
            Qty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.Qty)));
            Amount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.Amount)));
            AccType = System.Net.IPAddress.NetworkToHostOrder(this.AccType);

            iFirstHoldPer = System.Net.IPAddress.NetworkToHostOrder(this.iFirstHoldPer);
            iSecondHoldPer = System.Net.IPAddress.NetworkToHostOrder(this.iSecondHoldPer);
            iThirdHoldPer = System.Net.IPAddress.NetworkToHostOrder(this.iThirdHoldPer);

            return this;
        }
    }

    /// <summary>
    /// Reply envelope holding the common response header, a message type, a record count and one
    /// embedded view-details record, not an array.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    public struct SIP_MFD_VIEW_DETAILS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public Char MsgType;
        public Int16 NoOfRecs;
        public SUB_SIP_MFD_VIEW_DETAILS_RESP ViewDetailResp;

        public SIP_MFD_VIEW_DETAILS_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            // The returned copy is discarded, so the call is relied on to act on the header field
            // itself.
            IntRespHeader.Twiddle();
            NoOfRecs = System.Net.IPAddress.NetworkToHostOrder(this.NoOfRecs);
            // ViewDetailResp is a struct field, so its Twiddle assigns into this field directly,
            // and the swapped values persist without using the return value.
            ViewDetailResp.Twiddle();

            return this;
        }
    }

    /// <summary>
    /// Collateral detail or release request with a 12-character security id. It has the same shape
    /// as the COM variant below except for that field's width.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 4)]
    public struct INT_COLLATERAL_DTLS_REL_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] c_ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] c_SecurityId;

        /// <summary>
        /// A one-element array rather than a Char, so callers fill element 0, and the array must
        /// hold that element when the struct is marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] c_Strategy_Segment;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Char[] c_Strategy_Exch;

        public Int16 c_AccType;

        /// <summary>
        /// NetworkToHostOrder reverses bytes exactly as HostToNetworkOrder would, so calling this
        /// before sending puts c_AccType and the header into network order.
        /// </summary>
        public INT_COLLATERAL_DTLS_REL_REQ Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            IntReqHeader.Twiddle();
            
            c_AccType = System.Net.IPAddress.NetworkToHostOrder(this.c_AccType);

            return this;
        }
    };

    /// <summary>
    /// Same request as above, but with a 30-character security id, which moves c_Strategy_Segment
    /// and every later field 18 bytes further on.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 4)]
    public struct INT_COM_COLLATERAL_DTLS_REL_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] c_ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Char[] c_SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] c_Strategy_Segment;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Char[] c_Strategy_Exch;

        public Int16 c_AccType;

        public INT_COM_COLLATERAL_DTLS_REL_REQ Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            IntReqHeader.Twiddle();

            c_AccType = System.Net.IPAddress.NetworkToHostOrder(this.c_AccType);

            return this;
        }
    };

    /// <summary>
    /// Withdrawal request that adds the quantity to withdraw after the account type. It is the only
    /// double in the request, so it gets the 64-bit swap.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    public struct INT_COLLATERAL_WITHDRAWAL_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] c_ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] c_SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] c_Strategy_Segment;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Char[] c_Strategy_Exch;

        public Int16 c_AccType;

        public double f_QtyToWithdraw;

        public INT_COLLATERAL_WITHDRAWAL_REQ Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            IntReqHeader.Twiddle();
            c_AccType = System.Net.IPAddress.NetworkToHostOrder(this.c_AccType);
            // Uses the same bits-as-long round trip as every other double, because the wire value
            // is an eight-byte field.
            f_QtyToWithdraw = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_QtyToWithdraw)));

            return this;
        }
    };


    /// <summary>
    /// Withdrawal request with the wider 30-character security id. Its Twiddle is identical to the
    /// 12-character form.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 4)]
    public struct INT_COM_COLLATERAL_WITHDRAWAL_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] c_ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Char[] c_SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] c_Strategy_Segment;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Char[] c_Strategy_Exch;

        public Int16 c_AccType;

        public double f_QtyToWithdraw;

        public INT_COM_COLLATERAL_WITHDRAWAL_REQ Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            IntReqHeader.Twiddle();
            c_AccType = System.Net.IPAddress.NetworkToHostOrder(this.c_AccType);
            f_QtyToWithdraw = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_QtyToWithdraw)));

            return this;
        }
    };

    /// <summary>
    /// Per-security collateral figures. The 12-byte id puts f_CollQty at offset 12, with no padding
    /// under Pack=4, and the thirteen doubles bring the record to 12 + 13 × 8 = 116 bytes.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    public struct SUB_COLLATERAL_DTLS_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] c_Security_Id;

        public double f_CollQty;

        public double f_BOSCollQty;

        public double f_FOSCollQty;

        public double f_CollHairCutPer;

        public double f_CollLimit;

        public double f_CollAvailLimit;

        public double f_CollSellQty;

        public double f_CollAvailQty;

        public double f_CollFreeQty;

        public double f_QtyReleasable;

        public double f_QtyWithdrable;

        public double f_WithheldLimit;

        public double f_WithheldSoldQty;

        /// <summary>
        /// Swaps all thirteen doubles in declaration order and leaves the id text untouched. Adding
        /// a double field means adding a matching line here, or that value stays byte-reversed.
        /// </summary>
        public SUB_COLLATERAL_DTLS_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            this.f_CollQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_CollQty)));
            this.f_BOSCollQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_BOSCollQty)));
            this.f_FOSCollQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_FOSCollQty)));
            this.f_CollHairCutPer = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_CollHairCutPer)));
            this.f_CollLimit = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_CollLimit)));
            this.f_CollAvailLimit = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_CollAvailLimit)));
            this.f_CollSellQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_CollSellQty)));
            this.f_CollAvailQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_CollAvailQty)));
            this.f_CollFreeQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_CollFreeQty)));
            this.f_QtyReleasable = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_QtyReleasable)));
            this.f_QtyWithdrable = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_QtyWithdrable)));
            this.f_WithheldLimit = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_WithheldLimit)));
            this.f_WithheldSoldQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_WithheldSoldQty)));

            return this;
        }
    };

    /// <summary>
    /// A 30-byte id is padded to 32, the thirteen doubles take bytes 32-135, and f_segment sits at
    /// 136. The size rounds up to 140, because the struct aligns to 4.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_COM_COLLATERAL_DTLS_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Char[] c_Security_Id;

        public double f_CollQty;

        public double f_BOSCollQty;

        public double f_FOSCollQty;

        public double f_CollHairCutPer;

        public double f_CollLimit;

        public double f_CollAvailLimit;

        public double f_CollSellQty;

        public double f_CollAvailQty;

        public double f_CollFreeQty;

        public double f_QtyReleasable;

        public double f_QtyWithdrable;

        public double f_WithheldLimit;

        public double f_WithheldSoldQty;

        /// <summary>
        /// Despite the f_ prefix shared with the doubles, f_segment is a one-byte character array,
        /// and Twiddle does not touch it.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] f_segment;

        public SUB_COM_COLLATERAL_DTLS_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            this.f_CollQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_CollQty)));
            this.f_BOSCollQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_BOSCollQty)));
            this.f_FOSCollQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_FOSCollQty)));
            this.f_CollHairCutPer = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_CollHairCutPer)));
            this.f_CollLimit = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_CollLimit)));
            this.f_CollAvailLimit = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_CollAvailLimit)));
            this.f_CollSellQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_CollSellQty)));
            this.f_CollAvailQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_CollAvailQty)));
            this.f_CollFreeQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_CollFreeQty)));
            this.f_QtyReleasable = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_QtyReleasable)));
            this.f_QtyWithdrable = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_QtyWithdrable)));
            this.f_WithheldLimit = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_WithheldLimit)));
            this.f_WithheldSoldQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_WithheldSoldQty)));

            return this;
        }
    };


    /// <summary>
    /// Detail reply: response header, packet count, one-character data type, 200-character error
    /// text, then a fixed block of sub-records.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    public struct INT_COLLATERAL_DTLS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        public Int16 i_NoOfPackets;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] c_DataType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public Char[] c_ErrMsg;

        /// <summary>
        /// Exactly five records are embedded inline rather than by reference, here 5 × 116 = 580
        /// bytes, so unmarshalling always yields a five-element array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_COLLATERAL_DTLS_RESP[] SubCollDetailsResp;

        public INT_COLLATERAL_DTLS_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            IntRespHeader.Twiddle();
            i_NoOfPackets = System.Net.IPAddress.NetworkToHostOrder(this.i_NoOfPackets);
            
            // Converts every slot the array holds, not just i_NoOfPackets of them, so unused slots
            // are swapped too, and the array must be non-null or Length throws. Calling Twiddle on
            // an indexed array element acts on the stored element, so each swap persists in the
            // array.
            for (int i_Loop = 0; i_Loop < SubCollDetailsResp.Length; i_Loop++)
                SubCollDetailsResp[i_Loop].Twiddle();

            return this;
        }
    };

    /// <summary>
    /// Same as the reply above, but its five inline records are the 140-byte COM form, which makes
    /// 700 bytes after the error text.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 4)]
    public struct INT_COM_COLLATERAL_DTLS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        public Int16 i_NoOfPackets;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] c_DataType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public Char[] c_ErrMsg;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_COM_COLLATERAL_DTLS_RESP[] SubCollDetailsResp;

        public INT_COM_COLLATERAL_DTLS_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            IntRespHeader.Twiddle();
            i_NoOfPackets = System.Net.IPAddress.NetworkToHostOrder(this.i_NoOfPackets);

            for (int i_Loop = 0; i_Loop < SubCollDetailsResp.Length; i_Loop++)
                SubCollDetailsResp[i_Loop].Twiddle();

            return this;
        }
    };


    /// <summary>
    /// Holding-level release row. The text fields run to byte 67 with the Int16 at 24-25, so
    /// f_QtyHeld lands at 68 and f_QtyReleasable at 76, and the record is 84 bytes.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    public struct SUB_COLLATERAL_REL_DTLS_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] c_DP_Code;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] c_DP_AgencyId;

        public Int16 c_AccType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public Char[] c_AccountNo;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] c_SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] c_ISINCode;

        public double f_QtyHeld;

        public double f_QtyReleasable;

        /// <summary>
        /// Only c_AccType and the two quantities carry byte order, and all five identifier arrays
        /// pass through as text.
        /// </summary>
        public SUB_COLLATERAL_REL_DTLS_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            c_AccType = System.Net.IPAddress.NetworkToHostOrder(this.c_AccType);

            this.f_QtyHeld = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_QtyHeld)));
            this.f_QtyReleasable = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_QtyReleasable)));
          
            return this;
        }
    };

    /// <summary>
    /// The 30-character security id pushes c_ISINCode to end at byte 85, so f_QtyHeld is padded to
    /// 88 and the record grows to 104 bytes.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_COM_COLLATERAL_REL_DTLS_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] c_DP_Code;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] c_DP_AgencyId;

        public Int16 c_AccType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public Char[] c_AccountNo;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Char[] c_SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] c_ISINCode;

        public double f_QtyHeld;

        public double f_QtyReleasable;

        public SUB_COM_COLLATERAL_REL_DTLS_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            c_AccType = System.Net.IPAddress.NetworkToHostOrder(this.c_AccType);

            this.f_QtyHeld = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_QtyHeld)));
            this.f_QtyReleasable = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.f_QtyReleasable)));

            return this;
        }
    };

    /// <summary>
    /// Release-details reply. Unlike the detail reply it has no error text, so the five release
    /// rows follow the data type directly.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    public struct INT_COLLATERAL_REL_DTLS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        public Int16 i_NoOfPackets;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] c_DataType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_COLLATERAL_REL_DTLS_RESP[] SubCollReleaseDetailsResp;

        public INT_COLLATERAL_REL_DTLS_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            IntRespHeader.Twiddle();
            i_NoOfPackets = System.Net.IPAddress.NetworkToHostOrder(this.i_NoOfPackets);

            // Covers all array slots regardless of i_NoOfPackets. It requires a non-null array,
            // and each element is updated where it is stored.
            for (int i_Loop = 0; i_Loop < SubCollReleaseDetailsResp.Length; i_Loop++)
                SubCollReleaseDetailsResp[i_Loop].Twiddle();

            return this;
        }
    };

    /// <summary>
    /// Release-details reply built from the 104-byte COM rows. Its conversion steps match the
    /// 12-character version.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack = 4)]
    public struct INT_COM_COLLATERAL_REL_DTLS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        public Int16 i_NoOfPackets;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] c_DataType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public SUB_COM_COLLATERAL_REL_DTLS_RESP[] SubCollReleaseDetailsResp;

        public INT_COM_COLLATERAL_REL_DTLS_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            IntRespHeader.Twiddle();
            i_NoOfPackets = System.Net.IPAddress.NetworkToHostOrder(this.i_NoOfPackets);

            for (int i_Loop = 0; i_Loop < SubCollReleaseDetailsResp.Length; i_Loop++)
                SubCollReleaseDetailsResp[i_Loop].Twiddle();

            return this;
        }
    };

    /// <summary>
    /// Withdrawal reply whose body is only a 128-character return string, so the header is the only
    /// part with byte order to fix.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    public struct INT_COLLATERAL_WITHDRAWAL_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public Char[] c_RetStr;

        public INT_COLLATERAL_WITHDRAWAL_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            // The header's Twiddle is called on the field and its result is discarded, so any
            // change it makes has to land on the field itself.
            IntRespHeader.Twiddle();

            return this;
        }
    };

    /// <summary>
    /// COM withdrawal reply with the same layout and conversion as the one above.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    public struct INT_COM_COLLATERAL_WITHDRAWAL_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public Char[] c_RetStr;

        public INT_COM_COLLATERAL_WITHDRAWAL_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            IntRespHeader.Twiddle();

            return this;
        }
    };

    /// <summary>
    /// Margin-utilization request: header, 12-character client id, one-character segment and a
    /// 30-character reserved block. All of the body is text, so Twiddle converts only the header.
    /// </summary>
    [Serializable]
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=4)]
    public struct INT_MARGIN_UTILIZATION_REQ
    {
        public INT_REQUEST_HEADER ReqHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] Segment;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Char[] Reserv;

        public INT_MARGIN_UTILIZATION_REQ Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false)
                return this;

            ReqHeader.Twiddle();

            return this;
        }
    };
}
