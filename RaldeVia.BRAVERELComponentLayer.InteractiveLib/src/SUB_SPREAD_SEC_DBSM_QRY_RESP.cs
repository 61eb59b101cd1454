/*
 * Contract details of a spread security: symbol, issued capital, expiry, strike, option type,
 * lots, tick and a price band with a reference price. When InteractiveTwiddle is set, Twiddle
 * swaps the five doubles, two ints and the short to host order; the char arrays are left as
 * received.
 */
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;
using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
    public struct SUB_SPREAD_SEC_DBSM_QRY_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
        public char[] Symbol;
        /// <summary>
        /// Pack 4 puts this double at offset 12, after two padding bytes that follow Symbol.
        /// </summary>
        public double IssuedCapital;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public char[] ExpiryDate;
        public double strikeprice;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public char[] OptionType;
        public int RegLot;
        public int MinLot;
        /// <summary>
        /// TickSize is a short here, not the float of SUB_SEC_NSM_QRY_RESP, so it uses the Int16
        /// overload. It sits at offset 72, and LowPriceRange starts at 76 after two padding bytes.
        /// </summary>
        public short TickSize;
        public double LowPriceRange;
        public double HighPriceRange;
        public double ReferencePrice;

        public SUB_SPREAD_SEC_DBSM_QRY_RESP Twiddle()
        {
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }
            IssuedCapital = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(IssuedCapital)));
            strikeprice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(strikeprice)));
            RegLot = IPAddress.NetworkToHostOrder(RegLot);
            MinLot = IPAddress.NetworkToHostOrder(MinLot);
            TickSize = IPAddress.NetworkToHostOrder(TickSize);
            LowPriceRange = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(LowPriceRange)));
            HighPriceRange = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(HighPriceRange)));
            ReferencePrice = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(ReferencePrice)));
            return this;
        }
    }
}
