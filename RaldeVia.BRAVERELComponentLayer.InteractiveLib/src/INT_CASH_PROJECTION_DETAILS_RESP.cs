using System;
using System.Net;
using System.Runtime.InteropServices;
using RaldeVia.BRAVERELComponentLayer.InteractiveLib.ConstantVariable;

namespace RaldeVia.BRAVERELComponentLayer.InteractiveLib.InteractiveStructure
{
    /// <summary>
    /// Cash projection details response. It carries 8 inline detail sub-records.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct INT_CASH_PROJECTION_DETAILS_RESP
    {
        public INT_RESP_HEADER IntRespHeader;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public char[] MsgType;

        public Int16 No_of_Records;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public INT_SUB_CASH_PROJECTION_DETAILS_RESP[] cashprojection_details;

        /// <summary>
        /// Twiddle the current Cash Projection Details response object for int.<br></br>
        /// Convert Int16, Int32 and Int64 datatype from Host Byte Order to Network Byte Order.<br></br>
        /// Returns the network byte order value of current Cash Projection Details object.
        /// </summary>
        /// <returns>Network byte order value of current Cash Projection Details response object</returns>
        public INT_CASH_PROJECTION_DETAILS_RESP Twiddle()
        {
            // When the switch is off, the header, count and details all stay unswapped.
            if (!ConstantVariables.InteractiveTwiddle)
            {
                return this;
            }

            IntRespHeader.Twiddle();
            No_of_Records = IPAddress.HostToNetworkOrder(No_of_Records);
            // All 8 slots are swapped, whatever No_of_Records holds. A null array throws.
            for (int i = 0; i < cashprojection_details.Length; i++)
                cashprojection_details[i].Twiddle();
            return this;
        }

    }
}
