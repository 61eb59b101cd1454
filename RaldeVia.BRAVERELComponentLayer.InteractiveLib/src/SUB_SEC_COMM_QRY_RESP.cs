/*
 * Common security details as marshalled: symbol, lot and tick, issued capital, rating and flags,
 * issue and book-closure dates as 11-char text, remarks and face value. When InteractiveTwiddle is
 * set, Twiddle converts the two ints, two floats and the double in place from network to host
 * order. The text fields are single bytes and need no swap.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_SEC_COMM_QRY_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] Symbol;
        public int RegLot;
        public float TickSize;
        /// <summary>
        /// Offsets under Pack 4 are Symbol 0 to 9, two padding bytes, RegLot 12, TickSize 16 and
        /// IssuedCapital 20.
        /// </summary>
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
        public int FaceValue;

        public SUB_SEC_COMM_QRY_RESP Twiddle()
        {
            // Twiddle is not idempotent: on a little-endian host a second call puts every swapped
            // field back in network order.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            RegLot = IPAddress.NetworkToHostOrder(RegLot);
            // The float's four bytes are read as an int, reversed and turned back into a float, so
            // the bit pattern survives where a numeric cast would not.
            TickSize = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(TickSize), 0))), 0);
            // 1.0 is sent as bytes 3F F0 00 00 00 00 00 00; a little-endian host reads it as 1.0
            // only after this swap.
            IssuedCapital = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(IssuedCapital)));
            IssueRate = BitConverter.ToSingle(BitConverter.GetBytes(IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(IssueRate), 0))), 0);
            FaceValue = IPAddress.NetworkToHostOrder(FaceValue);
            return this;
        }
    }
}
