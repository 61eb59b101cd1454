/*
 * Lays out a folio query response so it can be marshalled from a received byte buffer. The outer
 * struct holds the response header, message type, record count and one embedded folio record. Its
 * Twiddle converts the header and count from network to host byte order and then calls the inner
 * record's Twiddle. That Twiddle converts the record's only multi-byte number, the settlement
 * type. Both do nothing when the shared InteractiveTwiddle flag is off.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MFD_FOLIO_QUERY_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public Int16 TotRecords;
        public SUB_MFD_FOLIO_QUERY_RESP SubRespRecords;

        /// <summary>
        /// Mutates this instance in place and returns a copy of the result; calling it twice swaps
        /// the values back on a little-endian host.
        /// </summary>
        public MFD_FOLIO_QUERY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            TotRecords = IPAddress.NetworkToHostOrder(TotRecords);
            SubRespRecords.Twiddle();

            return this;
        }
    };

    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_MFD_FOLIO_QUERY_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public char[] FolioId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 250, ArraySubType = UnmanagedType.U1)]
        public char[] Holder2;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 250, ArraySubType = UnmanagedType.U1)]
        public char[] Holder3;
        public Int16 Settlementtype;
        public char AdditionalPurcFlag;

        public SUB_MFD_FOLIO_QUERY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            Settlementtype = IPAddress.NetworkToHostOrder(Settlementtype);

            return this;
        }
    }
}
