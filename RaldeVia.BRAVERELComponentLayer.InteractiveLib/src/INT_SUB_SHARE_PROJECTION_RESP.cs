using System;
using System.Net;
using System.Runtime.InteropServices;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Share projection entry. The 38 chars are followed by 2 bytes of padding, so Net_Qty starts
    /// at offset 40.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
        public struct INT_SUB_SHARE_PROJECTION_RESP
        {

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public char[] Settlement_No;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public char[] SettlementType;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            public char[] DueDate;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public char[] exchange;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public char[] Security_Id;

            public Int32 Net_Qty;
            public Int32 IS_Qty;
            public Int32 Buy_Qty;
            public Int32 Sell_Qty;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
            public char[] Transaction;

            /// <summary>
            /// Twiddle the current Share Projection data object for int.<br></br>
            /// Convert Int16, Int32 and Int64 datatype from Host Byte Order to Network Byte Order.<br></br>
            /// Returns the network byte order value of current Share Projection object.
            /// </summary>
            /// <returns>Network byte order value of current Share Projection data object</returns>
            public INT_SUB_SHARE_PROJECTION_RESP Twiddle()
            {
                // Only the four Int32 quantities are reversed. Each one is its own inverse under a
                // second call.
                Net_Qty = IPAddress.HostToNetworkOrder(Net_Qty);
                IS_Qty = IPAddress.HostToNetworkOrder(IS_Qty);
                Buy_Qty = IPAddress.HostToNetworkOrder(Buy_Qty);
                Sell_Qty = IPAddress.HostToNetworkOrder(Sell_Qty);

                return this;
            }
        }
    

}
