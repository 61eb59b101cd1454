/*
 * Lays out a request to view one SIP entry by its double-valued order reference; Twiddle converts
 * the header and that reference to network order whenever it is called.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SIP_MFD_VIEW_DETAILS_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public double OrdRef;

        public SIP_MFD_VIEW_DETAILS_REQ Twiddle()
        {
            IntReqHeader.Twiddle();
            OrdRef = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrdRef)));
            return this;
        }
    };
}
