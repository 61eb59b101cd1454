using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// One cash projection entry. Amount is the only numeric field, and it sits at offset 64 after
    /// 61 chars and 3 bytes of padding under Pack = 4.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct INT_SUB_CASH_PROJECTION_RESP
    {

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] Settlement_No;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] Cm_Trade_Date;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] DueDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] exchange;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Transaction;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] SettlementType;

        public double Amount;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] segment;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Exercize_Ind;


        /// <summary>
        /// Twiddle the current Cash Projection data object for int.<br></br>
        /// Convert Int16, Int32 and Int64 datatype from Host Byte Order to Network Byte Order.<br></br>
        /// Returns the network byte order value of current Cash Projection object.
        /// </summary>
        /// <returns>Network byte order value of current Cash Projection data object</returns>
        public INT_SUB_CASH_PROJECTION_RESP Twiddle()
        {
            // The swap is done on the raw bits of the double. Doing it twice restores the value.
            // Char fields have no byte order and are left alone.
            Amount = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Amount)));

            return this;
        }
    }
}
