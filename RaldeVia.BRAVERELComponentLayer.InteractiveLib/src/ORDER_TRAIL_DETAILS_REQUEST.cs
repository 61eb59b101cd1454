/*
 * Fixed-layout request for the trail details of one order, identified by trail type, reference id
 * and an order number indicator. When ConstantVariables.InteractiveTwiddle is set, Twiddle
 * converts the header, the int, the 64-bit pattern of the double and the short to network byte
 * order, so it is applied once, after the fields are filled.
 */
using Microsoft.VisualBasic;
using System;
using System.Runtime.InteropServices;
using System.Net;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable()]
    public struct ORDER_TRAIL_DETAILS_REQUEST
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public int TrailOrderType;
        public double TrailOrderRefID;
        public short OrderNoIndicator;

        public ORDER_TRAIL_DETAILS_REQUEST Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
                return this;
            IntReqHeader.Twiddle();
            TrailOrderType = IPAddress.HostToNetworkOrder(TrailOrderType);
            TrailOrderRefID = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TrailOrderRefID)));
            OrderNoIndicator = IPAddress.HostToNetworkOrder(OrderNoIndicator);
            return this;
        }
    }
}
