/*
 * Holds the reply to a basket request, with the basket's identity, an action code and a fixed
 * 200-character error text. Twiddle only converts the header and BasketId from network order,
 * because the remaining fields are characters.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct CLIENT_ORDER_BASKET_RESP
    {
        public INT_RESP_HEADER IntRespHeader;           
        public Double BasketId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] BasketName;
        /// <summary>
        /// Action is a single character that is passed through without conversion.
        /// </summary>
        public char Action;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
        public char[] ErrorMsg;

        public CLIENT_ORDER_BASKET_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle != true)
                return this;
            this.IntRespHeader.Twiddle();
            // The double is swapped through its Int64 bit pattern, since NetworkToHostOrder has no
            // double overload.
            BasketId = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BasketId)));
            return this;
        }
    }
}
