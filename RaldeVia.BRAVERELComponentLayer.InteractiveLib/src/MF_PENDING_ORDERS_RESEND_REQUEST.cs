/*
 * Request to resend pending orders, carrying a header and one order number; Twiddle converts both
 * into network order before sending.
 */
using System;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    public struct MF_PENDING_ORDERS_RESEND_REQUEST
    {
        public INT_REQUEST_HEADER IntReqHeader;
        public double OrderNum;
        public MF_PENDING_ORDERS_RESEND_REQUEST Twiddle()
        {
            if (!RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable.ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntReqHeader.Twiddle();
            // Reversing the raw bits of a double twice restores it, so a second call to Twiddle
            // undoes the first.
            OrderNum = BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(OrderNum)));
            return this;
        }
    }

}
