/*
 * A price level with a 64-bit quantity, marshalled as 20 bytes. When InteractiveTwiddle is set,
 * twiddle swaps the long, the double and the two shorts to host order.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    [Serializable]
    public struct INT_ST_MBP_DATA_NEW
    {
        /// <summary>
        /// Offsets under Pack 4 are Qty 0, Price 8, NoOfOrders 16 and BbBuySellFlg 18.
        /// </summary>
        public long Qty;
        public double Price;
        public short NoOfOrders;
        public short BbBuySellFlg;

        public INT_ST_MBP_DATA_NEW twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            // A long is swapped directly with the Int64 overload, with no bit reinterpretation.
            Qty = IPAddress.NetworkToHostOrder(Qty);
            Price = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Price)));
            NoOfOrders = IPAddress.NetworkToHostOrder(NoOfOrders);
            BbBuySellFlg = IPAddress.NetworkToHostOrder(BbBuySellFlg);
            return this;
        }
    }
}
