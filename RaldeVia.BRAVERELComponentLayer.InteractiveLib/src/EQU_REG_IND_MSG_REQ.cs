/*
 * Holds the outgoing equity order with its regulatory indicators in a fixed sequential layout, and
 * converts its numeric fields to network byte order before sending. Twiddle does nothing unless
 * ConstantVariables.InteractiveTwiddle is set. Otherwise it swaps the header through the header's
 * own Twiddle, then each integer and double field, then every sub-record's RegIndicator, and
 * returns the converted copy.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Equity order sent with the security's regulatory indicators (TC_EQU_REG_IND_MSG_REQ) once
    /// the user has answered the regulatory warning; REG_Actionclicked carries that answer.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct EQU_REG_IND_MSG_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public Int16 transaction_tcode;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] ClientId;
        public Char ProductId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] SecurityId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public Char[] BookType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public Char[] InstrumentName;
        public Int32 DiscQty;
        public Double triggerprice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public Char[] Settler;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] D2C1;
        public Int16 MktProtectPer;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public Char[] OrderType;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public Char[] BuySellIndicator;
        public Double Qty;
        public Char MKTFlag;
        public Double price;
        public Char IOCFlag;
        public Char GTCFlag;
        public Char DayFlag;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public Char[] Validity;
        public Char REG_Actionclicked;
        public Int16 no_of_sub_records;
        /// <summary>
        /// Always marshalled as ten entries; no_of_sub_records says how many are filled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public SUB_REG_IND_MSG[] sRegmsg;

        /// <summary>
        /// Apply once just before sending; applying it a second time swaps the values back.
        /// </summary>
        public EQU_REG_IND_MSG_REQ Twiddle()
        {
            // With the flag off, the struct is returned unchanged and goes out in host order.
            if (!ConstantVariables.InteractiveTwiddle) return this;
            // This changes the header field in place, because a method called on a struct field
            // works on the field itself, not on a copy.
            IntReqHeader.Twiddle();
            transaction_tcode = IPAddress.HostToNetworkOrder(transaction_tcode);
            DiscQty = IPAddress.HostToNetworkOrder(DiscQty);
            // There is no HostToNetworkOrder overload for double, so the 64 raw bits are read as a
            // long, byte-swapped, and read back as a double. On the host, the resulting value no
            // longer means anything.
            triggerprice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(triggerprice)));
            MktProtectPer = IPAddress.HostToNetworkOrder(MktProtectPer);
            Qty = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Qty)));
            price = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(price)));
            // The loop covers the whole array, not just no_of_sub_records entries, so unfilled
            // entries are swapped too. The null check lets a struct built without the array pass
            // through.
            for (int i = 0; sRegmsg != null && i < sRegmsg.Length; i++)
            {
                sRegmsg[i].RegIndicator = IPAddress.HostToNetworkOrder(sRegmsg[i].RegIndicator);
            }
            // On a little-endian host, a count of 3 (0x0003) becomes 0x0300, which reads as 768
            // here but as 3 on the wire.
            no_of_sub_records = IPAddress.HostToNetworkOrder(no_of_sub_records);
            return this;
        }
    }
}
