/*
 * Fixed-layout mandate query request: a request header followed by a 12-character client
 * identifier and 30 reserved characters, marshalled as one flat block. Only the header holds
 * multi-byte numbers, so Twiddle converts nothing else before the request is sent.
 */
using System;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct MANDATE_QRY_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Reserv;

        public MANDATE_QRY_REQ Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();
            return this;
        }
    }
}
