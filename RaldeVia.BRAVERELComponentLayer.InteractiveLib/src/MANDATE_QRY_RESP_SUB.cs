/*
 * One mandate record within the query response. Every field but Amount is a character array, which
 * has no byte order, so Twiddle swaps only the double.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{

    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct MANDATE_QRY_RESP_SUB
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SipMandateID;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] BankName;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] BankAccountNo;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MandateType;
        /// <summary>
        /// With one-byte chars the four arrays before this take 121 bytes; Pack = 4 pads that to
        /// 124, where default 8-byte packing would give 128, so the packing must match the sender's
        /// layout.
        /// </summary>
        public double Amount;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] StartDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] EndDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.U1)]
        public char[] RegDate;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] status;

        public MANDATE_QRY_RESP_SUB Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // The double is swapped through its raw 64-bit pattern, which reverses the eight bytes
            // without any numeric conversion or rounding.
            Amount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Amount)));
            return this;
        }
    }
}
