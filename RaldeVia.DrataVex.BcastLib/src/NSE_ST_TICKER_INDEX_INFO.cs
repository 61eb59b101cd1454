using System;
using System.Runtime.InteropServices;

namespace RaldeVia.DrataVex.BcastLib.BroadcastStructures
{
    /// <summary>
    /// The token is text, not a number, so it needs no byte swapping. This struct has no Twiddle.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct NSE_ST_TICKER_INDEX_INFO
    {
        /// <summary>
        /// Token identifier.
        /// Unique Instrument identifier.It is numeric field. Token and Instrumentname combination will uniquely define a contract.
        /// Size : 12 Char
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] Token;

        /// <summary>
        /// The price at which the contract was traded in the system.
        /// </summary>
        public double TradePrice;

        /// <summary>
        /// This is reported as total traded volume for day on per contract basis. Quantity available for trading for a given contract in thesystem. In client applications we may require to calculate the net open interest position.
        /// </summary>
        public Int32 TradeVolume;

        /// <summary>
        /// this field indicates whether the security is trading in Negotiated Market or Normal Market.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public char[] MarketType;
    }
}
