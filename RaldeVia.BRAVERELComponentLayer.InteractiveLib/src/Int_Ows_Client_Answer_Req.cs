/*
 * Fixed-layout request made of a request header and a client's answers, held as fixed-length
 * character arrays. Only the header has a byte order to convert, so Twiddle passes it to
 * INT_REQUEST_HEADER.Twiddle. When InteractiveTwiddle is false nothing is changed.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    ///<summary>
    /// Structure for INT_OWS_CLIENT_ANSWER_REQ
    ///</summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_OWS_CLIENT_ANSWER_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        /// <summary>
        /// Each char array below is copied inline at exactly its SizeConst length. The caller must
        /// pad shorter values, and no terminator is added.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] c_aDateOfBirth;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
        public char[] c_aEmailId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] c_aTelephoneNo;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] c_aPinCode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] c_aBankAcc_No;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public char[] c_aDP_Acc_No;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] c_aPan_No;

        /// <summary>
        /// This is a one-element array rather than a char, and it still marshals as a single inline
        /// character.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] RDA_Flag;

        public INT_OWS_CLIENT_ANSWER_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // The nested header is changed in place. The returned copy shares the same array
            // references as the original.
            this.IntReqHeader.Twiddle();
            return this;
        }
    }
}
