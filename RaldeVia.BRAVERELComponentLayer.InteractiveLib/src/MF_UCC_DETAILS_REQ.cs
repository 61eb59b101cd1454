/*
 * Lays out a request for client details keyed by a 12-byte client id, and the response carrying
 * one set of details. Only the headers and the response's record count are byte-swapped; every
 * other field is a single byte or a byte array, which has no byte order.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MF_UCC_DETAILS_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] ClientId;
        public char ReqType;

        public MF_UCC_DETAILS_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            // The request has no multi-byte numbers of its own, so only the header is converted.
            IntReqHeader.Twiddle();

            return this;
        }
    }

    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MF_UCC_DETAILS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public Int16 NoOfRecords;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] UCC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] ClientId;
        /// <summary>
        /// Without ArraySubType these char arrays still marshal one byte per character, because
        /// StructLayout's default character set is ANSI; each therefore takes 60 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] Holder1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public char[] Holder2;

        public MF_UCC_DETAILS_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            NoOfRecords = IPAddress.NetworkToHostOrder(NoOfRecords);

            return this;
        }
    };
}
