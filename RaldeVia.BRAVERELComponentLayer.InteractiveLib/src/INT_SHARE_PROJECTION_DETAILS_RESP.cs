using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Share projection details response. Four Int32 quantities follow the header.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct INT_SHARE_PROJECTION_DETAILS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;
        
        [MarshalAs(UnmanagedType.I4)]
        public int Buy_Qty;
        public int Sell_Qty;
        public int IS_Sold;
        public int Net_Qty;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public char[] Transaction;


        /// <summary>
        /// Twiddle the current Share Projection Details response object for int.<br></br>
        /// Convert Int16, Int32 and Int64 datatype from Host Byte Order to Network Byte Order.<br></br>
        /// Returns the network byte order value of current Share Projection Details object.
        /// </summary>
        /// <returns>Network byte order value of current Share Projection Details response object</returns>
        public INT_SHARE_PROJECTION_DETAILS_RESP Twiddle()
        {
            // When the switch is off, no field is swapped.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            // Each Int32 is byte-reversed. For example, 1 becomes 16777216 on a little-endian
            // host.
            Buy_Qty = IPAddress.HostToNetworkOrder(Buy_Qty);
            Sell_Qty = IPAddress.HostToNetworkOrder(Sell_Qty);
            IS_Sold = IPAddress.HostToNetworkOrder(IS_Sold);
            Net_Qty = IPAddress.HostToNetworkOrder(Net_Qty);
            return this;
        }
    }
}
