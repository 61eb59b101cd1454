/*
 * Security details for a derivative query, laid out like SUB_SEC_COMM_QRY_RESP up to Remarks and
 * ending there. When InteractiveTwiddle is set, Twiddle swaps RegLot, TickSize, IssuedCapital and
 * IssueRate to host order in place; the other fields are single-byte text.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_SEC_NSM_QRY_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] Symbol;
        /// <summary>
        /// Sits at offset 12 after two padding bytes that follow the ten-byte Symbol, with TickSize
        /// at 16 and IssuedCapital at 20.
        /// </summary>
        public int RegLot;
        public float TickSize;
        public double IssuedCapital;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] CreditRating;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] AonFlg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MINFillFlg;
        public float IssueRate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] IssueStartDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] IssuePaymentDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] IssueMaturityDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] BkClozStartDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] BkClozEndDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] NoDelvStartDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] NoDelvEndDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ListingDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] RecordDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ExpulsionDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] InterestDiv;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] BonusRights;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] Remarks;

        public SUB_SEC_NSM_QRY_RESP Twiddle()
        {
            // Only one conversion per received value: a repeated call on a little-endian host
            // swaps the numbers back.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            RegLot = IPAddress.NetworkToHostOrder(RegLot);
            // No float overload exists, so the value makes a round trip through an int holding the
            // same four bytes.
            TickSize = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(TickSize), 0))), 0);
            // The double's 64-bit pattern is reversed as a long, so a value such as 1.0 sent as 3F
            // F0 00 … reads correctly afterwards.
            IssuedCapital = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(IssuedCapital)));
            IssueRate = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(IssueRate), 0))), 0);
            return this;
        }
    }
}
