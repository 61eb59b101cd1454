/*
 * Rejection reply for an XSIP order: the same order fields as OE_XSIP_REPLY plus ReplyCode and a
 * 1000-character ReplyText ahead of Settlementtype. Twiddle converts the header and every short,
 * int and double field from network to host order, leaving character fields as they are. It should
 * run once on a freshly unmarshalled value, since a second call swaps the bytes back.
 */
using System;
using System.Runtime.InteropServices;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct OE_XSIP_REJ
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
        /// <summary>
        /// OrderNum is a double in this layout, so it is byte-swapped like the amounts and
        /// quantities.
        /// </summary>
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
        public short ReplyCode;

        /// <summary>
        /// Because ReplyCode and ReplyText sit before Settlementtype, this struct cannot be read
        /// with the reply layout; the offset of Settlementtype differs between the two.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000)]
        public char[] ReplyText;

        public short Settlementtype;

        public OE_XSIP_REJ Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            // Example on a little-endian host: a short received as bytes 01 02 reads as 0x0201
            // (513) before this line and 0x0102 (258) after it.
            ExchTcode = System.Net.IPAddress.NetworkToHostOrder(ExchTcode);
            OrderNum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
            SerialNum = System.Net.IPAddress.NetworkToHostOrder(SerialNum);
            Amount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Amount)));
            Qty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Qty)));
            OrigAmount = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrigAmount)));
            OrigQty = BitConverter.Int64BitsToDouble(System.Net.IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrigQty)));
            // EntryTime and LastModifiedTime are 32-bit, so the int overload reverses all four
            // bytes.
            EntryTime = System.Net.IPAddress.NetworkToHostOrder(EntryTime);
            LastModifiedTime = System.Net.IPAddress.NetworkToHostOrder(LastModifiedTime);
            ReplyCode = System.Net.IPAddress.NetworkToHostOrder(ReplyCode);
            Settlementtype = System.Net.IPAddress.NetworkToHostOrder(Settlementtype);

            return this;
        }
    }
}
