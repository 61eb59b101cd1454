/*
 * Defines the post-close price request and its reply. The request carries security, exchange and
 * market type as fixed-length char arrays after the header. The reply carries only a closing
 * price.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct POST_CLOSE_PRICE_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Securityid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public char[] ExchId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;

        /// <summary>
        /// Only the header holds numbers, so it is the only part converted; the three char arrays
        /// have no byte order.
        /// </summary>
        public POST_CLOSE_PRICE_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            this.IntReqHeader.Twiddle();

            return this;
        }
    }
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct POST_CLOSE_PRICE_RESP
    {
        public INT_RESP_HEADER IntRespHeader; 
        public double ClosingPrice;

        /// <summary>
        /// Reverses the header and the closing price through its raw 64-bit pattern. Converts in
        /// place, so call it once per received reply.
        /// </summary>
        public POST_CLOSE_PRICE_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            this.IntRespHeader.Twiddle();
            
            this.ClosingPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ClosingPrice)));

            return this;
        }


    }
}
