/*
 * Marshalling layout for an equity security response. It nests one common security record and
 * three settlement-calendar records, then fixed-length text and two numeric fields. When
 * InteractiveTwiddle is set, Twiddle converts each nested record in turn, then the float and the
 * short.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_EQU_BSE_SEC_NEW_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public SUB_SEC_COMM_QRY_RESP BseSubResp;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public SUB_SEC_SETCAL_COMM_QRY_RESP[] BseSubResp1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] BseGroup;
        public float FreezePct;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] SecName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ReadmissionDt;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ExDate;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] GeneralMeeting;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ScripId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] IsinCode;
        public short Settlement;

        /// <summary>
        /// Converts the header, the nested records, FreezePct and Settlement in place. The text fields,
        /// including Settlement's neighbours, are left as received.
        /// </summary>
        public INT_EQU_BSE_SEC_NEW_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IntRespHeader.Twiddle();
            BseSubResp.Twiddle();
            for (short i = 0; i < BseSubResp1.Length; i = (short)(i + 1))
            {
                // Indexing the array gives the element itself, so each record's SetCalNo is
                // swapped in place; a value built with default has a null array, and Length
                // throws.
                BseSubResp1[i].Twiddle();
            }
            // NetworkToHostOrder has no float overload, so the four bytes are read as an int,
            // reversed and turned back into a float, which keeps the bit pattern intact.
            FreezePct = BitConverter.ToSingle(BitConverter.GetBytes(System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(BitConverter.GetBytes(FreezePct), 0))), 0);
            Settlement = System.Net.IPAddress.NetworkToHostOrder(Settlement);
            return this;
        }
    }
}
