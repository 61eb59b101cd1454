/*
 * Holds a snapshot reply for a security, with the header followed by best buy/sell quantity and
 * price, last traded price, average price and net price. twiddle() reverses each numeric field
 * from network to host order when the interactive twiddle flag is on.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct INT_SNAP_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        /// <summary>
        /// Follows the header directly, with no text fields in between.
        /// </summary>
        public Int32 buyqty;
        public double BuyPrice;

        public Int32 SellQty;

        public double SellPrice;

        public double LastTrdPrice;

        public double AvgTrdPrice;

        public double Netprice;



        /// <summary>
        /// Converts in place and returns a copy; calling it twice undoes the conversion.
        /// </summary>
        public INT_SNAP_RESP twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            this.IntRespHeader.Twiddle();
            this.buyqty = IPAddress.NetworkToHostOrder(buyqty);
            this.BuyPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BuyPrice)));
            this.SellQty = IPAddress.NetworkToHostOrder(SellQty);
            this.SellPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SellPrice)));
            this.LastTrdPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LastTrdPrice)));
            this.AvgTrdPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(AvgTrdPrice)));
            // Doubles are reversed through their raw 64-bit pattern, so the value is restored
            // exactly.
            this.Netprice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(Netprice))); ;

            return this;
        }
    }
}
