/*
 * Holds one trade-allocation record: four identifying and amount doubles, a percentage double, one
 * Int32 serial number and many fixed-width character fields. Twiddle swaps the five doubles and
 * the Int32, and leaves all character data alone. The record is used both as a slot in
 * TRADE_ALLOCATION_REPORT_REQ and as the body of TRADE_ALLOCATION_UPD_RESP, so both messages
 * depend on this layout.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
    {
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct SUB_TRADE_ALLOCATION_REQ
        {
        /// <summary>
        /// The two doubles fill offsets 0 to 15. The two one-byte chars then take offsets 16 and
        /// 17.
        /// </summary>
        [MarshalAs(UnmanagedType.R8)]
        public Double TRD_ALLOC_INTERNALREFID;	/*& Primary Key&*/

        [MarshalAs(UnmanagedType.R8)]
        public Double TRD_ALLOC_ORDER_NO;	/*& Primary Key&*/

        [MarshalAs(UnmanagedType.U1)]
        public char TRD_ALLOC_BS_IND;
        [MarshalAs(UnmanagedType.U1)]
        public char TRD_ALLOC_PRODUCT_ID;
        /// <summary>
        /// With Pack = 4 this Int32 starts at offset 20, after two padding bytes that follow the
        /// two one-byte chars. Inserting or removing a one-byte field before it moves that padding.
        /// </summary>
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TRD_ALLOC_SERIAL_NO;	/* Primary Key*/
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public Char[] TRD_ALLOC_EXCH_ORDER_NO;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public Char[] TRD_ALLOC_EXCH_ID;
        [MarshalAs(UnmanagedType.U1)]
        public char TRD_ALLOC_SEGMENT_ID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] TRD_ALLOC_SECURITY_ID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] TRD_ALLOC_OLD_CLIENT_ID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public Char[] TRD_ALLOC_NEW_CLIENT_ID;
        [MarshalAs(UnmanagedType.R8)]
        public Double TRD_ALLOC_PER;
        [MarshalAs(UnmanagedType.R8)]
        public Double TRD_ALLOC_QTY;
        [MarshalAs(UnmanagedType.R8)]
        public Double TRD_ALLOC_WAP;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 40)]
            public Char[] TRD_ALLOC_REMARKS;
        [MarshalAs(UnmanagedType.U1)]
        public char TRD_ALLOC_STATUS;
        /// <summary>
        /// The date and time travel as 19 characters of text, so no byte swap applies.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 19)]
            public Char[] TRD_ALLOC_DATE_TIME;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Char[] TRD_ALLOC_DLR_ENTITY_ID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public Char[] TRD_ALLOC_DLR_USER_ID;
        [MarshalAs(UnmanagedType.R8)]
        public Double TRD_ALLOC_CHARGE_PCT;

        /// <summary>
        /// Returns a copy of this after swapping it. Because it changes this, calling it on a field
        /// or array element converts that storage in place, which the enclosing messages rely on.
        /// </summary>
        public SUB_TRADE_ALLOCATION_REQ Twiddle()
            {
            if (ConstantVariables.InteractiveTwiddle == false)
                {
                return this;
                }
           // Each double is swapped by reading its 8 bytes as a long, reversing them and reading
           // them back as a double.
           this.TRD_ALLOC_INTERNALREFID =  BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.TRD_ALLOC_INTERNALREFID))); /*& Primary Key&*/

           this.TRD_ALLOC_ORDER_NO =  BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.TRD_ALLOC_ORDER_NO))); /*& Primary Key&*/
           // TRD_ALLOC_SERIAL_NO is the only integer field; the one-byte chars and char arrays
           // keep their wire order.
           this.TRD_ALLOC_SERIAL_NO = IPAddress.NetworkToHostOrder(this.TRD_ALLOC_SERIAL_NO); /* Primary Key*/
           this.TRD_ALLOC_PER =  BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.TRD_ALLOC_PER))); 
           this.TRD_ALLOC_QTY = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.TRD_ALLOC_QTY)));
           this.TRD_ALLOC_WAP =  BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.TRD_ALLOC_WAP)));
           this.TRD_ALLOC_CHARGE_PCT =  BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.TRD_ALLOC_CHARGE_PCT)));
            return this;
            }
        }
    }
