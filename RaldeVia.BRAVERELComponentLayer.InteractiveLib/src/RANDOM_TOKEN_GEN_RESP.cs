/*
 * Fixed-layout response to the random token request, carrying the header, the integer Token, two
 * fillers and the twelve-byte client id. When ConstantVariables.InteractiveTwiddle is set, Twiddle
 * swaps the header, Token and Filler1 from network to host order, so Token reads as its intended
 * number only after that single call.
 */
using Microsoft.VisualBasic;
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct RANDOM_TOKEN_GEN_RESP
    {
        public INT_RESP_HEADER RespHeader;
        public int Token;
        public int Filler1;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Filler;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] ClientId;
        public RANDOM_TOKEN_GEN_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            RespHeader.Twiddle();
            Token = System.Net.IPAddress.NetworkToHostOrder(Token);
            Filler1 = System.Net.IPAddress.NetworkToHostOrder(Filler1);
            return this;
        }
    }
}
