/*
 * Describes a download request holding a header, a timestamp and two numbers stored as doubles.
 * When InteractiveTwiddle is on, Twiddle swaps the header and converts the two doubles through
 * their 64-bit patterns.
 */
using System;
using System.Net;
using System.Runtime.InteropServices; 

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable,StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct INT_DOWNLOAD_ORDEROIWISE_REQ
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public INT_TIMESTAMP LastUpdTime;
         public double OrderNo;
        public double OINo;
        public INT_DOWNLOAD_ORDEROIWISE_REQ Twiddle()
        {
            var twiddle = ConstantVariable.ConstantVariables.InteractiveTwiddle;
            if (!twiddle) return this;
            IntReqHeader.Twiddle();
            // The double is reversed as raw bits, because IPAddress offers no double overload.
            OrderNo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OrderNo)));
            OINo = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(OINo)));
            return this;

        }
    }
}
