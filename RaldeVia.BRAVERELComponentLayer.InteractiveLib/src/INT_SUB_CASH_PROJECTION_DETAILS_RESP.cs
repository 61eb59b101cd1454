using System;
using System.Net;
using System.Runtime.InteropServices;
namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Per-security detail line. Under Pack = 4, BuyQty follows the 12 chars at offset 12 and
    /// BuyVal follows at offset 16.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]

    public struct INT_SUB_CASH_PROJECTION_DETAILS_RESP
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public char[] SecurityId;
        public Int32 BuyQty;
        public Double BuyVal;
        public Int32 SellQty;
        public Double SellVal;
        public Double NetVal;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Transaction;


        /// <summary>
        /// Twiddle the current Cash Projection datails response object for int.<br></br>
        /// Convert Int16, Int32 and Int64 datatype from Host Byte Order to Network Byte Order.<br></br>
        /// Returns the network byte order value of current Cash Projection datails object.
        /// </summary>
        /// <returns>Network byte order value of current Cash Projection datails response object</returns>
        public INT_SUB_CASH_PROJECTION_DETAILS_RESP Twiddle()
        {
            // Int32 values and the bits of each double are each byte-reversed. Applying this twice
            // gives back the original values.
            BuyQty = IPAddress.HostToNetworkOrder(BuyQty);
            BuyVal = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(BuyVal)));
            SellQty = IPAddress.HostToNetworkOrder(SellQty);
            SellVal = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(SellVal)));
            NetVal = BitConverter.Int64BitsToDouble(IPAddress.NetworkToHostOrder(BitConverter.DoubleToInt64Bits(NetVal)));
            return this;
        }

    }
}
