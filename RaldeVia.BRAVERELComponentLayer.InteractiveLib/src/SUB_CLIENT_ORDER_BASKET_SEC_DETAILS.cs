/*
 * Defines one security row of a basket creation request, in the order the marshaller lays it out.
 * Twiddle converts to network order the two Int16 fields, the two Int32 quantities and the four
 * doubles. It does this in place, so the parent request can convert each array slot directly. The
 * character fields pass through unchanged.
 */
using System;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System.Net;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct SUB_CLIENT_ORDER_BASKET_SEC_DETAILS
    {
        public Int16 SerialNo;
        public Int16 AccType;
        /// <summary>
        /// A single one-byte char. With one-byte chars, the fields from SerialNo to ExpiryDate take
        /// bytes 0 to 39, so strikeprice starts at offset 40.
        /// </summary>
        public char Segment;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] exchange;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public char[] Instrument;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Symbol;
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ExpiryDate;
        public Double strikeprice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OptionType;
        /// <summary>
        /// Assuming the same one-byte chars, OptionType ends at byte 49 and Pack 4 adds two bytes
        /// of padding, so Quantity starts at offset 52.
        /// </summary>
        public Int32 Quantity;
        public Double Price;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] ProductID;
        public Double TriggerPrice;
        public Int32 DiscQuantity;
        public char Action;
        public char BuySellIndictor;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public char[] OrderType;
        /// <summary>
        /// EMarginDate is held as a double and is swapped like the price fields; this code gives
        /// its value no meaning.
        /// </summary>
        public double EMarginDate;
        public char SpreadIndicator;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Symbol1;
         [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public char[] ExpiryDate1;         
        
        /// <summary>
        /// Each assignment is independent of the others, so the order of the swaps does not matter.
        /// If a field is left out here, it goes out in host order.
        /// </summary>
        public SUB_CLIENT_ORDER_BASKET_SEC_DETAILS Twiddle()
        {
            if (ConstantVariables.InteractiveTwiddle != true)
                return this;

            SerialNo = IPAddress.HostToNetworkOrder(SerialNo);
            AccType = IPAddress.HostToNetworkOrder(AccType);
            strikeprice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(strikeprice)));
            // For example, a Quantity of 100 (0x00000064) becomes 0x64000000 on a little-endian
            // host, which is its big-endian form.
            Quantity = IPAddress.HostToNetworkOrder(Quantity);
            // Doubles go through DoubleToInt64Bits and back, because the byte-order helpers accept
            // only integer types.
            Price = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(Price)));
            TriggerPrice = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(TriggerPrice)));
            DiscQuantity = IPAddress.HostToNetworkOrder(DiscQuantity);
            EMarginDate = BitConverter.Int64BitsToDouble(IPAddress.HostToNetworkOrder(BitConverter.DoubleToInt64Bits(EMarginDate)));

            return this;
        }
    }
}
