/*
 * One price level of a market-by-price book, marshalled as 16 bytes. When InteractiveTwiddle is
 * set, twiddle swaps its int, double and two shorts to host order.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_ST_MBP_DATA
    {
        public int Qty;
        /// <summary>
        /// Pack 4 puts this double at offset 4 rather than 8, so the two shorts land at 12 and 14.
        /// </summary>
        public double Price;
        public short NoOfOrders;
        public short BbBuySellFlg;

        public INT_ST_MBP_DATA twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            Qty = IPAddress.NetworkToHostOrder(Qty);
            Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
            NoOfOrders = IPAddress.NetworkToHostOrder(NoOfOrders);
            BbBuySellFlg = IPAddress.NetworkToHostOrder(BbBuySellFlg);
            return this;
        }
    }
}
