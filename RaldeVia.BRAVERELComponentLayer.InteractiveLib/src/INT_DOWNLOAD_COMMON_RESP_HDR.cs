/*
 * Lays out the common header of a download reply: a response header, a message type, a host
 * timestamp and the total record count. Twiddle converts only the header and the count to host
 * byte order.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
    {
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct INT_DOWNLOAD_COMMON_RESP_HDR
        {
        public INT_RESP_HEADER IntRespHeader;
        [MarshalAs(UnmanagedType.U1)]
        public char MsgType;
        public INT_TIMESTAMP HostTime;
        [MarshalAs(UnmanagedType.I4)]
        public Int32 TotalNumOfRec;

        public INT_DOWNLOAD_COMMON_RESP_HDR Twiddle()
            {
            if ( ConstantVariables.InteractiveTwiddle == false)
            {
                return this;
            }
            this.IntRespHeader.Twiddle();
            // For example, on a little-endian host the wire bytes 00 00 01 00 are read as 65536
            // and become 256 after the swap. HostTime is left as received.
            this.TotalNumOfRec = IPAddress.NetworkToHostOrder(this.TotalNumOfRec);
            return this;
            }
        }
    }
