/*
 * Lays out a rejection message for a switch order, which is received as a fixed-size buffer and
 * mapped field by field in declaration order. Twiddle converts every numeric field wider than one
 * byte from network to host order, including the header, and leaves the character fields as they
 * arrive. A numeric field added to the layout must also be added to Twiddle, or it will be read
 * with its bytes reversed on little-endian hosts.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct OE_SWITCH_REJ
    {
        public INT_RESP_HEADER IntRespHeader;
        public Int16 ExchTcode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public char[] FromSecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public char[] ToSecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public char[] FromAmcId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public char[] ToAmcId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] EntityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] Acccode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public char[] Folio;
        public char Kyc;
        /// <summary>
        /// With Pack = 4 a double is aligned to a 4-byte boundary rather than 8, so the padding
        /// before it is at most 3 bytes, and the received bytes must follow the same offsets.
        /// </summary>
        public double OrderNum;
        public Int16 SerialNum;
        public char BuyOrSell;
        public char PurchaseType;
        public double Amount;
        public double Qty;
        public double OrigAmount;
        public double OrigQty;
        public char OrdAddnFlag;
        public char DpTxnType;
        public char SourceFlag;
        public char SessionType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = UnmanagedType.U1)]
        public char[] Remarks;
        public Int16 Settlementtype;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25, ArraySubType = UnmanagedType.U1)]
        public char[] ExchOrderNum;
        public char AllUnitFlag;
        public Int32 EntryTime;
        public Int32 LastModifiedTime;
        public double ToNAVValue;
        public Int16 ReplyCode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1000, ArraySubType = UnmanagedType.U1)]
        public char[] ReplyText;
        public char TxnType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] UCC;

        /// <summary>
        /// Returns the converted copy; calling it a second time undoes the conversion on a
        /// little-endian host.
        /// </summary>
        public OE_SWITCH_REJ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            ExchTcode = IPAddress.NetworkToHostOrder(ExchTcode);
            // IPAddress has no overload for double, so the value's 64 bits are reinterpreted as a
            // long, byte-swapped and reinterpreted back. The swap has to work on the raw bits,
            // because converting the number to an integer would lose the fraction.
            OrderNum = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
            SerialNum = IPAddress.NetworkToHostOrder(SerialNum);
            Amount = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Amount)));
            Qty = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Qty)));
            OrigAmount = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrigAmount)));
            OrigQty = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrigQty)));
            Settlementtype = IPAddress.NetworkToHostOrder(Settlementtype);
            // Int32 fields use the int overload, which reverses all four bytes.
            EntryTime = IPAddress.NetworkToHostOrder(EntryTime);
            LastModifiedTime = IPAddress.NetworkToHostOrder(LastModifiedTime);
            ToNAVValue = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ToNAVValue)));
            ReplyCode = IPAddress.NetworkToHostOrder(ReplyCode);

            return this;
        }
    };
}
