/*
 * Describes a shortfall reply for a client order basket, with fixed-width error and quantity texts
 * around two doubles. Twiddle converts the header, then FundShortfall and BasketId, from network
 * order. None of these conversions depends on another, so their order does not matter.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_CLIENT_ORDER_BASKET_SHORTFALL
    {
        public INT_RESP_HEADER IntRespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
        public char[] ErrorMsg;

        public Double BasketId;
        /// <summary>
        /// Type is a single character and is left as received.
        /// </summary>
        public char Type;

        public Double FundShortfall;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
        public char[] QtyShortfall;

        public INT_CLIENT_ORDER_BASKET_SHORTFALL Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle != true)
                return this;
            this.IntRespHeader.Twiddle();
            // Swaps the eight bytes of the double through its Int64 bits. For example, the bit
            // pattern 0x1 in network order becomes 0x0100000000000000 on a little-endian host.
            FundShortfall = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(FundShortfall)));
            BasketId = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketId)));
            return this;
        }
    }
}
