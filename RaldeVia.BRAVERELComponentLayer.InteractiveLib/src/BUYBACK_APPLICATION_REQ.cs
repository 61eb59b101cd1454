/*
 * Holds the fixed-layout buyback application request and turns its numeric fields from host into
 * network byte order. The struct marshals field by field in declaration order with 4-byte packing,
 * so the wire layout follows this field order and each array's SizeConst. Twiddle changes the
 * struct in place and returns a copy of it. When ConstantVariables.InteractiveTwiddle is false,
 * Twiddle returns the struct unchanged.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct BUYBACK_APPLICATION_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public char[] ApplicationNo;
        /// <summary>
        /// Order numbers travel as doubles, and Twiddle swaps their eight bytes as raw bits rather
        /// than converting the value.
        /// </summary>
        public double IntOrderNo;
        public double ExchOrderNo;
        public short SerialNum;
        public short ExchTcode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OfferType;
        public char BuyOrSell;//B/S(Buy/Sell);
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Symbol;
        public char ProductID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Client_Id;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] DpAccNo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
        public char[] DP_Id;
        public short Settlementtype;
        public int OfferedQty;
        public double OfferedPrice;
        public char Source_Flg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] FacilitatorCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 80)]
        public char[] Remarks;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MktType;
        public char SessionType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] c_aPan_No;/* PAN Number of bidder */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public char[] c_aDateOfBirth;	/* Date of birth */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] Reserved;


        public BUYBACK_APPLICATION_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            // The header is converted by its own Twiddle, called on the field before the body
            // fields.
            IntReqHeader.Twiddle();
            // A short reverses two bytes: on a little-endian host, ExchTcode 1 (bytes 01 00)
            // becomes 256, whose bytes are 00 01.
            ExchTcode = IPAddress.HostToNetworkOrder(ExchTcode);
            // DoubleToInt64Bits reads the eight bytes as a long, HostToNetworkOrder reverses them
            // on a little-endian host, and Int64BitsToDouble stores the reversed bits back, so the
            // field no longer reads as the same number on this host.
            IntOrderNo = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(IntOrderNo)));
            ExchOrderNo = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(ExchOrderNo)));
            SerialNum = IPAddress.HostToNetworkOrder(SerialNum);
            Settlementtype = IPAddress.HostToNetworkOrder(Settlementtype);
            // An int reverses four bytes: an OfferedQty of 100 (0x00000064) becomes 0x64000000,
            // which is 1677721600 on a little-endian host.
            OfferedQty = IPAddress.HostToNetworkOrder(OfferedQty);
            OfferedPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OfferedPrice)));

            return this;
        }
    }
}
