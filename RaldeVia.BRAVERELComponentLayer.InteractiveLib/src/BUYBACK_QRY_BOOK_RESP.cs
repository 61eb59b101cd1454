/*
 * Holds the reply to a buyback book query in two parts. The outer struct has the response header,
 * a message type, a record count and one embedded record. The record struct carries order numbers,
 * quantities, prices, depository text, pay-in and allotment fields. Both marshal sequentially with
 * 4-byte packing, so the record's bytes follow TotRecords after alignment. The outer Twiddle swaps
 * the header and count and then calls the record's Twiddle on the field itself, and each Twiddle
 * returns unchanged when ConstantVariables.InteractiveTwiddle is false.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BUYBACK_QRY_BOOK_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// MsgType is one byte and TotRecords a short. If MsgType lands on an even offset, one pad
        /// byte follows it so that TotRecords stays 2-byte aligned.
        /// </summary>
        public char MsgType;
        /// <summary>
        /// TotRecords is a count kept apart from the single record in SubRespRecords, and nothing
        /// in this struct compares the two.
        /// </summary>
        public short TotRecords;
        public SUB_BUYBACK_QRY_BOOK_RESP SubRespRecords;


        public BUYBACK_QRY_BOOK_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // The header, count and record are separate fields, so the order of these three calls
            // does not change the result.
            IntRespHeader.Twiddle();
            TotRecords = IPAddress.NetworkToHostOrder(TotRecords);
            // Twiddle is called on the field rather than on a copy, so SubRespRecords is changed
            // in place and the returned copy can be dropped.
            SubRespRecords.Twiddle();

            return this;
        }
    }

    /// <summary>
    /// With one-byte chars the offsets run: OrderDateTime 0..19, ApplicationNum 20..35,
    /// InternalOrderNum 36..43 and SerialNum 44..45. Two pad bytes follow, so ExchOrderNum starts
    /// at 48, because 4-byte packing aligns doubles to 4 rather than 8.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_BUYBACK_QRY_BOOK_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] OrderDateTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] ApplicationNum;
        public double InternalOrderNum;
        public short SerialNum;
        public double ExchOrderNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Client_Id;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;
        public short Settlementtype;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Symbol;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst =2)]
        public char[] OfferType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] ExchId;
        public char BuyOrSell;
        public char ProductID;
        public int OfferedQty;
        public double OfferedPrice;
        public double ApplnAmt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] DpAccNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public char[] DP_Id;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public char[] DPOrderNo;
        public int PayinQty;
        public double PayinAmt;
        public short Transcode;//1-Order Entry, 3- Modification, 4- Cancellation.
        public char Status;//'S' - Success else failure (“D” = delete, “R” = reject)
        public char Source_Flg;
        public char SessionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] FacilitatorCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public char[] Remarks;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] AllotmentDate;
        public int AllotmentQty;
        public double AllotmentPrice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] c_aPan_No;/* PAN Number of bidder */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] c_aDateOfBirth;	/* Date of birth */
        /// <summary>
        /// RejectionReason reserves 128 chars here, against the 150-char reason fields in the other
        /// replies.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public char[] RejectionReason;
        public char PayIn;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] UserClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] DPName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Reserved;

        /// <summary>
        /// Swaps every numeric field, including AllotmentQty and AllotmentPrice. Char fields need
        /// no conversion.
        /// </summary>
        public SUB_BUYBACK_QRY_BOOK_RESP Twiddle()
        {
            // This record checks the flag itself as well, so calling its Twiddle directly follows
            // the same setting as the outer struct.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // The 64-bit and 16-bit fields are mixed in the layout, but each swap reads and writes
            // only its own field, so the sequence of these lines can change freely.
            InternalOrderNum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(InternalOrderNum)));
            SerialNum = IPAddress.NetworkToHostOrder(SerialNum);
            ExchOrderNum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ExchOrderNum)));
            Settlementtype = IPAddress.NetworkToHostOrder(Settlementtype);
            OfferedQty = IPAddress.NetworkToHostOrder(OfferedQty);
            OfferedPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OfferedPrice)));
            ApplnAmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ApplnAmt)));
            Transcode = IPAddress.NetworkToHostOrder(Transcode);
            PayinQty = IPAddress.NetworkToHostOrder(PayinQty);
            PayinAmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(PayinAmt)));
            // AllotmentQty uses the four-byte int overload and AllotmentPrice the 64-bit pattern
            // swap. AllotmentDate is text and keeps its bytes.
            AllotmentQty = IPAddress.NetworkToHostOrder(AllotmentQty);
            AllotmentPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(AllotmentPrice)));

            return this;
        }
    }
}
