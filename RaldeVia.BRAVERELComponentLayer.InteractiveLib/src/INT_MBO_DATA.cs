/*
 * One market-by-order entry in marshalled form. When InteractiveTwiddle is set, twiddle swaps its
 * short, two ints and double from network to host order.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct INT_MBO_DATA
    {
        /// <summary>
        /// Under Pack 4 the fields sit at offsets 0, 4, 8 and 16, giving 20 bytes; the double is
        /// not aligned to 8.
        /// </summary>
        public short TradeId;
        public int Qty;
        public double Price;
        public int MinFillQty;

        public INT_MBO_DATA twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            TradeId = IPAddress.NetworkToHostOrder(TradeId);
            Qty = IPAddress.NetworkToHostOrder(Qty);
            Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
            MinFillQty = IPAddress.NetworkToHostOrder(MinFillQty);
            return this;
        }
    }
}
