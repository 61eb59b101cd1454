/*
 * Confirmation reply for an XSIP order, laid out field for field like the rejection struct but
 * without ReplyCode and ReplyText, so Settlementtype follows LastModifiedTime directly. Twiddle
 * turns the header and all short, int and double fields from network into host order and leaves
 * character data untouched.
 */
using System;
using System.Runtime.InteropServices;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Pack = 4 keeps each double at a 4-byte boundary, so no 8-byte padding follows the single
    /// chars and shorts; the sender's layout has to use the same packing.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct OE_XSIP_REPLY
    {

        public INT_RESP_HEADER IntRespHeader;
        public short ExchTcode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] SecurityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] EntityId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] ClientId;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Acccode;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 17)]
        public char[] Folio;

        public char Kyc;
        public double OrderNum;
        public short SerialNum;
        public char PurchRedeem;
        public char PurchaseType;
        public double Amount;
        public double Qty;
        public double OrigAmount;
        public double OrigQty;

        public char DpTxnMode;
        public char SourceFlag;
        public char SessionType;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Remarks;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
        public char[] ExchOrderNum;

        public int EntryTime;
        public int LastModifiedTime;
        public short Settlementtype;

        /// <summary>
        /// As a struct method, Twiddle changes the instance it is called on and returns a copy of
        /// it; the header is converted first, then the fields in declaration order.
        /// </summary>
        public OE_XSIP_REPLY Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            ExchTcode = System.Net.IPAddress.NetworkToHostOrder(ExchTcode);
            // DoubleToInt64Bits exposes the raw eight bytes, NetworkToHostOrder reverses them on a
            // little-endian host and leaves them as they are on a big-endian one, and
            // Int64BitsToDouble rebuilds the value.
            OrderNum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
            SerialNum = System.Net.IPAddress.NetworkToHostOrder(SerialNum);
            Amount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Amount)));
            Qty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Qty)));
            OrigAmount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrigAmount)));
            OrigQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrigQty)));
            EntryTime = System.Net.IPAddress.NetworkToHostOrder(EntryTime);
            LastModifiedTime = System.Net.IPAddress.NetworkToHostOrder(LastModifiedTime);
            Settlementtype = System.Net.IPAddress.NetworkToHostOrder(Settlementtype);

            return this;
        }
    }
}
