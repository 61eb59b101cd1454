/*
 * Describes a holder details response with a header, a message type, a record count and four
 * fixed-width text fields. Twiddle converts the header and the count to host order when
 * InteractiveTwiddle is on.
 */
using System;
using System.Net;
using System.Runtime.InteropServices; 

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct MFD_HOLDER_DETAILS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public short NoofRecs;
        /// <summary>
        /// The text fields are inline arrays of 60, 1, 7 and 50 one-byte characters, so they carry
        /// no byte order and are left as they are.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] HolderName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] HolderStatus;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
        public char[] HolderNomineeType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
        public char[] NomineeRelation;


        public MFD_HOLDER_DETAILS_RESP Twiddle()
        {
            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            if (!twiddle) return this;

            IntRespHeader.Twiddle();
            NoofRecs = IPAddress.NetworkToHostOrder(NoofRecs);
            return this;
        }
    }

}
