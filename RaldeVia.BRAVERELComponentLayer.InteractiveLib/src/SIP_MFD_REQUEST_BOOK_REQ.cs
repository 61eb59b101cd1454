/*
 * Lays out a query for a book of SIP requests and the response that carries one matching entry.
 * The query filters by entity, AmcId, status, date range, account type, source and transaction
 * type. The request's Twiddle converts the header and AccType to network order before sending. The
 * response's Twiddle converts the header and TotRecords to host order and then calls the
 * sub-record's Twiddle, which converts the doubles, the Int32 period fields and the Int16 fields.
 * All three skip the work when InteractiveTwiddle is off.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SIP_MFD_REQUEST_BOOK_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] AmcId;
        public char Status;
        /// <summary>
        /// Dates travel as fixed 20-byte character arrays rather than numbers, so they need no byte
        /// swapping.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] FromDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] ToDate;
        public Int16 AccType;
        public char SipSwpInd;
        public char Source;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public char[] TxnType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] Reserved1;

        public SIP_MFD_REQUEST_BOOK_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();
            // AccType is the request's only numeric field besides the header; the char and
            // char-array fields are single bytes.
            AccType = IPAddress.HostToNetworkOrder(AccType);

            return this;
        }
    }

    /// <summary>
    /// One entry of the book, embedded directly in SIP_MFD_REQUEST_BOOK_RESP rather than
    /// referenced, so its bytes sit inline right after TotRecords.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_SIP_MFD_REQUEST_BOOK_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] RequestDate;
        public double OrdReference;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SchemeId;
        public char SIPType;
        public double Qty;
        public double Amount;
        public char FrequencyType;
        public Int32 FreqInertval;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] StartDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] FromDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] NextDate;
        public char Status;
        public Int16 AccType;
        public char SipSwpInd;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] Folio;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] Holder1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] Holder2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] SchemeName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] AmcId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] AMCName;
        public Int32 ValidPeriod;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Source;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] sSecondHolderType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] sThirdHolderType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sFirstNominee;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sFirstNomineeRelation;
        public Int16 iFirstHoldPer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sSecondNominee;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sSecondNomineeRelation;
        public Int16 iSecondHoldPer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sThirdNominee;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] sThirdNomineeRelation;
        public Int16 iThirdHoldPer;
        public double ExchSipRefId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] FacilitatorCode;
        /// <summary>
        /// SizeConst = 1 marshals these as one-element arrays of one byte each, taking the same
        /// space as a plain char field but read as an array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] OffMktStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] SourceFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public char[] Remarks;

        /// <summary>
        /// Converts every number wider than one byte; the order of the swaps does not matter, since
        /// each one touches only its own field. Calling it from the outer Twiddle and again
        /// directly would swap twice.
        /// </summary>
        public SUB_SIP_MFD_REQUEST_BOOK_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            OrdReference = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrdReference)));
            Qty = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Qty)));
            Amount = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Amount)));
            FreqInertval = IPAddress.NetworkToHostOrder(FreqInertval);
            AccType = IPAddress.NetworkToHostOrder(AccType);
            ValidPeriod = IPAddress.NetworkToHostOrder(ValidPeriod);
            iFirstHoldPer = IPAddress.NetworkToHostOrder(iFirstHoldPer);
            iSecondHoldPer = IPAddress.NetworkToHostOrder(iSecondHoldPer);
            iThirdHoldPer = IPAddress.NetworkToHostOrder(iThirdHoldPer);
            // ExchSipRefId is a double like OrdReference, so it goes through the same bit-level
            // swap.
            ExchSipRefId = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ExchSipRefId)));

            return this;
        }
    }

    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SIP_MFD_REQUEST_BOOK_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        /// <summary>
        /// TotRecords is converted even though the struct embeds only one SipResp, so the count is
        /// read as the sender reported it.
        /// </summary>
        public Int16 TotRecords;
        public SUB_SIP_MFD_REQUEST_BOOK_RESP SipResp;

        public SIP_MFD_REQUEST_BOOK_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            TotRecords = IPAddress.NetworkToHostOrder(TotRecords);
            // SipResp is a field, so calling Twiddle on it rewrites it in place; if it were a
            // property, the call would act on a temporary copy and the record would stay in
            // network order.
            SipResp.Twiddle();

            return this;
        }
    }
}
