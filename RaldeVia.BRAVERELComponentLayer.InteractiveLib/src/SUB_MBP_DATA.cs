/*
 * Holds one depth level with buy and sell quantity, price and order count, plus a flag. twiddle()
 * reverses the numeric fields when the interactive twiddle flag is set.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable()]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]

    public struct SUB_MBP_DATA
    {
        public Int32 buyqty;
        /// <summary>
        /// With Pack = 4 the offsets are buyqty 0, BuyPrice 4, BuyNoOfOrders 12, then 2 bytes of
        /// padding, SellQty 16, SellPrice 20 and SellNoOfOrders 28.
        /// </summary>
        public double BuyPrice;
        public Int16 BuyNoOfOrders;
        public Int32 SellQty;
        public double SellPrice;
        public Int16 SellNoOfOrders;
        /// <summary>
        /// A single character; twiddle() leaves it as it is.
        /// </summary>
        public char BbBuySellFlg; 


        /// <summary>
        /// No header here, so only the six numbers are reversed. The instance changes in place, so
        /// call it once.
        /// </summary>
        public SUB_MBP_DATA twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            
     
            this.buyqty = IPAddress.NetworkToHostOrder(  buyqty);
            this.BuyPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BuyPrice)));
            this.BuyNoOfOrders = IPAddress.NetworkToHostOrder(BuyNoOfOrders );
            this.SellQty = IPAddress.NetworkToHostOrder( SellQty);
            this.SellPrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SellPrice)));
            this.SellNoOfOrders = IPAddress.NetworkToHostOrder(SellNoOfOrders);
            
            return this;
        }
    }
}
