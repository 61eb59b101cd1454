/*
 * Holds a trade-allocation report reply: a header, a record count and a fixed array of two
 * SUB_TRADE_ALLOCATION_RESP entries. Twiddle converts the header and the count, then every entry.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
    {
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct TRADE_ALLOCATION_REPORT_RESP
        {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.I2)]
        public Int16 noOfRec;
        /// <summary>
        /// Marshaling always fills exactly two slots, even when noOfRec is smaller.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public SUB_TRADE_ALLOCATION_RESP[] allocationResp;
        public TRADE_ALLOCATION_REPORT_RESP Twiddle()
            {
            if (ConstantVariables.InteractiveTwiddle == false)
            {
                return this;
            }
            this.IntRespHeader.Twiddle();
            this.noOfRec = IPAddress.NetworkToHostOrder(this.noOfRec);
            // The loop is bounded by the array length, not by noOfRec. A null array throws
            // NullReferenceException here.
            for (int i = 0; i < allocationResp.Length; i++)
                {
                this.allocationResp[i].Twiddle();
                }
            return this;
        }
        }

    [Serializable()]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct SUB_TRADE_ALLOCATION_RESP
        {
        [MarshalAs(UnmanagedType.R8)]
        public Double TRD_ALLOC_ORDER_NO;	/*& Primary Key&*/
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TRD_ALLOC_SERIAL_NO;   /* Primary Key*/
        [MarshalAs(UnmanagedType.U1)]
        public char TRD_ALLOC_STATUS;

        public SUB_TRADE_ALLOCATION_RESP Twiddle()
                {
                if (ConstantVariables.InteractiveTwiddle == false)
                    {
                    return this;
                    }
            // Swaps the order number as raw 8-byte bits and the serial number as an Int32.
            // TRD_ALLOC_STATUS is one byte and is left alone.
            TRD_ALLOC_ORDER_NO = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(this.TRD_ALLOC_ORDER_NO))); /*& Primary Key&*/
            this.TRD_ALLOC_SERIAL_NO = IPAddress.NetworkToHostOrder(this.TRD_ALLOC_SERIAL_NO); /* Primary Key*/
            return this;
            }
    }
    }
