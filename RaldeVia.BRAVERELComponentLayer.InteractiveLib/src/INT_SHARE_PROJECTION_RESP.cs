using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
        /// <summary>
        /// Share projection response. It carries 6 inline sub-records, not 8 as in the cash
        /// projection responses.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
        public struct INT_SHARE_PROJECTION_RESP
        {
            public INT_RESP_HEADER IntRespHeader;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public char[] MsgType;

            public Int16 No_of_Records;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public INT_SUB_SHARE_PROJECTION_RESP[] Shareprojection;

            /// <summary>
            /// Twiddle the current Share Projection response object for int.<br></br>
            /// Convert Int16, Int32 and Int64 datatype from Host Byte Order to Network Byte Order.<br></br>
            /// Returns the network byte order value of current Share Projection object.
            /// </summary>
            /// <returns>Network byte order value of current Share Projection response object</returns>
            public INT_SHARE_PROJECTION_RESP Twiddle()
            {
                // When the switch is off, the record is returned unchanged.
                if (!ConstantVariables.InteractiveTwiddle)
                {
                    return this;
                }

                IntRespHeader.Twiddle();
                // The count is swapped, but the loop below still covers all 6 array slots.
                No_of_Records = IPAddress.HostToNetworkOrder(No_of_Records);

                // Each element is swapped in place. A null array throws after the header and count
                // have already been swapped.
                for (int i = 0; i < Shareprojection.Length; i++)
                    Shareprojection[i].Twiddle();

                return this;
            }
        }
    
}
