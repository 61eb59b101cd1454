/*
 * Fixed-layout request for the good-till-date order book, filtered by exchange segment, client,
 * security, status, source and product characters. When ConstantVariables.InteractiveTwiddle is
 * set, Twiddle converts the request header and ExchSeg to network byte order, so it is applied
 * after the fields are filled and before the struct is marshalled.
 */
using Microsoft.VisualBasic;
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct INT_GTDT_ORD_BOOK_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public int ExchSeg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] C_SourceFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] C_Product_Id;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Reserve;

        public INT_GTDT_ORD_BOOK_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntReqHeader.Twiddle();
            // ExchSeg is the only multi-byte field outside the header; the character arrays are
            // one byte per element and need no swap.
            ExchSeg = IPAddress.HostToNetworkOrder(ExchSeg);
            return this;
        }
    }
}
