/*
 * Outgoing mutual fund query whose text fields are fixed-length char arrays. ArraySubType U1
 * writes each char as a single byte. Twiddle swaps only the header, and only when
 * ConstantVariables.InteractiveTwiddle is set.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Outgoing mutual fund order query (order, pending order, switch and STP books). Only the
    /// header holds multi-byte numbers, so only the header is swapped before sending.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_MFD_QRY_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
        public char[] ExcgId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public char[] SchemeId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public char[] TxnType;
        public char ReqOrdStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] Source;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
        public char[] Type;
        public char OnOffMode;

        /// <summary>
        /// Call once just before sending. It changes the instance it is called on and also returns
        /// it, so the caller can use either the variable or the return value.
        /// </summary>
        public INT_MFD_QRY_REQ Twiddle()
        {
            // With the flag off, the request is sent exactly as built, header included.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();

            return this;
        }
    };
}
