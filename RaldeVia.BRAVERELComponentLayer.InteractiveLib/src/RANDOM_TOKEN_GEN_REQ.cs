/*
 * Fixed-layout request for a random token for one client, with a header, an integer filler, a
 * twelve-character filler and a twelve-byte client id. When ConstantVariables.InteractiveTwiddle
 * is set, Twiddle converts the header and Filler1 to network byte order; the character fields are
 * single bytes and stay as they are.
 */
using Microsoft.VisualBasic;
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct RANDOM_TOKEN_GEN_REQ
    {
        public INT_REQUEST_HEADER ReqHeader;
        public int Filler1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Filler;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] ClientId;

        public RANDOM_TOKEN_GEN_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            ReqHeader.Twiddle();
            Filler1 = System.Net.IPAddress.HostToNetworkOrder(Filler1);
            return this;
        }
    }
}
