/*
 * Holds the reply for a SIP request book. The outer struct has a header, a message type, a record
 * count and one embedded request record. The record struct carries client, scheme, amount,
 * schedule, folio, holder, mandate and status fields. Both marshal sequentially with 4-byte
 * packing. The outer Twiddle converts the header and TotRecords and then the embedded record in
 * place, and each Twiddle returns without change when ConstantVariables.InteractiveTwiddle is
 * false.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SIP_MFD_REQUEST_BOOK_RESP_NEW
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public short TotRecords;
        public SUB_SIP_MFD_REQUEST_BOOK_RESP_NEW SipResp;

        public SIP_MFD_REQUEST_BOOK_RESP_NEW Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            TotRecords = IPAddress.NetworkToHostOrder(TotRecords);
            // SipResp.Twiddle() acts on the field, so the record is swapped in place and the
            // returned copy is dropped.
            SipResp.Twiddle();
            return this;
        }
    }
    /// <summary>
    /// With one-byte chars the record runs: ClientId 0..11, EntityId 12..23, RequestDate 24..43,
    /// OrdReference 44..51, SchemeId 52..81 and SIPType at 82. Qty then starts at 84 and
    /// FreqInertval at 104, because 4-byte packing pads doubles and ints up to a multiple of 4.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_SIP_MFD_REQUEST_BOOK_RESP_NEW
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        /// <summary>
        /// ArraySubType U1 marshals each char of the date as one unsigned byte, so the 20-char
        /// field takes 20 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] RequestDate;
        public double OrdReference;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SchemeId;
        public char SIPType;
        /// <summary>
        /// Qty is a double here rather than an int, so it is swapped through its 64-bit pattern
        /// like Amount.
        /// </summary>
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
        /// <summary>
        /// Following the offsets above, Status sits at 168 and AccType, a short, is aligned to 170,
        /// which leaves one pad byte.
        /// </summary>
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
        public double SIPOrdRef;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
        public char[] FacilitatorCode;
        public char OffOnMkt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] Reserved;
        public char Src;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
        public char[] RejectionReason;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public char[] Remark;
        public char MandateType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] SipMandateID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] TxnType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] UCC;

        public SUB_SIP_MFD_REQUEST_BOOK_RESP_NEW Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // The seven numeric fields are converted here, and every other field is a char or char
            // array that keeps its bytes.
            OrdReference = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrdReference)));
            Qty = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Qty)));
            Amount = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Amount)));
            FreqInertval = IPAddress.NetworkToHostOrder(FreqInertval);
            AccType = IPAddress.NetworkToHostOrder(AccType);
            // ValidPeriod and FreqInertval use the int overload, which reverses four bytes: on a
            // little-endian host, 12 (0x0000000C) becomes 0x0C000000.
            ValidPeriod = IPAddress.NetworkToHostOrder(ValidPeriod);
            SIPOrdRef = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SIPOrdRef)));
            return this;
        }
    }
}
