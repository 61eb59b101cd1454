/*
 * Lays out a folio query request and its response for marshalling to and from fixed byte buffers.
 * The request's Twiddle converts the header, settlement type and identifier to network order
 * before sending. The response's Twiddle converts the header and record count to host order and
 * then cascades into the single embedded record, whose only multi-byte number is its settlement
 * type. All conversions are skipped when InteractiveTwiddle is off.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MFE_FOLIO_QUERY_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12, ArraySubType = UnmanagedType.U1)]
        public char[] ClientId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public char[] SchemeId;
        public Int16 Settlementtype;
        public Int16 Identifier;

        public MFE_FOLIO_QUERY_REQ Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();
            // HostToNetworkOrder and NetworkToHostOrder perform the same byte swap; for example
            // 258 (0x0102) becomes 0x0201 = 513 on a little-endian host, and nothing changes on a
            // big-endian one.
            Settlementtype = IPAddress.HostToNetworkOrder(Settlementtype);
            Identifier = IPAddress.HostToNetworkOrder(Identifier);

            return this;
        }
    };

    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct MFE_FOLIO_QUERY_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        public char MsgType;
        public Int16 TotRecords;
        public SUB_MFE_FOLIO_QUERY_RESP SubRespRecords;

        public MFE_FOLIO_QUERY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            TotRecords = IPAddress.NetworkToHostOrder(TotRecords);
            // SubRespRecords is a field, so its Twiddle changes it in place and the returned copy
            // is not needed.
            SubRespRecords.Twiddle();

            return this;
        }
    };

    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_MFE_FOLIO_QUERY_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.U1)]
        public char[] FolioId;
        public Int16 Settlementtype;
        public char AdditionalPurcFlag;
        public char KYC;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public char[] DPId;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30, ArraySubType = UnmanagedType.U1)]
        public char[] DPAccCode;

        public SUB_MFE_FOLIO_QUERY_RESP Twiddle()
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
