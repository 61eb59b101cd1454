/*
 * Holds the fixed-layout reply to a buyback application and turns its numeric fields from network
 * into host byte order. Fields lie in declaration order with 4-byte packing. Twiddle changes the
 * struct in place and returns a copy, or returns it untouched when
 * ConstantVariables.InteractiveTwiddle is false.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BUYBACK_APPLICATION_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] ApplicationNum;
        public double IntOrderNo;
        public double ExchOrderNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OfferType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Symbol;
        public char BuyOrSell;//B/S(Buy/Sell);
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Client_Code;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;
        public int OfferedQty;
        public double OfferedPrice;
        public double ApplnAmt;
        /// <summary>
        /// ErrorReason reserves 150 chars, the widest text field in this reply.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
        public char[] ErrorReason;

        public BUYBACK_APPLICATION_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            // After the header, all five numeric body fields are swapped, and their order does not
            // matter because each call touches only its own field. A second Twiddle on the same
            // value would restore the body fields to their received byte order.
            IntRespHeader.Twiddle();
            IntOrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(IntOrderNo)));
            ExchOrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ExchOrderNo)));
            OfferedPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OfferedPrice)));
            OfferedQty = IPAddress.NetworkToHostOrder(OfferedQty);
            ApplnAmt = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ApplnAmt)));

            return this;
        }
    }
}
