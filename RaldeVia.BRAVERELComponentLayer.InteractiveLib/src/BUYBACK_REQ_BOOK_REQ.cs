/*
 * Holds the fixed-layout buyback book request, with client, symbol, status, offer type and
 * internal order number fields. It swaps its one numeric body field to network byte order when
 * ConstantVariables.InteractiveTwiddle is set.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BUYBACK_REQ_BOOK_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Symbol;
        public char Status;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OfferType;
        /// <summary>
        /// With one-byte chars, the fields before this one take 12+30+1+2 = 45 bytes after the
        /// header. If the header ends on a 4-byte boundary, 4-byte packing adds 3 pad bytes so that
        /// this double starts at 48.
        /// </summary>
        public double InternalOrderNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Reserved;


        public BUYBACK_REQ_BOOK_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();
            // InternalOrderNo is the only numeric body field, since the rest are chars.
            InternalOrderNo = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(InternalOrderNo)));

            return this;
        }
    }
}
