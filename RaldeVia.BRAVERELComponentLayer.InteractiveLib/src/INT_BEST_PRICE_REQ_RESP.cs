/*
 * Defines the marshaled request and reply for a best-price query on one security. Each has a
 * Twiddle method that reverses the byte order of its multi-byte numbers when the
 * InteractiveTwiddle setting is on. The request carries only text fields beyond its header, so its
 * Twiddle converts the header alone.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_BEST_PRICE_REQ
    {
        public INT_REQUEST_HEADER intReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Char[] ExchId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public Char[] MktType;
        public INT_BEST_PRICE_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle) return this;
            intReqHeader.Twiddle();
            return this;
        }

    }
    /// <summary>
    /// Best price reply; Twiddle converts its response header and the two prices.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct INT_BEST_PRICE_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public Double BuyPrice;
        public Double SellPrice;

        public INT_BEST_PRICE_RESP Twiddle()
        {

            if (!ConstantVariables.InteractiveTwiddle) return this;
            IntRespHeader.Twiddle();
            // Reinterprets the double's bits as an Int64, reverses the eight bytes and
            // reinterprets them back. This detour is needed because IPAddress has no double
            // overload.
            this.BuyPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(this.BuyPrice)));
            this.SellPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(this.SellPrice)));
            return this;
        }
    }
}
