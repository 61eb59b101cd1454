/*
 * Describes a simulated order-entry response made of a header, two price pairs and a 150-character
 * error text. SIMUL_OE_RESP.Twiddle swaps the header and then each SUB_PRICES element in place,
 * and SUB_PRICES.Twiddle reverses the eight bytes of each of its two doubles. Both return
 * unchanged when ConstantVariables.InteractiveTwiddle is false.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;


namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SIMUL_OE_RESP
    {
        public INT_RESP_HEADER intRespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public SUB_PRICES[] prices;   // first position for equity and second position for derivative

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 150)]
        public char[] Error_Message;

        public SIMUL_OE_RESP Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false) return this;

            intRespHeader.Twiddle();

            // Indexing swaps each element inside the shared array, so every copy of this struct
            // that refers to the array sees the change. A null prices array throws here.
            for (int i = 0; i < prices.Length; i++)
            {
                prices[i].Twiddle();
            }
            return this;
        }
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_PRICES
    {
        public double LastTradedPrice;
        public double BuySellPrice;

        public SUB_PRICES Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle == false) return this;

            // The byte reversal is its own inverse, so running Twiddle twice restores the original
            // values.
            LastTradedPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(LastTradedPrice)));
            BuySellPrice = System.BitConverter.Int64BitsToDouble(System.Net.IPAddress.HostToNetworkOrder(System.BitConverter.DoubleToInt64Bits(BuySellPrice)));
            return this;
        }
    }
}
